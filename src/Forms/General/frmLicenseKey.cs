using AlsaTec.Classes.License;
using AlsaTec.Classes.Themes;
using LicenseSpring;
using System;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    /// <summary>
    /// The start-up form. Only a licence that the licence server validates opens the main window.
    /// </summary>
    public partial class frmLicenseKey : Form
    {
        public frmLicenseKey()
        {
            InitializeComponent();
        }

        private void FrmLicenseKey_Load(object sender, EventArgs e)
        {
            ThemeManager.ApplyTheme(this);
        }

        private void Lic_btnActivate_Click(object sender, EventArgs e)
        {
            string key = lic_txtKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please enter your License Key", "No License Key", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ILicense lic;
            try
            {
                lic = LicenseManager.ActivateLicense(key);
            }
            catch (LicenseSpringException ex)
            {
                // The form stays open so another key can be tried.
                MessageBox.Show(ex.Message, "License Not Activated", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var args = new CompleteValidationArgs { License = lic };
            Hide();
            var main = new main_frmMain(args);
            // This hidden form is the application's main form, so closing it ends the program.
            main.FormClosed += (s, a) => Close();
            main.Show();
        }

        private void Lic_btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
