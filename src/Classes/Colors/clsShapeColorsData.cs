using Clipper2Lib;
using Corel.Interop.VGCore;
using AlsaTec.User_Controls;
using SpreadsheetLight;
using System.Collections.Generic;
using System.Linq;

namespace AlsaTec.Classes.Colors
{
    public class clsShapeColorsData
    {
        public string ShapeType { get; set; }
        public List<ColorData> FillColorData { get; set; }
        public ColorData BorderColorData { get; set; }
        public int SourceIndex { get; set; }



        public static List<clsShapeColorsCombinedData> CombineShapesColor(List<clsShapeColorsData> data)
        {
            // Anonymous-type keys compare these members with their own Equals. For the lists and
            // ColorData, which are compared that way here, that is reference equality, so only
            // shapes that share the same instances get grouped.
            return data.GroupBy(i => new { i.FillColorData, i.BorderColorData, i.ShapeType })
                .Select(u => new clsShapeColorsCombinedData() { FillColorData = u.Key.FillColorData, BorderColorData = u.Key.BorderColorData, ShapeType = u.Key.ShapeType, SourceIndexList = u.Select(k => k.SourceIndex).ToList() }).ToList();
        }

        internal void SetOutlineColorFromData(Color color)
        {
            BorderColorData = new ColorData();

            // CMYK takes priority, then hex when a HexValue exists, and RGB only after that.
            if (color.IsCMYK)
            {
                BorderColorData.SourceColorType = Colors.ColorsType.CMYK;
                BorderColorData.SetSourceColorAsCMYK(color.CMYKCyan, color.CMYKMagenta, color.CMYKYellow, color.CMYKBlack);
            }
            else
            {
                if (color.HexValue != null)
                {
                    BorderColorData.SourceColorType = Colors.ColorsType.HEX;
                    BorderColorData.SetSourceAsHex(color.HexValue);
                }
                else
                {
                    BorderColorData.SourceColorType = Colors.ColorsType.RGB;
                    BorderColorData.SetSourceAsRGB(color.RGBRed, color.RGBGreen, color.RGBBlue);
                }
            }

        }
    }


    public class ColorData
    {
        public ColorsType SourceColorType { get; set; }
        public ColorsType DestinationColorType { get; private set; }


        public CMYKColor SourceCMYKData { get; set; }
        public RgbColor SourceRGBData { get; set; }
        public HexColor SourceHexData { get; set; }

        public CMYKColor DestinationCMYKData { get; set; }

        private RgbColor DestinationRGBData { get; set; }
        private HexColor DestinationHexData { get; set; }


        public ColorData()
        {
            // The destination always defaults to CMYK with an empty CMYKColor.
            this.DestinationColorType = ColorsType.CMYK;
            this.DestinationCMYKData = new CMYKColor();
        }

        internal void SetSourceAsHex(string hexValue)
        {
            SourceHexData = HexColor.GetHexColor(hexValue, true);
        }

        internal void SetSourceAsRGB(int Red, int Green, int Blue)
        {
            SourceRGBData = RgbColor.GetRGBColor(Red, Green, Blue, true);
        }

        internal void SetSourceColorAsCMYK(int Cyan, int Magenta, int Yellow, int Black)
        {
            SourceCMYKData = CMYKColor.GetCMYKColor(Cyan, Magenta, Yellow, Black, true);
        }
    }
}
