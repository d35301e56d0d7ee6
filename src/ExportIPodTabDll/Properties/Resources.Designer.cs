namespace ExportIPodTabDll.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        private Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ExportIPodTabDll.Properties.Resources", typeof(Resources).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string ExportIPodTabDllErrorMsg {
            get {
                return ResourceManager.GetString("ExportIPodTabDllErrorMsg", _resourceCulture);
            }
        }
        
        public static string ExportIPodTabDllhypLinkiTunesGuide {
            get {
                return ResourceManager.GetString("ExportIPodTabDllhypLinkiTunesGuide", _resourceCulture);
            }
        }
        
        public static string ExportIPodTabDllSuccMsg {
            get {
                return ResourceManager.GetString("ExportIPodTabDllSuccMsg", _resourceCulture);
            }
        }
        
        public static string ShareIPodTabErrorITuneNotExistMsg {
            get {
                return ResourceManager.GetString("ShareIPodTabErrorITuneNotExistMsg", _resourceCulture);
            }
        }
        
        public static string ShareIpodTabExportIpodTitleString {
            get {
                return ResourceManager.GetString("ShareIpodTabExportIpodTitleString", _resourceCulture);
            }
        }
        
        public static string ShareIPodTabSTRADDONDESCstring {
            get {
                return ResourceManager.GetString("ShareIPodTabSTRADDONDESCstring", _resourceCulture);
            }
        }
        
        public static string ShareIPodTabWaitDialogMessage {
            get {
                return ResourceManager.GetString("ShareIPodTabWaitDialogMessage", _resourceCulture);
            }
        }
        
        public static string ShareTabCudaLabel {
            get {
                return ResourceManager.GetString("ShareTabCudaLabel", _resourceCulture);
            }
        }
        
        public static string ShareTabNoCudaLabel {
            get {
                return ResourceManager.GetString("ShareTabNoCudaLabel", _resourceCulture);
            }
        }
    }
}
