using System.Resources;

namespace FloraScreensaver
{
    /// <summary>
    /// Looks texts up in Strings.resx for the current UI culture; a text with no entry comes back
    /// as it is.
    /// </summary>
    public static class Localizer
    {
        private static readonly ResourceManager Strings = new ResourceManager("FloraScreensaver.Strings", typeof(Localizer).Assembly);

        public static string GetString(string key)
        {
            return GetResString(key);
        }

        public static string GetResString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return Strings.GetString(text) ?? text;
        }
    }
}
