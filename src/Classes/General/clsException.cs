using System;
using System.Windows.Forms;

namespace AlsaTec.Classes.General
{
    /// <summary>
    /// Shows an error to the user; with showDetails the stack trace is shown as well.
    /// </summary>
    public static class clsException
    {
        public static void ShowExceptionMessage(string source, Exception ex, bool showDetails)
        {
            string detail = showDetails ? ex.ToString() : ex.Message;
            MessageBox.Show("Error " + source + Environment.NewLine + detail, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
