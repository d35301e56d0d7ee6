namespace ExportPSPTabDll.Properties
{
    using global::System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Resources
    {
        private static global::System.Resources.ResourceManager _resourceManager;
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        private Resources()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ExportPSPTabDll.Properties.Resources", typeof(Resources).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }
        
        public static string ExportPSPTabDllExportErrorMsg
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllExportErrorMsg", _resourceCulture);
            }
        }

        public static string ExportPSPTabDllExportSuccMsg
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllExportSuccMsg", _resourceCulture);
            }
        }

        public static string ExportPSPTabDllNoPSPMsgText
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllNoPSPMsgText", _resourceCulture);
            }
        }

        public static string ExportPSPTabDllNoPSPSelMsgText
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllNoPSPSelMsgText", _resourceCulture);
            }
        }

        public static string ExportPSPTabDllNotEnoughSpaceText
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllNotEnoughSpaceText", _resourceCulture);
            }
        }

        public static string ExportPSPTabDllPathSaveToContent
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllPathSaveToContent", _resourceCulture);
            }
        }

        public static string ExportPSPTabDllPSPExp
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllPSPExp", _resourceCulture);
            }
        }

        public static string ExportPSPTabDllSaveToPSPContent
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllSaveToPSPContent", _resourceCulture);
            }
        }
        
        public static string ExportPSPTabDllWaitDialogMessage
        {
            get
            {
                return ResourceManager.GetString("ExportPSPTabDllWaitDialogMessage", _resourceCulture);
            }
        }
        
        public static string ShareTabCudaLabel
        {
            get
            {
                return ResourceManager.GetString("ShareTabCudaLabel", _resourceCulture);
            }
        }

        public static string ShareTabNoCudaLabel
        {
            get
            {
                return ResourceManager.GetString("ShareTabNoCudaLabel", _resourceCulture);
            }
        }
    }
}
