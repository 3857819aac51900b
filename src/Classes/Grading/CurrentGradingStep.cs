/*
 * Steps of a grading run, from nothing loaded to file saved.
 */
namespace AlsaTec.Classes.Grading
{
    public enum CurrentGradingStep
    {
        Step01_NotLoaded = 0,
        Step02_Loaded,
        Step03_GradingApplied,
        Step04_FileSaved
    }
}
