/*
 * Provides a WPF tab that runs an export through the engine object held in iPodEngine's static
 * field, so every instance of this tab uses that one object. On load, a one-shot timer asks the
 * engine whether hardware acceleration is available and whether iTunes is present, and shows or
 * hides the matching controls. The host then calls the public methods. It sets the product name,
 * culture and ids, and builds the file list with ClearTalmedorList and AddTalmedorFile. Next it
 * calls CheckBeforeStartSave to pass the checkbox state and store settings. Finally StartExporting
 * copies the list into the engine, runs the export and reports the result in a message box.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using ExportIPodTabDll.Properties;
using ExportIPodTabLib;
using Toolbox;

namespace ExportIPodTabDll
{
    /// <summary>
    ///     Class ShareIPodTab that provides specific service for Ipod export.
    /// </summary>
    public partial class ShareIPodTab : UserControl
    {
        /// <summary>
        /// Holds the file paths added by AddTalmedorFile, in the order added; StartExporting passes
        /// them on in that same order.
        /// </summary>
        private readonly ArrayList m_talmedorList = new ArrayList();

        /// <summary>
        /// This is the caption of every message box StartExporting shows, and SetProductName
        /// replaces it.
        /// </summary>
        private String m_sProductName = "talmedor Reveal";

        private readonly Popup iTuneNotInstalledPopup = new Popup();

        /// <summary>
        /// This is a short delay timer, and UpdateTimer stops it on its first tick so that each
        /// Start yields exactly one round of checks.
        /// </summary>
        private readonly DispatcherTimer m_Timer = new DispatcherTimer();

        private const string STRITUNESGUIDEURI = "http://www.videovendor.example/campaign/101?l=";

        /// <summary>
        /// Holds the oem and var ids joined together, sent as the w value of the guide link; it
        /// stays null until SetOemvarid runs, and the click handler then fills in a fixed default.
        /// </summary>
        private String m_sOemvarid;

        /// <summary>Opens the guide; one control serves every click.</summary>
        private System.Windows.Forms.WebBrowser m_webBrowser;

        public ShareIPodTab()
        {
            InitializeComponent();
            SetupTimer();
        }


        private void hypLinkiTunesGuide_Click(object sender, RoutedEventArgs e)
        {
            if (m_webBrowser == null)
                m_webBrowser = new System.Windows.Forms.WebBrowser();

            if (m_sOemvarid == null)
                m_sOemvarid = "00000010";

            // The address is the base, then the UI culture LCID in decimal, then "&w=" and the id;
            // with en-US (LCID 1033) the query reads "l=1033&w=" followed by the id.
            string strGuideURL = STRITUNESGUIDEURI;
            int wLocalID = Thread.CurrentThread.CurrentUICulture.LCID;
            strGuideURL += Convert.ToString(wLocalID);
            strGuideURL = strGuideURL + "&w=" + m_sOemvarid;

            // The true argument makes WebBrowser open the address in a new window instead of
            // inside the hidden control.
            m_webBrowser.Navigate(strGuideURL, true);
        }

        private void OnTabLoaded(object sender, RoutedEventArgs e)
        {
            // The checks run on the timer tick rather than here, so they happen shortly after each
            // Loaded event; a tab that loads again repeats them.
            m_Timer.Start();

        }

        private void btnImgLogo_Click(object sender, RoutedEventArgs e)
        {
            var objProcess = new System.Diagnostics.Process();
            var objPSI = new System.Diagnostics.ProcessStartInfo();
            objPSI.FileName = @"http://videovendor.example/campaign/1919";
            // Shell execution is needed so the web address opens in its registered handler;
            // without it Start would treat the address as a program path.
            objPSI.UseShellExecute = true;
            objPSI.Verb = "open";
            objPSI.CreateNoWindow = false;
            objProcess.StartInfo = objPSI;
            objProcess.Start();
        }

        private void SetupTimer()
        {
            // only execute this code once.
            m_Timer.Tick += UpdateTimer;
            // The interval is 10 milliseconds.
            m_Timer.Interval = new TimeSpan(0, 0, 0, 0, 10);

        }
        private void UpdateTimer(object sender, EventArgs e)
        {
            // Stopping the timer first makes this handler run once per Start.
            m_Timer.Stop();

            uint nCudaFlag = 0x0;
            iPodEngine.m_ExportIPodTab.CheckCuda(out nCudaFlag);
            // A zero flag collapses the panel and leaves the checkbox untouched, while any nonzero
            // value shows the panel and checks and enables the box.
            if (nCudaFlag == 0x0)
            {
                // No Cuda
                CudaPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                CudaPanel.Visibility = Visibility.Visible;
                ChkCuda.IsChecked = true;
                ChkCuda.IsEnabled = true;
                txtCuda.Text = Properties.Resources.ShareTabCudaLabel;
            }

            CheckiTune();
        }

        private void CheckiTune()
        {
            // The border is shown only when the engine reports that iTunes is missing.
            if (!iPodEngine.m_ExportIPodTab.IsITuneExist())
            {
                border.Visibility = Visibility.Visible;
            }
            else
                border.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        ///     Function to mark this object as MVShareTab COM object.
        /// </summary>
        public void IsTabClass()
        {
        }

        public void SetProductName(String sName)
        {
            m_sProductName = sName;
        }

        public void GetAddonFlag(out uint lFlag)
        {
            iPodEngine.m_ExportIPodTab.GetAddonFlag(out lFlag);
        }

        public void SetTotalTalmedorInfo(float fDur, int nTalmedorCount, ArrayList sFirstMvName)
        {
            iPodEngine.m_ExportIPodTab.SetTotalTalmedorDuration(fDur);
        }

        public bool CheckBeforeStartSave()
        {
            // The flag is sent only when the box is visible and enabled; a collapsed panel makes
            // IsVisible false, so no acceleration call is made.
            if (ChkCuda.IsVisible && ChkCuda.IsEnabled)
            {
                uint ChkFlag = 0;
                bool? ret = ChkCuda.IsChecked;
                // IsChecked is a nullable bool, so a null (indeterminate) state counts as
                // unchecked and sends 0.
                if (ret == true)
                {
                    ChkFlag = 1;
                }

                //Tell the DLL
                iPodEngine.m_ExportIPodTab.SetHardwareAcceleration(ChkFlag);
            }

            // Settings are stored whether or not a flag was sent, and the method always returns
            // true.
            iPodEngine.m_ExportIPodTab.StoreSaveSettings();
            return true;
        }

        public void GetSaveSettingsFile(out String sPath)
        {
            sPath = iPodEngine.m_ExportIPodTab.GetSaveSettingsFile();
        }

        public void GetSaveExtension(out String sExtension)
        {
            iPodEngine.m_ExportIPodTab.GetTalmedorExtension(out sExtension);
        }

        public void GetWriterCLSID(out string sWriterCLSID)
        {
            sWriterCLSID = "{56DC174B-9BFB-479A-A2DB-E56C04588D84}"; //MVWriterIPod
        }

        public void GetSaveFolder(out String sSaveFolder, out bool bArchive)
        {
            // The LCID and language name are pushed to the engine before the folder is read.
            iPodEngine.m_ExportIPodTab.SetLCID((uint) Thread.CurrentThread.CurrentUICulture.LCID);
            iPodEngine.m_ExportIPodTab.SetLanguage(
                Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName);
            sSaveFolder = iPodEngine.m_ExportIPodTab.GetSaveFolder();
            bArchive = false;
        }

        public void SetOemvarid(string oemid, string varid)
        {
            // The two ids are joined with no separator, so "ab" and "cd" give "abcd".
            m_sOemvarid = oemid + varid;
        }

        public void ClearTalmedorList()
        {
            m_talmedorList.Clear();
        }

        public void AddTalmedorFile(String sTalmedorPath)
        {
            m_talmedorList.Add(sTalmedorPath);
        }

        public void StartExporting()
        {
            //Check whether iTune is instsalled
            if (!iPodEngine.m_ExportIPodTab.IsITuneExist())
            {
                MessageBox.Show(Properties.Resources.ExportIPodTabDllErrorMsg, m_sProductName);
                return;
            }
            int nFileCount = m_talmedorList.Count;

            // With an empty list the method returns silently and leaves the engine's file list
            // unchanged.
            if (nFileCount <= 0)
            {
                return;
            }

            int k = 0;
            // Clearing first means files from an earlier export are not carried over, and the loop
            // adds the paths in the order they were added.
            iPodEngine.m_ExportIPodTab.ClearExportFiles();
            for (k = 0; k < nFileCount; k++)
            {
                iPodEngine.m_ExportIPodTab.AddExportFile(m_talmedorList[k].ToString());
            }

            // StartExport runs on the calling thread, and the error code is read after it returns;
            // zero means success.
            iPodEngine.m_ExportIPodTab.StartExport();


            int nErrorCode = iPodEngine.m_ExportIPodTab.GetExportErrorCode();

            // When an enclosing Dialog is found, it owns the message box so the box stays above
            // it; otherwise the box has no owner.
            Dialog dialog = VisualTreeWalker.FindVisualParent<Dialog>(this);
             
            if (nErrorCode == 0)
            {
                if (dialog != null)
                    System.Windows.MessageBox.Show(dialog, Properties.Resources.ExportIPodTabDllSuccMsg, m_sProductName);
                else
                    System.Windows.MessageBox.Show(Properties.Resources.ExportIPodTabDllSuccMsg, m_sProductName);
            }
            else
            {
                if (dialog != null)
                    System.Windows.MessageBox.Show(dialog, Properties.Resources.ExportIPodTabDllErrorMsg, m_sProductName);
                else
                    System.Windows.MessageBox.Show(Properties.Resources.ExportIPodTabDllErrorMsg, m_sProductName);
            }

            
        }
        
        private static void WaitExportProcess(object param)
        {
            iPodEngine.m_ExportIPodTab.StartExport();
        }

        public void LogUsageProfile(uint nTalmedorCount, String bstFilePath)
        {
            iPodEngine.m_ExportIPodTab.LogUsageProfile(nTalmedorCount, bstFilePath);
        }

        /// <summary>
        /// Gets the name of the feature limit.
        /// </summary>
        public String GetFeatureLimitName()
        {
            return "iPodAddOnLimit";
        }

        #region IMVBase Members

        public void SetResourcesCulture(CultureInfo ci)
        {
            // This sets the culture used by every Resources string getter; a null value makes the
            // ResourceManager fall back to the current UI culture.
            Properties.Resources.Culture = ci;
        }

        #endregion
    }
}
