/*
 * Hosts the mobile WMV export options in the save dialog, relaying each setting to the single
 * engine held by SaveEngine. Duration and the old-app flag are kept in fields and passed to the
 * engine only when the size estimate is asked for or the save is prepared, while the aspect ratio
 * goes to the engine at once. InitSettings builds the video and audio summary labels from the
 * engine. The change-settings link opens AdvanceSettings modally and rebuilds the same labels
 * afterwards when the dialog reports a change. The aspect ratio value also decides, in DisplayTip,
 * whether that link is shown.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Globalization;
using ExportMobileWMVAddonDll.Properties;

namespace ExportMobileWMVAddonDll
{
    public partial class MobileWMVAddon : Toolbox.AddonUserControl
    {
        float m_fTotalTalmedorDuration;
        AdvanceSettings wndAdvSettings;
        /// <summary>
        /// Starts at 3, so the first SetTalmedorAspectInfo call with any other value counts as a
        /// change and resets the frame size and label.
        /// </summary>
        int m_nAspectRatio = 3;
        bool _bOldApp;
        /// <summary>
        /// A fresh NumberFormatInfo carries invariant settings, so the "f" format with two decimals
        /// gives text such as 29.97 or 15.00 with a dot whatever the user's culture.
        /// </summary>
        NumberFormatInfo _numFInfoStrValFormat = new NumberFormatInfo();

        // functions

        public void SetResourcesCulture(CultureInfo ci)
        {
            Properties.Resources.Culture = ci;
        }

        public void IsMobileAddon()
        {
        }

        public void SetOldApp(bool bOldApp)
        {
            this._bOldApp = bOldApp;
        }

        // set talmedor duration
        public void SetTotalTalmedorDuration(float fDur)
        {
            m_fTotalTalmedorDuration = fDur;
        }

        // set talmedor aspect ratio information
        public void SetTalmedorAspectInfo(int nARInfo)
        {
            int nOldAR = m_nAspectRatio;
            m_nAspectRatio = nARInfo;

            // The engine and the link visibility are updated on every call, but the frame size and
            // label only when the value differs from the previous one.
            SaveEngine.m_ExportMobileWMVEngine.SetAspectRatioType((uint)m_nAspectRatio); 
            DisplayTip();

            if (nARInfo != nOldAR)
            {
                _numFInfoStrValFormat.NumberDecimalDigits = 2;

                uint nVidWidth, nVidHeight;
                // change frame size from 4:3 to 16:9 and vice versa
                if (nARInfo == 1)
                {
                    SaveEngine.m_ExportMobileWMVEngine.GetDefaultWidth169(out nVidWidth);
                    SaveEngine.m_ExportMobileWMVEngine.GetDefaultHeight169(out nVidHeight);
                }
                else
                {
                    SaveEngine.m_ExportMobileWMVEngine.GetDefaultWidth43(out nVidWidth);
                    SaveEngine.m_ExportMobileWMVEngine.GetDefaultHeight43(out nVidHeight);
                }

                // update export settings
                SaveEngine.m_ExportMobileWMVEngine.SetVideoFormatWidth(nVidWidth);
                SaveEngine.m_ExportMobileWMVEngine.SetVideoFormatHeight(nVidHeight);
                // update label display
                String strVideoSettingLabel = Properties.Resources.ExportMobileWMVAddonDllVideoText;
                strVideoSettingLabel += nVidWidth + " x " + nVidHeight;
                // For 2 the text reads: the video text, then W x H(4:3), W2 x H2(16:9), R and the
                // fps text, where W x H are the 4:3 defaults just stored and W2 x H2 the 16:9
                // defaults, which are shown but not stored. For any other value only the stored
                // size and R appear.
                if (nARInfo == 2)
                    strVideoSettingLabel += "(4:3), ";

                if (nARInfo == 2)
                {
                    uint nDisplayWidth, nDisplayHeight;

                    SaveEngine.m_ExportMobileWMVEngine.GetDefaultWidth169(out nDisplayWidth);
                    SaveEngine.m_ExportMobileWMVEngine.GetDefaultHeight169(out nDisplayHeight);

                    strVideoSettingLabel += nDisplayWidth + " x " + nDisplayHeight + "(16:9)";
                }

                strVideoSettingLabel += ", ";
                float fFramePerSecond;
                SaveEngine.m_ExportMobileWMVEngine.GetVideoFormatFrameRate(out fFramePerSecond);
                strVideoSettingLabel += fFramePerSecond.ToString("f", _numFInfoStrValFormat);
                strVideoSettingLabel += Properties.Resources.ExportMobileWMVAddonDllfpsText;
                VideoSettingLabel.Text = strVideoSettingLabel;
            }
        }

        public float GetEstimateTalmedorSize()
        {
            float fSize = 0;
            // The duration is pushed on each call, so the estimate reflects the latest
            // SetTotalTalmedorDuration value together with the current engine settings.
            SaveEngine.m_ExportMobileWMVEngine.SetTotalTalmedorDuration(m_fTotalTalmedorDuration);
            SaveEngine.m_ExportMobileWMVEngine.GetEstimateFileSize(out fSize);
            return fSize;
        }

        public bool CheckBeforeStartSave()
        {
            // Stores the engine's settings with the old-app flag and always reports success, so
            // this check never stops a save.
            SaveEngine.m_ExportMobileWMVEngine.StoreSaveSettings(this._bOldApp);
            return true;
        }

        public void GetSaveSettingsFile(out string sPath)
        {
            SaveEngine.m_ExportMobileWMVEngine.GetSaveSettingsFile(out sPath);
        }

        public String GetSaveExtension()
        {
            String strSaveExtension = ".wmv";
            SaveEngine.m_ExportMobileWMVEngine.GetTalmedorExtension(out strSaveExtension);
            return strSaveExtension;
        }

        public string GetWriterCLSID()
        {
            return "{56DC174B-9BFB-479A-A2DB-E56C04588D84}";  
        }

        public void LogUsageProfile(uint nTalmedorCount, string bstFilePath)
        {
            SaveEngine.m_ExportMobileWMVEngine.LogUsageProfile(nTalmedorCount, bstFilePath);
        }

        public MobileWMVAddon()
        {
            // Required to initialize variables
            InitializeComponent();

            TxtBlkTip.Visibility = Visibility.Collapsed; // Must be hidden by default
            SaveEngine.m_ExportMobileWMVEngine.InitSaveSettings();
        }
        private void hyplnkChangeSettings_Click(object sender, RoutedEventArgs e)
        {
            // A dialog left from an earlier click is closed before a new one is made.
            if (wndAdvSettings != null)
            {
                wndAdvSettings.Close();
            }

            wndAdvSettings = new AdvanceSettings();
            wndAdvSettings.ShowInTaskbar = false;

            // The owner is looked up through Toolbox.VisualTreeWalker, first a UserControl parent
            // of this control and then a Dialog parent of that, so the settings window centres on
            // the hosting dialog.
            UserControl parent = Toolbox.VisualTreeWalker.FindVisualParent<UserControl>(this);
            Toolbox.Dialog owner = Toolbox.VisualTreeWalker.FindVisualParent<Toolbox.Dialog>(parent);
            wndAdvSettings.Owner = owner;
            wndAdvSettings.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // ShowDialog blocks until the window closes, so the flag below is read after the user
            // is done. It is true after any selection change, whether OK was pressed or not.
            wndAdvSettings.ShowDialog();

            if (wndAdvSettings.blSettingChanged == true)
            {
                _numFInfoStrValFormat.NumberDecimalDigits = 2;
                // restore UI to reflect settings
                String sVideoInfo = Properties.Resources.ExportMobileWMVAddonDllVideoText;
                UInt32 nWidth;
                SaveEngine.m_ExportMobileWMVEngine.GetVideoFormatWidth(out nWidth);
                UInt32 nHeight;
                SaveEngine.m_ExportMobileWMVEngine.GetVideoFormatHeight(out nHeight);
                // Unlike SetTalmedorAspectInfo, this text shows only the engine's stored size and
                // rate, without the 4:3 and 16:9 pair.
                sVideoInfo = sVideoInfo    + nWidth + " x " + nHeight + ", ";
                float fFramePerSecond;
                SaveEngine.m_ExportMobileWMVEngine.GetVideoFormatFrameRate(out fFramePerSecond);
                sVideoInfo += fFramePerSecond.ToString("f", _numFInfoStrValFormat);
                sVideoInfo += Properties.Resources.ExportMobileWMVAddonDllfpsText;
                VideoSettingLabel.Text = sVideoInfo;

                DisplayTip();

                string sAudioInfo = Properties.Resources.ExportMobileWMVAddonDllAudioText;
                UInt32 nIndex;
                string strValue;
                SaveEngine.m_ExportMobileWMVEngine.GetSelectedAudioFormat(out nIndex);
                SaveEngine.m_ExportMobileWMVEngine.GetAudioFormatAt(nIndex, out strValue);
                sAudioInfo += strValue;
                LabelAudio.Text = sAudioInfo;

                // Raised only after the labels are refreshed, and only when the dialog reported a
                // change.
                OnSettingsUpdated(new EventArgs());
            }
        }

        private void OnTabLoaded(object sender, RoutedEventArgs e)
        {
        }

        public void InitSettings()
        {
            _numFInfoStrValFormat.NumberDecimalDigits = 2;

            string sVideoInfo = Properties.Resources.ExportMobileWMVAddonDllVideoText;
            UInt32 nWidth;
            SaveEngine.m_ExportMobileWMVEngine.GetVideoFormatWidth(out nWidth);
            UInt32 nHeight;
            SaveEngine.m_ExportMobileWMVEngine.GetVideoFormatHeight(out nHeight);
            sVideoInfo = sVideoInfo    + nWidth + " x " + nHeight + ", ";
            float fFramePerSecond;
            SaveEngine.m_ExportMobileWMVEngine.GetVideoFormatFrameRate(out fFramePerSecond);
            sVideoInfo += fFramePerSecond.ToString("f", _numFInfoStrValFormat);
            sVideoInfo += Properties.Resources.ExportMobileWMVAddonDllfpsText;
            VideoSettingLabel.Text = sVideoInfo;

            DisplayTip();

            string sAudioInfo = Properties.Resources.ExportMobileWMVAddonDllAudioText;
            string strValue;
            // Here the audio text comes from the engine's own description, not from the selected
            // entry in the format list as after the settings dialog.
            SaveEngine.m_ExportMobileWMVEngine.GetAudioFormatDescription(out strValue);
            sAudioInfo += strValue;
            LabelAudio.Text = sAudioInfo;
        }

        private void DisplayTip()
        {
            if (2 == m_nAspectRatio)
            {
                // Hidden rather than Collapsed keeps the link's layout space, so nearby elements
                // don't shift when the aspect ratio switches.
                LabelChangeSettings.Visibility = Visibility.Hidden; // Hide hyperlink  
            }
            else
            {
                LabelChangeSettings.Visibility = Visibility.Visible; // Show hyperlink 
            }
        }
    }
}
