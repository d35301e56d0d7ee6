/*
 * Hosts a tab that lists export formats supplied by separately loaded addon assemblies and routes
 * save requests to whichever addon is selected. An engine object (MVExportAdvancedFormatsTabClass)
 * reports how many addons exist and gives each one's title, description, enabled state and UI
 * assembly path. A DispatcherTimer first initialises the engine and then loads one addon per tick.
 * Each addon is kept in m_OptionsList and shown as an ExportAdvancedFormatsTab row in the same
 * order. Save-time queries read the list box's selected index, validate it against m_OptionsList,
 * and call methods on that addon by name through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Runtime.InteropServices;

using System.IO;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Diagnostics;

using AddonManagerLib;
using System.ComponentModel;
using Toolbox;

namespace ExportAdvancedFormatsTabDll
{
    /// <summary>
    /// Interaction logic for ShareAdvancedFormatsTab.xaml
    /// </summary>
    public partial class ShareAdvancedFormatsTab : AddonUserControl
    {
        /// <summary>
        /// Engine object created in the constructor; it is the source of every addon count, title,
        /// description, enabled flag, UI path, the CUDA check and the folder check.
        /// </summary>
        private MVExportAdvancedFormatsTab m_ExportAdvancedFormatsTab;
        /// <summary>
        /// Engine's addon count, used as the upper bound for m_nLoadingOptionIndex. Rows can be
        /// fewer, because blocked titles and assemblies with no addon type add nothing.
        /// </summary>
        private UInt32 m_nOptionCount;
        /// <summary>
        /// Next engine index the timer will load; it only grows, so each addon is loaded at most
        /// once per control instance.
        /// </summary>
        private UInt32 m_nLoadingOptionIndex;

        private bool m_bEngineInited = false;

        private ExportAdvancedFormatsTabList m_ExportAdvancedFormatsTabList;

        /// <summary>
        /// Addon instances, in the same order as the rows in m_ExportAdvancedFormatsTabList. It is
        /// null until InitEngine runs, which is why every method checks it before indexing.
        /// </summary>
        private ArrayList m_OptionsList;
        /// <summary>
        /// Maps each row to its engine index. If engine index 0 is a blocked "WMV" and index 1 is
        /// "AVI", then row 0 holds AVI and this list's entry 0 is 1.
        /// </summary>
        private ArrayList m_arAddonsIndex = new ArrayList();
        /// <summary>
        /// Refreshed from the list box at the start of each public query, so the value stored here
        /// can be stale between calls.
        /// </summary>
        private int m_nSelectedOption;

        /// <summary>
        /// Pushed to every addon through SetTotalTalmedorDuration just before each size estimate is
        /// read.
        /// </summary>
        private float m_fTotalTalmedorDur = 0.0f;
        private int m_nAspectRatioType;

        /// <summary>
        /// Drives loading one step at a time; every tick stops it first and restarts it only if
        /// more work remains.
        /// </summary>
        DispatcherTimer m_timer = new DispatcherTimer();

        // Added for Block Feature Content List
        private uint m_uBlockList;

        /// <summary>
        /// Stays true until SetLongestTalmedorInfo is called. Each addon receives the value once,
        /// through SetOldApp, when it is loaded.
        /// </summary>
        private bool _bOldApp = true;
        private string m_sProductName = "talmedor Reveal";

        private NumberFormatInfo m_NumberFormatInfo;
        /// <summary>
        /// Set on the tick after the last addon is loaded; from then on, ticks and aspect changes
        /// only refresh the addons.
        /// </summary>
        private bool m_bOptionsLoaded = false;
        /// <summary>
        /// Filled by the engine's CheckCuda. Zero keeps the CUDA panel collapsed whatever format is
        /// selected.
        /// </summary>
        private UInt32 m_uCuda = 0;

        /// <summary>
        /// Win32 free-space query for a directory root; only the bytes available to the calling
        /// user are shown.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        static extern int GetDiskFreeSpaceEx(string lpDirectoryName,
                                             out ulong lpFreeBytesAvailable,
                                             out ulong lpTotalNumberOfBytes,
                                             out ulong lpTotalNumberOfFreeBytes);

        public void IsTabClass()
        {
        }

        public void SetProductName(String sName)
        {
            m_sProductName = sName;
        }

        public void GetAddonFlag(out UInt32 lFlag)
        {
            // Answered entirely by the engine object; the tab adds nothing.
            m_ExportAdvancedFormatsTab.GetAddonFlag(out lFlag);
        }

        public void SetBlockFeatureList(uint uBlock)
        {
            // Bit mask tested against AMVBlockFileFormat flags in LoadOption. It only affects
            // addons loaded after it is set.
            m_uBlockList = uBlock;
        }

        public void SetTotalTalmedorInfo(System.Single fDur, int nTalmedorCount, ArrayList sFirstMvName)
        {
            // Only the duration is kept; the count and names are not used here. Addons see it the
            // next time UpdateEstSize runs.
            m_fTotalTalmedorDur = fDur;
        }

        public void SetLongestTalmedorInfo(float fDur)
        {
            // The duration is not used. The call only clears _bOldApp, which affects addons loaded
            // afterwards.
            _bOldApp = false;
        }

        public void SetTalmedorAspectInfo(int nARInfo)
        {
            m_nAspectRatioType = nARInfo;
            // Before loading finishes, the value is just stored; the final timer tick pushes it to
            // every addon.
            if (m_bOptionsLoaded)
            {
                UpdateAspectRatioMessage();
                UpdateEstSize();
            }
        }

        public bool CheckBeforeStartSave()
        {
            // The list box index doubles as the index into m_OptionsList, so both must hold addons
            // in the same order.
            m_nSelectedOption = listboxExportAdvancedFormats.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabSelectSaveMessageBoxMessage, m_sProductName);
                return false;
            }
            if (m_OptionsList == null)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabNoSaveOptionMessageBoxMessage, m_sProductName);
                return false;
            }
            int nCount = m_OptionsList.Count;
            if (m_nSelectedOption >= nCount)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabNotValidOptionMessageBoxMessage, m_sProductName);
                return false;
            }

            Object obj = m_OptionsList[m_nSelectedOption];

            ExportAdvancedFormatsTab selectedRow = (ExportAdvancedFormatsTab)(listboxExportAdvancedFormats.SelectedItem);
            // A disabled row is refused only for these four titles; a disabled row of any other
            // format falls through to the addon's own check.
            if (selectedRow.Enable == false)
            {
                if (selectedRow.Format == "MOV" || selectedRow.Format == "3GP" || selectedRow.Format == "MP4" || selectedRow.Format == "MPEG-4")
                {
                    MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabMOVNotSupportedMessage, this.m_sProductName);
                    return false;
                }
            }

            // The output folder is created here if missing. If creation throws, the save is
            // refused.
            if (!Directory.Exists(txtOutputPath.Text))
            {
                try
                {
                    Directory.CreateDirectory(txtOutputPath.Text);
                }
                catch (System.SystemException)
                {
                    MessageBox.Show("Failed to create directory", m_sProductName);
                    return false;
                }
            }

            Type type = obj.GetType();
            // The checkbox state is only forwarded when the panel is shown and usable, which
            // happens when H.264 is selected and the engine reported CUDA support; otherwise the
            // addon keeps its own setting.
            if (ChkCuda.IsVisible == true && ChkCuda.IsEnabled == true)
            {
                UInt32 uCuda = 0;
                if (ChkCuda.IsChecked == true)
                    uCuda = 1;
                MethodInfo methodCuda = type.GetMethod("SetHardwareAcceleration");
                if (methodCuda != null)
                {
                    object[] cudaParams = new object[1];
                    cudaParams[0] = uCuda;
                    methodCuda.Invoke(obj, cudaParams);
                }
            }

            MethodInfo method = type.GetMethod("CheckBeforeStartSave");
            if (method != null)
            {
                // The plugin's own answer decides whether the save starts.
                return (bool)method.Invoke(obj, null);
            }
            else
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabFailCheckingMessageBoxMessage, m_sProductName);
                return false;
            }
        }

        public void GetSaveSettingsFile(out String sPath)
        {
            // Repeats the selection checks of CheckBeforeStartSave, returning an empty path after
            // showing a message.
            m_nSelectedOption = listboxExportAdvancedFormats.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabSelectSaveMessageBoxMessage, m_sProductName);
                sPath = "";
                return;
            }
            if (m_OptionsList == null)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabNoSaveOptionMessageBoxMessage, m_sProductName);
                sPath = "";
                return;
            }
            int nCount = m_OptionsList.Count;
            if (m_nSelectedOption >= nCount)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabNotValidOptionMessageBoxMessage, m_sProductName);
                sPath = "";
                return;
            }

            Object obj = m_OptionsList[m_nSelectedOption];

            Type type = obj.GetType();

            MethodInfo method = type.GetMethod("GetSaveSettingsFile");
            if (method != null)
            {
                // The single slot starts null. Reflection writes the out value back into the
                // array, which is why the path is read from arguments[0] after the call.
                object[] arguments = new object[1];

                method.Invoke(obj, arguments);

                sPath = (arguments[0].ToString());
            }
            else
            {
                sPath = "";
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabFailCheckingMessageBoxMessage, m_sProductName);
            }
        }

        public void GetSaveExtension(out String sExtension)
        {
            m_nSelectedOption = listboxExportAdvancedFormats.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabSelectSaveMessageBoxMessage, m_sProductName);
                sExtension = "";
                return;
            }
            if (m_OptionsList == null)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabNoSaveOptionMessageBoxMessage, m_sProductName);
                sExtension = "";
                return;
            }
            int nCount = m_OptionsList.Count;
            if (m_nSelectedOption >= nCount)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabNotValidOptionMessageBoxMessage, m_sProductName);
                sExtension = "";
                return;
            }

            Object obj = m_OptionsList[m_nSelectedOption];

            Type type = obj.GetType();

            MethodInfo method = type.GetMethod("GetSaveExtension");
            if (method != null)
            {
                // Here the extension is the method's return value, not an out parameter.
                object retVal = method.Invoke(obj, null);

                sExtension = (retVal.ToString());
            }
            else
            {
                sExtension = "";
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabFailFindSaveMessageBoxMessage, m_sProductName);
            }
        }

        public void GetWriterCLSID(out string sWriterCLSID)
        {
            m_nSelectedOption = listboxExportAdvancedFormats.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabSelectSaveMessageBoxMessage, m_sProductName);
                sWriterCLSID = "";
                return;
            }
            if (m_OptionsList == null)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabNoSaveOptionMessageBoxMessage, m_sProductName);
                sWriterCLSID = "";
                return;
            }
            int nCount = m_OptionsList.Count;
            if (m_nSelectedOption >= nCount)
            {
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabNotValidOptionMessageBoxMessage, m_sProductName);
                sWriterCLSID = "";
                return;
            }

            Object obj = m_OptionsList[m_nSelectedOption];

            Type type = obj.GetType();

            MethodInfo method = type.GetMethod("GetWriterCLSID");
            if (method != null)
            {
                object retVal = method.Invoke(obj, null);

                sWriterCLSID = (retVal.ToString());
            }
            else
            {
                sWriterCLSID = "";
                MessageBox.Show(ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabFailFindSaveMessageBoxMessage, m_sProductName);
            }
        }

        public void LogUsageProfile(UInt32 nTalmedorCount, String bstFilePath)
        {
            // Fails silently: with no valid selection, nothing is logged and no message is shown.
            m_nSelectedOption = listboxExportAdvancedFormats.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                return;
            }
            if (m_OptionsList == null)
            {
                return;
            }
            int nCount = m_OptionsList.Count;
            if (m_nSelectedOption >= nCount)
            {
                return;
            }

            Object obj = m_OptionsList[m_nSelectedOption];

            Type type = obj.GetType();

            MethodInfo method = type.GetMethod("LogUsageProfile");
            if (method != null)
            {
                object[] arguments = new object[2];
                arguments[0] = nTalmedorCount;
                arguments[1] = bstFilePath;

                method.Invoke(obj, arguments);
            }
        }

        public void SetSaveFolder(String sSaveFolder)
        {
            txtOutputPath.Text = sSaveFolder;
            // Refreshes the free-space label for the new folder's drive.
            this.UpdateFreeDiscSpace();
        }

        public void GetSaveFolder(out String sSaveFolder, out bool bAchive)
        {
            sSaveFolder = txtOutputPath.Text;
            // Always reported as true, whatever the folder.
            bAchive = true;
        }

        public String GetFeatureLimitName()
        {
            // Fixed key that names this tab's feature limit; no state is involved.
            return "AdvancedSaveFormatAddOnLimit";
        }

        public void SetResourcesCulture(CultureInfo ci)
        {
            // Affects every later lookup in this assembly's resources, including the culture
            // handed to addons in LoadOption.
            ExportAdvancedFormatsTabDll.Properties.Resources.Culture = ci;
        }

        public ShareAdvancedFormatsTab()
        {
            InitializeComponent();
            listboxExportAdvancedFormats.SelectionChanged += new SelectionChangedEventHandler(listboxExportAdvancedFormats_SelectionChanged);
            // m_uCuda is still zero here, so this collapses the CUDA panel until the engine is
            // checked.
            this.HideCudaControls();
            m_ExportAdvancedFormatsTab = new MVExportAdvancedFormatsTabClass();

            m_NumberFormatInfo = new System.Globalization.NumberFormatInfo();
            m_NumberFormatInfo.NumberDecimalDigits = 2;
        }

        void listboxExportAdvancedFormats_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ExportAdvancedFormatsTab item = (ExportAdvancedFormatsTab)listboxExportAdvancedFormats.SelectedItem;
            // Only the H.264 row can show the CUDA option; any other selection, or none, hides it.
            if (item != null && item.Format == "H.264")
            {
                this.ShowCudaControls();
            }
            else
            {
                this.HideCudaControls();
            }
        }

        private void ShowCudaControls()
        {
            // Without engine support the panel is collapsed rather than shown.
            if (m_uCuda == 0)
            {
                CudaPanel.Visibility = Visibility.Collapsed;
                return;
            }
            CudaPanel.Visibility = Visibility.Visible;
            // The checkbox is re-checked every time H.264 is selected, so an earlier unchecking is
            // not kept.
            ChkCuda.IsChecked = true;
            ChkCuda.IsEnabled = true;
            txtCuda.Text = ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabCudaLabel;
        }

        private void HideCudaControls()
        {
            // With support present, Hidden keeps the panel's layout space so rows do not shift
            // when the selection changes. Without support, Collapsed removes it.
            if (m_uCuda == 0)
            {
                CudaPanel.Visibility = Visibility.Collapsed;
                return;
            }
            CudaPanel.Visibility = Visibility.Hidden;
        }

        private void InitEngine()
        {
            // A fresh empty list replaces any earlier one; rows in the resource list are not
            // cleared here.
            m_OptionsList = new ArrayList();

            m_ExportAdvancedFormatsTab.Init();

            // The engine receives the UI thread's three-letter Windows language name, so it must
            // be called on the UI thread.
            m_ExportAdvancedFormatsTab.SetLanguage(Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName);

            m_ExportAdvancedFormatsTab.GetAddonCount(out m_nOptionCount);

            m_ExportAdvancedFormatsTab.CheckCuda(out m_uCuda);
            this.HideCudaControls();

            // Rows go into the collection declared in the control's resources, so what the list
            // box shows is that same instance.
            m_ExportAdvancedFormatsTabList = (ExportAdvancedFormatsTabList)this.Resources["ExportAdvancedFormatsTabList"];
        }

        private void LoadOption(UInt32 i)
        {
            // Out-of-range indexes are ignored, which lets the timer call this without its own
            // bounds check.
            if (i >= m_nOptionCount)
            {
                return;
            }

            String bStrTitle = "";
            String bStrDescript = "";
            String bStrUI = "";
            bool bEnabled = false;

            m_ExportAdvancedFormatsTab.GetAddonTitleAt(i, out bStrTitle);

            // Each set bit hides one format by exact, case-sensitive title match. A skipped addon
            // adds no row and no index entry, so later rows shift up.
            if ((m_uBlockList & (UInt32)AMVBlockFileFormat.AMV_BLOCK_FILE_FORMAT_WMV) != 0)
            {
                if (bStrTitle.Equals("WMV"))
                    return;
            }
            if ((m_uBlockList & (UInt32)AMVBlockFileFormat.AMV_BLOCK_FILE_FORMAT_MOV) != 0)
            {
                if (bStrTitle.Equals("MOV"))
                    return;
            }
            if ((m_uBlockList & (UInt32)AMVBlockFileFormat.AMV_BLOCK_FILE_FORMAT_MPEG1) != 0)
            {
                if (bStrTitle.Equals("MPEG-1"))
                    return;
            }
            if ((m_uBlockList & (UInt32)AMVBlockFileFormat.AMV_BLOCK_FILE_FORMAT_AVI) != 0)
            {
                if (bStrTitle.Equals("AVI"))
                    return;
            }
            if ((m_uBlockList & (UInt32)AMVBlockFileFormat.AMV_BLOCK_FILE_FORMAT_MPEG2) != 0)
            {
                if (bStrTitle.Equals("MPEG-2"))
                    return;
            }
            if ((m_uBlockList & (UInt32)AMVBlockFileFormat.AMV_BLOCK_FILE_FORMAT_H264) != 0)
            {
                if (bStrTitle.Equals("H.264"))
                    return;
            }
            if ((m_uBlockList & (UInt32)AMVBlockFileFormat.AMV_BLOCK_FILE_FORMAT_3GP) != 0)
            {
                if (bStrTitle.Equals("3GP"))
                    return;
            }

            m_ExportAdvancedFormatsTab.GetAddonDescriptAt(i, out bStrDescript);
            m_ExportAdvancedFormatsTab.IsAddonEnabled(i, out bEnabled);
            // Never changed before it is formatted, so every row starts with a size of "0.00"
            // until UpdateEstSize fills in the addon's estimate.
            UInt32 uSize = 0;
            m_ExportAdvancedFormatsTab.GetAddonUIPathAt(i, out bStrUI);

            // The addon's UI assembly is loaded from the path the engine gives. Its first exported
            // type that has a public IsComputerAddon method becomes the addon.
            Assembly addonAssembly = Assembly.LoadFrom(bStrUI);
            Type[] typelist = addonAssembly.GetExportedTypes();
            for (int k = 0; k < typelist.Length; k++)
            {
                MethodInfo method = typelist[k].GetMethod("IsComputerAddon");

                if (method != null)
                {
                    // Created by full type name through the parameterless constructor;
                    // SetResourcesCulture and SetOldApp are optional and called only if present.
                    Object addon = addonAssembly.CreateInstance(typelist[k].ToString());

                    MethodInfo resmethod = typelist[k].GetMethod("SetResourcesCulture");
                    if (resmethod != null)
                    {
                        object[] resarguments = new object[1];
                        resarguments[0] = ExportAdvancedFormatsTabDll.Properties.Resources.Culture;
                        resmethod.Invoke(addon, resarguments);
                    }

                    MethodInfo oldMethod = typelist[k].GetMethod("SetOldApp");
                    if (oldMethod != null)
                    {
                        object[] resarguments = new object[1];
                        // Reflects whether SetLongestTalmedorInfo was called before this addon
                        // loaded.
                        resarguments[0] = this._bOldApp;
                        oldMethod.Invoke(addon, resarguments);
                    }

                    // The instance, the row and the index entry are added together so the three
                    // lists keep the same positions.
                    m_OptionsList.Add(addon);
                    // The addon must derive from AddonUserControl; the cast throws for any other
                    // type.
                    AddonUserControl addonControl = (AddonUserControl)addon;

                    // Any settings change in an addon re-estimates the sizes of all addons, not
                    // only the one that raised the event.
                    addonControl.SettingsUpdated += new EventHandler(usrCtrl_SettingsUpdated);

                    double sz = (double)uSize / 1048576.0;
                    System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                    numberFormatInfo.NumberDecimalDigits = 2;
                    String str = sz.ToString("f", numberFormatInfo);

                    ExportAdvancedFormatsTab row = new ExportAdvancedFormatsTab(bStrTitle, bStrDescript, str, bEnabled, addonControl);
                    m_ExportAdvancedFormatsTabList.Add(row);

                    m_arAddonsIndex.Add(i);

                    // Only the first matching type is used; other exported types in the assembly
                    // are ignored.
                    return;
                }
            }
        }

        void usrCtrl_SettingsUpdated(object sender, EventArgs e)
        {
            this.UpdateEstSize();
        }

        private void ShareAdvancedFormatsTab_Loaded(object sender, RoutedEventArgs e)
        {
            // A tab is loaded again each time the user comes back to it: one handler is kept.
            m_timer.Tick -= new EventHandler(UpdateTimer);
            // 10 ms between steps, with the UI thread free between ticks. With three addons, the
            // first tick initialises, the next three load, and the fifth selects row 0 and marks
            // loading done.
            m_timer.Tick += new EventHandler(UpdateTimer);
            m_timer.Interval = new System.TimeSpan(0, 0, 0, 0, 10);
            m_timer.Start();
        }

        /// <summary>
        /// Ticks run in order. The first runs InitEngine. Each later one loads one addon, keeping
        /// the UI responsive. Once all are loaded, the first item is selected. One last tick pushes
        /// settings, sizes and aspect info to every plugin, turns off the rows of disabled addons
        /// (ticks run after the list's layout, so every row has its container) and does not
        /// restart the timer.
        /// </summary>
        private void UpdateTimer(object sender, EventArgs e)
        {
            // Stopped first so a slow step cannot overlap the next tick.
            m_timer.Stop();

            // Every later Loaded event restarts the timer, so returning to the tab runs only this
            // refresh, not the loading steps.
            if (m_bOptionsLoaded)
            {
                this.Cursor = Cursors.Wait;
                UpdateOptionUIs();

                UpdateEstSize();

                UpdateAspectRatioMessage();

                UpdateDisableOptions();

                this.Cursor = Cursors.Arrow;
                return;
            }

            if (m_bEngineInited)
            {
                if (m_nLoadingOptionIndex < m_nOptionCount)
                {
                    LoadOption(m_nLoadingOptionIndex);

                    m_nLoadingOptionIndex++;
                }
                else
                {
                    // With no rows, nothing is selected and m_nSelectedOption keeps its previous
                    // value.
                    if (listboxExportAdvancedFormats.Items.Count > 0)
                    {
                        listboxExportAdvancedFormats.SelectedIndex = 0;
                        m_nSelectedOption = listboxExportAdvancedFormats.SelectedIndex;
                    }
                    m_bOptionsLoaded = true;
                }
                // The timer is restarted even after the last addon loads, so the refresh branch
                // runs on the next tick.
                m_timer.Start();
                return;
            }
            else
            {
                InitEngine();

                m_bEngineInited = true;

                m_timer.Start();
            }
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            dlg.Description = ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabfldBrowserDlgDescription;
            // Opens at the current folder only if it exists; otherwise the dialog uses its own
            // default.
            if (Directory.Exists(txtOutputPath.Text))
            {
                dlg.SelectedPath = txtOutputPath.Text;
            }
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bool bUsable = false;

                // A chosen folder is accepted only if the engine reports it usable. If no
                // Toolbox.Dialog parent is found, a refused folder is dropped without any message.
                m_ExportAdvancedFormatsTab.CheckFolderUsable(dlg.SelectedPath, out bUsable);

                if (bUsable == true)
                {
                    txtOutputPath.Text = dlg.SelectedPath;
                }
                else
                {
                    Dialog dialog = Toolbox.VisualTreeWalker.FindVisualParent<Toolbox.Dialog>(this);
                    if (dialog != null)
                    {
                        MessageBox.Show(dialog, ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatFolderAccessDeniedMsg, m_sProductName);
                    }
                }
            }
        }

        private void btnImgLogo_Click(object sender, RoutedEventArgs e)
        {
            Process proc = new Process();
            ProcessStartInfo stInfo = new ProcessStartInfo();
            // Opened through the shell with the "open" verb, so the system's default handler for
            // the address starts.
            stInfo.FileName = "http://www.vendor.example/campaign/1919";
            stInfo.UseShellExecute = true;
            stInfo.Verb = "open";
            stInfo.CreateNoWindow = false;
            proc.StartInfo = stInfo;
            proc.Start();
        }

        private void txtOutputPath_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Free space is recalculated only once at least one addon has loaded, and only for a
            // path that exists, so typing a partial path changes nothing.
            if (m_OptionsList != null && m_OptionsList.Count > 0)
            {
                string path = txtOutputPath.Text;
                if (!Directory.Exists(path))
                {
                    return;
                }
                UpdateFreeDiscSpace();
            }
        }

        private void UpdateDisableOptions()
        {
            // Disables the containers of rows whose Enable is false, so those rows cannot be
            // picked with the mouse.
            for (int i = 0; i < listboxExportAdvancedFormats.Items.Count; i++)
            {
                ExportAdvancedFormatsTab item = (ExportAdvancedFormatsTab)listboxExportAdvancedFormats.Items[i];
                if (item.Enable == false)
                {
                    ListBoxItem listBoxItem = (ListBoxItem)(listboxExportAdvancedFormats.ItemContainerGenerator.ContainerFromIndex(i));
                    listBoxItem.IsEnabled = false;
                }
            }
        }
        /// <summary>
        /// Calls InitSettings on each addon that has it, in list order.
        /// </summary>
        private void UpdateOptionUIs()
        {
            if (m_OptionsList != null)
            {
                int nCount = m_OptionsList.Count;
                for (int i = 0; i < nCount; i++)
                {
                    UpdateOptionUI(i);
                }
            }
        }

        private void UpdateOptionUI(int i)
        {
            Object obj = m_OptionsList[i];

            Type type = obj.GetType();

            MethodInfo method = type.GetMethod("InitSettings");
            if (method != null)
            {
                method.Invoke(obj, null);
            }
        }

        private void UpdateEstSize()
        {
            if (m_OptionsList != null)
            {
                int nCount = m_OptionsList.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Object obj = m_OptionsList[i];

                    Type type = obj.GetType();

                    // The duration is set before the estimate is read, because the estimate is
                    // taken from the addon after this call.
                    MethodInfo methodSetTotalDuration = type.GetMethod("SetTotalTalmedorDuration");
                    if (methodSetTotalDuration != null)
                    {
                        object[] argumentsDuration = new object[1];
                        argumentsDuration[0] = m_fTotalTalmedorDur;

                        methodSetTotalDuration.Invoke(obj, argumentsDuration);
                    }

                    MethodInfo methodGetEstimateTalmedorSize = type.GetMethod("GetEstimateTalmedorSize");
                    if (methodGetEstimateTalmedorSize != null)
                    {
                        // The returned value is treated as bytes. 52428800 becomes 50.00 once
                        // divided by 1048576 and formatted with two decimals.
                        Object objReturn = methodGetEstimateTalmedorSize.Invoke(obj, null);
                        double sz = System.Convert.ToDouble(objReturn);

                        sz /= 1048576.0;
                        NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
                        numberFormatInfo.NumberDecimalDigits = 2;
                        String strSize = sz.ToString("f", numberFormatInfo);
                        // Row i is updated for addon i, relying on the matching order kept by
                        // LoadOption; the setter raises PropertyChanged so the list refreshes.
                        m_ExportAdvancedFormatsTabList[i].TalmedorSize = strSize;
                    }
                }
            }
        }

        private void UpdateAspectRatioMessage()
        {
            if (m_OptionsList != null)
            {
                int nCount = m_OptionsList.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Object obj = m_OptionsList[i];

                    Type type = obj.GetType();

                    // Sends the same stored aspect type to every addon that accepts it.
                    MethodInfo methodARType = type.GetMethod("SetTalmedorAspectInfo");
                    if (methodARType != null)
                    {
                        object[] arguments = new object[1];

                        arguments[0] = m_nAspectRatioType;

                        methodARType.Invoke(obj, arguments);
                    }
                }
            }
        }

        private void UpdateFreeDiscSpace()
        {
            // For "C:\Videos" the root is "C:\", which already ends with the separator.
            string sel = System.IO.Path.GetPathRoot(txtOutputPath.Text);
            // A share's root ("\\server\share") comes without the trailing separator the call needs.
            if (!sel.EndsWith("\\"))
                sel += "\\";
            ulong userFreeBytes, userTotalBytes, totalFreeBytes;

            // The call's return value is not checked; the three counts are all the code reads.
            GetDiskFreeSpaceEx(sel, out userFreeBytes, out userTotalBytes, out totalFreeBytes);
            tbkAvailableSpace.Text = ExportAdvancedFormatsTabDll.Properties.Resources.ShareAdvancedFormatsTabtbkAvailableSpaceTextFormat(this.GetSpaceAmtStr(userFreeBytes));
        }

        private string GetSpaceAmtStr(ulong nMediaCapacity)
        {
            // 1073741824 fits in an int, so the constant does not overflow. 5368709120 bytes gives
            // "5.0 GB", with the decimal mark taken from the current culture.
            if (nMediaCapacity >= 1024 * 1024 * 1024)
            {
                double numGB = (double)nMediaCapacity / (1024.0 * 1024.0 * 1024.0);
                string lpText = String.Format("{0:0.0}", numGB);
                lpText += " GB";
                return lpText;
            }
            else if (nMediaCapacity >= 1024 * 1024)
            {
                // Integer division drops the fraction: 1.5 MiB shows as "1 MB" and 500 MiB as "500
                // MB".
                int numMB = Convert.ToInt32(nMediaCapacity / (1024 * 1024));
                string lpText = numMB.ToString(this.m_NumberFormatInfo);
                lpText += " MB";
                return lpText;
            }
            // Anything under 1 MiB, zero included, shows as "0 MB".
            return "0 MB";
        }

        private void tbkAvailableSpace_loaded(object sender, RoutedEventArgs e)
        {
            // Fills the label as soon as it is loaded, using whatever folder is in the text box at
            // that time.
            this.UpdateFreeDiscSpace();
        }
    }

    /// <summary>
    /// One row in the format list. Only TalmedorSize raises PropertyChanged, so the other properties
    /// must be set before the row is shown.
    /// </summary>
    public class ExportAdvancedFormatsTab : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields; only TalmedorSize notifies, through OnPropertyChanged.
        /// </summary>
        private string _format;
        private string _formatDescrp;
        private string _talmedorSize;
        private bool _bEnable;
        private UserControl _formatSettings;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        public string FormatDescrp
        {
            get { return _formatDescrp; }
            set { _formatDescrp = value; }
        }

        public string TalmedorSize
        {
            get { return _talmedorSize; }
            // Raises PropertyChanged even when the value is unchanged, so each estimate pass
            // refreshes every row.
            set { _talmedorSize = value; this.OnPropertyChanged("TalmedorSize"); }
        }

        public bool Enable
        {
            get { return _bEnable; }
            set { _bEnable = value; }
        }

        public UserControl FormatSettings
        {
            get { return _formatSettings; }
            set { _formatSettings = value; }
        }

        public ExportAdvancedFormatsTab(string format, string descrp, string size, bool bEnable)
        {
            Format = format;
            FormatDescrp = descrp;
            // Raised during construction as well, but no handler can be attached yet, so nothing
            // happens.
            TalmedorSize = size;
            Enable = bEnable;
        }

        public ExportAdvancedFormatsTab(string format, string descrp, string size, bool bEnable, UserControl usrCtrl)
        {
            Format = format;
            FormatDescrp = descrp;
            TalmedorSize = size;
            Enable = bEnable;
            // Holds the addon's control, which is also the object stored in m_OptionsList for this
            // row.
            FormatSettings = usrCtrl;
        }

        protected void OnPropertyChanged(string name)
        {
            // Copied to a local first so a handler removed between the check and the call does not
            // leave a null delegate.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }

    /// <summary>
    /// An ObservableCollection, so each row added during timer loading appears in the list box at
    /// once.
    /// </summary>
    public class ExportAdvancedFormatsTabList : ObservableCollection<ExportAdvancedFormatsTab>
    {
        public ExportAdvancedFormatsTabList()
        {
        }
    }
}
