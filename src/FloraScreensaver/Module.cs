using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace FloraScreensaver
{
    /// <summary>
    /// Names, dialogs and helpers shared by the forms.
    /// </summary>
    public static class Module
    {
        public const string ApplicationName = "FloraScreensaver";
        public const string ApplicationTitle = "belbenex Flora";
        public const string ProductWebsite = "http://www.maker.example";
        /// <summary>
        /// Built from ProductWebsite, so both change together; as constants, other assemblies keep
        /// the value they were compiled with.
        /// </summary>
        public const string HelpURL = ProductWebsite + "/help/?app=flora";
        /// <summary>
        /// The theme whose lists, folders and registry keys are used.
        /// </summary>
        public const string ScreensaverTheme = "Themes";

        /// <summary>
        /// Lower case only, because IsImageFile lower-cases the extension before looking it up.
        /// </summary>
        private static readonly string[] ImageExtensions = { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff" };

        public static string ValidImageFilter
        {
            // Gives "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff", one filter entry
            // covering every type.
            get { return "Images|*" + string.Join(";*", ImageExtensions); }
        }

        public static bool IsImageFile(string path)
        {
            // "photo.JPG" matches as ".jpg"; a name without an extension gives "" and so is not an
            // image.
            return Array.IndexOf(ImageExtensions, Path.GetExtension(path).ToLowerInvariant()) >= 0;
        }

        public static void ShowMessage(string text)
        {
            MessageBox.Show(text, ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(Exception ex)
        {
            ShowErrorDialog(ex.Message);
        }

        public static void ShowError(string text, Exception ex)
        {
            ShowErrorDialog(text + Environment.NewLine + Environment.NewLine + ex.Message);
        }

        public static void ShowErrorDialog(string text)
        {
            MessageBox.Show(text, ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowQuestionDialog(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowQuestionDialogWithCancel(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Known colours keep their name, any other colour is written as #AARRGGBB.
        /// </summary>
        public static string ColorToString(Color color)
        {
            // For example, Color.FromArgb(128, 10, 20, 30) is written "#800A141E" and Color.White
            // is written "White".
            return color.IsKnownColor ? color.Name : "#" + color.ToArgb().ToString("X8");
        }

        /// <summary>
        /// Reads what ColorToString writes, and "{Transparent}" as Color.Transparent.
        /// </summary>
        public static Color StringToColor(string text)
        {
            if (text == "{Transparent}")
            {
                return Color.Transparent;
            }
            if (text.StartsWith("#"))
            {
                // HexNumber fills all 32 bits, so "#FFFFFFFF" parses to -1, which FromArgb reads
                // as opaque white.
                return Color.FromArgb(int.Parse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            }
            // An unknown name does not throw here; it gives a colour with an ARGB value of 0.
            return Color.FromName(text);
        }
    }
}
