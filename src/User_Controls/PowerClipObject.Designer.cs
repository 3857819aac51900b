namespace AlsaTec.User_Controls
{
    partial class PowerClipObject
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
            this.pbxPowerClipObject = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbScalableYes = new System.Windows.Forms.RadioButton();
            this.rdbScalableNo = new System.Windows.Forms.RadioButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.btnDimension = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPanelName = new System.Windows.Forms.Button();
            this.btnObjectName = new System.Windows.Forms.Button();
            this.btnCount = new System.Windows.Forms.Button();
            this.pnlChangeBackground = new System.Windows.Forms.Panel();
            this.pnlImage = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPowerClipObject)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxPowerClipObject
            // 
            this.pbxPowerClipObject.Location = new System.Drawing.Point(0, 0);
            this.pbxPowerClipObject.Margin = new System.Windows.Forms.Padding(0);
            this.pbxPowerClipObject.Name = "pbxPowerClipObject";
            this.pbxPowerClipObject.Size = new System.Drawing.Size(126, 129);
            this.pbxPowerClipObject.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxPowerClipObject.TabIndex = 43;
            this.pbxPowerClipObject.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rdbScalableYes);
            this.flowLayoutPanel1.Controls.Add(this.rdbScalableNo);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(258, 97);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(129, 30);
            this.flowLayoutPanel1.TabIndex = 45;
            this.flowLayoutPanel1.Tag = "cp";
            // 
            // rdbScalableYes
            // 
            this.rdbScalableYes.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.rdbScalableYes.Location = new System.Drawing.Point(6, 3);
            this.rdbScalableYes.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.rdbScalableYes.Name = "rdbScalableYes";
            this.rdbScalableYes.Size = new System.Drawing.Size(48, 24);
            this.rdbScalableYes.TabIndex = 0;
            this.rdbScalableYes.TabStop = true;
            this.rdbScalableYes.Tag = "cbx";
            this.rdbScalableYes.Text = "Yes";
            this.rdbScalableYes.UseVisualStyleBackColor = true;
            this.rdbScalableYes.CheckedChanged += new System.EventHandler(this.RdbScalableYes_CheckedChanged);
            // 
            // rdbScalableNo
            // 
            this.rdbScalableNo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.rdbScalableNo.Location = new System.Drawing.Point(60, 3);
            this.rdbScalableNo.Name = "rdbScalableNo";
            this.rdbScalableNo.Size = new System.Drawing.Size(47, 24);
            this.rdbScalableNo.TabIndex = 1;
            this.rdbScalableNo.TabStop = true;
            this.rdbScalableNo.Tag = "cbx";
            this.rdbScalableNo.Text = "No";
            this.rdbScalableNo.UseVisualStyleBackColor = true;
            this.rdbScalableNo.CheckedChanged += new System.EventHandler(this.RdbScalableNo_CheckedChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.pnlChangeBackground);
            this.pnlMain.Controls.Add(this.button2);
            this.pnlMain.Controls.Add(this.btnDimension);
            this.pnlMain.Controls.Add(this.button1);
            this.pnlMain.Controls.Add(this.btnPanelName);
            this.pnlMain.Controls.Add(this.btnObjectName);
            this.pnlMain.Controls.Add(this.btnCount);
            this.pnlMain.Controls.Add(this.pnlImage);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(389, 131);
            this.pnlMain.TabIndex = 46;
            this.pnlMain.Tag = "up";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(72, 77, 102);
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.button2.ForeColor = System.Drawing.Color.DimGray;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(127, 97);
            this.button2.Margin = new System.Windows.Forms.Padding(0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(128, 30);
            this.button2.TabIndex = 53;
            this.button2.TabStop = false;
            this.button2.Tag = "mt";
            this.button2.Text = "Scalable:";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // btnDimension
            // 
            this.btnDimension.BackColor = System.Drawing.Color.Transparent;
            this.btnDimension.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(72, 77, 102);
            this.btnDimension.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDimension.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnDimension.ForeColor = System.Drawing.Color.DimGray;
            this.btnDimension.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDimension.Location = new System.Drawing.Point(258, 65);
            this.btnDimension.Margin = new System.Windows.Forms.Padding(0);
            this.btnDimension.Name = "btnDimension";
            this.btnDimension.Size = new System.Drawing.Size(129, 30);
            this.btnDimension.TabIndex = 52;
            this.btnDimension.TabStop = false;
            this.btnDimension.Tag = "md";
            this.btnDimension.Text = "None";
            this.btnDimension.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(72, 77, 102);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.DimGray;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(127, 65);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(128, 30);
            this.button1.TabIndex = 51;
            this.button1.TabStop = false;
            this.button1.Tag = "mt";
            this.button1.Text = "Dimension:";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // btnPanelName
            // 
            this.btnPanelName.BackColor = System.Drawing.Color.Transparent;
            this.btnPanelName.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(72, 77, 102);
            this.btnPanelName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPanelName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnPanelName.ForeColor = System.Drawing.Color.DimGray;
            this.btnPanelName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPanelName.Location = new System.Drawing.Point(127, 33);
            this.btnPanelName.Margin = new System.Windows.Forms.Padding(0);
            this.btnPanelName.Name = "btnPanelName";
            this.btnPanelName.Size = new System.Drawing.Size(260, 30);
            this.btnPanelName.TabIndex = 50;
            this.btnPanelName.TabStop = false;
            this.btnPanelName.Tag = "md";
            this.btnPanelName.Text = "None";
            this.btnPanelName.UseVisualStyleBackColor = false;
            // 
            // btnObjectName
            // 
            this.btnObjectName.BackColor = System.Drawing.Color.Transparent;
            this.btnObjectName.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(72, 77, 102);
            this.btnObjectName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnObjectName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnObjectName.ForeColor = System.Drawing.Color.DimGray;
            this.btnObjectName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnObjectName.Location = new System.Drawing.Point(168, 0);
            this.btnObjectName.Margin = new System.Windows.Forms.Padding(0);
            this.btnObjectName.Name = "btnObjectName";
            this.btnObjectName.Size = new System.Drawing.Size(219, 30);
            this.btnObjectName.TabIndex = 49;
            this.btnObjectName.TabStop = false;
            this.btnObjectName.Tag = "md";
            this.btnObjectName.Text = "Object Name:";
            this.btnObjectName.UseVisualStyleBackColor = false;
            // 
            // btnCount
            // 
            this.btnCount.BackColor = System.Drawing.Color.Transparent;
            this.btnCount.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(72, 77, 102);
            this.btnCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnCount.ForeColor = System.Drawing.Color.DimGray;
            this.btnCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCount.Location = new System.Drawing.Point(127, 0);
            this.btnCount.Margin = new System.Windows.Forms.Padding(0);
            this.btnCount.Name = "btnCount";
            this.btnCount.Size = new System.Drawing.Size(40, 30);
            this.btnCount.TabIndex = 48;
            this.btnCount.TabStop = false;
            this.btnCount.Tag = "ma";
            this.btnCount.Text = "01";
            this.btnCount.UseVisualStyleBackColor = false;
            // 
            // pnlChangeBackground
            // 
            this.pnlChangeBackground.BackColor = System.Drawing.Color.Green;
            this.pnlChangeBackground.Location = new System.Drawing.Point(127, 97);
            this.pnlChangeBackground.Name = "pnlChangeBackground";
            this.pnlChangeBackground.Size = new System.Drawing.Size(30, 30);
            this.pnlChangeBackground.TabIndex = 47;
            this.pnlChangeBackground.Click += new System.EventHandler(this.PnlChangeBackground_Click);
            this.pnlChangeBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlChangeBackground_Paint);
            // 
            // pnlImage
            // 
            this.pnlImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImage.Controls.Add(this.pbxPowerClipObject);
            this.pnlImage.Location = new System.Drawing.Point(0, 0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(126, 129);
            this.pnlImage.TabIndex = 46;
            this.pnlImage.Tag = "cp";
            // 
            // PowerClipObject
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(190, 195, 200);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PowerClipObject";
            this.Size = new System.Drawing.Size(395, 137);
            this.Tag = "um";
            ((System.ComponentModel.ISupportInitialize)(this.pbxPowerClipObject)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxPowerClipObject;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton rdbScalableYes;
        private System.Windows.Forms.RadioButton rdbScalableNo;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.Panel pnlChangeBackground;
        private System.Windows.Forms.Button btnCount;
        private System.Windows.Forms.Button btnObjectName;
        private System.Windows.Forms.Button btnPanelName;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnDimension;
        private System.Windows.Forms.Button button2;
    }
}
