/*
 * Shirt matching outcomes: full match, panel count mismatch, no input or no output shirts.
 */
namespace AlsaTec.Classes.Grading
{
    public enum ShirtMatchResult
    {
        FullMatch,
        PanelCountMismatch,
        NoInputShirt,
        NoOutputShirts
    }
}
