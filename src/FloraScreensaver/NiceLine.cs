using System.Drawing;
using System.Windows.Forms;

namespace FloraScreensaver
{
    /// <summary>
    /// A thin horizontal separator across the control's width.
    /// </summary>
    public class NiceLine : Control
    {
        public NiceLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int y = Height / 2;
            // A dark line with a light one just below it. Below a height of 2, the light line
            // falls outside the control.
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, Width, y + 1);
        }
    }
}
