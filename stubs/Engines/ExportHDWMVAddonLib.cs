// Stand-in for the native HD WMV export settings engine (see SettingsEngine.cs).
using System.Linq;
using EngineStandIns;

namespace ExportHDWMVAddonLib
{
    public interface IMVExportHDWMVAddon : ICompressorSettings
    {
        void SaveAdvancedSetting();
        void StoreSaveSettings();
    }

    public interface MVExportHDWMVAddon : IMVExportHDWMVAddon
    {
    }

    public class MVExportHDWMVAddonClass : SettingsEngine, MVExportHDWMVAddon
    {
        public MVExportHDWMVAddonClass() : base("ExportHDWMVAddon", ".wmv")
        {
            m_sizes.Add(("1280 x 720", 1280, 720));
            m_sizes.Add(("1440 x 1080", 1440, 1080));
            m_sizes.Add(("1920 x 1080", 1920, 1080));
            m_frameRates.Add(("29.97", 29.97f));
            m_videoCompressors.Add(("WMV 9", 8000000));
            m_videoCompressors.Add(("WMV 9 Advanced Profile", 10000000));
            m_audioCompressors.Add(("WMA 9", new[] { ("192 kbps, 48 kHz, stereo", 48000u, 2u, 192000u), ("128 kbps, 44 kHz, stereo", 44100u, 2u, 128000u) }.ToList()));
            m_audioCompressors.Add(("WMA 9 Professional", new[] { ("384 kbps, 48 kHz, 5.1 channels", 48000u, 6u, 384000u), ("256 kbps, 48 kHz, stereo", 48000u, 2u, 256000u), ("192 kbps, 44 kHz, stereo", 44100u, 2u, 192000u) }.ToList()));
            InitSaveSettings();
        }
    }
}
