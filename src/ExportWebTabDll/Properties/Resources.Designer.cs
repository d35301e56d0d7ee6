#pragma warning disable 1591

namespace ExportWebTabDll.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        private Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ExportWebTabDll.Properties.Resources", typeof(Resources).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string ExportShentonLogging {
            get {
                return ResourceManager.GetString("ExportShentonLogging", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllFillInEmailMsg {
            get {
                return ResourceManager.GetString("ExportWebTabDllFillInEmailMsg", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllInvitationSentLabelContent {
            get {
                return ResourceManager.GetString("ExportWebTabDllInvitationSentLabelContent", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllInvitationSentLabelContent2 {
            get {
                return ResourceManager.GetString("ExportWebTabDllInvitationSentLabelContent2", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllLoginError1 {
            get {
                return ResourceManager.GetString("ExportWebTabDllLoginError1", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllLoginError2 {
            get {
                return ResourceManager.GetString("ExportWebTabDllLoginError2", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllLoginError3 {
            get {
                return ResourceManager.GetString("ExportWebTabDllLoginError3", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllLoginError4 {
            get {
                return ResourceManager.GetString("ExportWebTabDllLoginError4", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllSignUpError {
            get {
                return ResourceManager.GetString("ExportWebTabDllSignUpError", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllUploadingSuccessfulMessageBegin {
            get {
                return ResourceManager.GetString("ExportWebTabDllUploadingSuccessfulMessageBegin", _resourceCulture);
            }
        }
        
        public static string ExportWebTabDllUploadingSuccessfulMessageBeginNoSource {
            get {
                return ResourceManager.GetString("ExportWebTabDllUploadingSuccessfulMessageBeginNoSource", _resourceCulture);
            }
        }
        
        public static string ImportShentonDllSTRFORGOTPASSURL {
            get {
                return ResourceManager.GetString("ImportShentonDllSTRFORGOTPASSURL", _resourceCulture);
            }
        }
        
        public static string ImportShentonDllSTRWHATSHENTONURL {
            get {
                return ResourceManager.GetString("ImportShentonDllSTRWHATSHENTONURL", _resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
