using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace ImportCamcorderDll
{
	public enum TYPE_OF_HTML
	{
		NORMAL = 0,
		INPUT_LIMITATION = 1,
		FIRST_TIME_LAUNCH = 2,
		FULL_SCREEN_PREVIEW = 3,
		HD_INPUT = 4,
		HD_INPUT_ALT = 5,
		HD_OUTPUT = 6,
        PRODUCT_REGISTRATION = 7
	}

	public class UpgradeWinForm2 : Form
	{
		private TYPE_OF_HTML typeOfHtml;
		string m_sUrl = string.Empty;
		string _sFolderName;
		/// <summary>
		/// Page links use these "app:" addresses. webBrowser1_Navigating compares the target URI
		/// against them exactly and cancels the navigation, so they are never loaded as real pages.
		/// </summary>
		const string STARTFULLTRIAL1_CLICK = "app:StartUnlockTrial1";
		const string STARTFULLTRIAL2_CLICK = "app:StartUnlockTrial2";
		const string CONTINUE_CLICK = "app:Continue";
		const string NOUPGRADE_CLICK = "app:NoUpgrade";
		const string ENTERPRODUCTKEY_CLICK = "app:EnterProductKey";
		const string BUYFULLVERSION_CLICK = "app:BuyFullVersion";
		const string EXIT_CLICK = "app:Exit";
        const string REGISTER_CLICK="app:Register";
        const string REGISTERLATER_CLICK="app:RegisterLater";
        const string REMOVEMEDIA_CLICK = "app:RemoveMedia";
        const int NumberOfDaysTrial = 15;
        const int NumberOfDaysTrial2 = 7;
        int nIeVers;
        bool bRemoveMediaFlag;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowser1;

		public UpgradeWinForm2(TYPE_OF_HTML typeOfHtml)
		{
			InitializeComponent();
			// Must run before the size switch, because the HD_OUTPUT height depends on the
			// detected culture.
			CalculateFolderName();
            bRemoveMediaFlag = false;
            string sVers = string.Empty;
            nIeVers = 0;
            GetIeVersion(out sVers, out nIeVers);
			System.Drawing.Size	sizeWindow = new System.Drawing.Size(799, 572); // normal size
			this.typeOfHtml = typeOfHtml;
			switch(this.typeOfHtml)
			{
			case TYPE_OF_HTML.FIRST_TIME_LAUNCH:
				// normal size
				break;
			case TYPE_OF_HTML.FULL_SCREEN_PREVIEW:
				// normal size
				break;
            case TYPE_OF_HTML.HD_INPUT:
                sizeWindow = new System.Drawing.Size(606, 185);
				break;
            case TYPE_OF_HTML.HD_INPUT_ALT:
                sizeWindow = new System.Drawing.Size(606, 185);
				break;
			case TYPE_OF_HTML.HD_OUTPUT:
				if(_sFolderName == "nl-NL")
				{
                    sizeWindow = new System.Drawing.Size(528, 174);
				}
				else if(_sFolderName == "es-ES")
				{
                    sizeWindow = new System.Drawing.Size(528, 177);
				}
                else if (_sFolderName == "ru-RU")
                {
                    sizeWindow = new System.Drawing.Size(528, 175);
                }
                else
                {
                    sizeWindow = new System.Drawing.Size(528, 167);
                }
				break;
			case TYPE_OF_HTML.INPUT_LIMITATION:
				// normal size
				break;
            case TYPE_OF_HTML.PRODUCT_REGISTRATION:
                // normal size
                break;
			}
			// work around for windows xp sp3, ie6 control size issue
			if(nIeVers <= 6)
			{
				sizeWindow.Height += 32;
				sizeWindow.Width += 32;
				ClientSize = sizeWindow;
			}
			else
			{
				ClientSize = sizeWindow;
			}
		}
        public void SetBuyURL(string sURL)
        {
            m_sUrl = sURL;
        }
        public bool GetRemoveMediaFlag()
        {
            return bRemoveMediaFlag;
        }
        private void UpgradeWinForm2_Load(object sender, System.EventArgs e)
        {
            string strURL = string.Empty;
            switch (typeOfHtml)
            {
                case TYPE_OF_HTML.FULL_SCREEN_PREVIEW:
                    strURL = GetHtmlResourcePath() + "V2_Full_screen_preview.html";
                    break;
                case TYPE_OF_HTML.HD_INPUT:
                    strURL = GetHtmlResourcePath() + "V2_HD_Input.html";
                    break;
                case TYPE_OF_HTML.HD_INPUT_ALT:
                    strURL = GetHtmlResourcePath() + "V2_HD_Input_Alternative.html";
                    break;
                case TYPE_OF_HTML.HD_OUTPUT:
                    strURL = GetHtmlResourcePath() + "V2_HD_Export.html";
                    break;
                case TYPE_OF_HTML.INPUT_LIMITATION:
                    strURL = GetHtmlResourcePath() + "V2_Input_limitation_screen.html";
                    break;
                case TYPE_OF_HTML.PRODUCT_REGISTRATION:
                    strURL = GetHtmlResourcePath() + "V2_registration.html";
                    break;
            }
            webBrowser1.Navigate(strURL);
        }
		private void CalculateFolderName()
		{
			_sFolderName = System.Globalization.CultureInfo.CurrentUICulture.Name;
			// Only these exact culture names have a localized folder. Any other name, such as
			// "fr-CA", falls back to the htmldll.dll beside the executable.
			if( (_sFolderName != "zh-CN")
				&& (_sFolderName != "zh-TW")
				&& (_sFolderName != "ja-JP")
				&& (_sFolderName != "ko-KR")
				&& (_sFolderName != "nl-NL")
				&& (_sFolderName != "fr-FR")
				&& (_sFolderName != "de-DE")
				&& (_sFolderName != "it-IT")
				&& (_sFolderName != "es-ES")
				&& (_sFolderName != "pt-BR")
				&& (_sFolderName != "sv-SE")
                && (_sFolderName != "ru-RU")
                && (_sFolderName != "pt-PT")
				)
			{
				_sFolderName = string.Empty;
			}
		}
		private string GetHtmlResourcePath()
		{
			string	strResource = string.Empty;
			if(_sFolderName != string.Empty)
			{
				strResource = "res://" + System.Windows.Forms.Application.StartupPath + "\\"+ _sFolderName + "\\htmldll.dll/";
			}
			else
			{
				strResource = "res://" + System.Windows.Forms.Application.StartupPath + "\\htmldll.dll/";
			}
			return strResource;
		}
		private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
			System.Windows.Forms.HtmlDocument doc = webBrowser1.Document;
			// The window caption comes from the page title, so each localized page supplies its
			// own caption.
			Text = doc.Title;
		}
		private bool SetIDContents(string sID, bool bFirstParam, int nNum, string sReplacement)
		{
			bool retVal = false;
			if(bFirstParam == true)
			{
				retVal = SetIDContents(sID, nNum);
			}
			else
			{
				retVal = SetIDContents(sID, sReplacement);
			}
			return retVal;
		}
		private bool SetIDContents(string strId, int nNum)
		{
			return SetIDContents(strId, nNum.ToString());
		}
		/// <summary>
		/// Returns false when no document is loaded yet or no element has that id. InnerText sets
		/// plain text, so any markup in strText shows literally.
		/// </summary>
		private bool SetIDContents(string strId, string strText)
		{
			System.Windows.Forms.HtmlDocument doc = webBrowser1.Document;
			if(doc == null)
				return false;
			System.Windows.Forms.HtmlElement element = doc.GetElementById(strId);
			if(element != null)
			{
				element.InnerText = strText;
				if(element == null)
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		private void StartLaunchUrl()
		{
			// The URL stays empty until SetBuyURL is called, and then nothing opens.
			if(m_sUrl.Length > 0)
			{
				Process myProcess = new Process();
				ProcessStartInfo startInfo = new ProcessStartInfo();
				startInfo.FileName = m_sUrl;
				// Shell execute hands the URL to the registered handler, normally the default
				// browser.
				startInfo.UseShellExecute = true;
				startInfo.Verb = "open" ;
				startInfo.CreateNoWindow = false;
				myProcess.StartInfo = startInfo;
				myProcess.Start();
			}
		}
		private void webBrowser1_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
		{
			if(e.Url.AbsoluteUri == BUYFULLVERSION_CLICK)
			{
				// Cancelling stops the browser from trying to load the app: address. The buy and
				// second-trial links leave the dialog open.
				e.Cancel = true;
				StartLaunchUrl();
			}
			else if(e.Url.AbsoluteUri == STARTFULLTRIAL2_CLICK)
			{
				e.Cancel = true;
				// launch url
				StartLaunchUrl();
            }
            else if (e.Url.AbsoluteUri == CONTINUE_CLICK)
			{
				e.Cancel = true;
				Close();
            }
			else if(e.Url.AbsoluteUri == EXIT_CLICK)
			{
				e.Cancel = true;
				Close();
			}
			else if(e.Url.AbsoluteUri == NOUPGRADE_CLICK)
			{
				e.Cancel = true;
				Close();
			}
            else if (e.Url.AbsoluteUri == REMOVEMEDIA_CLICK)
            {
                // Set before Close so the caller can read it through GetRemoveMediaFlag once
                // ShowDialog returns.
                bRemoveMediaFlag = true;
                e.Cancel = true;
                Close();
            }
		}
        private bool GetIeVersion(out string szVers, out int nVers)
        {
            // Registry.GetValue yields null when the key is absent and "0" when only the value is
            // absent. Both cases end with nVers 0.
            szVers = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Internet Explorer",
                "Version", "0") as string;
            // return first character only (only main version, not sub-version)
            nVers = 0;
            if (szVers != null && szVers.Length > 0)
            {
                // Only the leading digit is parsed, so "8.0.7601" gives 8.
                int.TryParse(szVers[0].ToString(), out nVers);
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(392, 366);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // UpgradeWinForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 366);
            this.Controls.Add(this.webBrowser1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "UpgradeWinForm2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UpgradeWinForm2";
            this.Load += new System.EventHandler(this.UpgradeWinForm2_Load);
            this.ResumeLayout(false);
        }
    }
}
