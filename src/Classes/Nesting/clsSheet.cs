using System.Collections.Generic;

namespace AlsaTec.Classes.Nesting
{
    /// <summary>
    /// One print sheet on the canvas. Nester coordinates have the origin at the canvas's top-left
    /// with Y down; CorelDRAW positions are shape centres with Y up from the page's bottom.
    /// </summary>
    public class clsSheet
    {
        public int SheetNumber { get; }
        public string SheetName { get; }
        public List<NestingPanel> PanelsList { get; set; }
        public double SheetWidth { get; }
        public double SheetHeight { get; }
        public double ObjectMargin { get; }
        /// <summary>
        /// Top-left of the sheet on the canvas: right of the previous sheet, or on a new row below
        /// it when the canvas is too narrow.
        /// </summary>
        public double SheetPositionX { get; }
        public double SheetPositionY { get; }

        public clsSheet(int sheetNumber, clsSheet previousSheet, double sheetWidth, double sheetHeight, List<NestingPanel> panels, double objectMargin, double canvasWidth, double canvasHeight, string sheetName)
        {
            SheetNumber = sheetNumber;
            SheetName = sheetName;
            PanelsList = panels;
            SheetWidth = sheetWidth;
            SheetHeight = sheetHeight;
            ObjectMargin = objectMargin;
            if (previousSheet != null)
            {
                SheetPositionX = previousSheet.SheetPositionX + previousSheet.SheetWidth + objectMargin;
                SheetPositionY = previousSheet.SheetPositionY;
                if (SheetPositionX + sheetWidth > canvasWidth)
                {
                    SheetPositionX = 0;
                    SheetPositionY = previousSheet.SheetPositionY + previousSheet.SheetHeight + objectMargin;
                }
            }
        }

        /// <summary>
        /// Left edge to centre X.
        /// </summary>
        public static double Normal2CorelPosX(double posX, double width) => posX + width / 2;

        /// <summary>
        /// Top edge measured down from the canvas top to centre Y measured up from the bottom.
        /// </summary>
        public static double Normal2CorelPosY(double posY, double canvasHeight, double height) => canvasHeight - posY - height / 2;

        /// <summary>
        /// Centre Y measured up to top edge measured down; the inverse of Normal2CorelPosY.
        /// </summary>
        public static double Corel2NormalPosY(double corelPosY, double canvasHeight, double height) => canvasHeight - corelPosY - height / 2;
    }
}
