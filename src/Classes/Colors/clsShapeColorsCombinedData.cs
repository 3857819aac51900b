/*
 * Holds one shape type and colour set shared by several shapes, plus the indexes of those source
 * shapes.
 */
using SpreadsheetLight;
using System.Collections.Generic;

namespace AlsaTec.Classes.Colors
{
    public class clsShapeColorsCombinedData
    {
        public string ShapeType { get; set; }
        public List<ColorData> FillColorData { get; set; }
        public ColorData BorderColorData { get; set; }
        public List<int> SourceIndexList { get; set; }

    }
}
