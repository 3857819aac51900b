/*
 * Two states for grading data: not ready and ready.
 */
namespace AlsaTec.Classes.Grading
{
    public enum GradingDataCondition
    {
        NotReady,
        Ready
    }
}
