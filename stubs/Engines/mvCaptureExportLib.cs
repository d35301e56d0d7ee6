// Stand-in for the native capture engine and its camcorder or web camera, which are not in the
// repository. The devices are those that STANDIN_CAPTURE_DEVICES and STANDIN_AUDIO_DEVICES name
// (see README.md); a capture is timed and written as a small file where it was asked for.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace mvCaptureExportLib
{
    public enum _MVCAPTURE_EVENT
    {
        MVC_NONE,
        MVC_DEVICEADDED,
        MVC_DEVICELOST,
        MVC_TAPECONTROLCHANGE,
        MVC_CAPTURECOMPLETE
    }

    public enum _MVCONTROL_STATE
    {
        MVC_UNINITIALIZED,
        MVC_CONTROL_SEEKING,
        MVC_CONTROL_STATUS_FAILED,
        MVC_CONTROL_STOPPED,
        MVC_CONTROL_STATUS_INCOMPLETE,
        MVC_CONTROL_STATE_PAUSE,
        MVC_CONTROL_STATE_PLAY,
        MVC_CONTROL_STATE_STOP,
        MVC_CONTROL_STATUS_FF,
        MVC_CONTROL_STATUS_FF_COMPLETE,
        MVC_CONTROL_STATUS_REW,
        MVC_CONTROL_STATUS_REW_COMPLETE,
        MVC_CONTROL_STATUS_STEPFORWARD,
        MVC_CONTROL_UTRANSPORT_NONE
    }

    public interface MVCapture
    {
        void Cleanup();
        void FastForwardDevice();
        void FastRewindDevice();
        int GetAudioDevicesCount();
        string GetAudioDevicesNames(int nIndex);
        _MVCAPTURE_EVENT GetCaptureEvent();
        string GetClipDurationText(string sFile);
        _MVCONTROL_STATE GetControlMode();
        string GetCurrentDevicePosText();
        void GetDiskSpaceInfo(string sDrive, int nMode, out uint nTotal, out uint nFree);
        string GetFileNameToCapture(string sFile);
        int GetIsPurchased();
        void GetTapeInfo(out int nCameraMode, out int nIsPAL);
        int GetThumbnail(string sThumbFile, string sVideoFile, int nWidth, int nHeight);
        int GetVideoDevicesCount();
        string GetVideoDevicesNames(int nIndex);
        void PauseDevice();
        void PlayDevice();
        void SetupDevice(string sVideoDevice, string sAudioDevice, out int nHasTransport, out int nIsUSB, out int nIsHDV, out int nResult);
        void SetupPreview(uint hWnd, int nLeft, int nTop, int nWidth, int nHeight);
        void ShowAudioDeviceConfig(uint hWnd);
        void ShowVideoDeviceConfig(uint hWnd);
        void StartCapture(string sFile, out int nResult);
        void StepForwardDevice();
        void StepRewindDevice();
        void StopCapture(int nWait);
        void StopDevice();
    }

    /// <summary>
    /// STANDIN_CAPTURE_DEVICES lists the video devices as name=flags, separated by semicolons;
    /// the flags are any of transport, usb, hdv, camera and pal, separated by commas, for
    /// example "Tape camcorder=transport,pal;Web camera=usb". STANDIN_AUDIO_DEVICES lists the
    /// audio devices' names, separated by semicolons.
    /// </summary>
    public class MVCaptureClass : MVCapture
    {
        private readonly Dictionary<string, string[]> m_videoDevices;
        private readonly List<string> m_audioDevices;
        private readonly Queue<_MVCAPTURE_EVENT> m_events = new Queue<_MVCAPTURE_EVENT>();
        private readonly Stopwatch m_capture = new Stopwatch();
        private string[] m_flags;
        private string m_sVideoDevice, m_sAudioDevice, m_sCaptureFile;
        private _MVCONTROL_STATE m_state = _MVCONTROL_STATE.MVC_UNINITIALIZED;

        public MVCaptureClass()
        {
            m_videoDevices = Setting("STANDIN_CAPTURE_DEVICES").Select(entry => entry.Split('='))
                .ToDictionary(pair => pair[0], pair => pair.Length > 1 ? pair[1].Split(',') : new string[0]);
            m_audioDevices = Setting("STANDIN_AUDIO_DEVICES");
        }

        private static List<string> Setting(string sVariable)
        {
            return (Environment.GetEnvironmentVariable(sVariable) ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private int Flag(string sFlag)
        {
            return m_flags != null && m_flags.Contains(sFlag) ? 1 : 0;
        }

        private static string FormatTime(TimeSpan time)
        {
            return string.Format("{0}:{1:D2}:{2:D2}.{3:D2}", (int)time.TotalHours, time.Minutes, time.Seconds, time.Milliseconds / 10);
        }

        public int GetVideoDevicesCount() { return m_videoDevices.Count; }
        public string GetVideoDevicesNames(int nIndex) { return m_videoDevices.Keys.ElementAt(nIndex); }
        public int GetAudioDevicesCount() { return m_audioDevices.Count; }
        public string GetAudioDevicesNames(int nIndex) { return m_audioDevices[nIndex]; }

        /// <summary>A result of 0 means the video device was found and set up.</summary>
        public void SetupDevice(string sVideoDevice, string sAudioDevice, out int nHasTransport, out int nIsUSB, out int nIsHDV, out int nResult)
        {
            nResult = m_videoDevices.TryGetValue(sVideoDevice, out m_flags) ? 0 : 1;
            m_sVideoDevice = nResult == 0 ? sVideoDevice : null;
            m_sAudioDevice = sAudioDevice;
            nHasTransport = Flag("transport");
            nIsUSB = Flag("usb");
            nIsHDV = Flag("hdv");
            if (nResult == 0)
                SetControlMode(nHasTransport > 0 ? _MVCONTROL_STATE.MVC_CONTROL_STATE_STOP : _MVCONTROL_STATE.MVC_CONTROL_UTRANSPORT_NONE);
        }

        public void GetTapeInfo(out int nCameraMode, out int nIsPAL)
        {
            nCameraMode = Flag("camera");
            nIsPAL = Flag("pal");
        }

        /// <summary>A running capture is ended first, as StopCapture ends it.</summary>
        public void Cleanup()
        {
            if (m_capture.IsRunning)
                StopCapture(1);
            m_capture.Reset();
            m_sVideoDevice = null;
            m_flags = null;
            m_state = _MVCONTROL_STATE.MVC_UNINITIALIZED;
        }

        /// <summary>The preview is drawn by the real engine's renderer; this one shows none.</summary>
        public void SetupPreview(uint hWnd, int nLeft, int nTop, int nWidth, int nHeight)
        {
        }

        public void ShowAudioDeviceConfig(uint hWnd)
        {
            System.Windows.Forms.MessageBox.Show(m_sAudioDevice, "Sound Setting");
        }

        public void ShowVideoDeviceConfig(uint hWnd)
        {
            System.Windows.Forms.MessageBox.Show(m_sVideoDevice, "Camcorder Setting");
        }

        private void SetControlMode(_MVCONTROL_STATE state)
        {
            m_state = state;
            m_events.Enqueue(_MVCAPTURE_EVENT.MVC_TAPECONTROLCHANGE);
        }

        private void Transport(_MVCONTROL_STATE state)
        {
            if (Flag("transport") > 0)
                SetControlMode(state);
        }

        // The states name the icon the Play button shows: while the tape plays it shows pause,
        // and while the tape is paused (or stepped a frame back) it shows play.
        public void PlayDevice() { Transport(_MVCONTROL_STATE.MVC_CONTROL_STATE_PAUSE); }
        public void PauseDevice() { Transport(_MVCONTROL_STATE.MVC_CONTROL_STATE_PLAY); }
        public void StopDevice() { Transport(_MVCONTROL_STATE.MVC_CONTROL_STATE_STOP); }
        public void FastForwardDevice() { Transport(_MVCONTROL_STATE.MVC_CONTROL_STATUS_FF); }
        public void FastRewindDevice() { Transport(_MVCONTROL_STATE.MVC_CONTROL_STATUS_REW); }
        public void StepForwardDevice() { Transport(_MVCONTROL_STATE.MVC_CONTROL_STATUS_STEPFORWARD); }
        public void StepRewindDevice() { Transport(_MVCONTROL_STATE.MVC_CONTROL_STATE_PLAY); }

        public _MVCONTROL_STATE GetControlMode() { return m_state; }

        public _MVCAPTURE_EVENT GetCaptureEvent()
        {
            return m_events.Count > 0 ? m_events.Dequeue() : _MVCAPTURE_EVENT.MVC_NONE;
        }

        /// <summary>A result of 0 means the capture started; it needs a device set up.</summary>
        public void StartCapture(string sFile, out int nResult)
        {
            nResult = m_sVideoDevice != null ? 0 : 1;
            if (nResult != 0)
                return;
            m_sCaptureFile = sFile;
            m_capture.Restart();
        }

        /// <summary>Writes the capture file, so it exists when this returns.</summary>
        public void StopCapture(int nWait)
        {
            m_capture.Stop();
            File.WriteAllText(m_sCaptureFile, m_sVideoDevice + " " + FormatTime(m_capture.Elapsed));
        }

        public string GetCurrentDevicePosText() { return FormatTime(m_capture.Elapsed); }

        /// <summary>The duration a capture wrote at the end of its file, so any engine object reads it.</summary>
        public string GetClipDurationText(string sFile)
        {
            return File.Exists(sFile) ? File.ReadAllText(sFile).Split(' ').Last() : "";
        }

        /// <summary>Writes a blank bitmap of the given size; a missing video file gives 0.</summary>
        public int GetThumbnail(string sThumbFile, string sVideoFile, int nWidth, int nHeight)
        {
            if (!File.Exists(sVideoFile))
                return 0;
            using (Bitmap bitmap = new Bitmap(nWidth, nHeight))
            {
                bitmap.Save(sThumbFile, ImageFormat.Bmp);
            }
            return 1;
        }

        /// <summary>
        /// The first name in the file's folder that is free: the file's name without its
        /// trailing number, then with 1, 2 and so on.
        /// </summary>
        public string GetFileNameToCapture(string sFile)
        {
            string sFolder = Path.GetDirectoryName(sFile);
            string sName = Path.GetFileNameWithoutExtension(sFile).TrimEnd("0123456789".ToCharArray());
            string sExtension = Path.GetExtension(sFile);
            string sNext = Path.Combine(sFolder, sName + sExtension);
            for (int i = 1; File.Exists(sNext); i++)
            {
                sNext = Path.Combine(sFolder, sName + i + sExtension);
            }
            return sNext;
        }

        /// <summary>Mode 2 gives megabytes, mode 3 gigabytes.</summary>
        public void GetDiskSpaceInfo(string sDrive, int nMode, out uint nTotal, out uint nFree)
        {
            DriveInfo drive = new DriveInfo(sDrive);
            long nUnit = nMode == 3 ? 1L << 30 : 1L << 20;
            nTotal = (uint)(drive.TotalSize / nUnit);
            nFree = (uint)(drive.AvailableFreeSpace / nUnit);
        }

        /// <summary>A purchase check: this stand-in always answers not purchased.</summary>
        public int GetIsPurchased()
        {
            return 0;
        }
    }
}
