/*
 * Shows the licence details from the validation arguments and lets the user copy the key,
 * deactivate the licence, open the support page or close the window. The Load handler fills every
 * value label from _args.License and then applies the theme. Deactivating also clears the licence
 * on the shared arguments object and ends the application.
 */
using AlsaTec.Classes.License;
using AlsaTec.Classes.Themes;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    public partial class frmProfile : Form
    {
        private CompleteValidationArgs _args;

        public frmProfile(CompleteValidationArgs args)
        {
            _args = args;
            InitializeComponent();
        }

        private void FrmProfile_Load(object sender, EventArgs e)
        {
            // The labels read the licence through method calls each time the form loads, so _args
            // and its License must be set by then.
            lblRemainingDays.Text = _args.License.DaysRemaining().ToString();

            lblLicenseStatus.Text = _args.License.Status().ToString();

            lblActivations.Text = _args.License.MaxActivations().ToString();

            lblEndDate.Text = _args.License.ValidityPeriod().ToString();

            lblEmailAddress.Text = _args.License.Owner().Email;

            lblName.Text = _args.License.Owner().FirstName + " " + _args.License.Owner().LastName;

            lblLicenseKey.Text = _args.License.Key();

            // Shows the executing assembly's version after "v.", with every component that the
            // version defines.
            lblVersion.Text = "v." + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            ThemeManager.ApplyTheme(this);
        }

        private void BtnDeactivate_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Are you sure to Deactivate License from this device?" +
                                               " You won't be able to use the software again on this device if you deactivate it from here",
                                               "Confirm Deactivate", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (res == DialogResult.Yes)
            {
                _args.License.Deactivate(true);
                // This clears the licence on the same arguments object the caller passed in, so
                // any code holding that instance sees no licence afterwards.
                _args.License = null;

                MessageBox.Show("License Sucessfully Deactivated. You can now use Software on another Device");

                Application.Exit();
            }
        }

        private void LblSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://support.example/contact");
        }

        private void DoCopy()
        {
            string temp = lblLicenseKey.Text;

            // Invoke runs each label change on the UI thread. Thread.Sleep blocks only this worker
            // thread, so the window stays responsive during the 400 ms notice.
            lblLicenseKey.Invoke(new MethodInvoker(() => { lblLicenseKey.Text = "Copied to Clipboard"; }));
            Thread.Sleep(400);
            lblLicenseKey.Invoke(new MethodInvoker(() => { lblLicenseKey.Text = temp; }));
        }

        private void LblLicenseKey_Click(object sender, EventArgs e)
        {
            // The key is copied before the worker thread starts. The clipboard keeps the real key
            // while the label briefly shows the notice.
            Clipboard.SetText(lblLicenseKey.Text);

            Thread t = new Thread(new ThreadStart(DoCopy));

            t.Start();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
