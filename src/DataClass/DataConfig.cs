using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Windows.Forms;

namespace ElroTia.DataClass
{
    /// <summary>
    /// Data Config Class
    /// The comom of DataConfig
    /// </summary>
    public class DataConfig : ConfBase
    {

        #region Member

        public static Dictionary<byte, String> s_dicSerial;
        public static int s_iTotalCount;
        public static int s_iMaxSize;

        private List<ChannelNode> m_alChnList;
        private byte m_byChnCnt;
        private byte m_byChnIdx;

        #endregion //Member

        #region Constructor

        /// <summary>
        /// These values come from the settings and are shared by every DataConfig instance.
        /// </summary>
        static DataConfig()
        {
            s_dicSerial = new Dictionary<byte, string>();
            s_iTotalCount = (int)Config.SESettings.Default.SEIRLimitCnt;
            s_iMaxSize = Config.SESettings.Default.SEMaxSize;
        }

        public DataConfig(bool bFlag = false)
        {
            init();

            if(bFlag)
            {
                m_ushVer = Config.SESettings.Default.DFVer;
            }
        }

        #endregion  //Constructor

        #region Destructor

        /// <summary>
        /// The finalizer only clears the channel list. It runs at collection time, so nothing may
        /// rely on when it runs.
        /// </summary>
        ~DataConfig()
        {
            m_alChnList.Clear();
        }

        #endregion //Destructor

        #region Property

        /// <summary>
        /// the list of channel
        /// </summary>
        public List<ChannelNode> ChannelList
        {
            get { return m_alChnList; }            
        }

        /// <summary>
        /// the count of channel
        /// </summary>
        public byte ChannelCnt
        {
            get { return m_byChnCnt; }
        }

        /// <summary>
        /// the index of grid
        /// </summary>
        public byte Index
        {
            get { return m_byChnIdx; }
            set { m_byChnIdx = value; }
        }

        /// <summary>
        /// the total of item
        /// </summary>
        public uint ItemTotal
        {
            get 
            {
                uint uiResult = 0;

                foreach (ChannelNode cChn in m_alChnList)
                {
                    foreach (DeviceNode cDev in cChn.DevList)
                    {
                        // Items and rules are counted together, so a device with 3 items and 2
                        // rules adds 5.
                        uiResult += cDev.ItemCnt + cDev.RuleCnt;
                    }
                }

                return uiResult;
            }
        }

        #endregion  //Property

        #region Public Method

        /// <summary>
        /// set the all channel id
        /// </summary>
        public void SetChannelID()
        {
            // Each channel id is copied from its serial port number. ToBinStream calls this so the
            // ids are current before serializing.
            for (int i = 0; i < m_alChnList.Count; i++ )
                m_alChnList[i].ChnID = m_alChnList[i].Serial.Serial;
        }

        /// <summary>
        /// add the channel
        /// </summary>
        /// <param name="cChn">the channel</param>
        public void AddChannel(ChannelNode cChn)
        {
            m_alChnList.Add(cChn);
            // The count is stored as a byte. Past 255 channels it wraps around, for example 256
            // becomes 0.
            m_byChnCnt = (byte)m_alChnList.Count;
            // Index only ever increases here. It is not renumbered after a delete.
            m_byChnIdx++;
        }
        public void InsertChn(ChannelNode cChn,int idx)
        {
            m_alChnList.Insert(idx,cChn);
            m_byChnCnt = (byte)m_alChnList.Count;
            m_byChnIdx++;
        }

        /// <summary>
        /// delete the channel
        /// </summary>
        /// <param name="bySeq">the seq of channel</param>
        public void DelChannel(byte bySeq)
        {
            // The loop breaks right after Remove. Continuing to enumerate the list after changing
            // it would throw.
            foreach (ChannelNode cChn in m_alChnList)
            {
                if (bySeq == cChn.Seq)
                {
                    m_alChnList.Remove(cChn);
                    m_byChnCnt = (byte)m_alChnList.Count;
                    break;
                }
            }
        }

        /// <summary>
        /// update the channel
        /// </summary>
        /// <param name="bySeq">the seq of channel</param>
        /// <param name="cChn">the channel of update</param>
        public void UpdateChannel(byte bySeq, ChannelNode cChn)
        {
            foreach (ChannelNode cItem in m_alChnList)
            {
                if (bySeq == cItem.Seq)
                {
                    cItem.Assign(cChn);
                    break;
                }
            }
        }

        /// <summary>
        /// with the config change to binary
        /// </summary>
        /// <param name="iSize">the byte - size</param>
        /// <returns>instance to binary</returns>
        public override byte[] ToBinStream(out int iSize)
        {
            ArrayList alList = new ArrayList();
            // The header is counted up front. Its bytes are inserted in front of the payload after
            // the body is built.
            m_uiTotal = 9; //4 (File Size) + 2 (CRC) + 1 (File type) + 2 (Version)

            //Add the channel's count            
            int iTemp = 0;
            // Only channels that have at least one device are counted and written. The count byte
            // must match the channels emitted below.
            foreach (ChannelNode cItem in m_alChnList)
            { 
                if (cItem.DevCnt > 0)
                    iTemp++;
            }
            // The channel count is one byte, so it wraps past 255.
            alList.Add((byte)iTemp);
            m_uiTotal++;

            //set the channel id
            SetChannelID();

            //Add the channel
            foreach (ChannelNode cItem in m_alChnList)
            {
                if (cItem.DevCnt > 0)
                {
                    foreach (byte by in cItem.ToBinStream(out iTemp))
                        alList.Add(by);

                    m_uiTotal += (uint)iTemp;
                }                
            }

            //Add version
            alList.Insert(0, (byte)(m_ushVer & 0x00FF));
            // Only the low byte of the version is written, followed by a 0 byte. The high byte of
            // m_ushVer is dropped.
            alList.Insert(1, (byte)0);

            //add the file type
            alList.Insert(0, m_byFType);

            //CRC16
            m_ushCRC = (ushort)CRC16Modbus((byte[])alList.ToArray(typeof(byte)), alList.Count);

            //add the CRC
            alList.Insert(0, (byte)((m_ushCRC >> 8) & 0x00FF));
            // The CRC is written high byte first, while the size and the integer fields are
            // written low byte first.
            alList.Insert(1, (byte)(m_ushCRC & 0x00FF));


            //add the total
            alList.Insert(0, (byte)(m_uiTotal & 0x000000FF));
            // The total is stored little-endian at the front, so the final layout is size(4),
            // CRC(2), type(1), version(2), payload.
            alList.Insert(1, (byte)((m_uiTotal >> 8) & 0x000000FF));
            alList.Insert(2, (byte)((m_uiTotal >> 16) & 0x000000FF));
            alList.Insert(3, (byte)((m_uiTotal >> 24) & 0x000000FF));

            // EndBytesCompletion pads to a multiple of 4 with zeros; for example 23 bytes become
            // 24. The stored total keeps the unpadded size.
            iSize = alList.Count;

            //add the end of bytes is completion
            EndBytesCompletion(alList, ref iSize);

            return (byte[])alList.ToArray(typeof(byte));
        }

        /// <summary>
        /// assign
        /// </summary>
        /// <param name="obj">the data</param>
        public override void Assign(ConfBase obj)
        {
            base.Assign(obj);
        }
        #endregion //Public Method

        #region Protected Method

        protected override void init()
        {
            base.init();
            m_strFName = "EDataConfig";
            m_ushVer = Config.SESettings.Default.DFVer;
            // This copies the serial dictionary as it is at construction time. It also replaces
            // the shared static instance each time a DataConfig is built.
            s_dicSerial = new Dictionary<byte, string>(SerialConf.s_dicSerial);
            m_strTag = "data";
            m_byFType = 0x01;
            m_alChnList = new List<ChannelNode>();

            m_byChnCnt = 0;
            // The index starts at 1, while the count starts at 0.
            m_byChnIdx = 1;
        }
        #endregion Protected Method
    }
}
