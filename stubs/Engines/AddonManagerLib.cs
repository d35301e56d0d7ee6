// Stand-in for the native add-on manager engine, which is not in the repository: the add-on lists
// of the Advanced Formats and HD Formats tabs, and a plain stand-in for the web account service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AddonManagerLib
{
    /// <summary>One bit per file format a host may block from the Advanced Formats tab.</summary>
    public enum AMVBlockFileFormat
    {
        AMV_BLOCK_FILE_FORMAT_WMV = 0x01,
        AMV_BLOCK_FILE_FORMAT_MOV = 0x02,
        AMV_BLOCK_FILE_FORMAT_MPEG1 = 0x04,
        AMV_BLOCK_FILE_FORMAT_AVI = 0x08,
        AMV_BLOCK_FILE_FORMAT_MPEG2 = 0x10,
        AMV_BLOCK_FILE_FORMAT_H264 = 0x20,
        AMV_BLOCK_FILE_FORMAT_3GP = 0x40
    }

    public interface IMVExportAdvancedFormatsTab
    {
        void Init();
        void SetLanguage(string sLanguage);
        void GetAddonCount(out uint nCount);
        void CheckCuda(out uint nCuda);
        void GetAddonTitleAt(uint nIndex, out string sTitle);
        void GetAddonDescriptAt(uint nIndex, out string sDescription);
        void IsAddonEnabled(uint nIndex, out bool bEnabled);
        void GetAddonUIPathAt(uint nIndex, out string sPath);
        void GetAddonFlag(out uint nFlag);
        void CheckFolderUsable(string sFolder, out bool bUsable);
    }

    public interface MVExportAdvancedFormatsTab : IMVExportAdvancedFormatsTab
    {
    }

    public interface MVExportHDFormatsTab : IMVExportAdvancedFormatsTab
    {
        void GetTalmedorEstSize(uint nIndex, out float fSize);
    }

    /// <summary>
    /// The add-ons of one tab, read by Init from the list file beside this assembly: one line per
    /// add-on with title, description, enabled flag (1 or 0) and the add-on DLL's file name,
    /// separated by tabs.
    /// </summary>
    public class AddonList : IMVExportAdvancedFormatsTab
    {
        private readonly string m_sListFile;
        private List<string[]> m_addons = new List<string[]>();
        private string m_sLanguage;

        protected AddonList(string sListFile)
        {
            m_sListFile = sListFile;
        }

        private static string Folder
        {
            get { return Path.GetDirectoryName(typeof(AddonList).Assembly.Location); }
        }

        public void Init()
        {
            m_addons = File.ReadAllLines(Path.Combine(Folder, m_sListFile))
                .Where(line => line.Trim() != "").Select(line => line.Split('\t')).ToList();
        }

        /// <summary>Kept as given; the list file has its descriptions in one language only.</summary>
        public void SetLanguage(string sLanguage) { m_sLanguage = sLanguage; }
        public void GetAddonCount(out uint nCount) { nCount = (uint)m_addons.Count; }

        /// <summary>These machines have no graphics accelerator.</summary>
        public void CheckCuda(out uint nCuda) { nCuda = 0; }

        public void GetAddonTitleAt(uint nIndex, out string sTitle) { sTitle = m_addons[(int)nIndex][0]; }
        public void GetAddonDescriptAt(uint nIndex, out string sDescription) { sDescription = m_addons[(int)nIndex][1]; }
        public void IsAddonEnabled(uint nIndex, out bool bEnabled) { bEnabled = m_addons[(int)nIndex][2] == "1"; }
        public void GetAddonUIPathAt(uint nIndex, out string sPath) { sPath = Path.Combine(Folder, m_addons[(int)nIndex][3]); }

        /// <summary>Bit i is set when add-on i is enabled.</summary>
        public void GetAddonFlag(out uint nFlag)
        {
            nFlag = 0;
            for (int i = 0; i < m_addons.Count; i++)
            {
                if (m_addons[i][2] == "1")
                    nFlag |= 1u << i;
            }
        }

        /// <summary>Usable means the folder exists and a file can be written in it.</summary>
        public void CheckFolderUsable(string sFolder, out bool bUsable)
        {
            try
            {
                string sTest = Path.Combine(sFolder, Guid.NewGuid().ToString());
                File.WriteAllText(sTest, "");
                File.Delete(sTest);
                bUsable = true;
            }
            catch (Exception)
            {
                bUsable = false;
            }
        }
    }

    public class MVExportAdvancedFormatsTabClass : AddonList, MVExportAdvancedFormatsTab
    {
        public MVExportAdvancedFormatsTabClass() : base("AdvancedFormats.addons") { }
    }

    public class MVExportHDFormatsTabClass : AddonList, MVExportHDFormatsTab
    {
        public MVExportHDFormatsTabClass() : base("HDFormats.addons") { }

        /// <summary>
        /// The tab hands this engine no duration, so the estimate is for none; the tab replaces it
        /// with the add-on's own estimate once the add-ons are loaded.
        /// </summary>
        public void GetTalmedorEstSize(uint nIndex, out float fSize) { fSize = 0; }
    }

    public interface MVExportWebTab
    {
        void LoginAccount(string sEmail, string sPassword, out bool bSuccess);
        void GetLastError(out int nError);
        void CreateAccount(string sEmail, string sPassword, out bool bSuccess);
    }

    /// <summary>
    /// Plain stand-in for the web account service: the accounts signed up through it are kept in
    /// memory, and signing in succeeds only with the e-mail and password of one of them.
    /// </summary>
    public class MVExportWebTabClass : MVExportWebTab
    {
        /// <summary>The service's code for a wrong e-mail or password.</summary>
        private const int EMAIL_PASSWORD_ERROR = 17;

        private readonly Dictionary<string, string> m_accounts = new Dictionary<string, string>();
        private int m_nLastError;

        /// <summary>Fails for an e-mail that already has an account.</summary>
        public void CreateAccount(string sEmail, string sPassword, out bool bSuccess)
        {
            bSuccess = !m_accounts.ContainsKey(sEmail);
            if (bSuccess)
                m_accounts.Add(sEmail, sPassword);
        }

        public void LoginAccount(string sEmail, string sPassword, out bool bSuccess)
        {
            string sKnownPassword;
            bSuccess = m_accounts.TryGetValue(sEmail, out sKnownPassword) && sKnownPassword == sPassword;
            m_nLastError = bSuccess ? 0 : EMAIL_PASSWORD_ERROR;
        }

        public void GetLastError(out int nError) { nError = m_nLastError; }
    }
}
