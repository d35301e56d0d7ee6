/*
 * Runs a modal dialog that captures video from a camcorder or webcam into files in a chosen folder
 * and lists each finished clip with a thumbnail. The host sets the resource culture, product name
 * and save folder, calls ShowWindow, and after it returns reads back the listed files, the import
 * flag and the device name. After the first render the window lists devices through a capture
 * object, places a native preview over a grid and sets up the selected device. Two WinForms timers
 * then poll that object: one every 600 ms for device events and setup retries, one every 20 ms for
 * the time code. The Import button starts and stops captures, and power suspend and resume rebuild
 * the capture object; the shared flags m_bInitialized, m_Capturing and m_bRefreshDeviceList decide
 * whether a refresh sets the device up again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;

using Toolbox;

namespace ImportCamcorderDll
{
	public partial class ImportCamcorderWindow : Toolbox.Dialog
	{
		/// <summary>
		/// Win32 system-command message and close command that WndProc compares against, so that
		/// close is the only system command passed through to the window.
		/// </summary>
		public const int WM_SYSCOMMAND = 0x0112;
		public const int SC_CLOSE      = 0xF060;

		/// <summary>
		/// Declared for one call in ContentRendered, which resolves the default save folder from
		/// the CSIDL value held in intMyVideosFolder.
		/// </summary>
		[DllImport("shell32.dll")]
        private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, [Out] System.Text.StringBuilder pszPath);
			
		/// <summary>
		/// Sets the static culture used by later resource lookups; the three resource strings below
		/// are read in field initializers when the window is constructed, so calling this on an
		/// existing window changes later messages and labels but not those three values.
		/// </summary>
		public void SetResourcesCulture(System.Globalization.CultureInfo ci)
		{
			global::ImportCamcorderDll.Properties.Resources.Culture = ci;
		}
	
		/// <summary>
		/// ShowDialog is modal, so it returns only when the window closes; the setters must be
		/// called before it and the getters after it. No device is touched until ContentRendered
		/// runs.
		/// </summary>
		public void ShowWindow()
		{
			this.ShowDialog();
		}

		public void SetProductName(string sName)
		{
			m_sProductName = sName;			
		}

		/// <summary>
		/// Recomputes the flag from the current list instead of returning the stored value, so it
		/// also reflects items removed after Done was clicked.
		/// </summary>
		public bool GetImportFlag()
		{
			if( ImportedFileListBx.Items.Count > 0 )
				m_blImportFlag = true;
			else
				m_blImportFlag = false;

			return m_blImportFlag;
		}

		/// <summary>
		/// Only writes the text box; ContentRendered puts the video folder in only when the box is
		/// still empty, so a folder set here before ShowWindow is kept.
		/// </summary>
		public void SetSaveFolder(string sFolder)
		{
			SaveToTextBx.Text = sFolder;
		}

		public void SetBuyNowURL(string sURL)
		{
			m_sBuyURL = sURL;
		}

		/// <summary>
		/// Returns the box text untrimmed, while capture paths are built from the trimmed text.
		/// </summary>
		public void GetSaveFolder(out string sFolder)
		{
			sFolder = SaveToTextBx.Text;
		}
		
		public int GetImportedFilesCount()
		{
			return ImportedFileListBx.Items.Count;
		}

		/// <summary>
		/// For a list of 3 items the valid indices are 0 to 2; outside that range it returns false
		/// and leaves sFile unchanged. The path is read from the hidden third child that
		/// CreateListBoxItem adds to each item.
		/// </summary>
		public bool GetImportedFileAt(int nIndex, ref string sFile)
		{
			if( nIndex < 0 || nIndex >= ImportedFileListBx.Items.Count )
				return false;

			StackPanel item = (StackPanel)ImportedFileListBx.Items[nIndex];
			sFile = GetFilePath( item );
			return true;
		}
		
		/// <summary>
		/// Holds the camera name chosen by the last device refresh, which is an empty string when
		/// no camera was found.
		/// </summary>
		public void GetDeviceName(out string sDeviceName)
		{
			sDeviceName = m_strCurrentVideoDevice;
		}

		string VIDEOFILEFILTER = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllVideoFormats;
		/// <summary>
		/// Serves as the initial file name and as the fallback whenever a suggested next file name
		/// has no folder part.
		/// </summary>
		string CAPTUREFILENAME = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllCapturedVideoName;
		string SNAPSHOTFILENAME = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllSnapedFileName;

		int		intMyVideosFolder = 0x000e;	//CSIDL_MYVIDEO

		string	m_sBuyURL = "";
		string	m_sProductName = "talmedor Reveal";
		
		/// <summary>
		/// Creates the capture object and both timers but attaches no Tick handlers (SetupTimer
		/// does that), and lists no devices; that work waits for ContentRendered.
		/// </summary>
		public ImportCamcorderWindow()
		{
            CSLogger.Utils.MVLOG();
			InitializeComponent();
			
			m_ImportCamcorderAddon = new mvCaptureExportLib.MVCaptureClass();
			// Blocks the UI thread for one second after creating the capture object; the resume
			// handler makes the same pause before it recreates the object.
			System.Threading.Thread.Sleep(1000);

			// WinForms timers raise Tick on the thread that created them, through its message
			// loop, so the handlers can update WPF controls directly.
			m_timerEvents = new System.Windows.Forms.Timer();
			m_timerTimecode = new System.Windows.Forms.Timer();
			
			ImportedFileListBx.SelectionMode = SelectionMode.Single;

			m_numberFormat = new System.Globalization.NumberFormatInfo();
			m_numberFormat.NumberDecimalDigits = 2;

			// With no devices of either kind, the first FillDevicesCombo returns early because the
			// counts still match these zero defaults, so the device names stay null until
			// something sets them.
			m_bInitialized = false;
			m_bRefreshDeviceList = false;
			m_nIsPurchased = 0;
			
			// The file name box starts with the resource default name without an extension;
			// RefreshSetupDevices adds the extension once a device is set up.
			FilenameTextBx.Text = CAPTUREFILENAME;
			DelImportedFileButton.IsEnabled = false;
            CSLogger.Utils.MVLOG();

            m_nIsPurchased = m_ImportCamcorderAddon.GetIsPurchased();

			m_nRetryCount = 0;
		}

		/// <summary>
		/// The hook needs the native handle, which exists once the window is loaded; OnWindowClosed
		/// removes it again.
		/// </summary>
		void OnWindowLoaded(object sender, RoutedEventArgs e)
		{
			_hwndSource = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
			_hwndSource.AddHook( new HwndSourceHook(WndProc) );
            CSLogger.Utils.ClearLog();
		}
	
		/// <summary>
		/// The order matters: the combos must be filled before RefreshSetupDevices reads their
		/// selection, and all of this runs synchronously on the UI thread while the wait overlay
		/// covers the window.
		/// </summary>
		void ImportCamcorderWin_ContentRendered(object sender, EventArgs e)
		{
			PopupWaitDialog( global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllWaitDialogMessage );

			FillDevicesCombo();
			ResizeRelocatePreviewWin();
			RefreshSetupDevices();
			
			// 260 characters is the Win32 MAX_PATH buffer size, and flag 0 asks for the folder's
			// current path; the return code is not checked.
			System.Text.StringBuilder sb = new System.Text.StringBuilder(260);
			SHGetFolderPath(IntPtr.Zero, intMyVideosFolder, IntPtr.Zero, 0, sb);	
			string strSaveFolder = SaveToTextBx.Text;

			// Only an empty box is filled, so a folder supplied through SetSaveFolder takes
			// precedence over the video folder.
			if( strSaveFolder.Length <= 0 )
				SaveToTextBx.Text = sb.ToString();

			CloseWaitDialog();
		}

		/// <summary>
		/// Enables the combos from the device counts and refills them only when a count has changed
		/// or a refresh was forced, keeping the previous selection by name where it still exists.
		/// </summary>
		private void FillDevicesCombo()
		{
			int numVCurrentDevices = m_ImportCamcorderAddon.GetVideoDevicesCount();
			int numACurrentDevices = m_ImportCamcorderAddon.GetAudioDevicesCount();
			
			// No camera disables both combos, because audio is only used together with a camera; a
			// camera without audio leaves just the sound combo disabled.
			if( numVCurrentDevices == 0 )
			{
				SelectCamcorderComboBx.IsEnabled = false;
				SelectSoundComboBx.IsEnabled = false;
			}
			else if( numACurrentDevices == 0 )
			{
				SelectCamcorderComboBx.IsEnabled = true;
				SelectSoundComboBx.IsEnabled = false;
			}
			else
			{
				SelectCamcorderComboBx.IsEnabled = true;
				SelectSoundComboBx.IsEnabled = true;
			}

			// Identical counts skip the refill unless m_bRefreshDeviceList is set; the
			// device-event, capture-complete and resume paths set it before calling here.
			if (numVCurrentDevices == m_numVideoDevices && numACurrentDevices == m_numAudioDevices)
			{	
				if( !m_bRefreshDeviceList )
				{
					return;
				}
			}
			else
			{
				m_numVideoDevices = numVCurrentDevices;
				m_numAudioDevices = numACurrentDevices;
			}
			
			// Null names become empty strings so the name comparisons below and in
			// RefreshSetupDevices work on both.
			if( m_strCurrentAudioDevice == null )
				m_strCurrentAudioDevice = "";
			if( m_strCurrentVideoDevice == null )
				m_strCurrentVideoDevice = "";
			
			// Clearing and selecting raise SelectionChanged; the selection handlers return early
			// while m_bRefreshDeviceList is set, and it is cleared only at the end of this method.
			SelectCamcorderComboBx.Items.Clear();
			SelectSoundComboBx.Items.Clear();

			// With no camera the capture object is cleaned up and marked uninitialized, so the
			// idle-tick retry does not start for zero devices.
			if( m_numVideoDevices <= 0 )
			{
				m_bInitialized = false;
				m_ImportCamcorderAddon.Cleanup();
			}
			
			// Fill camera devices combo
			int numVCurrentItems = 0;
			int indexVIndex = -1;
			// The previous camera is selected again if a device with exactly the same name is
			// still listed.
			for (int i = 0; i < m_numVideoDevices; i++)
			{
				string strTemp = m_ImportCamcorderAddon.GetVideoDevicesNames(i);
				SelectCamcorderComboBx.Items.Add(strTemp);
				if (m_strCurrentVideoDevice == strTemp)
				{
					indexVIndex = i;
					SelectCamcorderComboBx.SelectedIndex = i;
				}
				numVCurrentItems++;
			}
			
			// Fill audio devices combo
			int indexAIndex = -1;
			for (int i = 0; i < m_numAudioDevices; i++)
			{
				string strTemp = m_ImportCamcorderAddon.GetAudioDevicesNames(i);
				SelectSoundComboBx.Items.Add(strTemp);
				if (strTemp == m_strCurrentAudioDevice)
				{
					indexAIndex = i;
					SelectSoundComboBx.SelectedIndex = i;
				}
			}

			// Make sure the combos are set to something
			if( -1 == indexVIndex )
			{
				m_bInitialized = false;
				indexVIndex = 0;
				SelectCamcorderComboBx.SelectedIndex = indexVIndex;
				
				if( m_numVideoDevices > 0 )
				{
					m_strCurrentVideoDevice  = (string) SelectCamcorderComboBx.SelectedItem;
				}
				else
				{
					m_strCurrentVideoDevice = "";
				}
			}
		
			if( -1 == indexAIndex )
			{
				m_bInitialized = false;
				indexAIndex = 0;
				SelectSoundComboBx.SelectedIndex = indexAIndex;
				
				if( m_numAudioDevices > 0 )
				{
					m_strCurrentAudioDevice = (string) SelectSoundComboBx.SelectedItem;
				}
				else
				{
					m_strCurrentAudioDevice = "";
				}
			}
			
			// Clearing the flag lets the selection handlers react to user choices again.
			m_bRefreshDeviceList = false;
		}

		/// <summary>
		/// Stops any capture in progress, disables the controls and timers, then either shows a
		/// warning, refreshes the buttons for an unchanged device, or sets up the newly selected
		/// device. It always ends with the event timer running.
		/// </summary>
		private void RefreshSetupDevices()
		{
			// Stop current capturing and list its clip. A lost device's capture was already ended
			// by Cleanup, which left the capture object uninitialized.
			if( m_Capturing )
			{
				if( m_bInitialized )
					m_ImportCamcorderAddon.StopCapture(1);
				AddClipToUI();
				m_Capturing = false;
				FilenameTextBx.IsEnabled = true;
				BrowseButton.IsEnabled = true;
				ImportButton.Content = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllImportButtonContent;
				PreviewInfoTextBlk.Text = "0:00:00.00";
			}

			// Resets the play, capture and import state before the device is set up again; the
			// buttons remain disabled until RefreshButtons turns the right ones on.
			m_blImportFlag = false;
			m_PrevPlaying = false;
			m_Capturing = false;
			FilenameTextBx.IsEnabled = true;
			BrowseButton.IsEnabled = true;
			DisableAllButtons();

			// stop the timer
			m_timerEvents.Stop();
			m_timerEvents.Tick -= UpdateEventsTimer;
			m_timerTimecode.Stop();
			m_timerTimecode.Tick -= UpdateTimeCodeTimer;
			
			// Refresh video state
			m_numHasTransport = 0;
			m_numIsUSB = 0;
			m_numIsHDV = 0;
			string strNewVCurrentDevice;
			if( m_numVideoDevices > 0 )
			{
				strNewVCurrentDevice = (string) SelectCamcorderComboBx.SelectedItem;
			}
			else
			{
				strNewVCurrentDevice = "";
			}
			string strNewACurrentDevice;
			if( m_numAudioDevices > 0)
			{
				strNewACurrentDevice = (string) SelectSoundComboBx.SelectedItem;
			}
			else
			{
				strNewACurrentDevice = "";
			}
			
			// No camera only changes the info text; the empty device name then takes the final
			// else branch below.
			if( m_numVideoDevices == 0 )
			{
				VideoInfoTextBlk.Text = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllNoCameraMessage;
			}
			else if( strNewVCurrentDevice == "Logitech QuickCam Easy/Cool" )
			{
				// check Logitech driver version
				Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Logitech\Logitech QuickCam");
				// The installed driver version is read from the registry with its dots removed, so
				// for example "1.2.3" becomes 123; a missing key or value leaves 0, which is below
				// the threshold.
				int numVersion = 0;
				if( rkey != null )
				{
					string sVersion = (string)rkey.GetValue("InstallVersion");
					if( sVersion != null && sVersion.Length > 0 )
					{
						string sReplace = sVersion.Replace(".","");
						numVersion = Convert.ToInt32(sReplace);
					}
				}
				// On the warning path the device is not set up, yet m_bInitialized is set to true
				// so idle event ticks do not keep retrying; only the event timer is started.
				if( numVersion < 11800000 )
				{
					// show warning, disable controls
					System.Windows.MessageBox.Show(global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllUpdateDriverMessageFormat(strNewVCurrentDevice), global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMessageTitle);
					
					SoundSettingButton.IsEnabled = false;
					CamcorderSettingButton.IsEnabled = false;

					m_timerEvents.Start();
					SetupTimer();
					m_bInitialized = true;
					return;
				}
			}

			// If the same devices are selected and already set up, SetupDevice is not called
			// again; only the buttons and both timers are restarted.
			if (strNewVCurrentDevice == m_strCurrentVideoDevice && strNewACurrentDevice == m_strCurrentAudioDevice && m_bInitialized)
			{
				// same device, just refresh buttons
				RefreshButtons();
				
				m_timerTimecode.Start();
				m_timerEvents.Start();
				SetupTimer();
                return;
			}
			else if( strNewVCurrentDevice != null && strNewVCurrentDevice != "")
			{
				// An empty audio selection is stored as an empty name, and the camera is then set
				// up without audio.
				if( strNewACurrentDevice == null || strNewACurrentDevice == "" )
				{
					m_strCurrentAudioDevice = "";
				}
				else if( strNewACurrentDevice != m_strCurrentAudioDevice )
				{
					m_strCurrentAudioDevice = strNewACurrentDevice;
				}
				if( strNewVCurrentDevice != m_strCurrentVideoDevice )
				{
					m_strCurrentVideoDevice = strNewVCurrentDevice;
				}
				
				// SetupDevice reports success as 0 and fills the transport, USB and HDV flags that
				// the button and file-extension logic read later.
				int bSucceeded = -1;
                CSLogger.Utils.MVLOG("Video Device : " + strNewVCurrentDevice);
                CSLogger.Utils.MVLOG("Audio Device : " + strNewACurrentDevice);
				m_ImportCamcorderAddon.SetupDevice( strNewVCurrentDevice, strNewACurrentDevice, 
													out m_numHasTransport, out m_numIsUSB, out m_numIsHDV, out bSucceeded );
				// On failure m_bInitialized stays false, so each idle event tick calls this method
				// again until m_nRetryCount reaches MAX_RETRY_COUNT: 15 tries at 600 ms is about 9
				// seconds.
				if( bSucceeded != 0 )
				{
					// error encounter in setup
                    CSLogger.Utils.MVLOG("SetupDevice FAILED");
                    VideoInfoTextBlk.Text = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllNoCameraMessage;
					
					m_timerEvents.Start();
					SetupTimer();
					return;
				}

				if( m_numHasTransport > 0 )
				{
					// camcorder does have transport capabilities
                    CSLogger.Utils.MVLOG("Device has Transport Controls");
					if( m_numIsUSB > 0 )
					{
                        CSLogger.Utils.MVLOG("Device is connected via USB");
                    }
					// The tape mode and video standard are queried only for devices with a
					// transport; other devices keep whatever values m_bCameraMode and m_bIsPAL
					// already held.
					m_ImportCamcorderAddon.GetTapeInfo( out m_bCameraMode, out m_bIsPAL );
					if( m_bCameraMode > 0 )
					{
                        CSLogger.Utils.MVLOG("Device is in Camera mode");
                    }
					else
					{
                        CSLogger.Utils.MVLOG("Device is in VCR mode");
                    }
					if( m_bIsPAL > 0 )
					{
                        CSLogger.Utils.MVLOG("Device is PAL");
                    }
					else
					{
                        CSLogger.Utils.MVLOG("Device is NTSC");
                    }
				}
				else
				{
                    CSLogger.Utils.MVLOG("Device does not have Transport Controls");
                }

				PreviewInfoTextBlk.Text = "0:00:00.00";
				
				// Writes the disk space into VideoInfoTextBlk, replacing any earlier no-camera
				// message.
				DisplayDiskSpaceInfo();

				// set default extension
				string strFileName = FilenameTextBx.Text.Trim();
				int indexOfDot = strFileName.IndexOf(".");
				if ( indexOfDot > -1 )
				{
					strFileName = strFileName.Substring(0, indexOfDot);
				}
				
				if (m_numHasTransport == 0)
				{
					strFileName += ".wmv";
				}
				else if ( m_numIsHDV > 0 )
				{
					strFileName += ".m2t";
				}
				else
				{	
					strFileName += ".avi";
				}
				FilenameTextBx.Text = strFileName;
                CSLogger.Utils.MVLOG("Filename = " + strFileName);
				
				RefreshButtons();

				// Marks the device as set up and resets the retry budget, so a later failure gets
				// a full 15 tries again.
				m_bInitialized = true;
				m_nRetryCount = 0;

				// The time code timer is started only after a successful setup or on the
				// unchanged-device path.
				m_timerTimecode.Start();
			}
			else
			{
				// disable buttons because no device is available
				SoundSettingButton.IsEnabled = false;
				CamcorderSettingButton.IsEnabled = false;
			}

			// The event timer is always left running so that a device plugged in later is still
			// noticed.
			m_timerEvents.Start();
			SetupTimer();
		}

		/// <summary>
		/// Derives the drive from the save folder: for "C:\Videos" the first backslash is at index
		/// 2, so the drive is "C:\" and the label letter is "C".
		/// </summary>
		private void DisplayDiskSpaceInfo()
		{
			string strSaveFolder = SaveToTextBx.Text;
			string strSaveDrive = strSaveFolder.Substring(0, strSaveFolder.IndexOf("\\")+1);
			string strDriveLetter = strSaveFolder.Substring(0,1);
			string strDiskSpace = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllTotalDiscSpaceLabel + strDriveLetter + ": ";

			uint numTotalMB,numFreeMB;
			// The drive is queried twice, with mode 2 and mode 3; if the total from the first
			// query is above 1000, the second pair is shown with the GB label, otherwise the first
			// pair with the MB label.
			m_ImportCamcorderAddon.GetDiskSpaceInfo( strSaveDrive, 2, out numTotalMB, out numFreeMB );
			uint numTotal,numFree;
			m_ImportCamcorderAddon.GetDiskSpaceInfo( strSaveDrive, 3, out numTotal, out numFree );

			if( numTotalMB > 1000 )
			{
				strDiskSpace += numTotal.ToString();	
				strDiskSpace += " ";
				strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllGB;
				strDiskSpace += " \n";
				strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllRemainSpaceLabel;
				strDiskSpace += numFree.ToString();
				strDiskSpace += " ";
				strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllGB;
			}
			else
			{
				strDiskSpace += numTotalMB.ToString();	
				strDiskSpace += " ";
				strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMB;
				strDiskSpace += " \n";
				strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllRemainSpaceLabel;
				strDiskSpace += numFreeMB.ToString();
				strDiskSpace += " ";
				strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMB;
			}

			VideoInfoTextBlk.Text = strDiskSpace;
		}
		
		/// <summary>
		/// Builds the short tape label, for example "CAM PAL", "VCR NTSC" or "VCR HDV"; for HDV the
		/// PAL/NTSC part is left out.
		/// </summary>
		private void DisplayTapeInfo()
		{	
			string strTapeInfo = "";
			if( m_bCameraMode <= 0 )
				strTapeInfo += "VCR";
			else
				strTapeInfo += "CAM";
			
			if( m_numIsHDV > 0 )
			{
				strTapeInfo += " HDV";
			}
			else
			{
				if( m_bIsPAL > 0 )
					strTapeInfo += " PAL";
				else
					strTapeInfo += " NTSC";
			}
			
			TapeInfoTextBlk.Text = strTapeInfo;
		}
		
		/// <summary>
		/// Converts the preview grid's position in the window from logical units to device pixels
		/// and hands that rectangle to the capture object. With a DPI ratio of 1.5, a grid at
		/// (10.3, 20) that is 200.2 wide gives left 15, top 30 and width 301, which the +1 below
		/// makes 302.
		/// </summary>
		private void ResizeRelocatePreviewWin()
		{
			PreviewVideoGrid.InvalidateVisual();

			// The grid's origin is transformed relative to this window because the preview is
			// drawn into the window's own handle, not into a child window.
			System.Windows.Media.GeneralTransform gTransform = PreviewVideoGrid.TransformToAncestor( this );
			Point pTransform = gTransform.Transform(new Point(0, 0));
			
			Point	pDPI = CSLogger.Utils.GetDPI(this);
			double	scaleX = pDPI.X / CSLogger.Utils.STANDARD_DPI;
			double	scaleY = pDPI.Y / CSLogger.Utils.STANDARD_DPI;

			// logical pt to device pt
			int left = (int)Math.Floor( pTransform.X * scaleX );
			int top = (int)Math.Floor( pTransform.Y * scaleY );
			int width = (int)Math.Ceiling( PreviewVideoGrid.ActualWidth * scaleX );
			int height = (int)Math.Ceiling( PreviewVideoGrid.ActualHeight * scaleY );
				
			// At scaled DPI the size is grown by one pixel, so rounding does not leave a gap at
			// the right or bottom edge.
			if( scaleX > 1 || scaleY > 1 )
			{
				width ++;
				height ++;
			}

			// The window's own handle becomes the preview host and also owns the device
			// configuration dialogs opened by the settings buttons.
			m_hVideoWnd = new WindowInteropHelper(this).Handle;
			uint uHandle = (uint)((int)m_hVideoWnd);
			m_ImportCamcorderAddon.SetupPreview(uHandle, left, top, width, height);
		}

		/// <summary>
		/// Builds a list item whose children are, in this order, the thumbnail image, a read-only
		/// name-and-duration box, and a hidden box holding the full path; GetFilePath and
		/// OnDeleteImportedClicked depend on that order.
		/// </summary>
		private StackPanel CreateListBoxItem(string thumbPath, string filePath)
		{
            CSLogger.Utils.MVLOG();

            // create image
			BitmapImage bmImage = new BitmapImage();
			bmImage.BeginInit();
            CSLogger.Utils.MVLOG();
            bmImage.UriSource = new Uri(thumbPath);
			// OnLoad reads the whole image into memory at EndInit, so the thumbnail file is not
			// kept open and can be deleted when the item is removed.
			bmImage.CacheOption = BitmapCacheOption.OnLoad;
			bmImage.EndInit();
            CSLogger.Utils.MVLOG();
			Image image = new Image();
			image.Source = bmImage;
			image.Margin = new Thickness( 10 );
			image.Width = 60;
			image.Height = 60;
            CSLogger.Utils.MVLOG();

			// create textbox
			TextBox	textbox = new TextBox();
			textbox.VerticalAlignment = VerticalAlignment.Center;
            string strDisplayFilename = "";
            int indexOfSlash;
			// Shows only the part after the last backslash: "C:\Videos\clip.avi" becomes
			// "clip.avi", and a path without a backslash gives -1 + 1 = 0, so the whole string is
			// shown.
			indexOfSlash = filePath.LastIndexOf("\\");
			strDisplayFilename = filePath.Substring(indexOfSlash+1);
			
            CSLogger.Utils.MVLOG();
            // The duration text comes from the capture object reading the clip file, so the file
            // must already exist when this is called.
            string strDuration = m_ImportCamcorderAddon.GetClipDurationText(filePath);
			textbox.Text = strDisplayFilename + "\n" + strDuration;
			textbox.IsReadOnly = true;
			
			// create stack panel
            CSLogger.Utils.MVLOG();
			StackPanel	panel = new StackPanel();
			panel.CanHorizontallyScroll = true;
			panel.Orientation = Orientation.Horizontal;
			panel.Children.Add( image );
			panel.Children.Add( textbox );

            CSLogger.Utils.MVLOG();
			// A zero-size, disabled box carries the full path inside the item, so the path travels
			// with the item and needs no separate list.
			TextBox filepath = new TextBox();
			filepath.Text = filePath;
			filepath.IsReadOnly = true;
			filepath.IsEnabled = false;
			filepath.Width = 0;
			filepath.Height = 0;
			filepath.IsReadOnly = true;
			panel.Children.Add( filepath );
            CSLogger.Utils.MVLOG();

			return panel;
		}
		
		/// <summary>
		/// Reads the path from child index 2; any item not built by CreateListBoxItem would fail
		/// the cast or the index.
		/// </summary>
		string GetFilePath(StackPanel stack)
		{
			TextBox filepath = (TextBox)(stack.Children[2]);
			return filepath.Text;			
		}

		private void UpdateTimePos()
		{
			// The position text comes from the capture object: the tape position in VCR mode, or
			// the capture time while capturing.
			string currentTimePos = m_ImportCamcorderAddon.GetCurrentDevicePosText();
			PreviewInfoTextBlk.Text = currentTimePos;
		}

		/// <summary>
		/// Attaches the handlers and sets the intervals; RefreshSetupDevices removes the handlers
		/// first, so calling this after each refresh does not stack them.
		/// </summary>
		private void SetupTimer()
		{
			m_timerEvents.Tick += UpdateEventsTimer;
			m_timerEvents.Interval = 600;
			m_timerTimecode.Tick += UpdateTimeCodeTimer;
			m_timerTimecode.Interval = 20;
		}

		/// <summary>
		/// Runs every 600 ms and handles at most one capture-object event per tick; when there is
		/// no event and the device is not set up, it retries the setup instead.
		/// </summary>
		private void UpdateEventsTimer(object sender, EventArgs e)
		{
			mvCaptureExportLib._MVCAPTURE_EVENT iEvent = m_ImportCamcorderAddon.GetCaptureEvent();
			
			if( iEvent != mvCaptureExportLib._MVCAPTURE_EVENT.MVC_NONE )
			{
				if( mvCaptureExportLib._MVCAPTURE_EVENT.MVC_DEVICEADDED == iEvent )
				{
					// A new device forces a refill of both lists, then repositions the preview and
					// sets the devices up again.
					DisableAllButtons();
					
					m_bRefreshDeviceList = true;
					FillDevicesCombo();
					ResizeRelocatePreviewWin();
					RefreshSetupDevices();
				}
				else if( mvCaptureExportLib._MVCAPTURE_EVENT.MVC_DEVICELOST == iEvent )
				{
					// For a lost device, the device is stopped and cleaned up before the refresh;
					// with m_bInitialized false, RefreshSetupDevices then lists any running clip
					// without calling StopCapture.
					DisableAllButtons();

					m_ImportCamcorderAddon.StopDevice();
					m_ImportCamcorderAddon.Cleanup();
					
					m_bInitialized = false;
					m_bRefreshDeviceList = true;
					FillDevicesCombo();
					ResizeRelocatePreviewWin();
					RefreshSetupDevices();
				}
				else if( mvCaptureExportLib._MVCAPTURE_EVENT.MVC_TAPECONTROLCHANGE == iEvent )
				{
					mvCaptureExportLib._MVCONTROL_STATE eState = m_ImportCamcorderAddon.GetControlMode();
					// Tape-state changes are ignored while capturing or before the transport is
					// ready, so a running capture keeps its controls as they are.
					if( mvCaptureExportLib._MVCONTROL_STATE.MVC_UNINITIALIZED == eState || m_Capturing )
					{
						// do nothing
					}
					else 
					{
						switch( eState )
						{
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_SEEKING:
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_FAILED:
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STOPPED:
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_INCOMPLETE:
							break;
						// Each transport state sets m_PrevPlaying and the play-button glyph, which
						// OnPlayPreviewClicked reads to choose between PlayDevice and PauseDevice;
						// the frame-step buttons are enabled only in the PLAY state.
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATE_PAUSE:
							// enable stop button
							StopButton.IsEnabled = true;
							m_PrevPlaying = true;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPauseGeometry"];
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATE_PLAY:
							// enable stop button

							StopButton.IsEnabled = true;
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							NextFrameButton.IsEnabled = true;
							LastFrameButton.IsEnabled = true;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATE_STOP:
							// disable stop button

							StopButton.IsEnabled = false;
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_FF:
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_FF_COMPLETE:
							// enable stop button

							StopButton.IsEnabled = true;
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_REW:
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_REW_COMPLETE:
							// enable stop button

							StopButton.IsEnabled = true;
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_STEPFORWARD:
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_UTRANSPORT_NONE:
							// enable stop button

							StopButton.IsEnabled = true;
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						}
					}
				}
				else if( mvCaptureExportLib._MVCAPTURE_EVENT.MVC_CAPTURECOMPLETE == iEvent )
				{
					// When the capture object ends a capture on its own, the clip is finished the
					// same way as when Import is clicked to stop: stop, wait for the file, add a
					// thumbnail item and suggest the next name.
					if( m_Capturing )
					{
						string strSaveFolder = SaveToTextBx.Text.Trim();
						string strCaptureFile = FilenameTextBx.Text.Trim();
						int indexOfDot = strCaptureFile.IndexOf(".");
						if(  indexOfDot == 0 )
						{
							strCaptureFile = strCaptureFile.Substring(indexOfDot+1, strCaptureFile.Length-1);
							if (m_numHasTransport == 0)
							{
								strCaptureFile += ".wmv";
							}
							else if ( m_numIsHDV > 0 )
							{
								strCaptureFile += ".m2t";
							}
							else
							{	
								strCaptureFile += ".avi";
							}
							FilenameTextBx.Text = strCaptureFile;
						}
						else if( indexOfDot < 0 )
						{
							if (m_numHasTransport == 0)
							{
								strCaptureFile += ".wmv";
							}
							else if ( m_numIsHDV > 0 )
							{
								strCaptureFile += ".m2t";
							}
							else
							{	
								strCaptureFile += ".avi";
							}
							FilenameTextBx.Text = strCaptureFile;
						}
						if( strSaveFolder.EndsWith("\\") )
						{
							strSaveFolder += strCaptureFile;
						}
						else
						{
							strSaveFolder = strSaveFolder + "\\" + strCaptureFile;
						}
						if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
						{
							m_ImportCamcorderAddon.StopCapture(1);
							
	                        // The thumbnail goes to the TEMP folder under the capture name without
	                        // its extension, so "clip.avi" from a DV device gives
	                        // "clip_thumbvidavi.bmp" there.
	                        string thumbFile = System.Environment.GetEnvironmentVariable("TEMP") + "\\" + strCaptureFile.Substring(0, indexOfDot);
	                        if (m_numHasTransport == 0)
	                        {
	                            thumbFile = thumbFile + "_thumbvidwmv.bmp";
	                        }
							else if ( m_numIsHDV > 0 )
							{
								thumbFile = thumbFile + "_thumbvidm2t.bmp";
							}
	                        else
	                        {
	                            thumbFile = thumbFile + "_thumbvidavi.bmp";
	                        }
	
	                        int 	retValue;
							int		retryCount = 0;
						
							// make sure file is generated in system properly, waiting at most MAX_RETRY_COUNT times
							// 200 ms: a capture that wrote no file is not listed
							while( !System.IO.File.Exists(strSaveFolder) && retryCount < MAX_RETRY_COUNT )
							{
								retryCount ++;
								System.Threading.Thread.Sleep(200);
							}

	                        // The thumbnail is requested even if the file never appeared within
	                        // the wait; only a positive return adds the item.
	                        retValue = m_ImportCamcorderAddon.GetThumbnail(thumbFile, strSaveFolder, 100, 100);
							
							if( retValue > 0 )
							{
								StackPanel panel = CreateListBoxItem(thumbFile, strSaveFolder);
								
								ImportedFileListBx.Items.Add(panel);
							}
							
							RefreshButtons();
	
							// The capture object suggests the next free file name for the same
							// path; only the part after the last backslash goes into the box, with
							// CAPTUREFILENAME as the fallback when there is no folder part.
							string strNextFile = m_ImportCamcorderAddon.GetFileNameToCapture(strSaveFolder);
							if(strNextFile.Length >0)
							{
								string strNextCapture = "";

								int indexOfFilename = strNextFile.LastIndexOf("\\");
								if(indexOfFilename <0)
								{
									indexOfFilename = -1;
								}

								if(indexOfFilename >0)
								{
									strNextCapture = strNextFile.Substring(indexOfFilename+1, strNextFile.Length - indexOfFilename-1);
								}
								else
								{
									strNextCapture = CAPTUREFILENAME;
								}
								FilenameTextBx.Text = strNextCapture;
							}
	
							// Without a tape position to show (no transport, or camera mode), the
							// time display is reset to zero.
							if( m_numHasTransport == 0 || m_bCameraMode > 0 )
							{
								PreviewInfoTextBlk.Text = "0:00:00.00";
							}
						}
						
						m_Capturing = false;
						FilenameTextBx.IsEnabled = true;
						BrowseButton.IsEnabled = true;
						ImportButton.Content = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllImportButtonContent;			
					}
					else
					{
						// A completion event while not capturing is handled as a device reset: the
						// lists are refilled and the device is set up again.
						DisableAllButtons();

						m_bRefreshDeviceList = true;
						m_bInitialized = false;
						FillDevicesCombo();
						ResizeRelocatePreviewWin();
						RefreshSetupDevices();
					}
				}
			}
			else
			{
				// With no event pending and the device not set up, setup is retried once per tick;
				// m_nRetryCount caps this at MAX_RETRY_COUNT, and a successful setup or a resume
				// resets the count.
				if( m_bInitialized == false )
				{
					if( m_numVideoDevices > 0 && m_nRetryCount < MAX_RETRY_COUNT )
					{
						m_nRetryCount ++;
                        CSLogger.Utils.MVLOG("Retry RefreshSetupDevices() attempt : " + m_nRetryCount);
						RefreshSetupDevices();
					}
				}
			}
		}

		/// <summary>
		/// Runs every 20 ms but updates the time only while capturing, or for a transport device in
		/// VCR mode, where the tape position changes.
		/// </summary>
		private void UpdateTimeCodeTimer(object sender, EventArgs e)
		{
			if( m_Capturing )
			{
				UpdateTimePos();
			}
			else if( m_numHasTransport > 0 )
			{
				if( m_bCameraMode <= 0 )
					UpdateTimePos();
			}
		}

		/// <summary>
		/// Before sleep, the capture object is cleaned up and released if a camera is current;
		/// otherwise the same object is kept and the resume handler cleans it up. In both cases the
		/// controls are disabled.
		/// </summary>
		private void Power_SystemSuspending( object sender, RoutedEventArgs e)
		{
            CSLogger.Utils.MVLOG("*** Power_SystemSuspending - START ***");
			if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
			{
                CSLogger.Utils.MVLOG("Power_SystemSuspending : Cleanup()");
				m_ImportCamcorderAddon.Cleanup();

				m_PrevPlaying = false;

				m_timerEvents.Stop();
				m_timerTimecode.Stop();

				// release memory/com object
				m_ImportCamcorderAddon = null;
                CSLogger.Utils.MVLOG("Power_SystemSuspending - Release m_ImportCamcorderAddon object");
            }

			ImportButton.Content = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllImportButtonContent;
			pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];

			DisableAllButtons();
            CSLogger.Utils.MVLOG("*** Power_SystemSuspending - END ***");
		}
		
		/// <summary>
		/// Rebuilds the capture object after sleep, lists a capture that was cut short, then forces
		/// a complete device refresh as on first display.
		/// </summary>
		private void Power_SystemResuming( object sender, RoutedEventArgs e)
		{
            CSLogger.Utils.MVLOG("*** Power_SystemResuming - START ***");
			if( null != m_ImportCamcorderAddon )
			{
                CSLogger.Utils.MVLOG("Power_SystemResuming - Release m_ImportCamcorderAddon object");
				m_ImportCamcorderAddon.Cleanup();
				m_ImportCamcorderAddon = null;
			}
			
			PreviewInfoTextBlk.Text = "0:00:00.00";
            System.Threading.Thread.Sleep(1000);
			// create new object
            CSLogger.Utils.MVLOG("Power_SystemResuming - Create new m_ImportCamcorderAddon object");
			m_ImportCamcorderAddon = new mvCaptureExportLib.MVCaptureClass();
			
			// A capture interrupted by sleep is listed through AddClipToUI, which uses the newly
			// created object to make the thumbnail and suggest the next name.
			if( m_Capturing )
			{
                CSLogger.Utils.MVLOG("Power_SystemResuming - Add previous clip to UI");
                AddClipToUI();

				m_Capturing = false;
				FilenameTextBx.IsEnabled = true;
				BrowseButton.IsEnabled = true;
			}

			// Zero counts, empty names and the forced flag make FillDevicesCombo refill both lists
			// and select the first device of each, and m_bInitialized false makes
			// RefreshSetupDevices call SetupDevice again.
			m_bInitialized = false;
			m_bRefreshDeviceList = true;
			m_numVideoDevices = m_numAudioDevices = 0;
			m_strCurrentVideoDevice = "";
			m_strCurrentAudioDevice = "" ;
			
			m_nRetryCount = 0;
			FillDevicesCombo();
			ResizeRelocatePreviewWin();
			RefreshSetupDevices();
            CSLogger.Utils.MVLOG("*** Power_SystemResuming - END ***");
        }

		private void EnableAllButtons()
		{
			PlayButton.IsEnabled = true;
			StopButton.IsEnabled = true;
			ForwardButton.IsEnabled = true;
			BackwardButton.IsEnabled = true;
			NextFrameButton.IsEnabled = true;
			LastFrameButton.IsEnabled = true;
			ImportButton.IsEnabled = true;
			CaptureButton.IsEnabled = true;
		}

		/// <summary>
		/// Turns off the transport and capture buttons only; the settings buttons and combos are
		/// left as they are.
		/// </summary>
		private void DisableAllButtons()
		{
			PlayButton.IsEnabled = false;
			StopButton.IsEnabled = false;
			ForwardButton.IsEnabled = false;
			BackwardButton.IsEnabled = false;
			NextFrameButton.IsEnabled = false;
			LastFrameButton.IsEnabled = false;
			ImportButton.IsEnabled = false;
			CaptureButton.IsEnabled = false;
		}

		/// <summary>
		/// Sets the buttons from the device type after setup: transport devices in VCR mode get all
		/// transport buttons adjusted to the tape state, camera mode gets only Import and Capture,
		/// and devices without transport get Import and Capture only when m_numIsUSB is set.
		/// Otherwise the buttons stay as DisableAllButtons left them.
		/// </summary>
		private void RefreshButtons()
		{
			int numFile = ImportedFileListBx.Items.Count;
			if( numFile <= 0 )
			{
				DelImportedFileButton.IsEnabled = false;
			}
			else
			{
				DelImportedFileButton.IsEnabled = true;
			}
			
			// set buttons from initial state
			if( m_numHasTransport > 0 )
			{
				DisplayTapeInfo();
				CamcorderSettingButton.IsEnabled = true;
				if( m_bCameraMode <= 0 )
				{
					// In VCR mode the tape position is shown right away, before the first time
					// code tick.
					UpdateTimePos();
					
					EnableAllButtons();

					// Get player state
					mvCaptureExportLib._MVCONTROL_STATE eState = m_ImportCamcorderAddon.GetControlMode();
					// The tape state is read once here to match the play glyph and the frame
					// buttons to what the tape is already doing; for example, a tape found in PLAY
					// enables the frame-step buttons.
					if( mvCaptureExportLib._MVCONTROL_STATE.MVC_UNINITIALIZED == eState || m_Capturing )
					{
						// do nothing
					}
					else 
					{
						switch( eState )
						{
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_SEEKING:
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_FAILED:
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STOPPED:
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_INCOMPLETE:
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATE_PAUSE:
							m_PrevPlaying = true;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPauseGeometry"];
							
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATE_PLAY:
							NextFrameButton.IsEnabled = true;
							LastFrameButton.IsEnabled = true;
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATE_STOP:
							StopButton.IsEnabled = false;
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_FF:
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_FF_COMPLETE:
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_REW:
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_REW_COMPLETE:
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_STATUS_STEPFORWARD:
						case mvCaptureExportLib._MVCONTROL_STATE.MVC_CONTROL_UTRANSPORT_NONE:
							m_PrevPlaying = false;
							pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
							
							NextFrameButton.IsEnabled = false;
							LastFrameButton.IsEnabled = false;
							break;
						}
					}
				}
				else
				{
					// In camera mode there is no tape to control, so only Import and Capture are
					// enabled.
					ImportButton.IsEnabled = true;
					CaptureButton.IsEnabled = true;
				}
				
				// Sound settings and audio selection are enabled only when m_numIsUSB is set.
				if( m_numIsUSB > 0 )
				{
					SoundSettingButton.IsEnabled = true;
					SelectSoundComboBx.IsEnabled = true;
				}
				else
				{
					SoundSettingButton.IsEnabled = false;
					SelectSoundComboBx.IsEnabled = false;
				}
			}
			else
			{
				// A device without transport has no tape label, so the label is cleared.
				TapeInfoTextBlk.Text = "";
				
				if( m_numIsUSB > 0 )
				{
					ImportButton.IsEnabled = true;
					CaptureButton.IsEnabled = true;
					CamcorderSettingButton.IsEnabled = true;
					SoundSettingButton.IsEnabled = true;
					SelectSoundComboBx.IsEnabled = true;
				}
			}
		}

		/// <summary>
		/// Tests write access by creating and deleting a probe file in the folder, and shows the
		/// no-access message when either step throws.
		/// </summary>
		private bool CheckFolderAccessLevel(string savePath)
		{
			try
			{
				System.IO.FileInfo		testFile = new System.IO.FileInfo( savePath + @"\muvee123test.txt" );
				
				try
				{
					System.IO.FileStream	myFile = testFile.Create();
					myFile.Close();
				}
				catch(System.Exception )
				{
					// A failure to create the probe means the capture could not write there
					// either, so the caller stops before StartCapture.
					System.Windows.MessageBox.Show(global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorCaptureFailed +"\n"+ global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorNoAccessRight, global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMessageTitle);
					return false;
				}
				// A failure in the delete, or in building the FileInfo, is caught by the outer
				// handler, which shows the same message.
				testFile.Delete();
				return true;
			}
			catch(Exception)
			{
				System.Windows.MessageBox.Show(global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorCaptureFailed +"\n"+ global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorNoAccessRight, global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMessageTitle);
				return false;
			}
		}

		/// <summary>
		/// Covers the main layout grid with a borderless, slightly transparent top-level window
		/// showing the message, and disables input with a wait cursor until CloseWaitDialog runs.
		/// </summary>
		private void PopupWaitDialog( string waitMessage )
		{
			waitDialog = new Window();
			waitDialog.WindowStyle = WindowStyle.None;
			waitDialog.AllowsTransparency = true;
			waitDialog.Width = this.gridMainLayout.ActualWidth;
			waitDialog.Height = this.gridMainLayout.ActualHeight;
			waitDialog.Opacity = 0.9;
			waitDialog.ShowInTaskbar = false;

			Grid waitPanel = new Grid();
			
			Border border = new Border();
			border.Background = (System.Windows.Media.Brush)Application.Current.Resources["CommonContentBackgroundBrush"];
			waitPanel.Children.Add( border );
			
			Border smlBorder = new Border();
			smlBorder.CornerRadius = new CornerRadius(8);
            smlBorder.Background = (System.Windows.Media.Brush)Application.Current.Resources["CommonContentBackgroundBrush"];
            smlBorder.BorderBrush = (System.Windows.Media.Brush)Application.Current.Resources["CommonBorderBrush"];
			smlBorder.VerticalAlignment = VerticalAlignment.Center;
			smlBorder.HorizontalAlignment = HorizontalAlignment.Center;
			smlBorder.Height = 100;
			
			TextBlock tb = new TextBlock();
			tb.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["CommonForegroundBrush"];
			tb.FontFamily = (System.Windows.Media.FontFamily)Application.Current.Resources["CommonFontFamily"];
			tb.FontSize = (double)Application.Current.Resources["CommonLargestFontSize"];
			tb.TextWrapping = TextWrapping.Wrap;
			tb.Text = waitMessage;
			tb.Margin = new Thickness(20);

			smlBorder.Child = tb;
			waitPanel.Children.Add( smlBorder );
			
			waitDialog.Content = waitPanel;
            
			// PointToScreen gives device pixels, while Left and Top take logical units, so the
			// point is divided by the DPI ratio; at a ratio of 1.5, a screen point of (300, 151)
			// gives (200, 100).
			Point scrPt = this.gridMainLayout.PointToScreen( new Point(0,0) );
			
			Point pointDPI = CSLogger.Utils.GetDPI(this);
			double	scaleX = pointDPI.X / CSLogger.Utils.STANDARD_DPI;
			double	scaleY = pointDPI.Y / CSLogger.Utils.STANDARD_DPI;

			// device pt to logical pt
			waitDialog.Left = Math.Floor(scrPt.X / scaleX);
			waitDialog.Top = Math.Floor(scrPt.Y / scaleY);

			if( scaleX > 1 || scaleY > 1 )
			{
				waitDialog.Width = waitDialog.Width + 1;
				waitDialog.Height = waitDialog.Height + 1;
			}

			// Disable the dialog and show the wait cursor
			// We do this through the grand parent as we don't have visual parent when we are inside a modal dialog ( which is showned by this control )
			Dialog parentDialog = Toolbox.VisualTreeWalker.FindVisualParent<Toolbox.Dialog>(this);
			if( null != parentDialog )
			{
				parentDialog.IsEnabled = false;
				parentDialog.Cursor = Cursors.Wait;
			}
			else
			{
				this.IsEnabled = false;
				this.Cursor = Cursors.Wait;
			}
			waitDialog.Cursor = Cursors.Wait;
			
			// hide the borderCover later
			waitDialog.Loaded += (object sender, RoutedEventArgs e) => {
				// hide the cover which cover the background
				borderCover.Visibility = Visibility.Hidden;
			};

			// Show is not modal, so ContentRendered goes on with its synchronous device work while
			// the overlay is visible.
			waitDialog.Show();
		}
		
		/// <summary>
		/// Re-enables both the parent dialog, if any, and this window, because PopupWaitDialog
		/// disabled only one of them and this covers both cases.
		/// </summary>
		private void CloseWaitDialog()
		{
			if( waitDialog == null )
			{
				return;
			}
				
			// Re-enable the dialog and restore the arrow cursor
			// We do this through the grand parent as we don't have visual parent when we are inside a modal dialog ( which is showned by this control )
			Dialog parentDialog = Toolbox.VisualTreeWalker.FindVisualParent<Toolbox.Dialog>(this);
			if( null != parentDialog )
			{
				parentDialog.IsEnabled = true;
				parentDialog.Cursor = Cursors.Arrow;
			}
			this.IsEnabled = true;
			this.Cursor = Cursors.Arrow;
			waitDialog.Cursor = Cursors.Arrow;
			waitDialog.Close();
		}

		/// <summary>
		/// Adds the current capture file to the list using the same naming rules as
		/// OnImportClicked, then moves the file name box on to the next suggested name. It is
		/// called on resume for a capture that was cut short, and for one that a device refresh
		/// ends.
		/// </summary>
		public void AddClipToUI()
		{
            CSLogger.Utils.MVLOG("AddClipToUI : START ");
			string strSaveFolder = SaveToTextBx.Text.Trim();
			string strCaptureFile = FilenameTextBx.Text.Trim();
			// Name rule: a name without a dot gets the device extension ("clip" becomes "clip.avi"
			// for a DV device), a leading dot is treated as if it had no stem (".avi" becomes
			// "avi.avi"), and any other dotted name is kept as typed.
			int indexOfDot = strCaptureFile.IndexOf(".");
			if(  indexOfDot == 0 )
			{
				strCaptureFile = strCaptureFile.Substring(indexOfDot+1, strCaptureFile.Length-1);
				if (m_numHasTransport == 0)
				{
					strCaptureFile += ".wmv";
				}
				else if ( m_numIsHDV > 0 )
				{
					strCaptureFile += ".m2t";
				}
				else
				{	
					strCaptureFile += ".avi";
				}
				FilenameTextBx.Text = strCaptureFile;
			}
			else if( indexOfDot < 0 )
			{
				if (m_numHasTransport == 0)
				{
					strCaptureFile += ".wmv";
				}
				else if ( m_numIsHDV > 0 )
				{
					strCaptureFile += ".m2t";
				}
				else
				{	
					strCaptureFile += ".avi";
				}
				FilenameTextBx.Text = strCaptureFile;
			}
			// The join does not double a trailing backslash: "C:\Videos\" and "C:\Videos" both
			// give "C:\Videos\clip.avi".
			if( strSaveFolder.EndsWith("\\") )
			{
				strSaveFolder += strCaptureFile;
			}
			else
			{
				strSaveFolder = strSaveFolder + "\\" + strCaptureFile;
			}
			            
            // The thumbnail path is built in TEMP from the capture name up to its first dot plus a
            // suffix for the device type.
            string thumbFile = System.Environment.GetEnvironmentVariable("TEMP") + "\\" + strCaptureFile.Substring(0, indexOfDot);
            if (m_numHasTransport == 0)
            {
                thumbFile = thumbFile + "_thumbvidwmv.bmp";
            }
			else if ( m_numIsHDV > 0 )
			{
				thumbFile = thumbFile + "_thumbvidm2t.bmp";
			}
            else
            {
                thumbFile = thumbFile + "_thumbvidavi.bmp";
            }

            CSLogger.Utils.MVLOG("AddClipToUI : ** Thumbpath ** ");
            CSLogger.Utils.MVLOG(thumbFile);
            CSLogger.Utils.MVLOG("AddClipToUI : ** Savepath ** ");
            CSLogger.Utils.MVLOG(strSaveFolder);

            int 	retValue;
			int		retryCount = 0;
						
			// make sure file is generated in system properly, waiting at most MAX_RETRY_COUNT times
			// 200 ms: a capture that wrote no file is not listed
			while( !System.IO.File.Exists(strSaveFolder) && retryCount < MAX_RETRY_COUNT )
			{
				retryCount ++;
				System.Threading.Thread.Sleep(200);
			}

            CSLogger.Utils.MVLOG("Capture File Exist");
            CSLogger.Utils.MVLOG("Grab Thumbnail");
            // The thumbnail is requested even if the file did not appear during the wait; the item
            // is listed only for a positive return.
            retValue = m_ImportCamcorderAddon.GetThumbnail(thumbFile, strSaveFolder, 100, 100);

            if (retValue > 0)
            {
                CSLogger.Utils.MVLOG("AddClipToUI : CreateListBoxItem()");
                StackPanel panel = CreateListBoxItem(thumbFile, strSaveFolder);
                CSLogger.Utils.MVLOG("AddClipToUI : ImportedFileListBx.Items.Add(st);");
                ImportedFileListBx.Items.Add(panel);
            }
            else
            {
                CSLogger.Utils.MVLOG("Thumbnail Does not Exist");
            }

			// When a suggestion is returned, the box moves on to that name so the next capture
			// does not reuse the file just written.
			string strNextFile = m_ImportCamcorderAddon.GetFileNameToCapture(strSaveFolder);
            CSLogger.Utils.MVLOG("AddClipToUI : Next capture filename = " + strNextFile);
			if(strNextFile.Length >0)
			{
				string strNextCapture = "";

				int indexOfFilename = strNextFile.LastIndexOf("\\");
				if(indexOfFilename <0)
				{
					indexOfFilename = -1;
				}

				if(indexOfFilename >0)
				{
					strNextCapture = strNextFile.Substring(indexOfFilename+1, strNextFile.Length - indexOfFilename-1);
				}
				else
				{
					strNextCapture = CAPTUREFILENAME;
				}
				FilenameTextBx.Text = strNextCapture;
			}
            CSLogger.Utils.MVLOG("AddClipToUI : END ");
        }

		/// <summary>
		/// Toggles the tape with m_PrevPlaying: false calls PlayDevice and shows the pause glyph,
		/// true calls PauseDevice and enables the frame-step buttons. Without a camera it only
		/// resets the glyph.
		/// </summary>
		private void OnPlayPreviewClicked(object sender, RoutedEventArgs e)
		{
			StopButton.IsEnabled = true;
			// check player state
			// if play - switch to pause; if pause - switch to play
			
			if( !m_PrevPlaying )
			{
				// not playing - play
				if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
				{
					m_ImportCamcorderAddon.PlayDevice();
					
					m_PrevPlaying = true;
					pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPauseGeometry"];

					CaptureButton.IsEnabled = true;
					NextFrameButton.IsEnabled = false;
					LastFrameButton.IsEnabled = false;
				}
				else
				{
					m_PrevPlaying = false;
					pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
					
					NextFrameButton.IsEnabled = false;
					LastFrameButton.IsEnabled = false;
				}
			}
			else
			{
				// playing - pause
				m_ImportCamcorderAddon.PauseDevice();

				m_PrevPlaying = false;
				pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];

				CaptureButton.IsEnabled = true;
				
				NextFrameButton.IsEnabled = true;
				LastFrameButton.IsEnabled = true;
			}
		}

		/// <summary>
		/// Stops the transport and disables Capture, Stop and the frame-step buttons; the tape
		/// state shown is set here directly, not read from the device.
		/// </summary>
		private void OnStopPreviewClicked(object sender, RoutedEventArgs e)
		{
			CaptureButton.IsEnabled = false;

			if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
			{
				m_ImportCamcorderAddon.StopDevice();
			}
			
			NextFrameButton.IsEnabled = false;
			LastFrameButton.IsEnabled = false;

			StopButton.IsEnabled = false;
			m_PrevPlaying = false;
			pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
		}

		/// <summary>
		/// Starts rewind and disables Capture and the frame-step buttons while the tape moves; Stop
		/// stays enabled so the rewind can be ended.
		/// </summary>
		private void OnBackwardClicked(object sender, RoutedEventArgs e)
		{
			CaptureButton.IsEnabled = false;

			if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
			{
				m_ImportCamcorderAddon.FastRewindDevice();
				m_PrevPlaying = false;
				pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
			}
			
			NextFrameButton.IsEnabled = false;
			LastFrameButton.IsEnabled = false;

			StopButton.IsEnabled = true;
		}

		/// <summary>
		/// A step that throws is ignored and returns before any state changes, so m_PrevPlaying and
		/// the Capture button stay as they were.
		/// </summary>
		private void OnLastFrameClicked(object sender, RoutedEventArgs e)
		{
			if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
			{
				try
				{
					m_ImportCamcorderAddon.StepRewindDevice();
				}
				catch( Exception )
				{
					return;
				}
				m_PrevPlaying = false;

				CaptureButton.IsEnabled = true;
			}
		}

		/// <summary>
		/// Same pattern as the step back: a failed forward step leaves the state unchanged, and a
		/// successful one enables Capture.
		/// </summary>
		private void OnNextFrameClicked(object sender, RoutedEventArgs e)
		{
			if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
			{
				try
				{
					m_ImportCamcorderAddon.StepForwardDevice();
				}
				catch( Exception )
				{
					return;
				}
				m_PrevPlaying = false;

				CaptureButton.IsEnabled = true;
			}
		}

		/// <summary>
		/// Starts fast forward and disables Capture and the frame-step buttons; Stop stays enabled
		/// so it can be ended.
		/// </summary>
		private void OnForwardClicked(object sender, RoutedEventArgs e)
		{
			CaptureButton.IsEnabled = false;

			if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
			{
				m_ImportCamcorderAddon.FastForwardDevice();
				m_PrevPlaying = false;
				pathBtnPlay.Data = (System.Windows.Media.Geometry)Application.Current.Resources["VideoPlayGeometry"];
			}
			
			NextFrameButton.IsEnabled = false;
			LastFrameButton.IsEnabled = false;

			StopButton.IsEnabled = true;
		}

		/// <summary>
		/// Acts as a start/stop toggle: the folder must exist and the name must be non-blank, then
		/// the full path is built with the same name rule as AddClipToUI. Stopping lists the clip;
		/// starting checks write access and resolves a name clash before calling StartCapture.
		/// </summary>
		private void OnImportClicked(object sender, RoutedEventArgs e)
		{
			if( System.IO.Directory.Exists(SaveToTextBx.Text.Trim()) )
			{
				// Make sure that we have the file name
				if( FilenameTextBx.Text.Trim() == "" || FilenameTextBx.Text == null )
				{
					System.Windows.MessageBox.Show( global::ImportCamcorderDll.Properties.Resources.ImportCamcorderErrorNoNameMessage, global::ImportCamcorderDll.Properties.Resources.ImportCamcorderFailTitle ); 
					return;
				}

				string strSaveFolder = SaveToTextBx.Text.Trim();
				string strCaptureFile = FilenameTextBx.Text.Trim();
				int indexOfDot = strCaptureFile.IndexOf(".");
				if(  indexOfDot == 0 )
				{
					strCaptureFile = strCaptureFile.Substring(indexOfDot+1, strCaptureFile.Length-1);
					if (m_numHasTransport == 0)
					{
						strCaptureFile += ".wmv";
					}
					else if ( m_numIsHDV > 0 )
					{
						strCaptureFile += ".m2t";
					}
					else
					{	
						strCaptureFile += ".avi";
					}
					FilenameTextBx.Text = strCaptureFile;
				}
				else if( indexOfDot < 0 )
				{
					if (m_numHasTransport == 0)
					{
						strCaptureFile += ".wmv";
					}
					else if ( m_numIsHDV > 0 )
					{
						strCaptureFile += ".m2t";
					}
					else
					{	
						strCaptureFile += ".avi";
					}
					FilenameTextBx.Text = strCaptureFile;
				}
				if( strSaveFolder.EndsWith("\\") )
				{
					strSaveFolder += strCaptureFile;
				}
				else
				{
					strSaveFolder = strSaveFolder + "\\" + strCaptureFile;
				}

				// Stop branch: stops the capture, waits for the file, lists it, suggests the next
				// name and puts the Import caption back.
				if( m_Capturing )
				{
                    CSLogger.Utils.MVLOG("Stop capture START");
					if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
					{
						m_ImportCamcorderAddon.StopCapture(1);

                        string thumbFile = System.Environment.GetEnvironmentVariable("TEMP") + "\\" + strCaptureFile.Substring(0, indexOfDot);
                        if (m_numHasTransport == 0)
                        {
                            thumbFile = thumbFile + "_thumbvidwmv.bmp";
                        }
						else if ( m_numIsHDV > 0 )
						{
							thumbFile = thumbFile + "_thumbvidm2t.bmp";
						}
                        else
                        {
                            thumbFile = thumbFile + "_thumbvidavi.bmp";
                        }
                        CSLogger.Utils.MVLOG("thumbpath = " + thumbFile);

                        int retValue;
						int		retryCount = 0;
						
						// make sure file is generated in system properly, waiting at most MAX_RETRY_COUNT times
						// 200 ms: a capture that wrote no file is not listed
						while( !System.IO.File.Exists(strSaveFolder) && retryCount < MAX_RETRY_COUNT )
						{
							retryCount ++;
							System.Threading.Thread.Sleep(200);
						}

						retValue = m_ImportCamcorderAddon.GetThumbnail(thumbFile, strSaveFolder, 100, 100);
						
						if( retValue > 0 )
						{
							StackPanel panel = CreateListBoxItem(thumbFile, strSaveFolder);
							
							ImportedFileListBx.Items.Add(panel);
						}
						
						RefreshButtons();

						string strNextFile = m_ImportCamcorderAddon.GetFileNameToCapture(strSaveFolder);
                        CSLogger.Utils.MVLOG("Next capture filename = " + strNextFile);
						if(strNextFile.Length >0)
						{
							string strNextCapture = "";

							int indexOfFilename = strNextFile.LastIndexOf("\\");
							if(indexOfFilename <0)
							{
								indexOfFilename = -1;
							}

							if(indexOfFilename >0)
							{
								strNextCapture = strNextFile.Substring(indexOfFilename+1, strNextFile.Length - indexOfFilename-1);
							}
							else
							{
								strNextCapture = CAPTUREFILENAME;
							}
							FilenameTextBx.Text = strNextCapture;
						}

						// Without a tape position to show (no transport, or camera mode), the time
						// display is reset to zero.
						if( m_numHasTransport == 0 || m_bCameraMode > 0 )
						{
							PreviewInfoTextBlk.Text = "0:00:00.00";
						}
					}
					m_Capturing = false;
					FilenameTextBx.IsEnabled = true;
					BrowseButton.IsEnabled = true;
					ImportButton.Content = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllImportButtonContent;
                    CSLogger.Utils.MVLOG("Stop capture END");
                }
				else
				{
					// try to capture
                    CSLogger.Utils.MVLOG("Start capture START");
                    // Only Import stays enabled during a capture, because its caption changes to
                    // Stop and it ends the capture.
                    DisableAllButtons();
					ImportButton.IsEnabled = true;
	
					if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
					{
						string	strSavePath = "";
						// The folder for the access check is the full path cut at its last
						// backslash: "C:\Videos\clip.avi" gives "C:\Videos".
						int indexOfSlash = strSaveFolder.LastIndexOf("\\");
						strSavePath = strSaveFolder.Substring(0, indexOfSlash );

						// check access rights in the directory
						if (!CheckFolderAccessLevel(strSavePath))
						{
							return; // no chances of a success
						}
						// An existing target is never overwritten; the user is offered the next
						// free name from the capture object, and Cancel restores the buttons
						// without capturing.
						if( System.IO.File.Exists(strSaveFolder) )
						{
							string strNextCapture = m_ImportCamcorderAddon.GetFileNameToCapture( strSaveFolder );
							string strFilenameOnly;

							int indexOfFilename = strNextCapture.LastIndexOf("\\");
							if(indexOfFilename <0)
							{
								indexOfFilename = -1;
							}

							if(indexOfFilename >0)
							{
								strFilenameOnly = strNextCapture.Substring(indexOfFilename+1, strNextCapture.Length - indexOfFilename-1);
							}
							else
							{
								strFilenameOnly = CAPTUREFILENAME;
							}
							
							System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show( global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorFileExistFormat(strSaveFolder, strFilenameOnly), global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorFileExistTitle, System.Windows.MessageBoxButton.OKCancel );
							if( result == System.Windows.MessageBoxResult.OK )
							{
								// The box gets only the file name, while the capture goes to the
								// full suggested path.
								FilenameTextBx.Text = strFilenameOnly;
								strSaveFolder = strNextCapture;
								
								int retValue = -1;
								m_ImportCamcorderAddon.StartCapture( strSaveFolder, out retValue );
								// StartCapture reports success as 0; on failure m_Capturing stays
								// false and the Import caption is not changed.
								if( retValue != 0 )
								{
									// show message box, error
									System.Windows.MessageBox.Show(global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorCaptureFailed+"\n"+global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorCheckDevice, global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMessageTitle);
									
									return;
								}

								m_Capturing = true;
								FilenameTextBx.IsEnabled = false;
								BrowseButton.IsEnabled = false;
								ImportButton.Content = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllStopBtnContent;
							}
							else
							{
								RefreshButtons();
								return;
							}
						}
						else
						{
							int retValue = -1;
							m_ImportCamcorderAddon.StartCapture( strSaveFolder, out retValue );
							if( retValue != 0 )
							{
								// show message box, error
								System.Windows.MessageBox.Show( global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorCaptureFailed+"\n"+global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorCheckDevice, global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMessageTitle);
								
								return;
							}

							// m_Capturing set here is what the timers, the completion event, the
							// power handlers and Browse check to treat the capture as running.
							m_Capturing = true;
							FilenameTextBx.IsEnabled = false;
							BrowseButton.IsEnabled = false;
							ImportButton.Content = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllStopBtnContent;
						}
					}
                    CSLogger.Utils.MVLOG("Start capture END");
                }
			}
			else
			{
				System.Windows.MessageBox.Show( global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllErrorPathNotFoundMessage, global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllFailImportTitle ); 
				return;
			}

		}

		/// <summary>
		/// Reacts only to a user change between two non-empty, different camera names, and not
		/// while FillDevicesCombo runs; RefreshSetupDevices then reads the new selection and sets
		/// that device up.
		/// </summary>
		private void OnSelectCamcorderChanged(object sender, SelectionChangedEventArgs e)
		{
			if( m_bRefreshDeviceList )
			{
				// don't refresh when fillDevicesCombo() is being executed
				return;
			}

			string strTemp = (string) SelectCamcorderComboBx.SelectedItem;
			if( strTemp != "" && strTemp != null && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null && strTemp != m_strCurrentVideoDevice )
			{
				ResizeRelocatePreviewWin();
				RefreshSetupDevices();
			}
		}

		/// <summary>
		/// Same guard as the camera combo; a new sound device leads to a full device setup through
		/// RefreshSetupDevices.
		/// </summary>
		private void OnSelectSoundChanged(object sender, SelectionChangedEventArgs e)
		{
			if(m_bRefreshDeviceList)
			{
				// don't refresh when fillDevicesCombo() is being executed
				return;
			}
			string strTemp = (string) SelectSoundComboBx.SelectedItem;
			if( strTemp != "" && strTemp != null && m_strCurrentAudioDevice != "" && m_strCurrentAudioDevice != null && strTemp != m_strCurrentAudioDevice)
			{
				ResizeRelocatePreviewWin();
				RefreshSetupDevices();
			}
		}

		/// <summary>
		/// Browsing is blocked while capturing, because the capture path is fixed when it starts.
		/// </summary>
		private void OnBrowseSaveToClicked(object sender, RoutedEventArgs e)
		{
			if( m_Capturing)
			{
				// ignore when Capturing
				return;
			}
			
			System.Windows.Forms.FolderBrowserDialog selectFolders = new System.Windows.Forms.FolderBrowserDialog();
			selectFolders.ShowNewFolderButton = true;
			selectFolders.Description = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderBrowseForFolderDialogHeader;

			// check current folder, if not exists dont show as default
			if( System.IO.Directory.Exists(SaveToTextBx.Text) )
			{
				selectFolders.SelectedPath = SaveToTextBx.Text;
			}

			if(selectFolders.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string strFolderPath = selectFolders.SelectedPath;
				SaveToTextBx.Text = strFolderPath;

				// Updates the disk space for the new folder with the same rules as
				// DisplayDiskSpaceInfo; for "D:\Clips" the drive is "D:\" and the letter "D".
				string strSaveDrive = strFolderPath.Substring(0, strFolderPath.IndexOf("\\")+1);
				string strDriveLetter = strFolderPath.Substring(0,1);
				string strDiskSpace = global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllTotalDiscSpaceLabel + strDriveLetter + ": ";

				uint numTotalMB,numFreeMB;
				m_ImportCamcorderAddon.GetDiskSpaceInfo( strSaveDrive, 2, out numTotalMB, out numFreeMB );
				uint numTotal,numFree;
				m_ImportCamcorderAddon.GetDiskSpaceInfo( strSaveDrive, 3, out numTotal, out numFree );

				if( numTotalMB > 1000 )
				{
					strDiskSpace += numTotal.ToString();	
					strDiskSpace += " ";
					strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllGB;
					strDiskSpace += " \n";
					strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllRemainSpaceLabel;
					strDiskSpace += numFree.ToString();
					strDiskSpace += " ";
					strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllGB;
				}
				else
				{
					strDiskSpace += numTotalMB.ToString();	
					strDiskSpace += " ";
					strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMB;
					strDiskSpace += " \n";
					strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllRemainSpaceLabel;
					strDiskSpace += numFreeMB.ToString();
					strDiskSpace += " ";
					strDiskSpace += global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllMB;
				}

				VideoInfoTextBlk.Text = strDiskSpace;
			}
		}

		private void OnSoundSettingClicked(object sender, RoutedEventArgs e)
		{
			if( m_numAudioDevices > 0 && m_strCurrentAudioDevice != "" && m_strCurrentAudioDevice != null )
			{
				// The window handle is passed, cast through int, to own the device's audio
				// configuration dialog.
				m_ImportCamcorderAddon.ShowAudioDeviceConfig((uint)((int)m_hVideoWnd));
			}
		}

		private void OnCamcorderSettingClicked(object sender, RoutedEventArgs e)
		{
			if( m_numVideoDevices > 0 && m_strCurrentVideoDevice != "" && m_strCurrentVideoDevice != null )
			{
				// The window handle owns the camera's configuration dialog, as for the sound
				// settings.
				m_ImportCamcorderAddon.ShowVideoDeviceConfig((uint)((int)m_hVideoWnd));
			}
		}

		/// <summary>
		/// Removes a listed clip: with nothing selected the last item is used; Yes also deletes the
		/// clip and its thumbnail from disk, No only removes the item from the list, and Cancel
		/// changes nothing.
		/// </summary>
		private void OnDeleteImportedClicked(object sender, RoutedEventArgs e)
		{
			int numFile = ImportedFileListBx.Items.Count;
			if( numFile <= 0 )
			{
				return;
			}

			StackPanel item = (StackPanel)ImportedFileListBx.SelectedItem;
			if( null == item )
			{
				// Selecting the last item first keeps the removal below working on SelectedItem in
				// both cases.
				ImportedFileListBx.SelectedIndex = numFile-1;
				item = (StackPanel)ImportedFileListBx.SelectedItem;
			}
			string sPath = GetFilePath( item );

			System.Windows.MessageBoxResult res = System.Windows.MessageBox.Show(global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllDeleteMsgFormat( sPath ),  global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllDeleteMsgTitle, System.Windows.MessageBoxButton.YesNoCancel );
			if( res == System.Windows.MessageBoxResult.Yes )
			{
				// Get image path from image-object
				Image img = (Image)(item.Children[0]);
				BitmapImage bmImg = (BitmapImage)(img.Source);
				string sImgPath;
				Uri uriPath = bmImg.UriSource;
				sImgPath = uriPath.OriginalString;
				
				// detach the image
				item.Children.Clear();

				// Remove the selected item
				ImportedFileListBx.Items.Remove(ImportedFileListBx.SelectedItem);
				// The files are deleted after the item is removed, and the thumbnail path comes
				// from the image's source URI, read before its children were cleared.
				System.IO.File.Delete( sPath );
				System.IO.File.Delete( sImgPath );
				
				numFile = ImportedFileListBx.Items.Count;
				if( numFile <= 0 )
				{
					DelImportedFileButton.IsEnabled = false;
				}
			}
			else if( res == System.Windows.MessageBoxResult.No )
			{
				// No removes the item from the list only, so GetImportedFileAt no longer returns
				// the file, but it stays on disk.
				ImportedFileListBx.Items.Remove(ImportedFileListBx.SelectedItem);
				
				numFile = ImportedFileListBx.Items.Count;
				if( numFile <= 0 )
				{
					DelImportedFileButton.IsEnabled = false;
				}
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Keeps the native preview over the grid whenever the layout resizes it.
		/// </summary>
		private void OnPreviewGridSizeChanged(object sender, SizeChangedEventArgs e)
		{
			ResizeRelocatePreviewWin();
		}

		/// <summary>
		/// Stores the flag for the host; GetImportFlag recomputes the same value from the list
		/// anyway.
		/// </summary>
		private void OnDoneClicked(object sender, RoutedEventArgs e)
		{
			if( ImportedFileListBx.Items.Count > 0 )
			{
				m_blImportFlag = true;
			}
			else
			{
				m_blImportFlag = false;
			}
		}

		private void OnCaptureClicked(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Fires on every text change, so clearing the box shows the message again each time the
		/// text becomes blank, titled with the product name.
		/// </summary>
		private void OnFilenameChanged(object sender, TextChangedEventArgs e)
		{
			string strTemp = FilenameTextBx.Text;
			if( strTemp == null || strTemp.Trim() == "" )
			{	
				System.Windows.MessageBox.Show(global::ImportCamcorderDll.Properties.Resources.ImportCamcorderDllEnterNameMsg, m_sProductName);	
			}
		}

		private void OnSavePathChanged(object sender, TextChangedEventArgs e)
		{
		}
		
		/// <summary>
		/// Unhooks and stops the device while ignoring failures, then stops both timers and cleans
		/// up and releases the capture object; the listed files and flags stay readable through the
		/// getters.
		/// </summary>
		private void OnWindowClosed(object sender, EventArgs e)
		{
            try
            {
                _hwndSource.RemoveHook(WndProc);
                m_ImportCamcorderAddon.StopDevice();
            }
            catch (Exception){}
			m_PrevPlaying = false;
			m_Capturing = false;

			FilenameTextBx.IsEnabled = true;
			BrowseButton.IsEnabled = true;

			m_timerEvents.Stop();
			m_timerTimecode.Stop();
			
	        m_ImportCamcorderAddon.Cleanup();
			
			m_ImportCamcorderAddon = null;
		}
		
		/// <summary>
		/// Marks every WM_SYSCOMMAND except SC_CLOSE as handled, so system-menu and title-bar
		/// commands such as minimize or maximize are swallowed while close still works.
		/// </summary>
		private IntPtr WndProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			if( msg == WM_SYSCOMMAND )
			{
				if( wParam.ToInt32() != SC_CLOSE )
				{
					handled = true;
				}
			}
			// otherwise return Zero
			return IntPtr.Zero;
		}

		// private fields
		private const int MAX_RETRY_COUNT = 15;

		/// <summary>
		/// The single capture object used for devices, preview, capture and thumbnails; it is
		/// replaced on resume and set to null on suspend and close.
		/// </summary>
		private mvCaptureExportLib.MVCapture m_ImportCamcorderAddon;
		
		/// <summary>
		/// Names of the selected devices; an empty string means none, and RefreshSetupDevices
		/// compares them with the combo selection to decide whether to call SetupDevice again.
		/// </summary>
		private string	m_strCurrentVideoDevice;
		private string	m_strCurrentAudioDevice;
		/// <summary>
		/// Device counts from the last refill; FillDevicesCombo compares them with fresh counts to
		/// decide whether to rebuild the lists.
		/// </summary>
		private int	m_numVideoDevices;
		private int	m_numAudioDevices;

		/// <summary>
		/// Flags filled by SetupDevice and read as "greater than zero"; together they choose the
		/// file extension, the tape controls and the sound controls.
		/// </summary>
		private int	m_numHasTransport;
		private int	m_numIsUSB;
		private int m_numIsHDV;

		private int m_nIsPurchased;
		
		/// <summary>
		/// Native handle of this window, used as the preview host and as the owner of the
		/// configuration dialogs.
		/// </summary>
		private IntPtr m_hVideoWnd;
		/// <summary>
		/// True when the play button shows pause; OnPlayPreviewClicked uses it to choose between
		/// PlayDevice and PauseDevice.
		/// </summary>
		private bool m_PrevPlaying;
		private bool m_Capturing;
		/// <summary>
		/// True once a device is set up (or the warning path ran); false makes idle event ticks
		/// retry the setup.
		/// </summary>
		private bool m_bInitialized;
		/// <summary>
		/// While true, the selection handlers ignore changes and FillDevicesCombo rebuilds even
		/// when the counts are unchanged.
		/// </summary>
		private bool m_bRefreshDeviceList;
		private bool m_blImportFlag;

		/// <summary>
		/// Tape mode and video standard from GetTapeInfo, read as greater than zero for camera mode
		/// and PAL.
		/// </summary>
		private int m_bCameraMode;
		private int m_bIsPAL;
		
		/// <summary>
		/// The event timer polls device events every 600 ms, and the time code timer updates the
		/// position every 20 ms.
		/// </summary>
		private System.Windows.Forms.Timer m_timerEvents;
		private System.Windows.Forms.Timer m_timerTimecode;

		private System.Globalization.NumberFormatInfo m_numberFormat;

		/// <summary>
		/// The overlay created by PopupWaitDialog; CloseWaitDialog does nothing while it is null.
		/// </summary>
		private Window waitDialog;
		
		private HwndSource _hwndSource;

		/// <summary>
		/// Number of setup retries made since the last successful setup or resume, capped by
		/// MAX_RETRY_COUNT.
		/// </summary>
		private int m_nRetryCount;
	}
}
