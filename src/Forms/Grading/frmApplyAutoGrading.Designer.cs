using System.Drawing;
using System.Windows.Forms;

namespace AlsaTec.Forms.Grading
{
    partial class frmApplyAutoGrading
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
            panel1 = new Panel();
            btn01 = new Button();
            txtSizeName = new TextBox();
            btn02 = new Button();
            nudWidth = new NumericUpDown();
            btn03 = new Button();
            nudHeight = new NumericUpDown();
            cboScaleType = new ComboBox();
            btnAddSize = new Button();
            dgvSizes = new DataGridView();
            colPanel = new DataGridViewTextBoxColumn();
            colSize = new DataGridViewTextBoxColumn();
            colWidth = new DataGridViewTextBoxColumn();
            colHeight = new DataGridViewTextBoxColumn();
            colUnit = new DataGridViewComboBoxColumn();
            btnRemoveSize = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudWidth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvSizes).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btn01);
            panel1.Controls.Add(txtSizeName);
            panel1.Controls.Add(btn02);
            panel1.Controls.Add(nudWidth);
            panel1.Controls.Add(btn03);
            panel1.Controls.Add(nudHeight);
            panel1.Controls.Add(cboScaleType);
            panel1.Controls.Add(btnAddSize);
            panel1.Controls.Add(dgvSizes);
            panel1.Controls.Add(btnRemoveSize);
            panel1.Controls.Add(btnOK);
            panel1.Controls.Add(btnCancel);
            panel1.Dock = DockStyle.Fill;
            panel1.Name = "panel1";
            panel1.Tag = "fp";
            // 
            // btn01
            // 
            btn01.FlatStyle = FlatStyle.Flat;
            btn01.Font = new Font("Segoe UI", 11F);
            btn01.Location = new Point(10, 10);
            btn01.Name = "btn01";
            btn01.Size = new Size(110, 30);
            btn01.Tag = "mt";
            btn01.Text = "Size Name:";
            // 
            // txtSizeName
            // 
            txtSizeName.Font = new Font("Segoe UI", 11F);
            txtSizeName.Location = new Point(122, 12);
            txtSizeName.Name = "txtSizeName";
            txtSizeName.Size = new Size(100, 27);
            txtSizeName.Tag = "txt";
            // 
            // btn02
            // 
            btn02.FlatStyle = FlatStyle.Flat;
            btn02.Font = new Font("Segoe UI", 11F);
            btn02.Location = new Point(232, 10);
            btn02.Name = "btn02";
            btn02.Size = new Size(70, 30);
            btn02.Tag = "mt";
            btn02.Text = "Width:";
            // 
            // nudWidth
            // 
            nudWidth.DecimalPlaces = 2;
            nudWidth.Font = new Font("Segoe UI", 11F);
            nudWidth.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
            nudWidth.Location = new Point(304, 12);
            nudWidth.Name = "nudWidth";
            nudWidth.Size = new Size(70, 27);
            nudWidth.Tag = "nud";
            // 
            // btn03
            // 
            btn03.FlatStyle = FlatStyle.Flat;
            btn03.Font = new Font("Segoe UI", 11F);
            btn03.Location = new Point(384, 10);
            btn03.Name = "btn03";
            btn03.Size = new Size(70, 30);
            btn03.Tag = "mt";
            btn03.Text = "Height:";
            // 
            // nudHeight
            // 
            nudHeight.DecimalPlaces = 2;
            nudHeight.Font = new Font("Segoe UI", 11F);
            nudHeight.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
            nudHeight.Location = new Point(456, 12);
            nudHeight.Name = "nudHeight";
            nudHeight.Size = new Size(70, 27);
            nudHeight.Tag = "nud";
            // 
            // cboScaleType
            // 
            cboScaleType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboScaleType.Font = new Font("Segoe UI", 11F);
            cboScaleType.Location = new Point(536, 12);
            cboScaleType.Name = "cboScaleType";
            cboScaleType.Size = new Size(70, 27);
            cboScaleType.Tag = "cbo";
            // 
            // btnAddSize
            // 
            btnAddSize.FlatStyle = FlatStyle.Flat;
            btnAddSize.Font = new Font("Segoe UI", 11F);
            btnAddSize.Location = new Point(614, 10);
            btnAddSize.Name = "btnAddSize";
            btnAddSize.Size = new Size(80, 30);
            btnAddSize.Tag = "mb";
            btnAddSize.Text = "Add";
            btnAddSize.Click += BtnAddSize_Click;
            // 
            // dgvSizes
            // 
            dgvSizes.AllowUserToAddRows = false;
            dgvSizes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSizes.Columns.AddRange(new DataGridViewColumn[] { colPanel, colSize, colWidth, colHeight, colUnit });
            dgvSizes.RowHeadersVisible = false;
            dgvSizes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSizes.Location = new Point(10, 50);
            dgvSizes.Name = "dgvSizes";
            dgvSizes.Size = new Size(684, 340);
            // 
            // colPanel
            // 
            colPanel.HeaderText = "Panel";
            colPanel.Name = "colPanel";
            colPanel.ReadOnly = true;
            // 
            // colSize
            // 
            colSize.HeaderText = "Size";
            colSize.Name = "colSize";
            // 
            // colWidth
            // 
            colWidth.HeaderText = "Width (+/-)";
            colWidth.Name = "colWidth";
            // 
            // colHeight
            // 
            colHeight.HeaderText = "Height (+/-)";
            colHeight.Name = "colHeight";
            // 
            // colUnit
            // 
            colUnit.HeaderText = "Unit";
            colUnit.Name = "colUnit";
            // 
            // btnRemoveSize
            // 
            btnRemoveSize.FlatStyle = FlatStyle.Flat;
            btnRemoveSize.Font = new Font("Segoe UI", 11F);
            btnRemoveSize.Location = new Point(10, 400);
            btnRemoveSize.Name = "btnRemoveSize";
            btnRemoveSize.Size = new Size(120, 30);
            btnRemoveSize.Tag = "mn";
            btnRemoveSize.Text = "Remove";
            btnRemoveSize.Click += BtnRemoveSize_Click;
            // 
            // btnOK
            // 
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new Font("Segoe UI", 11F);
            btnOK.Location = new Point(454, 400);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(120, 30);
            btnOK.Tag = "mb";
            btnOK.Text = "Create Sizes";
            btnOK.Click += BtnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Segoe UI", 11F);
            btnCancel.Location = new Point(584, 400);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(110, 30);
            btnCancel.Tag = "mn";
            btnCancel.Text = "Cancel";
            btnCancel.Click += BtnCancel_Click;
            // 
            // frmApplyAutoGrading
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(704, 440);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmApplyAutoGrading";
            StartPosition = FormStartPosition.CenterParent;
            Tag = "fm";
            Text = "Create Sizes";
            Load += FrmApplyAutoGrading_Load;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudWidth).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvSizes).EndInit();
            ResumeLayout(false);
        }

        private Panel panel1;
        private Button btn01;
        private TextBox txtSizeName;
        private Button btn02;
        private NumericUpDown nudWidth;
        private Button btn03;
        private NumericUpDown nudHeight;
        private ComboBox cboScaleType;
        private Button btnAddSize;
        private DataGridView dgvSizes;
        private DataGridViewTextBoxColumn colPanel;
        private DataGridViewTextBoxColumn colSize;
        private DataGridViewTextBoxColumn colWidth;
        private DataGridViewTextBoxColumn colHeight;
        private DataGridViewComboBoxColumn colUnit;
        private Button btnRemoveSize;
        private Button btnOK;
        private Button btnCancel;
    }
}
