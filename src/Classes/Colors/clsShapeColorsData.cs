/*
 * Holds the fill and border colours of single shapes and merges shapes that share them.
 * CombineShapesColor turns a list of per-shape records into combined records, each listing the
 * source indexes that fell into it. ColorData stores one colour as a source control of the kind
 * named by SourceColorType, and a destination that starts as CMYK. FromColor picks that kind from
 * a CorelDRAW Color, and SourceKey turns the stored values into the text used for grouping.
 */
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



        /// <summary>
        /// Each record needs a non-null FillColorData, because its keys are read. Fill keys are
        /// joined in list order, so fills [A, B] and [B, A] form different groups. A null border
        /// gives a null key, so shapes without a border group together. Hex keys are upper-cased,
        /// so "ff0000" and "FF0000" match. Example: records 0 and 2 with the same fill, no border
        /// and the same type, plus record 1 with another fill, give two entries, one with
        /// SourceIndexList [0, 2]. In LINQ to Objects, groups come out in order of each key's first
        /// appearance.
        /// </summary>
        public static List<clsShapeColorsCombinedData> CombineShapesColor(List<clsShapeColorsData> data)
        {
            // Shapes are grouped by the values of their fill and border colours and their type, so
            // shapes of equal colours combine; each entry keeps its first shape's colour data.
            return data.GroupBy(i => new { Fill = string.Join(";", i.FillColorData.Select(c => c.SourceKey)), Border = i.BorderColorData?.SourceKey, i.ShapeType })
                .Select(u => new clsShapeColorsCombinedData() { FillColorData = u.First().FillColorData, BorderColorData = u.First().BorderColorData, ShapeType = u.Key.ShapeType, SourceIndexList = u.Select(k => k.SourceIndex).ToList() }).ToList();
        }

        /// <summary>
        /// Replaces any earlier border entry with a fresh one built from the given colour.
        /// </summary>
        internal void SetOutlineColorFromData(Color color)
        {
            BorderColorData = ColorData.FromColor(color);
        }
    }


    /// <summary>
    /// SourceKey and SourceControl read the source data that matches SourceColorType. That data
    /// must be set through one of the SetSource methods before either is used.
    /// </summary>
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


        /// <summary>
        /// Only the destination side is filled here. SourceColorType takes the enum default, CMYK,
        /// but the source data stays null until a SetSource method is called.
        /// </summary>
        public ColorData()
        {
            this.DestinationColorType = ColorsType.CMYK;
            this.DestinationCMYKData = new CMYKColor();
        }

        /// <summary>A colour entry with the given colour as its source.</summary>
        internal static ColorData FromColor(Color color)
        {
            ColorData data = new ColorData();

            // CMYK is tested first, so a CMYK colour is stored as CMYK even when it also reports a
            // hex value.
            if (color.IsCMYK)
            {
                data.SourceColorType = Colors.ColorsType.CMYK;
                data.SetSourceColorAsCMYK(color.CMYKCyan, color.CMYKMagenta, color.CMYKYellow, color.CMYKBlack);
            }
            else
            {
                // A non-CMYK colour that has a hex value is stored as hex. Only a colour with no
                // hex value falls back to its RGB channels.
                if (color.HexValue != null)
                {
                    data.SourceColorType = Colors.ColorsType.HEX;
                    data.SetSourceAsHex(color.HexValue);
                }
                else
                {
                    data.SourceColorType = Colors.ColorsType.RGB;
                    data.SetSourceAsRGB(color.RGBRed, color.RGBGreen, color.RGBBlue);
                }
            }
            return data;
        }

        /// <summary>The source colour's type and values, equal for equal colours.</summary>
        internal string SourceKey =>
            SourceColorType == ColorsType.CMYK ? $"CMYK {SourceCMYKData.ColorData_C},{SourceCMYKData.ColorData_M},{SourceCMYKData.ColorData_Y},{SourceCMYKData.ColorData_K}"
            : SourceColorType == ColorsType.RGB ? $"RGB {SourceRGBData.ColorData_R},{SourceRGBData.ColorData_G},{SourceRGBData.ColorData_B}"
            : "HEX " + SourceHexData.ColorData_Hex.ToUpperInvariant();

        /// <summary>The source control that shows the colour: CMYK, RGB or hex by its type.</summary>
        internal System.Windows.Forms.Control SourceControl =>
            SourceColorType == ColorsType.CMYK ? SourceCMYKData : SourceColorType == ColorsType.RGB ? (System.Windows.Forms.Control)SourceRGBData : SourceHexData;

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
