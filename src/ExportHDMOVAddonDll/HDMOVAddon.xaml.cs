/*
 * Provides the export tab control that reports format details to its host and relays its calls to
 * the shared engine in SaveEngine. The host feeds in duration and aspect info, which drive the
 * size estimate and whether the widescreen tip is shown. InitSettings loads engine settings and
 * fills the video label. The settings link opens AdvanceSettings modally, then rereads the chosen
 * frame size for the label and raises OnSettingsUpdated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Globalization;

using Toolbox;

namespace ExportHDMOVAddonDll
{
    /// <summary>
    /// Interaction logic for HDMOVAddon.xaml
    /// </summary>
    public partial class HDMOVAddon : AddonUserControl
    {
        public void IsHDAddon()
        { }
        public void SetTotalTalmedorDuration( float fDur )
        {
            m_fTotalTalmedorDuration = fDur;

        }
        /// <summary>
        /// Aspect codes 1 and 3 clear the flag and hide the tip; any other code, such as 2 or 0,
        /// sets it and shows the tip, which is refreshed at once.
        /// </summary>
        public void SetTalmedorAspectInfo( int nARInfo )
        {
            if( 1 == nARInfo || 3 == nARInfo)
            {
                m_bHasNoneWideScreen  = false;
            }
            else
            {
                m_bHasNoneWideScreen = true;
            }

            UpdateWideScreenTips();
        }
        public float GetEstimateTalmedorSize()
        {
            float fEstimateFileSize = 0.0f;

            // The engine is given the duration on every call, so the estimate always uses the
            // latest value from SetTotalTalmedorDuration; before that call it is 0.
            SaveEngine.m_ExportMOVHDEngine.SetTotalTalmedorDuration( m_fTotalTalmedorDuration );
            SaveEngine.m_ExportMOVHDEngine.GetEstimateFileSize( out fEstimateFileSize );

            return fEstimateFileSize;
        }

        /// <summary>
        /// Stores the engine's current settings and never blocks the save, since it returns true in
        /// every case.
        /// </summary>
        public bool CheckBeforeStartSave()
        {
            SaveEngine.m_ExportMOVHDEngine.StoreSaveSettings();

            return true;
        }

        public void GetSaveSettingsFile( out String sPath )
        {
            SaveEngine.m_ExportMOVHDEngine.GetSaveSettingsFile( out sPath );
        }

        public String GetSaveExtension()
        {
            String bstrExt = ".mov";
            SaveEngine.m_ExportMOVHDEngine.GetTalmedorExtension( out bstrExt );

            return bstrExt;
        }
        public String GetWriterCLSID()
        {
            return "{56DC174B-9BFB-479A-A2DB-E56C04588D84}";
        }

        public void LogUsageProfile( uint nTalmedorCount, String bstFilePath )
        {
            SaveEngine.m_ExportMOVHDEngine.LogUsageProfile( nTalmedorCount, bstFilePath );
        }

        /// <summary>
        /// Setting this before InitSettings or UpdateWideScreenTips run makes the label prefix and
        /// tip text they read come from this culture.
        /// </summary>
        public void SetResourcesCulture( CultureInfo ci )
        {
            // inform the resources in the assembly of the current culture
            Properties.Resources.Culture = ci;
        }

		public HDMOVAddon()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// ShowDialog blocks until the dialog closes; the label is then rebuilt from the engine's
		/// selected size whether or not OK was pressed, and the host is notified.
		/// </summary>
		private void hyplnkChangeSettings_Click(object sender, RoutedEventArgs e)
		{
            AdvanceSettings settings = new AdvanceSettings();
            settings.ShowInTaskbar = false;

            // set owner
            UserControl oParent = VisualTreeWalker.FindVisualParent<UserControl>( this );
            Dialog oDlg = VisualTreeWalker.FindVisualParent<Dialog>( oParent );
            settings.Owner = oDlg;
            settings.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            settings.ShowDialog();

            // after closed update tips text
            UInt32 nIndex = 0;
            SaveEngine.m_ExportMOVHDEngine.GetSelectedVideoSize( out nIndex );
            String bstSize = "";
            SaveEngine.m_ExportMOVHDEngine.GetVideoSizeAt( nIndex, out bstSize );
            VideoSettingLabel.Text = Properties.Resources.ExportHDMOVAddonDllVideoText + bstSize;

            OnSettingsUpdated( new EventArgs() );
		}

        private void OnTabLoaded(object sender, RoutedEventArgs e)
        {
        }

        public void InitSettings()
        {
            SaveEngine.m_ExportMOVHDEngine.InitSaveSettings();
            UpdateWideScreenTips();
            UInt32 nIndex = 0;
            SaveEngine.m_ExportMOVHDEngine.GetSelectedVideoSize( out nIndex );
            String bstSize = "";
            SaveEngine.m_ExportMOVHDEngine.GetVideoSizeAt( nIndex, out bstSize );
            // If the engine has no name for the selected size, the label falls back to the raw
            // format, e.g. width 1920, height 1080 and rate 29.97 give 1920 x 1080, 29.97 fps
            // after the prefix; the rate is formatted with the thread's current culture.
            if( bstSize == null || bstSize.Trim() == "" )
            {
                uint nHeight = 0;
                SaveEngine.m_ExportMOVHDEngine.GetVideoFormatHeight( out nHeight );
                uint nWidth = 0;
                SaveEngine.m_ExportMOVHDEngine.GetVideoFormatWidth( out nWidth );
                float fFrameRate = 0.0f;
                SaveEngine.m_ExportMOVHDEngine.GetVideoFormatFrameRate( out fFrameRate );
                VideoSettingLabel.Text = Properties.Resources.ExportHDMOVAddonDllVideoText + nWidth + " x " + nHeight + ", " + fFrameRate + " fps" ;
            }
            else
            {
                VideoSettingLabel.Text = Properties.Resources.ExportHDMOVAddonDllVideoText + bstSize;
            }
        }

        void UpdateWideScreenTips()
        {
            // With the tip shown the labels lose their bottom padding of 5; otherwise the tip is
            // emptied and collapsed so it takes no layout space.
            if (m_bHasNoneWideScreen == true)
            {
                // show the tips
                Thickness text_paddings = new Thickness(5, 0, 0, 0);
                LabelFormat.Padding = text_paddings;
                LabelAudio.Padding = text_paddings;
                VideoSettingLabel.Padding = text_paddings;

                TxtBlkTip.Text = Properties.Resources.ExportHDMOVAddonDllScreenTipsText;
                TxtBlkTip.Visibility = Visibility.Visible;
            }
            else
            {
                Thickness text_paddings = new Thickness(5, 0, 0, 5);
                LabelFormat.Padding = text_paddings;
                LabelAudio.Padding = text_paddings;
                VideoSettingLabel.Padding = text_paddings;

                TxtBlkTip.Text = "";
                TxtBlkTip.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Stays 0 until SetTotalTalmedorDuration is called, and the flag below stays false, so the
        /// tip is hidden until aspect info says otherwise.
        /// </summary>
        float m_fTotalTalmedorDuration;
        bool m_bHasNoneWideScreen;

    }
}
