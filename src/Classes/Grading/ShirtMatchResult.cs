namespace AlsaTec.Classes.Grading
{
    public enum ShirtMatchResult
    {
        /// <summary>
        /// Outcome of matching input shirt panels against output shirts.
        /// </summary>
        FullMatch,
        PanelCountMismatch,
        NoInputShirt,
        NoOutputShirts
    }
}
