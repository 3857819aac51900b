using System.Windows.Forms;

namespace AlsaTec.Forms.Nesting
{
    partial class frmManageNestingProfile
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboProfiles;
        private System.Windows.Forms.CheckBox chkShowBorders;
        private System.Windows.Forms.TextBox txtProfileName;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtMargin;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;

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
            cboProfiles = new ComboBox();
            txtProfileName = new TextBox();
            txtWidth = new TextBox();
            txtHeight = new TextBox();
            txtMargin = new TextBox();
            chkShowBorders = new CheckBox();
            btnAdd = new Button();
            btnUpdate = new Button();
            btnDelete = new Button();
            btnClose = new Button();
            panel1 = new Panel();
            button6 = new Button();
            button5 = new Button();
            button4 = new Button();
            button3 = new Button();
            button2 = new Button();
            button1 = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // cboProfiles
            // 
            cboProfiles.DropDownStyle = ComboBoxStyle.DropDownList;
            cboProfiles.Font = new System.Drawing.Font("Segoe UI", 12.5F);
            cboProfiles.Location = new System.Drawing.Point(206, 35);
            cboProfiles.Name = "cboProfiles";
            cboProfiles.Size = new System.Drawing.Size(380, 31);
            cboProfiles.TabIndex = 1;
            cboProfiles.Tag = "cbo";
            // 
            // txtProfileName
            // 
            txtProfileName.Font = new System.Drawing.Font("Segoe UI", 12.5F);
            txtProfileName.Location = new System.Drawing.Point(206, 70);
            txtProfileName.Name = "txtProfileName";
            txtProfileName.Size = new System.Drawing.Size(380, 30);
            txtProfileName.TabIndex = 3;
            txtProfileName.Tag = "md";
            // 
            // txtWidth
            // 
            txtWidth.Font = new System.Drawing.Font("Segoe UI", 12.5F);
            txtWidth.Location = new System.Drawing.Point(206, 105);
            txtWidth.Name = "txtWidth";
            txtWidth.Size = new System.Drawing.Size(380, 30);
            txtWidth.TabIndex = 7;
            txtWidth.Tag = "md";
            // 
            // txtHeight
            // 
            txtHeight.Font = new System.Drawing.Font("Segoe UI", 12.5F);
            txtHeight.Location = new System.Drawing.Point(206, 140);
            txtHeight.Name = "txtHeight";
            txtHeight.Size = new System.Drawing.Size(380, 30);
            txtHeight.TabIndex = 9;
            txtHeight.Tag = "md";
            // 
            // txtMargin
            // 
            txtMargin.Font = new System.Drawing.Font("Segoe UI", 12.5F);
            txtMargin.Location = new System.Drawing.Point(206, 175);
            txtMargin.Name = "txtMargin";
            txtMargin.Size = new System.Drawing.Size(380, 30);
            txtMargin.TabIndex = 11;
            txtMargin.Tag = "md";
            // 
            // chkShowBorders
            // 
            chkShowBorders.AutoSize = true;
            chkShowBorders.Location = new System.Drawing.Point(206, 211);
            chkShowBorders.Name = "chkShowBorders";
            chkShowBorders.Size = new System.Drawing.Size(183, 25);
            chkShowBorders.TabIndex = 14;
            chkShowBorders.Tag = "cbx";
            chkShowBorders.Text = "Show Sheet Borders";
            // 
            // btnAdd
            // 
            btnAdd.BackColor = System.Drawing.Color.Gold;
            btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnAdd.ForeColor = System.Drawing.Color.Black;
            btnAdd.Location = new System.Drawing.Point(0, 250);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(140, 30);
            btnAdd.TabIndex = 15;
            btnAdd.Tag = "mb";
            btnAdd.Text = "Add Profile";
            btnAdd.UseVisualStyleBackColor = false;
            // 
            // btnUpdate
            // 
            btnUpdate.BackColor = System.Drawing.Color.Gold;
            btnUpdate.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            btnUpdate.FlatStyle = FlatStyle.Flat;
            btnUpdate.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnUpdate.ForeColor = System.Drawing.Color.Black;
            btnUpdate.Location = new System.Drawing.Point(140, 250);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(140, 30);
            btnUpdate.TabIndex = 16;
            btnUpdate.Tag = "mb";
            btnUpdate.Text = "Update Profile";
            btnUpdate.UseVisualStyleBackColor = false;
            // 
            // btnDelete
            // 
            btnDelete.BackColor = System.Drawing.Color.Gold;
            btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnDelete.ForeColor = System.Drawing.Color.Black;
            btnDelete.Location = new System.Drawing.Point(280, 250);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(140, 30);
            btnDelete.TabIndex = 17;
            btnDelete.Tag = "mb";
            btnDelete.Text = "Delete Profile";
            btnDelete.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.FromArgb(220, 224, 228);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Segoe UI", 11F);
            btnClose.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            btnClose.Location = new System.Drawing.Point(420, 250);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(166, 30);
            btnClose.TabIndex = 18;
            btnClose.Tag = "mn";
            btnClose.Text = "Close Form";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(btnClose);
            panel1.Controls.Add(button6);
            panel1.Controls.Add(btnAdd);
            panel1.Controls.Add(btnUpdate);
            panel1.Controls.Add(button5);
            panel1.Controls.Add(btnDelete);
            panel1.Controls.Add(button4);
            panel1.Controls.Add(chkShowBorders);
            panel1.Controls.Add(button3);
            panel1.Controls.Add(button2);
            panel1.Controls.Add(cboProfiles);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(txtMargin);
            panel1.Controls.Add(txtHeight);
            panel1.Controls.Add(txtProfileName);
            panel1.Controls.Add(txtWidth);
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(587, 280);
            panel1.TabIndex = 20;
            panel1.Tag = "fp";
            // 
            // button6
            // 
            button6.BackColor = System.Drawing.Color.Gold;
            button6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            button6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            button6.FlatStyle = FlatStyle.Flat;
            button6.Font = new System.Drawing.Font("Segoe UI", 11F);
            button6.ForeColor = System.Drawing.Color.Black;
            button6.Location = new System.Drawing.Point(0, 175);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(200, 30);
            button6.TabIndex = 24;
            button6.Tag = "mt";
            button6.Text = "Object Margin(Inches): ";
            button6.UseVisualStyleBackColor = false;
            // 
            // button5
            // 
            button5.BackColor = System.Drawing.Color.Gold;
            button5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            button5.FlatStyle = FlatStyle.Flat;
            button5.Font = new System.Drawing.Font("Segoe UI", 11F);
            button5.ForeColor = System.Drawing.Color.Black;
            button5.Location = new System.Drawing.Point(0, 140);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(200, 30);
            button5.TabIndex = 23;
            button5.Tag = "mt";
            button5.Text = "Sheet Height(Inches): ";
            button5.UseVisualStyleBackColor = false;
            // 
            // button4
            // 
            button4.BackColor = System.Drawing.Color.Gold;
            button4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            button4.FlatStyle = FlatStyle.Flat;
            button4.Font = new System.Drawing.Font("Segoe UI", 11F);
            button4.ForeColor = System.Drawing.Color.Black;
            button4.Location = new System.Drawing.Point(0, 105);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(200, 30);
            button4.TabIndex = 22;
            button4.Tag = "mt";
            button4.Text = "Sheet Width(Inches): ";
            button4.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            button3.BackColor = System.Drawing.Color.Gold;
            button3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            button3.FlatStyle = FlatStyle.Flat;
            button3.Font = new System.Drawing.Font("Segoe UI", 11F);
            button3.ForeColor = System.Drawing.Color.Black;
            button3.Location = new System.Drawing.Point(0, 70);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(200, 30);
            button3.TabIndex = 21;
            button3.Tag = "mt";
            button3.Text = "Profile Name:";
            button3.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            button2.BackColor = System.Drawing.Color.Gold;
            button2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            button2.FlatStyle = FlatStyle.Flat;
            button2.Font = new System.Drawing.Font("Segoe UI", 11F);
            button2.ForeColor = System.Drawing.Color.Black;
            button2.Location = new System.Drawing.Point(0, 35);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(200, 30);
            button2.TabIndex = 20;
            button2.Tag = "mt";
            button2.Text = "Select Existing Profile:";
            button2.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.Color.Gold;
            button1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new System.Drawing.Font("Segoe UI", 11F);
            button1.ForeColor = System.Drawing.Color.Black;
            button1.Location = new System.Drawing.Point(0, 0);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(586, 30);
            button1.TabIndex = 19;
            button1.Tag = "mt";
            button1.Text = "Manage Nesting Profile";
            button1.UseVisualStyleBackColor = false;
            // 
            // frmManageNestingProfile
            // 
            BackColor = System.Drawing.Color.Gray;
            ClientSize = new System.Drawing.Size(593, 286);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Times New Roman", 14F);
            FormBorderStyle = FormBorderStyle.None;
            Location = new System.Drawing.Point(2, 2);
            Name = "frmManageNestingProfile";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Tag = "fm";
            Text = "Manage Nesting Profiles";
            Load += FrmManageNestingProfile_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
