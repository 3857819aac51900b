/*
 * Reads the first sheet of an Excel file through OLE DB, using the ACE provider for .xlsx files
 * and Jet for any other extension. ReadHeaders connects with HDR=No, so the first row arrives as
 * data and its cells become unique column names. exceldata connects with HDR=Yes and returns the
 * sheet as a DataTable whose column names come from that first row. Both methods show any error in
 * a message box, return null, and dispose the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace AlsaTec.Classes.Excel
{
    class clsExcel
    {
        public static List<string> ReadHeaders(string filePath)
        {
            int isFirstRowHeader = 0;
            OleDbConnection con = null;

            try
            {
                List<string> headers = new List<string>();

                DataTable dt = new DataTable();

                String header = isFirstRowHeader != 0 ? "Yes" : "No";

                String connect;
                // Only ".xlsx", in any letter case, selects ACE. A path with no '.' makes
                // LastIndexOf return -1, Substring throws, and the method returns null.
                if (filePath.Substring(filePath.LastIndexOf('.')).ToLower() == ".xlsx")
                {
                    // IMEX=1 tells the provider to read mixed-type columns as text.
                    connect = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={filePath};Extended Properties=\"Excel 12.0;HDR=" + header + ";IMEX=1\"";
                }
                else
                {
                    connect = $"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={filePath};Extended Properties=\"Excel 8.0;HDR=" + header + ";IMEX=1\"";
                }
                con = new OleDbConnection(connect);

                con.Open();
                // Takes the first table the provider lists. A file with no tables makes Rows[0]
                // throw, and the method returns null.
                String sheet1 = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" }).Rows[0]["TABLE_NAME"].ToString();
                // When this name ends in "_", nothing is read, dt stays empty and the method
                // returns an empty list.
                if (!sheet1.EndsWith("_"))
                {
                    // Doubling "]" keeps a sheet name containing that character inside its
                    // brackets.
                    OleDbDataAdapter cmd = new OleDbDataAdapter("SELECT  * FROM [" + sheet1.Replace("]", "]]") + "]", con);
                    dt.Locale = System.Globalization.CultureInfo.CurrentCulture;
                    cmd.Fill(dt);
                }
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Trailing spaces are trimmed, so "Name " and "Name" count as the same header.
                    string name = dt.Rows[0][i].ToString().TrimEnd(' ');
                    if (name == "")
                    {
                        name = "NULL";
                    }
                    // These suffixes are checked one after another, so three copies of "A" give A,
                    // A_X and A_XX; the last one is added until the name is new.
                    if (headers.Contains(name))
                        name += "_X";


                    if (headers.Contains(name))
                        name += "X";

                    if (headers.Contains(name))
                        name += "XX";

                    while (headers.Contains(name))
                        name += "XXX";
                    headers.Add(name);
                }
                con.Close();

                return headers;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                con?.Dispose();
            }
        }

        public static DataTable exceldata(string filePath)
        {
            // With HDR=Yes the first row becomes the column names instead of data.
            int isFirstRowHeader = 1;
            OleDbConnection con = null;
            try
            {
                DataTable dt = new DataTable();

                String header = isFirstRowHeader != 0 ? "Yes" : "No";

                String connect;
                if (filePath.Substring(filePath.LastIndexOf('.')).ToLower() == ".xlsx")
                {
                    connect = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={filePath};Extended Properties=\"Excel 12.0;HDR=" + header + ";IMEX=1\"";
                }
                else
                {
                    connect = $"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={filePath};Extended Properties=\"Excel 8.0;HDR=" + header + ";IMEX=1\"";
                }
                con = new OleDbConnection(connect);

                con.Open();
                String sheet1 = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" }).Rows[0]["TABLE_NAME"].ToString();
                if (!sheet1.EndsWith("_"))
                {
                    OleDbDataAdapter cmd = new OleDbDataAdapter("SELECT  * FROM [" + sheet1.Replace("]", "]]") + "]", con);
                    dt.Locale = System.Globalization.CultureInfo.CurrentCulture;
                    cmd.Fill(dt);
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        dt.Columns[i].Caption = dt.Columns[i].Caption;
                    }
                }
                con.Close();

                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                con?.Dispose();
            }
        }
    }
}
