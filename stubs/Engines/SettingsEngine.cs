// Stand-in for the native export settings engines (DV AVI, HD WMV, HD MOV, mobile WMV), which are
// not in the repository. It keeps the lists an engine offers, the selections in them and the
// values they stand for, stores the selection and the settings in files, and estimates sizes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EngineStandIns
{
    /// <summary>The members every settings engine's interface has.</summary>
    public interface IExportSettings
    {
        void GetDefaultSelectedVideoSize(out uint nIndex);
        void GetEstimateFileSize(out float fSize);
        void GetSaveSettingsFile(out string sPath);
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
        void SetSelectedVideoSize(uint nIndex);
        void SetTotalTalmedorDuration(float fDuration);
    }

    /// <summary>The video and audio compressors and audio formats of the WMV engines.</summary>
    public interface ICompressorSettings : IExportSettings
    {
        void GetAudioCompressorAt(uint nIndex, out string sName);
        void GetAudioCompressorCount(out uint nCount);
        void GetAudioFormatAt(uint nIndex, out string sFormat);
        void GetAudioFormatCount(out uint nCount);
        void GetAudioFormatDescription(out string sDescription);
        void GetDefaultSelectedAudioCompressor(out uint nIndex);
        void GetDefaultSelectedAudioFormat(out uint nIndex);
        void GetDefaultSelectedVideoCompressor(out uint nIndex);
        void GetSelectedAudioCompressor(out uint nIndex);
        void GetSelectedAudioFormat(out uint nIndex);
        void GetSelectedVideoCompressor(out uint nIndex);
        void GetVideoCompressorAt(uint nIndex, out string sName);
        void GetVideoCompressorCount(out uint nCount);
        void SetSelectedAudioCompressor(uint nIndex);
        void SetSelectedAudioFormat(uint nIndex);
        void SetSelectedVideoCompressor(uint nIndex);
    }

    /// <summary>The 4:3 and 16:9 default frame sizes.</summary>
    public interface IAspectSettings
    {
        void SetAspectRatioType(uint nType);
        void GetDefaultWidth43(out uint nWidth);
        void GetDefaultHeight43(out uint nHeight);
        void GetDefaultWidth169(out uint nWidth);
        void GetDefaultHeight169(out uint nHeight);
        void SetVideoFormatWidth(uint nWidth);
        void SetVideoFormatHeight(uint nHeight);
    }

    /// <summary>
    /// The state every settings engine shares. Each engine class fills the lists with its
    /// format's choices; the first entry of a list is its default.
    /// </summary>
    public class SettingsEngine
    {
        protected List<(string Label, uint Width, uint Height)> m_sizes = new List<(string, uint, uint)>();
        protected List<(string Label, float Fps)> m_frameRates = new List<(string, float)>();
        protected List<(string Label, uint BitRate)> m_videoCompressors = new List<(string, uint)>();
        /// <summary>The audio formats each audio compressor offers.</summary>
        protected List<(string Label, List<(string Label, uint SampleRate, uint Channels, uint BitRate)> Formats)> m_audioCompressors =
            new List<(string, List<(string, uint, uint, uint)>)>();
        protected (uint Width, uint Height) m_default43, m_default169;

        private readonly string m_sName;
        private readonly string m_sExtension;
        private uint m_nSize, m_nFrameRate, m_nVideoCompressor, m_nAudioCompressor, m_nAudioFormat;
        private uint m_nDVType = 1;
        private uint m_nWidth, m_nHeight, m_nAspectRatioType;
        private float m_fDuration;

        protected SettingsEngine(string sName, string sExtension)
        {
            m_sName = sName;
            m_sExtension = sExtension;
        }

        private string DataFile(string sSuffix)
        {
            return Path.Combine(Path.GetTempPath(), m_sName + sSuffix);
        }

        private List<(string Label, uint SampleRate, uint Channels, uint BitRate)> AudioFormats
        {
            get { return m_audioCompressors[(int)m_nAudioCompressor].Formats; }
        }

        private (string Label, uint SampleRate, uint Channels, uint BitRate) AudioFormat
        {
            get { return AudioFormats[(int)m_nAudioFormat]; }
        }

        public void GetVideoSizeCount(out uint nCount) { nCount = (uint)m_sizes.Count; }
        public void GetVideoSizeAt(uint nIndex, out string sSize) { sSize = m_sizes[(int)nIndex].Label; }
        public void GetSelectedVideoSize(out uint nIndex) { nIndex = m_nSize; }

        /// <summary>The size entry of a frame, or -1 where none matches.</summary>
        private int SizeIndex(uint nWidth, uint nHeight)
        {
            return m_sizes.FindIndex(size => size.Width == nWidth && size.Height == nHeight);
        }

        /// <summary>The entry of the current aspect's default frame (type 1 is 16:9), else 0.</summary>
        public void GetDefaultSelectedVideoSize(out uint nIndex)
        {
            (uint Width, uint Height) frame = m_nAspectRatioType == 1 ? m_default169 : m_default43;
            nIndex = (uint)Math.Max(0, SizeIndex(frame.Width, frame.Height));
        }

        /// <summary>A frame set that matches a size entry selects that entry.</summary>
        private void FollowFrame()
        {
            int nIndex = SizeIndex(m_nWidth, m_nHeight);
            if (nIndex >= 0)
                m_nSize = (uint)nIndex;
        }

        /// <summary>Selecting a size sets the frame width and height it stands for.</summary>
        public void SetSelectedVideoSize(uint nIndex)
        {
            if (nIndex >= m_sizes.Count)
                return;
            m_nSize = nIndex;
            m_nWidth = m_sizes[(int)nIndex].Width;
            m_nHeight = m_sizes[(int)nIndex].Height;
        }

        public void GetVideoFrameRateCount(out uint nCount) { nCount = (uint)m_frameRates.Count; }
        public void GetVideoFrameRateAt(uint nIndex, out string sRate) { sRate = m_frameRates[(int)nIndex].Label; }
        public void GetSelectedVideoFrameRate(out uint nIndex) { nIndex = m_nFrameRate; }
        public void GetDefaultSelectedVideoFrameRate(out uint nIndex) { nIndex = 0; }
        public void SetSelectedVideoFrameRate(uint nIndex) { if (nIndex < m_frameRates.Count) m_nFrameRate = nIndex; }

        public void GetVideoCompressorCount(out uint nCount) { nCount = (uint)m_videoCompressors.Count; }
        public void GetVideoCompressorAt(uint nIndex, out string sName) { sName = m_videoCompressors[(int)nIndex].Label; }
        public void GetSelectedVideoCompressor(out uint nIndex) { nIndex = m_nVideoCompressor; }
        public void GetDefaultSelectedVideoCompressor(out uint nIndex) { nIndex = 0; }
        public void SetSelectedVideoCompressor(uint nIndex) { if (nIndex < m_videoCompressors.Count) m_nVideoCompressor = nIndex; }

        public void GetAudioCompressorCount(out uint nCount) { nCount = (uint)m_audioCompressors.Count; }
        public void GetAudioCompressorAt(uint nIndex, out string sName) { sName = m_audioCompressors[(int)nIndex].Label; }
        public void GetSelectedAudioCompressor(out uint nIndex) { nIndex = m_nAudioCompressor; }
        public void GetDefaultSelectedAudioCompressor(out uint nIndex) { nIndex = 0; }

        /// <summary>
        /// Another compressor offers other formats: the selected format is kept where the new list
        /// has it, else the new list's default is taken.
        /// </summary>
        public void SetSelectedAudioCompressor(uint nIndex)
        {
            if (nIndex >= m_audioCompressors.Count)
                return;
            m_nAudioCompressor = nIndex;
            if (m_nAudioFormat >= AudioFormats.Count)
                m_nAudioFormat = 0;
        }

        public void GetAudioFormatCount(out uint nCount) { nCount = (uint)AudioFormats.Count; }
        public void GetAudioFormatAt(uint nIndex, out string sFormat) { sFormat = AudioFormats[(int)nIndex].Label; }
        public void GetSelectedAudioFormat(out uint nIndex) { nIndex = m_nAudioFormat; }
        public void GetDefaultSelectedAudioFormat(out uint nIndex) { nIndex = 0; }
        public void SetSelectedAudioFormat(uint nIndex) { if (nIndex < AudioFormats.Count) m_nAudioFormat = nIndex; }
        public void GetAudioFormatDescription(out string sDescription) { sDescription = AudioFormat.Label; }

        // An engine whose audio is chosen by sample rate alone lists its rates as the formats of
        // its one audio compressor.
        public void GetAudioSampleRateCount(out uint nCount) { GetAudioFormatCount(out nCount); }
        public void GetAudioSampleRateAt(uint nIndex, out string sRate) { GetAudioFormatAt(nIndex, out sRate); }
        public void GetSelectedAudioSampleRate(out uint nIndex) { GetSelectedAudioFormat(out nIndex); }
        public void GetDefaultSelectedAudioSampleRate(out uint nIndex) { GetDefaultSelectedAudioFormat(out nIndex); }
        public void SetSelectedAudioSampleRate(uint nIndex) { SetSelectedAudioFormat(nIndex); }

        public void GetDVType(out uint nDVType) { nDVType = m_nDVType; }
        public void SetDVType(uint nDVType) { m_nDVType = nDVType; }

        public void GetVideoFormatWidth(out uint nWidth) { nWidth = m_nWidth; }
        public void GetVideoFormatHeight(out uint nHeight) { nHeight = m_nHeight; }
        public void SetVideoFormatWidth(uint nWidth) { m_nWidth = nWidth; FollowFrame(); }
        public void SetVideoFormatHeight(uint nHeight) { m_nHeight = nHeight; FollowFrame(); }
        public void GetVideoFormatFrameRate(out float fFrameRate) { fFrameRate = m_frameRates[(int)m_nFrameRate].Fps; }
        public void GetAudioFormatSampleRate(out uint nSampleRate) { nSampleRate = AudioFormat.SampleRate; }
        public void GetAudioFormatChannel(out uint nChannels) { nChannels = AudioFormat.Channels; }

        public void SetAspectRatioType(uint nType) { m_nAspectRatioType = nType; }
        public void GetDefaultWidth43(out uint nWidth) { nWidth = m_default43.Width; }
        public void GetDefaultHeight43(out uint nHeight) { nHeight = m_default43.Height; }
        public void GetDefaultWidth169(out uint nWidth) { nWidth = m_default169.Width; }
        public void GetDefaultHeight169(out uint nHeight) { nHeight = m_default169.Height; }

        public void SetTotalTalmedorDuration(float fDuration) { m_fDuration = fDuration; }

        /// <summary>
        /// Bytes for the duration last set, in seconds, at the selected bit rates; the video bit
        /// rate is for the lists' first size and rate and scales with the frame's pixels a second.
        /// </summary>
        public void GetEstimateFileSize(out float fSize)
        {
            float fFrameRate;
            GetVideoFormatFrameRate(out fFrameRate);
            float fScale = (float)m_nWidth * m_nHeight * fFrameRate / ((float)m_sizes[0].Width * m_sizes[0].Height * m_frameRates[0].Fps);
            fSize = ((float)m_videoCompressors[(int)m_nVideoCompressor].BitRate * fScale + AudioFormat.BitRate) / 8 * m_fDuration;
        }

        public void GetTalmedorExtension(out string sExtension) { sExtension = m_sExtension; }

        /// <summary>Reads the stored selection; with none stored, the selection stays.</summary>
        public void LoadAdvancedSetting()
        {
            string sFile = DataFile(".selection");
            if (!File.Exists(sFile))
                return;
            Dictionary<string, uint> stored = File.ReadAllLines(sFile).Select(line => line.Split('='))
                .ToDictionary(pair => pair[0], pair => uint.Parse(pair[1]));
            SetSelectedAudioCompressor(stored["AudioCompressor"]);
            SetSelectedAudioFormat(stored["AudioFormat"]);
            SetSelectedVideoCompressor(stored["VideoCompressor"]);
            SetSelectedVideoFrameRate(stored["FrameRate"]);
            SetSelectedVideoSize(stored["VideoSize"]);
            SetDVType(stored["DVType"]);
        }

        public void SaveAdvancedSetting()
        {
            File.WriteAllLines(DataFile(".selection"), new[] {
                "AudioCompressor=" + m_nAudioCompressor, "AudioFormat=" + m_nAudioFormat,
                "VideoCompressor=" + m_nVideoCompressor, "FrameRate=" + m_nFrameRate,
                "VideoSize=" + m_nSize, "DVType=" + m_nDVType });
        }

        public void SaveAdvancedSetting(bool bOldApp)
        {
            SaveAdvancedSetting();
        }

        /// <summary>Starts from the defaults, then from the stored selection where there is one.</summary>
        public void InitSaveSettings()
        {
            m_nAudioCompressor = m_nAudioFormat = m_nVideoCompressor = m_nFrameRate = 0;
            m_nDVType = 1;
            uint nSize;
            GetDefaultSelectedVideoSize(out nSize);
            SetSelectedVideoSize(nSize);
            LoadAdvancedSetting();
        }

        public void GetSaveSettingsFile(out string sPath)
        {
            sPath = DataFile(".settings");
        }

        /// <summary>Writes the current settings for the writer to the file GetSaveSettingsFile names.</summary>
        public void StoreSaveSettings()
        {
            StoreSaveSettings(false);
        }

        public void StoreSaveSettings(bool bOldApp)
        {
            string sPath;
            GetSaveSettingsFile(out sPath);
            float fFrameRate;
            GetVideoFormatFrameRate(out fFrameRate);
            File.WriteAllLines(sPath, new[] {
                "Extension=" + m_sExtension, "Width=" + m_nWidth, "Height=" + m_nHeight,
                "FrameRate=" + fFrameRate, "AspectRatioType=" + m_nAspectRatioType, "DVType=" + m_nDVType,
                "VideoCompressor=" + m_videoCompressors[(int)m_nVideoCompressor].Label,
                "VideoBitRate=" + m_videoCompressors[(int)m_nVideoCompressor].BitRate,
                "AudioCompressor=" + m_audioCompressors[(int)m_nAudioCompressor].Label,
                "SampleRate=" + AudioFormat.SampleRate, "Channels=" + AudioFormat.Channels,
                "AudioBitRate=" + AudioFormat.BitRate, "OldApp=" + bOldApp });
        }

        public void LogUsageProfile(uint nTalmedorCount, string sFilePath)
        {
            UsageLog.Append(m_sName, nTalmedorCount, sFilePath);
        }
    }

    public static class UsageLog
    {
        /// <summary>Appends one line per saved movie set to usage.log in the temporary folder.</summary>
        public static void Append(string sEngine, uint nTalmedorCount, string sFilePath)
        {
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "usage.log"),
                DateTime.Now.ToString("s") + "\t" + sEngine + "\t" + nTalmedorCount + "\t" + sFilePath + Environment.NewLine);
        }
    }
}
