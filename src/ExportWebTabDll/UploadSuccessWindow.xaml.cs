/*
 * Confirmation dialog shown after an upload; its texts depend on two flags and its hyperlink
 * points at the album address. Callers set the upload flag with RetrieveIsSourceUploaded and the
 * email flag with BHasEmail before the window loads, because OnLoaded reads them only once.
 * SetAlbumURL fills in the link.
 */
namespace ExportWebTabDll 
{
	using System;
    using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
    using Toolbox;

    /// <summary>
    /// Interaction logic for UploadSuccessWindow.xaml
    /// </summary>
    public partial class UploadSuccessWindow : Dialog
	{
        private string m_sAlbumURL;
        private bool m_bHasEmail;
        private bool m_isSourceUploaded;

        public bool BHasEmail
        {
            get { return m_bHasEmail; }
            set { m_bHasEmail = value; }
        }

        /// <summary>
        /// Class contructor
        /// </summary>
		public UploadSuccessWindow()
		{
			this.InitializeComponent();

            m_sAlbumURL     = "";
        }

        public void RetrieveIsSourceUploaded(bool sourceUploaded)
        {
            m_isSourceUploaded = sourceUploaded;
        }

        public void OnLoaded(object sender, RoutedEventArgs e)
        {
            txtMessage.Text = ExportWebTabDll.Properties.Resources.ExportWebTabDllInvitationSentLabelContent;

            if (m_isSourceUploaded)
                txtBlkUploadMessage.Text = ExportWebTabDll.Properties.Resources.ExportWebTabDllUploadingSuccessfulMessageBegin;
            else
                txtBlkUploadMessage.Text = ExportWebTabDll.Properties.Resources.ExportWebTabDllUploadingSuccessfulMessageBeginNoSource;

            // When there is an email, a second paragraph is added after a blank line to the
            // invitation text set above.
            if (m_bHasEmail)
            {
                txtMessage.Text += "\n\n";
                txtMessage.Text += ExportWebTabDll.Properties.Resources.ExportWebTabDllInvitationSentLabelContent2;
            } 

        }
 
        /// <summary>
        /// new Uri throws UriFormatException for a relative or badly formed address; in that case
        /// the field has already been set, but the link text stays unchanged.
        /// </summary>
        public void SetAlbumURL(string albumURL)
        {
            m_sAlbumURL = albumURL;

            Run runURL  = new Run(m_sAlbumURL);
            hyplnkAlbumURL.NavigateUri = new Uri(m_sAlbumURL);

            // The old inlines are cleared first, so the link shows only the URL and none of the
            // text it held before.
            hyplnkAlbumURL.Inlines.Clear();
            hyplnkAlbumURL.Inlines.Add(runURL);
        }

        /// <summary>
        /// Opens the stored address with the shell instead of going through NavigateUri.
        /// </summary>
        public void hyplnkAlbumURL_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(m_sAlbumURL);
        }

        private void ButtonOK_Clicked(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
