/*
 * Sign-in dialog that reads an email and password, logs in through the export engine handed to it,
 * and reports the result to its caller through an exit state. The caller must pass the engine with
 * SetExportWebTabEngine before showing the dialog, and can also pass the OEM id and product name.
 * LogIn can be started from the button or by pressing Return in either box. It shows an overlay
 * wait window and calls the engine, then either closes with exit state 1 or turns the engine's
 * last error code into a message box. The hyperlinks open a sign-up dialog or outside pages.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using Toolbox;
using CSLogger;
using ExportPSPTabDll;

using AddonManagerLib;


namespace ExportWebTabDll
{
    /// <summary>
    /// Interaction logic for SignInWin.xaml
    /// </summary>
    public partial class SignInWin : Dialog
    {
        /// <summary>
        /// Used by LogIn and passed on to the sign-up dialog; it stays null until
        /// SetExportWebTabEngine is called, so that call must come before any sign-in attempt.
        /// </summary>
        private MVExportWebTab m_ExportWebTab;  // COM interface is pre-initialized
        /// <summary>
        /// Set to 1 after a successful login and 0 otherwise; the caller reads it with GetExitState
        /// once the dialog has closed.
        /// </summary>
        private int m_ExitState;

        private string m_sEmail;
        private string m_sPass;

        /// <summary>
        /// A new overlay window is created here on every login attempt by PopupWaitDialog and
        /// closed by CloseWaitDialog; it is null before the first attempt.
        /// </summary>
        private Window waitDialog;

        /// <summary>
        /// Used as the caption of every message box shown here; SetProductName replaces it.
        /// </summary>
        private string m_sProductName = "talmedor Reveal";
        string STRFORGOTPASSURL = Properties.Resources.ImportShentonDllSTRFORGOTPASSURL;
        string STRWHATSHENTONURL= Properties.Resources.ImportShentonDllSTRWHATSHENTONURL;
        /// <summary>
        /// Decides which page the "what is" link opens, and is passed on to the sign-up dialog.
        /// </summary>
        string _oemid;

        public SignInWin()
        {
            InitializeComponent();
            m_ExitState = 0;
            m_sEmail    = "";
            m_sPass     = "";
            TxtBlkError.Text = "";

        }



        public void SetProductName(string sName)
        {
            m_sProductName = sName;
        }


        public void SetExportWebTabEngine(MVExportWebTab mvExportEngine)
        {
            m_ExportWebTab = mvExportEngine;
        }



        public void SetOemId(string oemid)
        {
            _oemid = oemid;
        }



        public int GetExitState()
        {
            return m_ExitState;
        }

        public string RetrieveEmail()
        {
            return m_sEmail;
        }

        public string RetrievePass()
        {
            return m_sPass;
        }

        /// <summary>
        /// Returns the most recent wait window, which is already closed once LogIn has finished, or
        /// null if no login was tried.
        /// </summary>
        public Window RetrieveWaitDialog()
        {
            return waitDialog;
        }

        /// <summary>
        /// The inputs are copied into fields first, so RetrieveEmail and RetrievePass return what
        /// was last submitted, even after a failed attempt.
        /// </summary>
        private void LogIn()
        {
            // get email
            m_sEmail    = TxtBoxEmail.Text;
            m_sPass     = PassBoxPassword.Password;

                // An empty email skips the engine call and only shows the fill-in message; the
                // password is not checked here.
                if (m_sEmail != "")
                {
                    bool success = false;

                    // The wait window is shown before the engine call because this method does not
                    // go on until LoginAccount returns.
                    PopupWaitDialog(Properties.Resources.ExportShentonLogging);

                    m_ExportWebTab.LoginAccount(m_sEmail, m_sPass, out success);

                    if (success)
                    {
                        m_ExitState = 1;
                        // The overlay is closed and the disabled state and wait cursor are reset
                        // before the dialog itself closes.
                        CloseWaitDialog();
                        Close();
                    }
                    else
                    {
                        m_ExitState = 0;
                        int errCode;
                        // The reason for the failure comes from the engine's last error, read
                        // right after the failed login call.
                        m_ExportWebTab.GetLastError(out errCode);

                        String sErrMsg;

                        short shCapState = Win32API.GetKeyState(0x14); // VK_CAPITAL
                        // Any nonzero bit in the key state counts as Caps Lock being on, which
                        // adds a hint to the password-error message.
                        bool isCapLockOn = (shCapState & 0xFFFF) != 0;

                        // Codes 16 and 17 give the credentials message and code 44 gives message
                        // 3. Any other code gives message 3 when no network interface is available
                        // and message 4 otherwise.
                        switch (errCode)
                        {
                            case 16: //PASSWORD_ERROR
                            case 17: //EMAIL_PASSWORD
                                sErrMsg = Properties.Resources.ExportWebTabDllLoginError1;
                                if (isCapLockOn)
                                    sErrMsg += Properties.Resources.ExportWebTabDllLoginError2;
                                break;
                            case 44: //CLIENT_PRIVACY_ERROR
                                sErrMsg = Properties.Resources.ExportWebTabDllLoginError3;
                                break;
                            default:
                                if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                                    sErrMsg = Properties.Resources.ExportWebTabDllLoginError3;
                                else
                                    sErrMsg = Properties.Resources.ExportWebTabDllLoginError4;
                                break;
                        }
                        // The overlay is closed and input re-enabled before the message box
                        // appears.
                        CloseWaitDialog();
                        MessageBox.Show(sErrMsg, m_sProductName);
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.ExportWebTabDllFillInEmailMsg, m_sProductName);
                }
        }

        private void SignInWin_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus Btn_Sign So that it will be default
            BtnSignIn.Focus();
        }

        private void BtnSignIn_Clicked(object sender, RoutedEventArgs e)
        {
            LogIn();
        }

        private void hyplnkSignUp_Clicked(object sender, RoutedEventArgs e)
        {
            // If this dialog was opened from a sign-up window, it gives focus back to that window
            // and closes instead of opening a second one.
            if (Owner != null)
            {
                ShentonSignUpWin signUpWin = Owner as ShentonSignUpWin;
                if (signUpWin != null)
                {
                    signUpWin.Focus();
                    m_ExitState = 0;
                    this.Close();
                    return;
                }
            }

            // Otherwise a new sign-up dialog gets the same engine, OEM id and product name and
            // runs modally. This dialog then closes with exit state 0, whatever the sign-up
            // result.
            ShentonSignUpWin dlg    = new ShentonSignUpWin();
            dlg.SetExportWebTabEngine(m_ExportWebTab);
            dlg.Owner               = this;

            dlg.SetOemId            (_oemid);
            dlg.SetProductName      (m_sProductName);
            dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dlg.ShowDialog();

            m_ExitState = 0;
            Close();
        }


        private void hyplnkForgotPass_Clicked(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(STRFORGOTPASSURL);
        }

        private void hyplnkWhatShwup_Clicked(object sender, RoutedEventArgs e)
        {
            // The OEM id is compared with a fixed string to choose a different page; any other id,
            // including null, opens the URL from the resources.
            if ("0344" == _oemid)
            {
                System.Diagnostics.Process.Start("www.vendor.example/rd7/shwup/");
            }
            else
            {
                System.Diagnostics.Process.Start(STRWHATSHENTONURL);
            }
        }

        /// <summary>
        /// Pressing Return in the email box submits at once, the same as the button.
        /// </summary>
        private void TxtBoxEmail_KeyDown(object sender, KeyEventArgs e)
        {
            // When Pressed Return Key
            if (e.Key == Key.Return)
            {
                LogIn();
            }
        }

        /// <summary>
        /// Pressing Return in the password box also submits.
        /// </summary>
        private void PassBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // When Pressed Return Key
            if (e.Key == Key.Return)
            {
                LogIn();
            }
        }

        /// <summary>
        /// Closing this way leaves the exit state at 0, since a successful login already closes the
        /// dialog itself.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds a borderless, semi-transparent window the size of the main grid, with the message
        /// centred in a rounded box, and places it exactly over the grid.
        /// </summary>
        private void PopupWaitDialog(string waitMessage)
        {
            waitDialog = new Window();

            waitDialog.WindowStyle = WindowStyle.None;
            waitDialog.AllowsTransparency = true;

            waitDialog.Width = gridMainLayout.ActualWidth;
            waitDialog.Height = gridMainLayout.ActualHeight;

            waitDialog.Opacity = 0.8;

            Grid waitContent = new Grid();

            Border contentBorder = new Border();
            contentBorder.Background = (Brush)Application.Current.Resources["CommonContentBackgroundBrush"];
            waitContent.Children.Add(contentBorder);

            Border dlgBorder = new Border();
            dlgBorder.CornerRadius = new CornerRadius(8);
            dlgBorder.Background = (Brush)Application.Current.Resources["CommonContentBackgroundBrush"];
            dlgBorder.BorderBrush = (Brush)Application.Current.Resources["CommonBorderBrush"];
            dlgBorder.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            dlgBorder.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            dlgBorder.Height = 100;

            TextBlock waitText = new TextBlock();
            waitText.Foreground = (Brush)Application.Current.Resources["CommonForegroundBrush"];
            waitText.FontFamily = (System.Windows.Media.FontFamily)Application.Current.Resources["CommonFontFamily"];
            waitText.TextWrapping = TextWrapping.Wrap;
            waitText.Text = waitMessage;
            waitText.Margin = new Thickness(20);

            dlgBorder.Child = waitText;
            waitContent.Children.Add(dlgBorder);
            waitDialog.Content = waitContent;

            // From http://groups.google.com/group/microsoft.public.dotnet.framework.windowsforms/browse_thread/thread/e47c09e51dd2f1ac/91c266bf9aa70b41?lnk=st&q=setscreenpositionfromunknown&rnum=1&hl=en#91c266bf9aa70b41
            // We need to use system DPI independent method calls
            Point screenLeftTop = gridMainLayout.PointToScreen(new Point(0, 0));
            // PointToScreen gives device pixels, but Left and Top take device-independent units,
            // so each coordinate is divided by the ratio of the current DPI to Utils.STANDARD_DPI.
            // For example, at a DPI twice the standard value, a grid at screen x 300 gets Left
            // 150.
            Point dpiFactor     = Utils.GetDPI(this);

            double dpiX         = dpiFactor.X / Utils.STANDARD_DPI;
            double dpiY         = dpiFactor.Y / Utils.STANDARD_DPI;

            waitDialog.Left     = Math.Floor(screenLeftTop.X / dpiX);
            waitDialog.Top      = Math.Floor(screenLeftTop.Y / dpiY);

            // Input is blocked on the enclosing Dialog if one is found in the visual tree,
            // otherwise on this window, so no second login can start while the wait window is up.
            Dialog dlg = VisualTreeWalker.FindVisualParent<Dialog>(this);
            if (dlg != null)
            {
                dlg.IsEnabled = false;
                dlg.Cursor = Cursors.Wait;
            }
            else
            {
                IsEnabled   = false;
                Cursor      = Cursors.Wait;
            }
            waitDialog.Cursor = Cursors.Wait;
            waitDialog.Show();
        }

        /// <summary>
        /// Re-enables both the parent Dialog it finds and this window, undoing either branch of
        /// PopupWaitDialog. PopupWaitDialog must have run first, because waitDialog is used here
        /// without a null check.
        /// </summary>
        private void CloseWaitDialog()
        {
            Dialog dlg = VisualTreeWalker.FindVisualParent<Dialog>(this);
            if (dlg != null)
            {
                dlg.IsEnabled   = true;
                dlg.Cursor      = Cursors.Arrow;
            }
            IsEnabled           = true;
            Cursor              = Cursors.Arrow;

            waitDialog.Cursor   = Cursors.Arrow;
            waitDialog.Close();
        }


    }
}
