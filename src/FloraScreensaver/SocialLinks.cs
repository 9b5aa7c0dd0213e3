using System;
using System.Diagnostics;

namespace FloraScreensaver
{
    /// <summary>
    /// Shares the product's website on a social network, or recommends it by mail.
    /// </summary>
    public static class SocialLinks
    {
        /// <summary>
        /// Percent-encodes ':' and '/' so the whole address travels as one query value of each
        /// share link.
        /// </summary>
        private static readonly string Website = Uri.EscapeDataString(Module.ProductWebsite);

        public static void OpenFacebook()
        {
            Process.Start("https://www.facebook.com/sharer/sharer.php?u=" + Website);
        }

        public static void OpenTwitter()
        {
            Process.Start("https://twitter.com/intent/tweet?url=" + Website);
        }

        public static void OpenGooglePlus()
        {
            Process.Start("https://plus.google.com/share?url=" + Website);
        }

        public static void OpenLinkedIn()
        {
            Process.Start("https://www.linkedin.com/shareArticle?mini=true&url=" + Website);
        }

        public static void SendMail()
        {
            // Subject and body are escaped separately, because an unescaped '&' or space in the
            // text would break the mailto query.
            Process.Start("mailto:?subject=" + Uri.EscapeDataString(Module.ApplicationTitle)
                + "&body=" + Uri.EscapeDataString("I recommend " + Module.ApplicationTitle + ": " + Module.ProductWebsite));
        }
    }
}
