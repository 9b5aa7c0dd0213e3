using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FloraScreensaver.Properties;

namespace FloraScreensaver
{
    /// <summary>
    /// Keeps the recently added files and folders in the settings and lists them in the File
    /// menu, newest first.
    /// </summary>
    public class RecentFilesHelper
    {
        private const int MaxEntries = 10;
        /// <summary>
        /// Windows paths cannot contain '|', so it can join the entries in one setting string.
        /// </summary>
        private const char Separator = '|';

        /// <summary>
        /// Must be set before any Fill or Add method runs, because they use its menus.
        /// </summary>
        public frmSettings frmSettings;

        public void FillMenuRecentFile()
        {
            FillMenu(frmSettings.mnuRecentFiles, Settings.Default.RecentFiles);
        }

        public void FillMenuRecentFolder()
        {
            FillMenu(frmSettings.mnuRecentFolders, Settings.Default.RecentFolders);
        }

        public void AddRecentFile(string path)
        {
            Settings.Default.RecentFiles = AddEntry(Settings.Default.RecentFiles, path);
            Settings.Default.Save();
            // Rebuilt from the updated setting, so the menu shows the new order at once.
            FillMenuRecentFile();
        }

        public void AddRecentFolder(string path)
        {
            Settings.Default.RecentFolders = AddEntry(Settings.Default.RecentFolders, path);
            Settings.Default.Save();
            FillMenuRecentFolder();
        }

        private static List<string> Entries(string stored)
        {
            // RemoveEmptyEntries turns an empty setting into an empty list, not into one blank
            // entry.
            return new List<string>(stored.Split(new char[] { Separator }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Puts the path first, drops an earlier copy of it and keeps at most MaxEntries.
        /// </summary>
        private static string AddEntry(string stored, string path)
        {
            List<string> entries = Entries(stored);
            // Matching ignores case, so "C:\A" and "c:\a" stay one entry, spelled as it was added
            // last.
            entries.RemoveAll(entry => string.Equals(entry, path, StringComparison.OrdinalIgnoreCase));
            entries.Insert(0, path);
            if (entries.Count > MaxEntries)
            {
                // With 11 entries after the insert, the entry at index 10 (the oldest) is dropped.
                entries.RemoveRange(MaxEntries, entries.Count - MaxEntries);
            }
            return string.Join(Separator.ToString(), entries.ToArray());
        }

        private static void FillMenu(ToolStripMenuItem menu, string stored)
        {
            menu.DropDownItems.Clear();
            foreach (string entry in Entries(stored))
            {
                menu.DropDownItems.Add(entry);
            }
            // An empty list disables the submenu instead of opening an empty one.
            menu.Enabled = menu.DropDownItems.Count > 0;
        }
    }
}
