using AlsaTec.Classes.Nesting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    /// <summary>
    /// One nesting group in the Media Nesting tab: its panel previews and the nesting type and
    /// rotations its panels are nested with.
    /// </summary>
    public partial class NestingItemViewer : UserControl
    {
        public List<NestingPanel> GroupPanels { get; }

        public NestingItemViewer(List<NestingPanel> panels, int groupNumber)
        {
            InitializeComponent();
            GroupPanels = panels;
            btnGroupName.Text = $"Group {groupNumber}: " + string.Join(", ", panels.Select(p => p.ParentSize + " " + p.PanelName).Distinct());
            btnCount.Text = panels.Count.ToString();
            foreach (var p in panels.Where(p => p.SourceShapeImageNew != null))
            {
                flpPanels.Controls.Add(new PictureBox { Image = p.SourceShapeImageNew, SizeMode = PictureBoxSizeMode.Zoom, Size = new System.Drawing.Size(60, 60), Tag = p.ToString() });
            }
            cboNestingType.SelectedIndex = 0;
        }

        public NestingMode NestingType => new[] { NestingMode.Vertical, NestingMode.Horizontal, NestingMode.Rectangular }[cboNestingType.SelectedIndex];

        public List<int> AllowedRotations => new[] { cbxAngle0, cbxAngle90, cbxAngle180, cbxAngle270 }.Where(c => c.Checked).Select(c => int.Parse(c.Text.TrimEnd('°'))).ToList();

        /// <summary>
        /// Sets the nesting type and, for the rectangle nester, the allowed angles (at least 0°).
        /// </summary>
        public void SetNesting(NestingMode type, List<int> rotations)
        {
            cboNestingType.SelectedIndex = type == NestingMode.Vertical ? 0 : type == NestingMode.Horizontal ? 1 : 2;
            if (cboNestingType.SelectedIndex < 2) return;
            cbxAngle0.Checked = rotations.Contains(0) || rotations.Count == 0;
            cbxAngle90.Checked = rotations.Contains(90);
            cbxAngle180.Checked = rotations.Contains(180);
            cbxAngle270.Checked = rotations.Contains(270);
        }

        private void CboNestingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Vertical and horizontal nest in pairs of fixed angles, as in frmBulkRotation.
            int i = cboNestingType.SelectedIndex;
            flpRotations.Enabled = i == 2;
            cbxAngle0.Checked = i != 1;
            cbxAngle90.Checked = i != 0;
            cbxAngle180.Checked = i != 1;
            cbxAngle270.Checked = i != 0;
        }
    }
}
