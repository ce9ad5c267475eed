/*
 * Keeps IP, mask, DNS and gateway as 4-byte arrays, exposes them as dotted strings and packs them
 * into a 16-byte block. The arrays are created once in Init, and only their contents change
 * afterwards.
 */
using System;
using System.Collections;

namespace ElroTia.DataClass
{
    public class WANConf : IDataProcess<WANConf>
    {
        #region ------------ members ------------
        private byte[] m_szIP;
        private byte[] m_szMask;
        private byte[] m_szDNS;
        private byte[] m_szGW;
        #endregion
        #region ------------ properties ------------
        public string IP
        {
            get { return String.Join(".", m_szIP); }
            set { SetAddr(m_szIP, value); }
        }
        public string Mask
        {
            get { return String.Join(".", m_szMask); }
            set { SetAddr(m_szMask, value); }
        }
        public string DNS
        {
            get { return String.Join(".", m_szDNS); }
            set { SetAddr(m_szDNS, value); }
        }
        public string GW
        {
            get { return String.Join(".", m_szGW); }
            set { SetAddr(m_szGW, value); }
        }
        #endregion
        #region ------------ data processing ------------
        public byte[] ToBinStream(out int iSize)
        {
            ArrayList lstContent = new ArrayList();
            int j = m_szIP.Length - 1;
            for (; j >= 0; j--)
            {
                lstContent.Add(m_szIP[j]);
            }
            j = m_szMask.Length - 1;
            for (; j >= 0; j--)
            {
                lstContent.Add(m_szMask[j]);
            }
            j = m_szDNS.Length - 1;
            for (; j >= 0; j--)
            {
                lstContent.Add(m_szDNS[j]);
            }
            j = m_szGW.Length - 1;
            for (; j >= 0; j--)
            {
                lstContent.Add(m_szGW[j]);
            }

            iSize = lstContent.Count;
            return (byte[])lstContent.ToArray(typeof(byte));
        }
        #endregion

        public WANConf()
        {
            Init();
        }

        /// <summary>
        /// Goes through the string properties, so values are parsed into this object's own arrays
        /// rather than shared with the source.
        /// </summary>
        public void Assign(WANConf obj)
        {
            this.IP = obj.IP;
            this.Mask = obj.Mask;
            this.DNS = obj.DNS;
            this.GW = obj.GW;
        }
        /// <summary>
        /// Zeroes the four arrays in place, giving the same state as a new object.
        /// </summary>
        public void AssignNone()
        {
            SetNone(this.m_szIP);
            SetNone(this.m_szMask);
            SetNone(this.m_szDNS);
            SetNone(this.m_szGW);
        }
        private void Init()
        {
            m_szIP = new byte[4];
            m_szMask = new byte[4];
            m_szDNS = new byte[4];
            m_szGW = new byte[4];
        }

        /// <summary>
        /// Parses the first four dot-separated parts as bytes and ignores any extra parts. Fewer
        /// than four parts, a value above 255 or a non-number makes the indexing or the parse
        /// throw.
        /// </summary>
        private void SetAddr(byte[] sz,string strIP)
        {
            string[] strSZIP = strIP.Split('.');
            for(int i = 0; i < sz.Length; i++)
            {
                sz[i] = byte.Parse(strSZIP[i]);
            }
        }
        private void SetNone(byte[] sz)
        {
            for (int i = sz.Length - 1; i >= 0; i--)
                sz[i] = 0;
        }
    }
}
