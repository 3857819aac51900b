using System.Drawing;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    partial class frmProfile
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        private void InitializeComponent()
        {
            label1 = new Label();
            lblRemainingDays = new Label();
            label3 = new Label();
            lblEmailAddress = new Label();
            lblLicenseStatus = new Label();
            label5 = new Label();
            lblActivations = new Label();
            label6 = new Label();
            lblEndDate = new Label();
            label7 = new Label();
            lblName = new Label();
            label9 = new Label();
            label10 = new Label();
            btnClose = new Button();
            btnDeactivate = new Button();
            lblSupport = new LinkLabel();
            lblLicenseKey = new Label();
            lblVersion = new Label();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = Color.Transparent;
            label1.BorderStyle = BorderStyle.FixedSingle;
            label1.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            label1.ForeColor = Color.FromArgb(45, 45, 45);
            label1.Location = new Point(5, 150);
            label1.Name = "label1";
            label1.Size = new Size(195, 30);
            label1.TabIndex = 1;
            label1.Text = "Remaining Days:";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblRemainingDays
            // 
            lblRemainingDays.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblRemainingDays.BackColor = Color.Transparent;
            lblRemainingDays.BorderStyle = BorderStyle.FixedSingle;
            lblRemainingDays.FlatStyle = FlatStyle.Flat;
            lblRemainingDays.Font = new Font("Segoe UI", 11F);
            lblRemainingDays.ForeColor = Color.FromArgb(0, 102, 180);
            lblRemainingDays.Location = new Point(206, 150);
            lblRemainingDays.Name = "lblRemainingDays";
            lblRemainingDays.Size = new Size(243, 30);
            lblRemainingDays.TabIndex = 5;
            lblRemainingDays.Text = "None";
            lblRemainingDays.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.BackColor = Color.Transparent;
            label3.BorderStyle = BorderStyle.FixedSingle;
            label3.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            label3.ForeColor = Color.FromArgb(45, 45, 45);
            label3.Location = new Point(5, 70);
            label3.Name = "label3";
            label3.Size = new Size(195, 30);
            label3.TabIndex = 6;
            label3.Text = "Customer Email Address:";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEmailAddress
            // 
            lblEmailAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblEmailAddress.BackColor = Color.Transparent;
            lblEmailAddress.BorderStyle = BorderStyle.FixedSingle;
            lblEmailAddress.FlatStyle = FlatStyle.Flat;
            lblEmailAddress.Font = new Font("Segoe UI", 11F);
            lblEmailAddress.ForeColor = Color.FromArgb(0, 102, 180);
            lblEmailAddress.Location = new Point(206, 70);
            lblEmailAddress.Name = "lblEmailAddress";
            lblEmailAddress.Size = new Size(243, 30);
            lblEmailAddress.TabIndex = 7;
            lblEmailAddress.Text = "None";
            lblEmailAddress.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLicenseStatus
            // 
            lblLicenseStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblLicenseStatus.BackColor = Color.Transparent;
            lblLicenseStatus.BorderStyle = BorderStyle.FixedSingle;
            lblLicenseStatus.FlatStyle = FlatStyle.Flat;
            lblLicenseStatus.Font = new Font("Segoe UI", 11F);
            lblLicenseStatus.ForeColor = Color.FromArgb(0, 102, 180);
            lblLicenseStatus.Location = new Point(206, 110);
            lblLicenseStatus.Name = "lblLicenseStatus";
            lblLicenseStatus.Size = new Size(243, 30);
            lblLicenseStatus.TabIndex = 11;
            lblLicenseStatus.Text = "None";
            lblLicenseStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.BackColor = Color.Transparent;
            label5.BorderStyle = BorderStyle.FixedSingle;
            label5.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            label5.ForeColor = Color.FromArgb(45, 45, 45);
            label5.Location = new Point(5, 110);
            label5.Name = "label5";
            label5.Size = new Size(195, 30);
            label5.TabIndex = 10;
            label5.Text = "Current License Status:";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblActivations
            // 
            lblActivations.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblActivations.BackColor = Color.Transparent;
            lblActivations.BorderStyle = BorderStyle.FixedSingle;
            lblActivations.FlatStyle = FlatStyle.Flat;
            lblActivations.Font = new Font("Segoe UI", 11F);
            lblActivations.ForeColor = Color.FromArgb(0, 102, 180);
            lblActivations.Location = new Point(206, 230);
            lblActivations.Name = "lblActivations";
            lblActivations.Size = new Size(243, 30);
            lblActivations.TabIndex = 13;
            lblActivations.Text = "None";
            lblActivations.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.BackColor = Color.Transparent;
            label6.BorderStyle = BorderStyle.FixedSingle;
            label6.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            label6.ForeColor = Color.FromArgb(45, 45, 45);
            label6.Location = new Point(5, 230);
            label6.Name = "label6";
            label6.Size = new Size(195, 30);
            label6.TabIndex = 12;
            label6.Text = "Activations Allowed:";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEndDate
            // 
            lblEndDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblEndDate.BackColor = Color.Transparent;
            lblEndDate.BorderStyle = BorderStyle.FixedSingle;
            lblEndDate.FlatStyle = FlatStyle.Flat;
            lblEndDate.Font = new Font("Segoe UI", 11F);
            lblEndDate.ForeColor = Color.FromArgb(0, 102, 180);
            lblEndDate.Location = new Point(206, 190);
            lblEndDate.Name = "lblEndDate";
            lblEndDate.Size = new Size(243, 30);
            lblEndDate.TabIndex = 15;
            lblEndDate.Text = "None";
            lblEndDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            label7.BackColor = Color.Transparent;
            label7.BorderStyle = BorderStyle.FixedSingle;
            label7.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            label7.ForeColor = Color.FromArgb(45, 45, 45);
            label7.Location = new Point(5, 190);
            label7.Name = "label7";
            label7.Size = new Size(195, 30);
            label7.TabIndex = 14;
            label7.Text = "End Date:";
            label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            lblName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblName.BackColor = Color.Transparent;
            lblName.BorderStyle = BorderStyle.FixedSingle;
            lblName.FlatStyle = FlatStyle.Flat;
            lblName.Font = new Font("Segoe UI", 11F);
            lblName.ForeColor = Color.FromArgb(0, 102, 180);
            lblName.Location = new Point(206, 30);
            lblName.Name = "lblName";
            lblName.Size = new Size(243, 30);
            lblName.TabIndex = 19;
            lblName.Text = "None";
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            label9.BackColor = Color.Transparent;
            label9.BorderStyle = BorderStyle.FixedSingle;
            label9.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            label9.ForeColor = Color.FromArgb(45, 45, 45);
            label9.Location = new Point(5, 30);
            label9.Name = "label9";
            label9.Size = new Size(195, 30);
            label9.TabIndex = 18;
            label9.Text = "Product Licensed To:";
            label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            label10.BackColor = Color.Transparent;
            label10.BorderStyle = BorderStyle.FixedSingle;
            label10.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            label10.ForeColor = Color.FromArgb(45, 45, 45);
            label10.Location = new Point(5, 270);
            label10.Name = "label10";
            label10.Size = new Size(195, 30);
            label10.TabIndex = 20;
            label10.Text = "License Key:";
            label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnClose.BackColor = Color.FromArgb(220, 224, 228);
            btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            btnClose.FlatAppearance.BorderColor = Color.FromArgb(90, 90, 90);
            btnClose.FlatAppearance.MouseDownBackColor = Color.FromArgb(170, 170, 170);
            btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(224, 224, 224);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Segoe UI", 11F);
            btnClose.ForeColor = Color.FromArgb(50, 50, 50);
            btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            btnClose.Location = new Point(328, 307);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(121, 30);
            btnClose.TabIndex = 22;
            btnClose.Text = "&Close Window";
            btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += BtnClose_Click;
            // 
            // btnDeactivate
            // 
            btnDeactivate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDeactivate.FlatStyle = FlatStyle.Flat;
            btnDeactivate.Font = new Font("Segoe UI", 11F);
            btnDeactivate.Location = new Point(201, 307);
            btnDeactivate.Name = "btnDeactivate";
            btnDeactivate.Size = new Size(121, 30);
            btnDeactivate.TabIndex = 23;
            btnDeactivate.Text = "&Deactivate";
            btnDeactivate.UseVisualStyleBackColor = false;
            btnDeactivate.Click += BtnDeactivate_Click;
            // 
            // lblSupport
            // 
            lblSupport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblSupport.AutoSize = true;
            lblSupport.Font = new Font("Segoe UI", 11F);
            lblSupport.Location = new Point(6, 323);
            lblSupport.Name = "lblSupport";
            lblSupport.Size = new Size(117, 20);
            lblSupport.TabIndex = 23;
            lblSupport.TabStop = true;
            lblSupport.Text = "Contact Support";
            lblSupport.LinkClicked += LblSupport_LinkClicked;
            // 
            // lblLicenseKey
            // 
            lblLicenseKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblLicenseKey.BackColor = Color.Transparent;
            lblLicenseKey.BorderStyle = BorderStyle.FixedSingle;
            lblLicenseKey.FlatStyle = FlatStyle.Flat;
            lblLicenseKey.Font = new Font("Segoe UI", 11F);
            lblLicenseKey.ForeColor = Color.FromArgb(0, 102, 180);
            lblLicenseKey.Location = new Point(206, 270);
            lblLicenseKey.Name = "lblLicenseKey";
            lblLicenseKey.Size = new Size(243, 30);
            lblLicenseKey.TabIndex = 24;
            lblLicenseKey.Text = "None";
            lblLicenseKey.TextAlign = ContentAlignment.MiddleLeft;
            lblLicenseKey.Click += LblLicenseKey_Click;
            // 
            // lblVersion
            // 
            lblVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblVersion.BackColor = Color.Transparent;
            lblVersion.Font = new Font("Segoe UI", 11F);
            lblVersion.ForeColor = Color.Black;
            lblVersion.Location = new Point(328, 340);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(121, 20);
            lblVersion.TabIndex = 25;
            lblVersion.Text = "None";
            lblVersion.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.BackColor = Color.White;
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(lblVersion);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(lblSupport);
            groupBox1.Controls.Add(lblLicenseKey);
            groupBox1.Controls.Add(btnClose);
            groupBox1.Controls.Add(btnDeactivate);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(lblActivations);
            groupBox1.Controls.Add(lblEndDate);
            groupBox1.Controls.Add(lblName);
            groupBox1.Controls.Add(lblRemainingDays);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(lblLicenseStatus);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(lblEmailAddress);
            groupBox1.Font = new Font("Arial", 14F);
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(455, 363);
            groupBox1.TabIndex = 26;
            groupBox1.TabStop = false;
            groupBox1.Text = "Current License Details";
            // 
            // frmProfile
            // 
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(250, 250, 250);
            ClientSize = new Size(461, 369);
            Controls.Add(groupBox1);
            Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4);
            Name = "frmProfile";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Print Sportswear - Configuration";
            Load += FrmProfile_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        private Label label1;
        private Label lblRemainingDays;
        private Label label3;
        private Label lblEmailAddress;
        private Label lblLicenseStatus;
        private Label label5;
        private Label lblActivations;
        private Label label6;
        private Label lblEndDate;
        private Label label7;
        private Label lblName;
        private Label label9;
        private Label label10;
        private Button btnClose;
        private Button btnDeactivate;
        private LinkLabel lblSupport;
        private Label lblLicenseKey;
        private Label lblVersion;
        private GroupBox groupBox1;
    }
}
