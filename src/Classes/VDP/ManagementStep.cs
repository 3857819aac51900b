namespace AlsaTec.Classes.VDP
{
    /// <summary>
    /// Values are consecutive from 0; the digits in the names are not the values, so
    /// Step08_FileSaved is 3.
    /// </summary>
    public enum ManagementStep
    {
        Step00_NotStarted = 0, // a new manager's state, the same value as the not-loaded step
        Step04_NotLoaded = 0,
        Step05_Loaded = 1,
        Step06_VDMApplied = 2,
        Step08_FileSaved = 3,
    }
}
