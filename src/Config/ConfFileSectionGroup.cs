/*
 * Groups the DataConf, ParamConf and DTUConf sections and exposes each one by looking it up by
 * name in the group's Sections collection.
 */
using System.Configuration;

namespace ElroTia.Config
{
    //配置文件的节组
    public class ConfFileSectionGroup : ConfigurationSectionGroup
    {
        [ConfigurationProperty("DataConf", IsRequired=true)]
        //节组下的子节
        public DataConfSection DataConf
        {
            get
            {
                // The cast expects the section registered under this name to be a DataConfSection.
                // A section of another type throws InvalidCastException here.
                return (DataConfSection)Sections["DataConf"];
            }
        }

        [ConfigurationProperty("ParamConf", IsRequired=true)]
        //节组下的子节
        public ParamConfSection ParamConf
        {
            get
            {
                return (ParamConfSection)Sections["ParamConf"];
            }
        }

        [ConfigurationProperty("DTUConf", IsRequired = true)]
        //节组下的子节
        public DTUConfSection DTUConf
        {
            get
            {
                return (DTUConfSection)Sections["DTUConf"];
            }
        }
    }
}
