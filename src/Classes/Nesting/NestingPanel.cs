/*
 * Holds one panel's nesting state: its document shape, outline as integer points, preview bitmap,
 * size, position, proposed placement and pairing flags. DoLoadPanelPoints fills OutlinePath either
 * from a cached entry with the same name and size or by tracing a boundary of SourcePanel, then
 * calls DrawSinglePath64ToImage, which takes its colour from ParentSize through GetColorForString.
 * GetAllGroups splits a panel list into sorted groups under one of three schemes. SourcePanel must
 * be set before points are loaded, and the colour lookup relies on the constructor having filled
 * InternalColorsList.
 */
using Clipper2Lib;
using Corel.Interop.VGCore;
using AlsaTec;
using AlsaTec.Classes.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;

namespace AlsaTec.Classes.Nesting
{
    public class NestingPanel
    {
        #region Panel Properties
        public bool IsPanelDataLoaded { get; set; }
        /// <summary>
        /// Because a constructor body runs after property initializers, AllowedRotations ends up an
        /// empty list here, not the null its initializer gives.
        /// </summary>
        public NestingPanel(  )
        {
            AllowedRotations = new List<int>();
            IsPaired = false;
            InternalColorsList = new List<Color>()
            {
                Color.SteelBlue,
                Color.CadetBlue,
                Color.CornflowerBlue,
                Color.RoyalBlue,
                Color.MediumSeaGreen,
                Color.SeaGreen,
                Color.DarkSeaGreen,
                Color.Orange,
                Color.DarkOrange,
                Color.Goldenrod,
                Color.IndianRed,
                Color.Firebrick,
                Color.Sienna,
                Color.SlateGray,
                Color.DimGray,
                Color.DarkSlateBlue,
                Color.MediumPurple,
                Color.Teal,
                Color.OliveDrab,
            };
            ExternalColorsList = new List<Color>()
            {
                Color.DarkBlue,
                Color.Teal,
                Color.Navy,
                Color.DarkSlateBlue,
                Color.DarkGreen,
                Color.DarkOliveGreen,
                Color.ForestGreen,
                Color.SaddleBrown,
                Color.Chocolate,
                Color.DarkGoldenrod,
                Color.DarkRed,
                Color.Maroon,
                Color.Brown,
                Color.Black,
                Color.Black,
                Color.Indigo,
                Color.DarkMagenta,
                Color.DarkCyan,
                Color.DarkOliveGreen,
            };
        }
        /// <summary>
        /// Each group is sorted by PanelName, and groups keep the order in which their first member
        /// appears in the input. Any policy other than the two named ones groups by ParentSize
        /// together with PanelName.
        /// </summary>
        static public List<List<NestingPanel>> GetAllGroups( List<NestingPanel> panelslist, NestingPanelCombineScheme policy )
        {
            List<List<NestingPanel>> allGroups = new List<List<NestingPanel>>();
            if( policy == NestingPanelCombineScheme.CombineByDimension )
            {
                // Sizes are rounded to the nearest 0.01 before grouping, so widths of 10.004 and
                // 9.996 both become 10.00 and land in one group when their parent size also
                // matches.
                foreach ( var group in panelslist
            .GroupBy( p => new
            {
                ParentSize = p.ParentSize,
                PanelWidth = Math.Round( p.PanelWidth / 0.01 ) * 0.01,
                PanelHeight = Math.Round( p.PanelHeight / 0.01 ) * 0.01,
            } )
            .ToList() )
                {
                    List<NestingPanel> ps = group.OrderBy( i => i.PanelName ).ToList();
                    allGroups.Add( ps );
                }
            }
            else if(policy == NestingPanelCombineScheme.CombineByParentSize )
            {
                foreach ( var group in panelslist
            .GroupBy( p => new
            {
                ParentSize = p.ParentSize,
            } )
            .ToList() )
                {
                    List<NestingPanel> ps = group.OrderBy( i => i.PanelName ).ToList();
                    allGroups.Add( ps );
                }
            }
            else
            {
                foreach ( var group in panelslist
                .GroupBy( p => new
                {
                    Parent = p.ParentSize,
                    PanelName = p.PanelName,
                } )
                .ToList() )
                {
                    List<NestingPanel> ps = group.OrderBy( i => i.PanelName ).ToList();
                    allGroups.Add( ps  );
                }
            }
            return allGroups;
        }
        /// <summary>
        /// Returns the same list it was given, with at most one entry appended; data and
        /// SourcePanel must both be non-null.
        /// </summary>
        public List<ExistingPanelPointData> DoLoadPanelPoints(List<ExistingPanelPointData> data )
        {
            //load panel path data
            // Sizes are compared with a 0.001 tolerance because document sizes come back as
            // doubles and exact equality would miss matches.
            ExistingPanelPointData existing = data.FirstOrDefault( i => Math.Abs( i.Height - SourcePanel.SizeHeight ) < 0.001 && Math.Abs( i.Width - SourcePanel.SizeWidth ) < 0.001 && i.ObjectName == this.PanelName);
            // No cached entry matched, so the outline is traced from the shape itself.
            if ( existing == null )
            {
                //creates the boundary of the source shape
                OutlinePath = new Path64();
                // The boundary is a temporary shape: its polyline points are read first and it is
                // deleted straight after, so nothing extra is left in the document.
                Shape cl = SourcePanel.CreateBoundary(0.0, 0.0, false, false);
                //gets out all points
                CurveElement[] curveElements = cl.Curve.GetPolyline( 0 ).GetCurveInfo();
                cl.Delete();
                // Every curve point becomes one outline point, converted relative to the shape's
                // top-left corner at the scale from the current settings.
                for (int i = 0; i < curveElements.Length; i++)
                {
                    // point element
                    CurveElement curve_element = curveElements[i];
                    double x = curve_element.PositionX;
                    double y = curve_element.PositionY;
                    int ScaleFactor = Settings.SettingsManager.Current.ScaleFactor;
                    OutlinePath.Add( GetPoint64( x, y, SourcePanel, ScaleFactor ) );
                }
                // Sets SourceShapeImageNew, which the cache entry below stores as its image.
                DrawSinglePath64ToImage( OutlinePath, ParentSize, 0.1, 2 );
                ExistingPanelPointData entry = new ExistingPanelPointData()
                {
                    Width = SourcePanel.SizeWidth,
                    Height = SourcePanel.SizeHeight,
                    PathData = OutlinePath,
                    SizeLabel = ParentSize,
                    SourceImage = SourceShapeImageNew,
                    PositionX = SourcePanel.PositionX,
                    PositionY = SourcePanel.PositionY,
                    ObjectName = this.PanelName,
                };
                // Appending the entry lets a later panel with the same name and size reuse this
                // outline instead of tracing a new boundary.
                data.Add( entry );
            }
            else
            {
                //sets the loaded data
                OutlinePath = existing.PathData;
                // The cached outline is drawn again so this panel gets its own preview in its
                // parent-size colour.
                DrawSinglePath64ToImage( OutlinePath, ParentSize, 0.1, 2 );
            }
            IsPanelDataLoaded = true;
            return data;
        }
        #endregion
        #region Panel Helpers
        /// <summary>
        /// Measures from the shape's left edge and top edge, so Y grows downward; negative offsets
        /// are clamped to 0 and values are rounded to three decimals before scaling. Example: x
        /// 5.25, y 7.5, LeftX 2, TopY 10, scale 500 gives nx 3.25, ny 2.5 and the point (1625,
        /// 1250).
        /// </summary>
        public static Point64 GetPoint64(double x, double y, Shape shape, int scale )
        {

            double nx = x - shape.LeftX;
            double ny = (shape.TopY - y);

            if ( nx < 0 ) { nx = 0; }
            if ( ny < 0 ) { ny = 0; }
            nx = Math.Round( nx, 3 );
            ny = Math.Round( ny, 3 );

            long tx = (long)Math.Round( nx * scale );
            long ty = (long)Math.Round( ny * scale );

            return new Point64( tx, ty );
        }
        /// <summary>
        /// A null or empty path returns early and keeps the previous image. The bitmap spans the
        /// path's extent times scale plus padding on each side, so a 2000-unit width at 0.1 with
        /// padding 2 gives 204 pixels. Y is not flipped, since GetPoint64 already gives downward Y
        /// like the bitmap. With a single point nothing is drawn, but the blank bitmap is still
        /// stored.
        /// </summary>
        public void DrawSinglePath64ToImage( Path64 path, string parent_size, double scale = 0.1, int padding = 2 )
        {
            if ( path == null || path.Count == 0 )
            {
                return;
            }

            // Bounding box
            long minX = path.Min( p => p.X );
            long minY = path.Min( p => p.Y );
            long maxX = path.Max( p => p.X );
            long maxY = path.Max( p => p.Y );

            //create bitmap
            int width = (int)( ( maxX - minX ) * scale ) + ( padding * 2 );
            int height = (int)( ( maxY - minY ) * scale ) + ( padding * 2 );
            Bitmap bmp = new Bitmap( width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb );

            //draw the path shape
            Color stroke = GetColorForString( parent_size );
            using ( Graphics g = Graphics.FromImage( bmp ) )
            {
                using ( Pen pen = new Pen( stroke, 2 ) )
                {
                    using ( SolidBrush solidBrush = new SolidBrush( stroke ) )
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.Clear( Color.Transparent );

                        PointF[] points = path
                            .Select( p => new PointF(
                                (float)( ( p.X - minX ) * scale ) + padding,
                                (float)( ( p.Y - minY ) * scale ) + padding ) )
                            .ToArray();

                        // Three or more points are filled and outlined in the same colour; exactly
                        // two can only form a line.
                        if ( points.Length > 2 )
                        {
                            g.FillPolygon( solidBrush, points );
                            g.DrawPolygon( pen, points );
                        }
                        else if ( points.Length == 2 )
                        {
                            g.DrawLine( pen, points[0], points[1] );
                        }
                        SourceShapeImageNew = bmp;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a string to a list colour by its hash modulo the list size and records the chosen
        /// index in SelectedInternalIndex; an empty or null string returns black and leaves that
        /// index unchanged. Equal strings get the same colour within one run.
        /// </summary>
        public Color GetColorForString( string value )
        {
            if ( string.IsNullOrEmpty( value ) )
            {
                return Color.Black;
            }
            int result = Math.Abs( value.GetHashCode() ) % InternalColorsList.Count;
            SelectedInternalIndex = result;
            return InternalColorsList[result];
        }
        #endregion
        #region Panel Properties

        public List<Color> InternalColorsList { get; set; }
        public int SelectedInternalIndex { get; set; }
        public List<Color> ExternalColorsList { get; set; }

        public string PanelName { get; set; }

        public string ParentSize { get; set; }

        public double PositionX { get; set; } = 0;

        public double PositionY { get; set; } = 0;

        public double PanelWidth { get; set; } = 0;

        public double PanelHeight { get; set; } = 0;

        public double CanvasHeight { get; set; } = 0;

        /// <summary>
        /// Reset to an empty list by the constructor.
        /// </summary>
        public List<int> AllowedRotations { get; set; } = null;

        public NestingPanel OriginalPanel { get; set; } = null;

        #endregion
        //page groups size for nesting
        public double PanelTotalSizeWithMargin { get; set; } = 0;
        public Shape SourcePanel { get; set; }
        public Path64 OutlinePath { get; set; } = null;
        public Path64 ProposedPlacementOfPath { get; set; } = null;
        public bool IsNewPositionProposed { get; set; } = false;
        public double Proposed_PositionX_Sheet { get; set; } = 0;
        public double Proposed_PositionY_Sheet { get; set; } = 0;
        public double Proposed_PositionX_Canvas { get; set; } = 0;
        public double Proposed_PositionY_Canvas { get; set; } = 0;
        public int ProposedSheetIndex { get; set; }
        public ShapeAngle ProposedAngle { get; set; }
        public Bitmap SourceShapeImageNew { get; set; } = null;
        
        public double ShirtPosition { get; internal set; }

        #region Paired Panel Properties
        /// <summary>
        /// NestingPairer sets this on both panels it merges and leaves out panels marked this way
        /// when building its result.
        /// </summary>
        public bool IsPaired { get; set; }
        public long Cushion_0_0 { get; set; }
        public long Cushion_0_180 { get; set; }
        public long Cushion_180_180 { get; set; }
        public long Cushion_180_0 { get; set; }
        public long Cushion_90_90 { get; set; }
        public long Cushion_90_270 { get; set; }
        public long Cushion_270_270 { get; set; }
        public long Cushion_270_90 { get; set; }
        #endregion
        public NestingMode NestingType { get; set; }
        /// <summary>
        /// Shows the name with height before width, each rounded to one decimal.
        /// </summary>
        public override string ToString()
        {
            return string.Format( "{0}: H:{1}, W:{2}", PanelName, Math.Round( PanelHeight, 1 ), Math.Round( PanelWidth, 1 ) );
        }
    }
}
