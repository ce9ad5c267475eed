namespace ElroTia.Forms {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElroTia.Forms.FormResource", typeof(FormResource).Assembly);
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
        
        internal static string MsgErrTestWFail {
            get {
                return ResourceManager.GetString("MsgErrTestWFail", resourceCulture);
            }
        }
        
        internal static string TextTestBtnStop {
            get {
                return ResourceManager.GetString("TextTestBtnStop", resourceCulture);
            }
        }
        
        internal static string TextTestBtnTest {
            get {
                return ResourceManager.GetString("TextTestBtnTest", resourceCulture);
            }
        }
        
        internal static string RegDTU {
            get {
                return ResourceManager.GetString("RegDTU", resourceCulture);
            }
        }
        
        internal static string RegNowScanCyc {
            get {
                return ResourceManager.GetString("RegNowScanCyc", resourceCulture);
            }
        }
        
        internal static string RegLowerScanCyc {
            get {
                return ResourceManager.GetString("RegLowerScanCyc", resourceCulture);
            }
        }
        
        internal static string RegUpperScanCyc {
            get {
                return ResourceManager.GetString("RegUpperScanCyc", resourceCulture);
            }
        }
        
        internal static string RegRunTime {
            get {
                return ResourceManager.GetString("RegRunTime", resourceCulture);
            }
        }
        
        internal static string RegTime {
            get {
                return ResourceManager.GetString("RegTime", resourceCulture);
            }
        }
        
        internal static string RegRS485 {
            get {
                return ResourceManager.GetString("RegRS485", resourceCulture);
            }
        }
        
        internal static string RegRS232 {
            get {
                return ResourceManager.GetString("RegRS232", resourceCulture);
            }
        }
        
        internal static string Reg2G {
            get {
                return ResourceManager.GetString("Reg2G", resourceCulture);
            }
        }
        
        internal static string RegGPRS {
            get {
                return ResourceManager.GetString("RegGPRS", resourceCulture);
            }
        }
        
        internal static string RegMqtt {
            get {
                return ResourceManager.GetString("RegMqtt", resourceCulture);
            }
        }
        
        internal static string RegGPS {
            get {
                return ResourceManager.GetString("RegGPS", resourceCulture);
            }
        }
        
        internal static string RegAgentID {
            get {
                return ResourceManager.GetString("RegAgentID", resourceCulture);
            }
        }
        
        internal static string RegSysErr {
            get {
                return ResourceManager.GetString("RegSysErr", resourceCulture);
            }
        }
        
        internal static string RegVersion {
            get {
                return ResourceManager.GetString("RegVersion", resourceCulture);
            }
        }
        
        internal static string RegFirm {
            get {
                return ResourceManager.GetString("RegFirm", resourceCulture);
            }
        }
        
        internal static string RegDevType {
            get {
                return ResourceManager.GetString("RegDevType", resourceCulture);
            }
        }
        
        internal static string RegDropped {
            get {
                return ResourceManager.GetString("RegDropped", resourceCulture);
            }
        }
        
        internal static string RegCCID {
            get {
                return ResourceManager.GetString("RegCCID", resourceCulture);
            }
        }
        
        internal static string RegCurrentCmd {
            get {
                return ResourceManager.GetString("RegCurrentCmd", resourceCulture);
            }
        }
        
        internal static string RegLastCmd {
            get {
                return ResourceManager.GetString("RegLastCmd", resourceCulture);
            }
        }
        
        internal static string Reg2GReply {
            get {
                return ResourceManager.GetString("Reg2GReply", resourceCulture);
            }
        }
    }
}
