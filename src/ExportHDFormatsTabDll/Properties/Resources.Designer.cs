namespace ExportHDFormatsTabDll.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ExportHDFormatsTabDll.Properties.Resources", typeof(Resources).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to Access denied.
        ///Please, select another destination..
        /// </summary>
        public static string ExportHDFolderAccessDeniedMsg {
            get {
                return ResourceManager.GetString("ExportHDFolderAccessDeniedMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available space: .
        /// </summary>
        public static string ExportHDFormatsTabDllAvailSpaceText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllAvailSpaceText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse....
        /// </summary>
        public static string ExportHDFormatsTabDllBrowseText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllBrowseText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Destination.
        /// </summary>
        public static string ExportHDFormatsTabDllDestSelText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllDestSelText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GB.
        /// </summary>
        public static string ExportHDFormatsTabDllGBText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllGBText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MB.
        /// </summary>
        public static string ExportHDFormatsTabDllMBText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllMBText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MOV-HD format will only be supported for HD Video users, Please select &apos;AVC-HD&apos;..
        /// </summary>
        public static string ExportHDFormatsTabDllMOVNotSupportedMessage {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllMOVNotSupportedMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to upload your HD talmedor to Mymuvee now.
        /// </summary>
        public static string ExportHDFormatsTabDllMymuveeText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllMymuveeText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No output format addon available.
        /// </summary>
        public static string ExportHDFormatsTabDllNoOptionText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllNoOptionText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option invalid.
        /// </summary>
        public static string ExportHDFormatsTabDllOptionInvalidText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllOptionInvalidText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save to:.
        /// </summary>
        public static string ExportHDFormatsTabDllSaveToLabel {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllSaveToLabel", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select an output format.
        /// </summary>
        public static string ExportHDFormatsTabDllSelOptionText {
            get {
                return ResourceManager.GetString("ExportHDFormatsTabDllSelOptionText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cuda.
        /// </summary>
        public static string ShareTabCudaLabel {
            get {
                return ResourceManager.GetString("ShareTabCudaLabel", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  (CUDA not supported).
        /// </summary>
        public static string ShareTabNoCudaLabel {
            get {
                return ResourceManager.GetString("ShareTabNoCudaLabel", _resourceCulture);
            }
        }
    }
}
