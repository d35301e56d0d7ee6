using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Forms;

namespace CSLogger
{
    public static class Utils
    {
        public const Double WIDE_ASPECT_RATIO = 16.0 / 9.0; // 1.77777777777;
        public const Double NORMAL_ASPECT_RATIO = 4.0 / 3.0; // 1.33333333333;
        public const Double STANDARD_DPI = 96.0;
        public const Double POINTS_PER_INCH = 72.0;
        /// <summary>
        /// Both caption bases share the height 349.2, and their widths follow the aspect ratios:
        /// 349.2 × 4/3 = 465.6 and 349.2 × 16/9 = 620.8.
        /// </summary>
        public const Double CAPTION_4_3_BASEWIDTH = 465.6;
        public const Double CAPTION_4_3_BASEHEIGHT = 349.2;
        public const Double CAPTION_16_9_BASEWIDTH = 620.8;
        public const Double CAPTION_16_9_BASEHEIGHT = 349.2;

        #region Debug
        /// <summary>
        /// Debug logging is on only while this folder exists. MVLOG and ClearLog check for it
        /// before doing anything.
        /// </summary>
        const string MVDEBUG_FOLDER = "C:/talmedorDebug";//It means the folder use to record debug file.
        #endregion

        public static void ShowWinForm(System.Windows.Forms.Form winForm, System.Windows.Forms.IWin32Window parentWin)
        {
            // Modal: the call blocks until the form closes, with parentWin as its owner.
            winForm.ShowDialog(parentWin);
        }

        public static bool CompareFiles(string file1, string file2)
        {
            // Identical path strings count as equal without opening either file. An empty path
            // never matches a different path.
            if (file1 == file2)
                return true;
            if (file1 == "" || file2 == "")
                return false;
            System.IO.FileStream fs1;
            System.IO.FileStream fs2;
            int iFile1, iFile2;
            
            // open file 1
            try
            {
                fs1 = new System.IO.FileStream(file1, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            }
            catch(Exception)
            {
                return false;
            }
            // open file 2
            try
            {
                fs2 = new System.IO.FileStream(file2, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            }
            catch(Exception)
            {
                fs1.Close();
                return false;
            }
            // check if null
            if (fs1 == null || fs2 == null)
                return false;
            // check first whether real file length is different. if so, absolutely
            // the two files are different 
            if(fs1.Length != fs2.Length)
            {
                fs1.Close();
                fs2.Close();
                return false;
            }

            // now compare the files
            do
            {
                // Read one byte from each file.
                iFile1 = fs1.ReadByte();
                iFile2 = fs2.ReadByte();
            } while ((iFile1 == iFile2) && (iFile1 != -1));

            // With equal lengths both streams reach end of file (-1) together. The loop therefore
            // stops at the first differing byte or with both at -1, and two empty files compare
            // equal.
            fs1.Close();
            fs2.Close();
            return ((iFile1 - iFile2) == 0);
        }

        public static Color GetColorFromHex(uint colorCode)
        {
          // The top byte of colorCode is ignored and the result is opaque. Each byte cast keeps
          // the low 8 bits of its shift, so 0x80336699 gives R 0x33, G 0x66, B 0x99 and A 255.
          return Color.FromRgb((byte)(colorCode >> 16), (byte)(colorCode >> 8), (byte)colorCode);
        }

        public static uint GetHexFromColor(Color color)
        {
          // Alpha goes into the top byte, so an opaque colour gives 0xFFRRGGBB. Passing that back
          // to GetColorFromHex restores R, G and B.
          return ((uint)color.A << 24) | ((uint)color.R << 16) | ((uint)color.G << 8) | (uint)color.B;
        }

        public static System.Windows.Point GetDPI(System.Windows.Media.Visual visual)
        {
            // 120 is returned when the visual has no presentation source, for example before its
            // window is shown.
            System.Windows.Point retVal = new System.Windows.Point(120, 120);
            PresentationSource source = PresentationSource.FromVisual(visual);
            if (source == null)
                return retVal;
            System.Windows.Media.CompositionTarget ct = source.CompositionTarget;
            System.Windows.Media.Matrix m = ct.TransformToDevice;
            System.Windows.Media.MatrixTransform dpiTransform = new System.Windows.Media.MatrixTransform(m);
            // get zero first
            System.Windows.Point zeroTransform = new System.Windows.Point(0, 0);
            zeroTransform = dpiTransform.Transform(zeroTransform);
            // get standard dpi
            System.Windows.Point stdTransform = new System.Windows.Point(STANDARD_DPI, STANDARD_DPI);
            stdTransform = dpiTransform.Transform(stdTransform);
            // calculate 
            retVal.X = stdTransform.X - zeroTransform.X;
            retVal.Y = stdTransform.Y - zeroTransform.Y;
            return retVal;
        }

        /// <summary>
        /// Uses only the Seconds component (0-59) plus milliseconds, rounded half away from zero,
        /// so the result runs from 0 to 60. For example, 59.5 s gives 60.
        /// </summary>
        public static int RoundTimeSpanSecond(TimeSpan timespan)
        {
            // the duration is calculated based on second
            double fSeconds = (double)timespan.Seconds + (double)timespan.Milliseconds / 1000f;
            int nTSecond = (int)(Math.Round(fSeconds, MidpointRounding.AwayFromZero));
            return nTSecond;
        }

        public static string FormatDuration(TimeSpan timespan)
        {
            int nTSecond = Utils.RoundTimeSpanSecond(timespan);
            int nMinutes = timespan.Minutes;
            int nHours = timespan.Hours;
            // Carries a rounded-up 60 into the minutes and hours: 0:59:59.6 becomes 1:00:00 and
            // prints "01:00:00".
            if (nTSecond >= 60)
            {
                nTSecond -= 60;
                nMinutes++;
                if (nMinutes >= 60)
                {
                    nMinutes -= 60;
                    nHours++;
                }
            }
            TimeSpan tStandard = new TimeSpan(1, 0, 0);
            TimeSpan tTS = new TimeSpan(nHours, nMinutes, nTSecond);

            // Under one hour only minutes and seconds are printed, e.g. 4 min 7.5 s gives "04:08".
            if (tTS.CompareTo(tStandard) < 0)
                return string.Format("{0:D2}:{1:D2}", nMinutes, nTSecond);
            else
                return string.Format("{0:D2}:{1:D2}:{2:D2}", nHours, nMinutes, nTSecond);
        }

        #region Debug
        public static void MVLOG()
        {

            if (!(System.IO.Directory.Exists(MVDEBUG_FOLDER)))
            {
                return;
            }
            DateTime time = DateTime.Now;
            string current = String.Format("{0}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                               time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);

            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
            // Frame 1 is the method that called MVLOG. Its file name is null without debug
            // symbols, which leaves the file column empty.
            System.Diagnostics.StackFrame sf = st.GetFrame(1);
            string filename = sf.GetFileName();
            string file;
            if (filename != null)
            {
                file = filename.Substring(filename.LastIndexOf("\\") + 1) + "(" + sf.GetFileLineNumber().ToString() + ")";
            }
            else
            {
                file = "";
            }

            string funcname = sf.GetMethod().Name;

            // This overload writes only to the console. The message overload appends to cslog.txt
            // instead.
            Console.WriteLine("{0}\t{1,-35}\t{2}", current, file, funcname);

           
        }

        public static void MVLOG(object msg)
        {
            if (!(System.IO.Directory.Exists(MVDEBUG_FOLDER)))
            {
                return;
            }
            DateTime time = DateTime.Now;
            string current = String.Format("{0}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);

            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
            System.Diagnostics.StackFrame sf = st.GetFrame(1);
            string filename = sf.GetFileName();
            string file;
            if (filename != null)
            {
                file = filename.Substring(filename.LastIndexOf("\\") + 1) + "(" + sf.GetFileLineNumber().ToString() + ")";
            }
            else
            {
                file = "";
            }

            string funcname = sf.GetMethod().Name;

            // The log file is opened and closed on every call, so each line reaches disk before
            // the method returns.
            System.IO.StreamWriter wStream = System.IO.File.AppendText(MVDEBUG_FOLDER + "/cslog" + ".txt");

            wStream.WriteLine("{0}\t{1,-35}\t{2}\t{3}", current, file, funcname, msg);
            wStream.Close();
            return;
        }

        public static void ClearLog()
        {
            if (!(System.IO.Directory.Exists(MVDEBUG_FOLDER)))
            {
                return;
            }
            // Empties the log file rather than deleting it.
            System.IO.File.WriteAllText(MVDEBUG_FOLDER + "/cslog" + ".txt", "");
        }
        #endregion
    }
}
