// Stand-in for the native DV AVI export settings engine (see SettingsEngine.cs).
using System.Linq;
using EngineStandIns;

namespace ExportComputerDVAVIAddonLib
{
    public interface MVExportComputerDVAVIAddon
    {
        void GetAudioFormatChannel(out uint nChannels);
        void GetAudioFormatSampleRate(out uint nSampleRate);
        void GetAudioSampleRateAt(uint nIndex, out string sRate);
        void GetAudioSampleRateCount(out uint nCount);
        void GetDVType(out uint nDVType);
        void GetDefaultHeight169(out uint nHeight);
        void GetDefaultHeight43(out uint nHeight);
        void GetDefaultSelectedAudioSampleRate(out uint nIndex);
        void GetDefaultSelectedVideoFrameRate(out uint nIndex);
        void GetDefaultSelectedVideoSize(out uint nIndex);
        void GetDefaultWidth169(out uint nWidth);
        void GetDefaultWidth43(out uint nWidth);
        void GetEstimateFileSize(out float fSize);
        void GetSaveSettingsFile(out string sPath);
        void GetSelectedAudioSampleRate(out uint nIndex);
        void GetSelectedVideoSize(out uint nIndex);
        void GetTalmedorExtension(out string sExtension);
        void GetVideoFormatFrameRate(out float fFrameRate);
        void GetVideoFormatHeight(out uint nHeight);
        void GetVideoFormatWidth(out uint nWidth);
        void GetVideoSizeAt(uint nIndex, out string sSize);
        void GetVideoSizeCount(out uint nCount);
        void InitSaveSettings();
        void LoadAdvancedSetting();
        void LogUsageProfile(uint nTalmedorCount, string sFilePath);
        void SaveAdvancedSetting();
        void SetAspectRatioType(uint nType);
        void SetDVType(uint nDVType);
        void SetSelectedAudioSampleRate(uint nIndex);
        void SetSelectedVideoSize(uint nIndex);
        void SetTotalTalmedorDuration(float fDuration);
        void SetVideoFormatHeight(uint nHeight);
        void SetVideoFormatWidth(uint nWidth);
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
