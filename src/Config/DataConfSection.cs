/*
 * Maps the data configuration section: a file name, a version number and an optional collection of
 * user name-value pairs, all read and written through the element indexer.
 */
using System.Configuration;

namespace ElroTia.Config
{
    //数据配置文件的配置节
    public class DataConfSection : ConfigurationSection
    {
        /// <summary>
        /// The pattern needs at least one character and rejects slash, colon, asterisk, question
        /// mark, double quote, angle brackets, pipe and comma.
        /// </summary>
        [ConfigurationProperty("FileName", IsRequired=true, DefaultValue="DataConfig")]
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

        /// <summary>
        /// Required with no default, so a missing attribute is an error, and a present value must
        /// lie between 0 and 65535.
        /// </summary>
        [ConfigurationProperty("FileVer", IsRequired=true)]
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

        [ConfigurationProperty("DataVals", IsRequired=false, IsDefaultCollection=false)]
        //配置属性。用户键值
        public NameValueConfigurationCollection DataVals
        {
            get
            {
                return (NameValueConfigurationCollection)this["DataVals"];
            }
            set
            {
                this["DataVals"] = value;
            }
        }
    }
}
