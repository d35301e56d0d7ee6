// Stand-in for the native portable player export engine (see DeviceExportEngine.cs). Its memory
// card drives are the folders that STANDIN_PSP_DRIVES lists.
using System.Collections.Generic;
using System.IO;
using EngineStandIns;

namespace ExportPSPTabLib
{
    public interface IMVExportPSPTab
    {
        void AddExportFile(string sFile);
        void CheckCuda(out uint nCuda);
        void ClearExportFiles();
        bool EnoughSpaceCheck(bool bFilesAdded);
        void EnumDrives();
        void GetAddonFlag(out uint nFlag);
        string GetDriveAt(uint nIndex);
        uint GetDrivesCount();
        int GetExportErrorCode();
        string GetSaveFolder();
        string GetSaveSettingsFile();
        void GetTalmedorExtension(out string sExtension);
        void LogUsageProfile(uint nTalmedorCount, string sFilePath);
        void SetDriveExportTo(string sDrive);
        void SetHardwareAcceleration(uint nAcceleration);
        void SetLCID(uint nLCID);
        void SetLanguage(string sLanguage);
        void SetTotalTalmedorDuration(float fDuration);
        void StartExport();
        void StoreSaveSettings();
    }

    public interface MVExportPSPTab : IMVExportPSPTab
    {
    }

    public class MVExportPSPTabClass : DeviceExportEngine, MVExportPSPTab
    {
        private List<string> m_drives = new List<string>();
        private string m_sDrive;

        public MVExportPSPTabClass() : base("ExportPSPTab") { }

        protected override string Destination
        {
            get { return m_sDrive; }
        }

        /// <summary>A card drive is there, whether or not a save has chosen one.</summary>
        protected override bool DeviceThere
        {
            get { return FoldersFromSetting("STANDIN_PSP_DRIVES").Count > 0; }
        }

        public void EnumDrives() { m_drives = FoldersFromSetting("STANDIN_PSP_DRIVES"); }
        public uint GetDrivesCount() { return (uint)m_drives.Count; }
        public string GetDriveAt(uint nIndex) { return m_drives[(int)nIndex]; }
        public void SetDriveExportTo(string sDrive) { m_sDrive = sDrive; }

        /// <summary>
        /// Before the files are added: the drive is there with room for a movie of the duration
        /// last set. After: the added files fit the drive's free space.
        /// </summary>
        public bool EnoughSpaceCheck(bool bFilesAdded)
        {
            if (m_sDrive == null || !Directory.Exists(m_sDrive))
                return false;
            return (bFilesAdded ? AddedFilesSize : EstimatedSize) <= FreeSpace(m_sDrive);
        }
    }
}
