using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FloraScreensaver.Properties;
using Xunit;

namespace FloraScreensaver.Tests
{
    public class UpdateAndRecentTests
    {
        public UpdateAndRecentTests()
        {
            TestSupport.Reset();
        }

        private static string Check(string publishedVersion, string button)
        {
            // A new name each call keeps the null case from finding a file written by an earlier
            // call.
            string file = Path.Combine(TestSupport.Root, Guid.NewGuid().ToString("N") + ".txt");
            if (publishedVersion != null)
            {
                File.WriteAllText(file, publishedVersion + "\n");
            }
            // A file URI makes the check read the local file as the published version.
            Settings.Default["UpdateURL"] = new Uri(file).AbsoluteUri;
            return TestSupport.Click(button, () => UpdateHelper.CheckVersion(false));
        }

        [Fact]
        public void UpdateCheckComparesVersionsAndTellsAFailedDownload()
        {
            Assert.Contains("up to date", Check("1.0", "OK"));
            Assert.Contains("up to date", Check("1.0.0.0", "OK"));
            // No declines the offered update.
            Assert.Contains("Version 1.0.1 is available", Check("1.0.1", "No"));
            Assert.Contains("Version 2.0 is available", Check("2.0", "No"));
            // A missing file and unparsable text are both reported as a failed check.
            Assert.Contains("update check failed", Check(null, "OK"));
            Assert.Contains("update check failed", Check("not a version", "OK"));
        }

        [Fact]
        public void RecentListPutsNewestFirstWithoutDuplicatesAndKeepsTen()
        {
            frmSettings form = new frmSettings();
            RecentFilesHelper helper = new RecentFilesHelper();
            helper.frmSettings = form;
            for (int i = 0; i < 12; i++)
            {
                helper.AddRecentFile("/p/" + i);
            }
            // Re-adding /p/5 moves it to the front without a second entry; with ten kept, /p/0 and
            // /p/1 fall off.
            helper.AddRecentFile("/p/5");
            string[] shown = form.mnuRecentFiles.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
            Assert.Equal(new[] { "/p/5", "/p/11", "/p/10", "/p/9", "/p/8", "/p/7", "/p/6", "/p/4", "/p/3", "/p/2" }, shown);
            Assert.Empty(form.mnuRecentFolders.DropDownItems);

            // Refilling the menu rebuilds it rather than appending, so it still holds ten items.
            helper.FillMenuRecentFile();
            Assert.Equal(10, form.mnuRecentFiles.DropDownItems.Count);
            form.Dispose();
        }
    }
}
