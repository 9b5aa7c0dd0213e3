using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using FloraScreensaver.Properties;

namespace FloraScreensaver
{
    /// <summary>
    /// Compares the version published at Settings.Default.UpdateURL with the running one.
    /// </summary>
    public static class UpdateHelper
    {
        /// <summary>
        /// Tells the user whether a newer version exists and offers the website. When silent, only
        /// a newer version is told.
        /// </summary>
        public static void CheckVersion(bool silent)
        {
            Version running = Assembly.GetExecutingAssembly().GetName().Version;
            Version published;
            try
            {
                using (WebClient client = new WebClient())
                {
                    published = new Version(client.DownloadString(Settings.Default.UpdateURL).Trim());
                }
            }
            catch (Exception ex)
            {
                if (!silent)
                {
                    Module.ShowError("The update check failed.", ex);
                }
                return;
            }

            if (published > running)
            {
                if (Module.ShowQuestionDialog("Version " + published + " is available (you have " + running + "). Open the website?", Module.ApplicationTitle) == DialogResult.Yes)
                {
                    Process.Start(Module.ProductWebsite);
                }
            }
            else if (!silent)
            {
                Module.ShowMessage(Module.ApplicationTitle + " " + running + " is up to date.");
            }
        }
    }
}
