/*
 * Holds one item's row for a data-binding grid that shows values read during a test. It copies ID,
 * name, alias and type text from an ItemGridData, and SetValue later decodes a raw byte buffer
 * according to the type and sets the quality text. The DType, Val and Quality setters raise
 * PropertyChanged, so a bound view refreshes on each update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ElroTia.DataClass
{
    class TestGridData : INotifyPropertyChanged
    {
        /// <summary>
        /// Numeric type code cached by the DType setter, so SetValue can branch on it without a
        /// dictionary lookup.
        /// </summary>
        private Byte m_byDType;
        private String m_strDType;
        private String m_strVal;
        private String m_strStatus;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Index 0 is the bad quality text and index 1 the good one.
        /// </summary>
        public static List<String> s_lStatus = new List<string>(){"bad", "good"};

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cGrid"></param>
        public TestGridData(ItemGridData cGrid)
        {
            this.Seq = cGrid.ItmID;
            this.ItmName = cGrid.ItmName;
            this.ItmAlias = cGrid.ItmAlias;
            this.DType = cGrid.ItmType;
            this.Val = "";
            this.Quality = "";
        }

        public String Seq
        {
            get;
            set;
        }

        public String ItmName
        {
            get;
            set;
        }

        public String ItmAlias
        {
            get;
            set;
        }

        public String DType
        {
            get
            {
                return m_strDType;
            }
            set
            {
                m_strDType = value;
                // The type text is turned into its key from s_dicType here, so changing DType also
                // changes how SetValue decodes.
                m_byDType = ItemGridData.GetItemDicKey(ItemGridData.s_dicType, value);
                this.NotifyPropertyChanged("DType");
            }
        }

        public String Val
        {
            get
            {
                return m_strVal;
            }
            set
            {
                m_strVal = value;
                this.NotifyPropertyChanged("Val");
            }
        }

        public String Quality
        {
            get
            {
                return m_strStatus;
            }
            set
            {
                m_strStatus = value;
                this.NotifyPropertyChanged("Quality");
            }
        }

        /// <summary>
        /// Only status 1 counts as good. Values are read from offset 0 in machine byte order, so
        /// szVal must hold at least 2, 4 or 8 bytes for the type; codes outside 1–8 leave Val
        /// unchanged.
        /// </summary>
        public void SetValue(Byte[] szVal, Int32 iStatus, Boolean bFlag = false)
        {
            if (1 == iStatus)
            {
                this.Quality = s_lStatus[1];
            }
            else
            {
                this.Quality = s_lStatus[0];
            }

            if (1 == m_byDType)
            {
                this.Val = BitConverter.ToUInt16(szVal, 0).ToString();
            }
            else if (2 == m_byDType)
            {
                // Code 2 keeps only the low byte: on a little-endian machine, bytes 0x34, 0x12
                // give 0x1234, masked to 0x34 = 52.
                this.Val = (BitConverter.ToUInt16(szVal, 0) & 0xff).ToString();
            }
            else if (3 == m_byDType)
            {
                this.Val = BitConverter.ToUInt16(szVal, 0).ToString();
            }
            else if (4 == m_byDType)
            {
                this.Val = BitConverter.ToUInt32(szVal, 0).ToString();
            }
            else if (5 == m_byDType)
            {
                // Floating-point types are shown with three decimals, so 1.5 becomes "1.500".
                this.Val = BitConverter.ToSingle(szVal, 0).ToString("F3");
            }
            else if (6 == m_byDType)
            {
                this.Val = BitConverter.ToDouble(szVal, 0).ToString("F3");
            }
            else if (7 == m_byDType)
            {
                this.Val = BitConverter.ToInt16(szVal, 0).ToString();
            }
            else if (8 == m_byDType)
            {
                this.Val = BitConverter.ToInt32(szVal, 0).ToString();
            }
        }

        private void NotifyPropertyChanged(String propertyName)
        {
            // Raises the event only when a handler is attached; with no subscriber the change is
            // silent.
            if (null != PropertyChanged)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
