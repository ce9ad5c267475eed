/*
 * Holds mobile carrier, SIM and APN settings and packs them into a byte stream. Assign copies
 * another instance field by field. AssignNone clears to zeros and an empty APN rather than to the
 * constructor defaults set by Init.
 */
using System.Collections;
using System.Text;

namespace ElroTia.DataClass
{
    public class CellularConf : IDataProcess<CellularConf>
    {
        #region ------------ members ------------
        private byte m_byMobile;
        private byte m_bySim;
        private string m_strAPN;
        #endregion
        #region ------------ properties ------------
        public byte ParamMobile
        {
            get { return m_byMobile; }
            set { m_byMobile = value; }
        }
        public byte ParamSim
        {
            get { return m_bySim; }
            set { m_bySim = value; }
        }
        public string ParamAPN
        {
            get { return m_strAPN; }
            set { m_strAPN = value; }
        }
        #endregion
        #region ------------ data processing ------------
        /// <summary>
        /// Layout is the carrier byte, the SIM byte, then the APN as UTF-8 ending in a zero byte.
        /// With the defaults from Init (1, 0, "cmnet") that is 1 + 1 + 5 + 1 = 8 bytes, so iSize is
        /// 8; after AssignNone it is 3.
        /// </summary>
        public byte[] ToBinStream(out int iSize)
        {
            ArrayList lstContent = new ArrayList();
            lstContent.Add(m_byMobile);
            lstContent.Add(m_bySim);

            byte[] sz = Encoding.UTF8.GetBytes(m_strAPN);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            lstContent.Add((byte)0);

            iSize = lstContent.Count;
            return (byte[])lstContent.ToArray(typeof(byte));
        }
        #endregion

        public CellularConf()
        {
            Init();
        }

        public void Assign(CellularConf obj)
        {
            this.m_byMobile = obj.ParamMobile;
            this.m_bySim = obj.ParamSim;
            this.m_strAPN = obj.ParamAPN;
        }
        public void AssignNone()
        {
            this.m_byMobile = 0;
            this.m_bySim = 0;
            this.m_strAPN = "";
        }
        private void Init()
        {
            m_byMobile = 1;
            m_bySim = 0;
            m_strAPN = "cmnet";
        }
    }
}
