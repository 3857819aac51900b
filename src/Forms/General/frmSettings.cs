/*
 * Copies the shared SettingsManager.Current object into the controls when the form loads, and
 * copies the controls back only when Save is clicked, then persists them with
 * SettingsManager.Save. Closing any other way writes nothing, so edits are dropped. The CorelDRAW
 * label is rebuilt from those same shared settings after the choose dialog or detection runs,
 * because both write the folder themselves.
 */
using AlsaTec.Classes.CorelDraw;
using AlsaTec.Classes.Nesting;
using AlsaTec.Classes.Settings;
using AlsaTec.Classes.Themes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    /// <summary>
    /// Edits the settings that no other screen writes, and chooses or detects the CorelDRAW
    /// installation.
    /// </summary>
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        private void FrmSettings_Load(object sender, EventArgs e)
        {
            AppSettings s = SettingsManager.Current;
            // NumericUpDown.Value throws if a saved number lies outside the control's
            // Minimum–Maximum range, which stops the rest of this load.
            settings_nudCanvasWidth.Value = s.CanvasWidth;
            settings_nudCanvasHeight.Value = s.CanvasHeight;
            settings_nudMargin01.Value = s.Margin01;
            settings_nudMargin02.Value = s.Margin02;
            settings_nudScaleFactor.Value = s.ScaleFactor;
            settings_nudVdmDelay.Value = s.VdmDelay;
            settings_txtFixedFieldName.Text = s.FixedFieldName;
            settings_txtHotFolderPath.Text = s.HotFolderPath;
            // The combo items are in ThemeFactory's index order; any other saved index is left
            // unselected and kept on save.
            settings_cboTheme.SelectedIndex = s.CurrentTheme >= 0 && s.CurrentTheme < settings_cboTheme.Items.Count ? s.CurrentTheme : -1;
            // Profile names keep LoadProfiles order, so the saved number is a position in this
            // list.
            settings_cboNestingProfile.Items.AddRange(clsNestingProfile.LoadProfiles().Select(p => p.ProfileName).ToArray());
            // A saved index past the end falls back to the first profile: with 3 profiles, a saved
            // 5 selects 0.
            settings_cboNestingProfile.SelectedIndex = s.SelectedNestingProfile < settings_cboNestingProfile.Items.Count ? s.SelectedNestingProfile : 0;
            ShowCorelInstallation();
            ThemeManager.ApplyTheme(this);
        }

        private void ShowCorelInstallation()
        {
            string path = SettingsManager.Current.CorelFolderPath;
            // An empty folder shows "None"; otherwise the version comes first, then the folder
            // path.
            settings_lblCorelInstallation.Text = path == "" ? "None" : "CorelDRAW " + SettingsManager.Current.CorelDrawVersion + " - " + path;
        }

        private void BtnBrowseHotFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The dialog opens at the typed path; Cancel leaves the text as it was.
                fbd.SelectedPath = settings_txtHotFolderPath.Text;
                if (fbd.ShowDialog() == DialogResult.OK)
                    settings_txtHotFolderPath.Text = fbd.SelectedPath;
            }
        }

        private void BtnChooseCorelPath_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the label refresh runs only after it closes.
            new frmSetInstallationPath(true).ShowDialog();
            ShowCorelInstallation();
        }

        private void BtnDetectCorelPath_Click(object sender, EventArgs e)
        {
            // Saves the found folder itself and tells the user the result.
            CorelDrawPathFinder.FindCorelDrawPath();
            ShowCorelInstallation();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            AppSettings s = SettingsManager.Current;
            // Casting a decimal to int truncates toward zero, so 12.7 is stored as 12.
            s.CanvasWidth = (int)settings_nudCanvasWidth.Value;
            s.CanvasHeight = (int)settings_nudCanvasHeight.Value;
            s.Margin01 = (int)settings_nudMargin01.Value;
            s.Margin02 = (int)settings_nudMargin02.Value;
            s.ScaleFactor = (int)settings_nudScaleFactor.Value;
            s.VdmDelay = (int)settings_nudVdmDelay.Value;
            s.FixedFieldName = settings_txtFixedFieldName.Text;
            s.HotFolderPath = settings_txtHotFolderPath.Text;
            if (settings_cboTheme.SelectedIndex >= 0)
                s.CurrentTheme = settings_cboTheme.SelectedIndex;
            // With nothing selected, the previously saved profile index is kept.
            if (settings_cboNestingProfile.SelectedIndex >= 0)
                s.SelectedNestingProfile = settings_cboNestingProfile.SelectedIndex;
            SettingsManager.Save();
            // When shown modally, this lets the caller tell Save from Close, which leaves the
            // result as Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
