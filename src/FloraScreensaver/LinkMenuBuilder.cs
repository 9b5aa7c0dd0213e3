using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FloraScreensaver
{
    /// <summary>
    /// Fills the Links menu with the product's addresses.
    /// </summary>
    public class LinkMenuBuilder
    {
        public void PopulateMenu(ToolStripMenuItem menu)
        {
            AddLink(menu, "Website", Module.ProductWebsite);
            AddLink(menu, "Online help", Module.HelpURL);
            AddLink(menu, "Contact", Module.ProductWebsite + "/contact/?app=flora");
        }

        private static void AddLink(ToolStripMenuItem menu, string text, string address)
        {
            ToolStripItem item = menu.DropDownItems.Add(text);
            // Each call has its own address parameter, so every item's handler opens the address
            // it was added with.
            item.Click += delegate(object sender, EventArgs e) { Process.Start(address); };
        }
    }
}
