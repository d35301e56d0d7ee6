using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System;

namespace ExportWebTabDll
{
    /// <summary>
    /// Property wrapper for the data transfer to and from the web tab engine
    /// </summary>

    public class SourceInfo : INotifyPropertyChanged      // string filename, long size, int height, boolean isVideo
    {
        /* 4 level of parameters 
         * 
         * 1) disply : Make a data binding to UI list, 
         *      a) string StrFileSize | string StrSourceName | BitMapImage ThumbImg
         *      
         * 2) deliver to src_list :
         *      b) string m_sSourcePath | long llSizeDur |  bool bIsVideo | bool bSelected | bool bBurnt | int nRotation
         *      
         * 3) container double entering src_list
         *      b) int m_lHeight_TVSystem
         *      
         * 4) data from file system
         *      c) long m_lngFileSize
         * 
        */

        private const int m_thumbDecodePixelWidth = 160;

        private string m_sSourceName;       // for display 09/09/10
        private string m_sSourcePath;       // for display
        private string m_FileSize;          // for display 09/09/10

        private long m_llSizeDur;           // has lengh if its a video and size if its a picture
        private int m_lHeight_TVSystem;     // for video it represents the Height while for picture it represents the TvSystem
        private int m_nRotation;
        private bool m_bIsVideo;
        private bool m_bSelected;
        private bool m_bBurnt;
        private long m_lngFileSize;         // get file size by file system

        private BitmapImage m_thumbImg;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #region properties

        public string StrSourceName
        {
            get { return m_sSourceName; }
            set { m_sSourceName = value; }
        }

        public string StrSourcePath
        {
            get { return m_sSourcePath; }
            // Each assignment rebuilds the thumbnail. The path must be absolute, because new Uri
            // throws on a relative one.
            set
            {
                m_sSourcePath = value;

                BitmapImage bi = new BitmapImage();
                // BitmapImage.UriSource must be in a BeginInit/EndInit block.
                bi.BeginInit();
                bi.UriSource = new Uri(m_sSourcePath);

                // To save significant application memory, set the DecodePixelWidth or
                // DecodePixelHeight of the BitmapImage value of the image source to the desired
                // height or width of the rendered image. If you don't do this, the application will
                // cache the image as though it were rendered as its normal size rather then just
                // the size that is displayed.
                // Note: In order to preserve aspect ratio, set DecodePixelWidth
                // or DecodePixelHeight but not both.
                bi.DecodePixelWidth = m_thumbDecodePixelWidth;
                
                // To prevent files from remaining locked (visible, e.g., in Explorer) after loading
                // http://forums.microsoft.com/MSDN/ShowPost.aspx?PostID=1373692&SiteID=1
                bi.CacheOption = BitmapCacheOption.OnLoad;
                // Decoding is deferred until the image is first used, so a missing or unreadable
                // file surfaces then rather than in this setter.
                bi.CreateOptions = BitmapCreateOptions.DelayCreation; // speed up image loading (DecodePixelWidth jump to nearest scale': BitmapImage (2449x2449) ==> BitmapImage (200x200)
                
                bi.EndInit();

                ThumbImg = bi; 
                OnPropertyChanged("StrSourcePath");
            }
        }

        public long LlSizeDur
        {
            get { return m_llSizeDur; }
            set { m_llSizeDur = value; }
        }

        public int LHeight_TVSystem
        {
            get { return m_lHeight_TVSystem; }
            set { m_lHeight_TVSystem = value; }
        }

        public int NRotation
        {
            get { return m_nRotation; }
            set { m_nRotation = value; }
        }

        public bool BIsVideo
        {
            get { return m_bIsVideo; }
            set { m_bIsVideo = value; }
        }

        public bool BSelected
        {
            get { return m_bSelected; }
            set { m_bSelected = value; }
        }

        public bool BBurnt
        {
            get { return m_bBurnt; }
            set { m_bBurnt = value; }
        }

        public long LngFileSize
        {
            get { return m_lngFileSize; }
            set { m_lngFileSize = value; }
        }

        public string StrFileSize
        {
            get { return m_FileSize; }
            set { m_FileSize = value; }
        }

        public BitmapImage ThumbImg
        {
            get { return m_thumbImg; }
            set 
            { 
                m_thumbImg = value;
                OnPropertyChanged("ThumbImg");
            }
        }

        #endregion

        /// <summary> Constructor setting basic params </summary>
        public SourceInfo(string sSourceName, string sSourcePath, long llSizeDur, int lHeight_TVSystem, int nRotation, bool bIsVideo, bool bSelected, bool bBurnt)
        {
            StrSourceName      = sSourceName;
            // Assigning through the property means the constructor also builds the thumbnail.
            StrSourcePath      = sSourcePath ;
            LlSizeDur          = llSizeDur;
            LHeight_TVSystem   = lHeight_TVSystem;
            NRotation          = nRotation;
            BIsVideo           = bIsVideo;
            BSelected          = bSelected;
            BBurnt             = bBurnt;

            // Get file info by File System
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(sSourcePath);
            // Only FileNotFoundException is caught, and -1 then marks the size as unknown. That
            // value falls into the KB branch of GetSpaceAmtStr.
            try
            {
                LngFileSize = fileInfo.Length;
            }
            catch (FileNotFoundException) // this exception occur when cut off an removable device
            {
                LngFileSize = -1;
            }
            StrFileSize = GetSpaceAmtStr(LngFileSize);

        } // end of constructor


        /// <summary>
        /// Uses binary units. 3,221,225,472 bytes gives "3.0 GB", 1,572,864 gives "1.50 MB" and 512
        /// gives "0.50 KB". GB text is formatted with the current culture and one decimal. MB and
        /// KB use a fresh invariant NumberFormatInfo with two decimals, so their separator is
        /// always ".".
        /// </summary>
        private string GetSpaceAmtStr(long nMediaCapacity)
        {
            NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
            nfi.NumberDecimalDigits = 2;

            if (nMediaCapacity >= 1 << 30)
            {
                double f = (double)nMediaCapacity / (1 << 30);
                string fstr = string.Format("{0:0.0}", f);

                fstr += " GB";
                return fstr;
            }
            else if (nMediaCapacity >= 1 << 20)
            {
                double f = (double)nMediaCapacity / (1 << 20);
                string fstr = f.ToString("f", nfi);

                fstr += " MB";
                return fstr;
            }
            else
            {
                double f = (double)nMediaCapacity / (1 << 10);
                string fstr = f.ToString("f", nfi);

                fstr += " KB";
                return fstr;
            }
        }


    }
}
