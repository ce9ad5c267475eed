/*
 * Defines the Siemens-PPI forms of the item, device, channel and grid-row nodes, and each one
 * writes itself as a flat byte stream with little-endian integers and UTF-8 strings that end in a
 * zero byte. A channel's stream holds its serial settings and then every device's stream, and each
 * device's stream holds its items and then its rules, so one call on a channel writes the whole
 * tree. All four types set their tag to the same TYPE_TAG constant. The grid class keeps the
 * editable string fields of one item row and writes them back into its wrapped SiemensPPIItem
 * through GenItemNode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ElroTia.Comm;
using ElroTia.Config;

namespace ElroTia.DataClass
{
    public class SiemensPPIItem : ItemNode
    {
        /// <summary>
        /// The address is held as text and written after the alias as a zero-terminated UTF-8
        /// string.
        /// </summary>
        private String m_strAddr;

        public SiemensPPIItem()
        {
            // init runs first, so the sequence value set after it is not reset.
            this.init();

            m_uiSeq = 1;
        }

        public SiemensPPIItem(UInt32 uiSeq)
        {
            this.init();

            m_uiSeq = uiSeq;
        }

        public String Addr
        {
            get { return m_strAddr; }
            set { m_strAddr = value; }
        }

        public override Byte[] ToBinStream(out Int32 iSize)
        {
            ArrayList lbyStream = new ArrayList();
            // Only the low 16 bits of the ID are written, low byte first, so 0x1234 becomes 0x34,
            // 0x12.
            lbyStream.Add((Byte)(m_uiID & 0xff));
            lbyStream.Add((Byte)((m_uiID >> 8) & 0xff));
            foreach (Byte by in Encoding.UTF8.GetBytes(m_strName))
            {
                lbyStream.Add(by);
            }
            // Each string is followed by a zero byte, which marks its end in the stream.
            lbyStream.Add((Byte)0);
            foreach (Byte by in Encoding.UTF8.GetBytes(m_strAlias))
            {
                lbyStream.Add(by);
            }
            lbyStream.Add((Byte)0);
            foreach (Byte by in Encoding.UTF8.GetBytes(m_strAddr))
            {
                lbyStream.Add(by);
            }
            lbyStream.Add((Byte)0);
            lbyStream.Add(m_byType);
            // The frequency takes four bytes, low byte first, so 1000 becomes E8 03 00 00.
            lbyStream.Add((Byte)(m_uiFreq & 0xff));
            lbyStream.Add((Byte)((m_uiFreq >> 8) & 0xff));
            lbyStream.Add((Byte)((m_uiFreq >> 16) & 0xff));
            lbyStream.Add((Byte)((m_uiFreq >> 24) & 0xff));
            lbyStream.Add(m_byCon);

            // iSize always equals the length of the returned array.
            iSize = lbyStream.Count;
            return (Byte[])lbyStream.ToArray(typeof(Byte));
        }

        public override void Assign(ItemNode obj)
        {
            base.Assign(obj);

            // The cast throws InvalidCastException unless obj is a SiemensPPIItem.
            m_strAddr = ((SiemensPPIItem)obj).Addr;
        }

        protected override void init()
        {
            base.init();
            this.m_strTag = SiemensPPIItemGrid.TYPE_TAG;
            // An empty address lets ToBinStream encode it before any address has been set.
            m_strAddr = "";
        }
    }

    public class SiemensPPIDevice : DeviceNode
    {
        /// <summary>
        /// The station address is a single byte and defaults to 1 in init.
        /// </summary>
        private Byte m_byAddr;

        public SiemensPPIDevice()
        {
            init();

            m_uiSeq = 1;
        }

        public SiemensPPIDevice(UInt32 uiSeq)
        {
            init();

            m_uiSeq = uiSeq;
        }

        ~SiemensPPIDevice()
        {
            ClearData();
        }

        public Byte Addr
        {
            get
            {
                return m_byAddr;
            }
            set
            {
                m_byAddr = value;
            }
        }

        /// <summary>
        /// Layout: ID, address, zero-terminated name, two-byte item count, items, two-byte rule
        /// count, rules. The counts come from m_uiItmCnt and m_uiRuleCnt and not from the list
        /// lengths, so they must match the lists or a reader will misparse the stream.
        /// </summary>
        public override Byte[] ToBinStream(out Int32 iSize)
        {
            ArrayList lbyStream = new ArrayList();
            lbyStream.Add(m_byID);
            lbyStream.Add(m_byAddr);
            Int32 iItmSize;
            Int32 iRuleSize;
            foreach (Byte byName in Encoding.UTF8.GetBytes(m_strName))
            {
                lbyStream.Add(byName);
            }
            lbyStream.Add((Byte)0);
            lbyStream.Add((Byte)(m_uiItmCnt & 0xff));
            lbyStream.Add((Byte)((m_uiItmCnt >> 8) & 0xff));
            // This is called before the item loop, so anything it assigns is in place when the
            // items are written.
            SetItemRuleID();
            foreach (ItemNode item in m_lItmList)
            {
                foreach (Byte byItem in item.ToBinStream(out iItmSize))
                {
                    lbyStream.Add(byItem);
                }
            }
            lbyStream.Add((Byte)(m_uiRuleCnt & 0xff));
            lbyStream.Add((Byte)((m_uiRuleCnt >> 8) & 0xff));
            foreach (RuleNode rule in m_lRuleList)
            {
                foreach (Byte byrule in rule.ToBinStream(out iRuleSize))
                {
                    lbyStream.Add(byrule);
                }
            }

            iSize = lbyStream.Count;
            return (Byte[])lbyStream.ToArray(typeof(Byte));
        }

        public override void Assign(DeviceNode obj)
        {
            base.Assign(obj);

            // The cast throws unless obj is a SiemensPPIDevice.
            m_byAddr = ((SiemensPPIDevice)obj).Addr;
        }

        protected override void init()
        {
            base.init();
            this.m_strTag = SiemensPPIItemGrid.TYPE_TAG;
            m_byAddr = 1;
        }
    }

    public class SiemensPPIChannel : ChannelNode
    {
        public SiemensPPIChannel()
        {
            init();

            m_bySeq = 1;
        }

        public SiemensPPIChannel(Byte bySeq)
        {
            init();

            m_bySeq = bySeq;
        }

        ~SiemensPPIChannel()
        {
            ClearData();
        }

        /// <summary>
        /// Layout: ID, name, device type, two-byte driver type, serial settings, one-byte device
        /// count, devices.
        /// </summary>
        public override Byte[] ToBinStream(out Int32 iSize)
        {
            ArrayList lbyStream = new ArrayList();
            lbyStream.Add(m_byID);
            Int32 iChnSize;
            Int32 iDevSize;
            foreach (Byte byName in Encoding.UTF8.GetBytes(m_strName))
            {
                lbyStream.Add(byName);
            }
            lbyStream.Add((Byte)0);
            lbyStream.Add(m_byDevType);
            lbyStream.Add((Byte)(m_ushDrvType & 0xff));
            lbyStream.Add((Byte)((m_ushDrvType >> 8) & 0xff));
            foreach (Byte bySerial in m_cSerial.ToBinStream(out iChnSize))
            {
                lbyStream.Add(bySerial);
            }
            // This is called before the count byte and the device streams are written. The count
            // fits in one byte, so a stream holds at most 255 devices.
            SetDeviceID();
            lbyStream.Add(m_byDevCnt);
            foreach (DeviceNode dev in m_lDevList)
            {
                foreach (Byte byDev in dev.ToBinStream(out iDevSize))
                {
                    lbyStream.Add(byDev);
                }
            }

            iSize = lbyStream.Count;
            return (Byte[])lbyStream.ToArray(typeof(Byte));
        }

        public override void Assign(ChannelNode obj)
        {
            base.Assign(obj);
        }

        protected override void init()
        {
            base.init();
            this.m_strTag = SiemensPPIItemGrid.TYPE_TAG;
            // The default is device type 2 and driver type 1 on serial port 1 at 9600 baud.
            // Parity, data bits and stop are stored as ASCII character codes ('E' is 0x45, '8' is
            // 0x38, '1' is 0x31) and not as numeric values.
            m_byDevType = 2;
            m_ushDrvType = 1;
            this.m_cSerial = new SerialConf();
            m_cSerial.Serial = 1;
            m_cSerial.Baud = 9600;
            m_cSerial.Parity = Convert.ToByte('E');
            m_cSerial.DataBits = Convert.ToByte('8');
            m_cSerial.Stop = Convert.ToByte('1');
        }
    }

    public class SiemensPPIItemGrid : ItemGridData
    {
        public const String TYPE_TAG = "SIEMENS-PPI";

        public SiemensPPIItemGrid()
        {
            init();
        }

        public SiemensPPIItemGrid(UInt32 uiSeq)
        {
            init();
            // A new row builds its item through the factory under this tag. The ID is the sequence
            // number, the type is entry 1 of s_dicType, and the frequency comes from the default
            // setting.
            m_cItem = ItemNode.CreateItem(SiemensPPIItemGrid.TYPE_TAG, uiSeq);
            this.ItmID = uiSeq.ToString();
            this.ItmType = ItemGridData.s_dicType[1];
            this.Freq = SESettings.Default.ItemFreq.ToString();
            this.Report = true;
        }

        public SiemensPPIItemGrid(SiemensPPIItem cItem)
        {
            init(cItem);
        }

        public String ItmAddr
        {
            get;
            set;
        }

        public override ItemNode GenItemNode()
        {
            // The base call fills the shared fields first, and then the address is copied onto the
            // same item object.
            base.GenItemNode();
            ((SiemensPPIItem)m_cItem).Addr = this.ItmAddr;

            return (SiemensPPIItem)m_cItem;
        }

        public override List<String> ToStrArr()
        {
            // m_lAttr is reused, so each call overwrites the list that the previous call returned.
            m_lAttr.Clear();
            m_lAttr.Add(this.ItmName.ToString());
            m_lAttr.Add(this.ItmAlias.ToString());
            // Column order is name, alias, address, type, frequency, report and read/write, with
            // the flags written as "1" or "0".
            m_lAttr.Add(this.ItmAddr.ToString());
            m_lAttr.Add(this.ItmType.ToString());
            m_lAttr.Add(this.Freq.ToString());
            m_lAttr.Add((this.Report) ? "1" : "0");
            m_lAttr.Add((this.RW ? "1" : "0"));

            return m_lAttr;
        }

        public override object Clone()
        {
            // The shallow copy from MemberwiseClone is passed to DeepCopy.
            return DeepCopy((SiemensPPIItemGrid)MemberwiseClone());
        }

        protected override void init()
        {
            base.init();

            this.TypeTag = SiemensPPIItemGrid.TYPE_TAG;
            this.ItmAddr = "";
            this.Report = true;
        }

        protected override void init(ItemNode cItem)
        {
            base.init(cItem);
            this.ItmAddr = ((SiemensPPIItem)cItem).Addr;
            // Keeping the given item means GenItemNode later writes the edits back into that same
            // object.
            m_cItem = cItem;
        }
    }
}
