// Replaces SpreadsheetLight's SLDocument (read side only), reading the workbook through DocumentFormat.OpenXml.
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SpreadsheetLight
{
    /// <summary>An opened workbook with one selected sheet; rows and columns are 1-based.</summary>
    public class SLDocument : IDisposable
    {
        private readonly SpreadsheetDocument doc;
        private readonly List<string> sharedStrings;
        private Dictionary<(int Row, int Column), string> cells = new Dictionary<(int Row, int Column), string>();
        private Worksheet sheet;

        /// <summary>
        /// No worksheet is selected on open here, so cell reads, statistics and merge cells stay
        /// empty until SelectWorksheet succeeds. SpreadsheetLight selects the first worksheet as it
        /// opens. This stub also opens the file read-only.
        /// </summary>
        public SLDocument(string SpreadsheetFileName)
        {
            doc = SpreadsheetDocument.Open(SpreadsheetFileName, false);
            var table = doc.WorkbookPart.SharedStringTablePart?.SharedStringTable;
            sharedStrings = table == null ? new List<string>() : table.Elements<SharedStringItem>().Select(i => i.InnerText).ToList();
        }

        public List<string> GetWorksheetNames()
        {
            return doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Select(s => s.Name.Value).ToList();
        }

        public bool SelectWorksheet(string WorksheetName)
        {
            var s = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().FirstOrDefault(i => i.Name == WorksheetName);
            if (s == null) return false;
            sheet = ((WorksheetPart)doc.WorkbookPart.GetPartById(s.Id)).Worksheet;
            cells = new Dictionary<(int Row, int Column), string>();
            foreach (var c in sheet.Descendants<Cell>())
            {
                string text = CellText(c);
                if (!string.IsNullOrEmpty(text)) cells[Parse(c.CellReference)] = text;
            }
            return true;
        }

        public List<SLMergeCell> GetWorksheetMergeCells()
        {
            var result = new List<SLMergeCell>();
            if (sheet == null) return result;
            foreach (var m in sheet.Descendants<MergeCell>())
            {
                string[] ends = m.Reference.Value.Split(':');
                var start = Parse(ends[0]);
                var end = Parse(ends[ends.Length - 1]);
                result.Add(new SLMergeCell { StartRowIndex = start.Row, StartColumnIndex = start.Column, EndRowIndex = end.Row, EndColumnIndex = end.Column });
            }
            return result;
        }

        public string GetCellValueAsString(int RowIndex, int ColumnIndex)
        {
            return cells.TryGetValue((RowIndex, ColumnIndex), out string v) ? v : "";
        }

        public SLWorksheetStatistics GetWorksheetStatistics()
        {
            var stats = new SLWorksheetStatistics();
            if (cells.Count == 0) return stats;
            stats.EndRowIndex = cells.Keys.Max(k => k.Row);
            stats.EndColumnIndex = cells.Keys.Max(k => k.Column);
            return stats;
        }

        public void Dispose()
        {
            doc.Dispose();
        }

        private string CellText(Cell c)
        {
            string raw = c.CellValue?.Text;
            if (c.DataType == null) return raw;
            if (c.DataType.Value == CellValues.InlineString) return c.InlineString?.InnerText;
            if (c.DataType.Value == CellValues.SharedString) return raw == null ? null : sharedStrings[int.Parse(raw)];
            if (c.DataType.Value == CellValues.Boolean) return raw == "1" ? "TRUE" : raw == "0" ? "FALSE" : raw;
            return raw;
        }

        /// <summary>"B3" to (row 3, column 2).</summary>
        private static (int Row, int Column) Parse(string reference)
        {
            int column = 0, i = 0;
            for (; i < reference.Length && char.IsLetter(reference[i]); i++)
                column = column * 26 + char.ToUpperInvariant(reference[i]) - 'A' + 1;
            return (int.Parse(reference.Substring(i)), column);
        }
    }
}
