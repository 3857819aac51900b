using AlsaTec.Classes.Grading;
using System.Windows.Forms;

namespace AlsaTec.Forms.Grading
{
    public partial class frmApplyAutoGrading : Form
    {
        public GradableShirt InputPanels { get; set; }
    }
}
