/*
 * Collects the inputs for a new project and hands them back to the caller through properties once
 * the dialog closes with OK. The user browses for a CorelDRAW file, types an order ID and may pick
 * an Excel source through a separate selector dialog. Create checks the first two, fills
 * InputCDRPath, OrderID and a fresh OutputFilePath, then sets DialogResult, which ends the modal
 * dialog. Cancel leaves the path and order properties unset, so callers should read them only
 * after OK.
 */
using AlsaTec.Classes.Excel;
using AlsaTec.Classes.Themes;
using System;
using System.IO;
using System.Windows.Forms;

namespace AlsaTec.Forms.VDP
{
    /// <summary>
    /// Takes the input CDR, the order ID and, optionally, an Excel file with its sheet and team.
    /// </summary>
    public partial class frmNewProject : Form
    {
        /// <summary>
        /// These three stay null unless Create passes both of its checks.
        /// </summary>
        public string InputCDRPath { get; private set; }
        public string OutputFilePath { get; private set; }
        public string OrderID { get; private set; }
        /// <summary>
        /// Null unless the Excel selector returned OK; picking again replaces the earlier choice,
        /// and Create does not require one.
        /// </summary>
        public ExcelData _Excel { get; private set; }

        public frmNewProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new file next to the input, named after it and the time, e.g. "Team.cdr" gives
        /// "Team_VDP_20240131_142501.cdr"; a counter is added while that name exists, so it is
        /// never the input or an earlier output.
        /// </summary>
        public static string GetOutputFileName(string inputCdrPath)
        {
            // The stem keeps the input's folder and base name and adds the time to the second, so
            // two calls in the same second give the same stem and depend on the loop below.
            string stem = Path.Combine(Path.GetDirectoryName(inputCdrPath), Path.GetFileNameWithoutExtension(inputCdrPath) + "_VDP_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            string ext = Path.GetExtension(inputCdrPath);
            string output = stem + ext;
            // The counter starts at 2: if Team_VDP_20240131_142501.cdr exists, the next try is
            // Team_VDP_20240131_142501_2.cdr, then _3, until no file has that name.
            for (int i = 2; File.Exists(output); i++)
            {
                output = stem + "_" + i + ext;
            }
            return output;
        }

        private void FrmNewProject_Load(object sender, EventArgs e)
        {
            ThemeManager.ApplyTheme(this);
        }

        private void BtnBrowseCDR_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Select Input CDR File";
                ofd.Filter = "CorelDRAW Files|*.cdr";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtInputCDR.Text = ofd.FileName;
                }
            }
        }

        private void BtnSelectExcel_Click(object sender, EventArgs e)
        {
            frmExcelFileSelector frm = new frmExcelFileSelector();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _Excel = frm.SourceExcelData;
                txtExcelFile.Text = _Excel.FilePath;
                lblExcelInfo.Text = _Excel.GetSelectedDataInfo();
            }
        }

        private void BtnCreateProject_Click(object sender, EventArgs e)
        {
            // File.Exists returns false for an empty box, so this check also catches the case
            // where no file was chosen.
            if (!File.Exists(txtInputCDR.Text))
            {
                MessageBox.Show("Select an existing Input CDR File", "Input File Missing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An ID of only spaces counts as missing, and the trimmed value is the one stored.
            if (txtOrderID.Text.Trim() == "")
            {
                MessageBox.Show("Enter the Order ID", "Order ID Missing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            InputCDRPath = txtInputCDR.Text;
            OrderID = txtOrderID.Text.Trim();
            OutputFilePath = GetOutputFileName(InputCDRPath);
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
