/*
 * Shows a summary of the export format in the export dialog and passes the host's calls through to
 * the shared engine in SaveEngine. InitSettings initializes the engine's save settings, then
 * builds a video label (width x height, frame rate) and an audio label (sample rate in kHz,
 * channel name) from its values. SetTalmedorAspectInfo forwards the aspect type; when the type
 * changes, it resets the video size to the engine's 4:3 or 16:9 defaults and rewrites the video
 * label. The change-settings link opens AdvanceSettings modally, and if that window's flag is set,
 * it rebuilds both labels and raises OnSettingsUpdated. The other methods store the duration used
 * for size estimates, store the settings before a save, and report the extension, settings file
 * and writer identifier.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Security.Permissions;
using Microsoft.Win32;
using Toolbox;
using ExportComputerDVAVIAddonLib;


namespace ExportComputerDVAVIAddonDll
{
    public partial class ComputerDVAVIAddon  :  AddonUserControl
    {
        /// <summary>
        /// Stays 0 until SetTotalTalmedorDuration is called, and GetEstimateTalmedorSize passes
        /// whatever is stored here to the engine.
        /// </summary>
        private float m_fTotalTalmedorDuration;
        /// <summary>
        /// Built with the default constructor, so it does not follow the current culture and uses
        /// '.' as the decimal separator. Its NumberDecimalDigits sets how many decimals the "f"
        /// format prints.
        /// </summary>
        private System.Globalization.NumberFormatInfo nfInfo = new System.Globalization.NumberFormatInfo();
        public void IsComputerAddon()
        {
        }

        /// <summary>
        /// Only stores the value; the engine sees it the next time GetEstimateTalmedorSize is
        /// called.
        /// </summary>
        public void SetTotalTalmedorDuration(float fDur)
        {
            m_fTotalTalmedorDuration = fDur;
        }

        public void SetTalmedorAspectInfo(int nARInfo)
        {
            // The old value is compared below so the resolution is reset only on an actual switch.
            // A repeated call with the same value leaves the engine's width and height untouched.
            int nARInfoHistory = m_nAspectRatio;
            m_nAspectRatio = nARInfo;
            SaveEngine.m_ExportComputerAVIEngine.SetAspectRatioType((uint)m_nAspectRatio);
            // Must follow the assignment above, because it reads m_nAspectRatio.
            UpdateWideScreenTips();

            // user switch between 4:3 and 16:9, need to change the video format width and height
            // to correct resolution
            if (nARInfo != nARInfoHistory)
            {
                uint nWidth, nHeight;
                // Value 1 takes the 16:9 defaults; any other value, 2 included, takes the 4:3
                // defaults.
                if (1 == nARInfo)
                {
                    SaveEngine.m_ExportComputerAVIEngine.GetDefaultWidth169(out nWidth);
                    SaveEngine.m_ExportComputerAVIEngine.GetDefaultHeight169(out nHeight);
                }
                else
                {
                    SaveEngine.m_ExportComputerAVIEngine.GetDefaultWidth43(out nWidth);
                    SaveEngine.m_ExportComputerAVIEngine.GetDefaultHeight43(out nHeight);
                }
                SaveEngine.m_ExportComputerAVIEngine.SetVideoFormatWidth(nWidth);
                SaveEngine.m_ExportComputerAVIEngine.SetVideoFormatHeight(nHeight);                
                string sVideoSettingLabel = Properties.Resources.ComputerAVIAddonVideoSettingLabelContent;
                sVideoSettingLabel += nWidth.ToString() + " x " + nHeight.ToString();
                float fFrameRate;
                // For 2 the engine was already set to 4:3 above, and the label lists both sizes,
                // as in "W x H(4:3), W2 x H2(16:9), R fps". Reusing nWidth and nHeight after the
                // engine calls means only the label gets the 16:9 numbers.
                if (2 == nARInfo)
                {
                    sVideoSettingLabel += "(4:3), ";
                    SaveEngine.m_ExportComputerAVIEngine.GetDefaultWidth169(out nWidth);
                    SaveEngine.m_ExportComputerAVIEngine.GetDefaultHeight169(out nHeight);
                    sVideoSettingLabel += (nWidth.ToString() + " x " + nHeight.ToString() + "(16:9)");
                }
                sVideoSettingLabel += ", ";
                SaveEngine.m_ExportComputerAVIEngine.GetVideoFormatFrameRate(out fFrameRate);
                sVideoSettingLabel += (fFrameRate.ToString() + " fps");
                VideoSettingLabel.Text = sVideoSettingLabel;
            }
        }

        /// <summary>
        /// The stored duration is pushed to the engine on every call, so the estimate follows the
        /// latest SetTotalTalmedorDuration value. Stays 0 if the engine leaves the out value unset.
        /// </summary>
        public float GetEstimateTalmedorSize()
        {
            float fEstimateFileSize = 0;
            SaveEngine.m_ExportComputerAVIEngine.SetTotalTalmedorDuration(m_fTotalTalmedorDuration);
            SaveEngine.m_ExportComputerAVIEngine.GetEstimateFileSize(out fEstimateFileSize);
            return fEstimateFileSize;
        }

        public bool CheckBeforeStartSave()
        {
            // Stores the current settings in the engine before a save starts. No condition is
            // checked, so the result is always true.
            SaveEngine.m_ExportComputerAVIEngine.StoreSaveSettings();
            return true;
        }

        public void GetSaveSettingsFile(out string sPath)
        {
            SaveEngine.m_ExportComputerAVIEngine.GetSaveSettingsFile(out sPath);
        }

        public string GetSaveExtension()
        {
            string sExt = ".avi";
            SaveEngine.m_ExportComputerAVIEngine.GetTalmedorExtension(out sExt);
            return sExt;
        }

        public string GetWriterCLSID()
        {
            // A fixed identifier string, returned without asking the engine.
            return "{56DC174B-9BFB-479A-A2DB-E56C04588D84}";
        }

        public void LogUsageProfile(uint nTalmedorCount, string bstFilePath)
        {
            SaveEngine.m_ExportComputerAVIEngine.LogUsageProfile(nTalmedorCount, bstFilePath);
        }

        public void SetResourcesCulture(System.Globalization.CultureInfo ci)
        {
            // Changes the culture for every later resource lookup. Labels built after this call
            // use the new culture; text already shown keeps its old strings.
            Properties.Resources.Culture = ci;
        }
        public ComputerDVAVIAddon()
        {
            InitializeComponent();

            // Starts collapsed, so it takes no layout space.
            TxtBlkTip.Visibility = Visibility.Collapsed;
        }

        private void hyplnkChangeSettings_Click(object sender, RoutedEventArgs e)
        {
            AdvanceSettings aswndAdvance = new AdvanceSettings();
            // Walks up the visual tree to the enclosing UserControl and from there to its Dialog,
            // so the settings window is owned by, and centered on, the export dialog.
            UserControl _parentControl = VisualTreeWalker.FindVisualParent<UserControl>(this);
            Dialog _parentDialog = VisualTreeWalker.FindVisualParent<Dialog>(_parentControl);
            aswndAdvance.Owner = _parentDialog;
            aswndAdvance.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner; // Set position based on parent window's position.
            aswndAdvance.ShowInTaskbar = false;//ensure this never shows on the taskbar
            // Blocks until the settings window closes.
            aswndAdvance.ShowDialog();

            // update the string if user changed the settings
            if (aswndAdvance._blSettingChanged)
            {
                // Uses the same label building as InitSettings, re-reading the engine so the
                // summary shows the values the settings window left there.
                float fFrameRate;
                SaveEngine.m_ExportComputerAVIEngine.GetVideoFormatFrameRate(out fFrameRate);
                uint nWidth, nHeight;
                SaveEngine.m_ExportComputerAVIEngine.GetVideoFormatWidth(out nWidth);
                SaveEngine.m_ExportComputerAVIEngine.GetVideoFormatHeight(out nHeight);
                VideoSettingLabel.Text = Properties.Resources.ComputerAVIAddonVideoSettingLabelContent + nWidth.ToString() + " x " + nHeight.ToString() + ", " + fFrameRate.ToString() + " fps";

                uint nSamplingRate;
                SaveEngine.m_ExportComputerAVIEngine.GetAudioFormatSampleRate(out nSamplingRate);
                // Converts Hz to kHz: 44100 gives 44.1 and 48000 gives 48, which prints as "48.0"
                // with the one decimal set below.
                float fSampleRate = Convert.ToSingle(nSamplingRate) / 1000;
                uint nChannelCount;
                SaveEngine.m_ExportComputerAVIEngine.GetAudioFormatChannel(out nChannelCount);
                string sChannel;
                switch (nChannelCount)
                {
                    case 1:
                        sChannel = Properties.Resources.ComputerAVIAddonChannelMonoString;
                        break;
                    case 2:
                        sChannel = Properties.Resources.ComputerAVIAddonChannelStereoString;
                        break;
                    default:
                        sChannel = Properties.Resources.ComputerAVIAddonChannelUnknownString;
                        break;
                }
                nfInfo.NumberDecimalDigits = 1;
                string strAudio = Properties.Resources.ComputerAVIAddonLabelAudioContentFormat(fSampleRate.ToString("f", nfInfo), sChannel);
                nfInfo.NumberDecimalDigits = 2;
                LabelAudio.Text = strAudio;
                // Raised only when the settings window reports a change.
                OnSettingsUpdated(new EventArgs());
            }
        }
        private void UpdateWideScreenTips()
        {
            // The change-settings link is hidden for aspect type 2 and shown for any other value.
            // Hidden keeps its layout space, unlike Collapsed.
            if (2 == m_nAspectRatio)
            {
                LabelChangeSettings.Visibility = Visibility.Hidden;
                return;
            }
            LabelChangeSettings.Visibility = Visibility.Visible;
        }

        private void OnTabLoaded(object sender, RoutedEventArgs e)
        {
        }

        public void InitSettings()
        {
            // The engine settings are initialized first, so the reads below get the values the
            // labels should show.
            SaveEngine.m_ExportComputerAVIEngine.InitSaveSettings();
            nfInfo.NumberDecimalDigits = 2;

            UpdateWideScreenTips();

            float fFrameRate;
            SaveEngine.m_ExportComputerAVIEngine.GetVideoFormatFrameRate(out fFrameRate);
            uint nWidth, nHeight;
            SaveEngine.m_ExportComputerAVIEngine.GetVideoFormatWidth(out nWidth);
            SaveEngine.m_ExportComputerAVIEngine.GetVideoFormatHeight(out nHeight);
            VideoSettingLabel.Text = Properties.Resources.ComputerAVIAddonVideoSettingLabelContent + nWidth.ToString() + " x " + nHeight.ToString() + ", " + fFrameRate.ToString() + " fps";

            uint nSamplingRate;
            SaveEngine.m_ExportComputerAVIEngine.GetAudioFormatSampleRate(out nSamplingRate);
            // Dividing by 1000 gives kHz, so 48000 becomes 48 and prints as "48.0" with the one
            // decimal set below.
            float fSampleRate = Convert.ToSingle(nSamplingRate) / 1000;
            uint nChannelCount;
            SaveEngine.m_ExportComputerAVIEngine.GetAudioFormatChannel(out nChannelCount);
            string sChannel;
            // A count of 1 maps to mono, 2 to stereo, and any other count, 0 included, to the
            // unknown string.
            switch (nChannelCount)
            {
                case 1:
                    sChannel = Properties.Resources.ComputerAVIAddonChannelMonoString;
                    break;
                case 2:
                    sChannel = Properties.Resources.ComputerAVIAddonChannelStereoString;
                    break;
                default:
                    sChannel = Properties.Resources.ComputerAVIAddonChannelUnknownString;
                    break;
            }
            // Uses one decimal for the rate, then restores 2, the value set at the start of this
            // method.
            nfInfo.NumberDecimalDigits = 1;
            string strAudio = Properties.Resources.ComputerAVIAddonLabelAudioContentFormat(fSampleRate.ToString("f", nfInfo), sChannel);
            nfInfo.NumberDecimalDigits = 2;
            LabelAudio.Text = strAudio;
        }
        /// <summary>
        /// Starts at 3, which matches neither 1 nor 2, so the first SetTalmedorAspectInfo call with 1
        /// or 2 always counts as a change.
        /// </summary>
        int m_nAspectRatio = 3;
    }
}
