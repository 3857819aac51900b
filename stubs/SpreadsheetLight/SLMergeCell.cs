// Replaces SpreadsheetLight's SLMergeCell: one merged range of the selected sheet.
namespace SpreadsheetLight
{
    /// <summary>A merged cell range, 1-based.</summary>
    public class SLMergeCell
    {
        public int StartRowIndex { get; internal set; }
        public int StartColumnIndex { get; internal set; }
        public int EndRowIndex { get; internal set; }
        public int EndColumnIndex { get; internal set; }
    }
}
