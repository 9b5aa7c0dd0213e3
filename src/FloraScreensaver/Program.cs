using System;
using System.Drawing;
using System.Windows.Forms;

namespace FloraScreensaver
{
    static class Program
    {
        /// <summary>
        /// Takes the screen saver arguments: /s the slideshow, /p &lt;handle&gt; the preview, /c
        /// (or nothing) the settings.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            frmLanguage.SetLanguage();
            // Windows shows a failed handler's error and goes on; Mono would end the program.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { Module.ShowError(e.Exception); };
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string mode = args.Length > 0 ? args[0].ToLowerInvariant() : "/c";
            string value = args.Length > 1 ? args[1] : null;
            int colon = mode.IndexOf(':');
            if (colon >= 0)
            {
                value = mode.Substring(colon + 1);
                mode = mode.Substring(0, colon);
            }

            if (mode == "/s")
            {
                frmMain.ScreenCount = Screen.AllScreens.Length;
                foreach (Screen screen in Screen.AllScreens)
                {
                    new frmMain(screen.Bounds).Show();
                }
                Application.Run();
                // Mono's Application.Exit closes no form, so frmMain_FormClosed may not have saved.
                Properties.Settings.Default.Save();
            }
            else if (mode == "/p")
            {
                Application.Run(new frmMain(new IntPtr(long.Parse(value))));
            }
            else
            {
                // Shown modally: OK and Cancel close it by setting DialogResult.
                new frmSettings().ShowDialog();
            }
        }
    }
}
