/*
 * Exercises CSLogger's Utils: CompareFiles on files in a fresh temporary folder, and
 * FormatDuration on how it rounds the fractional second.
 */
using System;
using System.IO;
using CSLogger;
using Xunit;

namespace Addons.Tests
{
    public class CSLoggerUtilsTests
    {
        [Fact]
        public void CompareFilesTellsEqualFromDifferentOrMissingFiles()
        {
            // A GUID-named folder keeps this run apart from others; it is removed at the end only
            // when every assertion passes.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "a"), b = Path.Combine(dir, "b"), c = Path.Combine(dir, "c"), d = Path.Combine(dir, "d");
            File.WriteAllText(a, "abcd");
            File.WriteAllText(b, "abcd");
            File.WriteAllText(c, "abce");
            // c differs from a in its last byte and d only by one extra byte, so both a content
            // mismatch and a length mismatch are covered.
            File.WriteAllText(d, "abcde");

            Assert.True(Utils.CompareFiles(a, b));
            Assert.False(Utils.CompareFiles(a, c));
            Assert.False(Utils.CompareFiles(a, d));
            Assert.False(Utils.CompareFiles(a, Path.Combine(dir, "missing")));
            // One file under two path strings, and a file another writer holds open.
            Assert.True(Utils.CompareFiles(a, Path.Combine(dir, ".", "a")));
            using (new FileStream(b, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                Assert.True(Utils.CompareFiles(a, b));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FormatDurationShowsMinutesUnderAnHourAndCarriesTheRoundedSecond()
        {
            Assert.Equal("04:08", Utils.FormatDuration(new TimeSpan(0, 0, 4, 7, 500)));
            // 4:07.5 rounds up to 04:08, while 59:59.6 rounds up to a full hour and so switches to
            // the hours form.
            Assert.Equal("01:00:00", Utils.FormatDuration(new TimeSpan(0, 0, 59, 59, 600)));
        }
    }
}
