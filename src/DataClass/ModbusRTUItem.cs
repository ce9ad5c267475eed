/*
 * Holds one MODBUS RTU data point: slave ID, register address, function code, an operation set and
 * three flags. Each flag's setter also sets or clears its bit in the base control byte m_byCon.
 * ToBinStream writes the fields in a fixed order, ending with that control byte. Assign copies
 * through the setters so the bits follow the flags.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace ElroTia.DataClass
{
    #region ModbusRTUItem class define
    /// <summary>
    /// MODBUS RTU协议配置数据项
    /// </summary>
    /// <version>1.0 : 重构</version>
    public class ModbusRTUItem : ItemNode
    {
        /// <summary>
        /// Three flags mirror bits of m_byCon: Edian is 0x04, AlterPost is 0x08 and BCD is 0x10.
        /// </summary>
        private byte m_bySlvID;
        private UInt16 m_ushAddr;
        private byte m_byFCode;
        /// <summary>
        /// Created in init and never replaced; the Extra setter copies into it.
        /// </summary>
        private ExtraSet m_cExtraSet;
        private Boolean m_bEdian;
        private Boolean m_bAlterPost;
        private Boolean m_bBCD;

        public ModbusRTUItem()
        {
            init();
            m_uiSeq = 1;
        }
        public ModbusRTUItem(uint uiSeq)
        {
            init();
            m_uiSeq = uiSeq;
        }

        /// <summary>
        /// 从站站点号
        /// </summary>
        public byte SlaveID
        {
            get { return m_bySlvID; }
            set { m_bySlvID = value; }
        }
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public UInt16 Addr
        {
            get { return m_ushAddr; }
            set { m_ushAddr = value; }
        }
        /// <summary>
        /// 功能码
        /// </summary>
        public byte FCode
        {
            get { return m_byFCode; }
            set { m_byFCode = value; }
        }
        /// <summary>
        /// 数据运算结构表
        /// </summary>
        public ExtraSet Extra
        {
            get { return m_cExtraSet; }
            // The setter calls Assign on the held ExtraSet with the given value instead of storing
            // the reference, so the item keeps the instance made in init.
            set { m_cExtraSet.Assign(value); }
        }
        /// <summary>
        /// 字节序翻转
        /// </summary>
        public Boolean Edian
        {
            get { return m_bEdian; }
            set
            {
                m_bEdian = value;
                // 0xFB is the complement of 0x04, so clearing touches only this bit. From 0x00,
                // setting Edian gives 0x04, then setting BCD gives 0x14, and clearing Edian leaves
                // 0x10.
                if (value) m_byCon |= 0x04;
                else m_byCon &= 0xFB;
            }
        }
        /// <summary>
        /// 数据替换
        /// </summary>
        public Boolean AlterPost
        {
            get { return m_bAlterPost; }
            set
            {
                m_bAlterPost = value;
                // 0xF7 is the complement of 0x08, so only the AlterPost bit changes.
                if (value) m_byCon |= 0x08;
                else m_byCon &= 0xF7;
            }
        }
        /// <summary>
        /// BCD码转换
        /// </summary>
        public Boolean BCD
        {
            get { return m_bBCD; }
            set
            {
                m_bBCD = value;
                // 0xEF is the complement of 0x10, so only the BCD bit changes.
                if (value) m_byCon |= 0x10;
                else m_byCon &= 0xEF;
            }
        }

        /// <summary>
        /// 获取当前对象的二进制序列
        /// </summary>
        /// <param name="iSize">对象二进制序列大小</param>
        /// <returns>当前对象的二进制序列</returns>
        public override byte[] ToBinStream(out Int32 iSize)
        {
            // Layout: 2-byte ID, UTF-8 name and alias each followed by a zero byte, slave ID,
            // 2-byte address, type, function code, operation-set bytes, 4-byte frequency, control
            // byte.
            ArrayList bin = new ArrayList();

            //ID和name
            bin.Add((byte)(m_uiID & 0xFF));
            bin.Add((byte)((m_uiID >> 8) & 0xFF));
            foreach (byte item in Encoding.UTF8.GetBytes(m_strName))
            {
                bin.Add(item);
            }
            bin.Add(new byte());
            foreach (byte item in Encoding.UTF8.GetBytes(m_strAlias))
            {
                bin.Add(item);
            }
            bin.Add(new byte());

            //从站地址
            bin.Add(m_bySlvID);

            //地址
            bin.Add((byte)(m_ushAddr & 0xFF));
            // The register address goes low byte first: 0x1A2B gives 2B 1A.
            bin.Add((byte)((m_ushAddr >> 8) & 0xFF));
            //数据类型
            bin.Add(m_byType);
            //查询码
            bin.Add(m_byFCode);
            //数据混合运算
            int tmp;
            // The operation-set bytes are inserted whole; their length is whatever ExtraSet
            // produces.
            foreach (byte item in m_cExtraSet.ToBinStream(out tmp))
            {
                bin.Add(item);
            }
            //数据频率
            bin.Add((byte)(m_uiFreq & 0xFF));
            // The frequency goes low byte first over four bytes: 1000 gives E8 03 00 00.
            bin.Add((byte)((m_uiFreq >> 8) & 0xFF));
            bin.Add((byte)((m_uiFreq >> 16) & 0xFF));
            bin.Add((byte)((m_uiFreq >> 24) & 0xFF));
            //控制字
            bin.Add(m_byCon);

            iSize = bin.Count;
            return (byte[])bin.ToArray(typeof(byte));
        }

        /// <summary>
        /// 将参数对象的值复制到当前对象
        /// </summary>
        /// <param name="obj">MODBUS RTU协议数据项</param>
        public override void Assign(ItemNode obj)
        {
            // The flags are set through the setters, so the control byte follows them.
            base.Assign(obj);    //与整个数据项结构相关的统一复制

            // The casts throw InvalidCastException if obj is not a ModbusRTUItem.
            m_bySlvID = ((ModbusRTUItem)obj).SlaveID;
            m_ushAddr = ((ModbusRTUItem)obj).Addr;
            m_byFCode = ((ModbusRTUItem)obj).FCode;
            m_cExtraSet.Assign(((ModbusRTUItem)obj).Extra);
            // The flags are assigned after base.Assign, so their bits are set last in m_byCon.
            Edian = ((ModbusRTUItem)obj).Edian;
            AlterPost = ((ModbusRTUItem)obj).AlterPost;
            BCD = ((ModbusRTUItem)obj).BCD;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            base.init();
            m_strTag = "MODBUS-RTU";
            m_bySlvID = 1;
            m_byType = 1;
            m_byFCode = 3;
            // init sets the three flag fields directly, so m_byCon keeps whatever the base init
            // gave it.
            m_cExtraSet = new ExtraSet();
            m_bEdian = false;
            m_bAlterPost = false;
            m_bBCD = false;
        }
    }
    #endregion
}
