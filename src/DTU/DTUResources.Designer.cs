namespace ElroTia.DTU
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DTUResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DTUResources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElroTia.DTU.DTUResources", typeof(DTUResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   为所有资源查找重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DTUBIDAKL {
            get {
                return ResourceManager.GetString("DTUBIDAKL", resourceCulture);
            }
        }
        
        internal static string DTUBIDHisense {
            get {
                return ResourceManager.GetString("DTUBIDHisense", resourceCulture);
            }
        }
        
        internal static string DTUBIDLanvotix {
            get {
                return ResourceManager.GetString("DTUBIDLanvotix", resourceCulture);
            }
        }
        
        internal static string DTUBIDMidevel {
            get {
                return ResourceManager.GetString("DTUBIDMidevel", resourceCulture);
            }
        }
        
        internal static string DTUBIDPrirora {
            get {
                return ResourceManager.GetString("DTUBIDPrirora", resourceCulture);
            }
        }
        
        internal static string DTUBIDOutes {
            get {
                return ResourceManager.GetString("DTUBIDOutes", resourceCulture);
            }
        }
        
        internal static string DTUBIDTenesun {
            get {
                return ResourceManager.GetString("DTUBIDTenesun", resourceCulture);
            }
        }
        
        internal static string DTUEncryptCloud {
            get {
                return ResourceManager.GetString("DTUEncryptCloud", resourceCulture);
            }
        }
        
        internal static string DTUEncryptLocal {
            get {
                return ResourceManager.GetString("DTUEncryptLocal", resourceCulture);
            }
        }
        
        internal static string DTUEncryptNone {
            get {
                return ResourceManager.GetString("DTUEncryptNone", resourceCulture);
            }
        }
        
        internal static string DTUIPCuntomize {
            get {
                return ResourceManager.GetString("DTUIPCuntomize", resourceCulture);
            }
        }
        
        internal static string DTUModbus {
            get {
                return ResourceManager.GetString("DTUModbus", resourceCulture);
            }
        }
        
        internal static string MsgErrDTUSettings {
            get {
                return ResourceManager.GetString("MsgErrDTUSettings", resourceCulture);
            }
        }
        
        internal static string MsgTipSave {
            get {
                return ResourceManager.GetString("MsgTipSave", resourceCulture);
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
        
        internal static string TipError {
            get {
                return ResourceManager.GetString("TipError", resourceCulture);
            }
        }
    }
}
