/*
 * Lists three value kinds an input may hold: string, double, int.
 */
namespace AlsaTec.Forms.General
{
    public enum InputValueType { Val_String, Val_double, Val_Int }
}
