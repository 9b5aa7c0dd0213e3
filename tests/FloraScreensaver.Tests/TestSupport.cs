using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FloraScreensaver.Properties;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FloraScreensaver.Tests
{
    /// <summary>
    /// Points the user's settings, data and Mono's registry at a temporary folder, with the
    /// installed default list registered and its pictures laid as the installer stand-in does,
    /// and starts each test with an empty user list and default settings.
    /// </summary>
    internal static class TestSupport
    {
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "flora-tests-" + Guid.NewGuid().ToString("N"));

        static TestSupport()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            string install = Directory.CreateDirectory(Path.Combine(Root, "install")).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"), Path.Combine(install, "config.xml"));
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Themes").SetValue("InstallPath", install);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\Syveto B\Themes").SetValue("DefaultContentFolder", install);
            frmMain.ImageFolder = Path.Combine(Root, "images");
            Picture("flora1.png", folder: "images");
            Picture("flora2.png", folder: "images");
        }

        internal static void Reset()
        {
            DataSet empty = new DataSet();
            empty.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"));
            empty.Clear();
            Directory.CreateDirectory(Path.GetDirectoryName(frmMain.ConfigPath));
            empty.WriteXml(frmMain.ConfigPath, XmlWriteMode.WriteSchema);
            Settings.Default.Reset();
            AppShell.SlideshowSettings.ResetCache();
            MediaItem.SelectedControl = null;
        }

        /// <summary>
        /// Writes a picture of the given size and colour into a new folder of the temporary root.
        /// </summary>
        internal static string Picture(string name, int width = 40, int height = 30, string folder = null)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Root, folder ?? Guid.NewGuid().ToString("N"))).FullName;
            string path = Path.Combine(dir, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Green);
                }
                bitmap.Save(path, name.EndsWith(".gif") ? ImageFormat.Gif : ImageFormat.Png);
            }
            return path;
        }

        internal static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        internal static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        internal static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        /// <summary>
        /// Runs open; the first new window it shows is handed to answer, and its texts (with a
        /// message box's message) are returned.
        /// </summary>
        internal static string Answer(Action open, Action<Form> answer)
        {
            string texts = null;
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible);
                    if (dialog != null)
                    {
                        timer.Stop();
                        // Mono's message box keeps its text in a field of its own.
                        FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts = string.Join("\n", Controls(dialog).Select(c => c.Text)) + "\n" + (message == null ? "" : message.GetValue(dialog));
                        answer(dialog);
                    }
                };
                timer.Start();
                open();
            }
            return texts;
        }

        /// <summary>
        /// Clicks the button whose text is the given one in the next window open shows.
        /// </summary>
        internal static string Click(string button, Action open)
        {
            return Answer(open, dialog => Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        internal static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child))
                {
                    yield return grandchild;
                }
            }
        }
    }
}
