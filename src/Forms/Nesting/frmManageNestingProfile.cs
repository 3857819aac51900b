/*
 * Loads nesting profiles through clsNestingProfile's static methods into a list field and fills
 * the drop-down with their names in the same order. Choosing an entry copies that profile into the
 * edit fields. The add, update and delete buttons send the fields back through the same static
 * methods, then reload the list, which clears every field. The constructor loads the profiles
 * before wiring events, and the theme is applied when the form loads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using AlsaTec.Classes.Nesting;

namespace AlsaTec.Forms.Nesting
{
    public partial class frmManageNestingProfile : Form
    {
        /// <summary>
        /// Kept in the same order as the drop-down items, so a selected index points straight at
        /// its profile; replaced on each reload.
        /// </summary>
        private List<clsNestingProfile> profiles;

        public frmManageNestingProfile()
        {
            InitializeComponent();
            LoadProfiles();
            WireEvents();
        }

        private void LoadProfiles()
        {
            profiles = clsNestingProfile.LoadProfiles();
            cboProfiles.Items.Clear();
            // Names are added in list order; LoadSelectedProfile depends on this index match.
            cboProfiles.Items.AddRange(profiles.Select(p => p.ProfileName).ToArray());
            txtHeight.Text = "";
            txtMargin.Text = "";
            txtProfileName.Text = "";
            txtWidth.Text = "";
            chkShowBorders.Checked = false;
        }

        private void WireEvents()
        {
            cboProfiles.SelectedIndexChanged += (s, e) => LoadSelectedProfile();
            btnAdd.Click += (s, e) => AddProfile();
            btnUpdate.Click += (s, e) => UpdateProfile();
            btnDelete.Click += (s, e) => DeleteProfile();
            btnClose.Click += (s, e) => Close();
        }

        private void LoadSelectedProfile()
        {
            // -1 means nothing is selected, for example after the items are cleared on reload.
            if (cboProfiles.SelectedIndex < 0) return;

            clsNestingProfile p = profiles[cboProfiles.SelectedIndex];

            txtProfileName.Text = p.ProfileName;
            txtWidth.Text = p.SheetWidth.ToString();
            txtHeight.Text = p.SheetHeight.ToString();
            txtMargin.Text = p.ObjectMargin.ToString();
            chkShowBorders.Checked = p.ShowSheetBorders;
        }

        private clsNestingProfile BuildProfileFromForm()
        {
            // Numbers are read in the current culture. Blank or non-numeric text, such as the
            // fields LoadProfiles empties, is refused with a message and gives null.
            if (!double.TryParse(txtWidth.Text, out double width) || !double.TryParse(txtHeight.Text, out double height) || !double.TryParse(txtMargin.Text, out double margin))
            {
                MessageBox.Show("Width, Height and Margin must be numbers.", "Invalid Profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // The name is passed as typed and is not checked for blanks.
            return new clsNestingProfile(
                txtProfileName.Text,
                width,
                height,
                margin,
                chkShowBorders.Checked);
        }

        private void AddProfile()
        {
            clsNestingProfile profile = BuildProfileFromForm();
            if (profile == null) return;
            // The list is reloaded after the add, so the new name shows in the drop-down and the
            // fields are emptied.
            clsNestingProfile.AddProfile(profile);
            MessageBox.Show("Profile added.");
            LoadProfiles();
        }

        private void UpdateProfile()
        {
            clsNestingProfile profile = BuildProfileFromForm();
            if (profile == null) return;
            bool success = clsNestingProfile.UpdateProfile(profile);

            if (success)
                MessageBox.Show("Profile updated.");
            else
                MessageBox.Show("Profile not found.");

            // Reloads whether or not the update succeeded, so edits are cleared either way.
            LoadProfiles();
        }

        private void DeleteProfile()
        {
            // Removal uses the typed name, not the drop-down selection, so editing the name field
            // changes which profile is targeted.
            bool success = clsNestingProfile.RemoveProfile(txtProfileName.Text);

            if (success)
                MessageBox.Show("Profile deleted.");
            else
                MessageBox.Show("Profile not found.");

            LoadProfiles();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            AddProfile();
        }

        private void FrmManageNestingProfile_Load(object sender, EventArgs e)
        {
            AlsaTec.Classes.Themes.ThemeManager.ApplyTheme(this);
        }
    }
}
