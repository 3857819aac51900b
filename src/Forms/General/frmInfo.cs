using AlsaTec.Classes.Themes;
using System;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    /// <summary>
    /// The tutorial: a short read-only guide to the tabs and the general buttons.
    /// </summary>
    public partial class frmInfo : Form
    {
        public frmInfo()
        {
            InitializeComponent();
        }

        private void FrmInfo_Load(object sender, EventArgs e)
        {
            ThemeManager.ApplyTheme(this);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
