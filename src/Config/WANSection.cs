/*
 * Exposes four string settings, IP, Mask, GW and DNS, as required attributes of a configuration
 * element. Each property reads and writes the base element's value store under the same key as its
 * attribute name.
 */
using System.Configuration;

namespace ElroTia.Config
{
    /// <summary>
    /// A nested element under ParamConf's WAN property, not a standalone section.
    /// </summary>
    public class WANSection : ConfigurationElement
    {
        /// <summary>
        /// The key in the attribute must match the one used in the getter and setter, or the
        /// property reads and writes a different entry.
        /// </summary>
        [ConfigurationProperty("IP", IsRequired = true, DefaultValue = "0.0.0.0")]
        //配置属性
        public string IP
        {
            get
            {
                return this["IP"].ToString();
            }
            set
            {
                this["IP"] = value;
            }
        }

        [ConfigurationProperty("Mask", IsRequired = true, DefaultValue = "0.0.0.0")]
        //配置属性
        public string Mask
        {
            get
            {
                return this["Mask"].ToString();
            }
            set
            {
                this["Mask"] = value;
            }
        }

        [ConfigurationProperty("GW", IsRequired = true, DefaultValue = "0.0.0.0")]
        //配置属性
        public string GW
        {
            get
            {
                return this["GW"].ToString();
            }
            set
            {
                this["GW"] = value;
            }
        }

        [ConfigurationProperty("DNS", IsRequired = true, DefaultValue = "0.0.0.0")]
        //配置属性
        public string DNS
        {
            get
            {
                return this["DNS"].ToString();
            }
            set
            {
                this["DNS"] = value;
            }
        }
    }
}
