/*
 * A modal dialog for editing a caption's position, X/Y offsets, font family, size, style flags,
 * colors, shadow and horizontal alignment. When the form loads, it fills its controls either from
 * Settings.Default (when no row was given) or from a DataRow whose columns are read as text and
 * parsed. The OK and Cancel handlers only set DialogResult, and the form writes nothing back to
 * the row or the settings, so the chosen values stay in its public controls.
 * FillDefaultCaptionSettings is a static helper that copies the same settings into a row, storing
 * colors as strings through Module.ColorToString.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AppShell;
using FloraScreensaver.Properties;

namespace FloraScreensaver
{
	public class frmCaption : CustomForm
	{
		private IContainer components;

		public NumericUpDown nudCaptionY;

		public Label label7;

		public NumericUpDown nudCaptionX;

		public Label label6;

		public ComboBox cmbPosition;

		public Label lbldPosition;

		public Button btnCancel;

		public Button btnOK;

		public GroupBox grpFont;

		private ColorDialog colorDialog1;

		public Cyotek.Windows.Forms.FontComboBox cmbFontFamily;

		/// <summary>
		/// Null means Load takes every value from Settings.Default; otherwise Load reads every
		/// value from this row's columns.
		/// </summary>
		public DataRow dr;

		public Label label12;

		public Button btnShadowColor;

		public CheckBox chkShadow;

		public CheckBox chkAntialias;

		public CheckBox chkStrikeout;

		public CheckBox chkUnderline;

		public CheckBox chkItalic;

		public CheckBox chkBold;

		public Label lbldFamily;

		public CheckBox chkBackColorTransp;

		public Button btnBackColor;

		public Label lbldBackcolor;

		public Button btnFontColor;

		public Label lbldFColor;

		public NumericUpDown nudFontSize;

		public Label label8;

		private Label label14;

		public RadioButton rdAlignRight;

		public RadioButton rdAlignCenter;

		public RadioButton rdAlignLeft;

		public frmCaption()
		{
			InitializeComponent();
		}

		/// <summary>
		/// this() runs InitializeComponent first, and the row is only stored here; it is read
		/// later, in frmCaption_Load, when the form is shown.
		/// </summary>
		public frmCaption(DataRow _dr)
			: this()
		{
			dr = _dr;
		}

		private void frmCaption_Load(object sender, EventArgs e)
		{
			cmbFontFamily.Items.Clear();
			cmbFontFamily.LoadFontFamilies();
			// The order of these items is the stored Position index as frmMain draws it (0 =
			// Left_Top … 8 = Fullscreen, the center), and the switch in
			// cmbPosition_SelectedIndexChanged depends on it.
			cmbPosition.Items.Add(Localizer.GetString("Left_Top"));
			cmbPosition.Items.Add(Localizer.GetString("Top_Center"));
			cmbPosition.Items.Add(Localizer.GetString("Right_Top"));
			cmbPosition.Items.Add(Localizer.GetString("Right_Center"));
			cmbPosition.Items.Add(Localizer.GetString("Right_Bottom"));
			cmbPosition.Items.Add(Localizer.GetString("Bottom_Center"));
			cmbPosition.Items.Add(Localizer.GetString("Left_Bottom"));
			cmbPosition.Items.Add(Localizer.GetString("Left_Center"));
			cmbPosition.Items.Add(Localizer.GetString("Fullscreen"));
			// Assigning SelectedIndex raises cmbPosition_SelectedIndexChanged, which overwrites X
			// and Y with preset offsets, so Position must be set before X and Y or the stored
			// offsets would be lost.
			if (dr == null)
			{
				cmbPosition.SelectedIndex = Settings.Default.Position;
				nudCaptionX.Value = Settings.Default.X;
				nudCaptionY.Value = Settings.Default.Y;
				btnBackColor.BackColor = Settings.Default.BackColor;
				btnFontColor.BackColor = Settings.Default.FontColor;
				btnShadowColor.BackColor = Settings.Default.FontShadowColor;
				// Only a color equal to Color.Transparent checks the box; any other back color
				// leaves it at its unchecked default.
				if (Settings.Default.BackColor == Color.Transparent)
				{
					chkBackColorTransp.Checked = true;
				}
				// NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
				// control's Minimum..Maximum range.
				nudFontSize.Value = (decimal)Settings.Default.FontSize;
				// An empty family falls back to the family name of the form's own font.
				if (Settings.Default.FontFamily == string.Empty)
				{
					cmbFontFamily.SelectedItem = Font.FontFamily.Name;
				}
				else
				{
					cmbFontFamily.SelectedItem = Settings.Default.FontFamily;
				}
				chkBold.Checked = Settings.Default.FontBold;
				chkItalic.Checked = Settings.Default.FontItalic;
				chkUnderline.Checked = Settings.Default.FontUnderline;
				chkStrikeout.Checked = Settings.Default.FontStrikeout;
				chkAntialias.Checked = Settings.Default.FontAntialias;
				btnShadowColor.BackColor = Settings.Default.FontShadowColor;
				chkShadow.Checked = Settings.Default.FontShadow;
				// A stored value that is no CaptionOrizontalAlign leaves no radio button checked.
				rdAlignLeft.Checked = (Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Left);
				rdAlignCenter.Checked = (Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Center);
				rdAlignRight.Checked = (Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Right);
			}
			else
			{
				// Every column goes through ToString and then a parse, so a DBNull (empty text) or
				// malformed value throws FormatException and stops the load. For example,
				// bool.Parse accepts "True" but rejects "1".
				cmbPosition.SelectedIndex = int.Parse(dr["Position"].ToString());
				nudCaptionX.Value = int.Parse(dr["X"].ToString());
				nudCaptionY.Value = int.Parse(dr["Y"].ToString());
				btnBackColor.BackColor = Module.StringToColor(dr["BackColor"].ToString());
				btnFontColor.BackColor = Module.StringToColor(dr["FontColor"].ToString());
				btnShadowColor.BackColor = Module.StringToColor(dr["FontShadowColor"].ToString());
				if (Module.StringToColor(dr["BackColor"].ToString()) == Color.Transparent)
				{
					chkBackColorTransp.Checked = true;
				}
				// Parsed as an integer, so the row must hold whole-number text such as "12";
				// "12.5" fails int.Parse, whereas the settings branch casts the stored size
				// straight to decimal.
				nudFontSize.Value = int.Parse(dr["FontSize"].ToString());
				if (dr["FontFamily"].ToString() == string.Empty)
				{
					cmbFontFamily.SelectedItem = Font.FontFamily.Name;
				}
				else
				{
					cmbFontFamily.SelectedItem = dr["FontFamily"].ToString();
				}
				chkBold.Checked = bool.Parse(dr["FontBold"].ToString());
				chkItalic.Checked = bool.Parse(dr["FontItalic"].ToString());
				chkUnderline.Checked = bool.Parse(dr["FontUnderline"].ToString());
				chkStrikeout.Checked = bool.Parse(dr["FontStrikeout"].ToString());
				chkAntialias.Checked = bool.Parse(dr["FontAntialias"].ToString());
				chkShadow.Checked = bool.Parse(dr["FontShadow"].ToString());
				rdAlignLeft.Checked = (int.Parse(dr["TextAlignment"].ToString()) == (int)CaptionOrizontalAlign.Left);
				rdAlignCenter.Checked = (int.Parse(dr["TextAlignment"].ToString()) == (int)CaptionOrizontalAlign.Center);
				rdAlignRight.Checked = (int.Parse(dr["TextAlignment"].ToString()) == (int)CaptionOrizontalAlign.Right);
			}
		}

		/// <summary>
		/// Overwrites the columns in the given row and returns that same row. The row must already
		/// have every column named here, or the indexer throws. PreviewMode is always set to true,
		/// and colors are written as strings so that Load can read them back with
		/// Module.StringToColor.
		/// </summary>
		public static DataRow FillDefaultCaptionSettings(DataRow dr)
		{
			dr["PreviewMode"] = true;
			dr["Position"] = Settings.Default.Position;
			dr["X"] = Settings.Default.X;
			dr["Y"] = Settings.Default.Y;
			dr["BackColor"] = Module.ColorToString(Settings.Default.BackColor);
			dr["FontColor"] = Module.ColorToString(Settings.Default.FontColor);
			dr["FontShadowColor"] = Module.ColorToString(Settings.Default.FontShadowColor);
			dr["FontSize"] = Settings.Default.FontSize;
			dr["FontFamily"] = Settings.Default.FontFamily;
			dr["FontBold"] = Settings.Default.FontBold;
			dr["FontItalic"] = Settings.Default.FontItalic;
			dr["FontUnderline"] = Settings.Default.FontUnderline;
			dr["FontStrikeout"] = Settings.Default.FontStrikeout;
			dr["FontAntialias"] = Settings.Default.FontAntialias;
			dr["FontShadow"] = Settings.Default.FontShadow;
			dr["TextAlignment"] = Settings.Default.TextAlignment;
			return dr;
		}

		/// <summary>
		/// The dialog starts from the button's current color. The button's BackColor is the only
		/// place the chosen color is kept, and cancelling the dialog leaves it unchanged.
		/// </summary>
		private void btnFontColor_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = btnFontColor.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				btnFontColor.BackColor = colorDialog1.Color;
			}
		}

		private void btnBackColor_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = btnBackColor.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				// Picking any color through the dialog, including a fully transparent one, clears
				// the transparency box.
				chkBackColorTransp.Checked = false;
				btnBackColor.BackColor = colorDialog1.Color;
			}
		}

		private void btnShadow_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = btnShadowColor.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				btnShadowColor.BackColor = colorDialog1.Color;
			}
		}

		/// <summary>
		/// Edge positions get a 20-pixel offset and a centered axis gets 0. For example, index 1
		/// gives X=0, Y=20; index 8 gives 0/0; and the default case, which includes -1 when nothing
		/// is selected, gives 20/20.
		/// </summary>
		private void cmbPosition_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cmbPosition.SelectedIndex)
			{
			case 0:
				nudCaptionX.Value = 20m;
				nudCaptionY.Value = 20m;
				break;
			case 1:
				nudCaptionX.Value = 0m;
				nudCaptionY.Value = 20m;
				break;
			case 2:
				nudCaptionX.Value = 20m;
				nudCaptionY.Value = 20m;
				break;
			case 3:
				nudCaptionX.Value = 20m;
				nudCaptionY.Value = 0m;
				break;
			case 4:
				nudCaptionX.Value = 20m;
				nudCaptionY.Value = 20m;
				break;
			case 5:
				nudCaptionX.Value = 0m;
				nudCaptionY.Value = 20m;
				break;
			case 6:
				nudCaptionX.Value = 20m;
				nudCaptionY.Value = 20m;
				break;
			case 7:
				nudCaptionX.Value = 20m;
				nudCaptionY.Value = 0m;
				break;
			case 8:
				nudCaptionX.Value = 0m;
				nudCaptionY.Value = 0m;
				break;
			default:
				nudCaptionX.Value = 20m;
				nudCaptionY.Value = 20m;
				break;
			}
		}

		/// <summary>
		/// Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
		/// return this value.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Most sizes, positions and texts come from the form's resources through ApplyResources,
		/// keyed by each control's name. The decimal built from {10000000, 0, 0, 0} sets each
		/// NumericUpDown maximum to 10,000,000. This method also wires the click handlers and the
		/// Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloraScreensaver.frmCaption));
			this.nudCaptionY = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.nudCaptionX = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbPosition = new System.Windows.Forms.ComboBox();
			this.lbldPosition = new System.Windows.Forms.Label();
			this.grpFont = new System.Windows.Forms.GroupBox();
			this.rdAlignRight = new System.Windows.Forms.RadioButton();
			this.rdAlignCenter = new System.Windows.Forms.RadioButton();
			this.rdAlignLeft = new System.Windows.Forms.RadioButton();
			this.label14 = new System.Windows.Forms.Label();
			this.cmbFontFamily = new Cyotek.Windows.Forms.FontComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.btnShadowColor = new System.Windows.Forms.Button();
			this.chkShadow = new System.Windows.Forms.CheckBox();
			this.chkAntialias = new System.Windows.Forms.CheckBox();
			this.chkStrikeout = new System.Windows.Forms.CheckBox();
			this.chkUnderline = new System.Windows.Forms.CheckBox();
			this.chkItalic = new System.Windows.Forms.CheckBox();
			this.chkBold = new System.Windows.Forms.CheckBox();
			this.lbldFamily = new System.Windows.Forms.Label();
			this.chkBackColorTransp = new System.Windows.Forms.CheckBox();
			this.btnBackColor = new System.Windows.Forms.Button();
			this.lbldBackcolor = new System.Windows.Forms.Label();
			this.btnFontColor = new System.Windows.Forms.Button();
			this.lbldFColor = new System.Windows.Forms.Label();
			this.nudFontSize = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudCaptionY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCaptionX)).BeginInit();
			this.grpFont.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFontSize)).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.nudCaptionY, "nudCaptionY");
			this.nudCaptionY.Maximum = new decimal(new int[4]
			{
				10000000,
				0,
				0,
				0
			});
			this.nudCaptionY.Name = "nudCaptionY";
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Name = "label7";
			resources.ApplyResources(this.nudCaptionX, "nudCaptionX");
			this.nudCaptionX.Maximum = new decimal(new int[4]
			{
				10000000,
				0,
				0,
				0
			});
			this.nudCaptionX.Name = "nudCaptionX";
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Name = "label6";
			this.cmbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPosition.FormattingEnabled = true;
			resources.ApplyResources(this.cmbPosition, "cmbPosition");
			this.cmbPosition.Name = "cmbPosition";
			this.cmbPosition.SelectedIndexChanged += new System.EventHandler(cmbPosition_SelectedIndexChanged);
			resources.ApplyResources(this.lbldPosition, "lbldPosition");
			this.lbldPosition.BackColor = System.Drawing.Color.Transparent;
			this.lbldPosition.Name = "lbldPosition";
			this.grpFont.BackColor = System.Drawing.Color.Transparent;
			this.grpFont.Controls.Add(this.rdAlignRight);
			this.grpFont.Controls.Add(this.rdAlignCenter);
			this.grpFont.Controls.Add(this.rdAlignLeft);
			this.grpFont.Controls.Add(this.label14);
			this.grpFont.Controls.Add(this.cmbFontFamily);
			this.grpFont.Controls.Add(this.label12);
			this.grpFont.Controls.Add(this.btnShadowColor);
			this.grpFont.Controls.Add(this.chkShadow);
			this.grpFont.Controls.Add(this.chkAntialias);
			this.grpFont.Controls.Add(this.chkStrikeout);
			this.grpFont.Controls.Add(this.chkUnderline);
			this.grpFont.Controls.Add(this.chkItalic);
			this.grpFont.Controls.Add(this.chkBold);
			this.grpFont.Controls.Add(this.lbldFamily);
			this.grpFont.Controls.Add(this.chkBackColorTransp);
			this.grpFont.Controls.Add(this.btnBackColor);
			this.grpFont.Controls.Add(this.lbldBackcolor);
			this.grpFont.Controls.Add(this.btnFontColor);
			this.grpFont.Controls.Add(this.lbldFColor);
			this.grpFont.Controls.Add(this.nudFontSize);
			this.grpFont.Controls.Add(this.label8);
			resources.ApplyResources(this.grpFont, "grpFont");
			this.grpFont.Name = "grpFont";
			this.grpFont.TabStop = false;
			resources.ApplyResources(this.rdAlignRight, "rdAlignRight");
			this.rdAlignRight.Image = Icons.text_align_right;
			this.rdAlignRight.Name = "rdAlignRight";
			this.rdAlignRight.TabStop = true;
			this.rdAlignRight.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.rdAlignCenter, "rdAlignCenter");
			this.rdAlignCenter.Image = Icons.text_align_center;
			this.rdAlignCenter.Name = "rdAlignCenter";
			this.rdAlignCenter.TabStop = true;
			this.rdAlignCenter.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.rdAlignLeft, "rdAlignLeft");
			this.rdAlignLeft.Image = Icons.text_align_left;
			this.rdAlignLeft.Name = "rdAlignLeft";
			this.rdAlignLeft.TabStop = true;
			this.rdAlignLeft.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.label14, "label14");
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Name = "label14";
			this.cmbFontFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFontFamily.FormattingEnabled = true;
			resources.ApplyResources(this.cmbFontFamily, "cmbFontFamily");
			this.cmbFontFamily.Name = "cmbFontFamily";
			resources.ApplyResources(this.label12, "label12");
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Name = "label12";
			resources.ApplyResources(this.btnShadowColor, "btnShadowColor");
			this.btnShadowColor.Name = "btnShadowColor";
			this.btnShadowColor.UseVisualStyleBackColor = true;
			this.btnShadowColor.Click += new System.EventHandler(btnShadow_Click);
			resources.ApplyResources(this.chkShadow, "chkShadow");
			this.chkShadow.Name = "chkShadow";
			this.chkShadow.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.chkAntialias, "chkAntialias");
			this.chkAntialias.Name = "chkAntialias";
			this.chkAntialias.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.chkStrikeout, "chkStrikeout");
			this.chkStrikeout.Name = "chkStrikeout";
			this.chkStrikeout.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.chkUnderline, "chkUnderline");
			this.chkUnderline.Name = "chkUnderline";
			this.chkUnderline.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.chkItalic, "chkItalic");
			this.chkItalic.Name = "chkItalic";
			this.chkItalic.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.chkBold, "chkBold");
			this.chkBold.Name = "chkBold";
			this.chkBold.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lbldFamily, "lbldFamily");
			this.lbldFamily.BackColor = System.Drawing.Color.Transparent;
			this.lbldFamily.Name = "lbldFamily";
			resources.ApplyResources(this.chkBackColorTransp, "chkBackColorTransp");
			this.chkBackColorTransp.Name = "chkBackColorTransp";
			this.chkBackColorTransp.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.btnBackColor, "btnBackColor");
			this.btnBackColor.Name = "btnBackColor";
			this.btnBackColor.UseVisualStyleBackColor = true;
			this.btnBackColor.Click += new System.EventHandler(btnBackColor_Click);
			resources.ApplyResources(this.lbldBackcolor, "lbldBackcolor");
			this.lbldBackcolor.BackColor = System.Drawing.Color.Transparent;
			this.lbldBackcolor.Name = "lbldBackcolor";
			resources.ApplyResources(this.btnFontColor, "btnFontColor");
			this.btnFontColor.Name = "btnFontColor";
			this.btnFontColor.UseVisualStyleBackColor = true;
			this.btnFontColor.Click += new System.EventHandler(btnFontColor_Click);
			resources.ApplyResources(this.lbldFColor, "lbldFColor");
			this.lbldFColor.BackColor = System.Drawing.Color.Transparent;
			this.lbldFColor.Name = "lbldFColor";
			resources.ApplyResources(this.nudFontSize, "nudFontSize");
			this.nudFontSize.Maximum = new decimal(new int[4]
			{
				10000000,
				0,
				0,
				0
			});
			this.nudFontSize.Name = "nudFontSize";
			resources.ApplyResources(this.label8, "label8");
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Name = "label8";
			this.btnCancel.Image = Icons.exit;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
			this.btnOK.Image = Icons.check;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(btnOK_Click);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.grpFont);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.nudCaptionY);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.nudCaptionX);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.cmbPosition);
			base.Controls.Add(this.lbldPosition);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmProperty";
			base.Load += new System.EventHandler(frmCaption_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudCaptionY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCaptionX)).EndInit();
			this.grpFont.ResumeLayout(false);
			this.grpFont.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFontSize)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
