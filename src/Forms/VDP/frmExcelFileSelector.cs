/*
 * Walks the user through three steps in order. Browse creates an ExcelData for the chosen workbook
 * and lists its sheets, picking a sheet loads that sheet's teams, and OK reads the chosen team's
 * data. Each step relies on state the previous step left in SourceExcelData, which the caller
 * reads once the dialog returns OK.
 */
using AlsaTec.Classes.Excel;
using AlsaTec.Classes.Themes;
using System;
using System.Windows.Forms;

namespace AlsaTec.Forms.VDP
{
    /// <summary>
    /// Picks a workbook, then its sheet and team; OK reads the chosen team's columns.
    /// </summary>
    public partial class frmExcelFileSelector : Form
    {
        public ExcelData SourceExcelData { get; private set; }

        public frmExcelFileSelector()
        {
            InitializeComponent();
        }

        private void FrmExcelFileSelector_Load(object sender, EventArgs e)
        {
            ThemeManager.ApplyTheme(this);
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Select Excel File";
                ofd.Filter = "Excel Files|*.xlsx";
                if (ofd.ShowDialog() != DialogResult.OK) return;

                // Each browse replaces the earlier ExcelData. Both lists are cleared so that no
                // sheets or teams from the previous file remain.
                SourceExcelData = new ExcelData(ofd.FileName);
                lblFilePath.Text = ofd.FileName;
                cboSheets.Items.Clear();
                cboTeams.Items.Clear();
                SourceExcelData.LoadAllSheetNames();
                // SheetNames stays null when the file can't be read; LoadAllSheetNames has told
                // the user.
                if (SourceExcelData.SheetNames == null || SourceExcelData.SheetNames.Count == 0) return;
                cboSheets.Items.AddRange(SourceExcelData.SheetNames.ToArray());
                // Setting SelectedIndex raises CboSheets_SelectedIndexChanged, which loads the
                // teams of the first sheet.
                cboSheets.SelectedIndex = 0;
            }
        }

        private void CboSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list reports -1 when nothing is selected, for example after its items are
            // cleared.
            if (cboSheets.SelectedIndex == -1) return;
            SourceExcelData.LoadAllTeams(cboSheets.SelectedIndex);
            cboTeams.Items.Clear();
            // A sheet without merged title blocks is one team, so there is nothing to choose.
            cboTeams.Enabled = SourceExcelData.PlayersDataType == ExcelFileType.MultipleTeams;
            if (SourceExcelData.TeamNames == null || SourceExcelData.TeamNames.Count == 0) return;
            cboTeams.Items.AddRange(SourceExcelData.TeamNames.ToArray());
            cboTeams.SelectedIndex = 0;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // A team is required only while the team list is enabled.
            if (SourceExcelData == null || cboSheets.SelectedIndex == -1 || (cboTeams.Enabled && cboTeams.SelectedIndex == -1))
            {
                MessageBox.Show("Select an Excel File, its Sheet and Team first", "Excel File not Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When the team list is empty its index is -1, and Math.Max turns that into 0, so the
            // sheet's only team is read.
            SourceExcelData.LoadExcelData(Math.Max(0, cboTeams.SelectedIndex));
            // If nothing was selected, the dialog stays open.
            if (SourceExcelData.IsDataSelected)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
