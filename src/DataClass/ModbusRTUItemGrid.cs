/*
 * The editable grid row for a MODBUS RTU point, kept as strings, with a backing ModbusRTUItem in
 * m_cItem. The FCode and Mathop setters keep the display text and its byte code in step through
 * the lookup tables. GenItemNode parses the text fields into the backing item. init(ItemNode) maps
 * the item's codes back to text. ToStrArr flattens the row into CSV fields.
 */
using System;
using System.Collections.Generic;
using ElroTia.Config;

namespace ElroTia.DataClass
{
    /// <summary>
    /// Modbus RTU协议配置数据项
    /// </summary>
    /// <version>1.0 2016.04.10 : 初始版本</version>
    public class ModbusRTUItemGrid : ItemGridData
    {
        /// <summary>
        /// 查询码到字符串对应表
        /// </summary>
        public static Dictionary<byte, String> s_dicFCode = new Dictionary<byte, String>()
        {
            {0x01,"01"}, {0x02,"02"}, {0x03,"03"}, {0x04,"04"}
        };

        /// <summary>
        /// Byte codes kept in step with the Mathop and FCode text. GenItemNode and ToStrArr use
        /// these bytes.
        /// </summary>
        private byte m_byMathop;
        private String m_strMathop;
        private byte m_byFCode;
        private String m_strFCode;

        /// <summary>
        /// 生成构造函数
        /// </summary>
        public ModbusRTUItemGrid()
        {
            init();
        }
        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="uiSeq">MODBUS RTU协议配置数据项配置序号</param>
        public ModbusRTUItemGrid(uint uiSeq)
        {
            init();
            // A new backing item is made for the sequence number, and the defaults below fill the
            // grid fields: type 1, function code "01", operation code 0, and the configured
            // frequency.
            m_cItem = ItemNode.CreateItem("MODBUS-RTU", uiSeq);
            ItmID = uiSeq.ToString();
            ItmType = s_dicType[0x01];
            // The defaults are set through the properties, so their byte codes are set too.
            FCode = s_dicFCode[0x01];
            Mathop = s_dicExtra[0x00];
            Freq = SESettings.Default.ItemFreq.ToString();
            Report = true;
        }
        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="cItem">MODBUS RTU协议配置数据项数据结构</param>
        public ModbusRTUItemGrid(ModbusRTUItem cItem)
        {
            init(cItem);
        }

        /// <summary>
        /// 从站站点号
        /// </summary>
        public String SlaveID
        {
            get;
            set;
        }
        /// <summary>
        /// 地址
        /// </summary>
        public String ItmAddr
        {
            get;
            set;
        }
        /// <summary>
        /// 查询码
        /// </summary>
        public String FCode
        {
            get
            {
                return m_strFCode;
            }
            set
            {
                m_strFCode = value;
                // Each assignment looks up the byte key for the text, so m_byFCode never lags
                // behind the string.
                m_byFCode = GetItemDicKey(s_dicFCode, value);
            }
        }
        /// <summary>
        /// 数据运算类型
        /// </summary>
        public String Mathop
        {
            get
            {
                return m_strMathop;
            }
            set
            {
                m_strMathop = value;
                // The same lookup, with s_dicExtra, keeps m_byMathop in step with the operation
                // text.
                m_byMathop = GetItemDicKey(s_dicExtra, value);
            }
        }
        /// <summary>
        /// 数据运算加/乘/位运算a
        /// </summary>
        public String MathValA
        {
            get;
            set;
        }
        /// <summary>
        /// 数据运算减/除/位运算b
        /// </summary>
        public String MathValB
        {
            get;
            set;
        }
        /// <summary>
        /// 字节序翻转
        /// </summary>
        public bool Edian
        {
            get;
            set;
        }
        /// <summary>
        /// 数据替换
        /// </summary>
        public bool AlterPost
        {
            get;
            set;
        }
        /// <summary>
        /// BCD码转换
        /// </summary>
        public bool BCD
        {
            get;
            set;
        }

        /// <summary>
        /// 生成配置数据项数据结构
        /// </summary>
        /// <returns>配置数据项数据结构</returns>
        public override ItemNode GenItemNode()
        {
            // The base fills the shared fields first. Byte.Parse throws FormatException on empty
            // or non-numeric SlaveID and OverflowException above 255.
            base.GenItemNode();
            ((ModbusRTUItem)m_cItem).SlaveID = Byte.Parse(SlaveID);

            // When "0x" or "0X" appears, the first two characters are dropped and the rest is read
            // as hex: "0x1A" gives 26. Otherwise the text is read as decimal. Values above 65535
            // throw OverflowException.
            if(ItmAddr.Contains("0x") || ItmAddr.Contains("0X"))
            {
                ((ModbusRTUItem)m_cItem).Addr = UInt16.Parse(ItmAddr.Substring(2, ItmAddr.Length - 2),
                    System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                ((ModbusRTUItem)m_cItem).Addr = UInt16.Parse(ItmAddr);
            }
            ((ModbusRTUItem)m_cItem).FCode = m_byFCode;
            ((ModbusRTUItem)m_cItem).Extra.OPType = m_byMathop;
            ((ModbusRTUItem)m_cItem).Extra.DataA = MathValA;
            ((ModbusRTUItem)m_cItem).Extra.DataB = MathValB;
            ((ModbusRTUItem)m_cItem).Edian = Edian;
            ((ModbusRTUItem)m_cItem).AlterPost = AlterPost;
            ((ModbusRTUItem)m_cItem).BCD = BCD;
            // Returns m_cItem itself; the flag setters above have already updated its control
            // byte.
            return (ModbusRTUItem)m_cItem;
        }
        /// <summary>
        /// 深复制
        /// </summary>
        /// <returns>复制后的新对象</returns>
        public override object Clone()
        {
            return DeepCopy((ItemGridData)this.MemberwiseClone());
        }
        /// <summary>
        /// 转换成存储点表的存储结构，用于点表存储转换
        /// </summary>
        /// <returns>存储结构</returns>
        public override List<string> ToStrArr()
        {
            // m_lAttr is reused and cleared on each call, so callers must copy the result if they
            // keep it. The order is name, alias, slave, address, type, function code, operation
            // code, A, B, frequency, report, RW, then the three flags.
            m_lAttr.Clear();

            m_lAttr.Add(ItmName.ToString());
            m_lAttr.Add(ItmAlias.ToString());

            m_lAttr.Add(SlaveID.ToString());
            m_lAttr.Add(ItmAddr.ToString());
            m_lAttr.Add(ItmType.ToString());

            m_lAttr.Add(FCode.ToString());

            // The operation is written as its numeric byte, not its text; the function code above
            // is written as its table string.
            m_lAttr.Add(m_byMathop.ToString());             //数据运算
            m_lAttr.Add(MathValA.ToString());
            m_lAttr.Add(MathValB.ToString());

            m_lAttr.Add(Freq.ToString());
            m_lAttr.Add((Report == true)?"1" : "0");
            m_lAttr.Add((RW == true) ? "1" : "0");

            // Each flag is written as "1" or "0".
            m_lAttr.Add((Edian == true) ? "1" : "0");       //字节序翻转
            m_lAttr.Add((AlterPost == true) ? "1" : "0");   //数据替换
            m_lAttr.Add((BCD == true) ? "1" : "0");         //BCD码转换

            return m_lAttr;
        }
        protected override void init()
        {
            base.init();
            TypeTag = "MODBUS-RTU";
            SlaveID = "";
            ItmAddr = "";
            ItmType = "";
            // Even the empty defaults go through the setters, so the byte codes are set together
            // with the text.
            FCode = "";
            Mathop = "";
            MathValA = "";
            MathValB = "";
            Freq = "";
            Report = true;
            Edian = false;
            AlterPost = false;
            BCD = false;
        }
        protected override void init(ItemNode cItem)
        {
            base.init(cItem);
            SlaveID = ((ModbusRTUItem)cItem).SlaveID.ToString();
            // The address comes back as decimal text, so an address typed as "0x10" reappears as
            // "16".
            ItmAddr = ((ModbusRTUItem)cItem).Addr.ToString();
            // The dictionary indexers throw KeyNotFoundException if the item's function code is
            // outside 1 to 4 or its operation code is not in s_dicExtra.
            FCode = s_dicFCode[((ModbusRTUItem)cItem).FCode];
            Mathop = s_dicExtra[((ModbusRTUItem)cItem).Extra.OPType];
            MathValA = ((ModbusRTUItem)cItem).Extra.DataA;
            MathValB = ((ModbusRTUItem)cItem).Extra.DataB;
            Edian = ((ModbusRTUItem)cItem).Edian;
            AlterPost = ((ModbusRTUItem)cItem).AlterPost;
            BCD = ((ModbusRTUItem)cItem).BCD;
            // The given item becomes the backing node, so later GenItemNode calls write into that
            // same object.
            m_cItem = cItem;
        }
    }
}
