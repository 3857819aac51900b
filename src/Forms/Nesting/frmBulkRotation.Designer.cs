namespace AlsaTec.Forms.Nesting
{
    partial class frmBulkRotation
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
            pnlRotations = new System.Windows.Forms.Panel();
            cbxAngle270 = new System.Windows.Forms.CheckBox();
            cbxAngle180 = new System.Windows.Forms.CheckBox();
            cbxAngle90 = new System.Windows.Forms.CheckBox();
            cbxAngle0 = new System.Windows.Forms.CheckBox();
            button6 = new System.Windows.Forms.Button();
            btnApply = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            cboNestingType = new System.Windows.Forms.ComboBox();
            panel1 = new System.Windows.Forms.Panel();
            pnlRotations.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnlRotations
            // 
            pnlRotations.BackColor = System.Drawing.Color.White;
            pnlRotations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlRotations.Controls.Add(cbxAngle270);
            pnlRotations.Controls.Add(cbxAngle180);
            pnlRotations.Controls.Add(cbxAngle90);
            pnlRotations.Controls.Add(cbxAngle0);
            pnlRotations.Location = new System.Drawing.Point(0, 70);
            pnlRotations.Name = "pnlRotations";
            pnlRotations.Size = new System.Drawing.Size(209, 56);
            pnlRotations.TabIndex = 76;
            // 
            // cbxAngle270
            // 
            cbxAngle270.BackColor = System.Drawing.Color.White;
            cbxAngle270.Checked = true;
            cbxAngle270.CheckState = System.Windows.Forms.CheckState.Checked;
            cbxAngle270.Font = new System.Drawing.Font("Segoe UI", 11F);
            cbxAngle270.Location = new System.Drawing.Point(137, 28);
            cbxAngle270.Name = "cbxAngle270";
            cbxAngle270.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
            cbxAngle270.Size = new System.Drawing.Size(71, 25);
            cbxAngle270.TabIndex = 79;
            cbxAngle270.Tag = "cbx";
            cbxAngle270.Text = "270°";
            cbxAngle270.UseVisualStyleBackColor = false;
            cbxAngle270.CheckedChanged += CbxAngle0_CheckedChanged;
            // 
            // cbxAngle180
            // 
            cbxAngle180.BackColor = System.Drawing.Color.White;
            cbxAngle180.Checked = true;
            cbxAngle180.CheckState = System.Windows.Forms.CheckState.Checked;
            cbxAngle180.Font = new System.Drawing.Font("Segoe UI", 11F);
            cbxAngle180.Location = new System.Drawing.Point(0, 28);
            cbxAngle180.Name = "cbxAngle180";
            cbxAngle180.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
            cbxAngle180.Size = new System.Drawing.Size(71, 25);
            cbxAngle180.TabIndex = 78;
            cbxAngle180.Tag = "cbx";
            cbxAngle180.Text = "180°";
            cbxAngle180.UseVisualStyleBackColor = false;
            cbxAngle180.CheckedChanged += CbxAngle0_CheckedChanged;
            // 
            // cbxAngle90
            // 
            cbxAngle90.BackColor = System.Drawing.Color.White;
            cbxAngle90.Checked = true;
            cbxAngle90.CheckState = System.Windows.Forms.CheckState.Checked;
            cbxAngle90.Font = new System.Drawing.Font("Segoe UI", 11F);
            cbxAngle90.Location = new System.Drawing.Point(137, 2);
            cbxAngle90.Name = "cbxAngle90";
            cbxAngle90.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
            cbxAngle90.Size = new System.Drawing.Size(71, 25);
            cbxAngle90.TabIndex = 77;
            cbxAngle90.Tag = "cbx";
            cbxAngle90.Text = "90°";
            cbxAngle90.UseVisualStyleBackColor = false;
            cbxAngle90.CheckedChanged += CbxAngle0_CheckedChanged;
            // 
            // cbxAngle0
            // 
            cbxAngle0.BackColor = System.Drawing.Color.White;
            cbxAngle0.Checked = true;
            cbxAngle0.CheckState = System.Windows.Forms.CheckState.Checked;
            cbxAngle0.Font = new System.Drawing.Font("Segoe UI", 11F);
            cbxAngle0.Location = new System.Drawing.Point(0, 2);
            cbxAngle0.Name = "cbxAngle0";
            cbxAngle0.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
            cbxAngle0.Size = new System.Drawing.Size(71, 25);
            cbxAngle0.TabIndex = 76;
            cbxAngle0.Tag = "cbx";
            cbxAngle0.Text = "0°";
            cbxAngle0.UseVisualStyleBackColor = false;
            cbxAngle0.CheckedChanged += CbxAngle0_CheckedChanged;
            // 
            // button6
            // 
            button6.BackColor = System.Drawing.Color.White;
            button6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button6.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            button6.ForeColor = System.Drawing.Color.Black;
            button6.Location = new System.Drawing.Point(0, 0);
            button6.Margin = new System.Windows.Forms.Padding(0);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(210, 30);
            button6.TabIndex = 77;
            button6.Tag = "mt";
            button6.Text = "Object Rotation Rule:";
            button6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            button6.UseVisualStyleBackColor = false;
            // 
            // btnApply
            // 
            btnApply.BackColor = System.Drawing.Color.Gold;
            btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnApply.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            btnApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnApply.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            btnApply.ForeColor = System.Drawing.Color.Black;
            btnApply.Location = new System.Drawing.Point(138, 130);
            btnApply.Margin = new System.Windows.Forms.Padding(0);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(71, 30);
            btnApply.TabIndex = 78;
            btnApply.Tag = "mb";
            btnApply.Text = "Apply";
            btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnApply.UseVisualStyleBackColor = false;
            btnApply.Click += BtnApply_Click;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Maroon;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(0, 130);
            btnCancel.Margin = new System.Windows.Forms.Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(71, 30);
            btnCancel.TabIndex = 79;
            btnCancel.Tag = "mn";
            btnCancel.Text = "Cancel";
            btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += BtnCancel_Click;
            // 
            // cboNestingType
            // 
            cboNestingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboNestingType.Font = new System.Drawing.Font("Segoe UI", 11F);
            cboNestingType.FormattingEnabled = true;
            cboNestingType.Items.AddRange(new object[] { "Vertical", "Horizontal", "Rectangular" });
            cboNestingType.Location = new System.Drawing.Point(0, 35);
            cboNestingType.Name = "cboNestingType";
            cboNestingType.Size = new System.Drawing.Size(209, 28);
            cboNestingType.TabIndex = 81;
            cboNestingType.Tag = "cbo";
            cboNestingType.SelectedIndexChanged += CboNestingType_SelectedIndexChanged;
            // 
            // panel1
            // 
            panel1.Controls.Add(button6);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(cboNestingType);
            panel1.Controls.Add(btnApply);
            panel1.Controls.Add(pnlRotations);
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(210, 160);
            panel1.TabIndex = 82;
            panel1.Tag = "fp";
            // 
            // frmBulkRotation
            // 
            AcceptButton = btnApply;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(216, 166);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            Name = "frmBulkRotation";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Tag = "fm";
            Text = "frmBulkRotation";
            Load += FrmBulkRotation_Load;
            pnlRotations.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlRotations;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.ComboBox cboNestingType;
        public System.Windows.Forms.CheckBox cbxAngle270;
        public System.Windows.Forms.CheckBox cbxAngle180;
        public System.Windows.Forms.CheckBox cbxAngle90;
        public System.Windows.Forms.CheckBox cbxAngle0;
        private System.Windows.Forms.Panel panel1;
    }
}
