/*
 * Builds one card in the settings list for a single image file. The card shows a thumbnail with
 * its EXIF orientation corrected, the file name, size in KB, pixel dimensions, last write time,
 * and any caption stored for the item's Guid in the settings form's dtCaptions table. The static
 * SelectedControl tracks which card is highlighted across all cards, and clicks on the card or its
 * labels all route to MediaItem_Click. The frmSettings field must be assigned before the card
 * loads or is clicked, because those handlers read its caption table and toolbar. Caption edits go
 * through frmEditCaption and are written back to dtCaptions, updating the matching row or adding a
 * new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using AppShell;

namespace FloraScreensaver
{
	public class MediaItem : UserControl
	{
		bool _selected = false;
		/// <summary>
		/// Setting true unselects and repaints the previously selected card, unless it is this card
		/// or already disposed, then records this card as SelectedControl. Setting false leaves
		/// SelectedControl unchanged.
		/// </summary>
		public bool Selected
		{
			get { return _selected; }
			set
			{
				_selected = value;
				if (value == true)
				{
					if (SelectedControl != null &&
						SelectedControl != this)
					{
						if (!SelectedControl.IsDisposed)
						{
							SelectedControl.Selected = false;
							SelectedControl.Invalidate();
						}
					}
				}
				if (_selected)
				{
					SelectedControl = this;
				}
			}
		}
		public frmSettings frmSettings;
		public string Filepath = "";
		public string Guid = "";
		/// <summary>
		/// This field hides the inherited Control.Enabled property, so a false value here marks the
		/// item disabled while the control still receives clicks.
		/// </summary>
		public bool Enabled = true;
		/// <summary>
		/// When set, OnPaint draws the selection border 5 pixels narrower. MediaItem_Click clears
		/// it on the previous selection.
		/// </summary>
		public bool FirstDraw;
		/// <summary>
		/// Static, so it is shared by every MediaItem instance.
		/// </summary>
		public static MediaItem SelectedControl;

		private System.ComponentModel.IContainer components = null;
		private PictureBox pboPicture;
		private Label lblName;
		private Label label1;
		private Label label2;
		private ToolTip toolTip1;
		private Label lblDimensions;
		private Label lblFileSize;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem openFileToolStripMenuItem;
		private ToolStripMenuItem showInExplorerToolStripMenuItem;
		private ToolStripMenuItem copyToClipboardToolStripMenuItem;
		private Label lblDateTime;
		private Label label3;
		private Button btnAddRemoveCaption;
		private Label lblCaption;
		private Label lblCaptionTitle;
		private Label lblDisabled;

		public MediaItem()
		{
			InitializeComponent();
		}
		public MediaItem(string filepath, string guid, bool enable)
			: this(filepath, guid)
		{
			lblDisabled.Visible = !enable;
			this.Enabled = enable;
		}
		public MediaItem(string filepath, string guid)
			: this()
		{
			// Replaces every occurrence of FloraDefaults.PathMedia with frmMain.ImageFolder, and
			// the rest of the constructor works on the rewritten path.
			Filepath = filepath.Replace(FloraDefaults.PathMedia, frmMain.ImageFolder);
			filepath = Filepath;
			Guid = guid;

			foreach (Control c in this.Controls)
			{
				// Buttons are skipped, so the caption button gets no path tooltip.
				if (c is Button) continue;
				toolTip1.SetToolTip(c, filepath);
			}
			toolTip1.SetToolTip(this, filepath);

			lblName.Text = System.IO.Path.GetFileName(filepath);
			// If decoding fails the picture stays empty. The dimensions line below then throws,
			// and that error is swallowed too, so the label keeps its designer text.
			try
			{
				pboPicture.Image = correctPictureOrientation(Image.FromFile(filepath));
			}
			catch
			{
			}
			FileInfo info = new FileInfo(filepath);
			decimal fileSize = info.Length;
			// Converts bytes to KB. For example, 1536 bytes gives 1.5 and shows "1.5 KB", and 2048
			// bytes shows "2 KB" because "0.##" drops trailing zeros.
			fileSize = fileSize / 1024;
			lblFileSize.Text = fileSize.ToString("0.##") + " KB";
			try
			{
				lblDimensions.Text = pboPicture.Image.Width.ToString() + "x" + pboPicture.Image.Height.ToString();
			}
			catch { }
			lblDateTime.Text = info.LastWriteTime.ToString();
		}

		/// <summary>
		/// Tag 274 is the EXIF Orientation tag, read from the first byte of its value. Codes 2 to 8
		/// get the flip or rotation that makes the image upright, while 1 or an unknown code leaves
		/// the pixels alone. The image is changed in place and the same instance is returned.
		/// </summary>
		private Image correctPictureOrientation(Image img)
		{
			if (Array.IndexOf(img.PropertyIdList, 274) > -1)
			{
				var orientation = (int)img.GetPropertyItem(274).Value[0];
				switch (orientation)
				{
					case 2:
						img.RotateFlip(RotateFlipType.RotateNoneFlipX);
						break;
					case 3:
						img.RotateFlip(RotateFlipType.Rotate180FlipNone);
						break;
					case 4:
						img.RotateFlip(RotateFlipType.Rotate180FlipX);
						break;
					case 5:
						img.RotateFlip(RotateFlipType.Rotate90FlipX);
						break;
					case 6:
						img.RotateFlip(RotateFlipType.Rotate90FlipNone);
						break;
					case 7:
						img.RotateFlip(RotateFlipType.Rotate270FlipX);
						break;
					case 8:
						img.RotateFlip(RotateFlipType.Rotate270FlipNone);
						break;
				}
				// This EXIF data is now invalid and should be removed.
				img.RemovePropertyItem(274);
			}
			return img;
		}

		private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Clears the clipboard first, then puts the full path on it as text.
			System.Windows.Forms.Clipboard.Clear();
			System.Windows.Forms.Clipboard.SetText(this.Filepath);
		}

		private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Starting a file path opens it with its shell association. Process.Start can return
			// null when no new process is created, hence the check.
			System.Diagnostics.Process p = System.Diagnostics.Process.Start(this.Filepath);
			if (p != null)
				p.Dispose();
		}

		private void showInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Explorer's /select switch opens the containing folder with the file highlighted. The
			// path is quoted so that spaces in it do not split the argument.
			string filePath = this.Filepath;

			//Select the file in Explorer.
			string argument = @"/select, " + string.Format(@"""{0}""", filePath);

			System.Diagnostics.ProcessStartInfo ProcessInfo = new System.Diagnostics.ProcessStartInfo();
			ProcessInfo.FileName = @"explorer";
			ProcessInfo.UseShellExecute = true;
			ProcessInfo.Arguments = argument;
			System.Diagnostics.Process.Start(ProcessInfo);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Two nested DodgerBlue rectangles make a 2-pixel border. For example, with Width 400
			// the outer rectangle is 396 wide and the inner one 394, or 391 and 389 when FirstDraw
			// is set.
			if (Selected)
			{
				int width = this.Width - 3;
				if (FirstDraw)
				{
					width -= 5;
				}
				e.Graphics.DrawRectangle(Pens.DodgerBlue, new Rectangle(0, 0, width - 1, this.Height - 1));
				e.Graphics.DrawRectangle(Pens.DodgerBlue, new Rectangle(1, 1, width - 3, this.Height - 3));
			}
		}

		/// <summary>
		/// Shared entry point for clicks, MouseDown on the card's labels and picture, and
		/// EnableDisable. It unselects whatever was selected, even this same card, then reselects
		/// this card. The settings toolbar button then offers the opposite of the item's current
		/// state, so frmSettings must not be null.
		/// </summary>
		public void MediaItem_Click(object sender, EventArgs e)
		{
			if (SelectedControl != null)
			{
				SelectedControl.FirstDraw = false;
				SelectedControl.Selected = false;
				SelectedControl.Invalidate();
			}
			this.Selected = true;
			SelectedControl = this;
			if (!this.Enabled)
			{
				this.frmSettings.tsbEnableDisable.Image = Icons.AddIcon;
				this.frmSettings.tsbEnableDisable.Text = Localizer.GetString("tsbEnableDisable.Enable");
			}
			else
			{
				this.frmSettings.tsbEnableDisable.Image = Icons.delete;
				this.frmSettings.tsbEnableDisable.Text = Localizer.GetString("tsbEnableDisable.Disable");
			}
			this.Invalidate();
		}

		private void MediaItem_Load(object sender, EventArgs e)
		{
			btnAddRemoveCaption.Font = new Font(btnAddRemoveCaption.Font.FontFamily, 8.25F);
			btnAddRemoveCaption.Width = 106;
			btnAddRemoveCaption.Height = 25;

			lblCaption.Left = lblCaptionTitle.Right;
			// Fills the parent's width less the vertical scrollbar and a 10-pixel margin, which
			// requires that the card already has a parent.
			this.Width = this.Parent.Width - SystemInformation.VerticalScrollBarWidth - 10;

			for (int x = 0; x < this.frmSettings.dtCaptions.Rows.Count; x++)
			{
				// Guids are compared case-insensitively, and the first matching row supplies the
				// caption.
				if (this.frmSettings.dtCaptions.Rows[x]["Guid"].ToString().ToLower() == this.Guid.ToLower())
				{
					lblCaption.Text = this.frmSettings.dtCaptions.Rows[x]["Caption"].ToString();
					break;
				}
			}
			foreach (Control c in this.Controls)
			{
				// Every child and the card itself become Transparent when the item is enabled, or
				// LightGray when it is disabled.
				c.BackColor = this.Enabled ? Color.Transparent : Color.LightGray;
				this.BackColor = c.BackColor;
			}
		}

		private void pboPicture_MouseDown(object sender, MouseEventArgs e)
		{
			// Selects on mouse press. The later Click event calls MediaItem_Click again.
			this.MediaItem_Click(null, null);
		}

		private void btnAddRemoveCaption_Click(object sender, EventArgs e)
		{
			DataRow drCaption = null;
			// drCaption stays null when no row matches, and the dialog gets it that way.
			for (int x = 0; x < this.frmSettings.dtCaptions.Rows.Count; x++)
			{
				if (this.frmSettings.dtCaptions.Rows[x]["Guid"].ToString().ToLower() == this.Guid.ToLower())
				{
					drCaption = this.frmSettings.dtCaptions.Rows[x];
					break;
				}
			}
				frmEditCaption frm = new frmEditCaption(this.frmSettings, drCaption, this.Guid);
				if (frm.ShowDialog() == DialogResult.OK)
				{
					this.lblCaption.Text = frm.txtCaption.Text;
					int index = -1;
					// Looks the row up again after the dialog closes, and uses that index to
					// choose between updating and adding.
					for (int x = 0; x < this.frmSettings.dtCaptions.Rows.Count; x++)
					{
						if (this.frmSettings.dtCaptions.Rows[x]["Guid"].ToString().ToLower() == this.Guid.ToLower())
						{
							index = x;
							break;
						}
					}

					if (index >= 0)
					{
						//update
						this.frmSettings.dtCaptions.Rows[index]["Caption"] = frm.txtCaption.Text;
						// Style columns are written only when the dialog exposes a caption form.
						// Otherwise an update changes only the Caption text.
						if (frm.frmCaption != null)
						{
							this.frmSettings.dtCaptions.Rows[index]["PreviewMode"] =
								false;
							this.frmSettings.dtCaptions.Rows[index]["Position"] =
								frm.frmCaption.cmbPosition.SelectedIndex;
							this.frmSettings.dtCaptions.Rows[index]["X"] =
								(int)frm.frmCaption.nudCaptionX.Value;
							this.frmSettings.dtCaptions.Rows[index]["Y"] =
								(int)frm.frmCaption.nudCaptionY.Value;
							// Stores the literal "{Transparent}" instead of a color string when
							// transparency is checked.
							this.frmSettings.dtCaptions.Rows[index]["BackColor"] =
								frm.frmCaption.chkBackColorTransp.Checked ? "{Transparent}" : Module.ColorToString(frm.frmCaption.btnBackColor.BackColor);
							this.frmSettings.dtCaptions.Rows[index]["FontColor"] =
								Module.ColorToString(frm.frmCaption.btnFontColor.BackColor);
							this.frmSettings.dtCaptions.Rows[index]["FontShadowColor"] =
								Module.ColorToString(frm.frmCaption.btnShadowColor.BackColor);
							this.frmSettings.dtCaptions.Rows[index]["FontSize"] =
								(int)frm.frmCaption.nudFontSize.Value;
							this.frmSettings.dtCaptions.Rows[index]["FontFamily"] =
								frm.frmCaption.cmbFontFamily.SelectedItem.ToString();
							this.frmSettings.dtCaptions.Rows[index]["FontBold"] =
								frm.frmCaption.chkBold.Checked;
							this.frmSettings.dtCaptions.Rows[index]["FontItalic"] =
								frm.frmCaption.chkItalic.Checked;
							this.frmSettings.dtCaptions.Rows[index]["FontUnderline"] =
								frm.frmCaption.chkUnderline.Checked;
							this.frmSettings.dtCaptions.Rows[index]["FontStrikeout"] =
								frm.frmCaption.chkStrikeout.Checked;
							this.frmSettings.dtCaptions.Rows[index]["FontAntialias"] =
								frm.frmCaption.chkAntialias.Checked;
							this.frmSettings.dtCaptions.Rows[index]["FontShadow"] =
								frm.frmCaption.chkShadow.Checked;
							// Left and center come from their radio buttons, and anything else is
							// stored as right.
							this.frmSettings.dtCaptions.Rows[index]["TextAlignment"] =
								(int)(frm.frmCaption.rdAlignLeft.Checked ? CaptionOrizontalAlign.Left :
									frm.frmCaption.rdAlignCenter.Checked ? CaptionOrizontalAlign.Center : CaptionOrizontalAlign.Right);
						}
					}
					else
					{
						//add
						DataRow row = this.frmSettings.dtCaptions.NewRow();
						row["ImageFullPath"] = this.Filepath;
						row["Guid"] = this.Guid;
						row["Caption"] = frm.txtCaption.Text;
						// Defaults are filled first so that any column the dialog does not supply
						// still has a value. The dialog's values, when present, then overwrite
						// them.
						frmCaption.FillDefaultCaptionSettings(row);
						if (frm.frmCaption != null)
						{
							row["PreviewMode"] =
								false;
							row["Position"] =
								frm.frmCaption.cmbPosition.SelectedIndex;
							row["X"] =
								(int)frm.frmCaption.nudCaptionX.Value;
							row["Y"] =
								(int)frm.frmCaption.nudCaptionY.Value;
							row["BackColor"] =
								frm.frmCaption.chkBackColorTransp.Checked ? "{Transparent}" : Module.ColorToString(frm.frmCaption.btnBackColor.BackColor);
							row["FontColor"] =
								Module.ColorToString(frm.frmCaption.btnFontColor.BackColor);
							row["FontShadowColor"] =
								Module.ColorToString(frm.frmCaption.btnShadowColor.BackColor);
							row["FontSize"] =
								(int)frm.frmCaption.nudFontSize.Value;
							row["FontFamily"] =
								frm.frmCaption.cmbFontFamily.SelectedItem.ToString();
							row["FontBold"] =
								frm.frmCaption.chkBold.Checked;
							row["FontItalic"] =
								frm.frmCaption.chkItalic.Checked;
							row["FontUnderline"] =
								frm.frmCaption.chkUnderline.Checked;
							row["FontStrikeout"] =
								frm.frmCaption.chkStrikeout.Checked;
							row["FontAntialias"] =
								frm.frmCaption.chkAntialias.Checked;
							row["FontShadow"] =
								frm.frmCaption.chkShadow.Checked;
							row["TextAlignment"] =
								(int)(frm.frmCaption.rdAlignLeft.Checked ? CaptionOrizontalAlign.Left :
									frm.frmCaption.rdAlignCenter.Checked ? CaptionOrizontalAlign.Center : CaptionOrizontalAlign.Right);
						}
						// The row is appended only after all its columns are set.
						this.frmSettings.dtCaptions.Rows.Add(row);
					}
				}
				else if (frm.DialogResult == DialogResult.Abort)
				{
					// Abort only resets the label here and does not touch dtCaptions.
					this.lblCaption.Text = Localizer.GetString("lblCaption.Text.NoCaption");
				}
		}

		/// <summary>
		/// After updating the label, flag and colors, it selects this card so the toolbar button
		/// text reflects the new state.
		/// </summary>
		public void EnableDisable(bool enable)
		{
			lblDisabled.Visible = !enable;
			this.Enabled = enable;
			foreach (Control c in this.Controls)
			{
				Color s = this.Enabled ? Color.Transparent : Color.LightGray;
				c.BackColor = s;
				this.BackColor = s;
			}
			this.MediaItem_Click(null, null);
		}

		private void MediaItem_ChangeUICues(object sender, UICuesEventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip and context menu created in InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The picture holds its file open until it is disposed.
			if (disposing && pboPicture.Image != null)
			{
				pboPicture.Image.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and text come from resources. Every label except lblDisabled, plus the picture
		/// and the card itself, routes Click to MediaItem_Click and MouseDown to
		/// pboPicture_MouseDown. The context menu is attached to both the card and the picture.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaItem));
			this.lblName = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.toolTip1 = new ToolTip(this.components);
			this.lblDimensions = new Label();
			this.lblFileSize = new Label();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.openFileToolStripMenuItem = new ToolStripMenuItem();
			this.showInExplorerToolStripMenuItem = new ToolStripMenuItem();
			this.copyToClipboardToolStripMenuItem = new ToolStripMenuItem();
			this.lblDateTime = new Label();
			this.label3 = new Label();
			this.btnAddRemoveCaption = new Button();
			this.pboPicture = new PictureBox();
			this.lblCaption = new Label();
			this.lblCaptionTitle = new Label();
			this.lblDisabled = new Label();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pboPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.ForeColor = Color.RoyalBlue;
			this.lblName.Name = "lblName";
			this.lblName.Click += new EventHandler(this.MediaItem_Click);
			this.lblName.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = Color.Black;
			this.label1.Name = "label1";
			this.label1.Click += new EventHandler(this.MediaItem_Click);
			this.label1.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = Color.Black;
			this.label2.Name = "label2";
			this.label2.Click += new EventHandler(this.MediaItem_Click);
			this.label2.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// lblDimensions
			// 
			resources.ApplyResources(this.lblDimensions, "lblDimensions");
			this.lblDimensions.ForeColor = Color.Black;
			this.lblDimensions.Name = "lblDimensions";
			this.lblDimensions.Click += new EventHandler(this.MediaItem_Click);
			this.lblDimensions.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// lblFileSize
			// 
			resources.ApplyResources(this.lblFileSize, "lblFileSize");
			this.lblFileSize.ForeColor = Color.Black;
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Click += new EventHandler(this.MediaItem_Click);
			this.lblFileSize.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.openFileToolStripMenuItem,
				this.showInExplorerToolStripMenuItem,
				this.copyToClipboardToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// openFileToolStripMenuItem
			// 
			this.openFileToolStripMenuItem.Image = Icons.folder;
			this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
			resources.ApplyResources(this.openFileToolStripMenuItem, "openFileToolStripMenuItem");
			this.openFileToolStripMenuItem.Click += new EventHandler(this.openFileToolStripMenuItem_Click);
			// 
			// showInExplorerToolStripMenuItem
			// 
			this.showInExplorerToolStripMenuItem.Name = "showInExplorerToolStripMenuItem";
			resources.ApplyResources(this.showInExplorerToolStripMenuItem, "showInExplorerToolStripMenuItem");
			this.showInExplorerToolStripMenuItem.Click += new EventHandler(this.showInExplorerToolStripMenuItem_Click);
			// 
			// copyToClipboardToolStripMenuItem
			// 
			this.copyToClipboardToolStripMenuItem.Image = Icons.CopyIcon;
			this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
			resources.ApplyResources(this.copyToClipboardToolStripMenuItem, "copyToClipboardToolStripMenuItem");
			this.copyToClipboardToolStripMenuItem.Click += new EventHandler(this.copyToClipboardToolStripMenuItem_Click);
			// 
			// lblDateTime
			// 
			resources.ApplyResources(this.lblDateTime, "lblDateTime");
			this.lblDateTime.ForeColor = Color.Black;
			this.lblDateTime.Name = "lblDateTime";
			this.lblDateTime.Click += new EventHandler(this.MediaItem_Click);
			this.lblDateTime.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = Color.Black;
			this.label3.Name = "label3";
			this.label3.Click += new EventHandler(this.MediaItem_Click);
			this.label3.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// btnAddRemoveCaption
			// 
			resources.ApplyResources(this.btnAddRemoveCaption, "btnAddRemoveCaption");
			this.btnAddRemoveCaption.Image = Icons.EditIcon;
			this.btnAddRemoveCaption.Name = "btnAddRemoveCaption";
			this.btnAddRemoveCaption.UseVisualStyleBackColor = true;
			this.btnAddRemoveCaption.Click += new EventHandler(this.btnAddRemoveCaption_Click);
			// 
			// pboPicture
			// 
			this.pboPicture.BackColor = Color.Gray;
			resources.ApplyResources(this.pboPicture, "pboPicture");
			this.pboPicture.ContextMenuStrip = this.contextMenuStrip1;
			this.pboPicture.Name = "pboPicture";
			this.pboPicture.TabStop = false;
			this.pboPicture.Click += new EventHandler(this.MediaItem_Click);
			this.pboPicture.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// lblCaption
			// 
			this.lblCaption.AutoEllipsis = true;
			resources.ApplyResources(this.lblCaption, "lblCaption");
			this.lblCaption.ForeColor = Color.Black;
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Click += new EventHandler(this.MediaItem_Click);
			this.lblCaption.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// lblCaptionTitle
			// 
			resources.ApplyResources(this.lblCaptionTitle, "lblCaptionTitle");
			this.lblCaptionTitle.ForeColor = Color.Black;
			this.lblCaptionTitle.Name = "lblCaptionTitle";
			this.lblCaptionTitle.Click += new EventHandler(this.MediaItem_Click);
			this.lblCaptionTitle.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			// 
			// lblDisabled
			// 
			resources.ApplyResources(this.lblDisabled, "lblDisabled");
			this.lblDisabled.ForeColor = Color.FromArgb(64, 64, 64);
			this.lblDisabled.Name = "lblDisabled";
			// 
			// MediaItem
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.lblDisabled);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.lblCaptionTitle);
			this.Controls.Add(this.btnAddRemoveCaption);
			this.Controls.Add(this.lblDateTime);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblFileSize);
			this.Controls.Add(this.lblDimensions);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.pboPicture);
			this.Name = "MediaItem";
			this.Load += new EventHandler(this.MediaItem_Load);
			this.Click += new EventHandler(this.MediaItem_Click);
			this.MouseDown += new MouseEventHandler(this.pboPicture_MouseDown);
			this.ChangeUICues += new UICuesEventHandler(this.MediaItem_ChangeUICues);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pboPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
