/*
 * Shows the advanced export settings dialog over the shared engine in SaveEngine. On load the
 * engine's stored settings are read, and each combo box is filled with the engine's entries and
 * set to the engine's selected index. The audio format list is rebuilt whenever the audio
 * compressor changes, because it is read only after that compressor has been set. Selection
 * handlers only mark the dialog as changed, except the compressor one, which pushes its choice to
 * the engine at once. The Default button moves the lists to the engine's defaults, and OK writes
 * all five indices to the engine, saves them and closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace ExportMobileWMVAddonDll
{
	public partial class AdvanceSettings : Toolbox.Dialog
	{
        /// <summary>
        /// Set by any selection change after the lists are filled on load, including those made by
        /// the Default button, so it can be true with no real edit.
        /// </summary>
        public bool blSettingChanged = false;
		public AdvanceSettings()
		{
			this.InitializeComponent();
		}

        private void wndAdvanceSettings_Loaded(object sender, RoutedEventArgs e)
        {            
            // Runs first, so that the selected indices read below come from the stored settings.
            SaveEngine.m_ExportMobileWMVEngine.LoadAdvancedSetting();
            uint nCount = 0;
            uint nCurIndex = 0;
            // nCount and nCurIndex are reused for every list: each loop leaves nCurIndex equal to
            // the count, and the GetSelected call after it overwrites that with the index to show.
            SaveEngine.m_ExportMobileWMVEngine.GetAudioCompressorCount(out nCount);
            for (nCurIndex = 0; nCurIndex < nCount; nCurIndex++)
            {
                string strValue;
                SaveEngine.m_ExportMobileWMVEngine.GetAudioCompressorAt(nCurIndex, out strValue);
                comboBoxCompression.Items.Add(strValue);
            }
            SaveEngine.m_ExportMobileWMVEngine.GetSelectedAudioCompressor(out nCurIndex);
            comboBoxCompression.SelectedIndex = (int)nCurIndex;

            // The compressor is handed back to the engine before the format list is read, so
            // PopulateAudioFormat lists the formats for the compressor just shown.
            SaveEngine.m_ExportMobileWMVEngine.SetSelectedAudioCompressor((uint)comboBoxCompression.SelectedIndex);            
            PopulateAudioFormat();

            SaveEngine.m_ExportMobileWMVEngine.GetVideoCompressorCount(out nCount);
            comboBoxVCompressor.Items.Clear();
            for (nCurIndex = 0; nCurIndex < nCount; nCurIndex++)
            {
                string strValue;
                SaveEngine.m_ExportMobileWMVEngine.GetVideoCompressorAt(nCurIndex, out strValue);
                comboBoxVCompressor.Items.Add(strValue);
            }
            SaveEngine.m_ExportMobileWMVEngine.GetSelectedVideoCompressor(out nCurIndex);
            comboBoxVCompressor.SelectedIndex = (int)nCurIndex;

            SaveEngine.m_ExportMobileWMVEngine.GetVideoSizeCount(out nCount);
            comboBoxFrameSize.Items.Clear();
            for (nCurIndex = 0; nCurIndex < nCount; nCurIndex++)
            {
                string strValue;
                SaveEngine.m_ExportMobileWMVEngine.GetVideoSizeAt(nCurIndex, out strValue);
                comboBoxFrameSize.Items.Add(strValue);
            }
            SaveEngine.m_ExportMobileWMVEngine.GetSelectedVideoSize(out nCurIndex);
            comboBoxFrameSize.SelectedIndex = (int)nCurIndex;

            SaveEngine.m_ExportMobileWMVEngine.GetVideoFrameRateCount(out nCount);
            comboBoxFrameRate.Items.Clear();
            for (nCurIndex = 0; nCurIndex < nCount; nCurIndex++)
            {
                string strValue;
                SaveEngine.m_ExportMobileWMVEngine.GetVideoFrameRateAt(nCurIndex, out strValue);
                comboBoxFrameRate.Items.Add(strValue);
            }
            SaveEngine.m_ExportMobileWMVEngine.GetSelectedVideoFrameRate(out nCurIndex);
            comboBoxFrameRate.SelectedIndex = (int)nCurIndex;
            // The selections made while loading are no change of the user's.
            blSettingChanged = false;
        }

        private void comboBoxCompression_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
                blSettingChanged = true;
            // Unlike the other handlers, this one updates the engine immediately and rebuilds the
            // format list. That replaces the format choice with the engine's selected format for
            // the new compressor.
            SaveEngine.m_ExportMobileWMVEngine.SetSelectedAudioCompressor((uint)comboBoxCompression.SelectedIndex);            
            PopulateAudioFormat();
            
        }

        private void comboBoxFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
                blSettingChanged = true;
        }

        private void comboBoxVCompressor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
                blSettingChanged = true;
        }

        private void comboBoxFrameSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
                blSettingChanged = true;
        }

        private void comboBoxFrameRate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
                blSettingChanged = true;
        }

        private void buttonDefault_Clicked(object sender, RoutedEventArgs e)
        {
            // use the same defaults as in the DLL
            // audio compressor change?
            uint nIndex;
            // Defaults come from the engine. The compressor is set first, and on the engine too,
            // so that any rebuild of the format list it causes happens before the default format
            // is selected below.
            SaveEngine.m_ExportMobileWMVEngine.GetDefaultSelectedAudioCompressor(out nIndex);
            if (comboBoxCompression.SelectedIndex != nIndex)
            {
                SaveEngine.m_ExportMobileWMVEngine.SetSelectedAudioCompressor(nIndex);
                comboBoxCompression.SelectedIndex = (int)nIndex;
            }

            // audio format change?
            SaveEngine.m_ExportMobileWMVEngine.GetDefaultSelectedAudioFormat(out nIndex);
            comboBoxFormat.SelectedIndex = (int)nIndex;

            // The video defaults change only the lists here; like the audio format, they reach the
            // engine only when OK copies every index.
            SaveEngine.m_ExportMobileWMVEngine.GetDefaultSelectedVideoCompressor(out nIndex);
            comboBoxVCompressor.SelectedIndex = (int)nIndex;
            
            SaveEngine.m_ExportMobileWMVEngine.GetDefaultSelectedVideoSize(out nIndex);
            comboBoxFrameSize.SelectedIndex = (int)nIndex;
            
            SaveEngine.m_ExportMobileWMVEngine.GetDefaultSelectedVideoFrameRate(out nIndex);
            comboBoxFrameRate.SelectedIndex = (int)nIndex;                                
        }

        private void buttonOK_Clicked(object sender, RoutedEventArgs e)
        {
            // Every list's current index is written, changed or not, and SaveAdvancedSetting
            // persists them before the dialog closes; closing the window any other way skips these
            // writes.
            SaveEngine.m_ExportMobileWMVEngine.SetSelectedAudioCompressor((uint)comboBoxCompression.SelectedIndex);
            SaveEngine.m_ExportMobileWMVEngine.SetSelectedAudioFormat((uint)comboBoxFormat.SelectedIndex);
            SaveEngine.m_ExportMobileWMVEngine.SetSelectedVideoCompressor((uint)comboBoxVCompressor.SelectedIndex);
            SaveEngine.m_ExportMobileWMVEngine.SetSelectedVideoFrameRate((uint)comboBoxFrameRate.SelectedIndex);
            SaveEngine.m_ExportMobileWMVEngine.SetSelectedVideoSize((uint)comboBoxFrameSize.SelectedIndex);
            SaveEngine.m_ExportMobileWMVEngine.SaveAdvancedSetting(false);

            this.Close();
        }

        void PopulateAudioFormat()
        {
            // Clears first, so repeated calls for different compressors never mix entries. With a
            // count of zero the list stays empty and only the engine's selected index is applied.
            comboBoxFormat.Items.Clear();
            uint nCount = 0;
            uint nCurIndex = 0;
            SaveEngine.m_ExportMobileWMVEngine.GetAudioFormatCount(out nCount);
            for (nCurIndex = 0; nCurIndex < nCount; nCurIndex++)
            {
                string strValue;
                SaveEngine.m_ExportMobileWMVEngine.GetAudioFormatAt(nCurIndex, out strValue);
                comboBoxFormat.Items.Add(strValue);
            }
            SaveEngine.m_ExportMobileWMVEngine.GetSelectedAudioFormat(out nCurIndex);
            comboBoxFormat.SelectedIndex = (int)nCurIndex;
        }
    }
}
