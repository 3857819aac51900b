/*
 * A WinForms row control that lets the user map one group of CorelDRAW text shapes either to an
 * Excel column or to manual data. The host sets SourceData, ExcelLabelData and ParentLabel, then
 * calls LoadDataMapper, which fills the summary cells (text, shape count, font and alignment
 * agreement) and the column list. After that, the combo box, the checkbox and the manual-data
 * methods update IsMappingDone, IsChangable, NumberOfCopies and SelectedColumnName. They raise
 * MappingChanged and NumberOfCopiesChanged so the host can react. GetUpdatedShapesDetailedData
 * writes these choices back into SourceData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlsaTec.Classes.Themes;
using CD = Corel.Interop.VGCore;

namespace AlsaTec.User_Controls
{
    public class DataMapper : UserControl
    {

        /// <summary>
        /// Whether the mapping for this label is complete
        /// </summary>
        public bool IsMappingDone { get; set; }
        /// <summary>
        /// Event for when the mapping state of this label changes
        /// </summary>
        public event EventHandler MappingChanged;

        /// <summary>
        /// Event for Number of Copies for Label
        /// </summary>
        public event EventHandler NumberOfCopiesChanged;

        /// <summary>
        /// Label Source Data which contains textfieldlist and table
        /// </summary>
        public Classes.VDP.ShapesDetailedData SourceData { get; set; }

        /// <summary>
        /// Excel Data with its Column/s Name List
        /// </summary>
        public Classes.Excel.ExcelData ExcelLabelData { get; internal set; }
        /// <summary>
        /// User selected Data/Column Name in Excel
        /// </summary>
        public string SelectedColumnName { get; set; }

        /// <summary>
        /// IsManualData showing Manual Data
        /// </summary>
        public bool IsManualData { get; set; }
        /// <summary>
        /// User entered Manual Data, List of manual data entered
        /// </summary>
        public List<string> ManualData { get; set; }
        /// <summary>
        /// Boolean Variable to check if that label is changable or not.
        /// Static Text like Branch OR Employee Id is not changable.
        /// </summary>
        public bool IsChangable { get; set; }
        /// <summary>
        /// Label Number of Copies for Manual Data or Selected Data
        /// </summary>
        public int NumberOfCopies { get; set; }
        /// <summary>
        /// Label to Check if Shape Data is same as Parent Label or not.
        /// </summary>
        public string ParentLabel { get; internal set; }

        /// <summary>
        /// Built by LoadDataMapper with one line per shape and shown by LblMismatch_Click.
        /// </summary>
        private String font_names;
        /// <summary>
        /// Built by LoadDataMapper and shown by LblTextAlignment_Click; it starts null, which C#
        /// string concatenation treats as empty on the first append.
        /// </summary>
        private String alignment_names;

        #region InitializeComponent

        private IContainer components = null;
        private ComboBox cboExcelData;
        private CheckBox cbxSetMapping;
        private Panel panel1;
        private Label lblSelectedCount;
        private Label lblManualData;
        private Panel panel2;
        private Button lblTextDetails;
        private Button lblSourceLabel;
        private Button button2;
        private Button lblSourceQty;
        private Button lblMismatch;
        private Button lblTextAlignment;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button lblCount;
        private Button lblSampleText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The FlowLayoutPanel lays out its children left to right in the order they are added. The
        /// checkbox gets Checked = true before its CheckedChanged handler is attached, so no
        /// mapping event fires during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboExcelData = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxSetMapping = new System.Windows.Forms.CheckBox();
            this.lblSelectedCount = new System.Windows.Forms.Label();
            this.lblManualData = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSampleText = new System.Windows.Forms.Button();
            this.lblTextDetails = new System.Windows.Forms.Button();
            this.lblSourceLabel = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lblSourceQty = new System.Windows.Forms.Button();
            this.lblMismatch = new System.Windows.Forms.Button();
            this.lblTextAlignment = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCount = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboExcelData
            // 
            this.cboExcelData.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.cboExcelData.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cboExcelData.ForeColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.cboExcelData.FormattingEnabled = true;
            this.cboExcelData.Location = new System.Drawing.Point(0, 0);
            this.cboExcelData.Name = "cboExcelData";
            this.cboExcelData.Size = new System.Drawing.Size(150, 29);
            this.cboExcelData.TabIndex = 24;
            this.cboExcelData.Tag = "cbo";
            this.cboExcelData.SelectedIndexChanged += new System.EventHandler(this.CboExcelData_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cbxSetMapping);
            this.panel1.Location = new System.Drawing.Point(585, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 30);
            this.panel1.TabIndex = 34;
            this.panel1.Tag = "cp";
            // 
            // cbxSetMapping
            // 
            this.cbxSetMapping.AutoSize = true;
            this.cbxSetMapping.BackColor = System.Drawing.Color.Transparent;
            this.cbxSetMapping.Checked = true;
            this.cbxSetMapping.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSetMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxSetMapping.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cbxSetMapping.ForeColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.cbxSetMapping.Location = new System.Drawing.Point(0, 0);
            this.cbxSetMapping.Name = "cbxSetMapping";
            this.cbxSetMapping.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.cbxSetMapping.Size = new System.Drawing.Size(118, 28);
            this.cbxSetMapping.TabIndex = 0;
            this.cbxSetMapping.Tag = "cbx";
            this.cbxSetMapping.Text = "Replace with:";
            this.cbxSetMapping.UseVisualStyleBackColor = false;
            this.cbxSetMapping.CheckedChanged += new System.EventHandler(this.CbxSetMapping_CheckedChanged);
            // 
            // lblSelectedCount
            // 
            this.lblSelectedCount.BackColor = System.Drawing.Color.Gainsboro;
            this.lblSelectedCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelectedCount.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.lblSelectedCount.Location = new System.Drawing.Point(465, 0);
            this.lblSelectedCount.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSelectedCount.Name = "lblSelectedCount";
            this.lblSelectedCount.Size = new System.Drawing.Size(0, 0);
            this.lblSelectedCount.TabIndex = 36;
            this.lblSelectedCount.Text = "None";
            this.lblSelectedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblManualData
            // 
            this.lblManualData.BackColor = System.Drawing.Color.Gainsboro;
            this.lblManualData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblManualData.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblManualData.Location = new System.Drawing.Point(0, 0);
            this.lblManualData.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblManualData.Name = "lblManualData";
            this.lblManualData.Size = new System.Drawing.Size(295, 30);
            this.lblManualData.TabIndex = 40;
            this.lblManualData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblManualData.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblManualData);
            this.panel2.Controls.Add(this.cboExcelData);
            this.panel2.Controls.Add(this.lblSampleText);
            this.panel2.Location = new System.Drawing.Point(705, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(294, 30);
            this.panel2.TabIndex = 41;
            this.panel2.Tag = "cp";
            // 
            // lblSampleText
            // 
            this.lblSampleText.BackColor = System.Drawing.Color.Gold;
            this.lblSampleText.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSampleText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(115)))));
            this.lblSampleText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(76)))), ((int)(((byte)(140)))));
            this.lblSampleText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSampleText.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblSampleText.ForeColor = System.Drawing.Color.Black;
            this.lblSampleText.Location = new System.Drawing.Point(150, 0);
            this.lblSampleText.Margin = new System.Windows.Forms.Padding(0);
            this.lblSampleText.Name = "lblSampleText";
            this.lblSampleText.Size = new System.Drawing.Size(144, 30);
            this.lblSampleText.TabIndex = 52;
            this.lblSampleText.Tag = "md";
            this.lblSampleText.UseVisualStyleBackColor = false;
            // 
            // lblTextDetails
            // 
            this.lblTextDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblTextDetails.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblTextDetails.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(115)))));
            this.lblTextDetails.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(76)))), ((int)(((byte)(140)))));
            this.lblTextDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTextDetails.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblTextDetails.ForeColor = System.Drawing.Color.Black;
            this.lblTextDetails.Location = new System.Drawing.Point(55, 0);
            this.lblTextDetails.Margin = new System.Windows.Forms.Padding(0);
            this.lblTextDetails.Name = "lblTextDetails";
            this.lblTextDetails.Size = new System.Drawing.Size(55, 30);
            this.lblTextDetails.TabIndex = 45;
            this.lblTextDetails.Tag = "mt";
            this.lblTextDetails.Text = "Text:";
            this.lblTextDetails.UseVisualStyleBackColor = false;
            // 
            // lblSourceLabel
            // 
            this.lblSourceLabel.BackColor = System.Drawing.Color.Gold;
            this.lblSourceLabel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSourceLabel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(115)))));
            this.lblSourceLabel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(76)))), ((int)(((byte)(140)))));
            this.lblSourceLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSourceLabel.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblSourceLabel.ForeColor = System.Drawing.Color.Black;
            this.lblSourceLabel.Location = new System.Drawing.Point(110, 0);
            this.lblSourceLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lblSourceLabel.Name = "lblSourceLabel";
            this.lblSourceLabel.Size = new System.Drawing.Size(140, 30);
            this.lblSourceLabel.TabIndex = 46;
            this.lblSourceLabel.Tag = "md";
            this.lblSourceLabel.Text = "02";
            this.lblSourceLabel.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(115)))));
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(76)))), ((int)(((byte)(140)))));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(250, 0);
            this.button2.Margin = new System.Windows.Forms.Padding(0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 30);
            this.button2.TabIndex = 47;
            this.button2.Tag = "mt";
            this.button2.Text = "Found:";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // lblSourceQty
            // 
            this.lblSourceQty.BackColor = System.Drawing.Color.Gold;
            this.lblSourceQty.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSourceQty.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(115)))));
            this.lblSourceQty.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(76)))), ((int)(((byte)(140)))));
            this.lblSourceQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSourceQty.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblSourceQty.ForeColor = System.Drawing.Color.Black;
            this.lblSourceQty.Location = new System.Drawing.Point(320, 0);
            this.lblSourceQty.Margin = new System.Windows.Forms.Padding(0);
            this.lblSourceQty.Name = "lblSourceQty";
            this.lblSourceQty.Size = new System.Drawing.Size(45, 30);
            this.lblSourceQty.TabIndex = 48;
            this.lblSourceQty.Tag = "md";
            this.lblSourceQty.Text = "02";
            this.lblSourceQty.UseVisualStyleBackColor = false;
            // 
            // lblMismatch
            // 
            this.lblMismatch.BackColor = System.Drawing.Color.Gold;
            this.lblMismatch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblMismatch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(115)))));
            this.lblMismatch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(76)))), ((int)(((byte)(140)))));
            this.lblMismatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblMismatch.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblMismatch.ForeColor = System.Drawing.Color.White;
            this.lblMismatch.Location = new System.Drawing.Point(365, 0);
            this.lblMismatch.Margin = new System.Windows.Forms.Padding(0);
            this.lblMismatch.Name = "lblMismatch";
            this.lblMismatch.Size = new System.Drawing.Size(120, 30);
            this.lblMismatch.TabIndex = 49;
            this.lblMismatch.Tag = "";
            this.lblMismatch.Text = "Font Mismatch";
            this.lblMismatch.UseVisualStyleBackColor = false;
            this.lblMismatch.Click += new System.EventHandler(this.LblMismatch_Click);
            // 
            // lblTextAlignment
            // 
            this.lblTextAlignment.BackColor = System.Drawing.Color.Gold;
            this.lblTextAlignment.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblTextAlignment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(115)))));
            this.lblTextAlignment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(76)))), ((int)(((byte)(140)))));
            this.lblTextAlignment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTextAlignment.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblTextAlignment.ForeColor = System.Drawing.Color.White;
            this.lblTextAlignment.Location = new System.Drawing.Point(485, 0);
            this.lblTextAlignment.Margin = new System.Windows.Forms.Padding(0);
            this.lblTextAlignment.Name = "lblTextAlignment";
            this.lblTextAlignment.Size = new System.Drawing.Size(100, 30);
            this.lblTextAlignment.TabIndex = 50;
            this.lblTextAlignment.Tag = "";
            this.lblTextAlignment.Text = "Not Aligned";
            this.lblTextAlignment.UseVisualStyleBackColor = false;
            this.lblTextAlignment.Click += new System.EventHandler(this.LblTextAlignment_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.lblCount);
            this.flowLayoutPanel1.Controls.Add(this.lblTextDetails);
            this.flowLayoutPanel1.Controls.Add(this.lblSourceLabel);
            this.flowLayoutPanel1.Controls.Add(this.button2);
            this.flowLayoutPanel1.Controls.Add(this.lblSourceQty);
            this.flowLayoutPanel1.Controls.Add(this.lblMismatch);
            this.flowLayoutPanel1.Controls.Add(this.lblTextAlignment);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1000, 30);
            this.flowLayoutPanel1.TabIndex = 51;
            this.flowLayoutPanel1.Tag = "up";
            // 
            // lblCount
            // 
            this.lblCount.BackColor = System.Drawing.Color.Gold;
            this.lblCount.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(115)))));
            this.lblCount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(76)))), ((int)(((byte)(140)))));
            this.lblCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCount.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Location = new System.Drawing.Point(0, 0);
            this.lblCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(55, 30);
            this.lblCount.TabIndex = 51;
            this.lblCount.Tag = "ma";
            this.lblCount.Text = "01";
            this.lblCount.UseVisualStyleBackColor = false;
            // 
            // DataMapper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(190, 195, 200);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblSelectedCount);
            this.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DataMapper";
            this.Size = new System.Drawing.Size(1004, 35);
            this.Tag = "um";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Only the text of the first cell changes; the number comes from the caller.
        /// </summary>
        public void SetCount(int count)
        {
            lblCount.Text = count.ToString();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DataMapper()
        {
            IsMappingDone = false;
            InitializeComponent();
            // ManualData starts as an empty list so EnableManualData can read Count before
            // anything is added.
            ManualData = new List<string>();
            IsManualData = false;
        }
        /// <summary>
        /// Needs SourceData with at least one text shape, because shape 0 is the reference for font
        /// and alignment. Otherwise the [0] index throws, and the catch reports the error after
        /// part of the row is filled.
        /// </summary>
        public void LoadDataMapper()
        {
            try
            {
                lblTextDetails.Text = "Text Value: ";
                lblSourceLabel.Text = SourceData.Content;
                lblSourceQty.Text = SourceData.TextFieldList.Count.ToString();
                IsChangable = true;
                String firstFont = SourceData.TextFieldList[0].Text.get_FontProperties(CD.cdrTextFrames.cdrTextFrame).Name;
                String firstAlignment = GetAlignment(SourceData.TextFieldList[0].Text.get_AlignProperties(CD.cdrTextFrames.cdrTextFrame).Alignment);
                int count = 1;
                font_names = "Font Detail is as under:\n";
                // Each shape is compared against shape 0. For fonts Arial, Arial, Verdana,
                // FontSame ends false and the button keeps its gold "Font Mismatch" look.
                Boolean FontSame = true;
                Boolean AlignmentSame = true;

                foreach (CD.Shape shape in SourceData.TextFieldList)
                {
                    String fontName = shape.Text.get_FontProperties(CD.cdrTextFrames.cdrTextFrame).Name;
                    font_names += "Font " + count + ": " + fontName + "\n";
                    if (fontName != firstFont)
                    {
                        FontSame = false;
                    }
                    String SAlignment = GetAlignment(shape.Text.get_AlignProperties(CD.cdrTextFrames.cdrTextFrame).Alignment);
                    alignment_names += "Alignment " + count + ": " + SAlignment + "\n";
                    if (SAlignment != firstAlignment)
                    {
                        AlignmentSame = false;
                    }
                    count++;
                }
                if (FontSame)
                {
                    lblMismatch.BackColor = Color.FromArgb(7, 81, 176);
                    lblMismatch.Text = firstFont;
                }
                // When all shapes agree, the cell turns blue and shows the alignment. If that
                // shared alignment is not Center, for example all Left, the cell is orange
                // instead. Mixed alignments keep the gold "Not Aligned" text.
                if (AlignmentSame)
                {
                    lblTextAlignment.BackColor = Color.FromArgb(7, 81, 176);
                    lblTextAlignment.Text = firstAlignment;
                    if (firstAlignment != "Center")
                    {
                        lblTextAlignment.BackColor = Color.Orange;
                    }
                }

                if (ExcelLabelData != null)
                {
                    // Items are added in ColumnsNameList order, so a combo index maps straight
                    // back into that list in CboExcelData_SelectedIndexChanged.
                    foreach (String name in ExcelLabelData.ColumnsNameList)
                    {
                        cboExcelData.Items.Add(name);
                    }
                }
                else
                {
                    cboExcelData.Enabled = false;
                    // The handler is attached, so unchecking runs CbxSetMapping_CheckedChanged. It
                    // marks the mapping done and unchangeable with zero copies and raises both
                    // events.
                    cbxSetMapping.Checked = false;
                }
                #region SameLabelCheck
                // A shape group whose text equals ParentLabel is unchecked the same way. If the
                // box is already unchecked, no event fires.
                if (ParentLabel == SourceData.Content)
                {
                    cbxSetMapping.Checked = false;
                }
                #endregion
                ThemeManager.ApplyTheme(this);
            }
            catch (Exception ex)
            {
                Classes.General.clsException.ShowExceptionMessage("LoadDataMapper", ex, false);
            }
        }

        /// <summary>
        /// Returns the row to Excel mode and clears IsMappingDone even if a column is still
        /// selected. No event is raised, so the host must re-check the state itself.
        /// </summary>
        public void DisableManualData()
        {
            lblManualData.Visible = false;
            lblSampleText.Visible = true;
            cboExcelData.Visible = true;
            cbxSetMapping.Visible = true;
            IsManualData = false;
            IsMappingDone = false;
            lblManualData.Text = "";
            lblCount.BackColor = Color.FromArgb(7, 81, 176);
        }

        /// <summary>
        /// The caller fills ManualData first; an empty list leaves the row done but not changeable.
        /// </summary>
        public void EnableManualData()
        {
            lblManualData.Visible = true;
            lblSampleText.Visible = false;
            cboExcelData.Visible = false;
            cbxSetMapping.Visible = false;
            IsManualData = true;
            IsMappingDone = true;
            String Data = "";
            lblCount.BackColor = Color.FromArgb(7, 81, 176);
            if (ManualData.Count > 0)
            {
                Data = string.Join(", ", ManualData);
                IsChangable = true;
            }
            else
            {
                IsChangable = false;
            }
            // Joined text of up to 50 characters is shown whole. For a 60-character string, only
            // the first 40 are shown, followed by "...".
            String shownText = Data.Length <= 50 ? Data : Data.Substring(0, 40) + "...";
            lblManualData.Text = "Manual Data: " + shownText;
        }

        /// <summary>
        /// LoadDataMapper compares the result against "Center", so changing these strings changes
        /// that check.
        /// </summary>
        private String GetAlignment(CD.cdrAlignment alignment)
        {
            if (alignment == CD.cdrAlignment.cdrCenterAlignment)
                return "Center";
            else if (alignment == CD.cdrAlignment.cdrFullJustifyAlignment)
                return "Justify";
            else if (alignment == CD.cdrAlignment.cdrLeftAlignment)
                return "Left";
            else if (alignment == CD.cdrAlignment.cdrRightAlignment)
                return "Right";
            else if (alignment == CD.cdrAlignment.cdrNoAlignment)
                return "No Align";
            else if (alignment == CD.cdrAlignment.cdrMixedAlignment)
                return "Mixed";
            else
                return "other";
        }

        private void CboExcelData_SelectedIndexChanged(object sender, EventArgs e)
        {
            int SelectedIndex = cboExcelData.SelectedIndex;
            if (SelectedIndex != -1)
            {
                // This relies on the combo items being in the same order as ColumnsNameList.
                SelectedColumnName = ExcelLabelData.ColumnsNameList[SelectedIndex];
                // The first row-data entry whose header equals the chosen column supplies the
                // values.
                Classes.Excel.ExcelRowData data = ExcelLabelData.RowsData.FirstOrDefault(i => i.ColumnHeader == SelectedColumnName);
                // The number of copies equals the number of values in the column, for example 12
                // values give 12 copies.
                NumberOfCopies = data.RowsDataList.Count;
                NumberOfCopiesChanged?.Invoke(this, EventArgs.Empty);
                lblSelectedCount.Text = @"Count: " + NumberOfCopies;
                // The sample shows up to the first three values, separated by commas.
                if (data.RowsDataList.Count > 2)
                {
                    lblSampleText.Text = data.RowsDataList[0] + ", " + data.RowsDataList[1] + ", " + data.RowsDataList[2];
                }
                else if (data.RowsDataList.Count > 1)
                {
                    lblSampleText.Text = data.RowsDataList[0] + ", " + data.RowsDataList[1];
                }
                else if (data.RowsDataList.Count == 1)
                {
                    lblSampleText.Text = data.RowsDataList[0];
                }
                else
                {
                    lblSampleText.Text = "";
                }
                lblCount.BackColor = Color.FromArgb(7, 81, 176);
                IsMappingDone = true;
                MappingChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Index -1 comes from the reset at the end of the unchecked branch below. Only the
                // sample is cleared and no events are raised.
                lblSampleText.Text = "";
            }
        }

        private void CbxSetMapping_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSetMapping.Checked)
            {
                if (ExcelLabelData == null)
                {
                    // Setting Checked back to false re-enters this handler through the else
                    // branch, which marks the mapping done before this return runs.
                    MessageBox.Show("Cannot Change Data because no Excel File was selected", "No Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbxSetMapping.Checked = false;
                    return;
                }

                IsChangable = true;
                cboExcelData.Enabled = true;
                // Checked with no column chosen is the only state that paints the count red and
                // reports the mapping as not done.
                if (cboExcelData.SelectedIndex == -1)
                {
                    lblCount.BackColor = Color.Red;
                    IsMappingDone = false;
                    MappingChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
                lblCount.BackColor = Color.FromArgb(7, 81, 176);
                IsMappingDone = true;
                MappingChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Unchecked means the row is done without a column: not changeable, zero copies,
                // and both events raised.
                IsChangable = false;
                lblCount.BackColor = Color.FromArgb(7, 81, 176);
                IsMappingDone = true;
                MappingChanged?.Invoke(this, EventArgs.Empty);
                cboExcelData.Enabled = false;
                NumberOfCopies = 0;
                lblSelectedCount.Text = @"Count: " + NumberOfCopies;
                NumberOfCopiesChanged?.Invoke(this, EventArgs.Empty);
                // Clearing the index last fires SelectedIndexChanged with -1, which only empties
                // the sample text.
                cboExcelData.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Copies the current choices into the same SourceData instance and returns it. The
        /// ManualData list is assigned by reference, not copied.
        /// </summary>
        public Classes.VDP.ShapesDetailedData GetUpdatedShapesDetailedData()
        {
            SourceData.IsChangable = IsChangable;
            SourceData.NumberOfCopies = NumberOfCopies;
            SourceData.SelectedColumnName = SelectedColumnName;
            SourceData.ManualData = ManualData;
            SourceData.IsManualDataSelected = IsManualData;
            return SourceData;
        }

        private void LblMismatch_Click(object sender, EventArgs e)
        {
            MessageBox.Show(font_names);
        }

        private void LblTextAlignment_Click(object sender, EventArgs e)
        {
            MessageBox.Show(alignment_names);
        }
    }
}
