/*
 * Assigns a device ID to each device key. A requested ID that matches the running counter is
 * automatic and follows it, while any other ID is kept as custom. Removing or changing a device
 * renumbers every automatic entry from 1 in dictionary order, skipping values held by custom
 * entries. Seq returns the next automatic ID that no custom entry holds.
 */
using System;
using System.Collections.Generic;

namespace ElroTia.DataClass
{
    public class DevIDUnit
    {
        public DevIDUnit()
        {
            m_uiSeq = 1;
            m_dicIDs = new Dictionary<uint, DevIDs>();
        }

        private uint m_uiSeq;
        private Dictionary<uint, DevIDs> m_dicIDs;

        /// <summary>
        /// The getter is not read-only: it advances m_uiSeq past any value used by a custom entry
        /// and keeps it there. With customs {2, 3} and m_uiSeq 2 it returns 4.
        /// </summary>
        public uint Seq
        {
            get
            {
                List<uint> lstCustom = GetCustomIDs();

                while (lstCustom.Contains(m_uiSeq))
                {
                    m_uiSeq++;
                }
                return m_uiSeq;
            }
            set { m_uiSeq = value; }
        }

        public uint GetDevUID(uint uiDev)
        {
            return m_dicIDs[uiDev].DevID;
        }

        /// <summary>
        /// Only a uiSeq equal to the counter counts as automatic and advances it; anything else is
        /// stored as custom. A uiDev already present makes Dictionary.Add throw.
        /// </summary>
        public void AddDevID(uint uiDev, uint uiSeq)
        {
            bool bCus = false;
            if (uiSeq != m_uiSeq) 
            {
                bCus = true;              
            }
            else 
            {
                m_uiSeq++;
            }

            DevIDs ids = new DevIDs(uiSeq, bCus);
            m_dicIDs.Add(uiDev, ids);
        }

        /// <summary>
        /// Renumbering example: with a custom entry holding ID 2 and automatic entries A and B, A
        /// gets 1, B gets 3, and m_uiSeq ends at 4.
        /// </summary>
        public void DelDevID(uint uiDev)
        {
            m_dicIDs.Remove(uiDev);
            m_uiSeq = 1;
            foreach (KeyValuePair<uint, DevIDs> kp in m_dicIDs)
            {
                if (!kp.Value.Custom)
                {
                    kp.Value.DevID = Seq;
                    m_uiSeq++;
                }
            }
        }

        /// <summary>
        /// An unknown uiDev throws KeyNotFoundException. A changed ID is always marked custom, even
        /// if it equals a number an automatic entry would get, and the automatic entries are then
        /// renumbered around it.
        /// </summary>
        public void UpdateDevID(uint uiDev, uint uiSeq)
        {
            uint old = m_dicIDs[uiDev].DevID;
            if (uiSeq == old) { return; }

            m_dicIDs[uiDev].Custom = true;
            m_dicIDs[uiDev].DevID = uiSeq;

            m_uiSeq = 1;
            foreach (KeyValuePair<uint, DevIDs> kp in m_dicIDs)
            {
                if (!kp.Value.Custom)
                {
                    kp.Value.DevID = Seq;
                    m_uiSeq++;
                }
            }
        }

        public List<uint> IDList()
        {
            List<uint> lstIDs = new List<uint>();
            foreach (KeyValuePair<uint, DevIDs> kp in m_dicIDs)
            {
                lstIDs.Add(kp.Value.DevID);
            }

            return lstIDs;
        }

        /// <summary>
        /// Compares against every current ID, automatic and custom alike.
        /// </summary>
        public bool IsIDAvalible(uint uiSeq)
        {
            foreach (KeyValuePair<uint, DevIDs> kp in m_dicIDs)
            {
                if (uiSeq == kp.Value.DevID)
                    return false;
            }

            return true;
        }

        private List<uint> GetCustomIDs()
        {
            List<uint> lstIDs = new List<uint>();
            foreach (KeyValuePair<uint, DevIDs> kp in m_dicIDs)
            {
                if (kp.Value.Custom)
                {
                    lstIDs.Add(kp.Value.DevID);
                }
            }

            return lstIDs;
        }

        #region DevIDs
        public class DevIDs
        {
            public DevIDs()
            {
                DevID = 1;
                Custom = false;
            }
            public DevIDs(uint uiID, bool bCustom = false)
            {
                DevID = uiID;
                Custom = bCustom;
            }

            public uint DevID
            {
                set;
                get;
            }
            public bool Custom
            {
                set;
                get;
            }
        }
        #endregion
    }
}
