// Stand-in for the native DV AVI export settings engine (see SettingsEngine.cs).
using System.Linq;
using EngineStandIns;

namespace ExportComputerDVAVIAddonLib
{
    public interface MVExportComputerDVAVIAddon : IExportSettings, IAspectSettings
    {
        void GetAudioFormatChannel(out uint nChannels);
        void GetAudioFormatSampleRate(out uint nSampleRate);
        void GetAudioSampleRateAt(uint nIndex, out string sRate);
        void GetAudioSampleRateCount(out uint nCount);
        void GetDVType(out uint nDVType);
        void GetDefaultSelectedAudioSampleRate(out uint nIndex);
        void GetDefaultSelectedVideoFrameRate(out uint nIndex);
        void GetSelectedAudioSampleRate(out uint nIndex);
        void SaveAdvancedSetting();
        void SetDVType(uint nDVType);
        void SetSelectedAudioSampleRate(uint nIndex);
        void StoreSaveSettings();
    }

    public class MVExportComputerDVAVIAddonClass : SettingsEngine, MVExportComputerDVAVIAddon
    {
        public MVExportComputerDVAVIAddonClass() : base("ExportComputerDVAVIAddon", ".avi")
        {
            m_sizes.Add(("640 x 480", 640, 480));
            m_sizes.Add(("720 x 480", 720, 480));
            m_sizes.Add(("854 x 480", 854, 480));
            m_frameRates.Add(("29.97", 29.97f));
            m_videoCompressors.Add(("DV", 25000000));
            m_audioCompressors.Add(("PCM", new[] { ("48000 Hz", 48000u, 2u, 1536000u), ("32000 Hz", 32000u, 2u, 1024000u) }.ToList()));
            m_default43 = (640, 480);
            m_default169 = (854, 480);
            InitSaveSettings();
        }
    }
}
