using System.Drawing;
using System.Windows.Forms;

namespace FloraScreensaver
{
    /// <summary>
    /// A tab control without tab headers; the pages are switched through SelectedIndex.
    /// </summary>
    public class TabControlNoHeaders : TabControl
    {
        public TabControlNoHeaders()
        {
            Appearance = TabAppearance.FlatButtons;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(0, 1);
        }

        protected override void WndProc(ref Message m)
        {
            // TCM_ADJUSTRECT: on Windows the pages take the whole control.
            if (m.Msg == 0x1328 && !DesignMode)
            {
                m.Result = (System.IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }
    }
}
