/*
 * Shows a tab that lists HD export formats and passes the chosen format's save settings back to
 * the host. An engine object reports the add-ons, and a UI assembly is loaded by reflection for
 * each one. The host first sets the block flags, product name and culture, and later the duration
 * and aspect ratio. On Loaded, a short timer first runs InitEngine, which adds a list row and an
 * add-on instance at matching positions; a second tick then pushes the stored values into every
 * add-on. Add-ons are reached only through reflected method names, so a missing method is skipped
 * or yields false or an empty string.
 */
using System;
using System.IO;
using System.Windows;
using System.Diagnostics;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Controls;
using System.Globalization;
using System.Reflection;
using System.Windows.Threading;

using AddonManagerLib;


namespace ExportHDFormatsTabDll
{
    /// <summary>
    /// Only TalmedorSize raises PropertyChanged. The other properties are set once when the object is
    /// built, and later changes are not shown by the list.
    /// </summary>
    public class ExportHDTab : INotifyPropertyChanged
    {
        /// <summary>
        /// Format name as reported by the engine; the code compares it with "AVC-HD" and "MOV-HD"
        /// to drive the CUDA panel and the save check.
        /// </summary>
        private string _format;
        private string _formatDescrp;
        /// <summary>
        /// Estimated output size in megabytes as text with two decimals, for example "50.00" for
        /// 52428800 bytes.
        /// </summary>
        private string _talmedorSize;
        /// <summary>
        /// False makes UpdateDisableOptions turn the row's container off, and lets
        /// CheckBeforeStartSave refuse a disabled MOV-HD row.
        /// </summary>
        private bool _bEnable;
        /// <summary>
        /// Settings control of the add-on behind this row; it is the same object InitEngine stores
        /// in m_OptionsList.
        /// </summary>
        private System.Windows.Controls.UserControl _formatSettings;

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
            set
            {
                _talmedorSize = value;
                OnPropertyChanged("TalmedorSize");
            }
        }
        public bool Enable
        {
            get { return _bEnable; }
            set { _bEnable = value; }
        }
        public System.Windows.Controls.UserControl FormatSettings
        {
            get { return _formatSettings; }
            set { _formatSettings = value; }
        }
        /// <summary>
        /// Leaves FormatSettings null, so it suits only rows that have no add-on control.
        /// </summary>
        public ExportHDTab(string format, string descrp, string size, bool bEnable)
        {
            Format = format;
            FormatDescrp = descrp;
            // Going through the property raises PropertyChanged here, but no handler can be
            // attached yet inside the constructor, so it has no effect.
            TalmedorSize = size;
            Enable = bEnable;
        }
        public ExportHDTab(string format, string descrp, string size, bool bEnable, System.Windows.Controls.UserControl usrCtrl)
        {
            Format = format;
            FormatDescrp = descrp;
            TalmedorSize = size;
            Enable = bEnable;
            FormatSettings = usrCtrl;
        }
        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }

    /// <summary>
    /// Observable, so rows added during InitEngine reach any bound list at once; InitEngine takes
    /// the instance from the control's resources under the key ExportHDTabList rather than creating
    /// one.
    /// </summary>
    public class ExportHDTabList : System.Collections.ObjectModel.ObservableCollection<ExportHDTab>
    {
        public ExportHDTabList()
        {
        }
    }

    public partial class ExportHDTabDll : Toolbox.AddonUserControl
    {
        /// <summary>
        /// Bit in the block list that drops the add-on titled "WMV-HD"; for example, a block value
        /// of 0x300 drops both this one and AVC-HD.
        /// </summary>
        private const UInt32 SHAREADDONFLAG_WMVHD = 0x100;
        private const UInt32 SHAREADDONFLAG_AVCHD = 0x200;

        /// <summary>
        /// Engine object that reports the add-ons, their sizes and UI paths, CUDA support and
        /// folder usability; it is created in the constructor and initialised in InitEngine.
        /// </summary>
        private AddonManagerLib.MVExportHDFormatsTab m_ExportHDTab;
        private ExportHDTabList m_ExportHDTabList;
        /// <summary>
        /// Add-on instances in the same order as the rows of m_ExportHDTabList, so index i in one
        /// matches index i in the other; it stays null until InitEngine runs.
        /// </summary>
        private System.Collections.ArrayList m_OptionsList;
        /// <summary>
        /// Cached selection, read again from the list box at the start of each host call before it
        /// is used.
        /// </summary>
        private Int32 m_nSelectedOption;
        private float m_fTotalTalmedorDur;
        private int m_nAspectRatioType;
        /// <summary>
        /// Block flags given by the host; they only count if set before the first timer tick,
        /// because InitEngine reads them once.
        /// </summary>
        private UInt32 m_uBlockList;
        /// <summary>
        /// Becomes true after InitEngine, switching UpdateTimer to its refresh path and letting
        /// SetTalmedorAspectInfo push values at once.
        /// </summary>
        private bool m_bOptionsLoaded;
        private System.Globalization.NumberFormatInfo m_NumberFormatInfo;

        /// <summary>
        /// For each row, the engine index it came from; these differ from row positions once a
        /// title is blocked or an assembly has no matching type.
        /// </summary>
        private System.Collections.ArrayList m_arAddonsIndex = new System.Collections.ArrayList();
        private DispatcherTimer m_timer = new DispatcherTimer();
        
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        private static extern int GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

        private string m_sProductName = "talmedor Reveal";
        public void IsTabClass()
        {
        }
        public void SetProductName(string sName)
        {
            m_sProductName = sName;
        }

        /// <summary>
        /// Passes straight through to the engine; the value is whatever the engine reports for this
        /// tab.
        /// </summary>
        public void GetAddonFlag(out uint lFlag)
        {
            m_ExportHDTab.GetAddonFlag(out lFlag);
        }
        public void SetBlockFeatureList(uint uBlock)
        {
            m_uBlockList = uBlock;
        }
        /// <summary>
        /// Only the duration is kept; the count and name arguments are ignored. Before InitEngine,
        /// UpdateEstSize does nothing, and the stored value is pushed on the second tick.
        /// </summary>
        public void SetTotalTalmedorInfo(float fDur, int nTalmedorCount, System.Collections.ArrayList sFirstMvName)
        {
            m_fTotalTalmedorDur = fDur;
            UpdateEstSize();
        }
        /// <summary>
        /// Before loading, the value is only stored; UpdateTimer pushes it to the add-ons after
        /// they exist.
        /// </summary>
        public void SetTalmedorAspectInfo(int nARInfo)
        {
            m_nAspectRatioType = nARInfo;
            if (m_bOptionsLoaded)
            {
                UpdateAspectRatioMessage();
            }
        }
        
        /// <summary>
        /// Nonzero when the engine reports CUDA support; it stays zero until CheckCuda runs in
        /// InitEngine, so every earlier panel call collapses the panel.
        /// </summary>
        UInt32 m_uCuda ;
        public ExportHDTabDll()
        {
            InitializeComponent();
  
            // Only the engine object is made here; its Init and the add-on loading are put off to
            // the timer so the constructor stays light.
            m_ExportHDTab = new AddonManagerLib.MVExportHDFormatsTabClass();
            
            listboxExportHD.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(listboxExportHD_SelectionChanged);
          
            //default hide Cuda controls
            HideCudaControls();
        }
        /// <summary>
        /// The CUDA panel is offered only for the AVC-HD row. Setting SelectedIndex in InitEngine
        /// also reaches this handler, so the first row decides the initial state.
        /// </summary>
        private void listboxExportHD_SelectionChanged(Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ExportHDTab item = (ExportHDTab)listboxExportHD.SelectedItem;
            if (item != null && item.Format == "AVC-HD")
            {
                ShowCudaControls();
            }
            else
            {
                HideCudaControls();
            }
        }
        /// <summary>
        /// Turns the checkbox on by default whenever the panel is shown, so an earlier untick is
        /// lost on reselection.
        /// </summary>
        private void ShowCudaControls()
        {
            if (m_uCuda == 0)
            {//not support cuda, so hide panel
                CudaPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                CudaPanel.Visibility = System.Windows.Visibility.Visible;
                ChkCuda.IsChecked = true;
                ChkCuda.IsEnabled = true;
                txtCuda.Text = Properties.Resources.ShareTabCudaLabel;
            }
        }
        /// <summary>
        /// With support, Hidden keeps the panel's layout space so the list does not shift when
        /// switching rows; without support, Collapsed removes it.
        /// </summary>
        private void HideCudaControls()
        {
            if (m_uCuda == 0)
            {//no graphic card supporting
                CudaPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                CudaPanel.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        private void ExportHDTabDll_Loaded(object sender, RoutedEventArgs e)
        {
            // A tab is loaded again each time the user comes back to it: one handler is kept.
            m_timer.Tick -= UpdateTimer;
            m_timer.Tick += UpdateTimer;
            // Ten milliseconds lets the tab finish loading and draw before the slow add-on loading
            // starts.
            m_timer.Interval = new TimeSpan(0,0,0,0,10);
            m_timer.Start();
        }
        /// <summary>
        /// Two-pass start. On the first tick the add-ons are loaded and the timer is restarted. On
        /// the second tick the stored duration and aspect ratio are pushed into them, their
        /// settings are refreshed and the rows of disabled add-ons are turned off (the list has been
        /// laid out by then). The timer is stopped first so a slow load cannot overlap a later
        /// tick.
        /// </summary>
        private void UpdateTimer(Object sender, System.EventArgs e)
        {
            // Stopping before the work means each tick runs once; the first branch restarts the
            // timer to get the second pass.
            m_timer.Stop();

            if (m_bOptionsLoaded)
            {
                this.Cursor = Cursors.Wait;
                UpdateOptionUIs();
                UpdateEstSize();
                UpdateAspectRatioMessage();
                UpdateDisableOptions();
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                // The flag is set after InitEngine returns, so an exception inside it leaves the
                // flag false; the timer is also not restarted in that case.
                InitEngine();
                m_bOptionsLoaded = true;
                m_timer.Start();
            }
        }
        private void InitEngine()
        {
            // Two decimals, used when GetSpaceAmtStr prints a whole number of megabytes.
            m_NumberFormatInfo = new System.Globalization.NumberFormatInfo();
            m_NumberFormatInfo.NumberDecimalDigits = 2;

            m_ExportHDTab.Init();
            
            // The engine gets the three-letter Windows language name of the UI thread's culture.
            m_ExportHDTab.SetLanguage(Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName);
           
            //check cuda supporting
            m_ExportHDTab.CheckCuda(out m_uCuda);
            //default hide cuda controls
            HideCudaControls();

            m_OptionsList = new System.Collections.ArrayList();
            UInt32 nAddonCount = 0;
            m_ExportHDTab.GetAddonCount(out nAddonCount);
            // Rows are added to the shared resource collection; the list box reads that
            // collection's items back later.
            m_ExportHDTabList = (ExportHDTabList)this.Resources["ExportHDTabList"];

            for (UInt32 i = 0; i < nAddonCount; ++i)
            {
                //get the title
                String sTitle = "";
                String sDescription = "";
                String sUIPath = "";
                bool bEnable = false;

                // The title is the only thing the block filter sees; a blocked add-on gets no row,
                // no instance and no index entry.
                m_ExportHDTab.GetAddonTitleAt(i, out sTitle);
                //filter some feature
                if ((m_uBlockList & SHAREADDONFLAG_WMVHD) != 0
                    && sTitle.Equals("WMV-HD"))
                {
                    continue;
                }
                if ((m_uBlockList & SHAREADDONFLAG_AVCHD) != 0
                    && sTitle.Equals("AVC-HD"))
                {
                    continue;
                }

                m_ExportHDTab.GetAddonDescriptAt(i, out sDescription);
                
                // Disabled add-ons still get a row; they are only turned off visually on the
                // second tick.
                m_ExportHDTab.IsAddonEnabled(i, out bEnable);

                float fEstSize = 0;
                // The first size shown comes from the engine; UpdateEstSize later replaces it with
                // the add-on's own estimate.
                m_ExportHDTab.GetTalmedorEstSize(i, out fEstSize);
                m_ExportHDTab.GetAddonUIPathAt(i, out sUIPath);

                // The engine's UI path is loaded as an assembly, which stays loaded for the
                // process.
                Assembly usrAssm = Assembly.LoadFrom(sUIPath);

                Type[] allTypes = usrAssm.GetExportedTypes();
                for (int nListIndex = 0; nListIndex < allTypes.Length; ++nListIndex)
                {
                    // The first exported type with a public IsHDAddon method is taken, and the
                    // break below stops the search; if no type has one, this add-on gets no row.
                    MethodInfo getInfo = allTypes[nListIndex].GetMethod("IsHDAddon");
                    if (getInfo != null)//is an HD add-on
                    {
                        // class of the form
                        object usrInstance = usrAssm.CreateInstance(allTypes[nListIndex].ToString());

                        //Set language
                        MethodInfo setLangInfo = allTypes[nListIndex].GetMethod("SetResourcesCulture");
                        object[] setParams = new object[1];
                        if (setLangInfo != null)
                        {
                            setParams = new object[1];
                            setParams[0] = Properties.Resources.Culture;
                            // The add-on gets the same culture this tab was given through
                            // SetResourcesCulture, so that call must come before the first tick.
                            setLangInfo.Invoke(usrInstance, setParams);
                        }

                        m_OptionsList.Add(usrInstance);

                        // The cast throws if the matched type is not a Toolbox.AddonUserControl.
                        Toolbox.AddonUserControl ctrl = (Toolbox.AddonUserControl)usrInstance;
                        // Any settings change in an add-on recomputes the sizes of all rows.
                        ctrl.SettingsUpdated += new System.EventHandler(this.usrCtrl_SettingsUpdated);

                        // 1048576 is 2^20 bytes per megabyte, so 52428800 bytes becomes 50,
                        // printed as "50.00" with the invariant-style format object.
                        double fMbSize = fEstSize / 1048576f;
                        NumberFormatInfo fmtInfo = new NumberFormatInfo();
                        fmtInfo.NumberDecimalDigits = 2;
                        String sMbSize = fMbSize.ToString("f", fmtInfo);
                        m_ExportHDTabList.Add(new ExportHDTab(sTitle, sDescription, sMbSize, bEnable, ctrl));

                        m_arAddonsIndex.Add(i);

                        break;
                    }
                }
            }

            // The first row is selected so the save calls have a valid selection without user
            // action.
            if (listboxExportHD.Items.Count > 0)
            {
                listboxExportHD.SelectedIndex = 0;
                m_nSelectedOption = listboxExportHD.SelectedIndex;
            }
        }
        private void btnImgLogo_Click(object sender, RoutedEventArgs e)
        {
            // The fixed web address is opened through the shell, which is why UseShellExecute is
            // set; no window is owned by this control.
            Process process = new Process();
            ProcessStartInfo si = new ProcessStartInfo();
            si.FileName = "http://talmedor.example/campaign/1919";
            si.UseShellExecute = true;
            si.Verb = "open";
            si.CreateNoWindow = false;
            process.StartInfo = si;
            process.Start();
        }

        private void usrCtrl_SettingsUpdated(object sender, System.EventArgs e)
        {
            UpdateEstSize();
        }
        /// <summary>
        /// Containers exist only once the list has been laid out, which is why this runs on the
        /// second tick and not in InitEngine.
        /// </summary>
        private void UpdateDisableOptions()
        {
            for (int i = 0; i < listboxExportHD.Items.Count; ++i)
            {
                ExportHDTab item = (ExportHDTab)listboxExportHD.Items[i];
                if (!item.Enable)
                {
                    ListBoxItem lbi = (ListBoxItem)(listboxExportHD.ItemContainerGenerator.ContainerFromIndex(i));
                    lbi.IsEnabled = false;
                }
            }
        }
        private void UpdateOptionUIs()
        {
            if (m_OptionsList != null)
            {
                int nCnt = m_OptionsList.Count;

                for (int i = 0; i < nCnt; ++i)
                {
                    UpdateOptionUI(i);
                }
            }
        }
        /// <summary>
        /// InitSettings is looked up by name on each call; an add-on without it is left as is.
        /// </summary>
        private void UpdateOptionUI(int i)
        {
            Object oInstance = m_OptionsList[i];
            Type addonType = oInstance.GetType();
            MethodInfo addonMethod = addonType.GetMethod("InitSettings");
            if (addonMethod != null)
            {
                addonMethod.Invoke(oInstance, null);
            }
        }
        /// <summary>
        /// Row i is written from add-on i, which relies on the two lists being filled in step. The
        /// duration is set before the estimate is read so the estimate uses the current duration;
        /// for example, 104857600 bytes becomes "100.00".
        /// </summary>
        private void UpdateEstSize()
        {
            if (m_OptionsList != null)
            {
                int nCnt = m_OptionsList.Count;
                for (int i = 0; i < nCnt; ++i)
                {
                    Object oInstance = m_OptionsList[i];
                    Type addonType = oInstance.GetType();

                    MethodInfo setInfo = addonType.GetMethod("SetTotalTalmedorDuration");
                    if (setInfo != null)
                    {
                        object[] oParam = new object[1];
                        oParam[0] = m_fTotalTalmedorDur;
                        setInfo.Invoke(oInstance, oParam);
                    }

                    MethodInfo addonMethod = addonType.GetMethod("GetEstimateTalmedorSize");
                    if (addonMethod != null)
                    {
                        Object oSize = addonMethod.Invoke(oInstance, null);
                        double fsize = Convert.ToDouble(oSize);
                        fsize = fsize / 1024.0 / 1024.0;
                         System.Globalization.NumberFormatInfo fmtInfo = new System.Globalization.NumberFormatInfo();
                         fmtInfo.NumberDecimalDigits = 2;
                         string sMbSize = fsize.ToString("f", fmtInfo);
                         // TalmedorSize raises PropertyChanged, so the shown size updates without
                         // rebuilding the list.
                         m_ExportHDTabList[i].TalmedorSize = sMbSize;
                    }

                }
            }
        }
        /// <summary>
        /// The ratio code is passed through unchanged; each add-on decides what to show for it.
        /// </summary>
        private void UpdateAspectRatioMessage()
        {
            if (m_OptionsList != null)
            {
                int nCnt = m_OptionsList.Count;
                for (int i = 0; i < nCnt; ++i)
                {
                    Object oInstance = m_OptionsList[i];
                    Type addonType = oInstance.GetType();

                    MethodInfo setInfo = addonType.GetMethod("SetTalmedorAspectInfo");
                    if (setInfo != null)
                    {
                        object[] oParam = new object[1];
                        oParam[0] = m_nAspectRatioType;
                        setInfo.Invoke(oInstance, oParam);
                    }
                }
            }
        }
        /// <summary>
        /// Gate called by the host before saving. It checks the selection, the add-ons, the MOV-HD
        /// rule and the folder, then sets hardware acceleration and defers to the add-on's own
        /// CheckBeforeStartSave. It returns false, after showing a message where one applies, if
        /// any step fails.
        /// </summary>
        public bool CheckBeforeStartSave()
        {
            m_nSelectedOption = listboxExportHD.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllSelOptionText, m_sProductName);
                return false;
            }
            if (m_OptionsList == null)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllNoOptionText, m_sProductName);
                return false;
            }
            Int32 nAddonCnt = m_OptionsList.Count;
            if (m_nSelectedOption >= nAddonCnt)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllOptionInvalidText, m_sProductName);
                return false;
            }

            Object oInstance = m_OptionsList[m_nSelectedOption];
            ExportHDTab exportTab = (ExportHDTab)listboxExportHD.SelectedItem;
            // Only a disabled MOV-HD row is refused here; other disabled rows go on to the
            // add-on's own check.
            if (!exportTab.Enable)
            {
                if (exportTab.Format == "MOV-HD")
                {
                    MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllMOVNotSupportedMessage, m_sProductName);
                    return false;
                }
            }

            //if the folder does not exist, create it
            if (!System.IO.Directory.Exists(txtOutputPath.Text))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(txtOutputPath.Text);
                }
                catch (System.SystemException)
                {
                    MessageBox.Show("Failed to create directory", m_sProductName);
                    return false;
                }

            }

            Type addonType = oInstance.GetType();

            //set cuda
            if ((ChkCuda.IsVisible) && (ChkCuda.IsEnabled))
            {
                uint uCudaSelected = 0;
                if (ChkCuda.IsChecked == true)
                {
                    // The add-on receives 1 for checked and 0 for unchecked or indeterminate.
                    uCudaSelected = 1;
                }

                MethodInfo checkCudaInfo = addonType.GetMethod("SetHardwareAcceleration");
                if (checkCudaInfo != null)
                {
                    object[] oParam = new object[1];
                    oParam[0] = uCudaSelected;
                    checkCudaInfo.Invoke(oInstance, oParam);
                }
            }

            //call each addon to check 
            MethodInfo addonMethod = addonType.GetMethod("CheckBeforeStartSave");
            if (addonMethod != null)
            {
                // A missing CheckBeforeStartSave counts as a failed check, and no message is shown
                // for it.
                return (bool)addonMethod.Invoke(oInstance, null);
            }
            else
                return false;
        }
        

        /// <summary>
        /// It repeats the selection and range checks of CheckBeforeStartSave, so a bad selection
        /// shows the same message and returns an empty path.
        /// </summary>
        public void GetSaveSettingsFile(out string sPath)
        {
            m_nSelectedOption = listboxExportHD.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllSelOptionText, m_sProductName);
                sPath = "";
                return;
            }
            if (m_OptionsList == null)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllNoOptionText, m_sProductName);
                sPath = "";
                return;
            }
            Int32 nAddonCnt = m_OptionsList.Count;
            if (m_nSelectedOption >= nAddonCnt)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllOptionInvalidText, m_sProductName);
                sPath = "";
                return;
            }
            Object oInstance = m_OptionsList[m_nSelectedOption];
            Type addonType = oInstance.GetType();

            MethodInfo addonMethod = addonType.GetMethod("GetSaveSettingsFile");
            if (addonMethod != null)
            {
                // The single slot starts as null; reflection copies the method's out value back
                // into it, and it is read after the call.
                object[] oParam = new object[1];
                addonMethod.Invoke(oInstance, oParam);
                sPath = oParam[0].ToString();
            }
            else
            {
                sPath = "";
            }
        }
        /// <summary>
        /// Gives the add-on's file extension as text, or an empty string when there is no selection
        /// or no GetSaveExtension method.
        /// </summary>
        public void GetSaveExtension(out string sExtension)
        {
            m_nSelectedOption = listboxExportHD.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllSelOptionText, m_sProductName);
                sExtension = "";
                return;
            }
            if (m_OptionsList == null)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllNoOptionText, m_sProductName);
                sExtension = "";
                return;
            }
            Int32 nAddonCnt = m_OptionsList.Count;
            if (m_nSelectedOption >= nAddonCnt)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllOptionInvalidText, m_sProductName);
                sExtension = "";
                return;
            }
            Object oInstance = m_OptionsList[m_nSelectedOption];
            Type addonType = oInstance.GetType();

            MethodInfo addonMethod = addonType.GetMethod("GetSaveExtension");
            if (addonMethod != null)
            {
                Object oExtension = addonMethod.Invoke(oInstance, null);
                sExtension = oExtension.ToString();
            }
            else
            {
                sExtension = "";
            }
        }
        /// <summary>
        /// Gives the add-on's writer class identifier as text; the same selection checks apply, and
        /// a missing method gives an empty string.
        /// </summary>
        public void GetWriterCLSID(out string sWriterCLSID)
        {
            m_nSelectedOption = listboxExportHD.SelectedIndex;
            if (m_nSelectedOption < 0)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllSelOptionText, m_sProductName);
                sWriterCLSID = "";
                return;
            }
            if (m_OptionsList == null)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllNoOptionText, m_sProductName);
                sWriterCLSID = "";
                return;
            }
            Int32 nAddonCnt = m_OptionsList.Count;
            if (m_nSelectedOption >= nAddonCnt)
            {
                MessageBox.Show(Properties.Resources.ExportHDFormatsTabDllOptionInvalidText, m_sProductName);
                sWriterCLSID = "";
                return;
            }

            Object oInstance = m_OptionsList[m_nSelectedOption];
            Type addonType = oInstance.GetType();

            MethodInfo addonMethod = addonType.GetMethod("GetWriterCLSID");
            if (addonMethod != null)
            {
                Object oExtension = addonMethod.Invoke(oInstance, null);
                sWriterCLSID = oExtension.ToString();
            }
            else
            {
                sWriterCLSID = "";
            }
        }
        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            //folder browser
            System.Windows.Forms.FolderBrowserDialog dirDlg = new System.Windows.Forms.FolderBrowserDialog();
            dirDlg.ShowNewFolderButton = true;
            dirDlg.Description = Properties.Resources.ExportHDFormatsTabDllDestSelText;
            // The dialog opens at the current folder only when that folder exists.
            if (System.IO.Directory.Exists(txtOutputPath.Text))
            {
                dirDlg.SelectedPath = txtOutputPath.Text;
            }
            if (dirDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bool bUsable;
                // A folder the engine rejects is not taken. The message needs a Toolbox.Dialog
                // ancestor as its owner, so without one the choice is dropped silently.
                m_ExportHDTab.CheckFolderUsable(dirDlg.SelectedPath, out bUsable);
                if (bUsable)
                {
                    txtOutputPath.Text = dirDlg.SelectedPath;
                }
                else
                {
                    Toolbox.Dialog parent = Toolbox.VisualTreeWalker.FindVisualParent<Toolbox.Dialog>(this);
                    if (parent != null)
                    {
                        System.Windows.MessageBox.Show(parent, Properties.Resources.ExportHDFolderAccessDeniedMsg,
                            m_sProductName);
                    }
                }
            }
        }
        /// <summary>
        /// It waits until add-ons are loaded and the typed text names an existing folder, so
        /// partial paths keep the last shown free space.
        /// </summary>
        private void txtOutputPath_TextChanged(object sender, TextChangedEventArgs e)
        {
            //update avaliavle space
            if (m_OptionsList != null)
            {
                int nCnt = m_OptionsList.Count;
                if (nCnt > 0)
                {
                    String sDest = txtOutputPath.Text;
                    if (System.IO.Directory.Exists(sDest))
                    {
                        UpdateFreeDiscSpace();
                    }
                }
            }
        }
        private void UpdateFreeDiscSpace()
        {            
            String sRoot = System.IO.Path.GetPathRoot(txtOutputPath.Text);
            // A share's root ("\\server\share") comes without the trailing separator the call needs.
            if (!sRoot.EndsWith("\\"))
                sRoot += "\\";
            UInt64 lpFreeBytesAvailable;
            UInt64 lpTotalNumberOfBytes;
            UInt64 lpTotalNumberOfFreeBytes;

            // The first result is the space available to the calling user, which can be less than
            // the disk's total free space when quotas apply.
            GetDiskFreeSpaceEx(sRoot, out lpFreeBytesAvailable,
                out lpTotalNumberOfBytes, out lpTotalNumberOfFreeBytes);
            tbkAvailableSpace.Text = Properties.Resources.ExportHDFormatsTabDllAvailSpaceText
                + GetSpaceAmtStr(lpFreeBytesAvailable);
        }
        /// <summary>
        /// Capacities of 1 GiB and more show one decimal, for example 5368709120 gives "5.0" plus
        /// the GB text. Capacities of 1 MiB and more show whole megabytes, for example 524288000
        /// gives "500". Anything smaller shows "0" plus the MB text.
        /// </summary>
        private string GetSpaceAmtStr(System.UInt64 nMediaCapacity)
        {
            if (nMediaCapacity >= (UInt64)1 << 30)
            {
                double dCapSize = (double)nMediaCapacity / ((UInt64)1 << 30);
                String sCap = String.Format("{0:0.0}", dCapSize);
                sCap += Properties.Resources.ExportHDFormatsTabDllGBText;
                return sCap;
            }
            if (nMediaCapacity >= (UInt64)1 << 20)
            {
                // Integer division drops the remainder, so 1.9 MiB is shown as 1.
                int nCapSize = Convert.ToInt32(nMediaCapacity / ((UInt64)1 << 20));
                String sCap = nCapSize.ToString(m_NumberFormatInfo);
                sCap += Properties.Resources.ExportHDFormatsTabDllMBText;
                return sCap;
            }
            else
            {
                return "0" + Properties.Resources.ExportHDFormatsTabDllMBText;
            }
        }

        public void SetSaveFolder(string sSaveFolder)
        {
            // Setting the text also fires TextChanged; the direct call below updates the space
            // even before add-ons are loaded.
            txtOutputPath.Text = sSaveFolder;
            UpdateFreeDiscSpace();
        }

        public void GetSaveFolder(out string sSaveFolder, out bool bAchive)
        {
            sSaveFolder = txtOutputPath.Text;
            // The second output is always true.
            bAchive = true;
        }
        public string GetFeatureLimitName()
        {
            // Fixed key that the host uses to look up the limit for this feature.
            return "HdSaveAddOnLimit";
        }
        public void SetResourcesCulture(CultureInfo ci)
        {
            // The culture is static, so it changes lookups for every user of Resources; InitEngine
            // hands the same value to each add-on.
            Properties.Resources.Culture = ci;
        }
    }
}
