namespace ElroTia.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElroTia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CSVErrLine {
            get {
                return ResourceManager.GetString("CSVErrLine", resourceCulture);
            }
        }
        
        internal static string ErrTipBussinessID {
            get {
                return ResourceManager.GetString("ErrTipBussinessID", resourceCulture);
            }
        }
        
        internal static string ErrTipDLTDCode {
            get {
                return ResourceManager.GetString("ErrTipDLTDCode", resourceCulture);
            }
        }
        
        internal static string ErrTipDTLAddr {
            get {
                return ResourceManager.GetString("ErrTipDTLAddr", resourceCulture);
            }
        }
        
        internal static string ErrTipDevIDRepeat {
            get {
                return ResourceManager.GetString("ErrTipDevIDRepeat", resourceCulture);
            }
        }
        
        internal static string ErrTipEmpty {
            get {
                return ResourceManager.GetString("ErrTipEmpty", resourceCulture);
            }
        }
        
        internal static string ErrTipFXSerAddr {
            get {
                return ResourceManager.GetString("ErrTipFXSerAddr", resourceCulture);
            }
        }
        
        internal static string ErrTipFormat {
            get {
                return ResourceManager.GetString("ErrTipFormat", resourceCulture);
            }
        }
        
        internal static string ErrTipHex {
            get {
                return ResourceManager.GetString("ErrTipHex", resourceCulture);
            }
        }
        
        internal static string ErrTipHexSpace {
            get {
                return ResourceManager.GetString("ErrTipHexSpace", resourceCulture);
            }
        }
        
        internal static string ErrTipIntOrF {
            get {
                return ResourceManager.GetString("ErrTipIntOrF", resourceCulture);
            }
        }
        
        internal static string ErrTipIntOrHex {
            get {
                return ResourceManager.GetString("ErrTipIntOrHex", resourceCulture);
            }
        }
        
        internal static string ErrTipLen {
            get {
                return ResourceManager.GetString("ErrTipLen", resourceCulture);
            }
        }
        
        internal static string ErrTipNameRepeat {
            get {
                return ResourceManager.GetString("ErrTipNameRepeat", resourceCulture);
            }
        }
        
        internal static string ErrTipRange {
            get {
                return ResourceManager.GetString("ErrTipRange", resourceCulture);
            }
        }
        
        internal static string GridAddrField {
            get {
                return ResourceManager.GetString("GridAddrField", resourceCulture);
            }
        }
        
        internal static string GridAlterPost {
            get {
                return ResourceManager.GetString("GridAlterPost", resourceCulture);
            }
        }
        
        internal static string GridBCD {
            get {
                return ResourceManager.GetString("GridBCD", resourceCulture);
            }
        }
        
        internal static string GridDataCode {
            get {
                return ResourceManager.GetString("GridDataCode", resourceCulture);
            }
        }
        
        internal static string GridEdian {
            get {
                return ResourceManager.GetString("GridEdian", resourceCulture);
            }
        }
        
        internal static string GridFCode {
            get {
                return ResourceManager.GetString("GridFCode", resourceCulture);
            }
        }
        
        internal static string GridFreq {
            get {
                return ResourceManager.GetString("GridFreq", resourceCulture);
            }
        }
        
        internal static string GridItmAddr {
            get {
                return ResourceManager.GetString("GridItmAddr", resourceCulture);
            }
        }
        
        internal static string GridItmAlias {
            get {
                return ResourceManager.GetString("GridItmAlias", resourceCulture);
            }
        }
        
        internal static string GridItmID {
            get {
                return ResourceManager.GetString("GridItmID", resourceCulture);
            }
        }
        
        internal static string GridItmName {
            get {
                return ResourceManager.GetString("GridItmName", resourceCulture);
            }
        }
        
        internal static string GridItmType {
            get {
                return ResourceManager.GetString("GridItmType", resourceCulture);
            }
        }
        
        internal static string GridMathop {
            get {
                return ResourceManager.GetString("GridMathop", resourceCulture);
            }
        }
        
        internal static string GridRW {
            get {
                return ResourceManager.GetString("GridRW", resourceCulture);
            }
        }
        
        internal static string GridReport {
            get {
                return ResourceManager.GetString("GridReport", resourceCulture);
            }
        }
        
        internal static string GridSlaveID {
            get {
                return ResourceManager.GetString("GridSlaveID", resourceCulture);
            }
        }
        
        internal static string GridTypeTag {
            get {
                return ResourceManager.GetString("GridTypeTag", resourceCulture);
            }
        }
        
        internal static string GridValA {
            get {
                return ResourceManager.GetString("GridValA", resourceCulture);
            }
        }
        
        internal static string GridValB {
            get {
                return ResourceManager.GetString("GridValB", resourceCulture);
            }
        }
        
        internal static string MarkComma {
            get {
                return ResourceManager.GetString("MarkComma", resourceCulture);
            }
        }
        
        internal static string MarkDot {
            get {
                return ResourceManager.GetString("MarkDot", resourceCulture);
            }
        }
        
        internal static string MarkExclamation {
            get {
                return ResourceManager.GetString("MarkExclamation", resourceCulture);
            }
        }
        
        internal static string ModbusExLinear {
            get {
                return ResourceManager.GetString("ModbusExLinear", resourceCulture);
            }
        }
        
        internal static string ModbusExMask {
            get {
                return ResourceManager.GetString("ModbusExMask", resourceCulture);
            }
        }
        
        internal static string ModbusExNone {
            get {
                return ResourceManager.GetString("ModbusExNone", resourceCulture);
            }
        }
        
        internal static string ModbusExRate {
            get {
                return ResourceManager.GetString("ModbusExRate", resourceCulture);
            }
        }
        
        internal static string ModbusExStringLength {
            get {
                return ResourceManager.GetString("ModbusExStringLength", resourceCulture);
            }
        }
        
        internal static string MsgErrCSVItemCol {
            get {
                return ResourceManager.GetString("MsgErrCSVItemCol", resourceCulture);
            }
        }
        
        internal static string MsgErrConfigDmg {
            get {
                return ResourceManager.GetString("MsgErrConfigDmg", resourceCulture);
            }
        }
        
        internal static string MsgErrCreateDir {
            get {
                return ResourceManager.GetString("MsgErrCreateDir", resourceCulture);
            }
        }
        
        internal static string MsgErrCreateFile {
            get {
                return ResourceManager.GetString("MsgErrCreateFile", resourceCulture);
            }
        }
        
        internal static string MsgErrCsvEle {
            get {
                return ResourceManager.GetString("MsgErrCsvEle", resourceCulture);
            }
        }
        
        internal static string MsgErrCsvFileFormat {
            get {
                return ResourceManager.GetString("MsgErrCsvFileFormat", resourceCulture);
            }
        }
        
        internal static string MsgErrDTUParamsFormat {
            get {
                return ResourceManager.GetString("MsgErrDTUParamsFormat", resourceCulture);
            }
        }
        
        internal static string MsgErrDataConfFormat {
            get {
                return ResourceManager.GetString("MsgErrDataConfFormat", resourceCulture);
            }
        }
        
        internal static string MsgErrDevType {
            get {
                return ResourceManager.GetString("MsgErrDevType", resourceCulture);
            }
        }
        
        internal static string MsgErrDwDTUParams {
            get {
                return ResourceManager.GetString("MsgErrDwDTUParams", resourceCulture);
            }
        }
        
        internal static string MsgErrDwData {
            get {
                return ResourceManager.GetString("MsgErrDwData", resourceCulture);
            }
        }
        
        internal static string MsgErrDwDataPre {
            get {
                return ResourceManager.GetString("MsgErrDwDataPre", resourceCulture);
            }
        }
        
        internal static string MsgErrDwParam {
            get {
                return ResourceManager.GetString("MsgErrDwParam", resourceCulture);
            }
        }
        
        internal static string MsgErrExcelFileFormat {
            get {
                return ResourceManager.GetString("MsgErrExcelFileFormat", resourceCulture);
            }
        }
        
        internal static string MsgErrFileFault {
            get {
                return ResourceManager.GetString("MsgErrFileFault", resourceCulture);
            }
        }
        
        internal static string MsgErrFileLimit {
            get {
                return ResourceManager.GetString("MsgErrFileLimit", resourceCulture);
            }
        }
        
        internal static string MsgErrFileType {
            get {
                return ResourceManager.GetString("MsgErrFileType", resourceCulture);
            }
        }
        
        internal static string MsgErrNoItemRef {
            get {
                return ResourceManager.GetString("MsgErrNoItemRef", resourceCulture);
            }
        }
        
        internal static string MsgErrNoMoreChn {
            get {
                return ResourceManager.GetString("MsgErrNoMoreChn", resourceCulture);
            }
        }
        
        internal static string MsgErrNoMoreDev {
            get {
                return ResourceManager.GetString("MsgErrNoMoreDev", resourceCulture);
            }
        }
        
        internal static string MsgErrOpenFile {
            get {
                return ResourceManager.GetString("MsgErrOpenFile", resourceCulture);
            }
        }
        
        internal static string MsgErrParamConfFormat {
            get {
                return ResourceManager.GetString("MsgErrParamConfFormat", resourceCulture);
            }
        }
        
        internal static string MsgErrReadFile {
            get {
                return ResourceManager.GetString("MsgErrReadFile", resourceCulture);
            }
        }
        
        internal static string MsgErrRegRpy {
            get {
                return ResourceManager.GetString("MsgErrRegRpy", resourceCulture);
            }
        }
        
        internal static string MsgErrSerialOpen {
            get {
                return ResourceManager.GetString("MsgErrSerialOpen", resourceCulture);
            }
        }
        
        internal static string MsgErrSerialPortGet {
            get {
                return ResourceManager.GetString("MsgErrSerialPortGet", resourceCulture);
            }
        }
        
        internal static string MsgErrSerialPortLoad {
            get {
                return ResourceManager.GetString("MsgErrSerialPortLoad", resourceCulture);
            }
        }
        
        internal static string MsgErrSerialUse {
            get {
                return ResourceManager.GetString("MsgErrSerialUse", resourceCulture);
            }
        }
        
        internal static string MsgErrUpDTUParams {
            get {
                return ResourceManager.GetString("MsgErrUpDTUParams", resourceCulture);
            }
        }
        
        internal static string MsgErrUpData {
            get {
                return ResourceManager.GetString("MsgErrUpData", resourceCulture);
            }
        }
        
        internal static string MsgErrUpParam {
            get {
                return ResourceManager.GetString("MsgErrUpParam", resourceCulture);
            }
        }
        
        internal static string MsgErrWriteFile {
            get {
                return ResourceManager.GetString("MsgErrWriteFile", resourceCulture);
            }
        }
        
        internal static string MsgTipAddDevA {
            get {
                return ResourceManager.GetString("MsgTipAddDevA", resourceCulture);
            }
        }
        
        internal static string MsgTipAddDevB {
            get {
                return ResourceManager.GetString("MsgTipAddDevB", resourceCulture);
            }
        }
        
        internal static string MsgTipAddItemA {
            get {
                return ResourceManager.GetString("MsgTipAddItemA", resourceCulture);
            }
        }
        
        internal static string MsgTipAddRule {
            get {
                return ResourceManager.GetString("MsgTipAddRule", resourceCulture);
            }
        }
        
        internal static string MsgTipDelChn {
            get {
                return ResourceManager.GetString("MsgTipDelChn", resourceCulture);
            }
        }
        
        internal static string MsgTipDelDev {
            get {
                return ResourceManager.GetString("MsgTipDelDev", resourceCulture);
            }
        }
        
        internal static string MsgTipDelItemA {
            get {
                return ResourceManager.GetString("MsgTipDelItemA", resourceCulture);
            }
        }
        
        internal static string MsgTipDelItemB {
            get {
                return ResourceManager.GetString("MsgTipDelItemB", resourceCulture);
            }
        }
        
        internal static string MsgTipDelRule {
            get {
                return ResourceManager.GetString("MsgTipDelRule", resourceCulture);
            }
        }
        
        internal static string MsgTipDwAllConf {
            get {
                return ResourceManager.GetString("MsgTipDwAllConf", resourceCulture);
            }
        }
        
        internal static string MsgTipDwAllConfSuc {
            get {
                return ResourceManager.GetString("MsgTipDwAllConfSuc", resourceCulture);
            }
        }
        
        internal static string MsgTipDwDTUParams {
            get {
                return ResourceManager.GetString("MsgTipDwDTUParams", resourceCulture);
            }
        }
        
        internal static string MsgTipDwDTUParamsSuc {
            get {
                return ResourceManager.GetString("MsgTipDwDTUParamsSuc", resourceCulture);
            }
        }
        
        internal static string MsgTipDwDataConf {
            get {
                return ResourceManager.GetString("MsgTipDwDataConf", resourceCulture);
            }
        }
        
        internal static string MsgTipDwDataConfSuc {
            get {
                return ResourceManager.GetString("MsgTipDwDataConfSuc", resourceCulture);
            }
        }
        
        internal static string MsgTipDwParamConf {
            get {
                return ResourceManager.GetString("MsgTipDwParamConf", resourceCulture);
            }
        }
        
        internal static string MsgTipDwParamConfSuc {
            get {
                return ResourceManager.GetString("MsgTipDwParamConfSuc", resourceCulture);
            }
        }
        
        internal static string MsgTipImportSuc {
            get {
                return ResourceManager.GetString("MsgTipImportSuc", resourceCulture);
            }
        }
        
        internal static string MsgTipSaveFile {
            get {
                return ResourceManager.GetString("MsgTipSaveFile", resourceCulture);
            }
        }
        
        internal static string MsgTipSwitchLang {
            get {
                return ResourceManager.GetString("MsgTipSwitchLang", resourceCulture);
            }
        }
        
        internal static string MsgTipTest {
            get {
                return ResourceManager.GetString("MsgTipTest", resourceCulture);
            }
        }
        
        internal static string MsgTipUpAllConf {
            get {
                return ResourceManager.GetString("MsgTipUpAllConf", resourceCulture);
            }
        }
        
        internal static string MsgTipUpAllConfSuc {
            get {
                return ResourceManager.GetString("MsgTipUpAllConfSuc", resourceCulture);
            }
        }
        
        internal static string MsgTipUpDTUParams {
            get {
                return ResourceManager.GetString("MsgTipUpDTUParams", resourceCulture);
            }
        }
        
        internal static string MsgTipUpDTUParamsSuc {
            get {
                return ResourceManager.GetString("MsgTipUpDTUParamsSuc", resourceCulture);
            }
        }
        
        internal static string MsgTipUpDataConf {
            get {
                return ResourceManager.GetString("MsgTipUpDataConf", resourceCulture);
            }
        }
        
        internal static string MsgTipUpDataConfSuc {
            get {
                return ResourceManager.GetString("MsgTipUpDataConfSuc", resourceCulture);
            }
        }
        
        internal static string MsgTipUpParamConf {
            get {
                return ResourceManager.GetString("MsgTipUpParamConf", resourceCulture);
            }
        }
        
        internal static string MsgTipUpParamConfSuc {
            get {
                return ResourceManager.GetString("MsgTipUpParamConfSuc", resourceCulture);
            }
        }
        
        internal static string ParamGpsOff {
            get {
                return ResourceManager.GetString("ParamGpsOff", resourceCulture);
            }
        }
        
        internal static string ParamGpsOn {
            get {
                return ResourceManager.GetString("ParamGpsOn", resourceCulture);
            }
        }
        
        internal static string ParamMobileDX {
            get {
                return ResourceManager.GetString("ParamMobileDX", resourceCulture);
            }
        }
        
        internal static string ParamMobileLT {
            get {
                return ResourceManager.GetString("ParamMobileLT", resourceCulture);
            }
        }
        
        internal static string ParamMobileYD {
            get {
                return ResourceManager.GetString("ParamMobileYD", resourceCulture);
            }
        }
        
        internal static string ParamNetUnknown {
            get {
                return ResourceManager.GetString("ParamNetUnknown", resourceCulture);
            }
        }
        
        internal static string ParamSimCommon {
            get {
                return ResourceManager.GetString("ParamSimCommon", resourceCulture);
            }
        }
        
        internal static string ParamSimThing {
            get {
                return ResourceManager.GetString("ParamSimThing", resourceCulture);
            }
        }
        
        internal static string RegDTU_1 {
            get {
                return ResourceManager.GetString("RegDTU_1", resourceCulture);
            }
        }
        
        internal static string RegDTU_2 {
            get {
                return ResourceManager.GetString("RegDTU_2", resourceCulture);
            }
        }
        
        internal static string RegGPRS_0 {
            get {
                return ResourceManager.GetString("RegGPRS_0", resourceCulture);
            }
        }
        
        internal static string RegGPRS_1 {
            get {
                return ResourceManager.GetString("RegGPRS_1", resourceCulture);
            }
        }
        
        internal static string RegGPRS_2 {
            get {
                return ResourceManager.GetString("RegGPRS_2", resourceCulture);
            }
        }
        
        internal static string RegGPS_0 {
            get {
                return ResourceManager.GetString("RegGPS_0", resourceCulture);
            }
        }
        
        internal static string RegGPS_1 {
            get {
                return ResourceManager.GetString("RegGPS_1", resourceCulture);
            }
        }
        
        internal static string RegMqtt_0 {
            get {
                return ResourceManager.GetString("RegMqtt_0", resourceCulture);
            }
        }
        
        internal static string RegMqtt_1 {
            get {
                return ResourceManager.GetString("RegMqtt_1", resourceCulture);
            }
        }
        
        internal static string RegRS_0 {
            get {
                return ResourceManager.GetString("RegRS_0", resourceCulture);
            }
        }
        
        internal static string RegRS_1 {
            get {
                return ResourceManager.GetString("RegRS_1", resourceCulture);
            }
        }
        
        internal static string RegSysErr_0 {
            get {
                return ResourceManager.GetString("RegSysErr_0", resourceCulture);
            }
        }
        
        internal static string RegSysErr_1 {
            get {
                return ResourceManager.GetString("RegSysErr_1", resourceCulture);
            }
        }
        
        internal static string RegSysErr_2 {
            get {
                return ResourceManager.GetString("RegSysErr_2", resourceCulture);
            }
        }
        
        internal static string RegSysErr_3 {
            get {
                return ResourceManager.GetString("RegSysErr_3", resourceCulture);
            }
        }
        
        internal static string RegSysErr_4 {
            get {
                return ResourceManager.GetString("RegSysErr_4", resourceCulture);
            }
        }
        
        internal static string RegUnknown {
            get {
                return ResourceManager.GetString("RegUnknown", resourceCulture);
            }
        }
        
        internal static string RulesLvl1 {
            get {
                return ResourceManager.GetString("RulesLvl1", resourceCulture);
            }
        }
        
        internal static string RulesLvl2 {
            get {
                return ResourceManager.GetString("RulesLvl2", resourceCulture);
            }
        }
        
        internal static string RulesLvl3 {
            get {
                return ResourceManager.GetString("RulesLvl3", resourceCulture);
            }
        }
        
        internal static string RulesLvl4 {
            get {
                return ResourceManager.GetString("RulesLvl4", resourceCulture);
            }
        }
        
        internal static string RulesLvl5 {
            get {
                return ResourceManager.GetString("RulesLvl5", resourceCulture);
            }
        }
        
        internal static string Serial1 {
            get {
                return ResourceManager.GetString("Serial1", resourceCulture);
            }
        }
        
        internal static string Serial2 {
            get {
                return ResourceManager.GetString("Serial2", resourceCulture);
            }
        }
        
        internal static string TipSerial {
            get {
                return ResourceManager.GetString("TipSerial", resourceCulture);
            }
        }
        
        internal static string TipSerialTestFail {
            get {
                return ResourceManager.GetString("TipSerialTestFail", resourceCulture);
            }
        }
        
        internal static string TipSerialTestSuc {
            get {
                return ResourceManager.GetString("TipSerialTestSuc", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap 上传 {
            get {
                object obj = ResourceManager.GetObject("上传", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 下载 {
            get {
                object obj = ResourceManager.GetObject("下载", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 串口设置 {
            get {
                object obj = ResourceManager.GetObject("串口设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 保存 {
            get {
                object obj = ResourceManager.GetObject("保存", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 关于 {
            get {
                object obj = ResourceManager.GetObject("关于", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 删除 {
            get {
                object obj = ResourceManager.GetObject("删除", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 删除设备 {
            get {
                object obj = ResourceManager.GetObject("删除设备", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 删除通道 {
            get {
                object obj = ResourceManager.GetObject("删除通道", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 增加数据项 {
            get {
                object obj = ResourceManager.GetObject("增加数据项", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 增加设备 {
            get {
                object obj = ResourceManager.GetObject("增加设备", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 增加通道 {
            get {
                object obj = ResourceManager.GetObject("增加通道", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 寄存器 {
            get {
                object obj = ResourceManager.GetObject("寄存器", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 导入 {
            get {
                object obj = ResourceManager.GetObject("导入", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 导出 {
            get {
                object obj = ResourceManager.GetObject("导出", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 打开 {
            get {
                object obj = ResourceManager.GetObject("打开", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 测试 {
            get {
                object obj = ResourceManager.GetObject("测试", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 网络参数 {
            get {
                object obj = ResourceManager.GetObject("网络参数", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
