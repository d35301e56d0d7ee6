/*
 * Creates a web account: SignUp reads the e-mail and password, asks the engine to create the
 * account, and closes the window on success or shows an error otherwise. The button and the Return
 * key in a text box both run SignUp. The opener must hand in the engine before the user acts,
 * because SignUp uses it unchecked.
 */
using System.Windows;
using System.Windows.Input;
using Toolbox;

using AddonManagerLib;


namespace ExportWebTabDll
{
    /// <summary>
    /// Interaction logic for ShentonSignUpWin.xaml
    /// </summary>
    public partial class ShentonSignUpWin : Dialog
    {
        /// <summary>
        /// Handed on by the SignInWin that opens this window.
        /// </summary>
        private MVExportWebTab m_ExportWebTab;

        /// <summary>
        /// Used as the caption of every message box here until the opener sets its own name.
        /// </summary>
        private string m_sProductName = "talmedor Reveal";
        /// <summary>
        /// Stored here only to be handed on to the sign-in window.
        /// </summary>
        string _oemid;

        public ShentonSignUpWin()
        {
            InitializeComponent();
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

        private void SignUp()
        {
            string sEmail = TxtBoxEmail.Text;
            // Only an empty e-mail is rejected; spaces pass, and the password is never checked for
            // emptiness here.
            if (sEmail == "")
            {
                MessageBox.Show(Properties.Resources.ExportWebTabDllFillInEmailMsg, m_sProductName);
                return;
            }

            bool success;
            // The window stays open after a failure, so the user can correct the entry and try
            // again.
            m_ExportWebTab.CreateAccount(sEmail, PassBoxPassword.Password, out success);
            if (success)
                Close();
            else
                MessageBox.Show(Properties.Resources.ExportWebTabDllSignUpError, m_sProductName);
        }

        private void BtnSignUp_Clicked(object sender, RoutedEventArgs e)
        {
            SignUp();
        }

        private void TxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SignUp();
            }
        }

        /// <summary>
        /// The sign-in window opened here is owned by this one, so its sign-up link comes back
        /// here. A successful sign-in closes this window too.
        /// </summary>
        private void hyplnkSignIn_Clicked(object sender, RoutedEventArgs e)
        {
            SignInWin dlg = new SignInWin();
            dlg.SetExportWebTabEngine(m_ExportWebTab);
            dlg.Owner = this;
            dlg.SetOemId(_oemid);
            dlg.SetProductName(m_sProductName);
            dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dlg.ShowDialog();

            // The sign-up is no longer needed once the user has signed in.
            if (dlg.GetExitState() == 1)
                Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
