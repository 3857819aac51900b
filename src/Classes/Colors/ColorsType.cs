namespace AlsaTec.Classes.Colors
{
    public enum ColorsType
    {
        /// <summary>
        /// Identifies which source field of ColorData holds the colour.
        /// </summary>
        CMYK,
        RGB,
        HEX
    }
}
