using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using AppShell;
using FloraScreensaver.Properties;

namespace FloraScreensaver
{
    /// <summary>
    /// The languages offered in the Language menu, one per flag, and the start-up choice of the
    /// UI culture. No language packs ship, so every language shows the neutral English texts.
    /// </summary>
    public static class frmLanguage
    {
        /// <summary>
        /// These are parallel lists: index i of LangCodes, LangDesc and LangImg is one language.
        /// Add, remove or move entries in all three together.
        /// </summary>
        public static List<string> LangCodes = new List<string> {
            "en", "de", "sq", "be", "bg", "zh-CN", "hr", "cs", "da", "et", "fi", "fr", "ka", "el", "hu", "is", "hi", "id", "fa", "ga", "he", "it", "ja", "sw",
            "lv", "lt", "nl", "nb", "ur", "fil", "pl", "pt", "ro", "ru", "ar", "sr", "sk", "sl", "af", "ko", "es", "sv", "zh-TW", "th", "tr", "uk", "vi" };

        /// <summary>
        /// Same length and order as LangCodes, with 47 entries each.
        /// </summary>
        public static List<string> LangDesc = new List<string> {
            "English", "German", "Albanian", "Belarusian", "Bulgarian", "Chinese (Simplified)", "Croatian", "Czech", "Danish", "Estonian", "Finnish", "French",
            "Georgian", "Greek", "Hungarian", "Icelandic", "Hindi", "Indonesian", "Persian", "Irish", "Hebrew", "Italian", "Japanese", "Swahili", "Latvian",
            "Lithuanian", "Dutch", "Norwegian", "Urdu", "Filipino", "Polish", "Portuguese", "Romanian", "Russian", "Arabic", "Serbian", "Slovak", "Slovenian",
            "Afrikaans", "Korean", "Spanish", "Swedish", "Chinese (Traditional)", "Thai", "Turkish", "Ukrainian", "Vietnamese" };

        /// <summary>
        /// Here a flag stands for a language, e.g. Kenya's for Swahili. Only its position ties it
        /// to a code.
        /// </summary>
        public static List<Image> LangImg = new List<Image> {
            FlagImages.flag_great_britain, FlagImages.flag_germany, FlagImages.flag_albania, FlagImages.flag_belarus, FlagImages.flag_bulgaria,
            FlagImages.flag_china, FlagImages.flag_croatia, FlagImages.flag_czech_republic, FlagImages.flag_denmark, FlagImages.flag_estonia,
            FlagImages.flag_finland, FlagImages.flag_france, FlagImages.flag_georgia, FlagImages.flag_greece, FlagImages.flag_hungary,
            FlagImages.flag_iceland, FlagImages.flag_india, FlagImages.flag_indonesia, FlagImages.flag_iran, FlagImages.flag_ireland,
            FlagImages.flag_israel, FlagImages.flag_italy, FlagImages.flag_japan, FlagImages.flag_kenya, FlagImages.flag_latvia,
            FlagImages.flag_lithuania, FlagImages.flag_netherlands, FlagImages.flag_norway, FlagImages.flag_pakistan, FlagImages.flag_philippines,
            FlagImages.flag_poland, FlagImages.flag_portugal, FlagImages.flag_romania, FlagImages.flag_russia, FlagImages.flag_saudi_arabia,
            FlagImages.flag_serbia_montenegro, FlagImages.flag_slovakia, FlagImages.flag_slovenia, FlagImages.flag_south_africa,
            FlagImages.flag_south_korea, FlagImages.flag_spain, FlagImages.flag_sweden, FlagImages.flag_taiwan, FlagImages.flag_thailand,
            FlagImages.flag_turkey, FlagImages.flag_ukraine, FlagImages.flag_vietnam };

        /// <summary>
        /// Applies Settings.Default.Language to this thread; an empty setting keeps the system's
        /// language.
        /// </summary>
        public static void SetLanguage()
        {
            string language = Settings.Default.Language;
            // An unknown code makes the CultureInfo constructor throw CultureNotFoundException.
            CultureInfo culture = language == string.Empty ? CultureInfo.InstalledUICulture : new CultureInfo(language);
            // Only the calling thread changes; other threads keep their own cultures.
            Thread.CurrentThread.CurrentUICulture = culture;
            // Formatting needs a specific culture. A neutral "de" stays the UI culture but becomes
            // "de-DE" here.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture.Name);
        }
    }
}
