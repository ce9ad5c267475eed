/*
 * Presents a rule as a grid row of strings and turns it back into a RuleNode. The two static
 * dictionaries map between byte keys and displayed text. The RuleType and RuleLvl setters look up
 * the key for any text assigned to them. A row starts either from a sequence number with default
 * condition and level, or from an existing node. GenRuleNode writes the row's fields into the held
 * node.
 */
using System;
using System.Collections.Generic;

namespace ElroTia.DataClass
{
    public class RuleGridData : ICloneable, IGridDataProc
    {
        #region DataShow
        /// <summary>
        /// Keys 1 to 10 are the bytes stored in RuleNode.Rule; keys 7 to 10 use both L1 and L2.
        /// </summary>
        public static Dictionary<byte, string> s_dicRule = new Dictionary<byte, string>()
        {
            { 1, "Tag==L1" },
            { 2, "Tag!=L1" },
            { 3, "Tag>L1" },
            { 4, "Tag>=L1" },
            { 5, "Tag<L1" },
            { 6, "Tag<=L1" },
            { 7, "L1<Tag<L2" },
            { 8, "L1<=Tag<L2" },
            { 9, "L1<Tag<=L2" },
            { 10, "L1<=Tag<=L2" }
        };

        /// <summary>
        /// Level keys run from 8 to 12, and their text comes from resource strings, so
        /// GetRuleDicKey matches against the current resource text.
        /// </summary>
        public static Dictionary<byte, string> s_dicLevel = new Dictionary<byte, string>() 
        {
            { 8, Properties.Resources.RulesLvl1 },
            { 9, Properties.Resources.RulesLvl2 },
            { 10, Properties.Resources.RulesLvl3 },
            { 11, Properties.Resources.RulesLvl4 },
            { 12, Properties.Resources.RulesLvl5 }
        };
        #endregion

        private RuleNode m_cRule;

        private List<string> m_lAttr;
        private byte m_byRule;
        private string m_strRule;
        private byte m_byLvl;
        private string m_strLvl;

        /// <summary>
        /// m_cRule stays null on this path, so GenRuleNode and Clone need a row built by one of the
        /// other constructors.
        /// </summary>
        public RuleGridData() {
            init();
        }

        public RuleGridData(uint uiSeq) {
            init();
            // RuleID is later parsed as ushort, so a sequence above 65535 makes GenRuleNode throw
            // OverflowException.
            m_cRule = new RuleNode(uiSeq);

            RuleID = uiSeq.ToString();
            RuleType = s_dicRule[(byte)1];
            RuleLvl = s_dicLevel[(byte)8];
        }

        public RuleGridData(RuleNode cRule) {
            init();
            RuleID = cRule.Seq.ToString();
            RuleName = cRule.Name;
            ItemRef = cRule.ItmName;
            // A Rule outside 1 to 10 or a Level outside 8 to 12 throws KeyNotFoundException here.
            RuleType = s_dicRule[cRule.Rule];
            m_byRule = cRule.Rule;
            CoeL1 = cRule.L1;
            CoeL2 = cRule.L2;
            RuleLvl = s_dicLevel[cRule.Level];
            m_byLvl = cRule.Level;
            RuleNote = cRule.Note;
            m_cRule = cRule;
        }

        public byte GetRuleType() {
            return m_byRule;
        }

        #region Data Obj
        public string RuleID { get; set; }
        public string RuleName { get; set; }
        public string ItemRef { get; set; }

        public string RuleType {
            get {
                return m_strRule;
            }
            set {
                m_strRule = value;
                m_byRule = GetRuleDicKey(RuleGridData.s_dicRule, value);
            }
        }

        public string CoeL1 { get; set; }
        public string CoeL2 { get; set; }
        public string RuleLvl {
            get {
                return m_strLvl;
            }
            set {
                m_strLvl = value;
                m_byLvl = GetRuleDicKey(RuleGridData.s_dicLevel, value);
            }
        }
        public string RuleNote { get; set; }

        /// <summary>
        /// Writes into the held node and returns that same instance, not a copy. An empty RuleID
        /// throws FormatException.
        /// </summary>
        public RuleNode GenRuleNode() {
            m_cRule.Seq = ushort.Parse(RuleID);
            m_cRule.Name = RuleName;
            m_cRule.ItmName = ItemRef;
            m_cRule.Rule = m_byRule;
            m_cRule.L1 = CoeL1;
            m_cRule.L2 = CoeL2;
            m_cRule.Level = m_byLvl;
            m_cRule.Note = RuleNote;

            return m_cRule;
        }
        
        public object Clone()
        {
            // The clone gets its own rule node and attribute list, so editing it leaves the
            // original as it was.
            RuleGridData cCopy = (RuleGridData)this.MemberwiseClone();
            cCopy.m_lAttr = new List<string>(m_lAttr);
            cCopy.m_cRule = new RuleNode();
            cCopy.m_cRule.Assign(m_cRule);
            return cCopy;
        }

        public List<string> ToStrArr() {
            // The same list is cleared and refilled on each call, so a list returned earlier
            // changes too. RuleID is left out, and the condition and level are written as bytes:
            // "Tag>L1" becomes "3".
            m_lAttr.Clear();
            m_lAttr.Add(RuleName.ToString());
            m_lAttr.Add(ItemRef.ToString());
            m_lAttr.Add(m_byRule.ToString());
            m_lAttr.Add(CoeL1.ToString());
            m_lAttr.Add(CoeL2.ToString());
            m_lAttr.Add(m_byLvl.ToString());
            m_lAttr.Add(RuleNote.ToString());

            return m_lAttr;
        }

        #endregion

        #region InternalFunc

        private void init() {
            m_lAttr = new List<string>();
            RuleID = "";
            RuleName = "";
            ItemRef = "";
            RuleType = "";
            CoeL1 = "";
            CoeL2 = "";
            RuleLvl = "";
            RuleNote = "";
        }

        /// <summary>
        /// This is a linear search returning the first key whose text matches. The empty text set
        /// by init matches no entry, so the key becomes 0xFF. A null strVal throws.
        /// </summary>
        private byte GetRuleDicKey(Dictionary<byte, string> dic, string strVal) {
            byte ret = 0xFF;

            foreach (byte key in dic.Keys) {
                if (strVal.Equals(dic[key])) {
                    ret = key;
                    break;
                }
            }

            return ret;
        }
        #endregion
    }
}
