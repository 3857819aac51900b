namespace AlsaTec.Classes.Grading
{
    public enum CurrentGradingStep
    {
        /// <summary>
        /// Starts at 0 and goes in workflow order up to the saved file.
        /// </summary>
        Step01_NotLoaded = 0,
        Step02_Loaded,
        Step03_GradingApplied,
        Step04_FileSaved
    }
}
