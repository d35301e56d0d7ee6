// Stand-in for the native mobile WMV export settings engine (see SettingsEngine.cs).
using System.Linq;
using EngineStandIns;

namespace ExportMobileWMVAddonLib
{
    public interface MVExportMobileWMVAddon : ICompressorSettings, IAspectSettings
    {
        void GetDefaultSelectedVideoFrameRate(out uint nIndex);
        void GetSelectedVideoFrameRate(out uint nIndex);
        void GetVideoFrameRateAt(uint nIndex, out string sRate);
        void GetVideoFrameRateCount(out uint nCount);
        void SaveAdvancedSetting(bool bOldApp);
        void SetSelectedVideoFrameRate(uint nIndex);
        void StoreSaveSettings(bool bOldApp);
    }

    public class MVExportMobileWMVAddonClass : SettingsEngine, MVExportMobileWMVAddon
    {
        public MVExportMobileWMVAddonClass() : base("ExportMobileWMVAddon", ".wmv")
        {
            m_sizes.Add(("320 x 240", 320, 240));
            m_sizes.Add(("320 x 180", 320, 180));
            m_sizes.Add(("176 x 144", 176, 144));
            m_frameRates.Add(("15", 15f));
            m_frameRates.Add(("24", 24f));
            m_frameRates.Add(("29.97", 29.97f));
            m_videoCompressors.Add(("WMV 9", 384000));
            m_videoCompressors.Add(("WMV 9 Simple Profile", 256000));
            m_audioCompressors.Add(("WMA 9", new[] { ("64 kbps, 44 kHz, stereo", 44100u, 2u, 64000u), ("32 kbps, 22 kHz, mono", 22050u, 1u, 32000u) }.ToList()));
            m_default43 = (320, 240);
            m_default169 = (320, 180);
            InitSaveSettings();
        }
    }
}
