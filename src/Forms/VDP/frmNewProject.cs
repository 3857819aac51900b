using AlsaTec.Classes.Excel;
using System;
using System.Windows.Forms;

namespace AlsaTec.Forms.VDP
{
    public partial class frmNewProject : Form
    {
        public string InputCDRPath { get; }
        public string OutputFilePath { get; }
        public string OrderID { get; }
        public ExcelData _Excel { get; }
        public static string GetOutputFileName(string inputCdrPath) { throw new NotImplementedException(); }
    }
}
