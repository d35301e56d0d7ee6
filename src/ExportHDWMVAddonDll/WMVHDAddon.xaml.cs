/*
 * Control that shows a summary of the current video and audio export settings and opens
 * AdvanceSettings to change them. The host calls its public methods to pass in project duration
 * and aspect information, to ask for the estimated size, extension and writer id, and to store
 * settings before saving. Most of these forward straight to the shared SaveEngine instance.
 * InitSettings initializes the engine's settings and builds the labels. When the settings dialog
 * closes with its change flag set, the labels are rebuilt and OnSettingsUpdated is raised. The
 * aspect value decides whether a tip is shown and how the labels are padded.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ExportHDWMVAddonDll
{
    /// <summary>
    /// Interaction logic for WMVHDAddon.xaml
    /// </summary>
    public partial class WMVHDAddon : Toolbox.AddonUserControl
    {
        /// <summary>
        /// Kept here and pushed to the engine on each size estimate.
        /// </summary>
        float m_fTotalTalmedorDuration;
        /// <summary>
        /// A new NumberFormatInfo is culture-independent, so the frame rate always uses '.' as its
        /// separator. NumberDecimalDigits 2 makes the "f" format print 29.97 as "29.97" and 30 as
        /// "30.00".
        /// </summary>
        System.Globalization.NumberFormatInfo _numFInfoStrValFormat = new System.Globalization.NumberFormatInfo();

        AdvanceSettings wndAdvSettings;
        /// <summary>
        /// True when the tip is to be shown; it stays false until SetTalmedorAspectInfo is called.
        /// </summary>
        bool m_bHasNoneWideScreen;

        public  void IsHDAddon()
        {
            
        }


        public void SetTotalTalmedorDuration(float fDur)
        {
            m_fTotalTalmedorDuration = fDur;
        }

        public void SetTalmedorAspectInfo(int nARInfo)
        {
            // Values 1 and 3 hide the tip, and any other value, for example 0 or 2, shows it. The
            // labels are re-laid out at once.
            if ((1 == nARInfo) || (3 == nARInfo))
            {
                m_bHasNoneWideScreen = false;
            }
            else
            {
                m_bHasNoneWideScreen = true;
            }

            UpdateWideScreenTips();
        
        }

        public float GetEstimateTalmedorSize()
        {
            float fEstimateFileSize = 0;

            // The duration is set right before the estimate so the engine uses the latest value
            // from SetTotalTalmedorDuration.
            SaveEngine.m_ExportHDWMVEngine.SetTotalTalmedorDuration(m_fTotalTalmedorDuration);
            SaveEngine.m_ExportHDWMVEngine.GetEstimateFileSize(out fEstimateFileSize);

            return fEstimateFileSize;
        }

        public bool CheckBeforeStartSave()
        {
            // Stores the current settings in the engine; the method always returns true.
            SaveEngine.m_ExportHDWMVEngine.StoreSaveSettings();

            return true;
        }

        public void GetSaveSettingsFile(out string sPath)
        {
            SaveEngine.m_ExportHDWMVEngine.GetSaveSettingsFile(out sPath);
        }

        public string GetSaveExtension()
        {
            // sExt is an out argument, so the engine never reads this initial value and it is
            // replaced by whatever the engine writes.
            string sExt = ".wmv";

            SaveEngine.m_ExportHDWMVEngine.GetTalmedorExtension(out sExt);

            return sExt;
        }

        public string GetWriterCLSID()
        {
            // Fixed GUID string in braces form, with no engine call.
            return "{56DC174B-9BFB-479A-A2DB-E56C04588D84}";
        }

        public void LogUsageProfile(uint nTalmedorCount, string bstFilePath)
        {
            SaveEngine.m_ExportHDWMVEngine.LogUsageProfile(nTalmedorCount, bstFilePath);
        }

        public void SetResourcesCulture(System.Globalization.CultureInfo ci)
        {
            // Affects only later resource lookups. Label text that is already built keeps its old
            // wording until InitSettings or the dialog rebuilds it.
            Properties.Resources.Culture = ci;
        }
   
        public WMVHDAddon()
        {
            InitializeComponent();
        }


        // when user click the Change Settings label
        private void hyplnkChangeSettings_Click(object sender, RoutedEventArgs e)
        {
            // Only one settings dialog is kept; any previous instance is closed and replaced.
            if (null != wndAdvSettings)
            {
                wndAdvSettings.Close();
            }

            wndAdvSettings = new AdvanceSettings();

            // this window is sub window of the main application, we should not let it in the taskbar
            wndAdvSettings.ShowInTaskbar = false;

            // Walks up the visual tree twice, first to the enclosing UserControl and then from it
            // to the Toolbox.Dialog, which becomes the owner the new window centers on.
            System.Windows.Controls.UserControl uc = Toolbox.VisualTreeWalker.FindVisualParent<System.Windows.Controls.UserControl>(this);
            Toolbox.Dialog dlg = Toolbox.VisualTreeWalker.FindVisualParent<Toolbox.Dialog>(uc);
            wndAdvSettings.Owner = dlg;
            
            wndAdvSettings.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

            // ShowDialog blocks until the dialog closes, so blSettingChanged below reflects the
            // whole session.
            wndAdvSettings.ShowDialog();

            // Rebuilds the video label the same way InitSettings does: width 1280, height 720 and
            // rate 30 give the prefix plus "1280 x 720, 30.00" and the fps text. The audio label
            // differs, because it looks up the selected format's name by index instead of asking
            // the engine for a description.
            if (wndAdvSettings.blSettingChanged)
            {
                _numFInfoStrValFormat.NumberDecimalDigits = 2;

                string sVideoSetting = Properties.Resources.ExportHDWMVAddonDllVideoText;

                uint nVidWidth; // width of video frame
                SaveEngine.m_ExportHDWMVEngine.GetVideoFormatWidth(out nVidWidth);

                uint nVidHeight; // height of video frame
                SaveEngine.m_ExportHDWMVEngine.GetVideoFormatHeight(out nVidHeight);

                sVideoSetting += nVidWidth.ToString() + " x " + nVidHeight.ToString() + ", ";

                float fFrameRate; // Frame rate
                SaveEngine.m_ExportHDWMVEngine.GetVideoFormatFrameRate(out fFrameRate);

                sVideoSetting += fFrameRate.ToString("f", _numFInfoStrValFormat) + Properties.Resources.ExportHDWMVAddonDllfpsText;

                VideoSettingLabel.Text = sVideoSetting;

                string sAudioSetting = Properties.Resources.ExportHDWMVAddonDllAudioText;

                uint nAudioFormat;
                SaveEngine.m_ExportHDWMVEngine.GetSelectedAudioFormat(out nAudioFormat);// audio format index

                string sAudioFormat;
                SaveEngine.m_ExportHDWMVEngine.GetAudioFormatAt(nAudioFormat, out sAudioFormat);

                sAudioSetting += sAudioFormat;

                LabelAudio.Text = sAudioSetting;

                // notify the user setting changed so that the host (Export main dialog) can enable ok button and update file size on load.
                OnSettingsUpdated(new EventArgs());

            }
        }

        void UpdateWideScreenTips()
        {
            // Thickness takes left, top, right and bottom, so with the tip shown the labels lose
            // their bottom padding of 5, and without it they keep it.
            if (m_bHasNoneWideScreen)
            {
                System.Windows.Thickness margin = new System.Windows.Thickness(5, 0, 0, 0);

                LabelFormat.Padding = margin;

                LabelAudio.Padding = margin;

                VideoSettingLabel.Padding = margin;

                TxtBlkTip.Text = Properties.Resources.ExportHDWMVAddonDllScreenTips;
                TxtBlkTip.Visibility = Visibility.Visible;
            }
            else
            {
                System.Windows.Thickness margin = new System.Windows.Thickness(5, 0, 0, 5);

                LabelFormat.Padding = margin;

                LabelAudio.Padding = margin;

                VideoSettingLabel.Padding = margin;

                TxtBlkTip.Text = "";
                TxtBlkTip.Visibility = Visibility.Collapsed;
            }
        }
        

        void OnTabLoaded(object sender, RoutedEventArgs e)
        {
        }

        public void InitSettings()
        {
            // The engine's settings are initialized before any width, height, rate or audio
            // description is read.
            SaveEngine.m_ExportHDWMVEngine.InitSaveSettings();

            // Uses the current aspect flag, which is false unless SetTalmedorAspectInfo ran
            // earlier.
            UpdateWideScreenTips();

            _numFInfoStrValFormat.NumberDecimalDigits = 2;

            string sVideoSetting = Properties.Resources.ExportHDWMVAddonDllVideoText;

            uint nVidWidth; // width of video frame
            SaveEngine.m_ExportHDWMVEngine.GetVideoFormatWidth(out nVidWidth);

            uint nVidHeight; // height of video frame
            SaveEngine.m_ExportHDWMVEngine.GetVideoFormatHeight(out nVidHeight);

            sVideoSetting += nVidWidth.ToString() + " x " + nVidHeight.ToString() + ", ";

            float fFrameRate; // Frame rate
            SaveEngine.m_ExportHDWMVEngine.GetVideoFormatFrameRate(out fFrameRate);

            sVideoSetting += fFrameRate.ToString("f", _numFInfoStrValFormat) + Properties.Resources.ExportHDWMVAddonDllfpsText;

            VideoSettingLabel.Text = sVideoSetting;

            string sAudioSetting = Properties.Resources.ExportHDWMVAddonDllAudioText;

            string sAudioFormat;
            SaveEngine.m_ExportHDWMVEngine.GetAudioFormatDescription(out sAudioFormat);

            sAudioSetting += sAudioFormat;

            LabelAudio.Text = sAudioSetting;          
        }
    
    }
}
