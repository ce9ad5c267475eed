/*
 * Holds an operation type byte and two strings and packs them into a byte stream; the typed
 * constructor stores the ExtraType value as its byte.
 */
using System.Collections;
using System.Text;

namespace ElroTia.DataClass
{
    public class ExtraSet : IDataProcess<ExtraSet>
    {
        public ExtraSet()
        {
            m_byType = 0;
            m_strDataA = m_strDataB = "";
        }
        public ExtraSet(ExtraType eType,string strA,string strB)
        {
            m_byType = (byte)eType;
            m_strDataA = strA;
            m_strDataB = strB;
        }        
        #region ------------ members ------------
        private byte m_byType;
        private string m_strDataA;
        private string m_strDataB; 
        #endregion
        #region ------------ properties ------------
        public byte OPType
        {
            get { return m_byType; }
            set { m_byType = value; }
        }
        public string DataA
        {
            get { return m_strDataA; }
            set { m_strDataA = value; }
        }
        public string DataB
        {
            get { return m_strDataB; }
            set { m_strDataB = value; }
        }
        #endregion
        #region ------------ data processing ------------
        /// <summary>
        /// Layout is the type byte, then DataA and DataB, each as UTF-8 ending in a zero byte. For
        /// type 1 with "ab" and "" that is 1 + 3 + 1 = 5 bytes. The default constructor gives three
        /// bytes, all zero.
        /// </summary>
        public byte[] ToBinStream(out int iSize)
        {
            ArrayList lstContent = new ArrayList();

            lstContent.Add(m_byType);

            byte[] sz = Encoding.UTF8.GetBytes(m_strDataA);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            lstContent.Add((byte)0);

            sz = Encoding.UTF8.GetBytes(m_strDataB);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            lstContent.Add((byte)0);

            iSize = lstContent.Count;
            return (byte[])lstContent.ToArray(typeof(byte));
        }
        #endregion

        /// <summary>
        /// Copies the type and the two string references; nothing is serialized or checked here.
        /// </summary>
        public void Assign(ExtraSet obj)
        {
            this.m_byType = obj.OPType;
            this.m_strDataA = obj.DataA;
            this.m_strDataB = obj.DataB;
        }

    }
}
