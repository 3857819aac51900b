/*
 * A small borderless dialog for choosing a nesting mode and the rotation angles allowed with it.
 * Picking a mode in the combo box sets NestingType and presets the four public angle check boxes.
 * Vertical and Horizontal fix the angles and lock the panel, while Rectangular unlocks it for
 * editing. Load picks the first mode, which runs the preset before the theme is applied.
 */
using AlsaTec.Classes;
using AlsaTec.Classes.Nesting;
using System;
using System.Windows.Forms;

namespace AlsaTec.Forms.Nesting
{
    public partial class frmBulkRotation : Form
    {
        public frmBulkRotation()
        {
            InitializeComponent();
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            // Only Rectangular (index 2) leaves the angle panel enabled, so only there can every
            // box be cleared. For example, Rectangular with all four unchecked ends with only 0°
            // checked.
            if ((cboNestingType.SelectedIndex == 2) &&  !cbxAngle0.Checked && !cbxAngle90.Checked && !cbxAngle180.Checked && !cbxAngle270.Checked)
            {
                MessageBox.Show("You must atleast select one rotation. Selecting Angle 0 as Default", "No Angle Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cbxAngle0.Checked = true;
            }

            // The button's DialogResult is OK, so closing here still reports OK to ShowDialog,
            // including after the 0° fallback.
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Set only by the combo box handler, which Load triggers, so it holds a chosen mode once
        /// the form has loaded.
        /// </summary>
        public NestingMode NestingType { get; set; }

        private void CbxAngle0_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void FrmBulkRotation_Load(object sender, EventArgs e)
        {
            // Setting the index fires CboNestingType_SelectedIndexChanged, so the form opens in
            // Vertical mode with 0° and 180° checked and the panel locked.
            cboNestingType.SelectedIndex = 0;

            Classes.Themes.ThemeManager.ApplyTheme(this);
        }

        private bool IsSystemCall = false;
        private void CboNestingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Vertical presets 0° and 180°, and Horizontal presets 90° and 270°. Both disable the
            // panel, so the user cannot change these angles.
            if (cboNestingType.SelectedIndex == 0)
            {
                IsSystemCall = true;
                pnlRotations.Enabled = false;

                cbxAngle0.Checked = true;
                cbxAngle90.Checked = false;
                cbxAngle180.Checked = true;
                cbxAngle270.Checked = false;
                NestingType = NestingMode.Vertical;
                IsSystemCall = false;
            }
            else if (cboNestingType.SelectedIndex == 1)
            {
                IsSystemCall = true;
                pnlRotations.Enabled = false;

                cbxAngle0.Checked = false;
                cbxAngle90.Checked = true;
                cbxAngle180.Checked = false;
                cbxAngle270.Checked = true;
                NestingType = NestingMode.Horizontal;
                IsSystemCall = false;
            }
            else if (cboNestingType.SelectedIndex == 2)
            {
                IsSystemCall = true;
                pnlRotations.Enabled = true;

                cbxAngle0.Checked = true;
                cbxAngle90.Checked = true;
                cbxAngle180.Checked = true;
                cbxAngle270.Checked = true;
                NestingType = NestingMode.Rectangular;
                IsSystemCall = false;
            }
            else if (cboNestingType.SelectedIndex == 3)
            {
                IsSystemCall = true;
                pnlRotations.Enabled = true;

                cbxAngle0.Checked = true;
                cbxAngle90.Checked = true;
                cbxAngle180.Checked = true;
                cbxAngle270.Checked = true;
                NestingType = NestingMode.Slowest;
                IsSystemCall = false;
            }
        }
    }
}
