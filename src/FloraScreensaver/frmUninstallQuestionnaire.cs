using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using AppShell;

namespace FloraScreensaver
{
	/// <summary>
	/// Asks why the program is uninstalled. OK sends the answer to the maker's feedback page and,
	/// unless the uninstaller itself opened the form, starts the uninstaller.
	/// </summary>
	public class frmUninstallQuestionnaire : CustomForm
	{
		private bool bFromUninstaller;

		private Label lblQuestion;

		private CheckBox[] chkReasons;

		private Label lblComment;

		private TextBox txtComment;

		private Button btnOK;

		private Button btnCancel;

		public frmUninstallQuestionnaire(bool fromUninstaller)
		{
			this.bFromUninstaller = fromUninstaller;
			this.InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			List<string> reasons = new List<string>();
			foreach (CheckBox reason in this.chkReasons)
			{
				if (reason.Checked)
				{
					reasons.Add(reason.Text);
				}
			}
			// The texts of the checked boxes are joined with "; " and escaped as one value. With
			// none checked, the reasons value is empty.
			string feedback = Module.ProductWebsite + "/uninstall/?app=flora&reasons=" + Uri.EscapeDataString(string.Join("; ", reasons.ToArray()))
				+ "&comment=" + Uri.EscapeDataString(this.txtComment.Text);
			try
			{
				Process.Start(feedback);
			}
			catch (Win32Exception)
			{
				// No program here opens web addresses; the uninstall goes on without the feedback.
			}
			// When the uninstaller opened this form it is already running, so it is not started a
			// second time.
			if (!this.bFromUninstaller)
			{
				Process.Start(SlideshowSettings.ReadInstallPath() + @"\uninstall.exe");
			}
			// Set last, so the form closes only after the feedback page and the uninstaller were
			// started.
			base.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			string[] reasonTexts = { "I don't use it any more", "It does not work as expected", "It is too slow", "I found a better program", "Other reason" };
			this.lblQuestion = new Label();
			this.chkReasons = new CheckBox[reasonTexts.Length];
			this.lblComment = new Label();
			this.txtComment = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			base.SuspendLayout();
			this.lblQuestion.AutoSize = true;
			this.lblQuestion.BackColor = System.Drawing.Color.Transparent;
			this.lblQuestion.Location = new System.Drawing.Point(12, 9);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Text = "Why are you uninstalling " + Module.ApplicationTitle + "?";
			base.Controls.Add(this.lblQuestion);
			for (int i = 0; i < reasonTexts.Length; i++)
			{
				this.chkReasons[i] = new CheckBox();
				this.chkReasons[i].AutoSize = true;
				this.chkReasons[i].BackColor = System.Drawing.Color.Transparent;
				this.chkReasons[i].Location = new System.Drawing.Point(15, 32 + i * 23);
				this.chkReasons[i].Name = "chkReason" + i;
				this.chkReasons[i].TabIndex = i;
				this.chkReasons[i].Text = reasonTexts[i];
				base.Controls.Add(this.chkReasons[i]);
			}
			this.lblComment.AutoSize = true;
			this.lblComment.BackColor = System.Drawing.Color.Transparent;
			this.lblComment.Location = new System.Drawing.Point(12, 152);
			this.lblComment.Name = "lblComment";
			this.lblComment.Text = "Comment:";
			this.txtComment.Location = new System.Drawing.Point(15, 170);
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(370, 60);
			this.txtComment.TabIndex = 10;
			this.btnOK.Image = Icons.check;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(209, 240);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 29);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += this.btnOK_Click;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Image = Icons.exit;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(300, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 29);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(397, 281);
			base.Controls.Add(this.lblComment);
			base.Controls.Add(this.txtComment);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmUninstallQuestionnaire";
			this.Text = "Uninstall " + Module.ApplicationTitle;
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
