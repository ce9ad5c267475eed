/*
 * Defines the typed view of the application's custom configuration. DTUConfSection is a section
 * holding file identity, nested elements for serial, network, encryption, enterprise, heartbeat,
 * upload, user, alarm and model settings, and two keyed collections of business and cloud entries.
 * CommSection holds a serial element and free name/value pairs, and FileDialogSectionGroup groups
 * five dialog sections that share InitDir and FileName. Each property is a thin cast over the base
 * class's string-indexed value store, so the name in its ConfigurationProperty attribute is what
 * is read and written, and its validator runs when values are loaded or assigned. SETable holds
 * static lookup tables that turn stored codes into display text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using ElroTia.Properties;

namespace ElroTia.Config
{
    /// <summary>
    /// app.config中自定义配置节- Common
    /// </summary>
    public class DTUConfSection : ConfigurationSection
    {
        /// <summary>
        /// Optional attribute that falls back to "DTUParamConfig" when absent. The anchored pattern
        /// needs at least one character and rejects / : * ? " &lt; &gt; | and the comma anywhere in
        /// the value, so "DTU_a.cfg" passes while "a/b" or an empty value fails.
        /// </summary>
        [ConfigurationProperty("FileName", IsRequired = false, DefaultValue = "DTUParamConfig")]
        [RegexStringValidator("^[^\\/\\:\\*\\?\\\"\\<\\>\\|\\,]+$")]
        public string FileName
        {
            get { return (string)this["FileName"]; }
            set { this["FileName"] = value; }
        }

        /// <summary>
        /// Required, and limited to 0..65535, the range of an unsigned 16-bit number.
        /// </summary>
        [ConfigurationProperty("FileVer", IsRequired = true)]
        [IntegerValidator(MinValue = 0, MaxValue = 65535)]
        public int FileVer
        {
            get { return (int)this["FileVer"]; }
            set { this["FileVer"] = value; }
        }

        /// <summary>
        /// Uses SESerialSection, not the SerialSection used by CommSection; the two encode port,
        /// parity and stop bits differently.
        /// </summary>
        [ConfigurationProperty("Serial", IsRequired = true)]
        public SESerialSection Serial
        {
            get { return (SESerialSection)this["Serial"]; }
            set { this["Serial"] = value; }
        }

        [ConfigurationProperty("Network", IsRequired = true)]
        public NetworkSection Network
        {
            get { return (NetworkSection)this["Network"]; }
            set { this["Network"] = value; }
        }

        [ConfigurationProperty("Encrypt", IsRequired = true)]
        public EncryptSection Encrypt
        {
            get { return (EncryptSection)this["Encrypt"]; }
            set { this["Encrypt"] = value; }
        }

        [ConfigurationProperty("Enterprise", IsRequired = true)]
        public EnterpriseSection Enterprise
        {
            get { return (EnterpriseSection)this["Enterprise"]; }
            set { this["Enterprise"] = value; }
        }

        [ConfigurationProperty("HeartBeat", IsRequired = true)]
        public HeartBeatSection HeartBeat
        {
            get { return (HeartBeatSection)this["HeartBeat"]; }
            set { this["HeartBeat"] = value; }
        }

        [ConfigurationProperty("Upload", IsRequired = true)]
        public UploadSection Upload
        {
            get { return (UploadSection)this["Upload"]; }
            set { this["Upload"] = value; }
        }

        [ConfigurationProperty("User", IsRequired = true)]
        public UserSection User
        {
            get { return (UserSection)this["User"]; }
            set { this["User"] = value; }
        }

        [ConfigurationProperty("Alarm", IsRequired = true)]
        public AlarmSection Alarm
        {
            get { return (AlarmSection)this["Alarm"]; }
            set { this["Alarm"] = value; }
        }

        [ConfigurationProperty("Model", IsRequired = true)]
        public DTUModelSection Model
        {
            get { return (DTUModelSection)this["Model"]; }
            set { this["Model"] = value; }
        }

        /// <summary>
        /// Required but defaults to empty, and has no validator, so any text is accepted; the same
        /// holds for IP2.
        /// </summary>
        [ConfigurationProperty("IP1", IsRequired = true,DefaultValue="")]
        public String IP1
        {
            get { return (String)this["IP1"]; }
            set { this["IP1"] = value; }
        }

        [ConfigurationProperty("IP2", IsRequired = true, DefaultValue = "")]
        public String IP2
        {
            get { return (String)this["IP2"]; }
            set { this["IP2"] = value; }
        }

        /// <summary>
        /// RegexStringValidator tests the value with an unanchored match, so a value passes
        /// whenever it contains a 1 or a 2 somewhere; "1" and "2" pass, "3" fails.
        /// </summary>
        [ConfigurationProperty("Protocol", IsRequired = true, DefaultValue = "1")]
        [RegexStringValidator("[12]")]
        public String Protocol
        {
            get { return (String)this["Protocol"]; }
            set { this["Protocol"] = value; }
        }

        /// <summary>
        /// The pattern admits only values containing the digit 0, which is also the default.
        /// </summary>
        [ConfigurationProperty("DTUMode", IsRequired = true, DefaultValue = "0")]
        [RegexStringValidator("[0]")]
        public String DTUMode
        {
            get { return (String)this["DTUMode"]; }
            set { this["DTUMode"] = value; }
        }

        /// <summary>
        /// Has no setter: callers fetch the collection and change it in place through its
        /// Add/Remove/Clear methods, while the XML uses child elements named add, clear and remove.
        /// </summary>
        [ConfigurationProperty("DTUBusiness", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(DTUBusinessCollection),
            AddItemName = "add",
            ClearItemsName = "clear",
            RemoveItemName = "remove")]
        public DTUBusinessCollection DTUBusiness
        {
            get { return (DTUBusinessCollection)this["DTUBusiness"]; }
        }


        /// <summary>
        /// Only the add element name is declared here; entries are keyed by BusinessID, as in
        /// DTUBusiness.
        /// </summary>
        [ConfigurationProperty("DTUCloud", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(DTUCloudCollection), AddItemName = "add")]
        public DTUCloudCollection DTUCloud
        {
            get { return (DTUCloudCollection)this["DTUCloud"]; }
        }
    }

    /// <summary>
    /// app.config中自定义配置节- Common
    /// </summary>
    public class CommSection : ConfigurationSection
    {
        /// <summary>
        /// This serial element names its port in COM form, unlike the numeric port of
        /// SESerialSection.
        /// </summary>
        [ConfigurationProperty("Serial", IsRequired = true)]
        public SerialSection Serial
        {
            get { return (SerialSection)this["Serial"]; }
            set { this["Serial"] = value; }
        }

        /// <summary>
        /// The XML element read and written is "CommVals", although the property is called
        /// CommPairs.
        /// </summary>
        [ConfigurationProperty("CommVals", IsRequired =false, IsDefaultCollection = false)]
        public NameValueConfigurationCollection CommPairs
        {
            get { return (NameValueConfigurationCollection)this["CommVals"]; }
            set { this["CommVals"] = value; }
        }
    }

    public class SerialSection : ConfigurationElement
    {
        /// <summary>
        /// Anchored and case-sensitive: "COM1" and "COM12" pass, while "COM0", "COM01" and "com1"
        /// fail.
        /// </summary>
        [ConfigurationProperty("Port", IsRequired = false, DefaultValue = "COM1")]
        [RegexStringValidator("^COM[1-9][0-9]*$")]
        public String Port
        {
            get { return (String)this["Port"]; }
            set { this["Port"] = value; }
        }

        /// <summary>
        /// Unanchored alternation, so the check passes when the value contains one of the listed
        /// rates; the list matches the keys of SETable.s_dicBaud.
        /// </summary>
        [ConfigurationProperty("Baud", IsRequired = true, DefaultValue = "9600")]
        [RegexStringValidator("(9600|600|1200|2400|4800|19200|38400|57600|115200|256000)")]
        public String Baud
        {
            get { return (String)this["Baud"]; }
            set { this["Baud"] = value; }
        }

        /// <summary>
        /// Parity is a numeric code 0..4 here, whereas SESerialSection uses the letters N, O and E.
        /// </summary>
        [ConfigurationProperty("Parity", IsRequired = true, DefaultValue = "0")]
        [RegexStringValidator("[0-4]")]
        public String Parity
        {
            get { return (String)this["Parity"]; }
            set { this["Parity"] = value; }
        }

        [ConfigurationProperty("DataBits", IsRequired = true, DefaultValue = "8")]
        [RegexStringValidator("[78]")]
        public String DataBits
        {
            get { return (String)this["DataBits"]; }
            set { this["DataBits"] = value; }
        }
        /// <summary>
        /// Stop bits are a digit code 0..3 here, while SESerialSection accepts only 1 or 2.
        /// </summary>
        [ConfigurationProperty("StopBits", IsRequired = true, DefaultValue = "1")]
        [RegexStringValidator("[0-3]")]
        public String StopBits
        {
            get { return (String)this["StopBits"]; }
            set { this["StopBits"] = value; }
        }
    }

    /// <summary>
    /// Serial settings for DTUConfSection: the port is "1" or "2" rather than a COM name, parity is
    /// a letter, and the three timing values are integers checked against 0..65535.
    /// </summary>
    public class SESerialSection : ConfigurationElement
    {
        [ConfigurationProperty("Port", IsRequired = false, DefaultValue = "1")]
        [RegexStringValidator("[12]")]  //"1"和"2"
        public String Port
        {
            get { return (String)this["Port"]; }
            set { this["Port"] = value; }
        }

        [ConfigurationProperty("Baud", IsRequired = true, DefaultValue = "9600")]
        [RegexStringValidator("(9600|600|1200|2400|4800|19200|38400|57600|115200|256000)")]
        public String Baud
        {
            get { return (String)this["Baud"]; }
            set { this["Baud"] = value; }
        }

        /// <summary>
        /// The letters N, O and E line up with SETable.s_dicParity, whose byte keys 0x4e, 0x4f and
        /// 0x45 are the ASCII codes of those letters.
        /// </summary>
        [ConfigurationProperty("Parity", IsRequired = true, DefaultValue = "N")]
        [RegexStringValidator("[NOE]")]
        public String Parity
        {
            get { return (String)this["Parity"]; }
            set { this["Parity"] = value; }
        }

        /// <summary>
        /// Stored as the text "7" or "8"; SETable.s_dicBits is keyed by their ASCII codes 0x37 and
        /// 0x38.
        /// </summary>
        [ConfigurationProperty("DataBits", IsRequired = true, DefaultValue = "8")]
        [RegexStringValidator("[78]")]
        public String DataBits
        {
            get { return (String)this["DataBits"]; }
            set { this["DataBits"] = value; }
        }
        /// <summary>
        /// "1" or "2", whose ASCII codes 0x31 and 0x32 are the keys of SETable.s_dicStop.
        /// </summary>
        [ConfigurationProperty("StopBits", IsRequired = true, DefaultValue = "1")]
        [RegexStringValidator("[12]")]
        public String StopBits
        {
            get { return (String)this["StopBits"]; }
            set { this["StopBits"] = value; }
        }
        /// <summary>
        /// Integer attribute, default 500, accepted only within 0..65535.
        /// </summary>
        [ConfigurationProperty("ReplyTimeout", IsRequired = true, DefaultValue = "500")]
        [IntegerValidator(MinValue = 0, MaxValue = 65535)]
        public int ReplyTimeout
        {
            get { return (int)this["ReplyTimeout"]; }
            set { this["ReplyTimeout"] = value; }
        }
        /// <summary>
        /// Same 0..65535 range check as ReplyTimeout, with a default of 30.
        /// </summary>
        [ConfigurationProperty("CharTimeout", IsRequired = true, DefaultValue = "30")]
        [IntegerValidator(MinValue = 0, MaxValue = 65535)]
        public int CharTimeout
        {
            get { return (int)this["CharTimeout"]; }
            set { this["CharTimeout"] = value; }
        }
        /// <summary>
        /// Same 0..65535 range check, with a default of 10.
        /// </summary>
        [ConfigurationProperty("SendDelay", IsRequired = true, DefaultValue = "10")]
        [IntegerValidator(MinValue = 0, MaxValue = 65535)]
        public int SendDelay
        {
            get { return (int)this["SendDelay"]; }
            set { this["SendDelay"] = value; }
        }

    }

    /// <summary>
    /// Network choices are kept as one-character code strings and checked by pattern only.
    /// </summary>
    public class NetworkSection : ConfigurationElement
    {
        /// <summary>
        /// Accepts a digit 0..5 and defaults to 2; the display table SETable.s_dicNet has entries
        /// for 0, 2, 4 and 5 only.
        /// </summary>
        [ConfigurationProperty("NetType", IsRequired = true, DefaultValue = "2")]
        [RegexStringValidator("[0-5]")]
        public String NetType
        {
            get { return (String)this["NetType"]; }
            set { this["NetType"] = value; }
        }

        /// <summary>
        /// Accepts 1..3; SETable.s_dicMobile also has an entry for 0.
        /// </summary>
        [ConfigurationProperty("Carrier", IsRequired = true, DefaultValue = "1")]
        [RegexStringValidator("[1-3]")]
        public String Carrier
        {
            get { return (String)this["Carrier"]; }
            set { this["Carrier"] = value; }
        }
        /// <summary>
        /// 0 or 1, the same two keys as SETable.s_dicSim.
        /// </summary>
        [ConfigurationProperty("Sim", IsRequired = true, DefaultValue = "1")]
        [RegexStringValidator("[01]")]
        public String Sim
        {
            get { return (String)this["Sim"]; }
            set { this["Sim"] = value; }
        }
        /// <summary>
        /// Defaults to "cmnet" and has no validator.
        /// </summary>
        [ConfigurationProperty("APN", IsRequired = true, DefaultValue = "cmnet")]
        public String APN
        {
            get { return (String)this["APN"]; }
            set { this["APN"] = value; }
        }
        [ConfigurationProperty("APNUser", IsRequired = true, DefaultValue = "")]
        public String APNUser
        {
            get { return (String)this["APNUser"]; }
            set { this["APNUser"] = value; }
        }
        /// <summary>
        /// Kept as a plain attribute value with an empty default, just like APNUser.
        /// </summary>
        [ConfigurationProperty("APNPwd", IsRequired = true, DefaultValue = "")]
        public String APNPwd
        {
            get { return (String)this["APNPwd"]; }
            set { this["APNPwd"] = value; }
        }
    }



    public class EncryptSection : ConfigurationElement
    {
        /// <summary>
        /// Mode accepts values containing the digit 0, 1 or 2; EncryptText below takes any text.
        /// </summary>
        [ConfigurationProperty("Mode", IsRequired = true, DefaultValue = "0")]
        [RegexStringValidator("[012]")]
        public String Mode
        {
            get { return (String)this["Mode"]; }
            set { this["Mode"] = value; }
        }

        [ConfigurationProperty("EncryptText", IsRequired = true, DefaultValue = "")]
        public String EncryptText
        {
            get { return (String)this["EncryptText"]; }
            set { this["EncryptText"] = value; }
        }

    }

    public class EnterpriseSection : ConfigurationElement
    {
        /// <summary>
        /// Any text is accepted, and the default is empty.
        /// </summary>
        [ConfigurationProperty("Code", IsRequired = true, DefaultValue = "")]
        public String Code
        {
            get { return (String)this["Code"]; }
            set { this["Code"] = value; }
        }
    }

    public class HeartBeatSection : ConfigurationElement
    {
        /// <summary>
        /// Stored as a long so the upper bound can be 4294967295 (UInt32.MaxValue); values below
        /// 20000 are rejected, and the default is 60000.
        /// </summary>
        [ConfigurationProperty("HBSTime", IsRequired = true, DefaultValue = "60000")]
        [LongValidator(MinValue = 20000, MaxValue = 4294967295)]
        public long HBSTime
        {
            get { return (long)this["HBSTime"]; }
            set { this["HBSTime"] = value; }
        }
        /// <summary>
        /// Default is three space-separated tokens; there is no validator, so the format is not
        /// checked here.
        /// </summary>
        [ConfigurationProperty("HBSText", IsRequired = true, DefaultValue = "24 24 24")]
        public String HBSText
        {
            get { return (String)this["HBSText"]; }
            set { this["HBSText"] = value; }
        }
    }

    public class UploadSection : ConfigurationElement
    {
        /// <summary>
        /// The property is named UploadInternal but reads the attribute "Internal"; range
        /// 1..4294967295, default 600000.
        /// </summary>
        [ConfigurationProperty("Internal", IsRequired = true, DefaultValue = "600000")]
        [LongValidator(MinValue = 1, MaxValue = 4294967295)]
        public long UploadInternal
        {
            get { return (long)this["Internal"]; }
            set { this["Internal"] = value; }
        }
    }

    public class UserSection : ConfigurationElement
    {
        /// <summary>
        /// User and Pwd take any text and default to empty.
        /// </summary>
        [ConfigurationProperty("User", IsRequired = true, DefaultValue = "")]
        public String User
        {
            get { return (String)this["User"]; }
            set { this["User"] = value; }
        }
        [ConfigurationProperty("Pwd", IsRequired = true, DefaultValue = "")]
        public String Pwd
        {
            get { return (String)this["Pwd"]; }
            set { this["Pwd"] = value; }
        }

    }

    public class AlarmSection : ConfigurationElement
    {
        /// <summary>
        /// Free text with an empty default and no validator.
        /// </summary>
        [ConfigurationProperty("AlarmText", IsRequired = true, DefaultValue = "")]
        public String AlarmText
        {
            get { return (String)this["AlarmText"]; }
            set { this["AlarmText"] = value; }
        }
    }

    public class DTUModelSection : ConfigurationElement
    {
        /// <summary>
        /// Range 0..255, so the value fits in one byte.
        /// </summary>
        [ConfigurationProperty("MachineType", IsRequired = true, DefaultValue = "0")]
        [IntegerValidator(MinValue = 0, MaxValue = 255)]
        public int MachineType
        {
            get { return (int)this["MachineType"]; }
            set { this["MachineType"] = value; }
        }
    }



    /// <summary>
    /// Keyed collection of DTUBusinessElement entries, with the key taken from BusinessID.
    /// </summary>
    [ConfigurationCollection(typeof(DTUBusinessElement))]
    public class DTUBusinessCollection : ConfigurationElementCollection
    {
        public DTUBusinessCollection() { }

        public override ConfigurationElementCollectionType CollectionType
        {
            // AddRemoveClearMap lets the XML combine add, remove and clear directives within the
            // collection element.
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new DTUBusinessElement();
        }

        /// <summary>
        /// Two elements with the same BusinessID count as the same entry for lookup and removal.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((DTUBusinessElement)element).BusinessID;
        }

        public new DTUBusinessElement this[int index]
        {
            get
            {
                return (DTUBusinessElement)BaseGet(index);
            }
            // Removes any element already at the index first, so the new one takes that slot
            // instead of pushing the old one down.
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        /// <summary>
        /// Looks up by key, so the argument is matched against BusinessID even though it is called
        /// Name.
        /// </summary>
        public new DTUBusinessElement this[string Name]
        {
            get
            {
                return (DTUBusinessElement)BaseGet(Name);
            }
        }

        public int IndexOf(DTUBusinessElement ele)
        {
            return BaseIndexOf(ele);
        }

        public void Add(DTUBusinessElement ele)
        {
            BaseAdd(ele);
        }
        /// <summary>
        /// Routes every single-argument add, including the public Add, through throwIfExists =
        /// false, so adding a BusinessID that is already present does not raise the duplicate-key
        /// error.
        /// </summary>
        protected override void BaseAdd(ConfigurationElement element)
        {
            BaseAdd(element, false);
        }


        /// <summary>
        /// Checks membership first, so an element that is not in the collection is ignored;
        /// otherwise it removes the entry by its BusinessID key.
        /// </summary>
        public void Remove(DTUBusinessElement ele)
        {
            if (BaseIndexOf(ele) >= 0)
                BaseRemove(ele.BusinessID);
        }
        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        /// <summary>
        /// Removes by key, that is by BusinessID.
        /// </summary>
        public void Remove(string name)
        {
            BaseRemove(name);
        }

        public void Clear()
        {
            BaseClear();
        }
    }

    /// <summary>
    /// Keyed collection of DTUCloudElement entries; CollectionType is left at the base default, and
    /// the index accessor is read-only.
    /// </summary>
    [ConfigurationCollection(typeof(DTUCloudElement))]
    public class DTUCloudCollection : ConfigurationElementCollection
    {
        public DTUCloudCollection() { }
        protected override ConfigurationElement CreateNewElement()
        {
            return new DTUCloudElement();
        }

        /// <summary>
        /// Keyed by BusinessID, like DTUBusinessCollection.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((DTUCloudElement)element).BusinessID;
        }

        public new DTUCloudElement this[int index]
        {
            get
            {
                return (DTUCloudElement)BaseGet(index);
            }
        }


        public void Add(DTUCloudElement ele)
        {
            BaseAdd(ele);
        }
        /// <summary>
        /// Same throwIfExists = false routing as DTUBusinessCollection, so Add with an existing
        /// BusinessID does not raise the duplicate-key error.
        /// </summary>
        protected override void BaseAdd(ConfigurationElement element)
        {
            BaseAdd(element, false);
        }
    }

    /// <summary>
    /// One business entry; the parameterless constructor is what CreateNewElement uses when the
    /// collection builds entries.
    /// </summary>
    public class DTUBusinessElement : ConfigurationElement
    {
        public DTUBusinessElement() { }

        /// <summary>
        /// Argument order is English name, default name, then ID.
        /// </summary>
        public DTUBusinessElement(String strName_en, String strName_default, String strID)
        {
            Name_en = strName_en;
            Name_default = strName_default;
            BusinessID = strID;
        }

        [ConfigurationProperty("Name_en", IsRequired = true, DefaultValue = "")]
        public String Name_en
        {
            get { return (String)this["Name_en"]; }
            set { this["Name_en"] = value; }
        }

        [ConfigurationProperty("Name_default", IsRequired = true, DefaultValue = "")]
        public String Name_default
        {
            get { return (String)this["Name_default"]; }
            set { this["Name_default"] = value; }
        }

        /// <summary>
        /// IsKey makes this value the entry's identity within DTUBusinessCollection.
        /// </summary>
        [ConfigurationProperty("BusinessID", IsKey = true, IsRequired = true, DefaultValue = "")]
        public String BusinessID
        {
            get { return (String)this["BusinessID"]; }
            set { this["BusinessID"] = value; }
        }
    }

    /// <summary>
    /// One cloud entry with an IP address as well as the two names and the key.
    /// </summary>
    public class DTUCloudElement : ConfigurationElement
    {
        public DTUCloudElement() { }

        /// <summary>
        /// Argument order is IP, ID, English name, default name, which differs from
        /// DTUBusinessElement, so callers must follow this order.
        /// </summary>
        public DTUCloudElement(String strIP, String strID, String strName_en, String strName_default)
        {
            IP = strIP;
            Name_en = strName_en;
            Name_default = strName_default;
            BusinessID = strID;
        }

        [ConfigurationProperty("IP", IsRequired = true, DefaultValue = "")]
        public String IP
        {
            get { return (String)this["IP"]; }
            set { this["IP"] = value; }
        }

        [ConfigurationProperty("Name_en", IsRequired = true, DefaultValue = "")]
        public String Name_en
        {
            get { return (String)this["Name_en"]; }
            set { this["Name_en"] = value; }
        }

        [ConfigurationProperty("Name_default", IsRequired = true, DefaultValue = "")]
        public String Name_default
        {
            get { return (String)this["Name_default"]; }
            set { this["Name_default"] = value; }
        }

        /// <summary>
        /// IsKey makes this the identity used by DTUCloudCollection.
        /// </summary>
        [ConfigurationProperty("BusinessID", IsKey = true, IsRequired = true, DefaultValue = "")]
        public String BusinessID
        {
            get { return (String)this["BusinessID"]; }
            set { this["BusinessID"] = value; }
        }
    }


    /// <summary>
    /// app.config中自定义配置节- FileOpenAndSave
    /// </summary>
    public class FileDialogSectionGroup : ConfigurationSectionGroup
    {
        /// <summary>
        /// Each property fetches a section from Sections by name, so the group in the config file
        /// must declare sections named Open, OpenDTU, SaveAs, Import and Export.
        /// </summary>
        [ConfigurationProperty("Open", IsRequired = true)]
        public OpenSection Open
        {
            get { return (OpenSection)Sections["Open"]; }
        }

        [ConfigurationProperty("OpenDTU", IsRequired = true)]
        public OpenDTUSection OpenDTU
        {
            get { return (OpenDTUSection)Sections["OpenDTU"]; }
        }

        [ConfigurationProperty("SaveAs", IsRequired = true)]
        public SaveAsSection SaveAs
        {
            get { return (SaveAsSection)Sections["SaveAs"]; }
        }

        [ConfigurationProperty("Import", IsRequired = true)]
        public ImportSection Import
        {
            get { return (ImportSection)Sections["Import"]; }
        }

        [ConfigurationProperty("Export", IsRequired = true)]
        public ExportSection Export
        {
            get { return (ExportSection)Sections["Export"]; }
        }
    }

    /// <summary>
    /// Shared attributes for the dialog sections; each concrete subclass adds nothing.
    /// </summary>
    public abstract class DialogSection : ConfigurationSection
    {
        /// <summary>
        /// An optional drive prefix such as "C:\" may be followed by any characters other than :
        /// * ? " &lt; &gt; | and the comma, so either separator passes: "D:\cfg\dtu", "/home/cfg".
        /// The default "." means a relative directory.
        /// </summary>
        [ConfigurationProperty("InitDir", IsRequired = true, DefaultValue = ".")]
        [RegexStringValidator("^([a-zA-Z]:\\\\)?[^\\:\\*\\?\\\"\\<\\>\\|\\,]*$")]
        public String InitDir
        {
            get { return (String)this["InitDir"]; }
            set { this["InitDir"] = value; }
        }

        /// <summary>
        /// Uses the same excluded characters as DTUConfSection.FileName, but with * instead of +,
        /// so an empty value is allowed.
        /// </summary>
        [ConfigurationProperty("FileName", IsRequired = false, DefaultValue = "")]
        [RegexStringValidator("^[^\\/\\:\\*\\?\\\"\\<\\>\\|\\,]*$")]
        public String FileName
        {
            get { return (String)this["FileName"]; }
            set { this["FileName"] = value; }
        }
    }

    /// <summary>
    /// These empty subclasses give each dialog its own section type while all of them share
    /// DialogSection's attributes.
    /// </summary>
    public class OpenSection : DialogSection { }

    public class OpenDTUSection : DialogSection { }

    public class SaveAsSection : DialogSection { }

    public class ImportSection : DialogSection { }

    public class ExportSection : DialogSection { }

    /// <summary>
    /// Static lookup tables that map stored codes to display strings; some strings come from
    /// Resources, the rest are literals.
    /// </summary>
    internal sealed class SETable
    {
        /// <summary>
        /// Keys 0, 2, 4 and 5 only; 0 maps to the resource text used for an unknown network.
        /// </summary>
        public static Dictionary<Byte, String> s_dicNet = new Dictionary<byte, String>
                                { 
                                    {0, Resources.ParamNetUnknown},{2,"2G"},{4,"4G"},{5,"WAN"}};

        /// <summary>
        /// Keys 0..3; 0 reuses the same unknown-network text as s_dicNet.
        /// </summary>
        public static Dictionary<Byte, String> s_dicMobile = new Dictionary<byte, String>
                                { 
                                    {0, Resources.ParamNetUnknown},{1,Resources.ParamMobileYD}
                                    ,{2,Resources.ParamMobileLT},{3,Resources.ParamMobileDX}};

        public static Dictionary<Byte, String> s_dicSim = new Dictionary<byte, String>
                                { 
                                    {0, Resources.ParamSimCommon},{1,Resources.ParamSimThing}};

        public static Dictionary<Byte, String> s_dicGPS = new Dictionary<byte, String>
                                { 
                                    {0, Resources.ParamGpsOff},{1,Resources.ParamGpsOn}};

        /// <summary>
        /// Keyed by the numeric rate, with the same ten rates the Baud validators accept.
        /// </summary>
        public static Dictionary<UInt32, String> s_dicBaud = new Dictionary<UInt32, String>
                                { 
                                    {9600, "9600"},{600, "600"},{1200, "1200"},{2400, "2400"},{4800, "4800"},
                                    {19200, "19200"},{38400, "38400"},{57600, "57600"},{115200, "115200"},{256000, "256000"}};

        /// <summary>
        /// Keys are ASCII codes of the letters N, E and O, so a byte received as a character maps
        /// straight to its name.
        /// </summary>
        public static Dictionary<Byte, String> s_dicParity = new Dictionary<byte, String>
                                { 
                                    {0x4e, "None"},{0x45, "Even"},{0x4f, "Odd"}};

        /// <summary>
        /// Keys are the ASCII codes of '8' and '7'.
        /// </summary>
        public static Dictionary<Byte, String> s_dicBits = new Dictionary<byte, String>
                                { 
                                    {0x38, "8"},{0x37, "7"}};

        /// <summary>
        /// Keys are the ASCII codes of '1' and '2'.
        /// </summary>
        public static Dictionary<Byte, String> s_dicStop = new Dictionary<byte, String>
                                { 
                                    {0x31, "1"},{0x32, "2"}};
    }
}
