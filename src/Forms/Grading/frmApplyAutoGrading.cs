/*
 * Collects the extra sizes to grade from InputShirt and, on OK, writes them into each of its
 * panels' AdditionalSizesList. Adding a size puts one grid row per panel, all with the same width,
 * height and unit, and each row can then be edited or removed on its own. OK groups the rows by
 * the panel name in column 0 and turns their cells into AdditionalSize objects. InputShirt must be
 * set before the user adds a size or presses OK, since both walk its ShirtPanels.
 */
using AlsaTec.Classes.Grading;
using AlsaTec.Classes.Themes;
using AlsaTec.User_Controls;
using System;
using System.Linq;
using System.Windows.Forms;

namespace AlsaTec.Forms.Grading
{
    /// <summary>
    /// Asks which sizes to create from the base shirt: for each size and panel, the change in width
    /// and height and its unit. OK fills every panel's AdditionalSizesList.
    /// </summary>
    public partial class frmApplyAutoGrading : Form
    {
        public GradableShirt InputShirt { get; set; }

        public frmApplyAutoGrading()
        {
            InitializeComponent();
            // The units are the ScaleType member names, so OK can turn column 4 back into a
            // ScaleType with Enum.Parse.
            string[] units = Enum.GetNames(typeof(ScaleType));
            cboScaleType.Items.AddRange(units);
            colUnit.Items.AddRange(units);
            // Selecting the first unit keeps cboScaleType.Text from being empty when a row is
            // added.
            cboScaleType.SelectedIndex = 0;
        }

        private void FrmApplyAutoGrading_Load(object sender, EventArgs e)
        {
            ThemeManager.ApplyTheme(this);
        }

        /// <summary>
        /// Adds one row per panel for the size, with the change typed above; each row can then be
        /// edited on its own.
        /// </summary>
        private void BtnAddSize_Click(object sender, EventArgs e)
        {
            string size = txtSizeName.Text.Trim();
            // Text that is only spaces trims to empty and is rejected here as well.
            if (size == "")
            {
                MessageBox.Show("Enter the name of the size to create", "No Size Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (GradingPanel panel in InputShirt.ShirtPanels)
            {
                // The column order (panel, size, width, height, unit) must match the cell indices
                // read in BtnOK_Click. For example, size "XL" on a shirt with 3 panels adds 3
                // rows.
                dgvSizes.Rows.Add(panel.PanelName, size, nudWidth.Value, nudHeight.Value, cboScaleType.Text);
            }
            txtSizeName.Text = "";
        }

        private void BtnRemoveSize_Click(object sender, EventArgs e)
        {
            // Only the selected rows go, so removing a single row drops that size for that one
            // panel.
            foreach (DataGridViewRow row in dgvSizes.SelectedRows)
            {
                dgvSizes.Rows.Remove(row);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (dgvSizes.Rows.Count == 0)
            {
                MessageBox.Show("Add at least one size to create", "No Size", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (GradingPanel panel in InputShirt.ShirtPanels)
            {
                // Each panel's list is replaced, not appended to. A panel with no matching rows
                // gets an empty list, and a size name entered twice gives two entries.
                panel.AdditionalSizesList = dgvSizes.Rows.Cast<DataGridViewRow>()
                    .Where(r => (string)r.Cells[0].Value == panel.PanelName)
                    .Select(r => new AdditionalSize
                    {
                        PanelName = panel.PanelName,
                        SizeName = Convert.ToString(r.Cells[1].Value).Trim(),
                        Width = Convert.ToDouble(r.Cells[2].Value),
                        Height = Convert.ToDouble(r.Cells[3].Value),
                        DefaultScaleType = (ScaleType)Enum.Parse(typeof(ScaleType), (string)r.Cells[4].Value)
                    }).ToList();
            }
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
