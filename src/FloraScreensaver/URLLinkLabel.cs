using System.Diagnostics;
using System.Windows.Forms;

namespace FloraScreensaver
{
    /// <summary>
    /// A link label that opens the address in its Text, unless its form handles LinkClicked.
    /// </summary>
    public class URLLinkLabel : LinkLabel
    {
        public new event LinkLabelLinkClickedEventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            if (LinkClicked != null)
            {
                LinkClicked(this, e);
            }
            else
            {
                Process.Start(Text);
            }
        }
    }
}
