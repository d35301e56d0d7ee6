/*
 * Lets the user pick the audio sample rate, video frame size and DV type for the export engine
 * shared through SaveEngine's static field. On load the engine reads its stored advanced settings,
 * and the three combos are filled from it with the engine's current choices selected. Combo
 * changes only set the change flag. Nothing reaches the engine until OK writes the three
 * selections and saves them, so closing any other way leaves the engine as it was loaded.
 */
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
    public partial class AdvanceSettings : Dialog
    {
	    /// <summary>
	    /// Read by the caller after ShowDialog returns. Any change to a combo selection after the
	    /// combos are filled on load sets it.
	    /// </summary>
	    public bool _blSettingChanged;


        public AdvanceSettings() 
	    {
		    // Required to initialize variables
		    InitializeComponent();
		    _blSettingChanged = false;
	    }

	    /// <summary>
	    /// LoadAdvancedSetting must run before the fills, because each fill asks the engine which
	    /// entry is currently selected.
	    /// </summary>
	    private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            // load all settings when the window is loaded
            SaveEngine.m_ExportComputerAVIEngine.LoadAdvancedSetting();

            // fill the combo options
            FillAudioSampleCombo();
            FillVideoFrameSizeCombo();
            FillDVTypeCombo();
            // The selections made while filling are no change of the user's.
            _blSettingChanged = false;
	    }
        /// <summary>
        /// Setting SelectedIndex in code raises this event too, so it also fires during the fills
        /// on load, not only on user picks.
        /// </summary>
        private void ComboFrameSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
		    if (!_blSettingChanged)
			    _blSettingChanged = true;
	    }

	    private void ComboDVType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
		    if (!_blSettingChanged)
			    _blSettingChanged = true;
	    }

	    private void ComboSampleRate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
		    if (!_blSettingChanged)
			    _blSettingChanged = true;
	    }

	    /// <summary>
	    /// Only the combos change here. The engine keeps its values until OK writes these indices,
	    /// and DV type index 0 becomes engine type 1 at that point.
	    /// </summary>
	    private void ButtonDefault_Clicked(object sender, RoutedEventArgs e)
        {
		    uint   nVideoFrameSize, nVideoFrameRate, nAudioSampleRate;
            SaveEngine.m_ExportComputerAVIEngine.GetDefaultSelectedVideoSize(out nVideoFrameSize);
            SaveEngine.m_ExportComputerAVIEngine.GetDefaultSelectedVideoFrameRate(out nVideoFrameRate);
            SaveEngine.m_ExportComputerAVIEngine.GetDefaultSelectedAudioSampleRate(out nAudioSampleRate);
		    // The engine's default indices are used directly as combo positions, which works
		    // because the fill loops add item i at position i.
		    ComboFrameSize.SelectedIndex = (int)nVideoFrameSize;
            ComboSampleRate.SelectedIndex = (int)nAudioSampleRate;
            ComboDVType.SelectedIndex = 0;
		    if (!_blSettingChanged)
			    _blSettingChanged = true;
	    }

	    private void ButtonOK_Clicked(object sender, RoutedEventArgs e)
        {
		    int nVideoFrameSizeIndex = ComboFrameSize.SelectedIndex;
            int nAudioSampleRateIndex = ComboSampleRate.SelectedIndex;

            // Combo index 1 maps to engine type 0 and any other index maps to 1. This is the
            // inverse of FillDVTypeCombo, so reopening the window shows the same entry.
            uint nDVType = 1;
            if (1 == ComboDVType.SelectedIndex)
                nDVType = 0;
            SaveEngine.m_ExportComputerAVIEngine.SetDVType(nDVType);

            SaveEngine.m_ExportComputerAVIEngine.SetSelectedAudioSampleRate((uint)nAudioSampleRateIndex);
            SaveEngine.m_ExportComputerAVIEngine.SetSelectedVideoSize((uint)nVideoFrameSizeIndex);

            // store the settings from the advanced window and close
            SaveEngine.m_ExportComputerAVIEngine.SaveAdvancedSetting();
            // Closing makes the caller's ShowDialog return, and the caller then reads
            // _blSettingChanged.
            Close();
	    }

        private void FillAudioSampleCombo()
        {
            uint nSampleRateCount;
SaveEngine.m_ExportComputerAVIEngine.GetAudioSampleRateCount(out nSampleRateCount);

            uint nIndex;
            string sCombo;
            // Item i holds the engine's string for index i, so a combo index equals the engine's
            // index. OK and Default rely on this.
            for (nIndex = 0; nIndex < nSampleRateCount; nIndex++)
            {
                SaveEngine.m_ExportComputerAVIEngine.GetAudioSampleRateAt(nIndex, out sCombo);
                ComboSampleRate.Items.Add(sCombo);
            }

            // set current selected index
            uint nSelectedIndex;
            SaveEngine.m_ExportComputerAVIEngine.GetSelectedAudioSampleRate(out nSelectedIndex);
            // This raises SelectionChanged and sets the flag, which OnWindowLoaded clears once all
            // fills are done.
            ComboSampleRate.SelectedIndex = (int)nSelectedIndex;
        }

        private void FillDVTypeCombo()
        {
            string sCombo = Properties.Resources.DVType1;
            ComboDVType.Items.Insert(0, sCombo);

            sCombo = Properties.Resources.DVType2;
            ComboDVType.Items.Insert(1, sCombo);

            uint nDVType = 1;
            SaveEngine.m_ExportComputerAVIEngine.GetDVType(out nDVType);
            // Engine type 0 selects the second entry, and any other value selects the first.
            if (nDVType == 0)
                ComboDVType.SelectedIndex = 1;
            else
                ComboDVType.SelectedIndex = 0;
        }

        private void FillVideoFrameSizeCombo()
        {
            uint nVideoSizeCount;
SaveEngine.m_ExportComputerAVIEngine.GetVideoSizeCount(out nVideoSizeCount);

            uint nIndex;
            string sCombo;
            // This uses the same index-equals-position layout as the audio combo, which
            // SetSelectedVideoSize relies on at OK.
            for (nIndex = 0; nIndex < nVideoSizeCount; nIndex++)
            {
                SaveEngine.m_ExportComputerAVIEngine.GetVideoSizeAt(nIndex, out sCombo);
                ComboFrameSize.Items.Add(sCombo);
            }

            // set current selected index
            uint nSelectedIndex;
            SaveEngine.m_ExportComputerAVIEngine.GetSelectedVideoSize(out nSelectedIndex);
            ComboFrameSize.SelectedIndex = (int)nSelectedIndex;
        }
    }
}
