namespace AlsaTec.Forms.General
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.settings_btn01 = new System.Windows.Forms.Button();
            this.settings_btn02 = new System.Windows.Forms.Button();
            this.settings_nudCanvasWidth = new System.Windows.Forms.NumericUpDown();
            this.settings_btn03 = new System.Windows.Forms.Button();
            this.settings_nudCanvasHeight = new System.Windows.Forms.NumericUpDown();
            this.settings_btn04 = new System.Windows.Forms.Button();
            this.settings_nudMargin01 = new System.Windows.Forms.NumericUpDown();
            this.settings_btn05 = new System.Windows.Forms.Button();
            this.settings_nudMargin02 = new System.Windows.Forms.NumericUpDown();
            this.settings_btn06 = new System.Windows.Forms.Button();
            this.settings_nudScaleFactor = new System.Windows.Forms.NumericUpDown();
            this.settings_btn07 = new System.Windows.Forms.Button();
            this.settings_nudVdmDelay = new System.Windows.Forms.NumericUpDown();
            this.settings_btn08 = new System.Windows.Forms.Button();
            this.settings_txtFixedFieldName = new System.Windows.Forms.TextBox();
            this.settings_btn09 = new System.Windows.Forms.Button();
            this.settings_cboTheme = new System.Windows.Forms.ComboBox();
            this.settings_btn10 = new System.Windows.Forms.Button();
            this.settings_cboNestingProfile = new System.Windows.Forms.ComboBox();
            this.settings_btn11 = new System.Windows.Forms.Button();
            this.settings_txtHotFolderPath = new System.Windows.Forms.TextBox();
            this.settings_btnBrowseHotFolder = new System.Windows.Forms.Button();
            this.settings_btn12 = new System.Windows.Forms.Button();
            this.settings_lblCorelInstallation = new System.Windows.Forms.Button();
            this.settings_btnChooseCorelPath = new System.Windows.Forms.Button();
            this.settings_btnDetectCorelPath = new System.Windows.Forms.Button();
            this.settings_btnClose = new System.Windows.Forms.Button();
            this.settings_btnSave = new System.Windows.Forms.Button();
            this.settings_pnlMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudCanvasWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudCanvasHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudMargin01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudMargin02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudScaleFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudVdmDelay)).BeginInit();
            this.settings_pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // settings_btn01
            // 
            this.settings_btn01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn01.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn01.Location = new System.Drawing.Point(0, 0);
            this.settings_btn01.Name = "settings_btn01";
            this.settings_btn01.Size = new System.Drawing.Size(586, 30);
            this.settings_btn01.TabIndex = 1;
            this.settings_btn01.Tag = "mt";
            this.settings_btn01.Text = "Settings";
            this.settings_btn01.UseVisualStyleBackColor = false;
            // 
            // settings_btn02
            // 
            this.settings_btn02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn02.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn02.Location = new System.Drawing.Point(0, 35);
            this.settings_btn02.Name = "settings_btn02";
            this.settings_btn02.Size = new System.Drawing.Size(200, 30);
            this.settings_btn02.TabIndex = 2;
            this.settings_btn02.Tag = "mt";
            this.settings_btn02.Text = "Canvas Width:";
            this.settings_btn02.UseVisualStyleBackColor = false;
            // 
            // settings_nudCanvasWidth
            // 
            this.settings_nudCanvasWidth.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_nudCanvasWidth.Location = new System.Drawing.Point(206, 35);
            this.settings_nudCanvasWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.settings_nudCanvasWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.settings_nudCanvasWidth.Name = "settings_nudCanvasWidth";
            this.settings_nudCanvasWidth.Size = new System.Drawing.Size(380, 29);
            this.settings_nudCanvasWidth.TabIndex = 3;
            this.settings_nudCanvasWidth.Tag = "nud";
            // 
            // settings_btn03
            // 
            this.settings_btn03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn03.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn03.Location = new System.Drawing.Point(0, 70);
            this.settings_btn03.Name = "settings_btn03";
            this.settings_btn03.Size = new System.Drawing.Size(200, 30);
            this.settings_btn03.TabIndex = 4;
            this.settings_btn03.Tag = "mt";
            this.settings_btn03.Text = "Canvas Height:";
            this.settings_btn03.UseVisualStyleBackColor = false;
            // 
            // settings_nudCanvasHeight
            // 
            this.settings_nudCanvasHeight.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_nudCanvasHeight.Location = new System.Drawing.Point(206, 70);
            this.settings_nudCanvasHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.settings_nudCanvasHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.settings_nudCanvasHeight.Name = "settings_nudCanvasHeight";
            this.settings_nudCanvasHeight.Size = new System.Drawing.Size(380, 29);
            this.settings_nudCanvasHeight.TabIndex = 5;
            this.settings_nudCanvasHeight.Tag = "nud";
            // 
            // settings_btn04
            // 
            this.settings_btn04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn04.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn04.Location = new System.Drawing.Point(0, 105);
            this.settings_btn04.Name = "settings_btn04";
            this.settings_btn04.Size = new System.Drawing.Size(200, 30);
            this.settings_btn04.TabIndex = 6;
            this.settings_btn04.Tag = "mt";
            this.settings_btn04.Text = "Margin 01:";
            this.settings_btn04.UseVisualStyleBackColor = false;
            // 
            // settings_nudMargin01
            // 
            this.settings_nudMargin01.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_nudMargin01.Location = new System.Drawing.Point(206, 105);
            this.settings_nudMargin01.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.settings_nudMargin01.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.settings_nudMargin01.Name = "settings_nudMargin01";
            this.settings_nudMargin01.Size = new System.Drawing.Size(380, 29);
            this.settings_nudMargin01.TabIndex = 7;
            this.settings_nudMargin01.Tag = "nud";
            // 
            // settings_btn05
            // 
            this.settings_btn05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn05.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn05.Location = new System.Drawing.Point(0, 140);
            this.settings_btn05.Name = "settings_btn05";
            this.settings_btn05.Size = new System.Drawing.Size(200, 30);
            this.settings_btn05.TabIndex = 8;
            this.settings_btn05.Tag = "mt";
            this.settings_btn05.Text = "Margin 02:";
            this.settings_btn05.UseVisualStyleBackColor = false;
            // 
            // settings_nudMargin02
            // 
            this.settings_nudMargin02.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_nudMargin02.Location = new System.Drawing.Point(206, 140);
            this.settings_nudMargin02.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.settings_nudMargin02.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.settings_nudMargin02.Name = "settings_nudMargin02";
            this.settings_nudMargin02.Size = new System.Drawing.Size(380, 29);
            this.settings_nudMargin02.TabIndex = 9;
            this.settings_nudMargin02.Tag = "nud";
            // 
            // settings_btn06
            // 
            this.settings_btn06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn06.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn06.Location = new System.Drawing.Point(0, 175);
            this.settings_btn06.Name = "settings_btn06";
            this.settings_btn06.Size = new System.Drawing.Size(200, 30);
            this.settings_btn06.TabIndex = 10;
            this.settings_btn06.Tag = "mt";
            this.settings_btn06.Text = "Scale Factor:";
            this.settings_btn06.UseVisualStyleBackColor = false;
            // 
            // settings_nudScaleFactor
            // 
            this.settings_nudScaleFactor.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_nudScaleFactor.Location = new System.Drawing.Point(206, 175);
            this.settings_nudScaleFactor.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.settings_nudScaleFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.settings_nudScaleFactor.Name = "settings_nudScaleFactor";
            this.settings_nudScaleFactor.Size = new System.Drawing.Size(380, 29);
            this.settings_nudScaleFactor.TabIndex = 11;
            this.settings_nudScaleFactor.Tag = "nud";
            // 
            // settings_btn07
            // 
            this.settings_btn07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn07.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn07.Location = new System.Drawing.Point(0, 210);
            this.settings_btn07.Name = "settings_btn07";
            this.settings_btn07.Size = new System.Drawing.Size(200, 30);
            this.settings_btn07.TabIndex = 12;
            this.settings_btn07.Tag = "mt";
            this.settings_btn07.Text = "VDM Delay (Seconds):";
            this.settings_btn07.UseVisualStyleBackColor = false;
            // 
            // settings_nudVdmDelay
            // 
            this.settings_nudVdmDelay.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_nudVdmDelay.Location = new System.Drawing.Point(206, 210);
            this.settings_nudVdmDelay.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.settings_nudVdmDelay.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.settings_nudVdmDelay.Name = "settings_nudVdmDelay";
            this.settings_nudVdmDelay.Size = new System.Drawing.Size(380, 29);
            this.settings_nudVdmDelay.TabIndex = 13;
            this.settings_nudVdmDelay.Tag = "nud";
            // 
            // settings_btn08
            // 
            this.settings_btn08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn08.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn08.Location = new System.Drawing.Point(0, 245);
            this.settings_btn08.Name = "settings_btn08";
            this.settings_btn08.Size = new System.Drawing.Size(200, 30);
            this.settings_btn08.TabIndex = 14;
            this.settings_btn08.Tag = "mt";
            this.settings_btn08.Text = "Fixed Field Name:";
            this.settings_btn08.UseVisualStyleBackColor = false;
            // 
            // settings_txtFixedFieldName
            // 
            this.settings_txtFixedFieldName.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_txtFixedFieldName.Location = new System.Drawing.Point(206, 245);
            this.settings_txtFixedFieldName.Name = "settings_txtFixedFieldName";
            this.settings_txtFixedFieldName.Size = new System.Drawing.Size(380, 29);
            this.settings_txtFixedFieldName.TabIndex = 15;
            this.settings_txtFixedFieldName.Tag = "txt";
            // 
            // settings_btn09
            // 
            this.settings_btn09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn09.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn09.Location = new System.Drawing.Point(0, 280);
            this.settings_btn09.Name = "settings_btn09";
            this.settings_btn09.Size = new System.Drawing.Size(200, 30);
            this.settings_btn09.TabIndex = 16;
            this.settings_btn09.Tag = "mt";
            this.settings_btn09.Text = "Theme:";
            this.settings_btn09.UseVisualStyleBackColor = false;
            // 
            // settings_cboTheme
            // 
            this.settings_cboTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settings_cboTheme.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_cboTheme.Items.AddRange(new object[] {
            "Dark Mode 1",
            "Classic Sepia",
            "Dark Mode 2",
            "Modern White"});
            this.settings_cboTheme.Location = new System.Drawing.Point(206, 280);
            this.settings_cboTheme.Name = "settings_cboTheme";
            this.settings_cboTheme.Size = new System.Drawing.Size(380, 29);
            this.settings_cboTheme.TabIndex = 17;
            this.settings_cboTheme.Tag = "cbo";
            // 
            // settings_btn10
            // 
            this.settings_btn10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn10.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn10.Location = new System.Drawing.Point(0, 315);
            this.settings_btn10.Name = "settings_btn10";
            this.settings_btn10.Size = new System.Drawing.Size(200, 30);
            this.settings_btn10.TabIndex = 18;
            this.settings_btn10.Tag = "mt";
            this.settings_btn10.Text = "Nesting Profile:";
            this.settings_btn10.UseVisualStyleBackColor = false;
            // 
            // settings_cboNestingProfile
            // 
            this.settings_cboNestingProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settings_cboNestingProfile.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_cboNestingProfile.Location = new System.Drawing.Point(206, 315);
            this.settings_cboNestingProfile.Name = "settings_cboNestingProfile";
            this.settings_cboNestingProfile.Size = new System.Drawing.Size(380, 29);
            this.settings_cboNestingProfile.TabIndex = 19;
            this.settings_cboNestingProfile.Tag = "cbo";
            // 
            // settings_btn11
            // 
            this.settings_btn11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn11.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn11.Location = new System.Drawing.Point(0, 350);
            this.settings_btn11.Name = "settings_btn11";
            this.settings_btn11.Size = new System.Drawing.Size(200, 30);
            this.settings_btn11.TabIndex = 20;
            this.settings_btn11.Tag = "mt";
            this.settings_btn11.Text = "Hot Folder:";
            this.settings_btn11.UseVisualStyleBackColor = false;
            // 
            // settings_txtHotFolderPath
            // 
            this.settings_txtHotFolderPath.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.settings_txtHotFolderPath.Location = new System.Drawing.Point(206, 350);
            this.settings_txtHotFolderPath.Name = "settings_txtHotFolderPath";
            this.settings_txtHotFolderPath.Size = new System.Drawing.Size(280, 29);
            this.settings_txtHotFolderPath.TabIndex = 21;
            this.settings_txtHotFolderPath.Tag = "txt";
            // 
            // settings_btnBrowseHotFolder
            // 
            this.settings_btnBrowseHotFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btnBrowseHotFolder.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btnBrowseHotFolder.Location = new System.Drawing.Point(490, 350);
            this.settings_btnBrowseHotFolder.Name = "settings_btnBrowseHotFolder";
            this.settings_btnBrowseHotFolder.Size = new System.Drawing.Size(96, 30);
            this.settings_btnBrowseHotFolder.TabIndex = 22;
            this.settings_btnBrowseHotFolder.Tag = "mn";
            this.settings_btnBrowseHotFolder.Text = "Browse";
            this.settings_btnBrowseHotFolder.UseVisualStyleBackColor = false;
            this.settings_btnBrowseHotFolder.Click += new System.EventHandler(this.BtnBrowseHotFolder_Click);
            // 
            // settings_btn12
            // 
            this.settings_btn12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btn12.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btn12.Location = new System.Drawing.Point(0, 385);
            this.settings_btn12.Name = "settings_btn12";
            this.settings_btn12.Size = new System.Drawing.Size(200, 30);
            this.settings_btn12.TabIndex = 23;
            this.settings_btn12.Tag = "mt";
            this.settings_btn12.Text = "CorelDRAW:";
            this.settings_btn12.UseVisualStyleBackColor = false;
            // 
            // settings_lblCorelInstallation
            // 
            this.settings_lblCorelInstallation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_lblCorelInstallation.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_lblCorelInstallation.Location = new System.Drawing.Point(206, 385);
            this.settings_lblCorelInstallation.Name = "settings_lblCorelInstallation";
            this.settings_lblCorelInstallation.Size = new System.Drawing.Size(380, 30);
            this.settings_lblCorelInstallation.TabIndex = 24;
            this.settings_lblCorelInstallation.Tag = "md";
            this.settings_lblCorelInstallation.Text = "None";
            this.settings_lblCorelInstallation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.settings_lblCorelInstallation.UseVisualStyleBackColor = false;
            // 
            // settings_btnChooseCorelPath
            // 
            this.settings_btnChooseCorelPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btnChooseCorelPath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btnChooseCorelPath.Location = new System.Drawing.Point(206, 420);
            this.settings_btnChooseCorelPath.Name = "settings_btnChooseCorelPath";
            this.settings_btnChooseCorelPath.Size = new System.Drawing.Size(188, 30);
            this.settings_btnChooseCorelPath.TabIndex = 25;
            this.settings_btnChooseCorelPath.Tag = "mn";
            this.settings_btnChooseCorelPath.Text = "Choose Installation";
            this.settings_btnChooseCorelPath.UseVisualStyleBackColor = false;
            this.settings_btnChooseCorelPath.Click += new System.EventHandler(this.BtnChooseCorelPath_Click);
            // 
            // settings_btnDetectCorelPath
            // 
            this.settings_btnDetectCorelPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btnDetectCorelPath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btnDetectCorelPath.Location = new System.Drawing.Point(398, 420);
            this.settings_btnDetectCorelPath.Name = "settings_btnDetectCorelPath";
            this.settings_btnDetectCorelPath.Size = new System.Drawing.Size(188, 30);
            this.settings_btnDetectCorelPath.TabIndex = 26;
            this.settings_btnDetectCorelPath.Tag = "mn";
            this.settings_btnDetectCorelPath.Text = "Detect";
            this.settings_btnDetectCorelPath.UseVisualStyleBackColor = false;
            this.settings_btnDetectCorelPath.Click += new System.EventHandler(this.BtnDetectCorelPath_Click);
            // 
            // settings_btnClose
            // 
            this.settings_btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btnClose.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btnClose.Image = global::AlsaTec.Properties.Resources.invalid;
            this.settings_btnClose.Location = new System.Drawing.Point(0, 460);
            this.settings_btnClose.Name = "settings_btnClose";
            this.settings_btnClose.Size = new System.Drawing.Size(140, 40);
            this.settings_btnClose.TabIndex = 27;
            this.settings_btnClose.Tag = "mn";
            this.settings_btnClose.Text = "Close";
            this.settings_btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.settings_btnClose.UseVisualStyleBackColor = false;
            this.settings_btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // settings_btnSave
            // 
            this.settings_btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings_btnSave.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settings_btnSave.Image = global::AlsaTec.Properties.Resources.save_file;
            this.settings_btnSave.Location = new System.Drawing.Point(406, 460);
            this.settings_btnSave.Name = "settings_btnSave";
            this.settings_btnSave.Size = new System.Drawing.Size(180, 40);
            this.settings_btnSave.TabIndex = 28;
            this.settings_btnSave.Tag = "mb";
            this.settings_btnSave.Text = "Save && Close";
            this.settings_btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.settings_btnSave.UseVisualStyleBackColor = false;
            this.settings_btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // settings_pnlMain
            // 
            this.settings_pnlMain.Controls.Add(this.settings_btn01);
            this.settings_pnlMain.Controls.Add(this.settings_btn02);
            this.settings_pnlMain.Controls.Add(this.settings_nudCanvasWidth);
            this.settings_pnlMain.Controls.Add(this.settings_btn03);
            this.settings_pnlMain.Controls.Add(this.settings_nudCanvasHeight);
            this.settings_pnlMain.Controls.Add(this.settings_btn04);
            this.settings_pnlMain.Controls.Add(this.settings_nudMargin01);
            this.settings_pnlMain.Controls.Add(this.settings_btn05);
            this.settings_pnlMain.Controls.Add(this.settings_nudMargin02);
            this.settings_pnlMain.Controls.Add(this.settings_btn06);
            this.settings_pnlMain.Controls.Add(this.settings_nudScaleFactor);
            this.settings_pnlMain.Controls.Add(this.settings_btn07);
            this.settings_pnlMain.Controls.Add(this.settings_nudVdmDelay);
            this.settings_pnlMain.Controls.Add(this.settings_btn08);
            this.settings_pnlMain.Controls.Add(this.settings_txtFixedFieldName);
            this.settings_pnlMain.Controls.Add(this.settings_btn09);
            this.settings_pnlMain.Controls.Add(this.settings_cboTheme);
            this.settings_pnlMain.Controls.Add(this.settings_btn10);
            this.settings_pnlMain.Controls.Add(this.settings_cboNestingProfile);
            this.settings_pnlMain.Controls.Add(this.settings_btn11);
            this.settings_pnlMain.Controls.Add(this.settings_txtHotFolderPath);
            this.settings_pnlMain.Controls.Add(this.settings_btnBrowseHotFolder);
            this.settings_pnlMain.Controls.Add(this.settings_btn12);
            this.settings_pnlMain.Controls.Add(this.settings_lblCorelInstallation);
            this.settings_pnlMain.Controls.Add(this.settings_btnChooseCorelPath);
            this.settings_pnlMain.Controls.Add(this.settings_btnDetectCorelPath);
            this.settings_pnlMain.Controls.Add(this.settings_btnClose);
            this.settings_pnlMain.Controls.Add(this.settings_btnSave);
            this.settings_pnlMain.Location = new System.Drawing.Point(3, 3);
            this.settings_pnlMain.Name = "settings_pnlMain";
            this.settings_pnlMain.Size = new System.Drawing.Size(587, 500);
            this.settings_pnlMain.TabIndex = 0;
            this.settings_pnlMain.Tag = "fp";
            // 
            // frmSettings
            // 
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(593, 506);
            this.Controls.Add(this.settings_pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "fm";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.FrmSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudCanvasWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudCanvasHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudMargin01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudMargin02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudScaleFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_nudVdmDelay)).EndInit();
            this.settings_pnlMain.ResumeLayout(false);
            this.settings_pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button settings_btn01;
        private System.Windows.Forms.Button settings_btn02;
        private System.Windows.Forms.NumericUpDown settings_nudCanvasWidth;
        private System.Windows.Forms.Button settings_btn03;
        private System.Windows.Forms.NumericUpDown settings_nudCanvasHeight;
        private System.Windows.Forms.Button settings_btn04;
        private System.Windows.Forms.NumericUpDown settings_nudMargin01;
        private System.Windows.Forms.Button settings_btn05;
        private System.Windows.Forms.NumericUpDown settings_nudMargin02;
        private System.Windows.Forms.Button settings_btn06;
        private System.Windows.Forms.NumericUpDown settings_nudScaleFactor;
        private System.Windows.Forms.Button settings_btn07;
        private System.Windows.Forms.NumericUpDown settings_nudVdmDelay;
        private System.Windows.Forms.Button settings_btn08;
        private System.Windows.Forms.TextBox settings_txtFixedFieldName;
        private System.Windows.Forms.Button settings_btn09;
        private System.Windows.Forms.ComboBox settings_cboTheme;
        private System.Windows.Forms.Button settings_btn10;
        private System.Windows.Forms.ComboBox settings_cboNestingProfile;
        private System.Windows.Forms.Button settings_btn11;
        private System.Windows.Forms.TextBox settings_txtHotFolderPath;
        private System.Windows.Forms.Button settings_btnBrowseHotFolder;
        private System.Windows.Forms.Button settings_btn12;
        private System.Windows.Forms.Button settings_lblCorelInstallation;
        private System.Windows.Forms.Button settings_btnChooseCorelPath;
        private System.Windows.Forms.Button settings_btnDetectCorelPath;
        private System.Windows.Forms.Button settings_btnClose;
        private System.Windows.Forms.Button settings_btnSave;
        private System.Windows.Forms.Panel settings_pnlMain;
    }
}
