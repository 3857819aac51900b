using AlsaTec.Classes.Excel;
using System.Windows.Forms;

namespace AlsaTec.Forms.VDP
{
    public partial class frmExcelFileSelector : Form
    {
        public ExcelData SourceExcelData { get; }
    }
}
