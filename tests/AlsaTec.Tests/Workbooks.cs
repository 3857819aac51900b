/*
 * Creates .xlsx workbooks with the Open XML SDK for the tests' workbook input and builds paths in
 * a shared temp folder. Write adds one worksheet part for each sheet tuple, fills its rows with
 * inline-string cells, appends any merge ranges, and registers the sheet in the workbook by
 * relationship ID. Disposing the document writes it out before the path is returned.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.IO;
using System.Linq;

namespace AlsaTec.Tests
{
    /// <summary>
    /// Writes small .xlsx files: each sheet is rows of cell texts (null leaves the cell out),
    /// with optional merged ranges such as "A1:C1".
    /// </summary>
    public static class Workbooks
    {
        public static string Write(string path, params (string Name, string[][] Rows, string[] Merges)[] sheets)
        {
            using (var doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook(new Sheets());
                // Sheet IDs start at 1 and rise by one for each sheet.
                uint id = 1;
                foreach (var s in sheets)
                {
                    var part = wb.AddNewPart<WorksheetPart>();
                    var data = new SheetData();
                    for (int r = 0; r < s.Rows.Length; r++)
                    {
                        // Row references are 1-based, so array row 0 becomes row 1.
                        var row = new Row { RowIndex = (uint)(r + 1) };
                        for (int c = 0; c < s.Rows[r].Length; c++)
                        {
                            // A null cell is left out. Column letters come from the index, so
                            // later cells in the row keep their places.
                            if (s.Rows[r][c] == null) continue;
                            // The column is 'A' plus the index, which only covers A to Z; row 0,
                            // column 2 gives C1. Inline strings need no shared-strings part.
                            row.Append(new Cell
                            {
                                CellReference = (char)('A' + c) + (r + 1).ToString(),
                                DataType = CellValues.InlineString,
                                InlineString = new InlineString(new Text(s.Rows[r][c])),
                            });
                        }
                        data.Append(row);
                    }
                    part.Worksheet = new Worksheet(data);
                    // Merge cells go after the sheet data, the order the schema requires. A null
                    // or empty array adds none.
                    if (s.Merges?.Length > 0)
                        part.Worksheet.Append(new MergeCells(s.Merges.Select(m => new MergeCell { Reference = m })));
                    wb.Workbook.Sheets.Append(new Sheet { Id = wb.GetIdOfPart(part), SheetId = id++, Name = s.Name });
                }
            }
            // The using block has closed and saved the package by this point.
            return path;
        }

        public static string TempPath(string name)
        {
            // All test files share one folder under the system temp folder, created if it is
            // missing. Names are used as given, so callers add a GUID where a file must be new.
            string dir = Path.Combine(Path.GetTempPath(), "alsatec-tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }
    }
}
