/*
 * Builds the parameter file, file type 0x02, and turns it into bytes. The constructor always runs
 * init for defaults; with bFlag true it then overwrites them from the stored settings, including
 * the nested cellular and WAN objects. ToBinStream lays out the payload, prefixes the version and
 * file type, computes the Modbus CRC16 over those bytes, then prefixes the CRC and the total size
 * and pads to a multiple of four.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ElroTia.DataClass
{
    /// <summary>
    /// Param Config Class
    /// The comom of ParamConfig
    /// </summary>
    public class SEParamConfig : ParamConfig
    {
        #region protected member

        /// <summary>
        /// GPS flag and GPS interval, both written into the stream and copied by Assign.
        /// </summary>
        private byte m_byGps;
        private uint m_uiGPSTime;

        #endregion protected member

        #region constructor

        /// <summary>
        /// construct
        /// </summary>
        public SEParamConfig(bool bFlag = false)
        {
            // Must come first, because it creates the cellular and WAN objects that the flagged
            // branch writes into.
            init();

            if (bFlag)
            {
                m_ushVer = Config.SESettings.Default.PFVer;
                m_strIP = Config.SESettings.Default.Cloud;
                m_byNet = Config.SESettings.Default.NetType;
                m_cCellular.ParamMobile = Config.SESettings.Default.Company;
                m_cCellular.ParamSim = Config.SESettings.Default.Sim;
                m_cCellular.ParamAPN = Config.SESettings.Default.APN;
                m_cWAN.IP = Config.SESettings.Default.IP;
                m_cWAN.Mask = Config.SESettings.Default.Mask;
                m_cWAN.GW = Config.SESettings.Default.GW;
                m_cWAN.DNS = Config.SESettings.Default.DNS;
                m_byGps = Config.SESettings.Default.GPS;
                m_uiGPSTime = Config.SESettings.Default.GPSTime;
                m_uiHeartbeat = Config.SESettings.Default.Heartbeat;
            }
        }

        #endregion constructor

        #region property

        /// <summary>
        /// GPS
        /// </summary>
        public byte ParamGPS
        {
            get { return m_byGps; }
            set { m_byGps = value; }
        }

        /// <summary>
        /// GPS update time
        /// </summary>
        public uint ParamGPSTime
        {
            get { return m_uiGPSTime; }
            set { m_uiGPSTime = value; }
        }

        #endregion property

        #region public method

        public override byte[] ToBinStream(out int iSize)
        {
            ArrayList alList = new ArrayList();
            // m_uiTotal counts the 9 header bytes plus every payload byte but not the padding;
            // with an empty address it is 20 plus the cellular and WAN block sizes.
            m_uiTotal = 9; //4 (File Size) + 2 (CRC) + 1 (File type) + 2 (Version)

            //dump the Param
            byte[] szData = Encoding.UTF8.GetBytes(m_strIP);
            // The address is written as raw UTF-8 bytes with no length prefix, and a null address
            // makes GetBytes throw ArgumentNullException.
            int iTemp = 0;
            foreach (byte byItem in szData)
                alList.Add(byItem);
            m_uiTotal += (uint)szData.Length;

            //internal-SEID
            alList.Add((byte)0);
            m_uiTotal += 1;

            alList.Add(m_byNet);
            m_uiTotal += 1;

            szData = m_cCellular.ToBinStream(out iTemp);
            foreach (byte byItem in szData)
                alList.Add(byItem);
            m_uiTotal += (uint)iTemp;

            alList.Add(m_byGps);
            m_uiTotal += 1;

            // Little-endian, low byte first; the default 60000 is 0x0000EA60 and is written as 60
            // EA 00 00.
            alList.Add((byte)(m_uiGPSTime & 0x000000FF));
            alList.Add((byte)((m_uiGPSTime >> 8) & 0x000000FF));
            alList.Add((byte)((m_uiGPSTime >> 16) & 0x000000FF));
            alList.Add((byte)((m_uiGPSTime >> 24) & 0x000000FF));
            m_uiTotal += 4;

            alList.Add((byte)(m_uiHeartbeat & 0x000000FF));
            alList.Add((byte)((m_uiHeartbeat >> 8) & 0x000000FF));
            alList.Add((byte)((m_uiHeartbeat >> 16) & 0x000000FF));
            alList.Add((byte)((m_uiHeartbeat >> 24) & 0x000000FF));
            m_uiTotal += 4;

            szData = m_cWAN.ToBinStream(out iTemp);
            foreach (byte byItem in szData)
                alList.Add(byItem);
            m_uiTotal += (uint)iTemp;

            //Add version
            alList.Insert(0, (byte)(m_ushVer & 0x00FF));
            // The version takes two bytes, its low byte then a fixed zero, so only the low 8 bits
            // survive; 0x0103 is written as 03 00.
            alList.Insert(1, (byte)0);

            //add file type
            alList.Insert(0, m_byFType);

            //CRC16
            m_ushCRC = (ushort)CRC16Modbus((byte[])alList.ToArray(typeof(byte)), alList.Count);

            //add the CRC
            alList.Insert(0, (byte)((m_ushCRC >> 8) & 0x00FF));
            // The CRC goes in high byte first, unlike the other fields, and covers the file type,
            // version and payload but not itself or the total size.
            alList.Insert(1, (byte)(m_ushCRC & 0x00FF));

            //add total
            alList.Insert(0, (byte)(m_uiTotal & 0x000000FF));
            // Written last at the front, giving the final order: total size, CRC, file type,
            // version, payload.
            alList.Insert(1, (byte)((m_uiTotal >> 8) & 0x000000FF));
            alList.Insert(2, (byte)((m_uiTotal >> 16) & 0x000000FF));
            alList.Insert(3, (byte)((m_uiTotal >> 24) & 0x000000FF));

            // The unpadded length; EndBytesCompletion then appends zeros up to a multiple of four
            // and resets iSize to the padded count, e.g. 23 becomes 24.
            iSize = alList.Count;

            //add the end of bytes is completion
            EndBytesCompletion(alList, ref iSize);

            //return
            return (byte[])alList.ToArray(typeof(byte));
        }

        /// <summary>
        /// assign
        /// </summary>
        /// <param name="obj">the instance</param>
        public override void Assign(ConfBase obj)
        {
            // The cast throws InvalidCastException unless obj is an SEParamConfig; the GPS fields
            // are copied here because the base class has no such fields.
            base.Assign(obj);

            this.m_strIP = ((SEParamConfig)obj).ParamIP;
            this.m_byGps = ((SEParamConfig)obj).ParamGPS;
            this.m_uiGPSTime = ((SEParamConfig)obj).ParamGPSTime;
            this.m_uiHeartbeat = ((SEParamConfig)obj).ParamHeartbeat;
        }

        #endregion  //public method

        #region protected method

        /// <summary>
        /// init data
        /// </summary>
        protected override void init()
        {
            base.init();

            // The name, tag, file type 0x02 and version identify this file apart from the data
            // file.
            m_strFName = "EParamConfig";
            m_ushVer = Config.SESettings.Default.PFVer;
            m_strTag = "params";
            m_byFType = 0x02;

            // With the empty address the stream holds no address bytes before the zero byte that
            // follows it.
            m_strIP = "";
            m_byGps = 0;
            m_uiGPSTime = 60000; //1min
            m_uiHeartbeat = 300000; //5min
        }
        #endregion //protected method
    }
}
