// Replaces SpreadsheetLight's SLWorksheetStatistics: the used range of the selected sheet.
namespace SpreadsheetLight
{
    /// <summary>Used range of a sheet (cells with a value), 1-based; 0 on an empty sheet.</summary>
    public class SLWorksheetStatistics
    {
        internal int StartRow, StartColumn;

        public int EndRowIndex { get; internal set; }
        public int EndColumnIndex { get; internal set; }
        public int NumberOfRows => EndRowIndex == 0 ? 0 : EndRowIndex - StartRow + 1;
        public int NumberOfColumns => EndColumnIndex == 0 ? 0 : EndColumnIndex - StartColumn + 1;
    }
}
