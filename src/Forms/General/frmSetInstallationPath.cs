/*
 * Lets the user pick one detected CorelDRAW installation and store it in the settings. On load it
 * gets the valid installations from CorelDrawPathFinder, adds their names to the combo box in list
 * order, and preselects the saved version or else the first entry. Saving maps the selected combo
 * index straight back into CorelsList, so the two must stay in the same order. It then stores the
 * folder path and version, saves the settings and exits the application.
 */
using AlsaTec.Classes.CorelDraw;
using AlsaTec.Classes.Settings;
using AlsaTec.Classes.Themes;
using AlsaTec.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    public partial class frmSetInstallationPath : Form
    {
        /// <summary>
        /// When false, the Close button ends the whole application instead of only closing this
        /// form.
        /// </summary>
        private bool is_closable;
        private const string COREL_CONNECTED = "CorelDRAW Connected";
        /// <summary>
        /// Filled on load, and index i matches combo item i, which the save handler relies on.
        /// </summary>
        private List<CorelDrawInstallationInfo> CorelsList;



        public frmSetInstallationPath(bool closable)
        {
            InitializeComponent();
            this.is_closable = closable;
        }

        private void FrmSetInstallationPath_Load(object sender, EventArgs e)
        {
            CorelsList = CorelDrawPathFinder.GetAllValidCorelDRAWPath();

            if (CorelsList.Count > 0)
            {
                for (int i = 0; i < CorelsList.Count; i++)
                {
                    cboCorelVersions.Items.Add(CorelsList[i].GetName());
                }

                if (CorelsList.Count > 0)
                {
                    // Checking if we have a saved Corel
                    if (SettingsManager.Current.CorelDrawVersion != "")
                    {
                        // Select the first entry up front, so a saved version that matches no name
                        // still leaves an item selected.
                        cboCorelVersions.SelectedIndex = 0;

                        for (int i = 0; i < cboCorelVersions.Items.Count; i++)
                        {
                            // This is a substring match, so the first name that contains the saved
                            // version text wins and the loop stops there.
                            if (cboCorelVersions.Items[i].ToString().Contains(SettingsManager.Current.CorelDrawVersion))
                            {
                                cboCorelVersions.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        cboCorelVersions.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                MessageBox.Show("No CorelDRAW Installation detected." + "\nPlease make sure CorelDRAW is installed in C Drive in 'Program Files' Folder ", "No CorelDRAW Installation Detected", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ThemeManager.ApplyTheme(this);
        }
        private void TxtInputPath_TextChanged(object sender, EventArgs e)
        {

        }

        private void BtnSelectPath_Click(object sender, EventArgs e)
        {
        }

        private void BtnSaveData_Click(object sender, EventArgs e)
        {
            int index = cboCorelVersions.SelectedIndex;
            if (index != -1)
            {
                // The settings are written only after this warning is dismissed, and the
                // application then exits instead of only closing this form.
                MessageBox.Show("In order for changes to work properly, You need to restart " + Resources.software_name + ". ", "Application Restart", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SettingsManager.Current.CorelFolderPath = CorelsList[index].ProgramFolderPath;
                SettingsManager.Current.CorelDrawVersion = CorelsList[index].CorelDRAWVersion;
                SettingsManager.Save();
                Application.Exit();
            }
            else
            {
                MessageBox.Show("You must select a valid CorelDRAW Installation to proceed", "No CorelDRAW Chosen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnExitApplication_Click(object sender, EventArgs e)
        {
            if (is_closable)
            {
                this.Close();
            }
            else
            {
                Application.Exit();
            }
        }
    }
}
