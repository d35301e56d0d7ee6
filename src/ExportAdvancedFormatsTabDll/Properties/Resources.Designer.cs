namespace ExportAdvancedFormatsTabDll.Properties {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Resources {
        
        private static System.Resources.ResourceManager _resourceManager;
        
        private static System.Globalization.CultureInfo _resourceCulture;
        
        private Resources() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ExportAdvancedFormatsTabDll.Properties.Resources", typeof(Resources).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }

        public static string ShareAdvancedFormatFolderAccessDeniedMsg {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatFolderAccessDeniedMsg", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabbtnBrowseContent {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabbtnBrowseContent", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabCudaLabel {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabCudaLabel", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabFailCheckingMessageBoxMessage {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabFailCheckingMessageBoxMessage", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabFailFindSaveMessageBoxMessage {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabFailFindSaveMessageBoxMessage", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabfldBrowserDlgDescription {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabfldBrowserDlgDescription", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabMOVNotSupportedMessage {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabMOVNotSupportedMessage", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabMyTalmedorText {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabMyTalmedorText", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabNoCudaLabel {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabNoCudaLabel", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabNoSaveOptionMessageBoxMessage {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabNoSaveOptionMessageBoxMessage", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabNotValidOptionMessageBoxMessage {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabNotValidOptionMessageBoxMessage", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabSaveToLabel {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabSaveToLabel", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabSelectSaveMessageBoxMessage {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabSelectSaveMessageBoxMessage", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabtbkAvailableSpaceText {
            get {
                return ResourceManager.GetString("ShareAdvancedFormatsTabtbkAvailableSpaceText", _resourceCulture);
            }
        }
        public static string ShareAdvancedFormatsTabtbkAvailableSpaceTextFormat(object arg0) {
            return string.Format(_resourceCulture, ShareAdvancedFormatsTabtbkAvailableSpaceText, arg0);
        }
    }
}
