// Stand-in for the Cyotek FontComboBox control, which no package registry serves: a combo box
// listing the installed font family names.
using System.Drawing;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    public class FontComboBox : ComboBox
    {
        public void LoadFontFamilies()
        {
            foreach (FontFamily family in FontFamily.Families)
            {
                Items.Add(family.Name);
            }
        }
    }
}
