/*
 * Settings dialog where the user picks an audio compressor, audio format, video compressor and
 * frame size from lists that the shared export engine supplies. On load it has the engine load the
 * stored advanced settings, fills each combo box from the engine's count and item accessors, and
 * selects the engine's current index. The audio compressor is written to the engine as soon as it
 * changes, and the format list is then rebuilt from it. Format, video compressor and size reach
 * the engine only when OK is pressed, just before the settings are saved. Any selection change
 * after loading sets a public flag, which the control that opened the dialog reads once it closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Toolbox;

namespace ExportHDWMVAddonDll
{
    /// <summary>
    /// Interaction logic for AdvanceSettings.xaml
    /// </summary>
    public partial class AdvanceSettings : Dialog
    {
        /// <summary>
        /// Public so the opener can read it after ShowDialog returns. It is false right after
        /// loading and becomes true as soon as any combo handler runs after that.
        /// </summary>
        public bool blSettingChanged=false;

        public AdvanceSettings()
        {
            InitializeComponent();
        }

        private void wndAdvanceSettings_Loaded(object sender, RoutedEventArgs e)
        {
            // Loads the stored settings into the engine before any list or selected index is read
            // from it.
            SaveEngine.m_ExportHDWMVEngine.LoadAdvancedSetting();
            
            uint nACCompressors;
            SaveEngine.m_ExportHDWMVEngine.GetAudioCompressorCount(out nACCompressors);

            for (uint i = 0; i < nACCompressors; i++)
            {
                string sAudioCompression;
                SaveEngine.m_ExportHDWMVEngine.GetAudioCompressorAt(i, out sAudioCompression);

                comboBoxCompression.Items.Add(sAudioCompression);
            }

            uint nACCompressor;
            SaveEngine.m_ExportHDWMVEngine.GetSelectedAudioCompressor(out nACCompressor);
            // Setting SelectedIndex raises SelectionChanged, which refills the formats; an index
            // beyond the item count throws.
            comboBoxCompression.SelectedIndex = (int)nACCompressor;
            // Does what the SelectionChanged handler does, so the engine holds the shown
            // compressor even if the assignment above raised no event. With nothing selected,
            // SelectedIndex is -1, and the unchecked cast turns it into 4294967295.
            SaveEngine.m_ExportHDWMVEngine.SetSelectedAudioCompressor((uint)comboBoxCompression.SelectedIndex); 

            // The handler may already have filled the format list, which is why
            // PopulateAudioFormat clears it before filling it again.
            PopulateAudioFormat();

            uint nVCompressors;
            SaveEngine.m_ExportHDWMVEngine.GetVideoCompressorCount(out nVCompressors);

            comboBoxVCompressor.Items.Clear();
            for (uint i = 0; i < nVCompressors; i++)
            {
                string sVideoCompression;
                SaveEngine.m_ExportHDWMVEngine.GetVideoCompressorAt(i, out sVideoCompression);

                comboBoxVCompressor.Items.Add(sVideoCompression);
            }

            uint nVCompressor;
            SaveEngine.m_ExportHDWMVEngine.GetSelectedVideoCompressor(out nVCompressor);
            comboBoxVCompressor.SelectedIndex = (int)nVCompressor;

            uint nVSizes;
            SaveEngine.m_ExportHDWMVEngine.GetVideoSizeCount(out nVSizes);

            comboBoxFrameSize.Items.Clear();
            for (uint i = 0; i < nVSizes; i++)
            {
                string sVideoSize;
                SaveEngine.m_ExportHDWMVEngine.GetVideoSizeAt(i, out sVideoSize);

                comboBoxFrameSize.Items.Add(sVideoSize);
            }

            uint nVSize;
            SaveEngine.m_ExportHDWMVEngine.GetSelectedVideoSize( out nVSize);
            comboBoxFrameSize.SelectedIndex = (int)nVSize;
            // The selections made while loading are no change of the user's.
            blSettingChanged = false;
        }

        /// <summary>
        /// Unlike the other handlers, this one writes the compressor to the engine at once and
        /// rebuilds the format list, because the formats are read from the engine after the
        /// compressor is set. It also runs during loading and from Default.
        /// </summary>
        private void comboBoxCompression_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
            {
                blSettingChanged = true;
            }
            SaveEngine.m_ExportHDWMVEngine.SetSelectedAudioCompressor((uint)comboBoxCompression.SelectedIndex); 
            PopulateAudioFormat();
        }

        /// <summary>
        /// Only marks a change; the format index reaches the engine in buttonOK_Clicked.
        /// </summary>
        private void comboBoxFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
            {
                blSettingChanged = true;
            }
        }

        /// <summary>
        /// The video compressor, frame size and frame rate handlers likewise only set the flag.
        /// </summary>
        private void comboBoxVCompressor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
            {
                blSettingChanged = true;
            }
        }

        private void comboBoxFrameSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
            {
                blSettingChanged = true;
            }
        }

        private void comboBoxFrameRate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!blSettingChanged)
            {
                blSettingChanged = true;
            }
        }

        /// <summary>
        /// The compressor has to change first: its SelectionChanged rebuilds the format list, so
        /// the default format index lands on the new list and not on one that is about to be
        /// cleared. Apart from the compressor, these defaults reach the engine only through OK.
        /// </summary>
        private void buttonDefault_Clicked(object sender, RoutedEventArgs e)
        {
            uint nDefaultACIndex;
            SaveEngine.m_ExportHDWMVEngine.GetDefaultSelectedAudioCompressor(out nDefaultACIndex);


            // workaround of the issue: in preview mode doesn't call ddl's slection changed
            if (comboBoxCompression.SelectedIndex != (int)nDefaultACIndex)
            {
                SaveEngine.m_ExportHDWMVEngine.SetSelectedAudioCompressor(nDefaultACIndex); 
                comboBoxCompression.SelectedIndex = (int)nDefaultACIndex;
            }

            uint nDefaultAFormatIndex;
            SaveEngine.m_ExportHDWMVEngine.GetDefaultSelectedAudioFormat(out nDefaultAFormatIndex);
            comboBoxFormat.SelectedIndex = (int)nDefaultAFormatIndex;

            uint nDefaultVCompIndex;
            SaveEngine.m_ExportHDWMVEngine.GetDefaultSelectedVideoCompressor(out nDefaultVCompIndex);
            comboBoxVCompressor.SelectedIndex = (int)nDefaultVCompIndex;

            uint nDefaultVSizeIndex;
            SaveEngine.m_ExportHDWMVEngine.GetDefaultSelectedVideoSize(out nDefaultVSizeIndex);
            comboBoxFrameSize.SelectedIndex = (int)nDefaultVSizeIndex;
        }

        /// <summary>
        /// Copies every selected index into the engine and then saves. Closing the window any other
        /// way skips this, although compressor changes were already written by their handler.
        /// </summary>
        private void buttonOK_Clicked(object sender, RoutedEventArgs e)
        {
            SaveEngine.m_ExportHDWMVEngine.SetSelectedAudioCompressor((uint)comboBoxCompression.SelectedIndex);
            SaveEngine.m_ExportHDWMVEngine.SetSelectedAudioFormat((uint)comboBoxFormat.SelectedIndex);
            SaveEngine.m_ExportHDWMVEngine.SetSelectedVideoCompressor((uint)comboBoxVCompressor.SelectedIndex);
            SaveEngine.m_ExportHDWMVEngine.SetSelectedVideoSize((uint)comboBoxFrameSize.SelectedIndex);

            SaveEngine.m_ExportHDWMVEngine.SaveAdvancedSetting();
            Close();
        }

        private void wndAdvanceSettings_Closed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Convenience method to set the list of audio format supported by the selected AC
        /// </summary>
        private void PopulateAudioFormat()
        {
            // Clearing first keeps the formats of an earlier compressor from mixing with the new
            // ones.
            comboBoxFormat.Items.Clear();

            uint nAudioFormats;
            SaveEngine.m_ExportHDWMVEngine.GetAudioFormatCount(out nAudioFormats);
            for (uint i = 0; i < nAudioFormats; i++)
            {
                string sAudioFormat;
                SaveEngine.m_ExportHDWMVEngine.GetAudioFormatAt(i, out sAudioFormat);
               
                comboBoxFormat.Items.Add(sAudioFormat);
            }


            uint nAudioFormat;
            SaveEngine.m_ExportHDWMVEngine.GetSelectedAudioFormat(out nAudioFormat);
            // Assigning SelectedIndex raises comboBoxFormat_SelectionChanged, which sets
            // blSettingChanged; during loading the Loaded handler resets the flag afterwards.
            comboBoxFormat.SelectedIndex = (int)nAudioFormat;
        }

    }
}
