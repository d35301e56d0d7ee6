// Stand-in for the native mobile WMV export settings engine (see SettingsEngine.cs).
using System.Linq;
using EngineStandIns;

namespace ExportMobileWMVAddonLib
{
    public interface MVExportMobileWMVAddon
    {
        void GetAudioCompressorAt(uint nIndex, out string sName);
        void GetAudioCompressorCount(out uint nCount);
        void GetAudioFormatAt(uint nIndex, out string sFormat);
        void GetAudioFormatCount(out uint nCount);
        void GetAudioFormatDescription(out string sDescription);
        void GetDefaultHeight169(out uint nHeight);
        void GetDefaultHeight43(out uint nHeight);
        void GetDefaultSelectedAudioCompressor(out uint nIndex);
        void GetDefaultSelectedAudioFormat(out uint nIndex);
        void GetDefaultSelectedVideoCompressor(out uint nIndex);
        void GetDefaultSelectedVideoFrameRate(out uint nIndex);
        void GetDefaultSelectedVideoSize(out uint nIndex);
        void GetDefaultWidth169(out uint nWidth);
        void GetDefaultWidth43(out uint nWidth);
        void GetEstimateFileSize(out float fSize);
        void GetSaveSettingsFile(out string sPath);
        void GetSelectedAudioCompressor(out uint nIndex);
        void GetSelectedAudioFormat(out uint nIndex);
        void GetSelectedVideoCompressor(out uint nIndex);
        void GetSelectedVideoFrameRate(out uint nIndex);
        void GetSelectedVideoSize(out uint nIndex);
        void GetTalmedorExtension(out string sExtension);
        void GetVideoCompressorAt(uint nIndex, out string sName);
        void GetVideoCompressorCount(out uint nCount);
        void GetVideoFormatFrameRate(out float fFrameRate);
        void GetVideoFormatHeight(out uint nHeight);
        void GetVideoFormatWidth(out uint nWidth);
        void GetVideoFrameRateAt(uint nIndex, out string sRate);
        void GetVideoFrameRateCount(out uint nCount);
        void GetVideoSizeAt(uint nIndex, out string sSize);
        void GetVideoSizeCount(out uint nCount);
        void InitSaveSettings();
        void LoadAdvancedSetting();
        void LogUsageProfile(uint nTalmedorCount, string sFilePath);
        void SaveAdvancedSetting(bool bOldApp);
        void SetAspectRatioType(uint nType);
        void SetSelectedAudioCompressor(uint nIndex);
        void SetSelectedAudioFormat(uint nIndex);
        void SetSelectedVideoCompressor(uint nIndex);
        void SetSelectedVideoFrameRate(uint nIndex);
        void SetSelectedVideoSize(uint nIndex);
        void SetTotalTalmedorDuration(float fDuration);
        void SetVideoFormatHeight(uint nHeight);
        void SetVideoFormatWidth(uint nWidth);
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
