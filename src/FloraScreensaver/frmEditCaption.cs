using System;
using System.Data;
using System.Windows.Forms;

namespace FloraScreensaver
{
	/// <summary>
	/// Edits a picture's caption: its text (the Latin, English and German lines), its style
	/// through frmCaption, or its removal, which closes with Abort.
	/// </summary>
	public class frmEditCaption : CustomForm
	{
		public TextBox txtCaption;

		/// <summary>
		/// Null until the style dialog was opened and closed with OK.
		/// </summary>
		public frmCaption frmCaption;

		private frmSettings frmSettings;

		private DataRow drCaption;

		private string guid;

		private Label lblCaption;

		private Button btnStyle;

		private Button btnRemove;

		private Button btnOK;

		private Button btnCancel;

		public frmEditCaption(frmSettings settings, DataRow caption, string imageGuid)
		{
			this.frmSettings = settings;
			this.drCaption = caption;
			this.guid = imageGuid;
			this.InitializeComponent();
			if (caption != null)
			{
				this.txtCaption.Text = caption["Caption"].ToString();
			}
		}

		private void btnStyle_Click(object sender, EventArgs e)
		{
			// The style dialog gets the same row, which is null when no caption existed.
			frmCaption style = new frmCaption(this.drCaption);
			if (style.ShowDialog() == DialogResult.OK)
			{
				// If the style dialog is cancelled, any style accepted earlier is kept.
				this.frmCaption = style;
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			DataTable captions = this.frmSettings.dtCaptions;
			// Counting down stops RemoveAt from shifting rows not yet checked. Every row with this
			// guid is removed, not only drCaption.
			for (int i = captions.Rows.Count - 1; i >= 0; i--)
			{
				// Guids match regardless of case.
				if (captions.Rows[i]["Guid"].ToString().ToLower() == this.guid.ToLower())
				{
					captions.Rows.RemoveAt(i);
				}
			}
			// Closes the modal dialog; Abort tells the caller the caption was removed rather than
			// edited.
			base.DialogResult = DialogResult.Abort;
		}

		private void InitializeComponent()
		{
			this.lblCaption = new Label();
			this.txtCaption = new TextBox();
			this.btnStyle = new Button();
			this.btnRemove = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			base.SuspendLayout();
			this.lblCaption.AutoSize = true;
			this.lblCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblCaption.Location = new System.Drawing.Point(12, 9);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Text = "Caption (one line each: Latin, English, German):";
			this.txtCaption.Location = new System.Drawing.Point(12, 30);
			this.txtCaption.AcceptsReturn = true;
			this.txtCaption.Multiline = true;
			this.txtCaption.Name = "txtCaption";
			this.txtCaption.ScrollBars = ScrollBars.Vertical;
			this.txtCaption.Size = new System.Drawing.Size(400, 90);
			this.txtCaption.TabIndex = 0;
			this.btnStyle.Image = AppShell.Icons.EditIcon;
			this.btnStyle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStyle.Location = new System.Drawing.Point(12, 130);
			this.btnStyle.Name = "btnStyle";
			this.btnStyle.Size = new System.Drawing.Size(95, 29);
			this.btnStyle.TabIndex = 1;
			this.btnStyle.Text = "Style...";
			this.btnStyle.UseVisualStyleBackColor = true;
			this.btnStyle.Click += this.btnStyle_Click;
			this.btnRemove.Image = AppShell.Icons.delete;
			this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRemove.Location = new System.Drawing.Point(113, 130);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(95, 29);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "Remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += this.btnRemove_Click;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Image = AppShell.Icons.check;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(236, 130);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 29);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Image = AppShell.Icons.exit;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(327, 130);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 29);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(424, 171);
			base.Controls.Add(this.lblCaption);
			base.Controls.Add(this.txtCaption);
			base.Controls.Add(this.btnStyle);
			base.Controls.Add(this.btnRemove);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmEditCaption";
			this.Text = "Caption";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
