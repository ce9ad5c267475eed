/*
 * Models DL/T 645 meter settings as a tree of channel, device and item. It turns that tree into a
 * binary stream, and into strings for grid and CSV editing. A DLT645Channel holds serial and
 * timing settings plus a device list, and each DLT645Device holds item and rule lists. Each
 * ToBinStream writes its own fields and then appends its children's streams in list order.
 * DLT645ItemGrid wraps one DLT645Item as strings, and GenItemNode writes them back into that item.
 * DLT645CSV reads CSV rows into grids and validates them, and VerInfo parses and compares version
 * text such as "DLT645-1997 V1.10".
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using ElroTia.Properties;
using ElroTia.Config;

// 06协议
namespace ElroTia.DataClass
{
    /// <summary>
    /// 用于描述终端软件版本信息
    /// </summary>
    public class VerInfo
    {
        /// <summary>
        /// VerType starts empty and both numbers start at 0, so by the operators below this
        /// compares as older than any version with a positive head or sub number.
        /// </summary>
        public VerInfo() { VerType = ""; HeadVersion = 0; SubVersion = 0; }

        /// <summary>
        /// Parses text such as "DLT645-1997 V1.10": the part before the first space becomes
        /// VerType, the part after it is "&lt;int&gt;.&lt;int&gt;" with or without a leading 'V',
        /// so "V1.10" and "1.10" both give HeadVersion 1 and SubVersion 10.
        /// </summary>
        public VerInfo(string strVer)
        {
            // DLT645-1997 V1.10
            String[] arrData = strVer.Split(' ');
            // With no space in the text, only VerType is set and both numbers stay 0. A double
            // space makes the second part empty, and int.Parse then throws FormatException.
            VerType = arrData[0].Trim();
            if (1 < arrData.Length)
            {
                // Only leading 'V' characters are removed, so "v1.2" fails to parse. A version
                // with no '.' makes the [1] index on the next line throw IndexOutOfRangeException.
                HeadVersion = int.Parse(arrData[1].TrimStart('V').Split('.')[0]);
                SubVersion = int.Parse(arrData[1].TrimStart('V').Split('.')[1]);
            }
        }

        /// <summary>
        /// 终端软件类型：DLT645-2007/DLT645-1997
        /// </summary>
        public string VerType { get; set; }
        /// <summary>
        /// 版本主号
        /// </summary>
        public int HeadVersion { get; set; }
        /// <summary>
        /// 版本子号
        /// </summary>
        public int SubVersion { get; set; }

        /// <summary>
        /// Orders by HeadVersion, then by SubVersion as whole integers, and never compares VerType.
        /// So "V1.9" &lt;= "V1.10" is true because 9 &lt;= 10, even though 1.9 &gt; 1.10 as
        /// decimals.
        /// </summary>
        public static bool operator <= (VerInfo lhs, VerInfo rhs)
        {
            if (lhs.HeadVersion < rhs.HeadVersion)
            {
                return true;
            }
            else if (lhs.HeadVersion > rhs.HeadVersion)
            {
                return false;
            }
            else
            {
                return lhs.SubVersion <= rhs.SubVersion;
            }
        }

        /// <summary>
        /// Mirrors &lt;= with the same field order, so when both numbers are equal both operators
        /// return true.
        /// </summary>
        public static bool operator >= (VerInfo lhs, VerInfo rhs)
        {
            if (lhs.HeadVersion < rhs.HeadVersion)
            {
                return false;
            }
            else if (lhs.HeadVersion > rhs.HeadVersion)
            {
                return true;
            }
            else
            {
                return lhs.SubVersion >= rhs.SubVersion;
            }
        }
    }

    /// <summary>
    /// 数据项设定。
    /// </summary>
    public class DLT645Item : ItemNode
    {
        /// <summary>
        /// 设备机器地址
        /// </summary>
        private byte[] m_szAddr;
        /// <summary>
        /// 数据标识
        /// </summary>
        private uint m_uiDataCode;
        /// <summary>
        /// 能量累计附加字段
        /// </summary>
        private ExtraSet m_cExtraSet;
        /// <summary>
        /// 果断交互数据更新
        /// </summary>
        private bool m_bAlterPost;
        /// <summary>
        /// 字节反转
        /// </summary>
        private bool m_bEdian;

        /// <summary>
        /// 默认构造
        /// </summary>
        public DLT645Item()
            : base()
        {
            init();
            m_uiSeq = 1;
        }

        /// <summary>
        /// 设定序列号
        /// </summary>
        /// <param name="uiSeq">要设定的序列号</param>
        public DLT645Item(uint uiSeq)
        {
            init();
            m_uiSeq = uiSeq;
        }

        #region 属性访问器

        /// <summary>
        /// 数据项地址域
        /// </summary>
        public string Addr
        {
            // The text is 12 uppercase hex digits with index 5 first. Bytes
            // {0x12,0x90,0x78,0x56,0x34,0x12} at indexes 0..5 read as "123456789012".
            get { return AddrString(); }

            set
            {
                // An empty string becomes zeros, and AddrBytes reads only the first 12 characters,
                // giving an all-zero address. Text shorter than 12 characters makes Substring
                // throw, and non-hex pairs make Convert.ToByte throw.
                if (value.Equals(""))
                {
                    value = "0000000000000000";
                }
                AddrBytes(value);
            }
        }

        /// <summary>
        /// 数据项信息数据标识
        /// </summary>
        public uint DataCode
        {
            get { return m_uiDataCode; }
            set { m_uiDataCode = value; }
        }

        /// <summary>
        /// 用于指示和存储能量累加附加字段。
        /// </summary>
        public ExtraSet Extra
        {
            get { return m_cExtraSet; }
            // Hands the value to the existing ExtraSet's Assign rather than replacing the field,
            // so the field keeps the object created in init.
            set { m_cExtraSet.Assign(value); }
        }
        /// <summary>
        /// 用于指示是否进行字节反转。
        /// </summary>
        public bool Edian
        {
            get { return m_bEdian; }
            set
            {
                m_bEdian = value;
                // Bit 2 of m_byCon mirrors this flag and goes out in the control byte at the end
                // of ToBinStream.
                if (value) { m_byCon |= (byte)(1 << 2); }
                else { m_byCon &= unchecked((byte)~(1 << 2)); }
            }
        }
        /// <summary>
        /// 果断交互模式下，控制平台总是发读请求的条件下，
        /// 若终端返回的确实是旧的值（也就是终端并没有更新），
        /// 控制平台应判定为该次抄读无效，使用丢弃。
        /// 若不是旧的值（也就是终端更新了），控制平台使用。
        /// 此标志用于指示控制平台是否进行这种判断。
        /// </summary>
        public bool AlterPost
        {
            get { return m_bAlterPost; }
            set
            {
                m_bAlterPost = value;
                // Bit 3 of m_byCon mirrors this flag. Assigning the private field directly leaves
                // the bit unchanged.
                if (value) { m_byCon |= (byte)(1 << 3); }
                else { m_byCon &= unchecked((byte)~(1 << 3)); }
            }
        }
        #endregion

        #region IO

        /// <summary>
        /// Copies six bytes from iStart into indexes 0..5 in the same order, so szData must hold at
        /// least iStart + 6 bytes. Bytes 6 and 7 are left as they are.
        /// </summary>
        public void SetAddr(byte[] szData, int iStart)
        {
            for (int i = 0; i < 6; ++i)
            {
                m_szAddr[i] = szData[iStart + i];
            }
        }

        /// <summary>
        /// Layout: ID as 2 bytes low first, then name and alias in UTF-8, each ended by a 0 byte.
        /// Next come all 8 address bytes, DataCode as 4 bytes low first, the type byte and the
        /// ExtraSet stream. It ends with Freq as 4 bytes low first and the control byte m_byCon,
        /// and iSize is the returned array's length.
        /// </summary>
        public override byte[] ToBinStream(out int iSize)
        {
            ArrayList lBuff = new ArrayList();

            // Only the low 16 bits of m_uiID are written.
            lBuff.Add((byte)(m_uiID & 0xff)); // ID
            lBuff.Add((byte)((m_uiID >> 8) & 0xff));  // ID
            Encoding utf8 = Encoding.UTF8;
            byte[] aItmName = utf8.GetBytes(m_strName);
            foreach (byte by in aItmName)
            {
                lBuff.Add(by);
            }
            lBuff.Add((byte)0);
            byte[] aItmAlias = utf8.GetBytes(m_strAlias);
            foreach (byte by in aItmAlias)
            {
                lBuff.Add(by);
            }
            lBuff.Add((byte)0);
            // Writes the whole array from index 0, so bytes 6 and 7, which the text form never
            // touches, are included.
            foreach (byte by in m_szAddr)
            {
                lBuff.Add(by); // Addr
            }
            lBuff.Add((byte)(m_uiDataCode & 0xff)); // DataCode
            lBuff.Add((byte)((m_uiDataCode >> 8) & 0xff));  // DataCode
            lBuff.Add((byte)((m_uiDataCode >> 16) & 0xff));  // DataCode
            lBuff.Add((byte)((m_uiDataCode >> 24) & 0xff));  // DataCode
            lBuff.Add(m_byType);
            int iExtraSize;
            // iExtraSize is not used; the whole returned array is appended.
            byte[] aExtraSet = m_cExtraSet.ToBinStream(out iExtraSize);
            foreach (byte by in aExtraSet)
            {
                lBuff.Add(by);
            }
            lBuff.Add((byte)(m_uiFreq & 0xff)); // Freq
            lBuff.Add((byte)((m_uiFreq >> 8) & 0xff));  // Freq
            lBuff.Add((byte)((m_uiFreq >> 16) & 0xff));  // Freq
            lBuff.Add((byte)((m_uiFreq >> 24) & 0xff));  // Freq
            // This last byte carries Edian in bit 2 and AlterPost in bit 3, as their property
            // setters leave them.
            lBuff.Add(m_byCon);

            iSize = lBuff.Count;
            return (byte[])lBuff.ToArray(typeof(byte));
        }

        #endregion

        #region Merthods

        /// <summary>
        /// 数据项赋值
        /// </summary>
        /// <param name="obj"></param>
        public override void Assign(ItemNode obj)
        {
            // base.Assign runs first. The casts below need obj to be a DLT645Item and throw
            // InvalidCastException otherwise.
            base.Assign(obj);
            // Goes through the 12-character text form, so only address bytes 0..5 are copied.
            Addr = ((DLT645Item)obj).Addr;
            m_uiDataCode = ((DLT645Item)obj).DataCode;
            // Copies the source's ExtraSet values through the Extra setter, so no ExtraSet is shared.
            Extra = ((DLT645Item)obj).Extra;
            // Set through the setters, so bits 2 and 3 of m_byCon follow these flags.
            AlterPost = ((DLT645Item)obj).AlterPost;
            Edian = ((DLT645Item)obj).Edian;
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            // The assignments below come after base.init, so they are what the item holds when
            // init returns.
            base.init();

            m_strTag = "DLT645";
            // Type 0x04 matches the ItmType key 4 that DLT645ItemGrid(uint) selects.
            m_byType = 0x04;

            m_uiDataCode = 0;
            // The array must exist before the Addr setter on the next line writes into it.
            m_szAddr = new byte[8];
            Addr = "0000000000000000";

            // Created here because the Extra setter and Assign write into this object instead of
            // replacing it.
            m_cExtraSet = new ExtraSet();

            m_bAlterPost = false;
            m_bEdian = false;
        }
        
        /// <summary>
        /// 产生域地址的文本显示
        /// </summary>
        /// <returns></returns>
        private string AddrString()
        {
            string strAddr = "";
            for (int i = 0; i < 6; ++i)
            {
                // Prepending puts index 5 first in the text and index 0 last.
                strAddr = m_szAddr[i].ToString("X2") + strAddr;
            }
            return strAddr;
        }

        /// <summary>
        /// 由字符串产生数据项域地址
        /// </summary>
        /// <param name="strAddr"></param>
        private void AddrBytes(string strAddr)
        {
            for (int i = 0; i < 6; ++i)
            {
                // Character pair i goes to index 5 - i, so for "123456789012" the first "12" lands
                // in [5], "34" in [4] and the last "12" in [0]. Pairs are parsed as hex, so "AB"
                // is accepted here although DetectValid allows digits only.
                m_szAddr[5 - i] = Convert.ToByte(strAddr.Substring(i * 2, 2), 16);
            }
        }

        #endregion
    }

    /// <summary>
    /// 设备设定
    /// </summary>
    public class DLT645Device : DeviceNode
    {
        /// <summary>
        /// 默认构造
        /// </summary>
        public DLT645Device()
            : base()
        {
            init();
            m_uiSeq = 1;
        }

        /// <summary>
        /// 设定序列号
        /// </summary>
        /// <param name="uiSeq">要设定的序列号</param>
        public DLT645Device(uint uiSeq)
        {
            init();
            m_uiSeq = uiSeq;
        }

        /// <summary>
        /// 析构函数。
        /// </summary>
        ~DLT645Device()
        {
            ClearData();
        }

        #region IO

        /// <summary>
        /// Layout: ID byte, name in UTF-8 ended by 0, then the item count as 2 bytes low first and
        /// each item stream in list order. Then comes the rule count as 2 bytes low first and each
        /// rule stream.
        /// </summary>
        public override byte[] ToBinStream(out int iSize)
        {
            ArrayList lBuff = new ArrayList();

            lBuff.Add(m_byID);

            Encoding utf8 = Encoding.UTF8;
            byte[] aName = utf8.GetBytes(m_strName);
            foreach (byte by in aName)
            {
                lBuff.Add(by);
            }
            lBuff.Add((byte)0);
            // The counts come from m_uiItmCnt and m_uiRuleCnt, not from the list sizes, and only
            // their low 16 bits are written.
            lBuff.Add((byte)(m_uiItmCnt & 0xff));
            lBuff.Add((byte)((m_uiItmCnt >> 8) & 0xff));

            // Runs after the item count is written but before any item or rule is serialized, so
            // the child streams reflect whatever IDs it sets.
            SetItemRuleID();

            int size;
            foreach (ItemNode node in m_lItmList)
            {
                byte[] buffer = node.ToBinStream(out size);
                foreach (byte byt in buffer)
                {
                    lBuff.Add(byt);
                }
            }

            lBuff.Add((byte)(m_uiRuleCnt & 0xff));
            lBuff.Add((byte)((m_uiRuleCnt >> 8) & 0xff));

            foreach (RuleNode node in m_lRuleList)
            {
                byte[] buffer = node.ToBinStream(out size);
                foreach(byte byt in buffer)
                {
                    lBuff.Add(byt);
                }
            }

            iSize = lBuff.Count;
            return (byte[])lBuff.ToArray(typeof(byte));
        }

        #endregion

        #region Methods

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="obj"></param>
        public override void Assign(DeviceNode obj)
        {
            // DLT645Device declares no fields of its own, so base.Assign is all that runs.
            base.Assign(obj);
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        protected override void init()
        {
            base.init();
            m_strTag = "DLT645";
        }

        #endregion
    }

    /// <summary>
    /// 描述设定的通道。
    /// </summary>
    public class DLT645Channel : ChannelNode
    {
        /// <summary>
        /// 指示接收等待超时值。
        /// </summary>
        protected ushort m_ushRpyTime;
        /// <summary>
        /// 指示接收间隔超时值。
        /// </summary>
        protected ushort m_ushBitTime;
        /// <summary>
        /// 指示发送间隔超时值。
        /// </summary>
        protected ushort m_ushSndTime;
        /// <summary>
        /// 指示接收缓冲值。
        /// </summary>
        protected ushort m_ushBuff;

        #region 属性访问器

        /// <summary>
        /// 指示接收等待超时值。
        /// </summary>
        public ushort RpyTimeout
        {
            get { return m_ushRpyTime; }
            set { m_ushRpyTime = value; }
        }
        /// <summary>
        /// 指示接收间隔超时值。
        /// </summary>
        public ushort ChTimeout
        {
            get { return m_ushBitTime; }
            set { m_ushBitTime = value; }
        }

        /// <summary>
        /// 指示发送间隔超时值。
        /// </summary>
        public ushort SndTimeout
        {
            get { return m_ushSndTime; }
            set { m_ushSndTime = value; }
        }

        /// <summary>
        /// 指示接收缓冲值。
        /// </summary>
        public ushort Buff
        {
            get { return m_ushBuff; }
            set { m_ushBuff = value; }
        }

        #endregion

        /// <summary>
        /// 默认构造
        /// </summary>
        public DLT645Channel()
            : base()
        {
            init();
            m_bySeq = 1;
        }

        /// <summary>
        /// 设定序列号
        /// </summary>
        /// <param name="bySeq">要设定的序列号</param>
        public DLT645Channel(byte bySeq)
        {
            init();
            m_bySeq = bySeq;
        }

        /// <summary>
        /// 析构函数。
        /// </summary>
        ~DLT645Channel()
        {
            ClearData();
        }

        #region IO

        /// <summary>
        /// Layout: ID byte, name in UTF-8 ended by 0, device type byte, driver type as 2 bytes low
        /// first, and the SerialConf stream. Then reply, character and send timeouts and buffer
        /// size follow as 2 bytes each, low first. The device count byte and each device stream
        /// come last.
        /// </summary>
        public override byte[] ToBinStream(out int iSize)
        {
            ArrayList lBuff = new ArrayList();

            lBuff.Add(m_byID);

            Encoding utf8 = Encoding.UTF8;
            byte[] aName = utf8.GetBytes(m_strName);
            foreach (byte by in aName)
            {
                lBuff.Add(by);
            }
            lBuff.Add((byte)0);
            lBuff.Add(m_byDevType);
            lBuff.Add((byte)(m_ushDrvType & 0xFF));
            lBuff.Add((byte)((m_ushDrvType >> 8) & 0xFF));

            int size;
            byte[] buffer = m_cSerial.ToBinStream(out size);
            foreach (byte byt in buffer)
            {
                lBuff.Add(byt);
            }

            lBuff.Add((byte)(m_ushRpyTime & 0xFF));
            lBuff.Add((byte)((m_ushRpyTime >> 8) & 0xFF));
            lBuff.Add((byte)(m_ushBitTime & 0xFF));
            lBuff.Add((byte)((m_ushBitTime >> 8) & 0xFF));
            lBuff.Add((byte)(m_ushSndTime & 0xFF));
            lBuff.Add((byte)((m_ushSndTime >> 8) & 0xFF));
            lBuff.Add((byte)(m_ushBuff & 0xFF));
            lBuff.Add((byte)((m_ushBuff >> 8) & 0xFF));

            // SetDeviceID runs before the count and the device streams are written.
            SetDeviceID();
            // The device count is a single byte taken from m_byDevCnt, not from the list size.
            lBuff.Add(m_byDevCnt);
            foreach (DeviceNode node in m_lDevList)
            {                
                byte[] aDevice = node.ToBinStream(out size);
                foreach (byte by in aDevice)
                {
                    lBuff.Add(by);
                }                
            }

            iSize = lBuff.Count;
            return (byte[])lBuff.ToArray(typeof(byte));                
        }
        #endregion

        #region Methods

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="obj"></param>
        public override void Assign(ChannelNode obj)
        {
            // obj must be a DLT645Channel, or the casts throw InvalidCastException; the four
            // 16-bit settings are copied after base.Assign.
            base.Assign(obj);
            m_ushRpyTime = ((DLT645Channel)obj).RpyTimeout;
            m_ushBitTime = ((DLT645Channel)obj).ChTimeout;
            m_ushSndTime = ((DLT645Channel)obj).SndTimeout;
            m_ushBuff = ((DLT645Channel)obj).Buff;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            // base.init runs first, and everything below then overrides it, including a new
            // SerialConf.
            base.init();

            m_strTag = "DLT645";
            // Device type 0x04 and driver type 0x02 are the defaults here; DLT6451997Channel
            // changes only the driver type, to 0x01.
            m_byDevType = 0x04;
            m_ushDrvType = 0x02;
            m_cSerial = new SerialConf();
            m_cSerial.Serial = 1;
            m_cSerial.Baud = 9600;
            // Parity, data bits and stop bits are stored as ASCII characters, so DataBits holds
            // the character '8' (byte 0x38), not the number 8.
            m_cSerial.Parity = (byte)'N';
            m_cSerial.DataBits = (byte)'8';
            m_cSerial.Stop = (byte)'1';
            // Defaults for the four 16-bit values written right after the SerialConf stream.
            m_ushRpyTime = 600;
            m_ushBitTime = 10;
            m_ushSndTime = 20;
            m_ushBuff = 200;
        }

        #endregion
    }
    
    /// <summary>
    /// Its init sets device type 0x04 and driver type 0x02, the same values DLT645Channel.init
    /// already sets.
    /// </summary>
    public class DLT6452007Channel : DLT645Channel
    {
        #region CTOR
        /// <summary>
        /// The base() constructor already calls the virtual init, which runs this override. init
        /// then runs again here, resetting what it sets before m_bySeq is assigned.
        /// </summary>
        public DLT6452007Channel()
            : base()
        {
            init();
            m_bySeq = 1;
        }

        /// <summary>
        /// Names no base constructor, so DLT645Channel's parameterless constructor runs first,
        /// calling init and setting m_bySeq to 1. This body then overrides both.
        /// </summary>
        public DLT6452007Channel(byte bySeq)
        {
            init();
            m_bySeq = bySeq;
        }
        #endregion

        #region Methods
        protected override void init()
        {
            
            base.init();
            m_byDevType = 0x04;
            m_ushDrvType =  0x02;
        }
        #endregion

    }

    /// <summary>
    /// Differs from DLT645Channel only in driver type 0x01.
    /// </summary>
    public class DLT6451997Channel : DLT645Channel
    {
        #region CTOR
        public DLT6451997Channel()
            : base()
        {
            init();
            m_bySeq = 1;
        }

        public DLT6451997Channel(byte bySeq)
        {
            init();
            m_bySeq = bySeq;
        }
        #endregion

        #region Methods
        protected override void init()
        {
            base.init();
            m_byDevType = 0x04;
            // Driver type 0x01, against 0x02 for DLT645Channel and DLT6452007Channel.
            m_ushDrvType = 0x01;
        }
        #endregion
    }

    /// <summary>
    /// Holds one DLT645 item's fields as strings for a grid or CSV row, and keeps a reference to
    /// the ItemNode they belong to.
    /// </summary>
    public class DLT645ItemGrid : ItemGridData
    {
        /// <summary>
        /// 用于指示数学运算操作类型
        /// </summary>
        private byte m_byMathop;
        /// <summary>
        /// Display text of the operation; m_byMathop holds its dictionary key, and only the Mathop
        /// setter writes either field.
        /// </summary>
        private String m_strMathop;

        #region CTOR
        public DLT645ItemGrid()
            : base()
        {
            init();
        }

        /// <summary>
        /// Creates a new item through the factory and fills defaults. ID comes from uiSeq, type key
        /// 4 matches DLT645Item's type byte 0x04, operation key is 0, and frequency comes from the
        /// application settings.
        /// </summary>
        public DLT645ItemGrid(uint uiSeq)
            : base()
        {
            init();
            m_cItem = ItemNode.CreateItem("DLT645", uiSeq);
            ItmID = uiSeq.ToString();
            ItmType = s_dicType[(byte)4];
            Mathop = s_dicExtra[(byte)0];
            Freq = SESettings.Default.ItemFreq.ToString();
        }

        /// <summary>
        /// Wraps an existing item; init(cItem) keeps a reference to it, so GenItemNode later writes
        /// back into the same object.
        /// </summary>
        public DLT645ItemGrid(DLT645Item cItem)
        {
            init(cItem);
        }
        #endregion

        #region 属性访问器

        /// <summary>
        /// 数据项地址域
        /// </summary>
        public string ItmAddr { get; set; }
        /// <summary>
        /// 数据标识
        /// </summary>
        public string DataCode { get; set; }
        /// <summary>
        /// 指示数学运算操作类型
        /// </summary>
        public string Mathop
        {
            get { return m_strMathop; }
            set
            {
                m_strMathop = value;
                // Set from the text each time, so m_byMathop, which ToStrArr writes, follows the
                // last Mathop assigned.
                m_byMathop = GetItemDicKey(s_dicExtra, value);
            }
        }
        /// <summary>
        /// 指示数学运算操作符A值
        /// </summary>
        public string MathValA { get; set; }
        /// <summary>
        /// 指示数学运算操作符B值
        /// </summary>
        public string MathValB { get; set; }

        /// <summary>
        /// 更新控制使能。果断交互模式下使用：
        /// 果断交互模式下，控制平台总是发读请求的条件下，
        /// 若终端返回的确实是旧的值（也就是终端并没有更新），
        /// 控制平台应判定为该次抄读无效，使用丢弃。
        /// 若不是旧的值（也就是终端更新了），控制平台使用。
        /// 此标志用于指示控制平台是否进行这种判断，若选择（true），
        /// 则主动进行这样判断。
        /// </summary>
        public bool AlterPost { get; set; }

        /// <summary>
        /// 字节反转使能。
        /// </summary>
        public bool Edian { get; set; } 

        #endregion

        #region Methods

        /// <summary>
        /// 生成对应的数据节点
        /// </summary>
        /// <returns></returns>
        public override ItemNode GenItemNode()
        {
            // base.GenItemNode runs first, and the DLT645 fields are then written into m_cItem,
            // which must be a DLT645Item. DataCode loses its first two characters and the rest is
            // parsed as hex, so "0x0000001F" gives 31. An empty ItmAddr becomes an all-zero
            // address through the Addr setter, and AlterPost and Edian go through setters that
            // update the control byte bits.
            base.GenItemNode();

            ((DLT645Item)m_cItem).Addr = ItmAddr;
            ((DLT645Item)m_cItem).DataCode = uint.Parse(DataCode.Substring(2, DataCode.Length - 2),
                NumberStyles.HexNumber);
            ((DLT645Item)m_cItem).Extra.OPType = m_byMathop;
            ((DLT645Item)m_cItem).Extra.DataA = MathValA;
            ((DLT645Item)m_cItem).Extra.DataB = MathValB;
            ((DLT645Item)m_cItem).AlterPost = AlterPost;
            ((DLT645Item)m_cItem).Edian = Edian;

            // Returns the object held in m_cItem itself, not a copy.
            return (DLT645Item)m_cItem;
        }

        /// <summary>
        /// Order: name, alias, address, data code, type, operation key, A, B, frequency, then
        /// Report, Edian and AlterPost as "1"/"0". The operation goes out as its numeric key, which
        /// GenGridData accepts as well as the text, and m_lAttr is cleared and refilled on each
        /// call.
        /// </summary>
        public override List<string> ToStrArr()
        {
            m_lAttr.Clear();
            m_lAttr.Add(ItmName.ToString());
            m_lAttr.Add(ItmAlias.ToString());
            m_lAttr.Add(ItmAddr);
            m_lAttr.Add(DataCode);
            m_lAttr.Add(ItmType);
            m_lAttr.Add(m_byMathop.ToString());
            m_lAttr.Add(MathValA.ToString());
            m_lAttr.Add(MathValB.ToString());
            m_lAttr.Add(Freq);
            m_lAttr.Add(Report ? "1" : "0");
            m_lAttr.Add(Edian ? "1" : "0");
            m_lAttr.Add(AlterPost ? "1" : "0");

            return m_lAttr;
        }

        public override object Clone()
        {
            // Shallow MemberwiseClone first, then DeepCopy on that copy.
            return DeepCopy((DLT645ItemGrid)this.MemberwiseClone());
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        protected override void init()
        {
            // base.init runs first, then every string property here is set to "", both flags to
            // false and Report to true.
            base.init();

            TypeTag = "DLT645";
            ItmAddr = "";
            DataCode = "";
            ItmType = "";
            Mathop = "";
            MathValA = "";
            MathValB = "";
            AlterPost = false;
            Edian = false;
            Report = true;
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <param name="cItem">源数据节点项</param>
        protected override void init(ItemNode cItem)
        {
            // base.init(cItem) runs first; the rest reads the DLT645 fields from cItem, which must
            // be a DLT645Item.
            base.init(cItem);

            ItmAddr = ((DLT645Item)cItem).Addr;
            // Always "0x" plus eight uppercase hex digits, so DataCode 31 becomes "0x0000001F",
            // which GenItemNode parses back to 31.
            DataCode = string.Format("0x{0}", ((DLT645Item)cItem).DataCode.ToString("X8"));
            AlterPost = ((DLT645Item)cItem).AlterPost;
            // The stored key is mapped to its display text, and the Mathop setter then recomputes
            // m_byMathop from that text.
            Mathop = s_dicExtra[((DLT645Item)cItem).Extra.OPType];
            MathValA = ((DLT645Item)cItem).Extra.DataA;
            MathValB = ((DLT645Item)cItem).Extra.DataB;
            Edian = ((DLT645Item)cItem).Edian;
            // Keeps the caller's node itself, so GenItemNode changes that node.
            m_cItem = cItem;
        }

        #endregion
    }

    /// <summary>
    /// Reads DLT645 item rows from a CSV file into DLT645ItemGrid objects and checks each one,
    /// using the headers built in ListCsvHead.
    /// </summary>
    public class DLT645CSV : ItemCSV
    {
        #region CTOR
        public DLT645CSV(string strFile)
        {
            m_strFile = strFile;
            // Encoding.Default is the system's default encoding; the other constructor takes one
            // from the caller.
            m_Encoding = System.Text.Encoding.Default;
            m_lLines = new List<List<string>>();
            m_lNames = new List<string>();

            // Headers are built here, before any reading.
            ListCsvHead();

            m_strErr = "";
        }

        public DLT645CSV(string strFile, System.Text.Encoding encoding)
        {
            m_strFile = strFile;
            m_Encoding = encoding;
            m_lLines = new List<List<string>>();
            m_lNames = new List<string>();

            ListCsvHead();

            m_strErr = "";
        }
        #endregion

        /// <summary>
        /// Thirteen columns with ID first. GenGridData reads the same order by fixed index, so
        /// adding or moving a header means changing those indexes too.
        /// </summary>
        protected override void ListCsvHead()
        {
            m_lHeaders = new List<string>();

            m_lHeaders.Add(Resources.GridItmID);
            m_lHeaders.Add(Resources.GridItmName);
            m_lHeaders.Add(Resources.GridItmAlias);
            m_lHeaders.Add(Resources.GridAddrField);
            m_lHeaders.Add(Resources.GridDataCode);
            m_lHeaders.Add(Resources.GridItmType);
            m_lHeaders.Add(Resources.GridMathop);
            m_lHeaders.Add(Resources.GridValA);
            m_lHeaders.Add(Resources.GridValB);
            m_lHeaders.Add(Resources.GridFreq);
            m_lHeaders.Add(Resources.GridReport);
            m_lHeaders.Add(Resources.GridEdian);
            m_lHeaders.Add(Resources.GridAlterPost);
        }

        protected override ItemGridData GenGridData(List<string> ls, int iSeq = 0)
        {
            // The result is cast to DLT645ItemGrid below, so the "DLT645" tag must produce that
            // type.
            ItemGridData cItemGrid = ItemGridData.CreateGridData("DLT645", (uint)iSeq);

            // Reading starts at column 1, because column 0, the ID column, is ignored in favour of
            // iSeq. A row needs at least 13 entries, or the indexer throws
            // ArgumentOutOfRangeException. Name and alias keep leading spaces (TrimEnd), while the
            // other text fields are fully trimmed.
            int i = 1;
            ((DLT645ItemGrid)cItemGrid).ItmID = iSeq.ToString();
            ((DLT645ItemGrid)cItemGrid).ItmName = ls[i++].TrimEnd();
            ((DLT645ItemGrid)cItemGrid).ItmAlias = ls[i++].TrimEnd();
            ((DLT645ItemGrid)cItemGrid).ItmAddr = ls[i++].Trim();
            ((DLT645ItemGrid)cItemGrid).DataCode = ls[i++].Trim();
            ((DLT645ItemGrid)cItemGrid).ItmType = ls[i++].Trim();

            byte byMathop;
            // The operation column may hold a numeric key or the display text. "2" becomes
            // s_dicExtra[2] if that key exists, an unknown number becomes "", and anything
            // non-numeric is kept as text for DetectValid to check.
            if (byte.TryParse(ls[i].Trim(), out byMathop))
            {
                if (ItemGridData.s_dicExtra.Keys.Contains(byMathop))
                {
                    ((DLT645ItemGrid)cItemGrid).Mathop = ItemGridData.s_dicExtra[byMathop];
                }
                else
                {
                    ((DLT645ItemGrid)cItemGrid).Mathop = "";
                }
            }
            else
            {
                ((DLT645ItemGrid)cItemGrid).Mathop = ls[i].Trim();
            }
            // Advances past the operation column on every path. A and B below are stored
            // untrimmed, and each flag column is true only when it reads exactly "1" after
            // trimming, so "true" gives false.
            ++i;

            ((DLT645ItemGrid)cItemGrid).MathValA = ls[i++];
            ((DLT645ItemGrid)cItemGrid).MathValB = ls[i++];
            ((DLT645ItemGrid)cItemGrid).Freq = ls[i++].Trim();
            ((DLT645ItemGrid)cItemGrid).Report = ls[i++].Trim().Equals("1");
            ((DLT645ItemGrid)cItemGrid).Edian = ls[i++].Trim().Equals("1");
            ((DLT645ItemGrid)cItemGrid).AlterPost = ls[i++].Trim().Equals("1");

            return cItemGrid;
        }

        /// <summary>
        /// base.DetectValid runs before any DLT645 check. Checking stops at the first failure,
        /// which sets m_strErr from that column's header and a message and returns false.
        /// </summary>
        protected override bool DetectValid(ItemGridData cItem, int iLineNum = 0)
        {
            if (!base.DetectValid(cItem, iLineNum)) { return false; }

            bool bErr;
            int iErr;

            // The address must match exactly 12 decimal digits, so hex letters that the Addr
            // setter would accept are rejected here.
            iErr = ConfFormGuide.DetectTextFormat(((DLT645ItemGrid)cItem).ItmAddr, @"^[0-9]{12}$", 12, out bErr);
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridAddrField, ConfFormGuide.s_dicError[iErr]);
                return false;
            }

            // The data code must be "0x" or "0X" plus hex digits, within 0..0xFFFFFFFF, the range
            // of the uint that GenItemNode parses it into.
            iErr = ConfFormGuide.DetectNumRange(((DLT645ItemGrid)cItem).DataCode, @"0[xX][0-9a-fA-F]+$", 0, 0xFFFFFFFF, out bErr);
            if (bErr)
            {
                m_strErr = FormatErrMsg(iLineNum, Resources.GridDataCode, ConfFormGuide.s_dicError[iErr]);
                return false;
            }

            // bErr is reused here as a found flag: true means Mathop equals one of the s_dicExtra
            // display texts.
            bErr = false;
            foreach (KeyValuePair<byte, string> kv in ItemGridData.s_dicExtra)
            {
                if (kv.Value.Equals(((DLT645ItemGrid)cItem).Mathop))
                {
                    bErr = true;
                    break;
                }
            }
            if (!bErr)
            {
                // An operation text that is not in s_dicExtra is reported as a format error.
                m_strErr = FormatErrMsg(iLineNum, Resources.GridMathop, Resources.ErrTipFormat);
                return false;
            }

            // Keys 1 and 3 need A as a plain decimal with 19 passed as the length limit: optional
            // minus, no leading zeros, optional fraction, so "-12.5" passes and "012" fails. Key 2
            // needs A as hex with a "0x" prefix and a limit of sizeof(int) * 2 + 2 = 10, as in
            // "0x0000FFFF". Other keys leave A unchecked.
            if ((((DLT645ItemGrid)cItem).Mathop.Equals(ItemGridData.s_dicExtra[(byte)1])) ||
                (((DLT645ItemGrid)cItem).Mathop.Equals(ItemGridData.s_dicExtra[(byte)3])))
            {
                iErr = ConfFormGuide.DetectTextFormat(((DLT645ItemGrid)cItem).MathValA.Trim(), @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bErr);
                if (bErr)
                {
                    m_strErr = FormatErrMsg(iLineNum, Resources.GridValA, ConfFormGuide.s_dicError[iErr]);
                    return false;
                }
            }
            else if (((DLT645ItemGrid)cItem).Mathop.Equals(ItemGridData.s_dicExtra[(byte)2]))
            {
                iErr = ConfFormGuide.DetectTextFormat(((DLT645ItemGrid)cItem).MathValA.Trim(), @"0[xX][0-9a-fA-F]+$", sizeof(int) * 2 + 2, out bErr);
                if (bErr)
                {
                    m_strErr = FormatErrMsg(iLineNum, Resources.GridValA, ConfFormGuide.s_dicError[iErr]);
                    return false;
                }
            }
            // Key 3 is the only operation that also checks B, using the same decimal rule as A.
            if ((((DLT645ItemGrid)cItem).Mathop.Equals(ItemGridData.s_dicExtra[(byte)3])))
            {
                iErr = ConfFormGuide.DetectTextFormat(((DLT645ItemGrid)cItem).MathValB.Trim(), @"^[-]?(0|[1-9][0-9]*)([.][0-9]+)?$", 19, out bErr);
                if (bErr)
                {
                    m_strErr = FormatErrMsg(iLineNum, Resources.GridValB, ConfFormGuide.s_dicError[iErr]);
                    return false;
                }
            }

            return true;
        }
    }
}
