/*
 * Carries one flag telling whether nesting has started.
 */
namespace AlsaTec.Classes.Nesting
{
    public class NestingStatusChangedEventArgs
    {
        public bool IsNestingStarted { get; set; }
    }
}
