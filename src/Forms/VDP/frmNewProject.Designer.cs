namespace AlsaTec.Forms.VDP
{
    partial class frmNewProject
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
            this.btnTitle = new System.Windows.Forms.Button();
            this.btnInputCDR = new System.Windows.Forms.Button();
            this.txtInputCDR = new System.Windows.Forms.TextBox();
            this.btnBrowseCDR = new System.Windows.Forms.Button();
            this.btnOrderID = new System.Windows.Forms.Button();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.btnExcelFile = new System.Windows.Forms.Button();
            this.txtExcelFile = new System.Windows.Forms.TextBox();
            this.btnSelectExcel = new System.Windows.Forms.Button();
            this.lblExcelInfo = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreateProject = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTitle
            // 
            this.btnTitle.BackColor = System.Drawing.Color.Transparent;
            this.btnTitle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTitle.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnTitle.ForeColor = System.Drawing.Color.Black;
            this.btnTitle.Location = new System.Drawing.Point(0, 0);
            this.btnTitle.Margin = new System.Windows.Forms.Padding(0);
            this.btnTitle.Name = "btnTitle";
            this.btnTitle.Size = new System.Drawing.Size(500, 30);
            this.btnTitle.TabIndex = 0;
            this.btnTitle.Tag = "mt";
            this.btnTitle.Text = "New Variable Data Project:";
            this.btnTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTitle.UseVisualStyleBackColor = false;
            // 
            // btnInputCDR
            // 
            this.btnInputCDR.BackColor = System.Drawing.Color.Transparent;
            this.btnInputCDR.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnInputCDR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInputCDR.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnInputCDR.ForeColor = System.Drawing.Color.Black;
            this.btnInputCDR.Location = new System.Drawing.Point(0, 35);
            this.btnInputCDR.Margin = new System.Windows.Forms.Padding(0);
            this.btnInputCDR.Name = "btnInputCDR";
            this.btnInputCDR.Size = new System.Drawing.Size(110, 29);
            this.btnInputCDR.TabIndex = 1;
            this.btnInputCDR.Tag = "mt";
            this.btnInputCDR.Text = "Input CDR:";
            this.btnInputCDR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInputCDR.UseVisualStyleBackColor = false;
            // 
            // txtInputCDR
            // 
            this.txtInputCDR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInputCDR.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtInputCDR.Location = new System.Drawing.Point(115, 35);
            this.txtInputCDR.Name = "txtInputCDR";
            this.txtInputCDR.ReadOnly = true;
            this.txtInputCDR.Size = new System.Drawing.Size(275, 29);
            this.txtInputCDR.TabIndex = 2;
            this.txtInputCDR.Tag = "txt";
            // 
            // btnBrowseCDR
            // 
            this.btnBrowseCDR.BackColor = System.Drawing.Color.Gold;
            this.btnBrowseCDR.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnBrowseCDR.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.btnBrowseCDR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.btnBrowseCDR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseCDR.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnBrowseCDR.ForeColor = System.Drawing.Color.Black;
            this.btnBrowseCDR.Location = new System.Drawing.Point(395, 35);
            this.btnBrowseCDR.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowseCDR.Name = "btnBrowseCDR";
            this.btnBrowseCDR.Size = new System.Drawing.Size(105, 29);
            this.btnBrowseCDR.TabIndex = 3;
            this.btnBrowseCDR.Tag = "mb";
            this.btnBrowseCDR.Text = "Browse...";
            this.btnBrowseCDR.UseVisualStyleBackColor = false;
            this.btnBrowseCDR.Click += new System.EventHandler(this.BtnBrowseCDR_Click);
            // 
            // btnOrderID
            // 
            this.btnOrderID.BackColor = System.Drawing.Color.Transparent;
            this.btnOrderID.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnOrderID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrderID.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnOrderID.ForeColor = System.Drawing.Color.Black;
            this.btnOrderID.Location = new System.Drawing.Point(0, 70);
            this.btnOrderID.Margin = new System.Windows.Forms.Padding(0);
            this.btnOrderID.Name = "btnOrderID";
            this.btnOrderID.Size = new System.Drawing.Size(110, 29);
            this.btnOrderID.TabIndex = 4;
            this.btnOrderID.Tag = "mt";
            this.btnOrderID.Text = "Order ID:";
            this.btnOrderID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrderID.UseVisualStyleBackColor = false;
            // 
            // txtOrderID
            // 
            this.txtOrderID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrderID.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtOrderID.Location = new System.Drawing.Point(115, 70);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(385, 29);
            this.txtOrderID.TabIndex = 5;
            this.txtOrderID.Tag = "txt";
            // 
            // btnExcelFile
            // 
            this.btnExcelFile.BackColor = System.Drawing.Color.Transparent;
            this.btnExcelFile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnExcelFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcelFile.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnExcelFile.ForeColor = System.Drawing.Color.Black;
            this.btnExcelFile.Location = new System.Drawing.Point(0, 105);
            this.btnExcelFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnExcelFile.Name = "btnExcelFile";
            this.btnExcelFile.Size = new System.Drawing.Size(110, 29);
            this.btnExcelFile.TabIndex = 6;
            this.btnExcelFile.Tag = "mt";
            this.btnExcelFile.Text = "Excel File:";
            this.btnExcelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcelFile.UseVisualStyleBackColor = false;
            // 
            // txtExcelFile
            // 
            this.txtExcelFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExcelFile.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtExcelFile.Location = new System.Drawing.Point(115, 105);
            this.txtExcelFile.Name = "txtExcelFile";
            this.txtExcelFile.ReadOnly = true;
            this.txtExcelFile.Size = new System.Drawing.Size(275, 29);
            this.txtExcelFile.TabIndex = 7;
            this.txtExcelFile.Tag = "txt";
            // 
            // btnSelectExcel
            // 
            this.btnSelectExcel.BackColor = System.Drawing.Color.Gold;
            this.btnSelectExcel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnSelectExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.btnSelectExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.btnSelectExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectExcel.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnSelectExcel.ForeColor = System.Drawing.Color.Black;
            this.btnSelectExcel.Location = new System.Drawing.Point(395, 105);
            this.btnSelectExcel.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectExcel.Name = "btnSelectExcel";
            this.btnSelectExcel.Size = new System.Drawing.Size(105, 29);
            this.btnSelectExcel.TabIndex = 8;
            this.btnSelectExcel.Tag = "mb";
            this.btnSelectExcel.Text = "Select...";
            this.btnSelectExcel.UseVisualStyleBackColor = false;
            this.btnSelectExcel.Click += new System.EventHandler(this.BtnSelectExcel_Click);
            // 
            // lblExcelInfo
            // 
            this.lblExcelInfo.AutoEllipsis = true;
            this.lblExcelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExcelInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblExcelInfo.Location = new System.Drawing.Point(115, 140);
            this.lblExcelInfo.Name = "lblExcelInfo";
            this.lblExcelInfo.Size = new System.Drawing.Size(385, 29);
            this.lblExcelInfo.TabIndex = 9;
            this.lblExcelInfo.Text = "(Optional)";
            this.lblExcelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(220, 224, 228);
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnCancel.Location = new System.Drawing.Point(0, 180);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "mn";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnCreateProject
            // 
            this.btnCreateProject.BackColor = System.Drawing.Color.Gold;
            this.btnCreateProject.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnCreateProject.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.btnCreateProject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.btnCreateProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateProject.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnCreateProject.ForeColor = System.Drawing.Color.Black;
            this.btnCreateProject.Location = new System.Drawing.Point(320, 180);
            this.btnCreateProject.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateProject.Name = "btnCreateProject";
            this.btnCreateProject.Size = new System.Drawing.Size(180, 40);
            this.btnCreateProject.TabIndex = 11;
            this.btnCreateProject.Tag = "mb";
            this.btnCreateProject.Text = "Create Project";
            this.btnCreateProject.UseVisualStyleBackColor = false;
            this.btnCreateProject.Click += new System.EventHandler(this.BtnCreateProject_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnTitle);
            this.panel1.Controls.Add(this.btnInputCDR);
            this.panel1.Controls.Add(this.txtInputCDR);
            this.panel1.Controls.Add(this.btnBrowseCDR);
            this.panel1.Controls.Add(this.btnOrderID);
            this.panel1.Controls.Add(this.txtOrderID);
            this.panel1.Controls.Add(this.btnExcelFile);
            this.panel1.Controls.Add(this.txtExcelFile);
            this.panel1.Controls.Add(this.btnSelectExcel);
            this.panel1.Controls.Add(this.lblExcelInfo);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnCreateProject);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 220);
            this.panel1.TabIndex = 12;
            // 
            // frmNewProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 244, 250);
            this.ClientSize = new System.Drawing.Size(506, 226);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewProject";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Project";
            this.Load += new System.EventHandler(this.FrmNewProject_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnTitle;
        private System.Windows.Forms.Button btnInputCDR;
        private System.Windows.Forms.TextBox txtInputCDR;
        private System.Windows.Forms.Button btnBrowseCDR;
        private System.Windows.Forms.Button btnOrderID;
        private System.Windows.Forms.TextBox txtOrderID;
        private System.Windows.Forms.Button btnExcelFile;
        private System.Windows.Forms.TextBox txtExcelFile;
        private System.Windows.Forms.Button btnSelectExcel;
        private System.Windows.Forms.Label lblExcelInfo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCreateProject;
        private System.Windows.Forms.Panel panel1;
    }
}
