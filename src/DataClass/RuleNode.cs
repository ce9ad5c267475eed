/*
 * Holds one rule entry and packs it into a byte stream: ID, name, item ID, rule byte, the strings
 * L1 and L2, level and note. Seq and ItmName are kept only on the object and are not written by
 * ToBinStream. init gives empty strings, rule 1 and level 8 before the constructors set Seq.
 */
using System.Collections;
using System.Text;

namespace ElroTia.DataClass
{
    public class RuleNode : IDataProcess<RuleNode>
    {
        public RuleNode()
        {
            init();
            m_uiSeq = 1;
        }
        /// <summary>
        /// Same defaults as the parameterless constructor, with the given sequence number instead
        /// of 1.
        /// </summary>
        public RuleNode(uint uiSeq)
        {
            init();
            m_uiSeq = uiSeq;
        }
        #region ------------ members ------------
        private uint m_uiID;
        private uint m_uiSeq;
        private string m_strName;
        private string m_strItmName;
        private uint   m_uiItmID;
        private byte   m_byRule;
        private string m_strL1;
        private string m_strL2;
        private byte   m_byLvl;
        private string m_strNote;
        #endregion
        #region ------------ properties ------------
        public uint RuleID
        {
            get { return m_uiID; } 
            set { m_uiID = value; }
        }
        public uint Seq
        {
            get { return m_uiSeq; }
            set { m_uiSeq = value; }
        }
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public string ItmName
        {
            get { return m_strItmName; }
            set { m_strItmName = value; }
        }
        public uint ItmID
        {
            get { return m_uiItmID; }
            set { m_uiItmID = value; }
        }
        public byte Rule
        {
            get { return m_byRule; }
            set { m_byRule = value; }
        }
        public string L1
        {
            get { return m_strL1; } 
            set { m_strL1 = value; }
        }
        public string L2
        {
            get { return m_strL2; } 
            set { m_strL2 = value; }
        }
        public byte Level
        {
            get { return m_byLvl; }
            set { m_byLvl = value; }
        }
        public string Note
        {
            get { return m_strNote; } 
            set { m_strNote = value; }
        }
        #endregion
        #region ------------ data processing ------------
        /// <summary>
        /// IDs are written as 2 bytes, low first, so only the lower 16 bits survive: ID 70000
        /// (0x11170) becomes 0x70, 0x11. Each string is UTF-8 plus a zero byte. A default node (ID
        /// 0, empty strings, rule 1, level 8) comes to 2 + 1 + 2 + 1 + 1 + 1 + 1 + 1 = 10 bytes.
        /// </summary>
        public byte[] ToBinStream(out int iSize)
        {
            ArrayList lstContent = new ArrayList();

            lstContent.Add((byte)(m_uiID & 0xff));
            lstContent.Add((byte)((m_uiID >> 8) & 0xff));

            byte[] sz = Encoding.UTF8.GetBytes(m_strName);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            lstContent.Add((byte)0);

            lstContent.Add((byte)(m_uiItmID & 0xff));
            lstContent.Add((byte)((m_uiItmID >> 8) & 0xff));

            lstContent.Add(m_byRule);

            sz = Encoding.UTF8.GetBytes(m_strL1);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            lstContent.Add((byte)0);

            sz = Encoding.UTF8.GetBytes(m_strL2);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            lstContent.Add((byte)0);

            lstContent.Add(m_byLvl);

            sz = Encoding.UTF8.GetBytes(m_strNote);
            foreach (byte bt in sz)
                lstContent.Add(bt);
            lstContent.Add((byte)0);

            iSize = lstContent.Count;
            return (byte[])lstContent.ToArray(typeof(byte));
        }
        #endregion

        /// <summary>
        /// Copies everything except RuleID, which stays as it was on this object.
        /// </summary>
        public void Assign(RuleNode obj)
        {
            m_uiSeq         = obj.Seq;
            m_strName       = obj.Name;
            m_strItmName    = obj.ItmName;
            m_uiItmID       = obj.ItmID;
            m_strL1         = obj.L1;
            m_strL2         = obj.L2;
            m_strNote       = obj.Note;
            m_byRule        = obj.Rule;
            m_byLvl         = obj.Level;
        }

        /// <summary>
        /// Leaves m_uiID and m_uiSeq to the constructors, so RuleID starts at the uint default of
        /// 0.
        /// </summary>
        private void init()
        {
            m_strName       = m_strItmName = m_strL1 = m_strL2 = m_strNote = "";
            m_uiItmID       = 0;
            m_byRule        = 1;
            m_byLvl         = 8;            
        }
    }
}
