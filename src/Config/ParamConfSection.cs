/*
 * Maps the parameter configuration section: file name and version, cloud address, network type,
 * nested cellular and WAN elements, GPS switch and interval, heartbeat, and optional name-value
 * pairs. Scalar settings are stored as strings or longs through the element indexer. Cellular and
 * WAN return nested ConfigurationElement objects that carry their own validated attributes.
 */
using System.Configuration;

namespace ElroTia.Config
{
    //参数配置文件的配置节
    public class ParamConfSection : ConfigurationSection
    {
        /// <summary>
        /// Unlike the data section, this file name is optional and falls back to its default when
        /// the attribute is absent. The same character rule applies.
        /// </summary>
        [ConfigurationProperty("FileName", IsRequired=false, DefaultValue="SEParamConfig")]
        [RegexStringValidator(@"^[^\/\:\*\?\""\<\>\|\,]+$")]
        //配置属性
        public string FileName
        {
            get
            {
                return this["FileName"].ToString();
            }
            set
            {
                this["FileName"] = value;
            }
        }

        [ConfigurationProperty("FileVer", IsRequired = true)]
        [IntegerValidator(MinValue = 0, MaxValue = 65535)]
        //配置属性
        public int FileVer
        {
            get
            {
                return (int)this["FileVer"];
            }
            set
            {
                this["FileVer"] = value;
            }
        }

        /// <summary>
        /// Kept as one string; nothing here splits or checks the host and port.
        /// </summary>
        [ConfigurationProperty("Cloud", IsRequired = true, DefaultValue = "203.0.113.40:1883")]
        //配置属性
        public string Cloud
        {
            get
            {
                return this["Cloud"].ToString();
            }
            set
            {
                this["Cloud"] = value;
            }
        }

        /// <summary>
        /// Unanchored pattern: any value that contains a digit from 0 to 5 passes.
        /// </summary>
        [ConfigurationProperty("NetType", IsRequired = true, DefaultValue = "2")]
        [RegexStringValidator("[0-5]")]
        //配置属性
        public string NetType
        {
            get
            {
                return this["NetType"].ToString();
            }
            set
            {
                this["NetType"] = value;
            }
        }

        /// <summary>
        /// Built from the nested element, so the Company, Sim and APN validators of CellularSection
        /// apply to its attributes.
        /// </summary>
        [ConfigurationProperty("Cellular", IsRequired=true)]
        //配置属性
        public CellularSection Cellular
        {
            get
            {
                return (CellularSection)this["Cellular"];
            }
            set
            {
                this["Cellular"] = value;
            }
        }

        [ConfigurationProperty("WAN", IsRequired = true)]
        //配置属性
        public WANSection WAN
        {
            get
            {
                return (WANSection)this["WAN"];
            }
            set
            {
                this["WAN"] = value;
            }
        }

        [ConfigurationProperty("GPS", IsRequired=true, DefaultValue="0")]
        [RegexStringValidator("[01]")]
        //配置属性
        public string GPS
        {
            get
            {
                return this["GPS"].ToString();
            }
            set
            {
                this["GPS"] = value;
            }
        }

        /// <summary>
        /// The string default is converted to long by the property's type converter. The upper
        /// bound 4294967295 is the largest 32-bit unsigned value.
        /// </summary>
        [ConfigurationProperty("GPSTime", IsRequired = true, DefaultValue = "60000")]
        [LongValidator(MinValue = 0, MaxValue = 4294967295)]
        //配置属性
        public long GPSTime
        {
            get
            {
                return (long)this["GPSTime"];
            }
            set
            {
                this["GPSTime"] = value;
            }
        }

        /// <summary>
        /// The minimum here is 1, so a Heartbeat of 0 fails validation while a GPSTime of 0 passes.
        /// </summary>
        [ConfigurationProperty("Heartbeat", IsRequired = true, DefaultValue = "300000")]
        [LongValidator(MinValue = 1, MaxValue = 4294967295)]
        //配置属性
        public long Heartbeat
        {
            get
            {
                return (long)this["Heartbeat"];
            }
            set
            {
                this["Heartbeat"] = value;
            }
        }

        /// <summary>
        /// Not required, so the section loads without a ParamVals element, and the getter then
        /// returns an empty collection.
        /// </summary>
        [ConfigurationProperty("ParamVals", IsRequired = false, IsDefaultCollection = false)]
        //配置属性。用户键值
        public NameValueConfigurationCollection ParamVals
        {
            get
            {
                return (NameValueConfigurationCollection)this["ParamVals"];
            }
            set
            {
                this["ParamVals"] = value;
            }
        }
    }
}
