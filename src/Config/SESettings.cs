/*
 * Exposes the executable's configuration file as typed properties through one shared instance. A
 * single Configuration object, opened once when the type is first used, backs every property.
 * Section properties look up the ConfFileGroup and FileDialogGroup section groups and the
 * top-level Comm section again on each call. Value properties turn the stored strings into
 * numbers, enums or bytes. Their getters catch any failure, log it to the console and return a
 * fallback of their own, while setters write straight into the in-memory sections with no catch.
 * Nothing reaches disk until Save is called.
 */
using System;
using System.Linq;
using System.Configuration;
using System.IO.Ports;
using System.Windows.Forms;
namespace ElroTia.Config
{
    /// <summary>
    /// No constructor is declared, so the default public one exists, but every instance reads and
    /// writes the same static config, so a second instance would see and change the same data as
    /// Default.
    /// </summary>
    sealed class SESettings
    {
        /// <summary>
        /// Default is the instance callers share; it is built once with the type and never
        /// replaced.
        /// </summary>
        public static SESettings Default
        {
            get
            {
                return defaultinstance;
            }
        }
        /// <summary>
        /// Static initializers run in textual order, so this instance is created before config is
        /// opened; that order is harmless because constructing SESettings reads nothing from
        /// config.
        /// </summary>
        private static SESettings defaultinstance
            = new SESettings();
        /// <summary>
        /// ConfigurationUserLevel.None selects the configuration file of the running executable
        /// rather than a per-user file. Every getter, setter and Save use this one object, so a
        /// value set through a setter is returned by later getters in the same run even before it
        /// is saved. If opening fails, the type initializer throws and no member of SESettings can
        /// be used.
        /// </summary>
        private static Configuration config
            = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        public DataConfSection Conf_DataConf
        {
            get
            {
                // The group and section are looked up on every access and not cached. A missing
                // group or a section of another type makes this property throw; the value getters
                // below catch that and fall back, while the setters pass it on.
                return (DataConfSection)(((ConfFileSectionGroup)config.SectionGroups["ConfFileGroup"]).DataConf);
            }
        }

        public ParamConfSection Conf_ParamConf
        {
            get
            {
                return (ParamConfSection)(((ConfFileSectionGroup)config.SectionGroups["ConfFileGroup"]).ParamConf);
            }
        }

        public CellularSection Param_Celluar
        {
            get
            {
                // The name is spelled as it stands. Company, Sim and APN read through it, so all
                // three depend on Conf_ParamConf resolving first.
                return Conf_ParamConf.Cellular;
            }
        }

        public WANSection Param_WAN
        {
            get
            {
                // IP, Mask, GW and DNS all read and write through this WAN section of ParamConf.
                return Conf_ParamConf.WAN;
            }
        }

        public DTUConfSection Conf_DTUConf
        {
            get
            {
                return (DTUConfSection)(((ConfFileSectionGroup)config.SectionGroups["ConfFileGroup"]).DTUConf);
            }
        }

        public SESerialSection DTU_Serial
        {
            get
            {
                // This is the serial section inside DTUConf, used by the DTU* serial properties.
                // It is separate from Comm_Serial, which holds the port values read by SPort and
                // the Serial* properties.
                return Conf_DTUConf.Serial;
            }
        }

        public NetworkSection DTU_Network
        {
            get
            {
                return Conf_DTUConf.Network;
            }
        }

        public EncryptSection DTU_Encrypt
        {
            get
            {
                return Conf_DTUConf.Encrypt;
            }
        }

        public EnterpriseSection DTU_Enterprise
        {
            get
            {
                return Conf_DTUConf.Enterprise;
            }
        }

        public HeartBeatSection DTU_HeartBeat
        {
            get
            {
                return Conf_DTUConf.HeartBeat;
            }
        }

        public UploadSection DTU_Upload
        {
            get
            {
                return Conf_DTUConf.Upload;
            }
        }

        public UserSection DTU_User
        {
            get
            {
                return Conf_DTUConf.User;
            }
        }

        public AlarmSection DTU_Alarm
        {
            get
            {
                return Conf_DTUConf.Alarm;
            }
        }

        public DTUModelSection DTU_Model
        {
            get
            {
                return Conf_DTUConf.Model;
            }
        }

        public DTUBusinessCollection DTUBusiness
        {
            get {
                try {
                    // Unlike the other section properties, failures here are caught: a missing
                    // group or collection is logged and null is returned, so callers must check
                    // for null before enumerating.
                    return Conf_DTUConf.DTUBusiness;
                }
                catch (Exception ex) {
                    Console.WriteLine("DTU Business: " + ex.Message);
                    return null;
                }
            }
        }

        public DTUCloudCollection DTUCloud
        {
            get {
                try {
                    // Follows the same rule as DTUBusiness: on any failure it logs and returns
                    // null instead of throwing.
                    return Conf_DTUConf.DTUCloud;
                }
                catch (Exception ex) {
                    Console.WriteLine("DTU Cloud: " + ex.Message);
                    return null;
                }
            }
        }

        public CommSection Comm
        {
            get
            {
                // Comm is a top-level section and not part of a group, so it is fetched by name
                // with GetSection, which yields null when the section is not declared.
                return (CommSection)config.GetSection("Comm");
            }
        }

        public SerialSection Comm_Serial
        {
            get
            {
                // SPort, SerialBaud, SerialParity, SerialDBits and SerialSBits all go through this
                // property, so a missing Comm section makes all their getters use fallbacks and
                // their setters throw.
                return (SerialSection)((CommSection)config.GetSection("Comm")).Serial;
            }
        }

        public OpenSection Dialog_Open
        {
            get
            {
                // The five dialog sections (Open, OpenDTU, SaveAs, Import, Export) live in
                // FileDialogGroup, and each keeps its own starting folder and file name.
                return (OpenSection)((FileDialogSectionGroup)config.SectionGroups["FileDialogGroup"]).Open;
            }
        }

        public OpenDTUSection Dialog_OpenDTU
        {
            get
            {
                return (OpenDTUSection)((FileDialogSectionGroup)config.SectionGroups["FileDialogGroup"]).OpenDTU;
            }
        }
        public SaveAsSection Dialog_SaveAs
        {
            get
            {
                return ((FileDialogSectionGroup)config.SectionGroups["FileDialogGroup"]).SaveAs;
            }
        }

        public ImportSection Dialog_Import
        {
            get
            {
                return ((FileDialogSectionGroup)config.SectionGroups["FileDialogGroup"]).Import;
            }
        }

        public ExportSection Dialog_Export
        {
            get
            {
                return ((FileDialogSectionGroup)config.SectionGroups["FileDialogGroup"]).Export;
            }
        }

        public string Lang
        {
            get
            {
                try {
                    // A missing Language key makes the Settings indexer return null, so reading
                    // Value throws and the catch returns "zh-Hans".
                    return config.AppSettings.Settings["Language"].Value.ToString(); }
                catch (Exception ex) {
                    Console.WriteLine("Lang: " + ex.Message);
                    return "zh-Hans"; }
            }
            set
            {
                // The AllKeys check chooses between updating and adding, so the key is never added
                // twice; the new value stays in memory until Save.
                if (config.AppSettings.Settings.AllKeys.Contains("Language")) {
                    config.AppSettings.Settings["Language"].Value = value; }
                else {
                    config.AppSettings.Settings.Add("Language", value); }
            }
        }

        public string SPort
        {
            get
            {
                try {
                    // Falls back to "COM1" when the Comm section or its Serial part cannot be
                    // read; the setter has no catch, so the same missing section throws from it.
                    return Comm_Serial.Port; }
                catch (Exception ex) {
                    Console.WriteLine("SPort: " + ex.Message);
                    return "COM1"; }
            }
            set
            {
                Comm_Serial.Port = value;
            }
        }

        public int SerialBaud
        {
            get
            {
                try {
                    // The baud rate is stored as text: "115200" reads as 115200, while empty or
                    // non-numeric text falls back to 9600.
                    return int.Parse(Comm_Serial.Baud); }
                catch (Exception ex) {
                    Console.WriteLine("SerialBaud: " + ex.Message);
                    return 9600; }
            }
            set
            {
                // Writes the decimal text of the number, which the getter's int.Parse reads back
                // unchanged.
                Comm_Serial.Baud = value.ToString();
            }
        }

        public Parity SerialParity
        {
            get
            {
                try {
                    // The value is stored as the enum's integer, not its name: Parity.Even is
                    // saved as "2" by the setter and read back through this cast, while a name
                    // such as "Even" fails int.Parse and gives Parity.None.
                    return (Parity)int.Parse(Comm_Serial.Parity); }
                catch (Exception ex) {
                    Console.WriteLine("SerialParity: " + ex.Message);
                    return Parity.None; }
            }
            set
            {
                Comm_Serial.Parity = ((int)value).ToString();
            }
        }

        public int SerialDBits
        {
            get
            {
                try {
                    return int.Parse(Comm_Serial.DataBits); }
                catch (Exception ex) {
                    Console.WriteLine("SerialDBits: " + ex.Message);
                    return 8; }
            }
            set
            {
                Comm_Serial.DataBits = value.ToString();
            }
        }

        public StopBits SerialSBits
        {
            get
            {
                try {
                    // Uses the same integer scheme as SerialParity, so StopBits.Two is saved and
                    // read as "2"; unparsable text falls back to StopBits.One.
                    return (StopBits)int.Parse(Comm_Serial.StopBits); }
                catch (Exception ex) {
                    Console.WriteLine("SerialSBits: " + ex.Message);
                    return StopBits.One; }
            }
            set
            {
                Comm_Serial.StopBits = ((int)value).ToString();
            }
        }

        public string DFName
        {
            get
            {
                try {
                    // This property and DFVer are read-only, so the data file name and version can
                    // only be changed in the configuration file itself.
                    return Conf_DataConf.FileName; }
                catch (Exception ex) {
                    Console.WriteLine("DFName: " + ex.Message);
                    return "EDataConfig"; }
            }
        }

        public UInt16 DFVer
        {
            get
            {
                try {
                    return (UInt16)Conf_DataConf.FileVer; }
                catch (Exception ex) {
                    Console.WriteLine("DFVer: " + ex.Message);
                    return 1; }
            }
        }

        public uint ItemFreq
        {
            get
            {
                try {
                    // Reads one named entry from the DataVals collection. A missing entry, an
                    // unparsable value or a negative number, which uint.Parse rejects with
                    // OverflowException, all give 60000.
                    return uint.Parse(Conf_DataConf.DataVals["ItemFreq"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("ItemFreq: " + ex.Message);
                    return 60000; }
            }
        }

        public uint ItemFreqMin
        {
            get
            {
                try {
                    // Falls back to the same 60000 as ItemFreq, so with both entries missing the
                    // minimum and the default frequency are equal.
                    return uint.Parse(Conf_DataConf.DataVals["ItemFreqMin"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("ItemFreqMin: " + ex.Message);
                    return 60000; }
            }
        }

        public uint SEIRLimitCnt
        {
            get
            {
                try {
                    // SEIRLimitCnt and EZIRLimitCnt follow the ItemFreq pattern with their own
                    // fallbacks, 200 and 2000.
                    return uint.Parse(Conf_DataConf.DataVals["SEIRLimitCnt"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("SEIRLimitCnt: " + ex.Message);
                    return 200; }
            }
        }

        public uint EZIRLimitCnt
        {
            get
            {
                try {
                    return uint.Parse(Conf_DataConf.DataVals["EZIRLimitCnt"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("EZIRLimitCnt: " + ex.Message);
                    return 2000; }
            }
        }

        public int SEMaxSize
        {
            get
            {
                try {
                    // SEMaxSize and EZMaxSize parse as int, so unlike the uint entries above, a
                    // negative value parses without error and is returned as it is.
                    return int.Parse(Conf_DataConf.DataVals["SEMaxSize"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("SEMaxSize: " + ex.Message);
                    return 51200; }
            }
        }

        public int EZMaxSize
        {
            get
            {
                try {
                    return int.Parse(Conf_DataConf.DataVals["EZMaxSize"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("EZMaxSize: " + ex.Message);
                    return 1024000; }
            }
        }

        public string PFName
        {
            get
            {
                try {
                    return Conf_ParamConf.FileName; }
                catch (Exception ex) {
                    Console.WriteLine("PFName: " + ex.Message);
                    return "EParamConfig"; }
            }
        }

        public UInt16 PFVer
        {
            get
            {
                try {
                    // Read-only like PFName; when the ParamConf section cannot be read, the
                    // version falls back to 3.
                    return (UInt16)Conf_ParamConf.FileVer; }
                catch (Exception ex) {
                    Console.WriteLine("PFVer: " + ex.Message);
                    return 3; }
            }
        }

        public string Cloud
        {
            get
            {
                try {
                    // Returns an empty string when the section is unavailable, so callers cannot
                    // tell a missing section from a stored empty value.
                    return Conf_ParamConf.Cloud; }
                catch (Exception ex) {
                    Console.WriteLine("Cloud: " + ex.Message);
                    return ""; }
            }
            set
            {
                Conf_ParamConf.Cloud = value;
            }
        }

        public byte NetType
        {
            get
            {
                try {
                    // byte.Parse accepts only 0 to 255: "256" or "-1" throw OverflowException and
                    // the getter returns 2.
                    return byte.Parse(Conf_ParamConf.NetType); }
                catch (Exception ex) {
                    Console.WriteLine("NetType: " + ex.Message);
                    return 2; }
            }
            set
            {
                Conf_ParamConf.NetType = value.ToString();
            }
        }



        public byte Company
        {
            get
            {
                try {
                    // Reads the Cellular section of ParamConf through Param_Celluar and falls back
                    // to 1 on a missing section or unparsable text.
                    return byte.Parse(Param_Celluar.Company); }
                catch (Exception ex) {
                    Console.WriteLine("Company: " + ex.Message);
                    return 1; }
            }
            set
            {
                Param_Celluar.Company = value.ToString();
            }
        }

        public byte Sim
        {
            get
            {
                try {
                    return byte.Parse(Param_Celluar.Sim); }
                catch (Exception ex) {
                    Console.WriteLine("Sim: " + ex.Message);
                    return 0; }
            }
            set
            {
                // Stores the byte as decimal text, matching the byte.Parse in the getter.
                Param_Celluar.Sim = value.ToString();
            }
        }

        public string APN
        {
            get
            {
                try {
                    return Param_Celluar.APN; }
                catch (Exception ex) {
                    Console.WriteLine("APN: " + ex.Message);
                    return "cmnet"; }
            }
            set
            {
                Param_Celluar.APN = value;
            }
        }

        public string IP
        {
            get
            {
                try {
                    return Param_WAN.IP; }
                catch (Exception ex) {
                    Console.WriteLine("IP: " + ex.Message);
                    return "0.0.0.0"; }
            }
            set
            {
                Param_WAN.IP = value;
            }
        }

        public string Mask
        {
            get
            {
                try {
                    return Param_WAN.Mask; }
                catch (Exception ex) {
                    Console.WriteLine("Mask: " + ex.Message);
                    return "0.0.0.0"; }
            }
            set
            {
                Param_WAN.Mask = value;
            }
        }

        public string GW
        {
            get
            {
                try {
                    return Param_WAN.GW; }
                catch (Exception ex) {
                    Console.WriteLine("GW: " + ex.Message);
                    return "0.0.0.0"; }
            }
            set
            {
                Param_WAN.GW = value;
            }
        }

        public string DNS
        {
            get
            {
                try {
                    return Param_WAN.DNS; }
                catch (Exception ex) {
                    Console.WriteLine("DNS: " + ex.Message);
                    return "0.0.0.0"; }
            }
            set
            {
                Param_WAN.DNS = value;
            }
        }

        public byte GPS
        {
            get
            {
                try {
                    // Stored as decimal text like NetType; unparsable or out-of-range text gives
                    // 0.
                    return byte.Parse(Conf_ParamConf.GPS); }
                catch (Exception ex) {
                    Console.WriteLine("GPS: " + ex.Message);
                    return 0; }
            }
            set
            {
                Conf_ParamConf.GPS = value.ToString();
            }
        }

        public UInt32 GPSTime
        {
            get
            {
                try {
                    // Unlike the text-based fields, GPSTime and Heartbeat are cast from the
                    // section's own value, and their setters assign the uint directly with no
                    // string conversion.
                    return (UInt32)Conf_ParamConf.GPSTime; }
                catch (Exception ex) {
                    Console.WriteLine("GPSTime: " + ex.Message);
                    return 60000; }
            }
            set
            {
                Conf_ParamConf.GPSTime = value;
            }
        }

        public UInt32 Heartbeat
        {
            get
            {
                try {
                    return (UInt32)Conf_ParamConf.Heartbeat; }
                catch (Exception ex) {
                    Console.WriteLine("Heartbeat: " + ex.Message);
                    return 300000; }
            }
            set
            {
                Conf_ParamConf.Heartbeat = value;
            }
        }

        public string DTUFName
        {
            get
            {
                try {
                    // DTUFName and DTUFVer are read-only; the fallbacks are "DTUParamConfig" and
                    // 4.
                    return Conf_DTUConf.FileName; }
                catch (Exception ex) {
                    Console.WriteLine("DTUFName: " + ex.Message);
                    return "DTUParamConfig"; }
            }
        }

        public UInt16 DTUFVer
        {
            get
            {
                try {
                    return (UInt16)Conf_DTUConf.FileVer; }
                catch (Exception ex) {
                    Console.WriteLine("DTUFVer: " + ex.Message);
                    return 4; }
            }
        }

        public string DTUIP1
        {
            get
            {
                try {
                    // DTUIP1 and DTUIP2 are plain strings that fall back to empty when DTUConf
                    // cannot be read.
                    return Conf_DTUConf.IP1; }
                catch (Exception ex) {
                    Console.WriteLine("DTUIP1: " + ex.Message);
                    return ""; }
            }
            set
            {
                Conf_DTUConf.IP1 = value;
            }
        }

        public string DTUIP2
        {
            get
            {
                try {
                    return Conf_DTUConf.IP2; }
                catch (Exception ex) {
                    Console.WriteLine("DTUIP2: " + ex.Message);
                    return ""; }
            }
            set
            {
                Conf_DTUConf.IP2 = value;
            }
        }

        public byte DTUProto
        {
            get
            {
                try {
                    // DTUProto and DTUMode are decimal text in DTUConf, parsed as byte with
                    // fallbacks 1 and 0.
                    return byte.Parse(Conf_DTUConf.Protocol); }
                catch (Exception ex) {
                    Console.WriteLine("DTUProto: " + ex.Message);
                    return 1; }
            }
            set
            {
                Conf_DTUConf.Protocol = value.ToString();
            }
        }

        public byte DTUMode
        {
            get
            {
                try {
                    return byte.Parse(Conf_DTUConf.DTUMode); }
                catch (Exception ex) {
                    Console.WriteLine("DTUMode: " + ex.Message);
                    return 0; }
            }
            set
            {
                Conf_DTUConf.DTUMode = value.ToString();
            }
        }

        public byte DTUSPort
        {
            get
            {
                try {
                    // Here the port is a number stored as text, unlike SPort's port name: "2"
                    // reads as 2, while "COM2" fails byte.Parse and gives 1.
                    return byte.Parse(DTU_Serial.Port); }
                catch (Exception ex) {
                    Console.WriteLine("DTUSPort: " + ex.Message);
                    return 1; }
            }
            set
            {
                DTU_Serial.Port = value.ToString();
            }
        }

        public UInt32 DTUBaud
        {
            get
            {
                try {
                    // UInt32.Parse rejects negative or oversized text, and the getter then returns
                    // 9600.
                    return UInt32.Parse(DTU_Serial.Baud); }
                catch (Exception ex) {
                    Console.WriteLine("DTUBaud: " + ex.Message);
                    return 9600; }
            }
            set
            {
                DTU_Serial.Baud = value.ToString();
            }
        }

        public byte DTUParity
        {
            get
            {
                try {
                    // The value is kept as a single character and read back as its character code.
                    // Only the first character counts, so "7" and "7x" both give 55 (0x37). An
                    // empty string makes the [0] index throw, and a character code above 255 makes
                    // Convert.ToByte throw; both cases use the fallback.
                    return Convert.ToByte(DTU_Serial.Parity.ToCharArray()[0]); }
                catch (Exception ex) {
                    Console.WriteLine("DTUParity: " + ex.Message);
                    return 0x4E; }
            }
            set
            {
                // The setter turns the byte back into one character, so (char)55 writes "7", and
                // any byte written here reads back unchanged through the getter.
                DTU_Serial.Parity = ((char)value).ToString();
            }
        }

        public byte DTUDBits
        {
            get
            {
                try {
                    // DTUDBits uses the same one-character code scheme as DTUParity, not the
                    // decimal text used by SerialDBits.
                    return Convert.ToByte(DTU_Serial.DataBits.ToCharArray()[0]); }
                catch (Exception ex) {
                    Console.WriteLine("DTUDBits: " + ex.Message);
                    return 0x38; }
            }
            set
            {
                DTU_Serial.DataBits = ((char)value).ToString();
            }
        }

        public byte DTUSBits
        {
            get
            {
                try {
                    // DTUSBits also stores a character code, unlike SerialSBits, which stores the
                    // StopBits enum's integer.
                    return Convert.ToByte(DTU_Serial.StopBits.ToCharArray()[0]); }
                catch (Exception ex) {
                    Console.WriteLine("DTUSBits: " + ex.Message);
                    return 0x31; }
            }
            set
            {
                DTU_Serial.StopBits = ((char)value).ToString();
            }
        }

        public ushort DTURpyTimeout
        {
            get
            {
                try {
                    // Convert.ToUInt16 throws on a value outside 0 to 65535, and the getter then
                    // returns 500; DTUChTimeout and DTUSndDelay use the same conversion with
                    // fallbacks 30 and 10.
                    return Convert.ToUInt16(DTU_Serial.ReplyTimeout); }
                catch (Exception ex) {
                    Console.WriteLine("DTURpyTimeout: " + ex.Message);
                    return 500; }
            }
            set
            {
                DTU_Serial.ReplyTimeout = value;
            }
        }

        public ushort DTUChTimeout
        {
            get
            {
                try {
                    return Convert.ToUInt16(DTU_Serial.CharTimeout); }
                catch (Exception ex) {
                    Console.WriteLine("DTUChTimeout: " + ex.Message);
                    return 30; }
            }
            set
            {
                DTU_Serial.CharTimeout = value;
            }
        }

        public ushort DTUSndDelay
        {
            get
            {
                try {
                    return Convert.ToUInt16(DTU_Serial.SendDelay); }
                catch (Exception ex) {
                    Console.WriteLine("DTUSndDelay: " + ex.Message);
                    return 10; }
            }
            set
            {
                DTU_Serial.SendDelay = value;
            }
        }

        public byte DTUNetType
        {
            get
            {
                try {
                    // This value is kept in DTUConf's Network section, apart from NetType in
                    // ParamConf; both fall back to 2 but are stored and changed independently.
                    return byte.Parse(DTU_Network.NetType); }
                catch (Exception ex) {
                    Console.WriteLine("DTUNetType: " + ex.Message);
                    return 2; }
            }
            set
            {
                DTU_Network.NetType = value.ToString();
            }
        }

        public byte DTUCarrier
        {
            get
            {
                try {
                    // DTUCarrier and DTUSim parse decimal text from the Network section, with
                    // fallbacks 1 and 0.
                    return byte.Parse(DTU_Network.Carrier); }
                catch (Exception ex) {
                    Console.WriteLine("DTUCarrier: " + ex.Message);
                    return 1; }
            }
            set
            {
                DTU_Network.Carrier = value.ToString();
            }
        }



        public byte DTUSim
        {
            get
            {
                try {
                    return byte.Parse(DTU_Network.Sim); }
                catch (Exception ex) {
                    Console.WriteLine("DTUSim: " + ex.Message);
                    return 0; }
            }
            set
            {
                DTU_Network.Sim = value.ToString();
            }
        }

        public string DTUAPN
        {
            get
            {
                try {
                    // DTUAPN, DTUAPNUser and DTUAPNPwd are plain strings; only DTUAPN has a
                    // non-empty fallback, "cmnet".
                    return DTU_Network.APN; }
                catch (Exception ex) {
                    Console.WriteLine("DTUAPN: " + ex.Message);
                    return "cmnet"; }
            }
            set
            {
                DTU_Network.APN = value;
            }
        }

        public string DTUAPNUser
        {
            get
            {
                try {
                    return DTU_Network.APNUser; }
                catch (Exception ex) {
                    Console.WriteLine("DTUAPNUser: " + ex.Message);
                    return ""; }
            }
            set
            {
                DTU_Network.APNUser = value;
            }
        }

        public string DTUAPNPwd
        {
            get
            {
                try {
                    // The setter stores the text as given, and Save writes it to the configuration
                    // file unchanged.
                    return DTU_Network.APNPwd; }
                catch (Exception ex) {
                    Console.WriteLine("DTUAPNPwd: " + ex.Message);
                    return ""; }
            }
            set
            {
                DTU_Network.APNPwd = value;
            }
        }

        public byte DTUEncryptMode
        {
            get
            {
                try {
                    // The mode is parsed as a byte from decimal text, with 2 as the fallback; the
                    // text value is kept apart in DTUEncryptText.
                    return byte.Parse(DTU_Encrypt.Mode); }
                catch (Exception ex) {
                    Console.WriteLine("DTUEncryptMode: " + ex.Message);
                    return 2; }
            }
            set
            {
                DTU_Encrypt.Mode = value.ToString();
            }
        }

        public string DTUEncryptText
        {
            get
            {
                try {
                    return DTU_Encrypt.EncryptText; }
                catch (Exception ex) {
                    Console.WriteLine("DTUEncryptText: " + ex.Message);
                    return ""; }
            }
            set
            {
                DTU_Encrypt.EncryptText = value;
            }
        }

        public string DTUEnterpriseCode
        {
            get
            {
                try {
                    return DTU_Enterprise.Code; }
                catch (Exception ex) {
                    Console.WriteLine("DTUEnterpriseCode: " + ex.Message);
                    return ""; }
            }
            set
            {
                DTU_Enterprise.Code = value;
            }
        }

        public uint DTUHBSTime
        {
            get
            {
                try {
                    // DTUHBSTime and DTUUploadInternal cast the section value to uint and fall
                    // back to 60000 and 600000; their setters assign the uint directly.
                    return (uint)DTU_HeartBeat.HBSTime; }
                catch (Exception ex) {
                    Console.WriteLine("DTUHBSTime: " + ex.Message);
                    return 60000; }
            }
            set
            {
                DTU_HeartBeat.HBSTime = value;
            }
        }

        public string DTUHBSText
        {
            get
            {
                try {
                    return DTU_HeartBeat.HBSText; }
                catch(Exception ex) {
                    Console.WriteLine("DTUHBSText: " + ex.Message);
                    return ""; }
            }
            set
            {
                DTU_HeartBeat.HBSText = value;
            }
        }

        public uint DTUUploadInternal
        {
            get
            {
                try {
                    // The console label here is "Internal", not the property name, when searching
                    // the log for this getter's failures.
                    return (uint)DTU_Upload.UploadInternal; }
                catch (Exception ex) {
                    Console.WriteLine("Internal: " + ex.Message);
                    return 600000; }
            }
            set
            {
                DTU_Upload.UploadInternal = value;
            }
        }

        public string DTUUser
        {
            get
            {
                try {
                    return DTU_User.User; }
                catch (Exception ex) {
                    Console.WriteLine("DTUUser: " + ex.Message);
                    return ""; }
            }
            set
            {
                DTU_User.User = value;
            }
        }

        public string DTUPwd
        {
            get
            {
                try {
                    return DTU_User.Pwd; }
                catch (Exception ex) {
                    Console.WriteLine("DTUPwd: " + ex.Message);
                    return ""; }
            }
            set
            {
                DTU_User.Pwd = value;
            }
        }

        public string DTUAlarmText
        {
            get
            {
                try {
                    return DTU_Alarm.AlarmText; }
                catch (Exception ex) {
                    Console.WriteLine("DTUAlarmText: " + ex.Message);
                    return ""; }
            }
            set
            {
                DTU_Alarm.AlarmText = value;
            }
        }

        public byte DTUModel
        {
            get
            {
                try {
                    // The section value is cast to byte; when DTU_Model cannot be read, 0 is
                    // returned.
                    return (byte)DTU_Model.MachineType; }
                catch (Exception ex) {
                    Console.WriteLine("DTUModel: " + ex.Message);
                    return 0; }
            }
            set
            {
                DTU_Model.MachineType = value;
            }
        }

        public int SerialRecvRty
        {
            get
            {
                try {
                    // The Comm tuning values from here on are read-only. Each comes from a named
                    // entry in the Comm section's CommPairs collection and falls back to its own
                    // number when the entry is missing or not an integer.
                    return int.Parse(Comm.CommPairs["SerialRecvRty"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("SerialRecvRty: " + ex.Message);
                    return 3; }
            }
        }

        public int SerialRecvDelay
        {
            get
            {
                try {
                    return int.Parse(Comm.CommPairs["SerialRecvDelay"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("SerialRecvDelay: " + ex.Message);
                    return 50; }
            }
        }

        public int RegRetry
        {
            get {
                try {
                    return int.Parse(Comm.CommPairs["RegRetry"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("RegRetry: " + ex.Message);
                    return 2; }
            }
        }

        public int RegDelay
        {
            get {
                try {
                    // RegRetry/RegDelay and ConfRetry/ConfRDelay are retry counts paired with
                    // delays; their fallbacks are 2 and 100, then 2 and 20.
                    return int.Parse(Comm.CommPairs["RegDelay"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("RegDelay: " + ex.Message);
                    return 100; }
            }
        }

        public int ConfRetry
        {
            get {
                try {
                    return int.Parse(Comm.CommPairs["ConfRetry"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("ConfRetry: " + ex.Message);
                    return 2; }
            }
        }

        public int ConfRDelay
        {
            get {
                try {
                    return int.Parse(Comm.CommPairs["ConfRDelay"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("ConfRDelay: " + ex.Message);
                    return 20; }
            }
        }

        public int ConfWDelay
        {
            get
            {
                try {
                    // The entry read is keyed "ConWDelay", so the configuration file must use that
                    // exact key; without it the getter returns 500.
                    return int.Parse(Comm.CommPairs["ConWDelay"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("ConfWDelay: " + ex.Message);
                    return 500; }
            }
        }

        public ushort RegTestAddr
        {
            get {
                try {
                    // The text is parsed as int and then narrowed to ushort, so the parse step
                    // accepts values outside 0 to 65535; "67" gives 67, which is also the
                    // fallback.
                    return (ushort)int.Parse(Comm.CommPairs["RegTestAddr"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("RegTestAddr: " + ex.Message);
                    return 67; }
            }
        }

        public ushort RegTestLen
        {
            get
            {
                try {
                    // Parsed and narrowed the same way as RegTestAddr, with 1 as the fallback.
                    return (ushort)int.Parse(Comm.CommPairs["RegTestLen"].Value); }
                catch (Exception ex) {
                    Console.WriteLine("RegTestLen: " + ex.Message);
                    return 1; }
            }
        }

        public string RegTestVal
        {
            get
            {
                try {
                    // Returned as unparsed text; the fallback shows the comma-separated form.
                    return Comm.CommPairs["RegTestVal"].Value.ToString(); }
                catch (Exception ex) {
                    Console.WriteLine("RegTestVal: " + ex.Message);
                    return "3,4,5".ToString(); }
            }
        }

        public string OpenInitDir
        {
            get
            {
                try {
                    // Each dialog's folder falls back to "." and its file name to an empty string;
                    // the setters have no catch, so a missing FileDialogGroup throws from them.
                    return Dialog_Open.InitDir; }
                catch (Exception ex) {
                    Console.WriteLine("OpenInitDir: " + ex.Message);
                    return "."; }
            }
            set
            {
                Dialog_Open.InitDir = value;
            }
        }

        public string OpenFileName
        {
            get
            {
                try {
                    return Dialog_Open.FileName; }
                catch (Exception ex) {
                    Console.WriteLine("OpenFileName: " + ex.Message);
                    return ""; }
            }
            set
            {
                Dialog_Open.FileName = value;
            }
        }

        public string OpenDTUInitDir
        {
            get
            {
                try {
                    // OpenDTU keeps a starting folder separate from Open, so the two dialogs
                    // remember different locations.
                    return Dialog_OpenDTU.InitDir; }
                catch (Exception ex) {
                    Console.WriteLine("OpenDTUInitDir: " + ex.Message);
                    return "."; }
            }
            set
            {
                Dialog_OpenDTU.InitDir = value;
            }
        }

        public string OpenDTUFileName
        {
            get
            {
                try {
                    return Dialog_OpenDTU.FileName; }
                catch (Exception ex) {
                    Console.WriteLine("OpenDTUFileName: " + ex.Message);
                    return ""; }
            }
            set
            {
                Dialog_OpenDTU.FileName = value;
            }
        }

        public string SaveAsInitDir
        {
            get
            {
                try {
                    // SaveAs, Import and Export follow the same pattern, each with its own section
                    // in FileDialogGroup.
                    return Dialog_SaveAs.InitDir; }
                catch (Exception ex) {
                    Console.WriteLine("SaveAsInitDir: " + ex.Message);
                    return "."; }
            }
            set
            {
                Dialog_SaveAs.InitDir = value;
            }
        }

        public string SaveAsFileName
        {
            get
            {
                try {
                    return Dialog_SaveAs.FileName; }
                catch (Exception ex) {
                    Console.WriteLine("SaveAsFileName: " + ex.Message);
                    return ""; }
            }
            set
            {
                Dialog_SaveAs.FileName = value;
            }
        }

        public string ImportInitDir
        {
            get
            {
                try {
                    return Dialog_Import.InitDir; }
                catch (Exception ex) {
                    Console.WriteLine("ImportInitDir: " + ex.Message);
                    return "."; }
            }
            set
            {
                Dialog_Import.InitDir = value;
            }
        }

        public string ImportFileName
        {
            get
            {
                try {
                    return Dialog_Import.FileName; }
                catch (Exception ex) {
                    Console.WriteLine("ImportFileName: " + ex.Message);
                    return ""; }
            }
            set
            {
                Dialog_Import.FileName = value;
            }
        }

        public string ExportInitDir
        {
            get
            {
                try {
                    return Dialog_Export.InitDir; }
                catch (Exception ex) {
                    Console.WriteLine("ExportInitDir: " + ex.Message);
                    return "."; }
            }
            set
            {
                Dialog_Export.InitDir = value;
            }
        }

        public string ExportFileName
        {
            get
            {
                try {
                    return Dialog_Export.FileName; }
                catch (Exception ex) {
                    Console.WriteLine("ExportFileName: " + ex.Message);
                    return ""; }
            }
            set
            {
                Dialog_Export.FileName = value;
            }
        }

        /// <summary>
        /// There is no catch here: a failed write propagates to the caller, and the unsaved changes
        /// remain in config for a later call.
        /// </summary>
        public void Save()
        {
            // The only point where changes made through the setters are written to disk. The file
            // is saved in place, next to the executable, whole: a section that was read but not
            // changed is written too, so none is lost.
            config.Save(ConfigurationSaveMode.Full);
        }
    }
}
