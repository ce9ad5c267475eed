namespace ElroTia.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DriverResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DriverResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElroTia.Properties.DriverResource", typeof(DriverResource).Assembly);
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
        
        internal static string DLTActiveTotalPower {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower", resourceCulture);
            }
        }
        
        internal static string DLTActiveTotalPower1 {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower1", resourceCulture);
            }
        }
        
        internal static string DLTActiveTotalPower2 {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower2", resourceCulture);
            }
        }
        
        internal static string DLTActiveTotalPower3 {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower3", resourceCulture);
            }
        }
        
        internal static string DLTActiveTotalPower4 {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower4", resourceCulture);
            }
        }
        
        internal static string DLTActiveTotalPower5 {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower5", resourceCulture);
            }
        }
        
        internal static string DLTActiveTotalPower6 {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower6", resourceCulture);
            }
        }
        
        internal static string DLTActiveTotalPower7 {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower7", resourceCulture);
            }
        }
        
        internal static string DLTActiveTotalPower8 {
            get {
                return ResourceManager.GetString("DLTActiveTotalPower8", resourceCulture);
            }
        }
        
        internal static string DLTCustom {
            get {
                return ResourceManager.GetString("DLTCustom", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower1 {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower1", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower2 {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower2", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower3 {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower3", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower4 {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower4", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower5 {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower5", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower6 {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower6", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower7 {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower7", resourceCulture);
            }
        }
        
        internal static string DLTPositiveActiveTotalPower8 {
            get {
                return ResourceManager.GetString("DLTPositiveActiveTotalPower8", resourceCulture);
            }
        }
        
        internal static string DLTPositiveReactiveTotalPower {
            get {
                return ResourceManager.GetString("DLTPositiveReactiveTotalPower", resourceCulture);
            }
        }
        
        internal static string DLTReadCommAddr {
            get {
                return ResourceManager.GetString("DLTReadCommAddr", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower1 {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower1", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower2 {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower2", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower3 {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower3", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower4 {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower4", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower5 {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower5", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower6 {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower6", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower7 {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower7", resourceCulture);
            }
        }
        
        internal static string DLTReverseActiveTotalPower8 {
            get {
                return ResourceManager.GetString("DLTReverseActiveTotalPower8", resourceCulture);
            }
        }
        
        internal static string DLTReverseReactiveTotalPower {
            get {
                return ResourceManager.GetString("DLTReverseReactiveTotalPower", resourceCulture);
            }
        }
    }
}
