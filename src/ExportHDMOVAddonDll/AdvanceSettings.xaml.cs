/*
 * Lets the user pick an export frame size from the engine's list in a modal dialog. Each time the
 * window is activated, stored settings are reloaded and the combo is refilled with the engine's
 * sizes and its current selection. Default only moves the combo, and only OK writes the choice
 * back to the engine and saves it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Toolbox;
 
namespace ExportHDMOVAddonDll
{
    /// <summary>
    /// Interaction logic for AdvanceSettings.xaml
    /// </summary>
    public partial class AdvanceSettings : Dialog
    {

        public AdvanceSettings()
        {
            InitializeComponent();
            // Settings are loaded again in OnWindowActivated.
            SaveEngine.m_ExportMOVHDEngine.LoadAdvancedSetting();
        }

        void PopulateFrameSizeCombo()
        {
            // Cleared first because activation can happen many times and would otherwise append
            // duplicate entries.
            ComboFrameSize.Items.Clear();

            uint nCount = 0;
            SaveEngine.m_ExportMOVHDEngine.GetVideoSizeCount( out nCount );

            uint i=0;
            String bstrAtI = "";
            for( i=0; i<nCount; ++i )
            {
                SaveEngine.m_ExportMOVHDEngine.GetVideoSizeAt( i, out bstrAtI );
                ComboFrameSize.Items.Add( bstrAtI );
            }

            uint nIndex = 0;
            SaveEngine.m_ExportMOVHDEngine.GetSelectedVideoSize( out nIndex );
            ComboFrameSize.SelectedIndex = (int)nIndex;

        }

        private void OnDefaultClicked(object sender, RoutedEventArgs e)
        {
            uint nIndex = 0;
            SaveEngine.m_ExportMOVHDEngine.GetDefaultSelectedVideoSize( out nIndex );
            ComboFrameSize.SelectedIndex = (int)nIndex;
        }

        private void OnWindowActivated(object sender, EventArgs e)
        {
            SaveEngine.m_ExportMOVHDEngine.LoadAdvancedSetting();
            PopulateFrameSizeCombo();
        }

        private void OnOKClicked(object sender, RoutedEventArgs e)
        {
            // The combo index is passed straight through, so it relies on the combo order matching
            // the engine's size indices as filled in PopulateFrameSizeCombo.
            uint nIndex = (uint)ComboFrameSize.SelectedIndex;
            SaveEngine.m_ExportMOVHDEngine.SetSelectedVideoSize( nIndex );
            SaveEngine.m_ExportMOVHDEngine.SaveAdvancedSetting();
            Close( );
        }
    }
}
