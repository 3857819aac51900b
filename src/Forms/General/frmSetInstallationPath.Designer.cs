namespace AlsaTec.Forms.General
{
    partial class frmSetInstallationPath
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
            this.cboCorelVersions = new System.Windows.Forms.ComboBox();
            this.btnSaveData = new System.Windows.Forms.Button();
            this.btnExitApplication = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboCorelVersions
            // 
            this.cboCorelVersions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorelVersions.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cboCorelVersions.FormattingEnabled = true;
            this.cboCorelVersions.Location = new System.Drawing.Point(0, 35);
            this.cboCorelVersions.Name = "cboCorelVersions";
            this.cboCorelVersions.Size = new System.Drawing.Size(400, 29);
            this.cboCorelVersions.TabIndex = 15;
            this.cboCorelVersions.Tag = "cbo";
            // 
            // btnSaveData
            // 
            this.btnSaveData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveData.BackColor = System.Drawing.Color.Gold;
            this.btnSaveData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnSaveData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.btnSaveData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.btnSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveData.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnSaveData.ForeColor = System.Drawing.Color.Black;
            this.btnSaveData.Image = global::AlsaTec.Properties.Resources.save_file;
            this.btnSaveData.Location = new System.Drawing.Point(220, 70);
            this.btnSaveData.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(180, 40);
            this.btnSaveData.TabIndex = 12;
            this.btnSaveData.Tag = "mb";
            this.btnSaveData.Text = "Save && Close";
            this.btnSaveData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveData.UseVisualStyleBackColor = false;
            this.btnSaveData.Click += new System.EventHandler(this.BtnSaveData_Click);
            // 
            // btnExitApplication
            // 
            this.btnExitApplication.BackColor = System.Drawing.Color.FromArgb(220, 224, 228);
            this.btnExitApplication.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnExitApplication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.btnExitApplication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnExitApplication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExitApplication.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnExitApplication.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnExitApplication.Image = global::AlsaTec.Properties.Resources.invalid;
            this.btnExitApplication.Location = new System.Drawing.Point(0, 70);
            this.btnExitApplication.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnExitApplication.Name = "btnExitApplication";
            this.btnExitApplication.Size = new System.Drawing.Size(110, 40);
            this.btnExitApplication.TabIndex = 13;
            this.btnExitApplication.Tag = "mn";
            this.btnExitApplication.Text = "Close";
            this.btnExitApplication.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExitApplication.UseVisualStyleBackColor = false;
            this.btnExitApplication.Click += new System.EventHandler(this.BtnExitApplication_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cboCorelVersions);
            this.panel1.Controls.Add(this.btnSaveData);
            this.panel1.Controls.Add(this.btnExitApplication);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 111);
            this.panel1.TabIndex = 17;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Gold;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(402, 30);
            this.button1.TabIndex = 18;
            this.button1.Tag = "mt";
            this.button1.Text = "Choose a valid CorelDRAW version from below List:";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            // 
            // frmSetInstallationPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 244, 250);
            this.ClientSize = new System.Drawing.Size(408, 117);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSetInstallationPath";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso Designer - Choose CorelDRAW Path";
            this.Load += new System.EventHandler(this.FrmSetInstallationPath_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSaveData;
        private System.Windows.Forms.Button btnExitApplication;
        private System.Windows.Forms.ComboBox cboCorelVersions;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
    }
}
