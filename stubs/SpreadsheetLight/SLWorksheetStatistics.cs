// Replaces SpreadsheetLight's SLWorksheetStatistics: the used range of the selected sheet.
namespace SpreadsheetLight
{
    /// <summary>Used range of a sheet (cells with a value), 1-based; 0 on an empty sheet.</summary>
    public class SLWorksheetStatistics
    {
        public int EndRowIndex { get; internal set; }
        public int EndColumnIndex { get; internal set; }
    }
}
