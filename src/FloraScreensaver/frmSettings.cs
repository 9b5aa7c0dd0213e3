/*
 * Loads the slideshow's image list and caption table from an XML file, seeding that file from an
 * installed copy when it is missing. It shows the images as a single column of MediaItem controls
 * and lets the user add, remove, reorder and enable or disable them, alongside display,
 * caption-style and description-language options. Load fills the controls from
 * Properties.Settings.Default and SlideshowSettings. OK checks that at least one image is enabled,
 * writes every option back, saves the settings and rewrites the XML with both tables. Child i of
 * pnl and row i of dtImages always describe the same image, so every insert, move, toggle and
 * removal is applied to both at the same index, and MediaItem.SelectedControl is the shared
 * selection those actions work on.
 */
using System;
using System.Windows.Forms;

using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using Microsoft.Win32;

using AppShell;

namespace FloraScreensaver
{
    public partial class frmSettings : CustomForm
    {
        /// <summary>
        /// Set to true by the drag-enter handler for file drops and by the drag-over handler on
        /// every call.
        /// </summary>
        private bool _bDragDrop;

        /// <summary>
        /// Image rows with ID, ImageFullPath and bEnabled columns, kept in the same order as the
        /// panel's items. This empty named table is replaced by the first table read from the XML
        /// file in GetRegistrySettings.
        /// </summary>
        public DataTable dtImages = new DataTable(ResourceStringTable.ReadLengthPrefixedString(13515));
        /// <summary>
        /// Caption rows carrying ImageFullPath, Caption and Guid. This empty named table stays only
        /// when the XML file holds a single table; otherwise GetRegistrySettings replaces it with
        /// the second one.
        /// </summary>
        public DataTable dtCaptions = new DataTable(ResourceStringTable.ReadLengthPrefixedString(13337));
        public DataSet ds = new DataSet();

        /// <summary>
        /// Per-user file shared with the slideshow (frmMain.ConfigPath). Read on load and rewritten
        /// on OK.
        /// </summary>
        private string strImageListPath = frmMain.ConfigPath;
        /// <summary>
        /// Fills the File menu's recent-file and recent-folder lists and records each path whose
        /// add returned no error text.
        /// </summary>
        private RecentFilesHelper mFileHelper = new RecentFilesHelper();

        public frmSettings()
        {
            InitializeComponent();

            // ResizeRedraw makes the whole form repaint on every resize, so the diagonal gradient
            // from OnPaintBackground is rebuilt for the new size instead of only the newly exposed
            // strip.
            SetStyle(ControlStyles.ResizeRedraw, true);
            ResizeRedraw = true;
        }

        /// <summary>
        /// Paints a diagonal gradient from white at the top-left to grey 190,190,190 at the
        /// bottom-right, spanning the form's outer Width and Height. Any exception while building
        /// or filling the brush falls back to the standard background paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;

                Int32 intWidth = this.Width;
                Int32 intHeight = this.Height;

                Brush theBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(intWidth, intHeight), Color.White, Color.FromArgb(190, 190, 190));
                ((System.Drawing.Drawing2D.LinearGradientBrush)theBrush).GammaCorrection = true;
                g.FillRectangle(theBrush, 0, 0, intWidth, intHeight);
                theBrush.Dispose();
            }
            catch
            {
                base.OnPaintBackground(e);
            }
        }

        /// <summary>
        /// GetRegistrySettings must run first: it replaces dtImages and dtCaptions, and the panel
        /// is filled from dtImages further down.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            GetRegistrySettings();

            //Default Icon
            this.Icon = Icons.photo_scenery;

            // The list is cleared before LoadFontFamilies adds the installed families, so
            // cboFontName holds only that list.
            cboFontName.Items.Clear();
            cboFontName.LoadFontFamilies();

            //Pages
            lstPages.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13561)));
            lstPages.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13598)));
            lstPages.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13639)));
            lstPages.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13654)));
            // The four page names follow the order in which the tabs were added to tabsMain,
            // because lstPages_SelectedIndexChanged copies the list index straight to the tab
            // index. Selecting 0 here shows the first page.
            lstPages.SelectedIndex = 0;
           
            // Five layout entries. An entry's index is the SlideshowSettings.ImageLayoutMode value
            // minus one, both here and in btnOK_Click, so indexes 0 to 4 stand for values 1 to 5.
            cboLayout.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13685)));
            cboLayout.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13694)));
            cboLayout.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13703)));
            cboLayout.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13718)));
            cboLayout.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13731)));

            // Seven transition entries, using the same offset of one against
            // SlideshowSettings.TransitionEffect.
            cboTransition.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13731)));
            cboTransition.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13740)));
            cboTransition.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13749)));
            cboTransition.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13784)));
            cboTransition.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13811)));
            cboTransition.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13840)));
            cboTransition.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13871)));

            // Both radio buttons are set from one flag, so exactly one is checked. chkStartNext is
            // visible only in sequential order, and rdoSequentialOrder_CheckedChanged keeps that
            // in step afterwards.
            rdoRandomOrder.Checked = SlideshowSettings.RandomOrder;
            rdoSequentialOrder.Checked = !SlideshowSettings.RandomOrder;
            chkStartNext.Checked = Properties.Settings.Default.StartNext;
            chkStartNext.Visible = rdoSequentialOrder.Checked;

            // Assigning a Value outside a NumericUpDown's Minimum and Maximum throws
            // ArgumentOutOfRangeException. Both controls here allow 1 to 10,000,000, so a stored 0
            // would stop Load at this point.
            numChangeInterval.Value = SlideshowSettings.ImageChangeInterval;
            numTransitionDuration.Value = Properties.Settings.Default.TransitionDuration;

            // A stored Layout of 3 selects index 2. A stored 0 gives -1, which leaves no entry
            // selected.
            cboLayout.SelectedIndex = (int)SlideshowSettings.Layout - 1;
            cboTransition.SelectedIndex = (int)SlideshowSettings.Transition - 1;


            // Nine location entries; their indexes are the cases handled in
            // cboLocation_SelectedIndexChanged.
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(8965)));
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(8982)));
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(9003)));
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(9022)));
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(9047)));
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(9072)));
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(9099)));
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(9122)));
            cboLocation.Items.Add(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(9145)));

            // Setting SelectedIndex raises cboLocation_SelectedIndexChanged, which overwrites both
            // paddings with that location's preset. The stored X and Y are assigned afterwards so
            // they win; swapping these lines would lose the user's paddings on every open.
            cboLocation.SelectedIndex = Properties.Settings.Default.Position;
            numXPadding.Value = Properties.Settings.Default.X;
            numYPadding.Value = Properties.Settings.Default.Y;

            // Each colour button's BackColor is where its chosen colour is kept. The colour
            // handlers and both save paths read it back from there.
            btnBackColor.BackColor = Properties.Settings.Default.BackColor;
            btnFontColor.BackColor = Properties.Settings.Default.FontColor;
            btnFontShadowColor.BackColor = Properties.Settings.Default.FontShadowColor;

            // Transparency has no setting of its own. The box is ticked only when the saved back
            // colour equals Color.Transparent, and OK writes Color.Transparent back whenever the
            // box is ticked.
            if (Properties.Settings.Default.BackColor == Color.Transparent)
            {
                chkTransparentBack.Checked = true;
            }

            // numFontSize has no Minimum set in the designer, so it keeps the control's default of
            // 0; its Maximum is 10,000,000.
            numFontSize.Value = (decimal)Properties.Settings.Default.FontSize;
            // An empty FontFamily setting falls back to the family name of this form's own font.
            if (Properties.Settings.Default.FontFamily == string.Empty)
            {
                cboFontName.SelectedItem = Font.FontFamily.Name;
            }
            else
            {
                cboFontName.SelectedItem = Properties.Settings.Default.FontFamily;
            }

            chkFontBold.Checked = Properties.Settings.Default.FontBold;
            chkFontItalic.Checked = Properties.Settings.Default.FontItalic;
            chkFontUnderline.Checked = Properties.Settings.Default.FontUnderline;
            chkFontStrikeout.Checked = Properties.Settings.Default.FontStrikeout;
            chkFontAntialias.Checked = Properties.Settings.Default.FontAntialias;
            btnFontShadowColor.BackColor = Properties.Settings.Default.FontShadowColor;
            chkFontShadow.Checked = Properties.Settings.Default.FontShadow;
            
            rtxtDefaultCaption.Text = Properties.Settings.Default.DefaultCaption;
            chkShowCaption.Checked = Properties.Settings.Default.ShowDefaultCaption;

            // Each radio button is checked only when the stored TextAlignment equals its
            // CaptionOrizontalAlign value. A value that matches none leaves all three unchecked,
            // and OK then saves Right.
            rdoAlignLeft.Checked = Properties.Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Left;
            rdoAlignCenter.Checked = Properties.Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Center;
            rdoAlignRight.Checked = Properties.Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Right;

            chkCopyImageSameAllMonitors.Checked = Properties.Settings.Default.SameImageForAllMonitors;

            chkLatin.Checked = Properties.Settings.Default.DescLatin;
            chkEnglish.Checked = Properties.Settings.Default.DescEnglish;
            chkDE.Checked = Properties.Settings.Default.DescGerman;

            // AutoScroll is turned off while the horizontal scroll bar is zeroed, disabled and
            // hidden, then turned back on, leaving the one-column panel with vertical scrolling.
            pnl.AutoScroll = false;
            
            pnl.HorizontalScroll.Maximum = 0;
            pnl.HorizontalScroll.Enabled = false;
            pnl.HorizontalScroll.Visible = false;

            pnl.AutoScroll = true;

            // Rebuilds the list from dtImages in row order, so panel child i matches row i.
            if (dtImages != null)
            {
                for (int i = 0; i < dtImages.Rows.Count; i++)
                {
                    // bool.Parse accepts only "True" or "False" (in any case, with surrounding
                    // whitespace). Any other bEnabled text throws a FormatException here.
                    bool bIsEnabled = bool.Parse(dtImages.Rows[i]["bEnabled"].ToString());

                    // Each item is built from its row's path and ID and gets a back-reference to
                    // this form.
                    MediaItem item = new MediaItem(dtImages.Rows[i]["ImageFullPath"].ToString(), dtImages.Rows[i]["ID"].ToString(), bIsEnabled);
                    item.frmSettings = this;

                    pnl.Controls.Add(item);
                    
                    // Only the first item starts selected. FirstDraw is set, and its click handler
                    // is called directly with an empty EventArgs, as a user click on it would.
                    if (i == 0)
                    {
                        item.Selected = true;
                        item.FirstDraw = true;
                        item.Invalidate();
                        item.MediaItem_Click(item, new EventArgs());
                    }
                    // A flow break after every item puts each one on its own row, which gives the
                    // single column.
                    pnl.SetFlowBreak(item, true);
                }
            }

            // The helper gets its back-reference to this form before it fills the two recent
            // menus.
            mFileHelper.frmSettings = this;
            mFileHelper.FillMenuRecentFile();
            mFileHelper.FillMenuRecentFolder();

            FillMenuLanguage();

            // Window geometry is applied after every control has been filled.
            SetPositionAndSizeOfWindow();

            LinkMenuBuilder linkMenuBuilder = new LinkMenuBuilder();
            linkMenuBuilder.PopulateMenu(mnuLinks);
        }

        /// <summary>
        /// Only sets DialogResult, which closes the modal form without touching the options or the
        /// XML file. The FormClosed handler still saves the window geometry.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks the image list, writes every option to SlideshowSettings and
        /// Properties.Settings.Default, saves, rewrites the image-list XML and resets the
        /// SlideshowSettings cache. DialogResult is set last, so the dialog closes only if every
        /// earlier step finished without throwing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Boolean bIsEnabled = false;
            // The foreach casts every panel child to MediaItem, and one enabled item is enough to
            // go on. An empty panel, or one where every item is disabled, shows a message and
            // returns, leaving the dialog open with nothing saved.
            foreach (MediaItem item in pnl.Controls)
            {
                if (item.Enabled)
                {
                    bIsEnabled = true;
                    break;
                }
            }

            if (bIsEnabled == false)
            {
                Module.ShowMessage(ResourceStringTable.ReadLengthPrefixedString(13896));
                return;
            }

            SlideshowSettings.RandomOrder = rdoRandomOrder.Checked;
            SlideshowSettings.ImageChangeInterval = (int)numChangeInterval.Value;
            // Index 0 becomes enum value 1, the inverse of Load's minus one; an index of -1
            // (nothing selected) would be stored as 0.
            SlideshowSettings.Layout = (SlideshowSettings.ImageLayoutMode)(cboLayout.SelectedIndex + 1);
            SlideshowSettings.Transition = (SlideshowSettings.TransitionEffect)(cboTransition.SelectedIndex + 1);

            Properties.Settings.Default.SameImageForAllMonitors = chkCopyImageSameAllMonitors.Checked;
            Properties.Settings.Default.Position = cboLocation.SelectedIndex;
            Properties.Settings.Default.X = (int)numXPadding.Value;
            Properties.Settings.Default.Y = (int)numYPadding.Value;
            Properties.Settings.Default.BackColor = (chkTransparentBack.Checked ? Color.Transparent : btnBackColor.BackColor);
            Properties.Settings.Default.FontColor = btnFontColor.BackColor;
            // The decimal control values are cast to int, which drops any fraction.
            Properties.Settings.Default.FontSize = (int)numFontSize.Value;
            Properties.Settings.Default.FontFamily = cboFontName.SelectedItem.ToString();
            Properties.Settings.Default.FontBold = chkFontBold.Checked;
            Properties.Settings.Default.FontItalic = chkFontItalic.Checked;
            Properties.Settings.Default.FontUnderline = chkFontUnderline.Checked;
            Properties.Settings.Default.FontStrikeout = chkFontStrikeout.Checked;
            Properties.Settings.Default.FontAntialias = chkFontAntialias.Checked;
            Properties.Settings.Default.FontShadowColor = btnFontShadowColor.BackColor;
            Properties.Settings.Default.FontShadow = chkFontShadow.Checked;
            Properties.Settings.Default.TransitionDuration = (int)numTransitionDuration.Value;
            
            Properties.Settings.Default.DefaultCaption = rtxtDefaultCaption.Text;
            // Right is also the result when neither of the first two is checked.
            Properties.Settings.Default.TextAlignment = (int)(rdoAlignLeft.Checked ? CaptionOrizontalAlign.Left : (rdoAlignCenter.Checked ? CaptionOrizontalAlign.Center : CaptionOrizontalAlign.Right));

            Properties.Settings.Default.DescLatin = chkLatin.Checked;
            Properties.Settings.Default.DescEnglish = chkEnglish.Checked;
            Properties.Settings.Default.DescGerman = chkDE.Checked;

            Properties.Settings.Default.StartNext = chkStartNext.Checked;

            Properties.Settings.Default.ShowDefaultCaption = chkShowCaption.Checked;


            // One Save persists every Properties.Settings.Default value set above.
            Properties.Settings.Default.Save();
            
            // The tables are copied into a new DataSet because a DataTable can belong to only one
            // DataSet, and dtImages (and dtCaptions when the file had two tables) already belongs
            // to the set built in GetRegistrySettings. WriteSchema stores the column types so that
            // ReadXml restores them on the next load.
            DataSet dsImages = new DataSet();
            dsImages.Tables.Add(dtImages.Copy());
            dsImages.Tables.Add(dtCaptions.Copy());
            dsImages.WriteXml(strImageListPath, XmlWriteMode.WriteSchema);
            
            SlideshowSettings.ResetCache();
         
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// After a Yes answer, empties the panel and both tables together, so the index pairing
        /// still holds with zero items. Any other answer, including Cancel, changes nothing.
        /// </summary>
        private void btnResetImages_Click(object sender, EventArgs e)
        {
            if (Module.ShowQuestionDialogWithCancel(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(13999)), Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(14086))) == DialogResult.Yes)
            {
                pnl.Controls.Clear();

                dtImages.Rows.Clear();
                dtCaptions.Rows.Clear();
            }
        }

        /// <summary>
        /// Removes every selected item and its dtImages row. The first loop records indexes in
        /// ascending order before anything changes. The second loop subtracts the number of items
        /// already removed, because each removal shifts the later items up by one. Example: items
        /// selected at 1 and 3 are removed at index 1, then at 3 - 1 = 2.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (Module.ShowQuestionDialogWithCancel(Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(14115)), Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(14214))) == DialogResult.Yes)
            {
                List<int> positions = new List<int>();
                List<Control> controls = new List<Control>();
                for (int i = 0; i < pnl.Controls.Count; i++)
                {
                    MediaItem item = (pnl.Controls[i] as MediaItem);
                    if (item.Selected)
                    {
                        positions.Add(i);
                        controls.Add(pnl.Controls[i]);
                    }
                }

                for (int i = 0; i < positions.Count; i++)
                {
                    // The panel is scrolled to the top before each removal, as AddFile does before
                    // an insert.
                    pnl.AutoScrollPosition = Point.Empty;
                    pnl.Controls.Remove(controls[i]);
                    dtImages.Rows.RemoveAt(positions[i] - i);
                    // The item that slid into the emptied slot takes the selection, if there is one.
                    if (positions[i] - i < pnl.Controls.Count)
                    {
                        MediaItem item = (MediaItem)pnl.Controls[positions[i] - i];
                        item.Selected = true;

                        pnl.ScrollControlIntoView(MediaItem.SelectedControl);
                        item.Invalidate();
                    }
                }
            }
        }
                    
        /// <summary>
        /// Adds every image in a chosen folder through AddFiles. SelectedPath is cleared first, so
        /// the dialog opens without a preselected folder. The folder joins the recent list only
        /// when AddFiles returns no error text. Collected errors are shown in one dialog, and
        /// exceptions go to Module.ShowError.
        /// </summary>
        private void btnOpenImages_Click(object sender, EventArgs e)
        {
            try
            {
                string strError = "";

                fbdAddFolders.SelectedPath = "";
                if (fbdAddFolders.ShowDialog() == DialogResult.OK)
                {
                    strError = AddFiles(fbdAddFolders.SelectedPath);
                    if (strError == string.Empty)
                    {
                        mFileHelper.AddRecentFolder(fbdAddFolders.SelectedPath);
                    }
                }

                if(strError != string.Empty)
                {
                    Module.ShowErrorDialog(strError);
                }
            }
            catch (Exception ex)
            {
                Module.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns "" when every file was added or skipped as already listed; otherwise returns the
        /// error texts of the failing files joined together.
        /// </summary>
        private string AddFiles(string strRootFolder)
        {
            string[] strFiles = null;
            string strError = "";

            // The subfolder question is asked only when the folder has subfolders; otherwise only
            // its top level is read. A folder that can't be listed (gone, or no rights) returns
            // the exception message as the error text.
            try
            {
                if (Directory.GetDirectories(strRootFolder).Length > 0)
                {
                    // Yes reads all subfolders recursively; any other answer reads only the top
                    // level.
                    DialogResult dr = Module.ShowQuestionDialog(ResourceStringTable.ReadLengthPrefixedString(14263), Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(14350)));
                    if (dr == DialogResult.Yes)
                    {
                        strFiles = Directory.GetFiles(strRootFolder, "*.*", SearchOption.AllDirectories);
                    }
                    else
                    {
                        strFiles = Directory.GetFiles(strRootFolder, "*.*", SearchOption.TopDirectoryOnly);
                    }
                }
                else
                {
                    strFiles = Directory.GetFiles(strRootFolder, "*.*", SearchOption.TopDirectoryOnly);
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // "*.*" lists every file, so Module.IsImageFile filters out the other types here.
                // Error texts are appended in file order with nothing put between them.
                for (int i = 0; i < strFiles.Length; i++)
                {
                    if (Module.IsImageFile(strFiles[i]))
                    {
                        strError += AddFile(strFiles[i]);
                    }
                }
            }
            finally
            {
                // Setting Cursor to null returns the form to its default cursor, and the finally
                // clause does this even if the loop throws.
                this.Cursor = null;
            }

            return strError;
        }

        /// <summary>
        /// Returns true when no row matches strFile and false at the first match; AddFile adds the
        /// file only on true. Both sides have FloraDefaults.PathMedia replaced by
        /// frmMain.ImageFolder and are lower-cased, so a stored placeholder path and the same file
        /// under the real image folder count as one entry, and case is ignored. An empty table
        /// returns true.
        /// </summary>
        private bool ContainedInList(string strFile)
        {
            string strInputFile = strFile.Replace(FloraDefaults.PathMedia, frmMain.ImageFolder).ToLower();

            for(int i=0;i<dtImages.Rows.Count;i++)
            {
                if (dtImages.Rows[i]["ImageFullPath"].ToString().Replace(FloraDefaults.PathMedia, frmMain.ImageFolder).ToLower() == strInputFile)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns "" both on success and when the file is already listed, so callers treat a
        /// duplicate as a success. A path for which File.Exists is false, such as a folder, returns
        /// a localized message. A failure while inserting returns the exception's message.
        /// </summary>
        private string AddFile(string strFile)
        {
            if (File.Exists(strFile))
            {
                if (ContainedInList(strFile))
                {
                    try
                    {
                        // New items go right after the current selection, or at the top when there
                        // is none. IndexOf returns -1 for a control not in the panel, which also
                        // gives 0. Example: a selection at index 2 puts the new item and its row
                        // at 3.
                        int iInsertIndex = 0;
                        if (MediaItem.SelectedControl != null)
                        {
                            iInsertIndex = pnl.Controls.IndexOf(MediaItem.SelectedControl) + 1;
                        }

                        // One new Guid string becomes both the MediaItem's ID and the row's ID
                        // column, linking the two.
                        string strGUID = Guid.NewGuid().ToString();

                        MediaItem item = new MediaItem(strFile, strGUID);
                        item.frmSettings = this;
                        // The panel child and the table row go in at the same index. Every handler
                        // that maps a panel position to dtImages.Rows relies on the two keeping
                        // the same order. Mono's flow layout puts every row that lies above a
                        // scrolled panel's top at one spot, so the panel is laid out unscrolled.
                        Point scroll = pnl.AutoScrollPosition;
                        pnl.AutoScrollPosition = Point.Empty;
                        pnl.Controls.Add(item);
                        pnl.Controls.SetChildIndex(item, iInsertIndex);
                        pnl.SetFlowBreak(item, true);
                        // AutoScrollPosition reads back negative offsets but takes positive ones
                        // when set, hence the negation to restore the previous scroll.
                        pnl.AutoScrollPosition = new Point(-scroll.X, -scroll.Y);

                        // Every new row starts with bEnabled set to true.
                        DataRow dr = dtImages.NewRow();
                        dr["ImageFullPath"] = strFile;
                        dr["ID"] = strGUID;
                        dr["bEnabled"] = true;

                        dtImages.Rows.InsertAt(dr, iInsertIndex);

                        //Set selection
                        item.Selected = true;
                        item.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                }
                return "";
            }
            return Localizer.GetResString(ResourceStringTable.ReadLengthPrefixedString(14398)); 
        }

        /// <summary>
        /// Opens the shared ColorDialog preset to the current colour. Only OK changes the button's
        /// BackColor, which is the value that gets saved.
        /// </summary>
        private void btnFontColor_Click(object sender, EventArgs e)
        {
            cdlg.Color = btnFontColor.BackColor;

            if (cdlg.ShowDialog() == DialogResult.OK)
            {
                btnFontColor.BackColor = cdlg.Color;
            }
        }

        /// <summary>
        /// Choosing a back colour also unticks chkTransparentBack, because a ticked box would
        /// replace the chosen colour with Color.Transparent on save.
        /// </summary>
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            cdlg.Color = btnBackColor.BackColor;

            if (cdlg.ShowDialog() == DialogResult.OK)
            {
                chkTransparentBack.Checked = false;
                btnBackColor.BackColor = cdlg.Color;
            }
        }

        private void btnFontShadowColor_Click(object sender, EventArgs e)
        {
            cdlg.Color = btnFontShadowColor.BackColor;

            if (cdlg.ShowDialog() == DialogResult.OK)
            {
                btnFontShadowColor.BackColor = cdlg.Color;
            }
        }

        /// <summary>
        /// Rebuilds every caption row with the current caption style. The style controls are first
        /// copied into Properties.Settings.Default without a Save, so the settings object holds the
        /// on-screen values while the rows are rebuilt. Any later Save writes them to disk,
        /// including the one in SavePositionAndSizeOfWindow when the form closes, even if the
        /// dialog is cancelled.
        /// </summary>
        private void btnResetCaptions_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Disabling the form blocks input while the rows are rebuilt. The finally clause
                // restores the cursor and re-enables the form even if a step throws.
                this.Enabled = false;

                Properties.Settings.Default.Position = cboLocation.SelectedIndex;
                Properties.Settings.Default.X = (int)numXPadding.Value;
                Properties.Settings.Default.Y = (int)numYPadding.Value;
                Properties.Settings.Default.BackColor = (chkTransparentBack.Checked ? Color.Transparent : btnBackColor.BackColor);
                Properties.Settings.Default.FontColor = btnFontColor.BackColor;
                Properties.Settings.Default.FontSize = (int)numFontSize.Value;
                Properties.Settings.Default.FontFamily = cboFontName.SelectedItem.ToString();
                Properties.Settings.Default.FontBold = chkFontBold.Checked;
                Properties.Settings.Default.FontItalic = chkFontItalic.Checked;
                Properties.Settings.Default.FontUnderline = chkFontUnderline.Checked;
                Properties.Settings.Default.FontStrikeout = chkFontStrikeout.Checked;
                Properties.Settings.Default.FontAntialias = chkFontAntialias.Checked;
                Properties.Settings.Default.FontShadowColor = btnFontShadowColor.BackColor;
                Properties.Settings.Default.FontShadow = chkFontShadow.Checked;

                Properties.Settings.Default.TextAlignment = (int)(rdoAlignLeft.Checked ? CaptionOrizontalAlign.Left : (rdoAlignCenter.Checked ? CaptionOrizontalAlign.Center : CaptionOrizontalAlign.Right));

                // New rows keep only the path, caption text and Guid of the old ones; all other columns
                // come from frmCaption.FillDefaultCaptionSettings. They are collected in a list
                // before Clear, while the old rows can still be read.
                List<DataRow> lstDataRow = new List<DataRow>();
                for(int i=0;i< dtCaptions.Rows.Count;i++)
                {
                    DataRow drNew = dtCaptions.NewRow();
                    drNew["ImageFullPath"] = dtCaptions.Rows[i]["ImageFullPath"].ToString();
                    drNew["Caption"] = dtCaptions.Rows[i]["Caption"].ToString();
                    drNew["Guid"] = dtCaptions.Rows[i]["Guid"].ToString();

                    drNew = frmCaption.FillDefaultCaptionSettings(drNew);
                    
                    lstDataRow.Add(drNew);
                }
                // The old rows are cleared only after all replacements exist, and the replacements
                // are added back in the original order.
                dtCaptions.Rows.Clear();

                for (int i = 0; i < lstDataRow.Count; i++)
                {
                    dtCaptions.Rows.Add(lstDataRow[i]);
                }
                
            }
            finally
            {
                this.Cursor = null;
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Adds files picked in a multi-select open dialog limited by Module.ValidImageFilter. Each
        /// file that returns no error text joins the recent list, which includes files skipped as
        /// duplicates, because AddFile returns "" for them too.
        /// </summary>
        private void btnAddImages_Click(object sender, EventArgs e)
        {
            try
            {
                ofdImages.FileName = "";
                ofdImages.Multiselect = true;
                ofdImages.Filter = Module.ValidImageFilter;
                string strError = "";
                if (ofdImages.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < ofdImages.FileNames.Length; i++)
                    {
                        string str = AddFile(ofdImages.FileNames[i]);
                        strError += str;

                        if (str == string.Empty)
                        {
                            mFileHelper.AddRecentFile(ofdImages.FileNames[i]);
                        }
                    }
                }

                if(strError !=string.Empty)
                {
                    Module.ShowErrorDialog(strError);
                }              
            }
            catch(Exception ex)
            {
                Module.ShowError(ex);
            }
        }

        /// <summary>
        /// The clicked menu item's text is used as the file path, and the recent list is not
        /// updated again here.
        /// </summary>
        private void mFileHelper_SelectedRecentFile(object sender, ToolStripItemClickedEventArgs e)
        {
            string strError = AddFile(e.ClickedItem.Text);
            if(strError !=string.Empty)
            {
                Module.ShowErrorDialog(strError);
            }
        }

        /// <summary>
        /// Same for a recent folder, through AddFiles, which may ask about subfolders.
        /// </summary>
        private void mFileHelper_SelectedRecentFolder(object sender, ToolStripItemClickedEventArgs e)
        {
            string strError = AddFiles(e.ClickedItem.Text);
            if(strError !=string.Empty)
            {
                Module.ShowErrorDialog(strError);
            }
        }

        /// <summary>
        /// Moves the selected item one place up in both the panel and dtImages. The top item (index
        /// 0) and an empty selection are left alone. The row is moved by copying each column into a
        /// new row, removing the old row and inserting the copy one slot earlier. Example: a
        /// selection at 3 becomes panel child 2, and row 3's values are reinserted at 2.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (MediaItem.SelectedControl != null)
            {
                int iIndex = pnl.Controls.IndexOf(MediaItem.SelectedControl);
                if (iIndex > 0)
                {
                    // The panel is scrolled to the top before the move, for the layout reason
                    // given in AddFile. ScrollControlIntoView afterwards brings the moved item
                    // back into view.
                    pnl.AutoScrollPosition = Point.Empty;
                    pnl.Controls.SetChildIndex(MediaItem.SelectedControl, iIndex - 1);

                    DataRow dr = dtImages.Rows[iIndex];
                    DataRow drNew = dtImages.NewRow();
                    for (int i = 0; i < dtImages.Columns.Count; i++)
                    {
                        drNew[i] = dr[i];
                    }
                    dtImages.Rows.RemoveAt(iIndex);
                    dtImages.Rows.InsertAt(drNew, iIndex - 1);

                    pnl.ScrollControlIntoView(MediaItem.SelectedControl);
                    MediaItem.SelectedControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click, one place down; the last item (Count - 1) stays put. Example:
        /// with 5 items, a selection at 4 does not move, and a selection at 2 becomes child 3 with
        /// its row reinserted at 3.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (MediaItem.SelectedControl != null)
            {
                int iIndex = pnl.Controls.IndexOf(MediaItem.SelectedControl);
                if (iIndex < pnl.Controls.Count - 1)
                {
                    pnl.AutoScrollPosition = Point.Empty;
                    pnl.Controls.SetChildIndex(MediaItem.SelectedControl, iIndex + 1);

                    DataRow dr = dtImages.Rows[iIndex];
                    DataRow drNew = dtImages.NewRow();
                    for (int i = 0; i < dtImages.Columns.Count; i++)
                    {
                        drNew[i] = dr[i];
                    }

                    dtImages.Rows.RemoveAt(iIndex);
                    dtImages.Rows.InsertAt(drNew, iIndex + 1);

                    pnl.ScrollControlIntoView(MediaItem.SelectedControl);
                    MediaItem.SelectedControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Although the name refers to the panel, the designer wires these three handlers to the
        /// form's own drag events, and the form sets AllowDrop. Each dropped path is added as a
        /// file if File.Exists, as a folder if Directory.Exists, and skipped otherwise. Successful
        /// paths join the matching recent list, and all error text is shown once at the end.
        /// </summary>
        private void pnl_DragDrop(object sender, DragEventArgs e)
        {
            string strError = "";
            // Extract the data from the DataObject-Container into a string list
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
            {
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);

                for (int i = 0; i < FileList.Length; i++)
                {
                    if (File.Exists(FileList[i]))
                    {
                        string str = AddFile(FileList[i]);
                        strError += str;

                        if (str == string.Empty)
                        {
                            mFileHelper.AddRecentFile(FileList[i]);
                        }
                    }
                    else if (Directory.Exists(FileList[i]))
                    {
                        string str = AddFiles(FileList[i]);
                        strError += str;

                        if (str == string.Empty)
                        {
                            mFileHelper.AddRecentFolder(FileList[i]);
                        }
                    }
                }

                if(strError !=string.Empty)
                {
                    Module.ShowErrorDialog(strError);
                }              
            }
        }

        /// <summary>
        /// Accepts only file drops and allows every effect for them. Any other data gets None,
        /// which blocks the drop.
        /// </summary>
        private void pnl_DragEnter(object sender, DragEventArgs e)
        {
            // Check if the Dataformat of the data can be accepted 
            // (we only accept file drops from Explorer, etc.)
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
            {
                _bDragDrop = true;
                e.Effect = System.Windows.Forms.DragDropEffects.All;
            }
            else
            {
                // Unknow data format. Don't give effect.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Narrows the effect to Copy whenever the source allows copying; otherwise the effect set
        /// earlier stands.
        /// </summary>
        private void pnl_DragOver(object sender, DragEventArgs e)
        {
            _bDragDrop = true;
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                // Set the effect of the drag.
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Loads dtImages and dtCaptions from strImageListPath. When the file is missing, it
        /// creates the folder and copies in a seed file; only a successful copy sets bReset.
        /// </summary>
        private void GetRegistrySettings()
        {
            bool bReset = false;
            if (!File.Exists(strImageListPath))
            {
                if (!Directory.Exists(Path.GetDirectoryName(strImageListPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strImageListPath));
                }
                
                // The seed is a file with the same name as strImageListPath, inside the folder
                // named by the DefaultContentFolder registry value under a key chosen by
                // Module.ScreensaverTheme.
                string strFileNameSource = Path.Combine(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node").OpenSubKey("Syveto B").OpenSubKey(Module.ScreensaverTheme).GetValue("DefaultContentFolder").ToString(), Path.GetFileName(strImageListPath));
                if (File.Exists(strFileNameSource))       
                {
                    File.Copy(strFileNameSource, strImageListPath, true);
                    bReset = true;
                }     
            }

            // Any read failure shows an error and calls Application.Exit; this includes a file
            // that still does not exist because no seed was found. Tables[0] is taken as the image
            // list and Tables[1], when present, as the captions, the same order btnOK_Click writes
            // them in.
            try
            {
                DataSet dsImages = new DataSet();
                dsImages.ReadXml(strImageListPath);
                dtImages = dsImages.Tables[0];
                if (dsImages.Tables.Count > 1)
                {
                    dtCaptions = dsImages.Tables[1];
                }
                string strFolder = frmMain.ImageFolder;

                // Only a freshly copied seed has occurrences of FloraDefaults.PathMedia replaced
                // by frmMain.ImageFolder in both tables. A file the user already saved is read as
                // it is.
                if (bReset != false)
                {
                    for (int i = 0; i < dtImages.Rows.Count; i++)
                    {
                        dtImages.Rows[i]["ImageFullPath"] = dtImages.Rows[i]["ImageFullPath"].ToString().Replace(FloraDefaults.PathMedia, strFolder);
                    }

                    for (int i = 0; i < dtCaptions.Rows.Count; i++)
                    {
                        dtCaptions.Rows[i]["ImageFullPath"] = dtCaptions.Rows[i]["ImageFullPath"].ToString().Replace(FloraDefaults.PathMedia, strFolder);
                    }
                }
            }
            catch (Exception ex)
            {
               Module.ShowError("Please repair your installation or contact Syveto B. to fix the problem.", ex);
               Application.Exit(); //Exit the system because our library is defective
            }
        }

        /// <summary>
        /// Sets both paddings to a preset for the chosen location index. Indexes 0, 2, 4, 6 and any
        /// other index give 20 and 20; 1 and 5 give X 0 and Y 20; 3 and 7 give X 20 and Y 0; 8
        /// gives 0 and 0. It also fires when Load sets SelectedIndex, which is why Load assigns the
        /// stored paddings afterwards.
        /// </summary>
        private void cboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboLocation.SelectedIndex)
            {
                case 0:

                    numXPadding.Value = new decimal(20);
                    numYPadding.Value = new decimal(20);                    
                    break;
                case 1:

                    numXPadding.Value = new decimal(0);
                    numYPadding.Value = new decimal(20);
                    break;
                case 2:

                    numXPadding.Value = new decimal(20);
                    numYPadding.Value = new decimal(20);
                    break;
                case 3:

                    numXPadding.Value = new decimal(20);
                    numYPadding.Value = new decimal(0);
                    break;
                case 4:

                    numXPadding.Value = new decimal(20);
                    numYPadding.Value = new decimal(20);
                    break;
                case 5:

                    numXPadding.Value = new decimal(0);
                    numYPadding.Value = new decimal(20);
                    break;
                case 6:

                    numXPadding.Value = new decimal(20);
                    numYPadding.Value = new decimal(20);
                    break;
                case 7:

                    numXPadding.Value = new decimal(20);
                    numYPadding.Value = new decimal(0);
                    break;
                case 8:

                    numXPadding.Value = new decimal(0);
                    numYPadding.Value = new decimal(0);
                    break;
                default:

                    numXPadding.Value = new decimal(20);
                    numYPadding.Value = new decimal(20);
                    break;
            }
        }

        /// <summary>
        /// The list index is copied straight to the tab index, so the list's entries and tabsMain's
        /// pages must stay in the same order.
        /// </summary>
        private void lstPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabsMain.SelectedIndex = lstPages.SelectedIndex;
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Mono's Application.Exit raises no FormClosed, so the geometry is saved here.
            SavePositionAndSizeOfWindow();
            Application.Exit();
        }

        /// <summary>
        /// Builds one menu item per entry of frmLanguage.LangCodes, reading LangDesc and LangImg at
        /// the same index. Items 0 to 24 go under mnuLanguage and the rest under mnuLanguageMore,
        /// so 30 languages give 25 and 5. The item whose code equals the stored Language starts
        /// checked, and each item's Tag carries its code for mnuLanguage_Click.
        /// </summary>
        private void FillMenuLanguage()
        {
           for(int i = 0; i< frmLanguage.LangCodes.Count;i++)
            {
                ToolStripMenuItem oMNU = new ToolStripMenuItem();
                oMNU.Text = frmLanguage.LangDesc[i];
                oMNU.Tag = frmLanguage.LangCodes[i];
                oMNU.Image = frmLanguage.LangImg[i];
                if (Properties.Settings.Default.Language == frmLanguage.LangCodes[i])
                {
                    oMNU.Checked = true;
                }
                oMNU.Click += new System.EventHandler(mnuLanguage_Click);
                if(i < 25)
                {
                    mnuLanguage.DropDownItems.Add(oMNU);
                }
                else
                {
                    mnuLanguageMore.DropDownItems.Add(oMNU);
                }
            }
        }

        /// <summary>
        /// The Tag holds the language code. The check marks act as one group across both submenus:
        /// the clicked item is checked and every other item is unchecked. Both loops cast every
        /// drop-down item to ToolStripMenuItem.
        /// </summary>
        private void mnuLanguage_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem oMNUSelected = (ToolStripMenuItem)sender;

            string oMNUSelectedTag = oMNUSelected.Tag.ToString();

            ChangeLanguage(oMNUSelectedTag);

            //Group items: uncheck all other checked items
            for (int i=0;i< mnuLanguage.DropDownItems.Count;i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)mnuLanguage.DropDownItems[i];
                if(item == oMNUSelected)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }

            //Group items: uncheck all other checked items
            for (int i = 0; i < mnuLanguageMore.DropDownItems.Count; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)mnuLanguageMore.DropDownItems[i];
                if (item == oMNUSelected)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        /// Saves the geometry, stores the new language code and saves, runs frmLanguage.SetLanguage
        /// and saves again, then shows a message. It then starts a new copy of the executable and
        /// ends this process with exit code 0. Environment.Exit ends the process without the form's
        /// closing events, which is why the geometry is saved first.
        /// </summary>
        private void ChangeLanguage(string sLang)
        {
            SavePositionAndSizeOfWindow();

            Properties.Settings.Default.Language = sLang;
            Properties.Settings.Default.Save();

            frmLanguage.SetLanguage();
            Properties.Settings.Default.Save();

            Module.ShowMessage(ResourceStringTable.ReadLengthPrefixedString(14731));

            System.Diagnostics.Process.Start(Application.ExecutablePath);
            Environment.Exit(0);
        }

        /// <summary>
        /// Stores the maximized flag and the current bounds, then saves all settings. When the form
        /// is maximized the stored bounds are the maximized ones, and SetPositionAndSizeOfWindow
        /// then only maximizes and does not apply them.
        /// </summary>
        private void SavePositionAndSizeOfWindow()
        {
            Properties.Settings.Default.Maximized = (WindowState == FormWindowState.Maximized);
            Properties.Settings.Default.Left = this.Left;
            Properties.Settings.Default.Top = this.Top;
            Properties.Settings.Default.Width = this.Width;
            Properties.Settings.Default.Height = this.Height;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// A stored Width of -1 centres the form instead. Otherwise a Height of 0, or a Left or Top
        /// of -1, leaves that value as it is, and the result is clamped to at least 300 by 300 with
        /// a non-negative origin. Example: Width 250, Height 0, Left -1, Top -20 gives Width 300,
        /// the current height raised to 300 if smaller, the current Left, and Top 0.
        /// </summary>
        private void SetPositionAndSizeOfWindow()
        {
            if (Properties.Settings.Default.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else if (Properties.Settings.Default.Width == -1)
            {
                this.CenterToScreen();
            }
            else
            {
                // A Manual start position keeps the Left and Top assigned below from being
                // overridden by the form's start-position handling.
                this.StartPosition = FormStartPosition.Manual;
                this.Width = Properties.Settings.Default.Width;
                if (Properties.Settings.Default.Height != 0)
                {
                    this.Height = Properties.Settings.Default.Height;
                }
                if (Properties.Settings.Default.Left != -1)
                {
                    this.Left = Properties.Settings.Default.Left;
                }
                if (Properties.Settings.Default.Top != -1)
                {
                    this.Top = Properties.Settings.Default.Top;
                }


                if (this.Width < 300)
                {
                    this.Width = 300;
                }
                if (this.Height < 300)
                {
                    this.Height = 300;
                }
                if (this.Left < 0)
                {
                    this.Left = 0;
                }
                if (this.Top < 0)
                {
                    this.Top = 0;
                }
            }
        }

        /// <summary>
        /// Saving on close covers OK, Cancel and the window's close box, since each of them closes
        /// the form.
        /// </summary>
        private void frmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            SavePositionAndSizeOfWindow();
        }

        /// <summary>
        /// Toggles the selected item's enabled state, then stores the new state in its row. The row
        /// is rebuilt at the same index (copy every column, set bEnabled, remove, insert), so the
        /// row order is unchanged. A selection not found in the panel (IndexOf -1) changes only the
        /// item.
        /// </summary>
        private void btnEnableDisable_Click(object sender, EventArgs e)
        {
            if (MediaItem.SelectedControl != null)
            {
                MediaItem.SelectedControl.EnableDisable(!MediaItem.SelectedControl.Enabled);

                int iIndex = pnl.Controls.IndexOf(MediaItem.SelectedControl);
                if (iIndex >= 0)
                {
                    DataRow dr = dtImages.Rows[iIndex];
                    DataRow drNew = dtImages.NewRow();
                    for (int i = 0; i < dtImages.Columns.Count; i++)
                    {
                        drNew[i] = dr[i];
                    }
                    drNew["bEnabled"] = MediaItem.SelectedControl.Enabled;

                    dtImages.Rows.RemoveAt(iIndex);
                    dtImages.Rows.InsertAt(drNew, iIndex);
                }
            }
        }

        /// <summary>
        /// chkStartNext is hidden in random order, but btnOK_Click saves its value either way.
        /// </summary>
        private void rdoSequentialOrder_CheckedChanged(object sender, EventArgs e)
        {
            chkStartNext.Visible = rdoSequentialOrder.Checked;
        }

        /// <summary>
        /// Each social-link handler hands off to SocialLinks with no further logic.
        /// </summary>
        private void mnuFacebook_Click(object sender, EventArgs e)
        {
            SocialLinks.OpenFacebook();
        }

        private void mnuTwitter_Click(object sender, EventArgs e)
        {
            SocialLinks.OpenTwitter();
        }

        private void mnuGooglePlus_Click(object sender, EventArgs e)
        {
            SocialLinks.OpenGooglePlus();
        }

        private void mnuLinkedIn_Click(object sender, EventArgs e)
        {
            SocialLinks.OpenLinkedIn();
        }

        private void mnuMail_Click(object sender, EventArgs e)
        {
            SocialLinks.SendMail();
        }

        /// <summary>
        /// These handlers pass a resource string read at a fixed offset to Process.Start.
        /// </summary>
        private void btnOpenSoftwareURL_Click(object sender, EventArgs e)
        {
            Process.Start(ResourceStringTable.ReadLengthPrefixedString(14792));
        }

        private void btnOpenBlog_Click(object sender, EventArgs e)
        {
            Process.Start(ResourceStringTable.ReadLengthPrefixedString(14865));
        }

        private void btnOpenRSS_Click(object sender, EventArgs e)
        {
            Process.Start(ResourceStringTable.ReadLengthPrefixedString(14934));
        }

        private void btnPaypalDonate_Click(object sender, EventArgs e)
        {
            Process.Start(ResourceStringTable.ReadLengthPrefixedString(8423));
        }

        /// <summary>
        /// Shows the about box modally, so this form waits until it closes.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            frmAbout ofrmAbout = new frmAbout();
            ofrmAbout.ShowDialog();
        }

        /// <summary>
        /// Runs AddInUpgradeChecker.exe from the update folder under the install path with
        /// /startcheckupdate, then waits for it. The wait sleeps 300 ms and then loops on
        /// Application.DoEvents, so this window keeps handling messages until the process exits. A
        /// non-zero exit code shows a message saying the update check was skipped.
        /// </summary>
        private void mnuCheckUpdate_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            process.StartInfo.FileName = SlideshowSettings.ReadInstallPath() + @"\update\AddInUpgradeChecker.exe";
            process.StartInfo.Arguments = "/startcheckupdate";
            process.Start();

            System.Threading.Thread.Sleep(300);
            while (process.HasExited == false)
            {
               Application.DoEvents();
            }

            if(process.ExitCode !=0)
            {
                Module.ShowMessage("Hello, you run the software for the first time and there was no internet connection. The web update check was skipped. Please ensure that there is an interntet connection of try again later.");
            }
            process.Dispose();
        }

        /// <summary>
        /// Opens a web address written inline, unlike the neighbouring handlers, which read their
        /// addresses from resource strings.
        /// </summary>
        private void btnHelpForum_Click(object sender, EventArgs e)
        {
            Process.Start(@"https://sites.google.com/site/syvetobanalytics/");
        }

        /// <summary>
        /// Opens the address held in Module.HelpURL.
        /// </summary>
        private void btnAbHelp_Click(object sender, EventArgs e)
        {
            Process.Start(Module.HelpURL);
        }

        /// <summary>
        /// Shows the uninstall questionnaire modally, passing false to its constructor.
        /// </summary>
        private void mnuUninstall_Click(object sender, EventArgs e)
        {
            frmUninstallQuestionnaire oUninstall = new frmUninstallQuestionnaire(false);           
            oUninstall.ShowDialog();
        }

        /// <summary>
        /// This menu item and mnuCheckUpdate take different routes: this one calls
        /// UpdateHelper.CheckVersion(false), while the other starts the external checker process.
        /// </summary>
        private void mnuCheckForUpdate_Click(object sender, EventArgs e)
        {
            UpdateHelper.CheckVersion(false);
        }
    }
}
