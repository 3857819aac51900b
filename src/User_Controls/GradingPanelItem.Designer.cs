namespace AlsaTec.User_Controls
{
    partial class GradingPanelItem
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pbxPreview = new System.Windows.Forms.PictureBox();
            this.btnCount = new System.Windows.Forms.Button();
            this.btnPanelName = new System.Windows.Forms.Button();
            this.btn01 = new System.Windows.Forms.Button();
            this.btnSize = new System.Windows.Forms.Button();
            this.btn02 = new System.Windows.Forms.Button();
            this.btnDimension = new System.Windows.Forms.Button();
            this.btnApplyColorToAll = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.pnlStampColor = new System.Windows.Forms.Panel();
            this.chkStampRequired = new System.Windows.Forms.CheckBox();
            this.flpPowerClips = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreview)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.pbxPreview);
            this.pnlMain.Controls.Add(this.btnCount);
            this.pnlMain.Controls.Add(this.btnPanelName);
            this.pnlMain.Controls.Add(this.btn01);
            this.pnlMain.Controls.Add(this.btnSize);
            this.pnlMain.Controls.Add(this.btn02);
            this.pnlMain.Controls.Add(this.btnDimension);
            this.pnlMain.Controls.Add(this.btnApplyColorToAll);
            this.pnlMain.Controls.Add(this.btnPreview);
            this.pnlMain.Controls.Add(this.pnlStampColor);
            this.pnlMain.Controls.Add(this.chkStampRequired);
            this.pnlMain.Controls.Add(this.flpPowerClips);
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1222, 145);
            this.pnlMain.Tag = "up";
            // 
            // pbxPreview
            // 
            this.pbxPreview.BackColor = System.Drawing.Color.White;
            this.pbxPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxPreview.Location = new System.Drawing.Point(0, 0);
            this.pbxPreview.Name = "pbxPreview";
            this.pbxPreview.Size = new System.Drawing.Size(130, 104);
            this.pbxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxPreview.TabStop = false;
            this.pbxPreview.Click += new System.EventHandler(this.BtnPreview_Click);
            // 
            // btnCount
            // 
            this.btnCount.BackColor = System.Drawing.Color.Transparent;
            this.btnCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnCount.Location = new System.Drawing.Point(133, 0);
            this.btnCount.Margin = new System.Windows.Forms.Padding(0);
            this.btnCount.Name = "btnCount";
            this.btnCount.Size = new System.Drawing.Size(40, 30);
            this.btnCount.TabStop = false;
            this.btnCount.Tag = "ma";
            this.btnCount.Text = "01";
            this.btnCount.UseVisualStyleBackColor = false;
            // 
            // btnPanelName
            // 
            this.btnPanelName.BackColor = System.Drawing.Color.Transparent;
            this.btnPanelName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanelName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnPanelName.Location = new System.Drawing.Point(175, 0);
            this.btnPanelName.Margin = new System.Windows.Forms.Padding(0);
            this.btnPanelName.Name = "btnPanelName";
            this.btnPanelName.Size = new System.Drawing.Size(240, 30);
            this.btnPanelName.TabStop = false;
            this.btnPanelName.Tag = "md";
            this.btnPanelName.Text = "None";
            this.btnPanelName.UseVisualStyleBackColor = false;
            // 
            // btn01
            // 
            this.btn01.BackColor = System.Drawing.Color.Transparent;
            this.btn01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn01.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btn01.Location = new System.Drawing.Point(133, 33);
            this.btn01.Margin = new System.Windows.Forms.Padding(0);
            this.btn01.Name = "btn01";
            this.btn01.Size = new System.Drawing.Size(100, 30);
            this.btn01.TabStop = false;
            this.btn01.Tag = "mt";
            this.btn01.Text = "Size:";
            this.btn01.UseVisualStyleBackColor = false;
            // 
            // btnSize
            // 
            this.btnSize.BackColor = System.Drawing.Color.Transparent;
            this.btnSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSize.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnSize.Location = new System.Drawing.Point(235, 33);
            this.btnSize.Margin = new System.Windows.Forms.Padding(0);
            this.btnSize.Name = "btnSize";
            this.btnSize.Size = new System.Drawing.Size(180, 30);
            this.btnSize.TabStop = false;
            this.btnSize.Tag = "md";
            this.btnSize.Text = "None";
            this.btnSize.UseVisualStyleBackColor = false;
            // 
            // btn02
            // 
            this.btn02.BackColor = System.Drawing.Color.Transparent;
            this.btn02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn02.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btn02.Location = new System.Drawing.Point(133, 66);
            this.btn02.Margin = new System.Windows.Forms.Padding(0);
            this.btn02.Name = "btn02";
            this.btn02.Size = new System.Drawing.Size(100, 30);
            this.btn02.TabStop = false;
            this.btn02.Tag = "mt";
            this.btn02.Text = "Dimension:";
            this.btn02.UseVisualStyleBackColor = false;
            // 
            // btnDimension
            // 
            this.btnDimension.BackColor = System.Drawing.Color.Transparent;
            this.btnDimension.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDimension.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnDimension.Location = new System.Drawing.Point(235, 66);
            this.btnDimension.Margin = new System.Windows.Forms.Padding(0);
            this.btnDimension.Name = "btnDimension";
            this.btnDimension.Size = new System.Drawing.Size(180, 30);
            this.btnDimension.TabStop = false;
            this.btnDimension.Tag = "md";
            this.btnDimension.Text = "None";
            this.btnDimension.UseVisualStyleBackColor = false;
            // 
            // btnApplyColorToAll
            // 
            this.btnApplyColorToAll.BackColor = System.Drawing.Color.Transparent;
            this.btnApplyColorToAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplyColorToAll.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnApplyColorToAll.Location = new System.Drawing.Point(166, 102);
            this.btnApplyColorToAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnApplyColorToAll.Name = "btnApplyColorToAll";
            this.btnApplyColorToAll.Size = new System.Drawing.Size(110, 30);
            this.btnApplyColorToAll.Tag = "mn";
            this.btnApplyColorToAll.Text = "Apply to All";
            this.btnApplyColorToAll.UseVisualStyleBackColor = false;
            this.btnApplyColorToAll.Click += new System.EventHandler(this.BtnApplyColorToAll_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.Transparent;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnPreview.Location = new System.Drawing.Point(0, 106);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(130, 30);
            this.btnPreview.Tag = "mn";
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.BtnPreview_Click);
            // 
            // pnlStampColor
            // 
            this.pnlStampColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStampColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlStampColor.Location = new System.Drawing.Point(133, 102);
            this.pnlStampColor.Name = "pnlStampColor";
            this.pnlStampColor.Size = new System.Drawing.Size(30, 30);
            this.pnlStampColor.Click += new System.EventHandler(this.PnlStampColor_Click);
            // 
            // chkStampRequired
            // 
            this.chkStampRequired.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkStampRequired.Location = new System.Drawing.Point(282, 102);
            this.chkStampRequired.Name = "chkStampRequired";
            this.chkStampRequired.Size = new System.Drawing.Size(133, 30);
            this.chkStampRequired.Tag = "cbx";
            this.chkStampRequired.Text = "Size Stamp";
            this.chkStampRequired.UseVisualStyleBackColor = true;
            this.chkStampRequired.CheckedChanged += new System.EventHandler(this.ChkStampRequired_CheckedChanged);
            // 
            // flpPowerClips
            // 
            this.flpPowerClips.AutoScroll = true;
            this.flpPowerClips.Location = new System.Drawing.Point(420, 0);
            this.flpPowerClips.Name = "flpPowerClips";
            this.flpPowerClips.Size = new System.Drawing.Size(800, 143);
            this.flpPowerClips.Tag = "cp";
            this.flpPowerClips.WrapContents = false;
            // 
            // GradingPanelItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "GradingPanelItem";
            this.Size = new System.Drawing.Size(1228, 151);
            this.Tag = "um";
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreview)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox pbxPreview;
        private System.Windows.Forms.Button btnCount;
        private System.Windows.Forms.Button btnPanelName;
        private System.Windows.Forms.Button btn01;
        private System.Windows.Forms.Button btnSize;
        private System.Windows.Forms.Button btn02;
        private System.Windows.Forms.Button btnDimension;
        private System.Windows.Forms.Button btnApplyColorToAll;
        private System.Windows.Forms.Button btnPreview;
        public System.Windows.Forms.Panel pnlStampColor;
        private System.Windows.Forms.CheckBox chkStampRequired;
        private System.Windows.Forms.FlowLayoutPanel flpPowerClips;
    }
}
