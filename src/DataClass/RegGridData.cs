/*
 * Holds one register row for a grid: a type label, status text, a 16-bit address and a count. Only
 * RegStatus raises PropertyChanged, so a bound view refreshes when the status is reassigned but
 * not when the type, address or count change.
 */
using System;
using System.ComponentModel;    //INotifyPropertyChanged

namespace ElroTia.DataClass
{
    public class RegGridData : INotifyPropertyChanged
    {
        public RegGridData()
        {
            // Starts the status as empty rather than null, so a bound cell shows blank text.
            m_strStat = "";
        }

        public RegGridData(string strType, string strStat, UInt16 ushAddr, UInt16 ushCnt)
        {
            m_strStat = "";
            RegType = strType;
            // Goes through the setter, which raises PropertyChanged. The null check keeps this
            // from failing while nothing has subscribed yet.
            RegStatus = strStat;
            RegAddr = ushAddr;
            RegCnt = ushCnt;
        }

        public string RegType { get; set; }

        private string m_strStat;
        public string RegStatus
        {
            get
            {
                return m_strStat;
            }
            set
            {
                m_strStat = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("RegStatus"));
                }
            }
        }

        public UInt16 RegAddr { get; set; }

        public UInt16 RegCnt { get; set;  }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
