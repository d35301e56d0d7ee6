using System;
using System.Runtime.CompilerServices;
using ImportCamcorderDll;

namespace Host
{
    /// <summary>
    /// The shortest host for the parts. "Host.exe upgrade TYPE" shows the upgrade window; this
    /// path touches no WPF type, so it runs where WPF does not. Otherwise the export dialog opens,
    /// and the files named on the command line are what a device tab exports.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "upgrade")
            {
                TYPE_OF_HTML type = (TYPE_OF_HTML)Enum.Parse(typeof(TYPE_OF_HTML), args[1]);
                CSLogger.Utils.ShowWinForm(new UpgradeWinForm2(type), null);
                return;
            }
            RunDialog(args);
        }

        /// <summary>Kept out of Main, so that Main loads no WPF type where WPF is missing.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunDialog(string[] args)
        {
            HostDialog.Run(args);
        }
    }
}
