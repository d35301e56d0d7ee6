namespace ImportCamcorderDll.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ImportCamcorderDll.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Select a video file.
        /// </summary>
        public static string ImportCamcorderBrowseForFolderDialogHeader {
            get {
                return ResourceManager.GetString("ImportCamcorderBrowseForFolderDialogHeader", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse....
        /// </summary>
        public static string ImportCamcorderDllBrowseButtonContent {
            get {
                return ResourceManager.GetString("ImportCamcorderDllBrowseButtonContent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camcorder Setting....
        /// </summary>
        public static string ImportCamcorderDllCamcorderSettingButtonContent {
            get {
                return ResourceManager.GetString("ImportCamcorderDllCamcorderSettingButtonContent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capture....
        /// </summary>
        public static string ImportCamcorderDllCaptureButtonContent {
            get {
                return ResourceManager.GetString("ImportCamcorderDllCaptureButtonContent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capture video showing in the preview.
        /// </summary>
        public static string ImportCamcorderDllCaptureButtonTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderDllCaptureButtonTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CaptureVideo.
        /// </summary>
        public static string ImportCamcorderDllCapturedVideoName {
            get {
                return ResourceManager.GetString("ImportCamcorderDllCapturedVideoName", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting the selected files {0} from Video List will not delete the actual video files.	Do you want to remove all files from Video List?.
        /// </summary>
        public static string ImportCamcorderDllDeleteMsg {
            get {
                return ResourceManager.GetString("ImportCamcorderDllDeleteMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete your files.
        /// </summary>
        public static string ImportCamcorderDllDeleteMsgTitle {
            get {
                return ResourceManager.GetString("ImportCamcorderDllDeleteMsgTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Xfer Files.
        /// </summary>
        public static string ImportCamcorderDllDelImportedFileButtonContent {
            get {
                return ResourceManager.GetString("ImportCamcorderDllDelImportedFileButtonContent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done.
        /// </summary>
        public static string ImportCamcorderDllDoneButtonContent {
            get {
                return ResourceManager.GetString("ImportCamcorderDllDoneButtonContent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a file name for captured video file!.
        /// </summary>
        public static string ImportCamcorderDllEnterNameMsg {
            get {
                return ResourceManager.GetString("ImportCamcorderDllEnterNameMsg", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to capture video!.
        /// </summary>
        public static string ImportCamcorderDllErrorCaptureFailed {
            get {
                return ResourceManager.GetString("ImportCamcorderDllErrorCaptureFailed", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to open this video file. Please check whether your camcorder is connected or select other videos.If you want to import this video, please click Capture to transfer..
        /// </summary>
        public static string ImportCamcorderDllErrorCheckDevice {
            get {
                return ResourceManager.GetString("ImportCamcorderDllErrorCheckDevice", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File: {0} already existed in the folder {1}. Please type in a different name.. 
        /// </summary>
        public static string ImportCamcorderDllErrorFileExist {
            get {
                return ResourceManager.GetString("ImportCamcorderDllErrorFileExist", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error on Type in Name.
        /// </summary>
        public static string ImportCamcorderDllErrorFileExistTitle {
            get {
                return ResourceManager.GetString("ImportCamcorderDllErrorFileExistTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have no access right to write files. You cannot save video to protected folder, please check your access right..
        /// </summary>
        public static string ImportCamcorderDllErrorNoAccessRight {
            get {
                return ResourceManager.GetString("ImportCamcorderDllErrorNoAccessRight", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The path doesn&apos;t exist. Please create it first..
        /// </summary>
        public static string ImportCamcorderDllErrorPathNotFoundMessage {
            get {
                return ResourceManager.GetString("ImportCamcorderDllErrorPathNotFoundMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path not found.
        /// </summary>
        public static string ImportCamcorderDllErrorPathNotFoundTitle {
            get {
                return ResourceManager.GetString("ImportCamcorderDllErrorPathNotFoundTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Import.
        /// </summary>
        public static string ImportCamcorderDllFailImportTitle {
            get {
                return ResourceManager.GetString("ImportCamcorderDllFailImportTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name...
        /// </summary>
        public static string ImportCamcorderDllFileNameText {
            get {
                return ResourceManager.GetString("ImportCamcorderDllFileNameText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name:.
        /// </summary>
        public static string ImportCamcorderDllFileNameTextBlock {
            get {
                return ResourceManager.GetString("ImportCamcorderDllFileNameTextBlock", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forward.
        /// </summary>
        public static string ImportCamcorderDllFowardButtonTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderDllFowardButtonTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GB.
        /// </summary>
        public static string ImportCamcorderDllGB {
            get {
                return ResourceManager.GetString("ImportCamcorderDllGB", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        public static string ImportCamcorderDllImportButtonContent {
            get {
                return ResourceManager.GetString("ImportCamcorderDllImportButtonContent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import the selected files in the Video List.
        /// </summary>
        public static string ImportCamcorderDllImportButtonTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderDllImportButtonTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import from device tool does not support exporting HD (High Definition) videos. To output HD video file, you may select Import from file function to import your video..
        /// </summary>
        public static string ImportCamcorderDllInformationText {
            get {
                return ResourceManager.GetString("ImportCamcorderDllInformationText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MB.
        /// </summary>
        public static string ImportCamcorderDllMB {
            get {
                return ResourceManager.GetString("ImportCamcorderDllMB", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You may use the buttons or shortcuts below to operate the camcorder.				
        ///Play space.				
        ///Status space.				
        ///Forward Left				
        ///Rewind	Right.
        /// </summary>
        public static string ImportCamcorderDllMessageTitle {
            get {
                return ResourceManager.GetString("ImportCamcorderDllMessageTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find Sony Camcorder or Panasonic AVCHD Camcorder device. Please connect your device to the computer..
        /// </summary>
        public static string ImportCamcorderDllNoCameraMessage {
            get {
                return ResourceManager.GetString("ImportCamcorderDllNoCameraMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play [Space].
        /// </summary>
        public static string ImportCamcorderDllPlayButtonTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderDllPlayButtonTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remaining Space:.
        /// </summary>
        public static string ImportCamcorderDllRemainSpaceLabel {
            get {
                return ResourceManager.GetString("ImportCamcorderDllRemainSpaceLabel", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rewind.
        /// </summary>
        public static string ImportCamcorderDllRewindButtonTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderDllRewindButtonTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name:.
        /// </summary>
        public static string ImportCamcorderDllSaveVideoLabelText {
            get {
                return ResourceManager.GetString("ImportCamcorderDllSaveVideoLabelText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Video to....
        /// </summary>
        public static string ImportCamcorderDllSaveVideoToText {
            get {
                return ResourceManager.GetString("ImportCamcorderDllSaveVideoToText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Camcorder:.
        /// </summary>
        public static string ImportCamcorderDllSelectCamcorderText {
            get {
                return ResourceManager.GetString("ImportCamcorderDllSelectCamcorderText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Sound Device:.
        /// </summary>
        public static string ImportCamcorderDllSelectSoundDeviceText {
            get {
                return ResourceManager.GetString("ImportCamcorderDllSelectSoundDeviceText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SnapedImage.
        /// </summary>
        public static string ImportCamcorderDllSnapedFileName {
            get {
                return ResourceManager.GetString("ImportCamcorderDllSnapedFileName", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sound Setting....
        /// </summary>
        public static string ImportCamcorderDllSoundSettingButtonContent {
            get {
                return ResourceManager.GetString("ImportCamcorderDllSoundSettingButtonContent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step Forward [Right Arrow key].
        /// </summary>
        public static string ImportCamcorderDllStepFowardButtonTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderDllStepFowardButtonTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step Rewind [Left Arrow key].
        /// </summary>
        public static string ImportCamcorderDllStepRewindButtonTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderDllStepRewindButtonTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string ImportCamcorderDllStopBtnContent {
            get {
                return ResourceManager.GetString("ImportCamcorderDllStopBtnContent", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop [Space].
        /// </summary>
        public static string ImportCamcorderDllStopButtonTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderDllStopButtonTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Space:.
        /// </summary>
        public static string ImportCamcorderDllTotalDiscSpaceLabel {
            get {
                return ResourceManager.GetString("ImportCamcorderDllTotalDiscSpaceLabel", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Formats:.
        /// </summary>
        public static string ImportCamcorderDllVideoFormats {
            get {
                return ResourceManager.GetString("ImportCamcorderDllVideoFormats", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video List....
        /// </summary>
        public static string ImportCamcorderDllVideoListText {
            get {
                return ResourceManager.GetString("ImportCamcorderDllVideoListText", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait....
        /// </summary>
        public static string ImportCamcorderDllWaitDialogMessage {
            get {
                return ResourceManager.GetString("ImportCamcorderDllWaitDialogMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import from Device.
        /// </summary>
        public static string ImportCamcorderDllWndTitle {
            get {
                return ResourceManager.GetString("ImportCamcorderDllWndTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must specify a file name.  Please type in a new name..
        /// </summary>
        public static string ImportCamcorderErrorNoNameMessage {
            get {
                return ResourceManager.GetString("ImportCamcorderErrorNoNameMessage", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Import.
        /// </summary>
        public static string ImportCamcorderFailTitle {
            get {
                return ResourceManager.GetString("ImportCamcorderFailTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This can change you movie Width, Height, Frame Rate, and split video file.
        /// </summary>
        public static string ImportCamcorderVideoSettingTooltip {
            get {
                return ResourceManager.GetString("ImportCamcorderVideoSettingTooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting the selected files {0} from Video List will not delete the actual video files.	Do you want to remove all files from Video List?.
        /// </summary>
        public static string ImportCamcorderDllDeleteMsgFormat(object arg0) {
            return string.Format(_resourceCulture, ImportCamcorderDllDeleteMsg, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File: {0} already existed in the folder {1}. Please type in a different name.. 
        /// </summary>
        public static string ImportCamcorderDllErrorFileExistFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, ImportCamcorderDllErrorFileExist, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You will need to update the driver for your {0}. During the installation process, you may need to select &apos;Mass Storage Device&apos; and &apos;Sony DSC&apos; to Install. This task may take a few minutes..
        /// </summary>
        public static string ImportCamcorderDllUpdateDriverMessageFormat(object arg0) {
            return string.Format(_resourceCulture, ImportCamcorderDllUpdateDriverMessage, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You will need to update the driver for your {0}. During the installation process, you may need to select &apos;Mass Storage Device&apos; and &apos;Sony DSC&apos; to Install. This task may take a few minutes..
        /// </summary>
        public static string ImportCamcorderDllUpdateDriverMessage {
            get {
                return ResourceManager.GetString("ImportCamcorderDllUpdateDriverMessage", _resourceCulture);
            }
        }
    }
}
