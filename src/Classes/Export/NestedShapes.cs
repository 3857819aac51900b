/*
 * Holds one placed panel for nesting: its size, position, source shape or image, and a quantity
 * that starts at 1. ToString prints the rounded values plus T, which is 1500 - Height + PositionY.
 */
using Corel.Interop.VGCore;
using System;
using System.Drawing;

namespace AlsaTec.Classes.Export
{
    public class NestedShapes
    {
        public double Height { get; internal set; }
        public double Width { get; internal set; }

        public string SourceSize { get; internal set; }
        public string PanelName { get; internal set; }
        public Image SourceImage { get; internal set; }
        public Shape SourceShape { get; internal set; }
        public double PositionX { get; internal set; }
        public double PositionY { get; internal set; }
        public int Quantity { get; set; }

        public double GroupPosition { get; set; }

        public NestedShapes()
        {
            this.Quantity = 1;
        }

        public override string ToString()
        {
            // Example: Height 200 and PositionY 100 give T 1400.
            return $"{PanelName}: X:{Math.Round(PositionX)}, Y:{Math.Round(PositionY)}, H:{Math.Round(Height)}, W:{Math.Round(Width)}, T:{Math.Round(1500 - Height + PositionY)}";
        }
    }
}
