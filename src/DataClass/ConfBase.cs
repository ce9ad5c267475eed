using System;
using System.Collections;
using System.Windows.Forms;

namespace ElroTia.DataClass
{
    /// <summary>
    /// base of the configuration files
    /// </summary>
    public abstract class ConfBase : IDataProcess<ConfBase>
    {

        #region Public Member

        /// <summary>
        /// Device id and the write and read function codes used with these files.
        /// </summary>
        public const byte C_DEVID = 0x01;
        public const byte C_FUNCW = 0x15;
        public const byte C_FUNCR = 0x14;

        #endregion  //Public Member

        #region Protected Member

        protected String m_strFName;            //File Name
        protected String m_strTag;              //File Tag
        /// <summary>
        /// Total counts the 9 header bytes plus the payload. It does not count the padding added
        /// afterwards.
        /// </summary>
        protected uint m_uiTotal;               //Total size
        protected ushort m_ushCRC;              //CRC Value
        protected byte m_byFType;               //File Type
        protected ushort m_ushVer;              //File Version

        #endregion  //Protected Member

        #region Property

        /// <summary>
        /// the file name
        /// </summary>
        public String FileName
        {
            get { return m_strFName; }
        }

        /// <summary>
        /// File tag
        /// </summary>
        public String TypeTag
        {
            get { return m_strTag; }
        }

        /// <summary>
        /// the total of file size
        /// </summary>
        public uint Total
        {
            get { return m_uiTotal; }
        }

        /// <summary>
        /// CRC Value
        /// </summary>
        public ushort CRC
        {
            get { return m_ushCRC; }
        }

        /// <summary>
        /// File Type
        /// </summary>
        public byte FileType
        {
            get { return m_byFType; }
            set { m_byFType = value; }
        }

        /// <summary>
        /// File Version
        /// </summary>
        public ushort FileVer
        {
            get { return m_ushVer; }
            set { m_ushVer = value; }
        }
        #endregion  //Property

        #region Public Method

        /// <summary>
        /// Generate the CRC16 by ModBus
        /// </summary>
        /// <param name="szData">the byte array</param>
        /// <param name="iLen">the real length of array</param>
        /// <returns></returns>
        public static uint CRC16Modbus(byte[] szData, int iLen)
        {
            // Standard Modbus CRC16: start at 0xFFFF, reflected polynomial 0xA001, processing the
            // low bit first. Only the first iLen bytes are read, so iLen must not exceed
            // szData.Length.
            int i, j;
            uint uiCRCptr = (uint)0xFFFF;

            for (i = 0; i < iLen; i++)
            {
                uiCRCptr = (uint)((uint)uiCRCptr ^ (uint)szData[i]);

                for (j = 0; j < 8; j++)
                {
                    // When the low bit is set, shift right and fold in the polynomial; otherwise
                    // only shift. Eight passes consume one byte.
                    if ((uiCRCptr & 0x0001) == 1)
                        uiCRCptr = (uint)((uint)((uint)uiCRCptr >> 1) ^ (uint)0xA001);
                    else
                        uiCRCptr >>= 1;
                }
            }

            // The result always fits in 16 bits, so callers can cast it to ushort without losing
            // data.
            return uiCRCptr;
        }

        /// <summary>
        /// whit the instance to binary
        /// </summary>
        /// <param name="iSize"></param>
        /// <returns></returns>        
        public abstract byte[] ToBinStream(out int iSize);

        /// <summary>
        /// assign the data
        /// </summary>
        /// <param name="obj">the instance</param>
        public virtual void Assign(ConfBase obj)
        {
            // This copies only the header fields. The file name and tag stay as this instance's
            // own values.
            this.m_uiTotal = obj.Total;
            this.m_ushCRC = obj.CRC;
            this.m_byFType = obj.FileType;
            this.m_ushVer = obj.FileVer;
        }

        /// <summary>
        /// add the redundancy to make the end-length is iBase can be divisible
        /// </summary>
        /// <param name="alList">The list of data</param>
        /// <param name="iSize">the byte-size</param>
        /// <param name="iBase">finally size</param>
        protected virtual void EndBytesCompletion(ArrayList alList, ref int iSize, int iBase = 4)
        {
            //check the size
            if (iSize % iBase == 0) return;

            //fill the size
            for (int i = 0; i < (iBase - (iSize % iBase)); i++) alList.Add((byte)0);

            //re-set the size
            iSize = alList.Count;
        }

        /// <summary>
        /// This resets only the size and CRC. Derived classes call it first and then set their own
        /// name, tag and type.
        /// </summary>
        protected virtual void init()
        {
            m_uiTotal = 0;
            m_ushCRC = 0;
        }
        #endregion  //Public Method
    }
}
