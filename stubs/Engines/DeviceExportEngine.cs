// Stand-in for the native device export engines (portable player memory card, media library),
// which are not in the repository. The devices are folders named by environment variables (see
// README.md); exporting copies the rendered files there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EngineStandIns
{
    public abstract class DeviceExportEngine
    {
        private readonly string m_sName;
        private readonly List<string> m_files = new List<string>();
        private int m_nErrorCode;
        private float m_fDuration;
        private uint m_nAcceleration, m_nLCID;
        private string m_sLanguage = "";

        protected DeviceExportEngine(string sName)
        {
            m_sName = sName;
        }

        /// <summary>The folder the files are exported to, or null when there is none.</summary>
        protected abstract string Destination { get; }

        /// <summary>Whether the device is there: by default, whether there is a destination.</summary>
        protected virtual bool DeviceThere
        {
            get { return Destination != null; }
        }

        /// <summary>The folders an environment variable lists, those that exist.</summary>
        protected static List<string> FoldersFromSetting(string sVariable)
        {
            string sValue = Environment.GetEnvironmentVariable(sVariable) ?? "";
            return sValue.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries)
                .Where(Directory.Exists).ToList();
        }

        protected static long FreeSpace(string sFolder)
        {
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(sFolder))).AvailableFreeSpace;
        }

        /// <summary>Bytes of a movie of the duration last set, at 1 Mbit/s.</summary>
        protected long EstimatedSize
        {
            get { return (long)(m_fDuration * 1000000 / 8); }
        }

        /// <summary>The bytes of the added files that exist; StartExport reports the others.</summary>
        protected long AddedFilesSize
        {
            get { return m_files.Where(File.Exists).Sum(sFile => new FileInfo(sFile).Length); }
        }

        public void CheckCuda(out uint nCuda) { nCuda = 0; }
        public void SetHardwareAcceleration(uint nAcceleration) { m_nAcceleration = nAcceleration; }
        public void SetLCID(uint nLCID) { m_nLCID = nLCID; }
        public void SetLanguage(string sLanguage) { m_sLanguage = sLanguage; }
        public void SetTotalTalmedorDuration(float fDuration) { m_fDuration = fDuration; }
        public void GetTalmedorExtension(out string sExtension) { sExtension = ".mp4"; }

        /// <summary>Bit 0 is set while the device is there.</summary>
        public void GetAddonFlag(out uint nFlag) { nFlag = DeviceThere ? 1u : 0u; }

        /// <summary>Where the host renders the movie files before they are exported.</summary>
        public string GetSaveFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), m_sName)).FullName;
        }

        public string GetSaveSettingsFile()
        {
            return Path.Combine(Path.GetTempPath(), m_sName + ".settings");
        }

        public void StoreSaveSettings()
        {
            File.WriteAllLines(GetSaveSettingsFile(), new[] {
                "Destination=" + Destination, "Duration=" + m_fDuration, "HardwareAcceleration=" + m_nAcceleration,
                "LCID=" + m_nLCID, "Language=" + m_sLanguage });
        }

        public void ClearExportFiles() { m_files.Clear(); }
        public void AddExportFile(string sFile) { m_files.Add(sFile); }

        /// <summary>Copies the added files to the device; the error code counts the failed copies.</summary>
        public void StartExport()
        {
            m_nErrorCode = 0;
            foreach (string sFile in m_files)
            {
                try
                {
                    File.Copy(sFile, Path.Combine(Destination, Path.GetFileName(sFile)), true);
                }
                catch (Exception)
                {
                    m_nErrorCode++;
                }
            }
        }

        public int GetExportErrorCode() { return m_nErrorCode; }

        public void LogUsageProfile(uint nTalmedorCount, string sFilePath)
        {
            UsageLog.Append(m_sName, nTalmedorCount, sFilePath);
        }
    }
}
