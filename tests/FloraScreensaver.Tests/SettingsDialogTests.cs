using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FloraScreensaver.Properties;
using Xunit;

namespace FloraScreensaver.Tests
{
    /// <summary>
    /// The settings dialog's picture jobs, run through its own handlers.
    /// </summary>
    public class SettingsDialogTests : IDisposable
    {
        private readonly frmSettings form;

        public SettingsDialogTests()
        {
            TestSupport.Reset();
            form = new frmSettings();
            // Shown so the form's controls exist as in real use before its handlers are called.
            form.Show();
        }

        public void Dispose()
        {
            // xUnit calls this after every test, so no form outlives its test.
            form.Dispose();
        }

        private FlowLayoutPanel Panel
        {
            // The field is named by a string, so a rename in the form is not caught by the
            // compiler.
            get { return TestSupport.Field<FlowLayoutPanel>(form, "pnl"); }
        }

        private void Drop(params string[] paths)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, paths);
            // Calls the drop handler directly with a FileDrop payload in place of a real drag.
            TestSupport.Call(form, "pnl_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private string[] ListedNames()
        {
            // Only file names are compared, because the folders come from TestSupport.Picture.
            return form.dtImages.Rows.Cast<DataRow>().Select(r => Path.GetFileName(r["ImageFullPath"].ToString())).ToArray();
        }

        [Fact]
        public void DroppedPicturesAreListedOnceAndRemembered()
        {
            string a = TestSupport.Picture("a.png", 64, 48);
            string b = TestSupport.Picture("b.png");
            // a is dropped twice to check that a repeat is not listed again.
            Drop(a, b, a);

            // Each is added after the selected one; the second drop of a is skipped from the list
            // and moves a to the top of the recent files.
            Assert.Equal(new[] { "a.png", "b.png" }, ListedNames());
            // One tile for each listed row.
            Assert.Equal(2, Panel.Controls.Count);
            MediaItem tile = (MediaItem)Panel.Controls[0];
            Assert.Equal(a, tile.Filepath);
            Assert.False(TestSupport.Field<Label>(tile, "lblDisabled").Visible);
            // Dimensions read width x height, as the picture was created: 64 by 48.
            Assert.Equal("64x48", TestSupport.Field<Label>(tile, "lblDimensions").Text);
            // Recent files go [a], then [b, a], then [a, b] as the repeated a moves to the front.
            Assert.Equal(new[] { a, b }, form.mnuRecentFiles.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());

            // A tile lets its picture go when it is disposed.
            Image picture = TestSupport.Field<PictureBox>(tile, "pboPicture").Image;
            tile.Dispose();
            // A disposed GDI+ image throws ArgumentException on Width, which shows the tile
            // disposed it.
            Assert.Throws<ArgumentException>(() => picture.Width);
        }

        [Fact]
        public void FolderAsksAboutSubfoldersAndRecentFolderReaddsIt()
        {
            string top = Path.GetDirectoryName(TestSupport.Picture("top.png"));
            // Placed one level under top, so inner.jpg is found only when subfolders are included.
            TestSupport.Picture("inner.jpg", folder: Path.Combine(Path.GetFileName(top), "sub"));
            // Not a picture, so it must stay out of the list.
            File.WriteAllText(Path.Combine(top, "notes.txt"), "not a picture");

            string question = TestSupport.Click("No", () => Drop(top));
            Assert.Contains("No", question);
            // Answering No keeps both the subfolder and the text file out.
            Assert.Equal(new[] { "top.png" }, ListedNames());
            // The folder is remembered even when its subfolders are declined.
            Assert.Equal(top, form.mnuRecentFolders.DropDownItems[0].Text);

            ToolStripItem recent = form.mnuRecentFolders.DropDownItems[0];
            TestSupport.Click("Yes", () => TestSupport.Call(form, "mFileHelper_SelectedRecentFolder", form, new ToolStripItemClickedEventArgs(recent)));
            // Yes adds inner.jpg, while top.png, already listed, is not added again.
            Assert.Equal(new[] { "top.png", "inner.jpg" }, ListedNames());

            // A recent folder that is gone is told.
            Directory.Delete(top, true);
            // The deleted folder leads to an error box that names it.
            string error = TestSupport.Click("OK", () => TestSupport.Call(form, "mFileHelper_SelectedRecentFolder", form, new ToolStripItemClickedEventArgs(recent)));
            Assert.Contains(Path.GetFileName(top), error);
        }

        [Fact]
        public void MovingDisablingAndRemovingKeepListAndTilesInStep()
        {
            Drop(TestSupport.Picture("1.png"), TestSupport.Picture("2.png"), TestSupport.Picture("3.png"));
            MediaItem last = (MediaItem)Panel.Controls[2];
            // Selects the last tile, which the move buttons then act on.
            last.MediaItem_Click(null, null);

            TestSupport.Call(form, "btnUp_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "1.png", "3.png", "2.png" }, ListedNames());
            TestSupport.Call(form, "btnDown_Click", null, EventArgs.Empty);
            // Down on the last row leaves the order as it is.
            TestSupport.Call(form, "btnDown_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "1.png", "2.png", "3.png" }, ListedNames());
            // The same tile object is moved, not rebuilt.
            Assert.Same(last, Panel.Controls[2]);

            TestSupport.Call(form, "btnEnableDisable_Click", null, EventArgs.Empty);
            Assert.Equal("False", form.dtImages.Rows[2]["bEnabled"].ToString());
            // Once the picture is disabled, the toolbar button offers "Enable".
            Assert.Equal("Enable", form.tsbEnableDisable.Text);
            TestSupport.Call(form, "btnEnableDisable_Click", null, EventArgs.Empty);
            Assert.Equal("True", form.dtImages.Rows[2]["bEnabled"].ToString());

            // Remove asks first; Yes deletes the selected row together with its tile.
            TestSupport.Click("Yes", () => TestSupport.Call(form, "btnRemove_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "1.png", "2.png" }, ListedNames());
            Assert.Equal(2, Panel.Controls.Count);

            // Reset also asks, then empties both the list and the panel.
            TestSupport.Click("Yes", () => TestSupport.Call(form, "btnResetImages_Click", null, EventArgs.Empty));
            Assert.Empty(ListedNames());
            Assert.Empty(Panel.Controls);
        }

        [Fact]
        public void CaptionIsAddedStyledReopenedAndRemoved()
        {
            Drop(TestSupport.Picture("c.png"));
            MediaItem tile = (MediaItem)Panel.Controls[0];
            Button edit = TestSupport.Field<Button>(tile, "btnAddRemoveCaption");

            // Answer runs the callback against the modal dialog while it is open.
            TestSupport.Answer(edit.PerformClick, dialog =>
            {
                ((frmEditCaption)dialog).txtCaption.Text = "Rosa\nRose\nRose";
                // The style dialog is closed with OK, so its style is kept for the caption.
                TestSupport.Click("OK", TestSupport.Controls(dialog).OfType<Button>().First(b => b.Text == "Style...").PerformClick);
                TestSupport.Controls(dialog).OfType<Button>().First(b => b.Name == "btnOK").PerformClick();
            });
            DataRow caption = form.dtCaptions.Rows.Cast<DataRow>().Single();
            // The caption row is tied to its picture by the tile's Guid.
            Assert.Equal(tile.Guid, caption["Guid"]);
            Assert.Equal("Rosa\nRose\nRose", caption["Caption"]);
            // A new caption starts with PreviewMode False and takes its position from the
            // settings.
            Assert.Equal("False", caption["PreviewMode"].ToString());
            Assert.Equal(Settings.Default.Position.ToString(), caption["Position"].ToString());

            string reopened = TestSupport.Answer(edit.PerformClick, dialog =>
                TestSupport.Controls(dialog).OfType<Button>().First(b => b.Text == "Remove").PerformClick());
            // Reopening shows the saved text before Remove deletes the row.
            Assert.Contains("Rosa", reopened);
            Assert.Empty(form.dtCaptions.Rows);
            Assert.Equal("No caption", TestSupport.Field<Label>(tile, "lblCaption").Text);
        }

        [Fact]
        public void PagesFollowTheListOnTheLeft()
        {
            Assert.Equal(4, TestSupport.Field<ListBox>(form, "lstPages").Items.Count);
            TestSupport.Field<ListBox>(form, "lstPages").SelectedIndex = 3;
            // Selecting page 3 in the list switches the tab control to tab 3.
            Assert.Equal(3, TestSupport.Field<TabControl>(form, "tabsMain").SelectedIndex);
        }

        [Fact]
        public void TileMenuCopiesThePath()
        {
            string picture = TestSupport.Picture("copied.png");
            Drop(picture);
            TestSupport.Call(Panel.Controls[0], "copyToClipboardToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(picture, Clipboard.GetText());
        }

        [Fact]
        public void OkRefusesWithoutEnabledPictureAndSavesTheListForTheSlideshow()
        {
            // With no picture listed, OK shows a message and the dialog does not close.
            string refusal = TestSupport.Click("OK", () => TestSupport.Call(form, "btnOK_Click", null, EventArgs.Empty));
            Assert.NotNull(refusal);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            string first = TestSupport.Picture("first.png");
            Drop(first, TestSupport.Picture("second.png"));
            form.dtCaptions.Rows.Add(frmCaption.FillDefaultCaptionSettings(form.dtCaptions.NewRow()));
            // Ties the caption to the first picture by its ID.
            form.dtCaptions.Rows[0]["Guid"] = form.dtImages.Rows[0]["ID"];
            form.dtCaptions.Rows[0]["Caption"] = "Latin\nEnglish";
            // Combo index 3 is saved as SlideLeft, and layout index 4 as None.
            TestSupport.Field<ComboBox>(form, "cboTransition").SelectedIndex = 3;
            TestSupport.Field<ComboBox>(form, "cboLayout").SelectedIndex = 4;
            TestSupport.Field<CheckBox>(form, "chkDE").Checked = false;
            TestSupport.Call(form, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(AppShell.SlideshowSettings.TransitionEffect.SlideLeft, AppShell.SlideshowSettings.Transition);
            Assert.Equal(AppShell.SlideshowSettings.ImageLayoutMode.None, AppShell.SlideshowSettings.Layout);
            Assert.False(Settings.Default.DescGerman);

            frmMain slideshow = new frmMain();
            // A new slideshow form reads the settings OK saved; LoadFadeSettings is called by
            // name.
            TestSupport.Call(slideshow, "LoadFadeSettings");
            ImageWithCaption shown = slideshow.GetNextImage();
            Assert.Equal(first, slideshow.dtImages.Rows[slideshow.SelectedImageK]["ImageFullPath"]);
            Assert.Equal("Latin\nEnglish", shown.Caption);
            // The row the slideshow returns has PreviewMode True.
            Assert.Equal("True", shown.dr["PreviewMode"].ToString());
        }

        [Fact]
        public void LanguageChoiceIsCheckedAndApplied()
        {
            ToolStripMenuItem languages = TestSupport.Field<ToolStripMenuItem>(form, "mnuLanguage");
            // Only 25 of the 47 languages sit directly in this menu.
            Assert.Equal(25, languages.DropDownItems.Count);
            Assert.Equal(frmLanguage.LangCodes.Count, frmLanguage.LangDesc.Count);

            Settings.Default.Language = "de";
            frmLanguage.SetLanguage();
            Assert.Equal("de", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal("de-DE", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            languages.DropDownItems.Clear();
            // Both menus are cleared before FillMenuLanguage fills them again.
            TestSupport.Field<ToolStripMenuItem>(form, "mnuLanguageMore").DropDownItems.Clear();
            TestSupport.Call(form, "FillMenuLanguage");
            // Items carry their code in Tag, and the one matching the setting is checked.
            Assert.True(languages.DropDownItems.Cast<ToolStripMenuItem>().Single(i => (string)i.Tag == "de").Checked);
            // The empty setting restores the system language, so later tests on this thread do not
            // run in German.
            Settings.Default.Language = "";
            frmLanguage.SetLanguage();
        }
    }
}
