/*
 * Builds the full DTU parameter block on top of the ParamConfig base. init sets defaults, and the
 * constructor can then overwrite them from the application settings. ToBinStream serializes every
 * field behind a header of total length, CRC, file type and version. Text fields go out as UTF-8
 * strings ending in a zero byte, while the encryption key, enterprise code, heartbeat and alarm
 * payloads are kept in 50-byte buffers that the properties expose as hex strings. Assign copies
 * another DTUParamConfig through those hex properties, so each instance keeps its own buffers.
 */
using System;
using System.Collections;
using System.Text;

namespace ElroTia.DataClass
{
    public class DTUParamConfig : ParamConfig
    {
        /// <summary>
        /// init must run first because it creates the serial object and the 50-byte buffers that
        /// the assignments below write into; with bFlag false the object keeps only those defaults.
        /// </summary>
        public DTUParamConfig(bool bFlag = false)
        {
            init();

            if(bFlag)
            {
                m_ushVer        = Config.SESettings.Default.DTUFVer;

                m_strIP         = Config.SESettings.Default.DTUIP1;
                m_strIP2        = Config.SESettings.Default.DTUIP2;  
               
                m_byDTUMode     = Config.SESettings.Default.DTUMode;
                m_cSerial.Serial= Config.SESettings.Default.DTUSPort;
                m_cSerial.Baud  = Config.SESettings.Default.DTUBaud;
                m_cSerial.Parity= Config.SESettings.Default.DTUParity;
                m_cSerial.DataBits = Config.SESettings.Default.DTUDBits;
                m_cSerial.Stop  = Config.SESettings.Default.DTUSBits;
                m_ushRpyTime    = Config.SESettings.Default.DTURpyTimeout;
                m_ushChTime     = Config.SESettings.Default.DTUChTimeout;
                m_ushSndDelay   = Config.SESettings.Default.DTUSndDelay;
                m_byEncrypt     = Config.SESettings.Default.DTUEncryptMode;
                // The encryption, heartbeat and alarm settings are parsed through their property
                // setters as space-separated hex pairs such as "24 24 24", while the enterprise
                // code is read as unspaced pairs such as "0A1B".
                EncryptText     = Config.SESettings.Default.DTUEncryptText;
                EnterpriseText  = Config.SESettings.Default.DTUEnterpriseCode;
                m_byProtocol    = Config.SESettings.Default.DTUProto;

                m_byNet         = Config.SESettings.Default.DTUNetType;
                m_byMobile      = Config.SESettings.Default.DTUCarrier;
                m_bySim         = Config.SESettings.Default.DTUSim;
                m_strAPN        = Config.SESettings.Default.DTUAPN;

                //dtu config upload internal
                m_uiHeartbeat   = Config.SESettings.Default.DTUHBSTime;  
                HeartBeatText   = Config.SESettings.Default.DTUHBSText;                         
                m_uiUpInternal  = Config.SESettings.Default.DTUUploadInternal;

                m_strUser       = Config.SESettings.Default.DTUUser;
                m_strPwd        = Config.SESettings.Default.DTUPwd;
                AlarmText       = Config.SESettings.Default.DTUAlarmText;
                
                m_byModel       = Config.SESettings.Default.DTUModel;
            }            
        }

        #region ------------ members ------------
        private string m_strIP2;
        /// <summary>
        /// Created in init and not replaced afterwards; the Serial setter copies values into it.
        /// </summary>
        private SerialConf m_cSerial;
        private ushort m_ushRpyTime;
        private ushort m_ushChTime;
        private ushort m_ushSndDelay;

        private byte   m_byDTUMode;
        private byte   m_byProtocol;

        private byte   m_byEncrypt;
        private byte   m_byEncryptBytes;
        /// <summary>
        /// Only the first m_byEncryptBytes of this 50-byte buffer are read back or serialized; the
        /// enterprise, heartbeat and alarm buffers below pair with their length bytes the same way.
        /// </summary>
        private byte[] m_szEncryptText;

        private string m_strAPNUser;
        private string m_strAPNPwd;

        private byte   m_byEnterpriseBytes;
        private byte[] m_szEnterpriseText;

        private byte   m_byHeartBytes;
        private byte[] m_szHeartText;

        private string m_strUser;
        private string m_strPwd;

        private byte   m_byAlarmBytes;
        private byte[] m_szAlarmText;

        private uint   m_uiUpInternal;

        private byte   m_byModel;                 //0：串口转以太网模式 1：串口转WIFI模式
        #endregion
        #region ------------ properties ------------
        public string DTUIP2
        {
            get { return m_strIP2; }
            set { m_strIP2 = value; }
        }
        /// <summary>
        /// The getter hands out the live SerialConf, so changes made through it alter this
        /// configuration; the setter copies values in instead of keeping the caller's object.
        /// </summary>
        public SerialConf Serial
        {
            get { return m_cSerial; }
            set { m_cSerial.Assign(value); }
        }
        public ushort RpyTimeout
        {
            get { return m_ushRpyTime; }
            set { m_ushRpyTime = value; }
        }
        public ushort ChTimeout
        {
            get { return m_ushChTime; }
            set { m_ushChTime = value; }
        }
        public ushort SendDelay
        {
            get { return m_ushSndDelay; }
            set { m_ushSndDelay = value; }
        }
        public byte DTUMode
        {
            get { return m_byDTUMode; }
            set { m_byDTUMode = value; }
        }
        public byte Protocol
        {
            get { return m_byProtocol; }
            set { m_byProtocol = value; }
        }
        public byte Encrypt
        {
            get { return m_byEncrypt; }
            set { m_byEncrypt = value; }
        }
        /// <summary>
        /// Setting the length alone does not touch the buffer; it only decides how many stored
        /// bytes the getter and ToBinStream use.
        /// </summary>
        public byte EncryptLen
        {
            get { return m_byEncryptBytes; }
            set { m_byEncryptBytes = value; }
        }
        /// <summary>
        /// Reads as the first EncryptLen bytes in upper-case hex separated by spaces. Writing
        /// parses such a string, sets the length from the token count and copies that many bytes
        /// into the existing buffer; a blank string sets the length to 0.
        /// </summary>
        public string EncryptText
        {
            get { return EncodeHexText(m_szEncryptText, m_byEncryptBytes); }
            set
            {
                byte[] sz = DecodeHexText(value, out m_byEncryptBytes);
                for (int i = 0; i < m_byEncryptBytes; i++)
                    m_szEncryptText[i] = sz[i];
            }
        }
        public string APNUser
        {
            get { return m_strAPNUser; }
            set { m_strAPNUser = value; }
        }
        public string APNPwd
        {
            get { return m_strAPNPwd; }
            set { m_strAPNPwd = value; }
        }
        public byte EnterpriseLen
        {
            get { return m_byEnterpriseBytes; }
            set { m_byEnterpriseBytes = value; }
        }
        /// <summary>
        /// Unlike the other hex properties this one has no spaces: the getter joins two-digit
        /// upper-case hex bytes, and the setter reads the string two characters at a time, so
        /// "0A1B" stores 0x0A, 0x1B and sets the length to 2; an empty string sets it to 0.
        /// </summary>
        public string EnterpriseText
        {
            get
            {
                string str = "";
                for (int i = 0; i < m_byEnterpriseBytes; i++)
                    str += m_szEnterpriseText[i].ToString("X2");
                return str;
            }
            set
            {
                int i = 0;
                for (int j = 0; j < value.Length; j += 2)
                {
                    m_szEnterpriseText[i++] = Convert.ToByte(value.Substring(j, 2), 16);
                }
                m_byEnterpriseBytes = (byte)(i);
            }
        }
        public byte HeartBeatLen
        {
            get { return m_byHeartBytes; }
            set { m_byHeartBytes = value; }
        }
        /// <summary>
        /// Same space-separated hex form as EncryptText; with the defaults from init it reads "24
        /// 24 24", the three '$' bytes.
        /// </summary>
        public string HeartBeatText
        {
            get { return EncodeHexText(m_szHeartText, m_byHeartBytes); }
            set
            {
                byte[] sz = DecodeHexText(value, out m_byHeartBytes);
                for (int i = 0; i < m_byHeartBytes; i++)
                    m_szHeartText[i] = sz[i];
            }
        }
        public string DTUUser
        {
            get { return m_strUser; }
            set { m_strUser = value; }
        }
        public string DTUPwd
        {
            get { return m_strPwd; }
            set { m_strPwd = value; }
        }
        public byte AlarmLen
        {
            get { return m_byAlarmBytes; }
            set { m_byAlarmBytes = value; }
        }
        public string AlarmText
        {
            get { return EncodeHexText(m_szAlarmText,m_byAlarmBytes); }
            set 
            {
                byte[] sz = DecodeHexText(value, out m_byAlarmBytes);
                for (int i = 0; i < m_byAlarmBytes; i++)
                    m_szAlarmText[i] = sz[i];
            }
        }
        public uint UploadInternal
        {
            get { return m_uiUpInternal; }
            set { m_uiUpInternal = value; }
        }
        public byte Model
        {
            get { return m_byModel; }
            set { m_byModel = value; }
        }
        #endregion
        #region ------------ data processing ------------
        /// <summary>
        /// Writes the body first while counting its size in m_uiTotal, then prepends the header.
        /// The result is: total length (4 bytes, low first), CRC (2 bytes, high first), file type,
        /// version low byte, a zero byte, then the body. m_uiTotal starts at 9 to count those 4 + 2
        /// + 1 + 2 header bytes in advance, so the stored length covers the whole frame.
        /// </summary>
        public override byte[] ToBinStream(out int iSize)
        {
            ArrayList lstContent = new ArrayList();

            m_uiTotal = 9;

            byte[] sz;
            int iLen;

            // The serial block is 8 bytes, so the running total is 17 before the timing values.
            sz = m_cSerial.ToBinStream(out iLen);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            m_uiTotal += (uint)iLen;

            // The three ushort timing values go low byte first.
            lstContent.Add((byte)(m_ushRpyTime & 0xff));
            lstContent.Add((byte)((m_ushRpyTime >> 8) & 0xff));
            m_uiTotal += 2;
            lstContent.Add((byte)(m_ushChTime & 0xff));
            lstContent.Add((byte)((m_ushChTime >> 8) & 0xff));
            m_uiTotal += 2;
            lstContent.Add((byte)(m_ushSndDelay & 0xff));
            lstContent.Add((byte)((m_ushSndDelay >> 8) & 0xff));
            m_uiTotal += 2;
            lstContent.Add(m_byDTUMode);
            m_uiTotal += 1;
            lstContent.Add(m_byProtocol);
            m_uiTotal += 1;

            // Each string below is UTF-8 followed by a zero byte, so an empty string still adds 1
            // byte.
            sz = Encoding.UTF8.GetBytes(m_strIP);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            m_uiTotal += (uint)(sz.Length);
            lstContent.Add((byte)0);
            m_uiTotal += 1;

            sz = Encoding.UTF8.GetBytes(m_strIP2);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            m_uiTotal += (uint)(sz.Length);
            lstContent.Add((byte)0);
            m_uiTotal += 1;

            // Mode byte, length byte, then exactly that many key bytes from the buffer.
            lstContent.Add(m_byEncrypt);
            m_uiTotal += 1;
            lstContent.Add(m_byEncryptBytes);
            m_uiTotal += 1;

            for (int i = 0; i < m_byEncryptBytes; i++)
                lstContent.Add(m_szEncryptText[i]);
            m_uiTotal += (uint)m_byEncryptBytes;

            lstContent.Add(m_byNet);
            m_uiTotal += 1;
            lstContent.Add(m_byMobile);
            m_uiTotal += 1;
            lstContent.Add(m_bySim);
            m_uiTotal += 1;

            sz = Encoding.UTF8.GetBytes(m_strAPN);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            m_uiTotal += (uint)sz.Length;
            lstContent.Add((byte)0);
            m_uiTotal += 1;

            sz = Encoding.UTF8.GetBytes(m_strAPNUser);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            m_uiTotal += (uint)sz.Length;
            lstContent.Add((byte)0);
            m_uiTotal += 1;

            sz = Encoding.UTF8.GetBytes(m_strAPNPwd);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            m_uiTotal += (uint)sz.Length;
            lstContent.Add((byte)0);
            m_uiTotal += 1;

            // The enterprise code and, further on, the heartbeat and alarm payloads are
            // length-prefixed bytes rather than zero-terminated strings.
            lstContent.Add(m_byEnterpriseBytes);
            m_uiTotal += 1;
            for (int i = 0; i < m_byEnterpriseBytes; i++)
                lstContent.Add(m_szEnterpriseText[i]);
            m_uiTotal += (uint)(m_byEnterpriseBytes);

            // Heartbeat interval as 4 bytes, low first; the default 60000 (0xEA60) gives 0x60,
            // 0xEA, 0x00, 0x00.
            lstContent.Add((byte)(m_uiHeartbeat & 0xff));
            lstContent.Add((byte)((m_uiHeartbeat >> 8) & 0xff));
            lstContent.Add((byte)((m_uiHeartbeat >> 16) & 0xff));
            lstContent.Add((byte)((m_uiHeartbeat >> 24) & 0xff));
            m_uiTotal += 4;
            lstContent.Add(m_byHeartBytes);
            m_uiTotal += 1;
            for (int i = 0; i < m_byHeartBytes; i++)
                lstContent.Add(m_szHeartText[i]);
            m_uiTotal += (uint)m_byHeartBytes;

            sz = Encoding.UTF8.GetBytes(m_strUser);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            m_uiTotal += (uint)sz.Length;
            lstContent.Add((byte)0);
            m_uiTotal += 1;

            sz = Encoding.UTF8.GetBytes(m_strPwd);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            m_uiTotal += (uint)sz.Length;
            lstContent.Add((byte)0);
            m_uiTotal += 1;

            lstContent.Add(m_byAlarmBytes);
            m_uiTotal += 1;
            for (int i = 0; i < m_byAlarmBytes; i++)
                lstContent.Add(m_szAlarmText[i]);
            m_uiTotal += (uint)m_byAlarmBytes;

            // Same 4-byte order; the default 600000 (0x927C0) gives 0xC0, 0x27, 0x09, 0x00.
            lstContent.Add((byte)(m_uiUpInternal & 0xff));
            lstContent.Add((byte)((m_uiUpInternal >> 8) & 0xff));
            lstContent.Add((byte)((m_uiUpInternal >> 16) & 0xff));
            lstContent.Add((byte)((m_uiUpInternal >> 24) & 0xff));
            m_uiTotal += 4;

            lstContent.Add(m_byModel);
            m_uiTotal += 1;

            // Inserting at the front builds the header in reverse. After these three lines the
            // list starts with file type, version low byte, 0, so only the low byte of m_ushVer is
            // written.
            lstContent.Insert(0, (byte)(m_ushVer & 0xff));
            lstContent.Insert(1, (byte)0);

            lstContent.Insert(0, m_byFType);

            // The CRC covers file type, version and body, but not itself or the length field,
            // which are inserted after it is computed.
            m_ushCRC = (ushort)CRC16Modbus((byte[])lstContent.ToArray(typeof(byte)), lstContent.Count);
            lstContent.Insert(0, (byte)((m_ushCRC >> 8) & 0xff));
            lstContent.Insert(1, (byte)(m_ushCRC & 0xff));
            // The length goes in last and becomes the first 4 bytes; every added byte was counted,
            // so it equals the list count at this point.
            lstContent.Insert(0, (byte)(m_uiTotal & 0xff));
            lstContent.Insert(1, (byte)((m_uiTotal >> 8) & 0xff));
            lstContent.Insert(2, (byte)((m_uiTotal >> 16) & 0xff));
            lstContent.Insert(3, (byte)((m_uiTotal >> 24) & 0xff));

            iSize = lstContent.Count;
            // This runs after the total and CRC are already in the list, so neither of them covers
            // anything it changes or adds.
            EndBytesCompletion(lstContent, ref iSize, 4);
            return (byte[])lstContent.ToArray(typeof(byte));
        }
        #endregion

        /// <summary>
        /// obj must be a DTUParamConfig or the casts throw. Encrypt, enterprise, heartbeat and
        /// alarm data pass through their hex string properties, which re-parse into this object's
        /// own buffers, and the serial values are copied into the existing m_cSerial.
        /// </summary>
        public override void Assign(ConfBase obj)
        {
            base.Assign(obj);

            this.m_strIP2   = ((DTUParamConfig)obj).DTUIP2;
            this.m_byEncrypt = ((DTUParamConfig)obj).Encrypt;
            this.EncryptText = ((DTUParamConfig)obj).EncryptText;
            this.m_cSerial.Assign(((DTUParamConfig)obj).Serial);
            this.m_ushRpyTime = ((DTUParamConfig)obj).RpyTimeout;
            this.m_ushChTime= ((DTUParamConfig)obj).ChTimeout;
            this.m_ushSndDelay = ((DTUParamConfig)obj).SendDelay;
            this.m_byDTUMode = ((DTUParamConfig)obj).DTUMode;
            this.m_byProtocol = ((DTUParamConfig)obj).Protocol;
            this.m_strAPNUser = ((DTUParamConfig)obj).APNUser;
            this.m_strAPNPwd = ((DTUParamConfig)obj).APNPwd;       
            this.EnterpriseText = ((DTUParamConfig)obj).EnterpriseText;
            this.HeartBeatText = ((DTUParamConfig)obj).HeartBeatText;
            this.m_strUser = ((DTUParamConfig)obj).DTUUser;
            this.m_strPwd = ((DTUParamConfig)obj).DTUPwd;
            this.AlarmText = ((DTUParamConfig)obj).AlarmText;
            this.m_uiUpInternal = ((DTUParamConfig)obj).UploadInternal;
            this.m_byModel  = ((DTUParamConfig)obj).Model;
        }

        /// <summary>
        /// base.init runs first so the assignments here override base defaults. This method also
        /// creates every 50-byte buffer, which the hex setters and ToBinStream index into.
        /// </summary>
        protected override void init()
        {
            base.init();

            this.m_strFName = "DTUParamConfig";
            m_ushVer = Config.SESettings.Default.DTUFVer;
            this.m_strTag = "dtu_params";
            this.m_byFType = 0x12;  //eND_DTU

            this.m_strIP = "";
            this.m_strIP2 = "";
            this.m_byEncrypt = 2;    //NONE
            this.m_byEncryptBytes = 0;
            this.m_szEncryptText = new byte[50];
            this.m_uiHeartbeat = 60000;
            this.m_cSerial = new SerialConf();
            this.m_cSerial.Serial = 1;
            this.m_cSerial.Baud = 9600;
            this.m_cSerial.Parity = (byte)'N';
            this.m_cSerial.DataBits = (byte)'8';
            this.m_cSerial.Stop = (byte)'1';
            this.m_ushRpyTime = 500;
            this.m_ushChTime = 30;
            this.m_ushSndDelay = 10;
            this.m_byDTUMode = 0;   //server
            this.m_byProtocol = 1;  //TCP
            this.m_bySim = 1;       //SIM1
            this.m_strAPNUser = "";
            this.m_strAPNPwd = "";
            this.m_byEnterpriseBytes = 0;
            this.m_szEnterpriseText = new byte[50];
            this.m_byHeartBytes = 3;
            this.m_szHeartText = new byte[50];
            this.m_szHeartText[0] = (byte)'$';
            this.m_szHeartText[1] = (byte)'$';
            this.m_szHeartText[2] = (byte)'$';
            this.m_strUser = "";
            this.m_strPwd = "";
            this.m_byAlarmBytes = 0;
            this.m_szAlarmText = new byte[50];
            this.m_uiUpInternal = 600000;
            this.m_byModel = 0;
        }

        /// <summary>
        /// Joins the first iSize bytes as two-digit upper-case hex with single spaces; TrimEnd
        /// drops the trailing space, and iSize 0 yields an empty string.
        /// </summary>
        private string EncodeHexText(byte[] sz,int iSize)
        {
            string str = "";
            for (int i = 0; i < iSize; i++)
            {
                str += sz[i].ToString("X2") + " ";
            }
            return str.TrimEnd();
        }
        /// <summary>
        /// Trims the text, splits on single spaces and parses each token as hex into a fresh
        /// 50-byte array, reporting the token count through bySize; "24 24 24" gives 0x24 three
        /// times and bySize 3. A blank string returns early with bySize 0.
        /// </summary>
        private byte[] DecodeHexText(string strText,out byte bySize)
        {
            byte[] sz = new byte[50];
            strText = strText.Trim();   //去掉最前和最后空格
            if (strText.Equals(""))
            {
                bySize = 0;
                return sz;
            }

            string[] strSZ = strText.Split(' ');
            int i = 0;
            for ( ; i < strSZ.Length; i++)
            {
                sz[i] = Convert.ToByte(strSZ[i], 16);
            }
            bySize = (byte)i;

            return sz;
        }
    }
}
