/*
 * Two kinds of nesting input: regular shapes and irregular shapes.
 */
namespace AlsaTec.Classes.Nesting
{
    public enum CorelNestingType
    {
        RegularShapes,
        IrregularShapes
    }
}
