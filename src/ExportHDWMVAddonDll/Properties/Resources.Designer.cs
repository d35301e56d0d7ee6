namespace ExportHDWMVAddonDll.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ExportHDWMVAddonDll.Properties.Resources", typeof(Resources).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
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
        ///   查找类似 HD WMV Export Settings 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllAdvWndTitle {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllAdvWndTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Audio Settings 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllAudioSettingText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllAudioSettingText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Audio :  的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllAudioText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllAudioText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Change Settings&gt;&gt; 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllChangeSettingText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllChangeSettingText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Audio Compression: 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllCompressorText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllCompressorText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Default 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllDefaultBtnText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllDefaultBtnText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 File Format: 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllFormatText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllFormatText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Format: Windows Media Video, .wmv 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllFormatWMVText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllFormatWMVText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 fps 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllfpsText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllfpsText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Frame Size 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllFrameSizeText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllFrameSizeText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OK 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllOKBtnText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllOKBtnText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 pix 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllPixPixText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllPixPixText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Note: This HD WMV Export settings only apply to non-4:3 and non-1:1 aspect ratio projects. 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllScreenTips {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllScreenTips", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Frame Rate: 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllVideoFrameText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllVideoFrameText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Video Settings 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllVideoSettingText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllVideoSettingText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Format : 的本地化字符串。
        /// </summary>
        public static string ExportHDWMVAddonDllVideoText {
            get {
                return ResourceManager.GetString("ExportHDWMVAddonDllVideoText", _resourceCulture);
            }
        }
    }
}
