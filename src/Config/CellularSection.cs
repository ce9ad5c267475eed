/*
 * Binds the Company, Sim and APN attributes of one configuration element to string properties,
 * each getter reading the indexed value and converting it with ToString.
 */
using System.Configuration;

namespace ElroTia.Config
{
    public class CellularSection : ConfigurationElement
    {
        /// <summary>
        /// The validator pattern is not anchored, so any value that contains a digit from 0 to 3
        /// passes. The default "1" must also satisfy it.
        /// </summary>
        [ConfigurationProperty("Company", IsRequired = true, DefaultValue = "1")]
        [RegexStringValidator("[0-3]")]
        //配置属性
        public string Company
        {
            get
            {
                return this["Company"].ToString();
            }
            set
            {
                this["Company"] = value;
            }
        }

        [ConfigurationProperty("Sim", IsRequired = true, DefaultValue = "0")]
        [RegexStringValidator("[01]")]
        //配置属性
        public string Sim
        {
            get
            {
                return this["Sim"].ToString();
            }
            set
            {
                this["Sim"] = value;
            }
        }

        [ConfigurationProperty("APN", IsRequired = true, DefaultValue = "cmnet")]
        //配置属性
        public string APN
        {
            get
            {
                return this["APN"].ToString();
            }
            set
            {
                this["APN"] = value;
            }
        }
    }
}
