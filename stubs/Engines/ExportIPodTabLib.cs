// Stand-in for the native media library export engine (see DeviceExportEngine.cs). The library
// is the folder that STANDIN_ITUNES_FOLDER names.
using System.Linq;
using EngineStandIns;

namespace ExportIPodTabLib
{
    public interface MVExportIPodTab
    {
        void AddExportFile(string sFile);
        void CheckCuda(out uint nCuda);
        void ClearExportFiles();
        void GetAddonFlag(out uint nFlag);
        int GetExportErrorCode();
        string GetSaveFolder();
        string GetSaveSettingsFile();
        void GetTalmedorExtension(out string sExtension);
        bool IsITuneExist();
        void LogUsageProfile(uint nTalmedorCount, string sFilePath);
        void SetHardwareAcceleration(uint nAcceleration);
        void SetLCID(uint nLCID);
        void SetLanguage(string sLanguage);
        void SetTotalTalmedorDuration(float fDuration);
        void StartExport();
        void StoreSaveSettings();
    }

    public class MVExportIPodTabClass : DeviceExportEngine, MVExportIPodTab
    {
        public MVExportIPodTabClass() : base("ExportIPodTab") { }

        protected override string Destination
        {
            get { return FoldersFromSetting("STANDIN_ITUNES_FOLDER").FirstOrDefault(); }
        }

        public bool IsITuneExist() { return Destination != null; }
    }
}
