/*
 * Holds serial port settings (port number, baud, parity, data bits, stop bits) and packs them into
 * a fixed 8-byte block, which DTUParamConfig embeds in its own stream. Parity, data bits and stop
 * bits are stored as ASCII characters, so the defaults are the characters 'N', '8' and '1', not
 * numbers.
 */
using System.Collections;
using System.Collections.Generic;

namespace ElroTia.DataClass
{
    public class SerialConf : IDataProcess<SerialConf>
    {
        public SerialConf()
        {
            m_bySerial = 1;
            m_uiBaud = 9600;
            m_byParity = (byte)'N';
            m_byDataBit = (byte)'8';
            m_byStop = (byte)'1';
        }

        #region ------------ members ------------
        private byte m_bySerial;
        private uint m_uiBaud;
        private byte m_byParity;
        private byte m_byDataBit;
        private byte m_byStop;
        #endregion
        #region ------------ properties ------------
        public byte Serial
        {
            get { return m_bySerial; }
            set { m_bySerial = value; }
        }
        public uint Baud
        {
            get { return m_uiBaud; }
            set { m_uiBaud = value; }
        }
        public byte Parity
        {
            get { return m_byParity; } 
            set { m_byParity = value; }
        }
        public byte DataBits
        {
            get { return m_byDataBit; }
            set { m_byDataBit = value; }
        }
        public byte Stop
        {
            get { return m_byStop; } 
            set { m_byStop = value; }
        }
        #endregion
        #region ------------ data processing ------------
        /// <summary>
        /// Port byte, baud as 4 bytes low first, then the three character bytes. 9600 (0x2580) is
        /// written as 0x80, 0x25, 0x00, 0x00, and iSize is always 8.
        /// </summary>
        public byte[] ToBinStream(out int iSize)
        {
            ArrayList lstContent = new ArrayList();

            lstContent.Add(m_bySerial);
            lstContent.Add((byte)(m_uiBaud & 0xff));
            lstContent.Add((byte)((m_uiBaud >> 8) & 0xff));
            lstContent.Add((byte)((m_uiBaud >> 16) & 0xff));
            lstContent.Add((byte)((m_uiBaud >> 24) & 0xff));
            lstContent.Add(m_byParity);
            lstContent.Add(m_byDataBit);
            lstContent.Add(m_byStop);

            iSize = lstContent.Count;
            return (byte[])lstContent.ToArray(typeof(byte));
        }
        #endregion

        /// <summary>
        /// Copies values, so the two objects stay independent afterwards.
        /// </summary>
        public void Assign(SerialConf obj)
        {
            m_bySerial = obj.Serial;
            m_uiBaud = obj.Baud;
            m_byParity = obj.Parity;
            m_byDataBit = obj.DataBits;
            m_byStop = obj.Stop;
        }

        /// <summary>
        /// Maps port numbers 1 and 2 to display names from the resources; other port values have no
        /// entry.
        /// </summary>
        public static readonly Dictionary<byte, string> s_dicSerial = new Dictionary<byte, string>() { { 0x01, Properties.Resources.Serial1 }, { 0x02, Properties.Resources.Serial2 } };
    }
}
