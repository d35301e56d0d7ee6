/*
 * Checks the client size UpgradeWinForm2 gets when built for HD_OUTPUT under the nl-NL UI culture.
 */
using System.Drawing;
using System.Globalization;
using System.Threading;
using ImportCamcorderDll;
using Xunit;

namespace Addons.Tests
{
    public class UpgradeWinForm2Tests
    {
        [Fact]
        public void SizesItselfForItsTypeAndCultureWithTheMarginForNoBrowserVersion()
        {
            // The UI culture is set on the thread and restored in finally, so later code on this
            // thread keeps its culture.
            CultureInfo previous = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl-NL");
            try
            {
                using (UpgradeWinForm2 form = new UpgradeWinForm2(TYPE_OF_HTML.HD_OUTPUT))
                {
                    // 528 x 174 for nl-NL, and 32 more each way since this machine has no browser version.
                    Assert.Equal(new Size(560, 206), form.ClientSize);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = previous;
            }
        }
    }
}
