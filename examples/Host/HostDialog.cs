/*
 * Builds a WPF window that hosts the export tabs and the mobile WMV add-on, and reports each
 * action in one text block. Run registers the shared application resources and then runs the
 * dialog. The constructor sets up each tab by calling its methods by name through reflection, then
 * hooks window messages once a handle exists. Export reaches a tab through its name-based calls,
 * but reaches the mobile add-on through its typed API. Import and sign-in open their own windows
 * and write what those windows return into the same text block.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using AddonManagerLib;
using ExportWebTabDll;
using ImportCamcorderDll;

namespace Host
{
    /// <summary>
    /// Does the host's part: the application resources the parts read, a dialog with the four
    /// export tabs and the mobile WMV add-on, the host's save sequence on the selected tab, the
    /// device changes the memory card tab listens for, and the import and web dialogs.
    /// </summary>
    public class HostDialog : Toolbox.Dialog
    {
        private const string PRODUCT_NAME = "Host example";
        /// <summary>
        /// Handed as the total duration to each tab and to the add-on, so the mobile estimate is
        /// computed for this length.
        /// </summary>
        private const float TOTAL_DURATION = 60;
        private const int ASPECT_16_9 = 1;

        private readonly string[] m_files;
        /// <summary>
        /// One folder is shared by every tab, the mobile save path and the import window; only
        /// OnImport creates it on disk.
        /// </summary>
        private readonly string m_sSaveFolder = Path.Combine(Path.GetTempPath(), "HostExample");
        /// <summary>
        /// One instance serves every sign-in dialog this window opens, so an account created in one
        /// dialog is known to the later ones.
        /// </summary>
        private readonly MVExportWebTab m_webEngine = new MVExportWebTabClass();
        private readonly TabControl m_tabs = new TabControl();
        private readonly TextBlock m_result = new TextBlock();
        /// <summary>
        /// Kept in a field, unlike the other tabs, because WndProc forwards window messages to it.
        /// </summary>
        private readonly ExportPSPTabDll.ExportPSPTab m_pspTab = new ExportPSPTabDll.ExportPSPTab();
        private readonly ExportMobileWMVAddonDll.MobileWMVAddon m_mobileAddon = new ExportMobileWMVAddonDll.MobileWMVAddon();
        private readonly TextBlock m_mobileEstimate = new TextBlock();
        /// <summary>
        /// Set by AddMobileTab; OnExport compares the selected item with it by reference to choose
        /// the mobile path.
        /// </summary>
        private TabItem m_mobileTab;

        public static void Run(string[] files)
        {
            Application app = new Application();
            // These resources are set before the dialog is constructed, so the tabs created in the
            // constructor can resolve them.
            app.Resources["CommonContentBackgroundBrush"] = Brushes.WhiteSmoke;
            app.Resources["CommonBorderBrush"] = Brushes.Gray;
            app.Resources["CommonForegroundBrush"] = Brushes.Black;
            app.Resources["CommonFontFamily"] = new FontFamily("Segoe UI");
            // A double, because WPF font sizes are doubles.
            app.Resources["CommonLargestFontSize"] = 16.0;
            app.Resources["VideoPlayGeometry"] = Geometry.Parse("M0,0 L10,5 L0,10 Z");
            app.Resources["VideoPauseGeometry"] = Geometry.Parse("M0,0 L3,0 L3,10 L0,10 Z M6,0 L9,0 L9,10 L6,10 Z");
            // Blocks until the window closes.
            app.Run(new HostDialog(files));
        }

        public HostDialog(string[] files)
        {
            m_files = files;
            Title = PRODUCT_NAME;
            Width = 800;
            Height = 600;
            AddTab("Advanced Formats", new ExportAdvancedFormatsTabDll.ShareAdvancedFormatsTab());
            AddTab("HD Formats", new ExportHDFormatsTabDll.ExportHDTabDll());
            AddTab("Memory Card", m_pspTab);
            AddTab("Media Library", new ExportIPodTabDll.ShareIPodTab());
            AddMobileTab();
            // A window handle exists only from SourceInitialized on, so the hook cannot be added
            // in the constructor itself.
            SourceInitialized += delegate { HwndSource.FromHwnd(new WindowInteropHelper(this).Handle).AddHook(WndProc); };

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(MakeButton("Export", OnExport));
            buttons.Children.Add(MakeButton("Import from camcorder", OnImport));
            buttons.Children.Add(MakeButton("Sign in", OnSignIn));
            buttons.Children.Add(MakeButton("Upload success", OnUploadSuccess));
            DockPanel.SetDock(buttons, Dock.Bottom);
            DockPanel.SetDock(m_result, Dock.Bottom);
            DockPanel panel = new DockPanel();
            panel.Children.Add(buttons);
            panel.Children.Add(m_result);
            // A DockPanel lets its last child fill the remaining space, so the tabs take the
            // middle, the buttons the bottom edge and m_result the strip above them.
            panel.Children.Add(m_tabs);
            Content = panel;
        }

        private static Button MakeButton(string sText, RoutedEventHandler handler)
        {
            Button button = new Button { Content = sText, Margin = new Thickness(4) };
            button.Click += handler;
            return button;
        }

        /// <summary>Calls a tab's method by name, as a host does; a tab without it is skipped.</summary>
        private static object Call(object tab, string sMethod, params object[] args)
        {
            // Finds public methods by name only; a tab with two overloads of that name makes
            // GetMethod throw an AmbiguousMatchException.
            MethodInfo method = tab.GetType().GetMethod(sMethod);
            // When the caller passes an object[] as the only argument, params uses that array
            // itself as args, and Invoke writes out-parameter values back into it.
            return method == null ? null : method.Invoke(tab, args);
        }

        private void AddTab(string sHeader, UserControl tab)
        {
            Call(tab, "SetProductName", PRODUCT_NAME);
            Call(tab, "SetResourcesCulture", CultureInfo.CurrentUICulture);
            Call(tab, "SetSaveFolder", m_sSaveFolder);
            // These boxed values are passed to Invoke unconverted, so they must fit the parameter
            // types the tab declares.
            Call(tab, "SetTotalTalmedorInfo", TOTAL_DURATION, 1, new ArrayList());
            Call(tab, "SetTalmedorAspectInfo", ASPECT_16_9);
            m_tabs.Items.Add(new TabItem { Header = sHeader, Content = tab });
        }

        /// <summary>
        /// The tab that loads the mobile add-on is not in the repository, so this sets the add-on
        /// up as the format tabs set up theirs. It sits in a plain UserControl: the add-on finds
        /// its settings dialog's owner above the nearest UserControl.
        /// </summary>
        private void AddMobileTab()
        {
            m_mobileAddon.SetResourcesCulture(CultureInfo.CurrentUICulture);
            m_mobileAddon.SetOldApp(false);
            m_mobileAddon.InitSettings();
            m_mobileAddon.SetTotalTalmedorDuration(TOTAL_DURATION);
            m_mobileAddon.SetTalmedorAspectInfo(ASPECT_16_9);
            // The estimate is recomputed each time the add-on reports changed settings.
            m_mobileAddon.SettingsUpdated += delegate { ShowMobileEstimate(); };
            // The first call fills the estimate before any settings change.
            ShowMobileEstimate();
            DockPanel.SetDock(m_mobileEstimate, Dock.Bottom);
            DockPanel panel = new DockPanel();
            panel.Children.Add(m_mobileEstimate);
            panel.Children.Add(m_mobileAddon);
            m_mobileTab = new TabItem { Header = "Mobile WMV", Content = new UserControl { Content = panel } };
            m_tabs.Items.Add(m_mobileTab);
        }

        private void ShowMobileEstimate()
        {
            // Converts bytes to MB by dividing by 1048576; for example, 5242880 bytes shows as
            // "5.00 MB".
            m_mobileEstimate.Text = string.Format("Estimated size: {0:f2} MB", m_mobileAddon.GetEstimateTalmedorSize() / 1048576.0);
        }

        /// <summary>
        /// Hands the memory card tab the window's messages: it rebuilds its drive list when a
        /// device arrives or is removed.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Returns zero and leaves handled false, so each message still reaches the window's
            // normal processing.
            m_pspTab.WindowMessageProc(msg, wParam, lParam);
            return IntPtr.Zero;
        }

        private void ShowSaved(object folder, object extension, object settings, object writer)
        {
            m_result.Text = string.Format("Save folder: {0}\nExtension: {1}\nSettings file: {2}\nWriter: {3}",
                folder, extension, settings, writer);
        }

        private void OnExport(object sender, RoutedEventArgs e)
        {
            // The add-on's save calls have other forms than the tabs' calls, so it skips the
            // reflection path.
            if (m_tabs.SelectedItem == m_mobileTab)
            {
                ExportMobile();
                return;
            }
            object tab = ((TabItem)m_tabs.SelectedItem).Content;
            // Every tab except the mobile one must expose CheckBeforeStartSave returning a bool;
            // without it Call gives null, and the unboxing throws.
            if (!(bool)Call(tab, "CheckBeforeStartSave"))
            {
                m_result.Text = "The tab refused to save.";
                return;
            }
            // Each array's length equals the parameter count of the method it is passed to. After
            // the call, element 0 holds the first out value.
            object[] folder = new object[2], extension = new object[1], settings = new object[1], writer = new object[1];
            Call(tab, "GetSaveFolder", folder);
            Call(tab, "GetSaveExtension", extension);
            Call(tab, "GetSaveSettingsFile", settings);
            Call(tab, "GetWriterCLSID", writer);
            // Only tabs that expose StartExporting receive the command-line files. The list is
            // cleared first, so repeated exports do not add the same files twice.
            if (tab.GetType().GetMethod("StartExporting") != null)
            {
                Call(tab, "ClearTalmedorList");
                foreach (string sFile in m_files)
                    Call(tab, "AddTalmedorFile", sFile);
                Call(tab, "StartExporting");
            }
            // For example, a folder of C:\Temp\X and an extension of ".mp4" are logged as
            // C:\Temp\X\Movie.mp4. The folder must come back as a string for the cast.
            Call(tab, "LogUsageProfile", 1u, Path.Combine((string)folder[0], "Movie" + extension[0]));
            ShowSaved(folder[0], extension[0], settings[0], writer[0]);
        }

        /// <summary>The add-on's own save-time calls, whose forms differ from the tabs'.</summary>
        private void ExportMobile()
        {
            if (!m_mobileAddon.CheckBeforeStartSave())
            {
                m_result.Text = "The tab refused to save.";
                return;
            }
            string sSettings;
            m_mobileAddon.GetSaveSettingsFile(out sSettings);
            string sExtension = m_mobileAddon.GetSaveExtension();
            // The add-on is never asked for a folder, so the host's own save folder is logged.
            m_mobileAddon.LogUsageProfile(1u, Path.Combine(m_sSaveFolder, "Movie" + sExtension));
            ShowSaved(m_sSaveFolder, sExtension, sSettings, m_mobileAddon.GetWriterCLSID());
        }

        private void OnImport(object sender, RoutedEventArgs e)
        {
            // Created first so the import window has an existing folder to write into.
            Directory.CreateDirectory(m_sSaveFolder);
            ImportCamcorderWindow window = new ImportCamcorderWindow { Owner = this };
            window.SetSaveFolder(m_sSaveFolder);
            window.SetProductName(PRODUCT_NAME);
            window.ShowWindow();
            string sDevice;
            window.GetDeviceName(out sDevice);
            m_result.Text = "Imported from " + sDevice + ":";
            // GetImportedFilesCount is called again on each pass of the loop.
            for (int i = 0; i < window.GetImportedFilesCount(); i++)
            {
                string sFile = "";
                // The ref string starts empty and is overwritten with the path at index i.
                window.GetImportedFileAt(i, ref sFile);
                m_result.Text += "\n" + sFile;
            }
        }

        private void OnSignIn(object sender, RoutedEventArgs e)
        {
            SignInWin dialog = new SignInWin { Owner = this };
            dialog.SetExportWebTabEngine(m_webEngine);
            dialog.SetProductName(PRODUCT_NAME);
            dialog.ShowDialog();
            // Only an exit state of 1 counts as a successful sign-in.
            m_result.Text = dialog.GetExitState() == 1 ? "Signed in as " + dialog.RetrieveEmail() : "Not signed in";
        }

        private void OnUploadSuccess(object sender, RoutedEventArgs e)
        {
            UploadSuccessWindow window = new UploadSuccessWindow { Owner = this };
            window.RetrieveIsSourceUploaded(true);
            window.BHasEmail = true;
            window.SetAlbumURL("http://www.example.com/album");
            window.ShowDialog();
        }
    }
}
