/*
 * Records placed shapes with their position, size and occupied height, and finds stored shapes
 * whose width and height both lie within 1 of a query. AddIntoList appends a record, swapping the
 * occupied height for quarter turns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlsaTec.Classes.Nesting
{
    public class CachedShape
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double UsedHeight { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public static CachedShape GetLast(List<CachedShape> data, double width, double height)
        {
            // Returns the latest match or null, e.g. stored 100 x 50 matches a 100.8 x 49.5 query.
            return data.LastOrDefault(i => Math.Abs(i.Width - width) <= 1 && Math.Abs(i.Height - height) <= 1);
        }
        public static CachedShape GetFirst(List<CachedShape> data, double width, double height)
        {
            return data.FirstOrDefault(i => Math.Abs(i.Width - width) <= 1 && Math.Abs(i.Height - height) <= 1);
        }
        public static List<CachedShape> AddIntoList(List<CachedShape> data, double x, double y, double width, double height, ShapeAngle proposedAngle)
        {
            CachedShape shape = new CachedShape();
            shape.X = x;
            shape.Y = y;
            shape.Width = width;
            shape.UsedHeight = shape.Height = height;
            data.Add(shape);
            // The shape is already in the list, but as a reference this change still shows there.
            if (proposedAngle == ShapeAngle.Angle_90 || proposedAngle == ShapeAngle.Angle_270)
            {
                shape.UsedHeight = width;
            }
            // Returns the same list it was given, not a copy.
            return data;
        }
    }
}
