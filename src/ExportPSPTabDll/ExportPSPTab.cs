/*
 * A WPF user control that lets the user pick a target drive and export files through the shared
 * engine object held in SaveEngine. Its public methods form the surface used from outside.
 * ClearTalmedorList and AddTalmedorFile collect file paths. CheckBeforeStartSave passes on the
 * acceleration choice and validates the drive and free space. StartExporting hands the collected
 * paths to the engine and reports the result. The drive choices come from the engine's
 * enumeration, and the control stays disabled with a wait cursor until OnExportToPSPTabLoaded has
 * filled the list.
 */
using System;
using ExportPSPTabDll.Properties;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using ExportPSPTabLib;
using System.Collections;
using Toolbox;
using System.Diagnostics;
using System.Globalization;

namespace ExportPSPTabDll
{
    /// <summary>
    /// Wraps the one user32 call used here to read the raw keyboard state.
    /// </summary>
    class Win32API
    {
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        internal static extern short GetKeyState(int nVirtKey);
    }
    /// <summary>
    /// Interaction logic for ExportPSPTab.xaml
    /// </summary>
    public partial class ExportPSPTab : UserControl
    {
        /// <summary>
        /// File paths collected by AddTalmedorFile; StartExporting copies each entry into the
        /// engine as a string, so the list must be filled before that call.
        /// </summary>
        private ArrayList m_talmedorList = new ArrayList();
        /// <summary>
        /// The Windows device-change message and its arrival and removal-complete event codes,
        /// compared against the arguments in WindowMessageProc.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        /// <summary>
        /// Stopped in CheckBeforeStartSave once the checks pass; SetupTimer gives it a five-second
        /// interval.
        /// </summary>
        private DispatcherTimer m_timer = new DispatcherTimer();
        private string m_sProductName = "talmedor Reveal";

        #region IMveeSaveTab methods

        /// <summary>
        /// Every localized string lookup in the Resources class passes this culture, so message
        /// boxes and labels follow it from then on.
        /// </summary>
        public void SetResourcesCulture(System.Globalization.CultureInfo ci)
        {
            ExportPSPTabDll.Properties.Resources.Culture = ci;
        }

        public void IsTabClass()
        {
        }

        public void SetProductName(string sName)
        {
            m_sProductName = sName;
        }

        /// <summary>
        /// Only a device's arrival or removal rebuilds the drive list, which resets the current
        /// selection.
        /// </summary>
        public void WindowMessageProc(int msg, IntPtr wParam, IntPtr lParam)
        {
            if (msg == WM_DEVICECHANGE && ((int)wParam == DBT_DEVICEARRIVAL || (int)wParam == DBT_DEVICEREMOVECOMPLETE))
                UpdateDrive();
        }

        public void GetAddonFlag(out uint lFlag)
        {
            SaveEngine.m_ExportPSPTab.GetAddonFlag(out lFlag);
            return;
        }

        public void SetTotalTalmedorInfo(float fDur, int nTalmedorCount, ArrayList sFirstMvName)
        {
            SaveEngine.m_ExportPSPTab.SetTotalTalmedorDuration(fDur);
            return;
        }

        public bool CheckBeforeStartSave()
        {
            // The acceleration choice is sent only when the checkbox is both visible and enabled;
            // otherwise nothing is sent.
            if (ChkCuda.IsVisible && ChkCuda.IsEnabled)
            {
                uint lCudaEnabled = 0;
                // An unset nullable check state counts as unchecked, giving 0.
                if (ChkCuda.IsChecked ?? false)
                    lCudaEnabled = 1;


                SaveEngine.m_ExportPSPTab.SetHardwareAcceleration(lCudaEnabled);
            }

            //If ctrl key is hold, don't check out because of JIRA_ID #9979
            bool bIsCtrlDown = false;
            // 0xA2 is the left Control virtual-key code. GetKeyState sets the high bit while the
            // key is down, so the short is negative: -128 means down with the toggle bit clear,
            // and -127 means down with it set.
            short key = Win32API.GetKeyState(0xA2);
            if (key == -127 || key == -128)
                bIsCtrlDown = true;

            // Holding Control skips every drive and space check below, but the timer is still
            // stopped and the settings are still stored.
            if (!bIsCtrlDown)
            {
                if (ComboMemoryList.Items.Count <= 0)
                {
                    MessageBox.Show(ExportPSPTabDll.Properties.Resources.ExportPSPTabDllNoPSPMsgText, m_sProductName);
                    return false;
                }

                int nIndex = ComboMemoryList.SelectedIndex;
                if (nIndex < 0 || nIndex >= ComboMemoryList.Items.Count)
                {
                    MessageBox.Show(ExportPSPTabDll.Properties.Resources.ExportPSPTabDllNoPSPSelMsgText, m_sProductName);
                    return false;
                }

                String sDriveText = ComboMemoryList.SelectedItem.ToString();
                // The chosen drive's display text goes to the engine before the space check runs.
                SaveEngine.m_ExportPSPTab.SetDriveExportTo(sDriveText);
                bool bEnough = SaveEngine.m_ExportPSPTab.EnoughSpaceCheck(false);
                if (!bEnough)
                {
                    MessageBox.Show(ExportPSPTabDll.Properties.Resources.ExportPSPTabDllNotEnoughSpaceText, m_sProductName);
                    return false;
                }
            }

            // Reached only when every check passed or was skipped; the true result signals that.
            m_timer.Stop();

            SaveEngine.m_ExportPSPTab.StoreSaveSettings();
            return true;
        }

        public void GetSaveSettingsFile(out string sPath)
        {
            sPath = SaveEngine.m_ExportPSPTab.GetSaveSettingsFile();
        }

        public void GetSaveExtension(out string sExtension)
        {
            SaveEngine.m_ExportPSPTab.GetTalmedorExtension(out sExtension);
        }

        public void GetWriterCLSID(out string sWriterCLSID)
        {
            sWriterCLSID = "{56DC174B-9BFB-479A-A2DB-E56C04588D84}";
        }

        public void GetSaveFolder(out string sSaveFolder, out bool bArchive)
        {
            // The current UI culture's LCID and three-letter Windows language name go to the
            // engine before the folder is read.
            SaveEngine.m_ExportPSPTab.SetLCID((uint)System.Threading.Thread.CurrentThread.CurrentUICulture.LCID);
            SaveEngine.m_ExportPSPTab.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName);
            sSaveFolder = SaveEngine.m_ExportPSPTab.GetSaveFolder();
            bArchive = false;
        }

        public void ClearTalmedorList()
        {
            m_talmedorList.Clear();
        }

        public void AddTalmedorFile(string sTalmedorPath)
        {
            m_talmedorList.Add(sTalmedorPath);
        }

        public void StartExporting()
        {
            // Re-checks the selection because a device change can rebuild the drive list after
            // CheckBeforeStartSave ran.
            int nIndex = ComboMemoryList.SelectedIndex;
            if (nIndex < 0 || nIndex >= ComboMemoryList.Items.Count)
            {
                MessageBox.Show(ExportPSPTabDll.Properties.Resources.ExportPSPTabDllNoPSPMsgText, m_sProductName);
                return;
            }

            int nSize = m_talmedorList.Count;
            // An empty path list ends the call silently, with no message and no export.
            if (0 >= nSize)
            {
                return;
            }
            int ii = 0;
            // The engine's list is cleared and then refilled in the same order as m_talmedorList.
            SaveEngine.m_ExportPSPTab.ClearExportFiles();
            for (ii = 0; ii < nSize; ++ii)
            {
                SaveEngine.m_ExportPSPTab.AddExportFile(m_talmedorList[ii].ToString());
            }
            bool bEnough = SaveEngine.m_ExportPSPTab.EnoughSpaceCheck(true);
            if (!bEnough)
            {
                MessageBox.Show(ExportPSPTabDll.Properties.Resources.ExportPSPTabDllNotEnoughSpaceText, m_sProductName);
                return;
            }

            SaveEngine.m_ExportPSPTab.StartExport();

            // The result is read only after StartExport returns. A value of 0 shows the success
            // message, and any other value shows the error message.
            int iError = SaveEngine.m_ExportPSPTab.GetExportErrorCode();
            // The enclosing Dialog is passed as the owner of the message box.
            Dialog diag = VisualTreeWalker.FindVisualParent<Dialog>(this);
            if (iError == 0)
            {
                MessageBox.Show(diag, ExportPSPTabDll.Properties.Resources.ExportPSPTabDllExportSuccMsg, m_sProductName);
            }
            else
            {
                MessageBox.Show(diag, ExportPSPTabDll.Properties.Resources.ExportPSPTabDllExportErrorMsg, m_sProductName);
            }

            return;
        }

        public void LogUsageProfile(uint nTalmedorCount, string bstFilePath)
        {
            SaveEngine.m_ExportPSPTab.LogUsageProfile(nTalmedorCount, bstFilePath);

            return;
        }


        public string GetFeatureLimitName()
        {
            return "PspAddOnLimit";
        }

        #endregion

        #region Constructor
        public ExportPSPTab()
        {
            // Required to initialize variables
            InitializeComponent();
            // Disables the control and shows a wait cursor until the load handler calls
            // CloseWaitDialog.
            PopupWaitDialog(ExportPSPTabDll.Properties.Resources.ExportPSPTabDllSaveToPSPContent,
                    ExportPSPTabDll.Properties.Resources.ExportPSPTabDllWaitDialogMessage);

        }
        #endregion Constructor

        #region Events Delegates

        private void OnExportToPSPTabLoaded(object sender, RoutedEventArgs e)
        {
            //Check whether got CUDA
            uint lAvailable = 0;
            // A zero from the engine hides the acceleration panel. Any other value shows it with
            // the box checked and enabled, and CheckBeforeStartSave reads that state later.
            SaveEngine.m_ExportPSPTab.CheckCuda(out lAvailable);
            if (lAvailable == 0)
            {
                //Got no CUDA
                CudaPanel.Visibility = Visibility.Hidden;
            }
            else
            {
                //Got CUDA
                CudaPanel.Visibility = Visibility.Visible;
                ChkCuda.IsChecked = true;
                ChkCuda.IsEnabled = true;
                txtCuda.Text = ExportPSPTabDll.Properties.Resources.ShareTabCudaLabel;
            }
            // The drives are listed before the wait state is lifted, so the control is re-enabled
            // only once the list is filled.
            UpdateDrive();
            CloseWaitDialog();
        }

        private void SetupTimer()
        {
            m_timer.Tick += new System.EventHandler(UpdateTimer);
            // Arguments are days, hours, minutes and seconds, giving five seconds.
            TimeSpan ts = new TimeSpan(0, 0, 0, 5);
            m_timer.Interval = ts;
        }

        private void UpdateTimer(object sender, EventArgs e)
        {
            return;
        }

        private void btnImgLogo_Click(object sender, RoutedEventArgs e)
        {
            // Opens a fixed web address through the shell's default handler.
            Process oProcess = new Process();
            ProcessStartInfo oProcessInfo = new ProcessStartInfo();
            oProcessInfo.FileName = "http://vendor.example/campaign/1919";
            oProcessInfo.UseShellExecute = true;
            oProcessInfo.Verb = "open";
            oProcessInfo.CreateNoWindow = false;
            oProcess.StartInfo = oProcessInfo;
            oProcess.Start();
            return;
        }

        private void UpdateDrive()
        {
            // Clearing the items also drops the old selection. The engine then re-enumerates, and
            // each display string is added by index.
            ComboMemoryList.Items.Clear();

            SaveEngine.m_ExportPSPTab.EnumDrives();
            uint nDrives = SaveEngine.m_ExportPSPTab.GetDrivesCount();

            for (uint ii = 0; ii < nDrives; ++ii)
            {
                string sDriveDisp = SaveEngine.m_ExportPSPTab.GetDriveAt(ii);
                ComboMemoryList.Items.Add(sDriveDisp);
            }
            // Selects the last drive listed, so three drives select index 2. With zero drives the
            // cast gives -1, which leaves nothing selected.
            ComboMemoryList.SelectedIndex = (int)nDrives - 1;

            return;
        }
        #endregion Events Delegates

        #region Private methods

        void PopupWaitDialog(string title, string message)
        {
            // When a parent dialog is found its cursor changes too, so the wait cursor shows over
            // the whole dialog.
            Dialog dialog = VisualTreeWalker.FindVisualParent<Dialog>(this);

            if (dialog != null)
            {
                dialog.Cursor = System.Windows.Input.Cursors.Wait;
            }

            IsEnabled = false;
            Cursor = System.Windows.Input.Cursors.Wait;
            return;
        }

        /// <summary>
        /// Undoes PopupWaitDialog by re-enabling the control and restoring the arrow cursor on it
        /// and on the parent dialog when there is one.
        /// </summary>
        void CloseWaitDialog()
        {
            IsEnabled = true;
            Cursor = System.Windows.Input.Cursors.Arrow;

            Dialog dialog = VisualTreeWalker.FindVisualParent<Dialog>(this);
            if (dialog != null)
            {
                dialog.Cursor = System.Windows.Input.Cursors.Arrow;
            }

            return;
        }
        #endregion Private methods
    }
}
