namespace AlsaTec.User_Controls
{
    partial class NestingItemViewer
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
            this.btnGroupName = new System.Windows.Forms.Button();
            this.btnCount = new System.Windows.Forms.Button();
            this.flpPanels = new System.Windows.Forms.FlowLayoutPanel();
            this.cboNestingType = new System.Windows.Forms.ComboBox();
            this.flpRotations = new System.Windows.Forms.FlowLayoutPanel();
            this.cbxAngle0 = new System.Windows.Forms.CheckBox();
            this.cbxAngle90 = new System.Windows.Forms.CheckBox();
            this.cbxAngle180 = new System.Windows.Forms.CheckBox();
            this.cbxAngle270 = new System.Windows.Forms.CheckBox();
            this.pnlMain.SuspendLayout();
            this.flpRotations.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.btnGroupName);
            this.pnlMain.Controls.Add(this.btnCount);
            this.pnlMain.Controls.Add(this.flpPanels);
            this.pnlMain.Controls.Add(this.cboNestingType);
            this.pnlMain.Controls.Add(this.flpRotations);
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(389, 131);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.Tag = "up";
            // 
            // btnGroupName
            // 
            this.btnGroupName.AutoEllipsis = true;
            this.btnGroupName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupName.Location = new System.Drawing.Point(0, 0);
            this.btnGroupName.Name = "btnGroupName";
            this.btnGroupName.Size = new System.Drawing.Size(340, 28);
            this.btnGroupName.TabIndex = 0;
            this.btnGroupName.Tag = "mt";
            this.btnGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCount
            // 
            this.btnCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount.Location = new System.Drawing.Point(340, 0);
            this.btnCount.Name = "btnCount";
            this.btnCount.Size = new System.Drawing.Size(47, 28);
            this.btnCount.TabIndex = 1;
            this.btnCount.Tag = "md";
            // 
            // flpPanels
            // 
            this.flpPanels.AutoScroll = true;
            this.flpPanels.Location = new System.Drawing.Point(0, 28);
            this.flpPanels.Name = "flpPanels";
            this.flpPanels.Size = new System.Drawing.Size(387, 68);
            this.flpPanels.TabIndex = 2;
            this.flpPanels.Tag = "cp";
            // 
            // cboNestingType
            // 
            this.cboNestingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNestingType.Items.AddRange(new object[] { "Vertical", "Horizontal", "Rectangular" });
            this.cboNestingType.Location = new System.Drawing.Point(3, 100);
            this.cboNestingType.Name = "cboNestingType";
            this.cboNestingType.Size = new System.Drawing.Size(120, 25);
            this.cboNestingType.TabIndex = 3;
            this.cboNestingType.Tag = "cbo";
            this.cboNestingType.SelectedIndexChanged += new System.EventHandler(this.CboNestingType_SelectedIndexChanged);
            // 
            // flpRotations
            // 
            this.flpRotations.Controls.Add(this.cbxAngle0);
            this.flpRotations.Controls.Add(this.cbxAngle90);
            this.flpRotations.Controls.Add(this.cbxAngle180);
            this.flpRotations.Controls.Add(this.cbxAngle270);
            this.flpRotations.Location = new System.Drawing.Point(126, 98);
            this.flpRotations.Name = "flpRotations";
            this.flpRotations.Size = new System.Drawing.Size(260, 30);
            this.flpRotations.TabIndex = 4;
            this.flpRotations.Tag = "cp";
            // 
            // cbxAngle0
            // 
            this.cbxAngle0.Name = "cbxAngle0";
            this.cbxAngle0.Size = new System.Drawing.Size(58, 24);
            this.cbxAngle0.TabIndex = 0;
            this.cbxAngle0.Tag = "cbx";
            this.cbxAngle0.Text = "0°";
            // 
            // cbxAngle90
            // 
            this.cbxAngle90.Name = "cbxAngle90";
            this.cbxAngle90.Size = new System.Drawing.Size(58, 24);
            this.cbxAngle90.TabIndex = 1;
            this.cbxAngle90.Tag = "cbx";
            this.cbxAngle90.Text = "90°";
            // 
            // cbxAngle180
            // 
            this.cbxAngle180.Name = "cbxAngle180";
            this.cbxAngle180.Size = new System.Drawing.Size(58, 24);
            this.cbxAngle180.TabIndex = 2;
            this.cbxAngle180.Tag = "cbx";
            this.cbxAngle180.Text = "180°";
            // 
            // cbxAngle270
            // 
            this.cbxAngle270.Name = "cbxAngle270";
            this.cbxAngle270.Size = new System.Drawing.Size(58, 24);
            this.cbxAngle270.TabIndex = 3;
            this.cbxAngle270.Tag = "cbx";
            this.cbxAngle270.Text = "270°";
            // 
            // NestingItemViewer
            // 
            this.Controls.Add(this.pnlMain);
            this.Name = "NestingItemViewer";
            this.Size = new System.Drawing.Size(395, 137);
            this.Tag = "fp";
            this.pnlMain.ResumeLayout(false);
            this.flpRotations.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnGroupName;
        private System.Windows.Forms.Button btnCount;
        private System.Windows.Forms.FlowLayoutPanel flpPanels;
        private System.Windows.Forms.ComboBox cboNestingType;
        private System.Windows.Forms.FlowLayoutPanel flpRotations;
        private System.Windows.Forms.CheckBox cbxAngle0;
        private System.Windows.Forms.CheckBox cbxAngle90;
        private System.Windows.Forms.CheckBox cbxAngle180;
        private System.Windows.Forms.CheckBox cbxAngle270;
    }
}
