namespace AlsaTec.Classes.Excel
{
    public enum ExcelFileType
    {
        /// <summary>
        /// SingleTeam means the sheet has no merged cells.
        /// </summary>
        SingleTeam,
        MultipleTeams
    }
}
