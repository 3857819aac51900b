/*
 * LoadData has an empty body, so calling it changes nothing.
 */
namespace AlsaTec.Classes.CorelDraw
{
    class AssemblyLoader
    {
        public static void LoadData()
        {
        }
    }
}
