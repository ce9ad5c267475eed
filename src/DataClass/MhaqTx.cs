/*
 * Models the "Mhaq-TX" channel, device and item configuration in the same shape as the DLT645
 * classes. Each node serializes its own fields and then appends its children's streams, and
 * MhaqTXItemGrid wraps one MhaqTXItem as strings for editing. Unlike a DLT645 item, the address is
 * free text written in UTF-8 with a 0 terminator, and there is no data code. The channel carries
 * only serial settings, 9600 baud, 7 data bits, even parity and 1 stop bit by default, with no
 * timing fields. The device keeps a one-byte address that Assign copies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using ElroTia.Properties;
using ElroTia.Config;


namespace ElroTia.DataClass
{  
    /// <summary>
    /// The address is kept as text, and init here does not assign m_byType.
    /// </summary>
    public class MhaqTXItem : ItemNode
    {
        /// <summary>
        /// 寄存器，ASCII编码
        /// </summary>
        private string m_strAddr;

        /// <summary>
        /// 能量累计附加字段
        /// </summary>
        private ExtraSet m_cExtraSet;



        /// <summary>
        /// 默认构造
        /// </summary>
        public MhaqTXItem()
            : base()
        {
            init();
            m_uiSeq = 1;
        }

        /// <summary>
        /// 设定序列号
        /// </summary>
        /// <param name="uiSeq">要设定的序列号</param>
        public MhaqTXItem(uint uiSeq)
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
            get { return m_strAddr; }
            // Stored as given with no format check; a null value would make GetBytes in
            // ToBinStream throw ArgumentNullException.
            set { m_strAddr = value; }
        }

        #endregion
                
        #region 属性访问器

        /// <summary>
        /// 用于指示和存储能量累加附加字段。
        /// </summary>
        public ExtraSet Extra
        {
            get { return m_cExtraSet; }
            // Copies into the existing ExtraSet through its Assign rather than replacing the field
            // object.
            set { m_cExtraSet.Assign(value); }
        }

        #endregion

        #region IO

        /// <summary>
        /// Layout: ID as 2 bytes low first, then name, alias and address, each in UTF-8 ended by a
        /// 0 byte. Next come the type byte, the ExtraSet stream, Freq as 4 bytes low first, and
        /// finally the control byte m_byCon. iSize is the returned array's length.
        /// </summary>
        public override byte[] ToBinStream(out int iSize)
        {
            ArrayList lBuff = new ArrayList();

            lBuff.Add((byte)(m_uiID & 0xff)); // ID
            lBuff.Add((byte)((m_uiID >> 8) & 0xff));  // ID
            Encoding utf8 = Encoding.UTF8;
            byte[] aItmName = utf8.GetBytes(m_strName);
            foreach (byte by in aItmName)
            {
                lBuff.Add(by); // ItmName
            }
            lBuff.Add((byte)0);
            byte[] aItmAlias = utf8.GetBytes(m_strAlias);
            foreach (byte by in aItmAlias)
            {
                lBuff.Add(by); // ItmName
            }
            lBuff.Add((byte)0);
            // The address has variable length, unlike DLT645Item's fixed 8 bytes; the 0 byte after
            // it marks its end.
            byte[] aAddr= utf8.GetBytes(m_strAddr);
            foreach (byte by in aAddr)
            {
                lBuff.Add(by); // Addr
            }
            lBuff.Add((byte)0);
            lBuff.Add(m_byType);

            int iExtraSize;
            byte[] aExtraSet = m_cExtraSet.ToBinStream(out iExtraSize);
            foreach (byte by in aExtraSet)
            {
                lBuff.Add(by);
            }
            lBuff.Add((byte)(m_uiFreq & 0xff)); // Freq
            lBuff.Add((byte)((m_uiFreq >> 8) & 0xff));  // Freq
            lBuff.Add((byte)((m_uiFreq >> 16) & 0xff));  // Freq
            lBuff.Add((byte)((m_uiFreq >> 24) & 0xff));  // Freq
            lBuff.Add(m_byCon);
            iSize = lBuff.Count;
            return (byte[])lBuff.ToArray(typeof(byte));
        }

        #endregion

        #region Methods

        public override void Assign(ItemNode obj)
        {
            base.Assign(obj);
            // The fields come from base.Assign plus the address and the ExtraSet.
            m_strAddr = ((MhaqTXItem)obj).Addr;            
            // Writes into this item's own ExtraSet, so the two items do not share one; the casts
            // require obj to be a MhaqTXItem.
            m_cExtraSet.Assign(((MhaqTXItem)obj).Extra);

        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            base.init();

            m_strTag = "Mhaq-TX";
            m_strAddr = "";           
            // Created here because the Extra setter and Assign write into this object.
            m_cExtraSet = new ExtraSet();
        }
       
        #endregion
    }


    /// <summary>
    /// 设备设定
    /// </summary>
    public class MhaqTXDevice : DeviceNode
    {
        /// <summary>
        /// 设备地址
        /// </summary>
        private byte m_byAddr;

        #region CTOR
        /// <summary>
        /// 默认构造
        /// </summary>
        public MhaqTXDevice()
            : base()
        {
            init();
            m_uiSeq = 1;
        }

        /// <summary>
        /// 设定序列号
        /// </summary>
        /// <param name="uiSeq">要设定的序列号</param>
        public MhaqTXDevice(uint uiSeq)
        {
            init();
            m_uiSeq = uiSeq;
        }

        /// <summary>
        /// 析构函数。
        /// </summary>
        ~MhaqTXDevice()
        {
            ClearData();
        }
        #endregion

        /// <summary>
        /// 模拟设备的设备地址（单个16进制数值,逆变器地址）
        /// </summary>
        public byte Addr
        {
            get { return m_byAddr; }
            set { m_byAddr = value; }
        }

        #region IO

        /// <summary>
        /// Same layout as DLT645Device: ID byte, name ended by 0, and the item count as 2 bytes low
        /// first with the items. Then the rule count as 2 bytes low first with the rules. Addr is
        /// not part of this stream.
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
            lBuff.Add((byte)(m_uiItmCnt & 0xff));
            lBuff.Add((byte)((m_uiItmCnt >> 8) & 0xff));

            // Runs after the item count is written and before any item or rule is serialized.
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
                foreach (byte byt in buffer)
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
            base.Assign(obj);            
            // obj must be a MhaqTXDevice, or the cast throws InvalidCastException.
            m_byAddr = ((MhaqTXDevice)obj).Addr;            
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        protected override void init()
        {
            base.init();
            m_strTag = "Mhaq-TX";            
            // The default device address is 1.
            m_byAddr = 0x01;            
        }

        #endregion
    }

    /// <summary>
    /// Its stream has no timing or buffer fields between the SerialConf stream and the device
    /// count, unlike DLT645Channel.
    /// </summary>
    public class MhaqTXChannel : ChannelNode
    {
        public MhaqTXChannel()
            : base()
        {
            init();
            m_bySeq = 1;
        }

        public MhaqTXChannel(byte bySeq)
        {
            init();
            m_bySeq = bySeq;
        }

        ~MhaqTXChannel()
        {
            ClearData();
        }

        #region IO

        /// <summary>
        /// Layout: ID byte, name ended by 0, device type byte, driver type as 2 bytes low first,
        /// and the SerialConf stream. The device count byte and each device stream in list order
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

            // SetDeviceID runs before the count and the device streams are written.
            SetDeviceID();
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
            // MhaqTXChannel declares no fields of its own, so base.Assign is all that runs.
            base.Assign(obj);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void init()
        {
            base.init();

            m_strTag = "Mhaq-TX";
            // Written as the channel's device type byte 0x05 and driver type 0x01, against 0x04
            // and 0x02 in DLT645Channel.
            m_byDevType = 0x05;
            m_ushDrvType = 0x01;
            m_cSerial = new SerialConf();
            m_cSerial.Serial = 1;
            m_cSerial.Baud = 9600;  //通信波特率
            // Stored as ASCII characters: 'E', '7' (byte 0x37) and '1', not numbers.
            m_cSerial.Parity = (byte)'E'; //校验位
            m_cSerial.DataBits = (byte)'7'; //数据位  
            m_cSerial.Stop = (byte)'1';
        }

        #endregion
    }

    public class MhaqTXItemGrid : ItemGridData
    {
        /// <summary>
        /// 用于指示数学运算操作类型
        /// </summary>
        private byte m_byMathop;
        private String m_strMathop;

        #region CTOR
        public MhaqTXItemGrid()
            : base()
        {
            init();
        }

        /// <summary>
        /// Creates a new item through the factory with its ID from uiSeq, type key 1, operation key
        /// 0, the configured frequency and Report on.
        /// </summary>
        public MhaqTXItemGrid(uint uiSeq)
            : base()
        {
            init();
            m_cItem = ItemNode.CreateItem("Mhaq-TX", uiSeq);
            ItmID = uiSeq.ToString();
            ItmType = s_dicType[(byte)1]; //数据类型
            Mathop = s_dicExtra[(byte)0]; //转换类型
            Freq = SESettings.Default.ItemFreq.ToString();
            Report = true;
        }

        /// <summary>
        /// Wraps an existing item by reference through init(cItem).
        /// </summary>
        public MhaqTXItemGrid(MhaqTXItem cItem)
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
        /// 指示数学运算操作类型
        /// </summary>
        public string Mathop
        {
            get { return m_strMathop; }
            set
            {
                m_strMathop = value;
                // Keeps m_byMathop in step with the text; ToStrArr writes the key, not the text.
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

        #endregion

        #region Methods

        /// <summary>
        /// 生成对应的数据节点
        /// </summary>
        /// <returns></returns>
        public override ItemNode GenItemNode()
        {
            // base.GenItemNode runs first. The address and ExtraSet fields are then written into
            // m_cItem, which must be a MhaqTXItem, with the address text passed on unchanged.
            base.GenItemNode();
            ((MhaqTXItem)m_cItem).Addr = ItmAddr;
            ((MhaqTXItem)m_cItem).Extra.OPType = m_byMathop;
            ((MhaqTXItem)m_cItem).Extra.DataA = MathValA;
            ((MhaqTXItem)m_cItem).Extra.DataB = MathValB;
            return (MhaqTXItem)m_cItem;
        }

        /// <summary>
        /// Order: name, alias, address, type, operation key, A, B, frequency, then Report and RW as
        /// "1"/"0". Unlike the DLT645 row there is no data code and no Edian or AlterPost, and
        /// m_lAttr is cleared and reused on each call.
        /// </summary>
        public override List<string> ToStrArr()
        {
            m_lAttr.Clear();
            m_lAttr.Add(ItmName.ToString());
            m_lAttr.Add(ItmAlias.ToString());
            m_lAttr.Add(ItmAddr.ToString());
            m_lAttr.Add(ItmType.ToString());
            m_lAttr.Add(m_byMathop.ToString());
            m_lAttr.Add(MathValA.ToString());
            m_lAttr.Add(MathValB.ToString());
            m_lAttr.Add(Freq.ToString());
            m_lAttr.Add(Report ? "1" : "0");
            m_lAttr.Add(RW ? "1" : "0");
            return m_lAttr;
        }

        public override object Clone()
        {
            // Shallow MemberwiseClone first, then DeepCopy on that copy.
            return DeepCopy((MhaqTXItemGrid)this.MemberwiseClone());
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        protected override void init()
        {
            // Unlike DLT645ItemGrid.init, this does not assign ItmType and sets Freq to "".
            base.init();

            TypeTag = "Mhaq-TX";
            ItmAddr = "";
            Report = true;
            Mathop = "";
            MathValA = "";
            MathValB = "";
            Freq = "";

        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <param name="cItem">源数据节点项</param>
        protected override void init(ItemNode cItem)
        {
            base.init(cItem);

            ItmAddr = ((MhaqTXItem)cItem).Addr;
            // Maps the item's stored operation key to display text, and the Mathop setter then
            // recomputes m_byMathop from it.
            Mathop = s_dicExtra[((MhaqTXItem)cItem).Extra.OPType];
            MathValA = ((MhaqTXItem)cItem).Extra.DataA;
            MathValB = ((MhaqTXItem)cItem).Extra.DataB;           
            // Keeps the caller's node itself, so GenItemNode writes back into it.
            m_cItem = cItem;
        }

        #endregion
    }


}
