using AppShell;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FloraScreensaver
{
	/// <summary>
	/// About dialog; it closes through the Close button, which returns OK.
	/// </summary>
	public class frmAbout : CustomForm
	{
		private IContainer components;

		private Label lblAppDesc;

		private Button btnOK;

		private PictureBox pictureBox1;

		private URLLinkLabel lblUserManual;

		private Label label2;

		private Label label1;

		private URLLinkLabel lblSupportEmail;

		private NiceLine niceLine2;

		private NiceLine niceLine1;

		private Label label3;

		private URLLinkLabel lblProductWebsite;

		public static string lblf = "";

		public static string LDT = "";

		public frmAbout()
		{
			this.InitializeComponent();
		}

		private void frmAbout_Load(object sender, EventArgs e)
		{
			// Replaces the designer text of lblAppDesc each time the form loads.
			this.lblAppDesc.Text = Module.ApplicationTitle + "\n\n© maker.example";
			this.lblProductWebsite.Text = Module.ProductWebsite;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void lblUserManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens a fixed address, not the label's Text, so editing the label text does not
			// change where the link goes.
			System.Diagnostics.Process.Start("http://www.maker.example");
		}

		private void lblSupportEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process process = System.Diagnostics.Process.Start("http://www.maker.example/contact/?app=flora");
			if (process != null)
				process.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.niceLine1 = new NiceLine();
			this.niceLine2 = new NiceLine();
			this.label1 = new Label();
			this.lblSupportEmail = new URLLinkLabel();
			this.label2 = new Label();
			this.lblUserManual = new URLLinkLabel();
			this.pictureBox1 = new PictureBox();
			this.btnOK = new Button();
			this.lblAppDesc = new Label();
			this.label3 = new Label();
			this.lblProductWebsite = new URLLinkLabel();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.niceLine1.BackColor = System.Drawing.Color.Transparent;
			this.niceLine1.Location = new System.Drawing.Point(12, 202);
			this.niceLine1.Name = "niceLine1";
			this.niceLine1.Size = new System.Drawing.Size(641, 15);
			this.niceLine1.TabIndex = 21;
			this.niceLine2.BackColor = System.Drawing.Color.Transparent;
			this.niceLine2.Location = new System.Drawing.Point(12, 106);
			this.niceLine2.Name = "niceLine2";
			this.niceLine2.Size = new System.Drawing.Size(641, 15);
			this.niceLine2.TabIndex = 19;
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ImeMode = ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(193, 147);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Support:";
			this.lblSupportEmail.AutoSize = true;
			this.lblSupportEmail.BackColor = System.Drawing.Color.Transparent;
			this.lblSupportEmail.ImeMode = ImeMode.NoControl;
			this.lblSupportEmail.Location = new System.Drawing.Point(251, 147);
			this.lblSupportEmail.Name = "lblSupportEmail";
			this.lblSupportEmail.Size = new System.Drawing.Size(202, 13);
			this.lblSupportEmail.TabIndex = 7;
			this.lblSupportEmail.TabStop = true;
			this.lblSupportEmail.Text = "http://www.maker.example/contact/?app=flora";
			this.lblSupportEmail.LinkClicked += this.lblSupportEmail_LinkClicked;
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(193, 170);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Resources:";
			this.lblUserManual.AutoSize = true;
			this.lblUserManual.BackColor = System.Drawing.Color.Transparent;
			this.lblUserManual.Location = new System.Drawing.Point(251, 170);
			this.lblUserManual.Name = "lblUserManual";
			this.lblUserManual.Size = new System.Drawing.Size(157, 13);
			this.lblUserManual.TabIndex = 5;
			this.lblUserManual.TabStop = true;
			this.lblUserManual.Text = "http://www.maker.example";
			this.lblUserManual.LinkClicked += this.lblUserManual_LinkClicked;
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox1.Image = Icons._belbenex_logo_official;
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(65, 64);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			this.btnOK.Image = Icons.exit;
			this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(254, 243);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(135, 29);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "Close";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += this.btnOK_Click;
			this.lblAppDesc.BackColor = System.Drawing.Color.Transparent;
			this.lblAppDesc.Location = new System.Drawing.Point(100, 9);
			this.lblAppDesc.Name = "lblAppDesc";
			this.lblAppDesc.Size = new System.Drawing.Size(478, 67);
			this.lblAppDesc.TabIndex = 0;
			this.lblAppDesc.Text = "belbenex Flora";
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(153, 124);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(92, 13);
			this.label3.TabIndex = 23;
			this.label3.Text = "Product website:";
			this.lblProductWebsite.AutoSize = true;
			this.lblProductWebsite.BackColor = System.Drawing.Color.Transparent;
			this.lblProductWebsite.Location = new System.Drawing.Point(251, 124);
			this.lblProductWebsite.Name = "lblProductWebsite";
			this.lblProductWebsite.Size = new System.Drawing.Size(157, 13);
			this.lblProductWebsite.TabIndex = 22;
			this.lblProductWebsite.TabStop = true;
			this.lblProductWebsite.Text = "http://www.maker.example";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(667, 281);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.lblProductWebsite);
			base.Controls.Add(this.niceLine1);
			base.Controls.Add(this.niceLine2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.lblSupportEmail);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.lblUserManual);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.lblAppDesc);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmAbout";
			this.Text = "About belbenex Flora";
			base.Load += this.frmAbout_Load;
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
