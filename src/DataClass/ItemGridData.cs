/*
 * Holds the editable, text-based form of one item row and converts it to and from an ItemNode. Two
 * static factories pick a concrete subclass by protocol tag: from a tag string and sequence number
 * for a new row, or from an existing ItemNode. The type name is kept in step with a byte code
 * through the s_dicType table. GenItemNode parses the row text into m_cItem, which init does not
 * create, so a subclass must set that node before the call. DeepCopy lets Clone implementations
 * give a copy its own node and attribute list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElroTia.DataClass
{
    public abstract class ItemGridData : ICloneable, IGridDataProc
    {
        #region constructor

        protected ItemGridData() { }

        static ItemGridData()
        {
            // Data-type codes and the names shown in the grid; the ItmType setter looks names up
            // in reverse, so any name not listed here yields code 255.
            s_dicType = new Dictionary<byte, string>()
            {
                { 1, "Bool" },
                { 2, "Byte" },
                { 3, "Word" },
                { 4, "DWord" },
                { 5, "Float" },
                { 6, "Double" },
                { 7, "Int16" },
                { 8, "Int32" },
                { 9, "Int64" },
                { 10, "UInt64" },
                { 11, "String" }
            };

            // Extra-processing options keyed from 0, with their display texts taken from the
            // resource strings.
            s_dicExtra = new Dictionary<byte, string>()
            {
                { 0, Properties.Resources.ModbusExNone },
                { 1, Properties.Resources.ModbusExRate },
                { 2, Properties.Resources.ModbusExMask },
                { 3, Properties.Resources.ModbusExLinear },
                { 4, Properties.Resources.ModbusExStringLength }
            };
        }

        #endregion

        #region public member

        public static Dictionary<byte, String> s_dicType;
        public static Dictionary<byte, String> s_dicExtra;

        #endregion public member

        #region protected member

        /// <summary>
        /// Returned by GetAttrCnt; nothing here assigns it, so it stays 0 unless a subclass sets
        /// it.
        /// </summary>
        protected int m_iAttrCnt;
        protected ItemNode m_cItem;
        protected List<String> m_lAttr;
        /// <summary>
        /// The byte code and the type name agree only when the name is set through ItmType, whose
        /// setter updates both.
        /// </summary>
        protected byte m_byDType;
        protected String m_strDType;

        #endregion  //protected member

        #region pure virtual

        public abstract List<String> ToStrArr();
        public abstract object Clone();

        #endregion  //pure virtual

        #region static

        /// <summary>
        /// set up the GridData
        /// </summary>
        /// <param name="strType">the type of GridData</param>
        /// <returns></returns>
        public static ItemGridData CreateGridData(String strType, uint uiSeq)
        {
            // Tags are matched exactly and case-sensitively; an unknown tag falls through to null,
            // so callers must check the result, and a null strType throws.
            if (strType.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUItemGrid(uiSeq);
            }
            else if (strType.Equals("FX-SERIAL"))
            {
                return new FXSerialItemGrid(uiSeq);
            }
            else if (strType.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIItemGrid(uiSeq);
            }
            else if (strType.Equals("DLT645"))
            {
                return new DLT645ItemGrid(uiSeq);
            }
            else if (strType.Equals("Mhaq-TX"))
            {
                return new MhaqTXItemGrid(uiSeq);
            }
            return null;
        }

        /// <summary>
        /// set up the GridData
        /// </summary>
        /// <param name="cItem">the item node</param>
        /// <returns></returns>
        public static ItemGridData CreateGridData(ItemNode cItem)
        {
            // Uses the same tags as the string overload; each cast assumes the node's runtime
            // class matches its tag and throws InvalidCastException otherwise.
            if (cItem.TypeTag.Equals("MODBUS-RTU"))
            {
                return new ModbusRTUItemGrid((ModbusRTUItem)cItem);
            }
            else if (cItem.TypeTag.Equals("FX-SERIAL"))
            {
                return new FXSerialItemGrid((FXSerialItem)cItem);
            }
            else if (cItem.TypeTag.Equals("SIEMENS-PPI"))
            {
                return new SiemensPPIItemGrid((SiemensPPIItem)cItem);
            }
            else if (cItem.TypeTag.Equals("DLT645"))
            {
                return new DLT645ItemGrid((DLT645Item)cItem);
            }
            else if (cItem.TypeTag.Equals("Mhaq-TX"))
            {
                return new MhaqTXItemGrid((MhaqTXItem)cItem);
            }
            return null;
        }

        #endregion  //static

        #region public method

        /// <summary>
        /// get the count of attribute
        /// </summary>
        /// <returns>the count of attribute</returns>
        public int GetAttrCnt()
        {
            return m_iAttrCnt;
        }

        #endregion public method

        #region property

        public String ItmID { get; set; }
        public String ItmName { get; set; }
        public String ItmAlias { get; set; }
        public String ItmType
        {
            get
            {
                return m_strDType;
            }
            set
            {
                m_strDType = value;
                // For example "Word" stores code 3, while an unlisted or misspelled name stores
                // 255.
                m_byDType = GetItemDicKey(s_dicType, value);
            }
        }
        public String Freq { get; set; }
        public bool RW { get; set; }
        public bool Report { get; set; }
        public String TypeTag { get; set; }
        #endregion  //property

        #region static method

        public static Byte GetItemDicKey(Dictionary<Byte, String> dic, String strVal)
        {
            // 255 is the not-found result; the loop stops at the first key whose value equals
            // strVal, so with duplicate values the first key met in enumeration order wins.
            Byte byKey = 255;

            foreach (Byte byItem in dic.Keys)
            {
                if (strVal.Equals(dic[byItem]))
                {
                    byKey = byItem;
                    break;
                }
            }

            return byKey;
        }

        #endregion static method

        #region method

        /// <summary>
        /// generate the instance
        /// </summary>
        /// <returns></returns>
        public virtual ItemNode GenItemNode()
        {
            // uint.Parse throws FormatException on the empty text that init leaves in ItmID and
            // Freq, so both must be filled first; the type code is copied as is, so 255 passes
            // through unchecked.
            m_cItem.Seq = uint.Parse(ItmID);
            m_cItem.Name = ItmName;
            m_cItem.Alias = ItmAlias;
            m_cItem.DType = m_byDType;
            m_cItem.Freq = uint.Parse(Freq);
            m_cItem.RW = RW;
            m_cItem.Report = Report;

            // Returns the node held by this row rather than a new one, so each call overwrites the
            // same instance.
            return m_cItem;
        }
        #endregion

        #region protected method

        protected virtual void  init()
        {
 	        m_lAttr = new List<String>();
            ItmID = "";
            ItmName = "";
            ItmAlias = "";
            Freq = "";
            RW = false;
            Report = false;
        }

        /// <summary>
        /// The s_dicType indexer throws KeyNotFoundException when the node's type code is not one
        /// of the listed keys.
        /// </summary>
        protected virtual void  init(ItemNode cItem)
        {
            init();

            ItmID = cItem.Seq.ToString();
            ItmName = cItem.Name;
            ItmAlias = cItem.Alias;
            ItmType = s_dicType[cItem.DType];
            Freq = cItem.Freq.ToString();
            RW = cItem.RW;
            Report = cItem.Report;
        }

        /// <summary>
        /// give a memberwise copy its own item node and attribute list
        /// </summary>
        /// <param name="cCopy">the memberwise copy of this object</param>
        /// <returns>cCopy</returns>
        protected ItemGridData DeepCopy(ItemGridData cCopy)
        {
            // cCopy is taken to be a memberwise copy that still shares this row's list and node;
            // both are replaced with a new list and a fresh node of the same tag and sequence,
            // then filled through Assign.
            cCopy.m_lAttr = new List<String>(m_lAttr);
            cCopy.m_cItem = ItemNode.CreateItem(m_cItem.TypeTag, m_cItem.Seq);
            cCopy.m_cItem.Assign(m_cItem);
            return cCopy;
        }

        #endregion //protected method
    }
}
