namespace FloraScreensaver
{
    partial class frmSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.fbdAddFolders = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdImages = new System.Windows.Forms.OpenFileDialog();
            this.cdlg = new System.Windows.Forms.ColorDialog();
            this.lstPages = new System.Windows.Forms.ListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabsMain = new TabControlNoHeaders();
            this.tabImages = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnl = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbEnableDisable = new System.Windows.Forms.ToolStripButton();
            this.btnUp = new System.Windows.Forms.ToolStripButton();
            this.btnDown = new System.Windows.Forms.ToolStripButton();
            this.btnAddImages = new System.Windows.Forms.ToolStripButton();
            this.btnOpenImages = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.btnResetImages = new System.Windows.Forms.ToolStripButton();
            this.tabMisc = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkDE = new System.Windows.Forms.CheckBox();
            this.chkEnglish = new System.Windows.Forms.CheckBox();
            this.chkLatin = new System.Windows.Forms.CheckBox();
            this.tabDisplayOpts = new System.Windows.Forms.TabPage();
            this.chkCopyImageSameAllMonitors = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.numTransitionDuration = new System.Windows.Forms.NumericUpDown();
            this.numChangeInterval = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboTransition = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboLayout = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkStartNext = new System.Windows.Forms.CheckBox();
            this.rdoRandomOrder = new System.Windows.Forms.RadioButton();
            this.rdoSequentialOrder = new System.Windows.Forms.RadioButton();
            this.tabCaption = new System.Windows.Forms.TabPage();
            this.btnResetCaptions = new System.Windows.Forms.Button();
            this.rtxtDefaultCaption = new System.Windows.Forms.RichTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoAlignRight = new System.Windows.Forms.RadioButton();
            this.rdoAlignCenter = new System.Windows.Forms.RadioButton();
            this.rdoAlignLeft = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.cboFontName = new Cyotek.Windows.Forms.FontComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnFontShadowColor = new System.Windows.Forms.Button();
            this.chkFontShadow = new System.Windows.Forms.CheckBox();
            this.chkFontAntialias = new System.Windows.Forms.CheckBox();
            this.chkFontStrikeout = new System.Windows.Forms.CheckBox();
            this.chkFontUnderline = new System.Windows.Forms.CheckBox();
            this.chkFontItalic = new System.Windows.Forms.CheckBox();
            this.chkFontBold = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chkTransparentBack = new System.Windows.Forms.CheckBox();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnFontColor = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numYPadding = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numXPadding = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cboLocation = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguages = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguageMore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSocial = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFacebook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTwitter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGooglePlus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLinkedIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckForUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUninstall = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpForum = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBlog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRSS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.chkShowCaption = new System.Windows.Forms.CheckBox();
            this.tabsMain.SuspendLayout();
            this.tabImages.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabMisc.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabDisplayOpts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTransitionDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChangeInterval)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabCaption.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYPadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXPadding)).BeginInit();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ofdImages
            // 
            this.ofdImages.FileName = "openFileDialog1";
            // 
            // lstPages
            // 
            resources.ApplyResources(this.lstPages, "lstPages");
            this.lstPages.FormattingEnabled = true;
            this.lstPages.Name = "lstPages";
            this.lstPages.SelectedIndexChanged += new System.EventHandler(this.lstPages_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Image = global::AppShell.Icons.exit;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Image = global::AppShell.Icons.check;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabsMain
            // 
            resources.ApplyResources(this.tabsMain, "tabsMain");
            this.tabsMain.Controls.Add(this.tabImages);
            this.tabsMain.Controls.Add(this.tabMisc);
            this.tabsMain.Controls.Add(this.tabDisplayOpts);
            this.tabsMain.Controls.Add(this.tabCaption);
            this.tabsMain.Name = "tabsMain";
            this.tabsMain.SelectedIndex = 0;
            // 
            // tabImages
            // 
            this.tabImages.Controls.Add(this.groupBox2);
            this.tabImages.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.tabImages, "tabImages");
            this.tabImages.Name = "tabImages";
            this.tabImages.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.pnl);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pnl
            // 
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.Name = "pnl";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddImages,
            this.btnOpenImages,
            this.btnRemove,
            this.btnResetImages,
            this.tsbEnableDisable,
            this.btnUp,
            this.btnDown});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbEnableDisable
            // 
            resources.ApplyResources(this.tsbEnableDisable, "tsbEnableDisable");
            this.tsbEnableDisable.Image = global::AppShell.Icons.delete;
            this.tsbEnableDisable.Name = "tsbEnableDisable";
            this.tsbEnableDisable.Click += new System.EventHandler(this.btnEnableDisable_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Image = global::AppShell.Icons.arrow_up_green;
            this.btnUp.Name = "btnUp";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Image = global::AppShell.Icons.arrow_down_green;
            this.btnDown.Name = "btnDown";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnAddImages
            // 
            resources.ApplyResources(this.btnAddImages, "btnAddImages");
            this.btnAddImages.Image = global::AppShell.Icons.AddIcon;
            this.btnAddImages.Name = "btnAddImages";
            this.btnAddImages.Click += new System.EventHandler(this.btnAddImages_Click);
            // 
            // btnOpenImages
            // 
            resources.ApplyResources(this.btnOpenImages, "btnOpenImages");
            this.btnOpenImages.Image = global::AppShell.Icons.folder;
            this.btnOpenImages.Name = "btnOpenImages";
            this.btnOpenImages.Click += new System.EventHandler(this.btnOpenImages_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Image = global::AppShell.Icons.delete;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnResetImages
            // 
            resources.ApplyResources(this.btnResetImages, "btnResetImages");
            this.btnResetImages.Image = global::AppShell.Icons.exit;
            this.btnResetImages.Name = "btnResetImages";
            this.btnResetImages.Click += new System.EventHandler(this.btnResetImages_Click);
            // 
            // tabMisc
            // 
            this.tabMisc.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabMisc, "tabMisc");
            this.tabMisc.Name = "tabMisc";
            this.tabMisc.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.chkDE);
            this.groupBox4.Controls.Add(this.chkEnglish);
            this.groupBox4.Controls.Add(this.chkLatin);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // chkDE
            // 
            resources.ApplyResources(this.chkDE, "chkDE");
            this.chkDE.Name = "chkDE";
            this.chkDE.UseVisualStyleBackColor = true;
            // 
            // chkEnglish
            // 
            resources.ApplyResources(this.chkEnglish, "chkEnglish");
            this.chkEnglish.Name = "chkEnglish";
            this.chkEnglish.UseVisualStyleBackColor = true;
            // 
            // chkLatin
            // 
            resources.ApplyResources(this.chkLatin, "chkLatin");
            this.chkLatin.Name = "chkLatin";
            this.chkLatin.UseVisualStyleBackColor = true;
            // 
            // tabDisplayOpts
            // 
            this.tabDisplayOpts.Controls.Add(this.chkCopyImageSameAllMonitors);
            this.tabDisplayOpts.Controls.Add(this.label14);
            this.tabDisplayOpts.Controls.Add(this.lblX);
            this.tabDisplayOpts.Controls.Add(this.numTransitionDuration);
            this.tabDisplayOpts.Controls.Add(this.numChangeInterval);
            this.tabDisplayOpts.Controls.Add(this.label1);
            this.tabDisplayOpts.Controls.Add(this.label5);
            this.tabDisplayOpts.Controls.Add(this.cboTransition);
            this.tabDisplayOpts.Controls.Add(this.label2);
            this.tabDisplayOpts.Controls.Add(this.cboLayout);
            this.tabDisplayOpts.Controls.Add(this.label3);
            this.tabDisplayOpts.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabDisplayOpts, "tabDisplayOpts");
            this.tabDisplayOpts.Name = "tabDisplayOpts";
            this.tabDisplayOpts.UseVisualStyleBackColor = true;
            // 
            // chkCopyImageSameAllMonitors
            // 
            resources.ApplyResources(this.chkCopyImageSameAllMonitors, "chkCopyImageSameAllMonitors");
            this.chkCopyImageSameAllMonitors.Name = "chkCopyImageSameAllMonitors";
            this.chkCopyImageSameAllMonitors.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            // 
            // lblX
            // 
            resources.ApplyResources(this.lblX, "lblX");
            this.lblX.BackColor = System.Drawing.Color.Transparent;
            this.lblX.Name = "lblX";
            // 
            // numTransitionDuration
            // 
            resources.ApplyResources(this.numTransitionDuration, "numTransitionDuration");
            this.numTransitionDuration.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numTransitionDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTransitionDuration.Name = "numTransitionDuration";
            this.numTransitionDuration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numChangeInterval
            // 
            resources.ApplyResources(this.numChangeInterval, "numChangeInterval");
            this.numChangeInterval.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numChangeInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numChangeInterval.Name = "numChangeInterval";
            this.numChangeInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // cboTransition
            // 
            this.cboTransition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransition.FormattingEnabled = true;
            resources.ApplyResources(this.cboTransition, "cboTransition");
            this.cboTransition.Name = "cboTransition";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // cboLayout
            // 
            this.cboLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLayout.FormattingEnabled = true;
            resources.ApplyResources(this.cboLayout, "cboLayout");
            this.cboLayout.Name = "cboLayout";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.chkStartNext);
            this.groupBox1.Controls.Add(this.rdoRandomOrder);
            this.groupBox1.Controls.Add(this.rdoSequentialOrder);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkStartNext
            // 
            resources.ApplyResources(this.chkStartNext, "chkStartNext");
            this.chkStartNext.Name = "chkStartNext";
            this.chkStartNext.UseVisualStyleBackColor = true;
            // 
            // rdoRandomOrder
            // 
            resources.ApplyResources(this.rdoRandomOrder, "rdoRandomOrder");
            this.rdoRandomOrder.Name = "rdoRandomOrder";
            this.rdoRandomOrder.TabStop = true;
            this.rdoRandomOrder.UseVisualStyleBackColor = true;
            // 
            // rdoSequentialOrder
            // 
            resources.ApplyResources(this.rdoSequentialOrder, "rdoSequentialOrder");
            this.rdoSequentialOrder.Name = "rdoSequentialOrder";
            this.rdoSequentialOrder.TabStop = true;
            this.rdoSequentialOrder.UseVisualStyleBackColor = true;
            this.rdoSequentialOrder.CheckedChanged += new System.EventHandler(this.rdoSequentialOrder_CheckedChanged);
            // 
            // tabCaption
            // 
            this.tabCaption.Controls.Add(this.chkShowCaption);
            this.tabCaption.Controls.Add(this.btnResetCaptions);
            this.tabCaption.Controls.Add(this.rtxtDefaultCaption);
            this.tabCaption.Controls.Add(this.groupBox3);
            this.tabCaption.Controls.Add(this.numYPadding);
            this.tabCaption.Controls.Add(this.label4);
            this.tabCaption.Controls.Add(this.numXPadding);
            this.tabCaption.Controls.Add(this.label6);
            this.tabCaption.Controls.Add(this.cboLocation);
            this.tabCaption.Controls.Add(this.label7);
            resources.ApplyResources(this.tabCaption, "tabCaption");
            this.tabCaption.Name = "tabCaption";
            this.tabCaption.UseVisualStyleBackColor = true;
            // 
            // btnResetCaptions
            // 
            resources.ApplyResources(this.btnResetCaptions, "btnResetCaptions");
            this.btnResetCaptions.Image = global::AppShell.Icons.EditIcon;
            this.btnResetCaptions.Name = "btnResetCaptions";
            this.btnResetCaptions.UseVisualStyleBackColor = true;
            this.btnResetCaptions.Click += new System.EventHandler(this.btnResetCaptions_Click);
            // 
            // rtxtDefaultCaption
            // 
            resources.ApplyResources(this.rtxtDefaultCaption, "rtxtDefaultCaption");
            this.rtxtDefaultCaption.Name = "rtxtDefaultCaption";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoAlignRight);
            this.groupBox3.Controls.Add(this.rdoAlignCenter);
            this.groupBox3.Controls.Add(this.rdoAlignLeft);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.cboFontName);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.btnFontShadowColor);
            this.groupBox3.Controls.Add(this.chkFontShadow);
            this.groupBox3.Controls.Add(this.chkFontAntialias);
            this.groupBox3.Controls.Add(this.chkFontStrikeout);
            this.groupBox3.Controls.Add(this.chkFontUnderline);
            this.groupBox3.Controls.Add(this.chkFontItalic);
            this.groupBox3.Controls.Add(this.chkFontBold);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.chkTransparentBack);
            this.groupBox3.Controls.Add(this.btnBackColor);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnFontColor);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.numFontSize);
            this.groupBox3.Controls.Add(this.label11);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rdoAlignRight
            // 
            resources.ApplyResources(this.rdoAlignRight, "rdoAlignRight");
            this.rdoAlignRight.Image = global::AppShell.Icons.text_align_right;
            this.rdoAlignRight.Name = "rdoAlignRight";
            this.rdoAlignRight.TabStop = true;
            this.rdoAlignRight.UseVisualStyleBackColor = true;
            // 
            // rdoAlignCenter
            // 
            resources.ApplyResources(this.rdoAlignCenter, "rdoAlignCenter");
            this.rdoAlignCenter.Image = global::AppShell.Icons.text_align_center;
            this.rdoAlignCenter.Name = "rdoAlignCenter";
            this.rdoAlignCenter.TabStop = true;
            this.rdoAlignCenter.UseVisualStyleBackColor = true;
            // 
            // rdoAlignLeft
            // 
            resources.ApplyResources(this.rdoAlignLeft, "rdoAlignLeft");
            this.rdoAlignLeft.Image = global::AppShell.Icons.text_align_left;
            this.rdoAlignLeft.Name = "rdoAlignLeft";
            this.rdoAlignLeft.TabStop = true;
            this.rdoAlignLeft.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // cboFontName
            // 
            this.cboFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontName.FormattingEnabled = true;
            resources.ApplyResources(this.cboFontName, "cboFontName");
            this.cboFontName.Name = "cboFontName";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // btnFontShadowColor
            // 
            resources.ApplyResources(this.btnFontShadowColor, "btnFontShadowColor");
            this.btnFontShadowColor.Name = "btnFontShadowColor";
            this.btnFontShadowColor.UseVisualStyleBackColor = true;
            this.btnFontShadowColor.Click += new System.EventHandler(this.btnFontShadowColor_Click);
            // 
            // chkFontShadow
            // 
            resources.ApplyResources(this.chkFontShadow, "chkFontShadow");
            this.chkFontShadow.Name = "chkFontShadow";
            this.chkFontShadow.UseVisualStyleBackColor = true;
            // 
            // chkFontAntialias
            // 
            resources.ApplyResources(this.chkFontAntialias, "chkFontAntialias");
            this.chkFontAntialias.Name = "chkFontAntialias";
            this.chkFontAntialias.UseVisualStyleBackColor = true;
            // 
            // chkFontStrikeout
            // 
            resources.ApplyResources(this.chkFontStrikeout, "chkFontStrikeout");
            this.chkFontStrikeout.Name = "chkFontStrikeout";
            this.chkFontStrikeout.UseVisualStyleBackColor = true;
            // 
            // chkFontUnderline
            // 
            resources.ApplyResources(this.chkFontUnderline, "chkFontUnderline");
            this.chkFontUnderline.Name = "chkFontUnderline";
            this.chkFontUnderline.UseVisualStyleBackColor = true;
            // 
            // chkFontItalic
            // 
            resources.ApplyResources(this.chkFontItalic, "chkFontItalic");
            this.chkFontItalic.Name = "chkFontItalic";
            this.chkFontItalic.UseVisualStyleBackColor = true;
            // 
            // chkFontBold
            // 
            resources.ApplyResources(this.chkFontBold, "chkFontBold");
            this.chkFontBold.Name = "chkFontBold";
            this.chkFontBold.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            // 
            // chkTransparentBack
            // 
            resources.ApplyResources(this.chkTransparentBack, "chkTransparentBack");
            this.chkTransparentBack.Name = "chkTransparentBack";
            this.chkTransparentBack.UseVisualStyleBackColor = true;
            // 
            // btnBackColor
            // 
            resources.ApplyResources(this.btnBackColor, "btnBackColor");
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.UseVisualStyleBackColor = true;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // btnFontColor
            // 
            resources.ApplyResources(this.btnFontColor, "btnFontColor");
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.UseVisualStyleBackColor = true;
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // numFontSize
            // 
            resources.ApplyResources(this.numFontSize, "numFontSize");
            this.numFontSize.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numFontSize.Name = "numFontSize";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            // 
            // numYPadding
            // 
            resources.ApplyResources(this.numYPadding, "numYPadding");
            this.numYPadding.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numYPadding.Name = "numYPadding";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // numXPadding
            // 
            resources.ApplyResources(this.numXPadding, "numXPadding");
            this.numXPadding.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numXPadding.Name = "numXPadding";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // cboLocation
            // 
            this.cboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLocation.FormattingEnabled = true;
            resources.ApplyResources(this.cboLocation, "cboLocation");
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.SelectedIndexChanged += new System.EventHandler(this.cboLocation_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuLanguages,
            this.mnuLinks,
            this.mnuSocial,
            this.mnuHelp});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRecentFiles,
            this.mnuRecentFolders,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::AppShell.Icons.exit;
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuRecentFiles
            // 
            this.mnuRecentFiles.Name = "mnuRecentFiles";
            resources.ApplyResources(this.mnuRecentFiles, "mnuRecentFiles");
            this.mnuRecentFiles.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mFileHelper_SelectedRecentFile);
            // 
            // mnuRecentFolders
            // 
            this.mnuRecentFolders.Name = "mnuRecentFolders";
            resources.ApplyResources(this.mnuRecentFolders, "mnuRecentFolders");
            this.mnuRecentFolders.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mFileHelper_SelectedRecentFolder);
            // 
            // mnuLanguages
            // 
            this.mnuLanguages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguage,
            this.mnuLanguageMore});
            this.mnuLanguages.Name = "mnuLanguages";
            resources.ApplyResources(this.mnuLanguages, "mnuLanguages");
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.Name = "mnuLanguage";
            resources.ApplyResources(this.mnuLanguage, "mnuLanguage");
            // 
            // mnuLanguageMore
            // 
            this.mnuLanguageMore.Name = "mnuLanguageMore";
            resources.ApplyResources(this.mnuLanguageMore, "mnuLanguageMore");
            // 
            // mnuLinks
            // 
            this.mnuLinks.Name = "mnuLinks";
            resources.ApplyResources(this.mnuLinks, "mnuLinks");
            // 
            // mnuSocial
            // 
            this.mnuSocial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFacebook,
            this.mnuTwitter,
            this.mnuGooglePlus,
            this.mnuLinkedIn,
            this.mnuMail});
            this.mnuSocial.Name = "mnuSocial";
            resources.ApplyResources(this.mnuSocial, "mnuSocial");
            // 
            // mnuFacebook
            // 
            this.mnuFacebook.Image = global::AppShell.Icons.facebook_24;
            this.mnuFacebook.Name = "mnuFacebook";
            resources.ApplyResources(this.mnuFacebook, "mnuFacebook");
            this.mnuFacebook.Click += new System.EventHandler(this.mnuFacebook_Click);
            // 
            // mnuTwitter
            // 
            this.mnuTwitter.Image = global::AppShell.Icons.twitter_24;
            this.mnuTwitter.Name = "mnuTwitter";
            resources.ApplyResources(this.mnuTwitter, "mnuTwitter");
            this.mnuTwitter.Click += new System.EventHandler(this.mnuTwitter_Click);
            // 
            // mnuGooglePlus
            // 
            this.mnuGooglePlus.Image = global::AppShell.Icons.googleplus_24;
            this.mnuGooglePlus.Name = "mnuGooglePlus";
            resources.ApplyResources(this.mnuGooglePlus, "mnuGooglePlus");
            this.mnuGooglePlus.Click += new System.EventHandler(this.mnuGooglePlus_Click);
            // 
            // mnuLinkedIn
            // 
            this.mnuLinkedIn.Image = global::AppShell.Icons.linkedin_24;
            this.mnuLinkedIn.Name = "mnuLinkedIn";
            resources.ApplyResources(this.mnuLinkedIn, "mnuLinkedIn");
            this.mnuLinkedIn.Click += new System.EventHandler(this.mnuLinkedIn_Click);
            // 
            // mnuMail
            // 
            this.mnuMail.Image = global::AppShell.Icons.mail;
            this.mnuMail.Name = "mnuMail";
            resources.ApplyResources(this.mnuMail, "mnuMail");
            this.mnuMail.Click += new System.EventHandler(this.mnuMail_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOnlineHelp,
            this.mnuCheckForUpdate,
            this.mnuCheckUpdate,
            this.mnuUninstall,
            this.mnuHelpForum,
            this.mnuDonate,
            this.toolStripSeparator1,
            this.mnuWebsite,
            this.mnuBlog,
            this.mnuRSS,
            this.toolStripSeparator2,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // mnuOnlineHelp
            // 
            resources.ApplyResources(this.mnuOnlineHelp, "mnuOnlineHelp");
            this.mnuOnlineHelp.Name = "mnuOnlineHelp";
            this.mnuOnlineHelp.Click += new System.EventHandler(this.btnAbHelp_Click);
            // 
            // mnuCheckForUpdate
            // 
            this.mnuCheckForUpdate.Name = "mnuCheckForUpdate";
            resources.ApplyResources(this.mnuCheckForUpdate, "mnuCheckForUpdate");
            this.mnuCheckForUpdate.Click += new System.EventHandler(this.mnuCheckForUpdate_Click);
            // 
            // mnuCheckUpdate
            // 
            this.mnuCheckUpdate.Name = "mnuCheckUpdate";
            resources.ApplyResources(this.mnuCheckUpdate, "mnuCheckUpdate");
            this.mnuCheckUpdate.Click += new System.EventHandler(this.mnuCheckUpdate_Click);
            // 
            // mnuUninstall
            // 
            resources.ApplyResources(this.mnuUninstall, "mnuUninstall");
            this.mnuUninstall.Name = "mnuUninstall";
            this.mnuUninstall.Click += new System.EventHandler(this.mnuUninstall_Click);
            // 
            // mnuHelpForum
            // 
            resources.ApplyResources(this.mnuHelpForum, "mnuHelpForum");
            this.mnuHelpForum.ForeColor = System.Drawing.Color.DarkBlue;
            this.mnuHelpForum.Name = "mnuHelpForum";
            this.mnuHelpForum.Click += new System.EventHandler(this.btnHelpForum_Click);
            // 
            // mnuDonate
            // 
            resources.ApplyResources(this.mnuDonate, "mnuDonate");
            this.mnuDonate.Name = "mnuDonate";
            this.mnuDonate.Click += new System.EventHandler(this.btnPaypalDonate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mnuWebsite
            // 
            resources.ApplyResources(this.mnuWebsite, "mnuWebsite");
            this.mnuWebsite.Name = "mnuWebsite";
            this.mnuWebsite.Click += new System.EventHandler(this.btnOpenSoftwareURL_Click);
            // 
            // mnuBlog
            // 
            this.mnuBlog.Image = global::AppShell.Icons.googleplus_24;
            this.mnuBlog.Name = "mnuBlog";
            resources.ApplyResources(this.mnuBlog, "mnuBlog");
            this.mnuBlog.Click += new System.EventHandler(this.btnOpenBlog_Click);
            // 
            // mnuRSS
            // 
            this.mnuRSS.Image = global::AppShell.Icons.per_rss2;
            this.mnuRSS.Name = "mnuRSS";
            resources.ApplyResources(this.mnuRSS, "mnuRSS");
            this.mnuRSS.Click += new System.EventHandler(this.btnOpenRSS_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mnuAbout
            // 
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // chkShowCaption
            // 
            resources.ApplyResources(this.chkShowCaption, "chkShowCaption");
            this.chkShowCaption.Name = "chkShowCaption";
            this.chkShowCaption.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstPages);
            this.Controls.Add(this.tabsMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmSettings";
            this.ShowInTaskbar = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSettings_FormClosed);
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnl_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnl_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.pnl_DragOver);
            this.tabsMain.ResumeLayout(false);
            this.tabImages.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabMisc.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabDisplayOpts.ResumeLayout(false);
            this.tabDisplayOpts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTransitionDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChangeInterval)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabCaption.ResumeLayout(false);
            this.tabCaption.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYPadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXPadding)).EndInit();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private TabControlNoHeaders tabsMain;
        private System.Windows.Forms.TabPage tabDisplayOpts;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.NumericUpDown numChangeInterval;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboTransition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboLayout;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoRandomOrder;
        private System.Windows.Forms.RadioButton rdoSequentialOrder;
        private System.Windows.Forms.TabPage tabImages;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FolderBrowserDialog fbdAddFolders;
        private System.Windows.Forms.OpenFileDialog ofdImages;
        private System.Windows.Forms.TabPage tabCaption;
        private System.Windows.Forms.NumericUpDown numYPadding;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numXPadding;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboLocation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnFontColor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numFontSize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ColorDialog cdlg;
        private System.Windows.Forms.CheckBox chkTransparentBack;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label12;
        private Cyotek.Windows.Forms.FontComboBox cboFontName;
        private System.Windows.Forms.CheckBox chkFontUnderline;
        private System.Windows.Forms.CheckBox chkFontItalic;
        private System.Windows.Forms.CheckBox chkFontBold;
        private System.Windows.Forms.CheckBox chkFontStrikeout;
        private System.Windows.Forms.CheckBox chkFontAntialias;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnFontShadowColor;
        private System.Windows.Forms.CheckBox chkFontShadow;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numTransitionDuration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox rtxtDefaultCaption;
        private System.Windows.Forms.FlowLayoutPanel pnl;
        private System.Windows.Forms.Button btnResetCaptions;
        private System.Windows.Forms.ToolStripButton btnUp;
        private System.Windows.Forms.ToolStripButton btnDown;
        private System.Windows.Forms.ToolStripButton btnAddImages;
        private System.Windows.Forms.ToolStripButton btnOpenImages;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripButton btnResetImages;
        internal System.Windows.Forms.ToolStripMenuItem mnuRecentFiles;
        internal System.Windows.Forms.ToolStripMenuItem mnuRecentFolders;
        private System.Windows.Forms.RadioButton rdoAlignLeft;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton rdoAlignRight;
        private System.Windows.Forms.RadioButton rdoAlignCenter;
        private System.Windows.Forms.CheckBox chkCopyImageSameAllMonitors;
        private System.Windows.Forms.ListBox lstPages;
        private System.Windows.Forms.TabPage tabMisc;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkDE;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.CheckBox chkLatin;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguages;
        public System.Windows.Forms.ToolStripButton tsbEnableDisable;
        private System.Windows.Forms.CheckBox chkStartNext;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguageMore;
        private System.Windows.Forms.ToolStripMenuItem mnuSocial;
        private System.Windows.Forms.ToolStripMenuItem mnuFacebook;
        private System.Windows.Forms.ToolStripMenuItem mnuTwitter;
        private System.Windows.Forms.ToolStripMenuItem mnuGooglePlus;
        private System.Windows.Forms.ToolStripMenuItem mnuLinkedIn;
        private System.Windows.Forms.ToolStripMenuItem mnuMail;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuOnlineHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpForum;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuUninstall;
        private System.Windows.Forms.ToolStripMenuItem mnuDonate;
        private System.Windows.Forms.ToolStripMenuItem mnuWebsite;
        private System.Windows.Forms.ToolStripMenuItem mnuBlog;
        private System.Windows.Forms.ToolStripMenuItem mnuRSS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckForUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuLinks;
        private System.Windows.Forms.CheckBox chkShowCaption;
    }
}
