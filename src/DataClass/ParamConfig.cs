/*
 * Adds the connection settings shared by parameter files to the common configuration base: remote
 * address, network type, operator, SIM, APN, heartbeat and nested cellular and WAN settings. init
 * creates the nested objects, and the Cellular and WAN setters and Assign copy into those existing
 * objects instead of replacing them, so init must run before any of them.
 */
using System;

namespace ElroTia.DataClass
{
    public abstract class ParamConfig : ConfBase
    {
        #region protected member

        protected String m_strIP;
        protected byte m_byNet;
        protected byte m_byMobile;
        protected byte m_bySim;
        protected String m_strAPN;
        protected uint m_uiHeartbeat;

        protected CellularConf m_cCellular;
        protected WANConf m_cWAN;

        #endregion  //protected member

        #region proerty

        /// <summary>
        /// remote connect IP
        /// </summary>
        public String ParamIP
        {
            get { return m_strIP; }
            set { m_strIP = value; }
        }

        /// <summary>
        /// network - type
        /// </summary>
        public byte ParamNet
        {
            get { return m_byNet; }
            set { m_byNet = value; }
        }

        /// <summary>
        /// mobile operator
        /// </summary>
        public byte ParamMobile
        {
            get { return m_byMobile; }
            set { m_byMobile = value; }
        }

        /// <summary>
        /// sim-card
        /// </summary>
        public byte ParamSim
        {
            get
            {
                return m_bySim;
            }
            set
            {
                m_bySim = value;
            }
        }

        public String ParamAPN
        {
            get 
            {
                return m_strAPN;
            }
            set
            {
                m_strAPN = value;
            }
        }

        /// <summary>
        /// cellular-conf
        /// </summary>
        public CellularConf Cellular
        {
            get { return m_cCellular; }
            // Copies the given values into the existing object, so the caller's instance is not
            // kept and later changes to it do not show here.
            set { m_cCellular.Assign(value); }
        }

        /// <summary>
        /// WAN - conf
        /// </summary>
        public WANConf WAN
        {
            get { return m_cWAN; }
            set { m_cWAN.Assign(value); }
        }

        /// <summary>
        /// heart-beat
        /// </summary>
        public uint ParamHeartbeat
        {
            get { return m_uiHeartbeat; }
            set { m_uiHeartbeat = value; }
        }

        #endregion proerty

        #region public method

        /// <summary>
        /// assign the instance
        /// </summary>
        /// <param name="obj"></param>
        public override void Assign(ConfBase obj)
        {
            base.Assign(obj);
            // Each cast throws InvalidCastException if obj is a different ConfBase subclass; the
            // nested settings are copied through Assign so this instance keeps its own objects.
            this.m_strIP = ((ParamConfig)obj).ParamIP;
            this.m_byNet = ((ParamConfig)obj).ParamNet;
            this.m_byMobile = ((ParamConfig)obj).ParamMobile;
            this.m_bySim = ((ParamConfig)obj).ParamSim;
            this.m_strAPN = ((ParamConfig)obj).ParamAPN;
            this.m_cCellular.Assign(((ParamConfig)obj).Cellular);
            this.m_cWAN.Assign(((ParamConfig)obj).WAN);
            this.m_uiHeartbeat = ((ParamConfig)obj).ParamHeartbeat;
        }
        #endregion public method

        #region protected method

        /// <summary>
        /// init
        /// </summary>
        protected override void init()
        {
            base.init();
            // Defaults are network type 0x02, operator 0x01, SIM 0x00 and APN "cmnet"; the address
            // and heartbeat are left for subclasses to set.
            m_byNet = 0x02;
            m_byMobile = 0x01;
            m_bySim = 0x00;

            m_cCellular = new CellularConf();
            m_cWAN = new WANConf();
            m_strAPN = "cmnet";
        }
        #endregion protected method
    }
}
