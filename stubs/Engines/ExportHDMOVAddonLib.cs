// Stand-in for the native HD MOV export settings engine (see SettingsEngine.cs).
using System.Linq;
using EngineStandIns;

namespace ExportHDMOVAddonLib
{
    public interface MVExportHDMOVAddon : IExportSettings
    {
        void SaveAdvancedSetting();
        void StoreSaveSettings();
    }

    public class MVExportHDMOVAddonClass : SettingsEngine, MVExportHDMOVAddon
    {
        public MVExportHDMOVAddonClass() : base("ExportHDMOVAddon", ".mov")
        {
            m_sizes.Add(("1280 x 720", 1280, 720));
            m_sizes.Add(("1920 x 1080", 1920, 1080));
            m_frameRates.Add(("29.97", 29.97f));
            m_videoCompressors.Add(("H.264", 12000000));
            m_audioCompressors.Add(("AAC", new[] { ("160 kbps, 48 kHz, stereo", 48000u, 2u, 160000u) }.ToList()));
            InitSaveSettings();
        }
    }
}
