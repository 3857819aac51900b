namespace AlsaTec.Classes.Nesting
{
    public enum CorelNestingType
    {
        /// <summary>
        /// Selects regular or irregular shape nesting.
        /// </summary>
        RegularShapes,
        IrregularShapes
    }
}
