/*
 * Holds one data item's settings: identity, name and alias, data type, scan interval, and the
 * report and read/write flags. The Report and RW setters keep those flags and their bits in
 * m_byCon in step, and Assign copies through the setters so that the bits follow. The CreateItem
 * overloads choose a concrete item class from a protocol string, and subclasses supply
 * ToBinStream.
 */
using System;
using ElroTia.Config;

namespace ElroTia.DataClass
{
    /// <summary>
    /// 数据项定义类
    /// </summary>
    public abstract class ItemNode : IDataProcess<ItemNode>
    {
        protected string m_strTag;    // 数据项标签
        /// <summary>
        /// DeviceNode.SetItemRuleID sets this to the item's 1-based position in its device's list.
        /// </summary>
        protected uint m_uiID;      // UID标识
        protected uint m_uiSeq;     // 编号
        protected string m_strName; // 名称
        protected string m_strAlias;// 别名
        protected byte m_byType;    // 数据类型
        /// <summary>
        /// init takes the default from SESettings.Default.ItemFreq.
        /// </summary>
        protected uint m_uiFreq;    // 扫描间隔，单位ms
        protected bool m_bReport;   // 是否上报
        protected bool m_bRW;       // RW，读/写，判断bit0为有效值，1:支持，0：不支持
        /// <summary>
        /// Bit 0 mirrors Report and bit 1 mirrors RW; this class changes no other bit.
        /// </summary>
        protected byte m_byCon;     // 控制字段
        /// <summary>
        /// 导出设备的连续二进制流，跨平台同一，windows平台
        /// </summary>
        /// <param name="iSize">生成的字节流数组占用的空间</param>
        /// <returns>一个连续缓存区</returns>
        public abstract byte[] ToBinStream(out int iSize);
        /// <summary>
        /// 读取配置项类型
        /// </summary>
        public string TypeTag
        {
            get
            {
                return m_strTag;
            }
        }
        /// <summary>
        /// 数据序号
        /// </summary>
        public uint ItemID
        {
            get
            {
                return m_uiID;
            }
            set
            {
                m_uiID = value;
            }
        }
        /// <summary>
        /// 数据序列
        /// </summary>
        public uint Seq
        {
            get
            {
                return m_uiSeq;
            }
            set
            {
                m_uiSeq = value;
            }
        }
        /// <summary>
        /// 数据名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        /// <summary>
        /// 数据别名
        /// </summary>
        public string Alias
        {
            get
            {
                return m_strAlias;
            }
            set
            {
                m_strAlias = value;
            }
        }
        /// <summary>
        /// 数据类型， B-bool, U-Unsigned，I-Int, D-Double
        /// </summary>
        public byte DType
        {
            get
            {
                return m_byType;
            }
            set
            {
                m_byType = value;
            }
        }
        /// <summary>
        /// 扫描间隔
        /// </summary>
        public uint Freq
        {
            get
            {
                return m_uiFreq;
            }
            set
            {
                m_uiFreq = value;
            }
        }
        /// <summary>
        /// 是否上报
        /// </summary>
        public bool Report
        {
            get
            {
                return m_bReport;
            }
            set
            {
                m_bReport = value;
                // 写入reserve的bit0
                if (value)
                {
                    // Only bit 0 changes: starting from 0x03, Report = false masks with 0xFE and
                    // gives 0x02.
                    m_byCon |= 1;
                }
                else
                {
                    m_byCon &= 0xFE;
                }
            }
        }
        /// <summary>
        /// 是否可读写
        /// </summary>
        public bool RW
        {
            get
            {
                return m_bRW;
            }
            set
            {
                m_bRW = value;
                // 写入reserve的bit1
                if (value)
                {
                    // Only bit 1 changes: from the default 0x01, RW = true gives 0x03, and RW =
                    // false masks with 0xFD back to 0x01.
                    m_byCon |= 2;
                }
                else
                {
                    m_byCon &= 0xFD;
                }
            }
        }
        /// <summary>
        /// 按协议类型构造ItemNode类
        /// </summary>
        /// <param name="strType">协议类型</param>
        /// <returns>item指针</returns>
        public static ItemNode CreateItem(string strType)
        {
            // Exact, case-sensitive match; this overload has no Mhaq-TX branch, so that string
            // returns null here.
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUItem();
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialItem();
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIItem();
            }
            else if (strType.Equals("DLT645"))
            {
                return new DLT645Item();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 按协议类型构造ItemNode类
        /// </summary>
        /// <param name="strType">协议类型</param>
        /// <param name="uiSeq">序列号</param>
        /// <returns>item指针</returns>
        public static ItemNode CreateItem(string strType, uint uiSeq)
        {
            // The sequence-number overload also accepts Mhaq-TX; any other string gives null.
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUItem(uiSeq);
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialItem(uiSeq);
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIItem(uiSeq);
            }
            else if (strType.Equals("DLT645"))
            {
                return new DLT645Item(uiSeq);
            }
            else if (strType.Equals("Mhaq-TX"))
            {
                return new MhaqTXItem(uiSeq);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 复制数据项obj到本类
        /// </summary>
        /// <param name="obj">复制源头</param>
        public virtual void Assign(ItemNode obj)
        {
            // ID and m_byCon are not copied; Report and RW are set through the setters, so the
            // control bits follow the copied values.
            this.m_strTag = obj.TypeTag;
            this.m_uiSeq = obj.Seq;
            this.m_strName = obj.Name;
            this.m_strAlias = obj.Alias;
            this.m_byType = obj.DType;
            this.m_uiFreq = obj.Freq;
            this.Report = obj.Report;
            this.RW = obj.RW;
        }
        /// <summary>
        /// The starting values agree with each other: m_byCon 0x01 has bit 0 set for m_bReport =
        /// true and bit 1 clear for m_bRW = false, so writing the fields directly needs no setter.
        /// </summary>
        protected virtual void init()
        {
            m_uiID = 1;
            m_strName = "";
            m_strAlias = "";
            m_byType = 1; // 布尔类型，便于对时的保底原子值
            m_uiFreq = global::ElroTia.Config.SESettings.Default.ItemFreq;
            m_byCon = 0x01; // 默认允许上报
            m_bReport = true;
            m_bRW = false;
        }
    }
}
