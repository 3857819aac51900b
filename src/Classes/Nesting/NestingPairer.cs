using Clipper2Lib;
using Corel.Interop.VGCore;
using AlsaTec.Classes.Nesting;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

using Bitmap = System.Drawing.Bitmap;

namespace AlsaTec.Classes.Nesting
{
    /// <summary>
    /// Pairs panels in two rotated and offset placements whose shared bounding box saves area, and
    /// merges each pair into one panel.
    /// </summary>
    public class NestingPairer
    {
        public Corel.Interop.VGCore.Application CorelApp { get; set; }
        public double Margin { get; set; } = 0.1;
        /// <summary>
        /// Integer units per document unit: paths, margin and sheet size are all multiplied by this
        /// before comparison.
        /// </summary>
        public long ScaleFactor { get; set; } = 500;
        /// <summary>Sheet width and height in either inches or millimeters</summary>
        public double SheetWidth { get; set; } = 1000;
        /// <summary> Sheet canvas Height </summary>
        public double SheetHeight { get; set; } = 1000;
        public double CanvasWidth { get; set; } = 1000;
        public double CanvasHeight { get; set; } = 1000;
        private readonly object _mergeLock = new object();
        public NestingPairer() { }
        public NestingPairer( Corel.Interop.VGCore.Application corelApp, long scaleFactor = 500 )
        {
            this.CorelApp = corelApp;
            this.ScaleFactor = scaleFactor;
        }
        // ----------------------
        // Main: pairs panels whose combined placement saves area
        // ----------------------
        public List<NestingPanel> ProcessPanels( List<NestingPanel> inputPanels )
        {
            // The panels are keyed by index so merged panels can be added under their own keys
            // while the parallel loop runs.
            if ( inputPanels == null ) return new List<NestingPanel>();

            // local thread-safe store for panels
            var panels = new ConcurrentDictionary<int, NestingPanel>();
            for ( int i = 0; i < inputPanels.Count; i++ )
                panels[i] = inputPanels[i];

            // Precompute scaled paths and bounding boxes + areas
            var geometryCache = new ConcurrentDictionary<int, PanelGeometry>();
            foreach ( var kv in panels )
                geometryCache[kv.Key] = ComputeGeometry( kv.Value );

            // caching pairing patterns: key = normalized(A name) + "_" + normalized(B name)
            var pairingPatternCache = new ConcurrentDictionary<string, CandidatePlacement>();

            // threshold: only pair if area_saved > threshold
            double minSavingThreshold = 10.0; // tweak as needed (mm^2 if units mm)

            // indexed pairs to avoid duplicates (i<j)
            var indexedPairs = new List<(int a, int b)>();
            // Every unordered pair is tried once; the count grows as n squared, so large inputs
            // are slow.
            for ( int i = 0; i < panels.Count; i++ )
                for ( int j = i + 1; j < panels.Count; j++ )
                    indexedPairs.Add( (i, j) );

            var processedPairs = new ConcurrentBag<(int, int)>();

            // parallel loop across pairs
            Parallel.ForEach( indexedPairs, new ParallelOptions { MaxDegreeOfParallelism = Environment.ProcessorCount }, pair =>
            {
                int i = pair.Item1;
                int j = pair.Item2;

                if ( !panels.ContainsKey( i ) || !panels.ContainsKey( j ) ) return;

                var A = panels[i];
                var B = panels[j];
                if ( A.IsPaired || B.IsPaired ) return;

                // The pattern cache is keyed by normalized names and the outlines' box sizes, as
                // panels of one name and size share one outline, so a reused placement's paths
                // are this pair's.
                var boxA = geometryCache[i].BoundingBox;
                var boxB = geometryCache[j].BoundingBox;
                string key = NormalizeName( A.PanelName ) + "_" + NormalizeName( B.PanelName ) + "_" + boxA.Width + "x" + boxA.Height + "_" + boxB.Width + "x" + boxB.Height;

                // attempt to find cached pattern
                CandidatePlacement candidate = null;
                if ( pairingPatternCache.ContainsKey( key ) )
                {
                    // reuse cached placement pattern
                    candidate = pairingPatternCache[key];
                }
                else
                {
                    // compute all candidate rotations/translations and choose best (max estimated saving)
                    var geomA = geometryCache[i];
                    var geomB = geometryCache[j];

                    // With no allowed rotations given, all four quarter turns are tried.
                    var rotsA = A.AllowedRotations?.Any() == true ? A.AllowedRotations : new List<int> { 0, 90, 180, 270 };
                    var rotsB = B.AllowedRotations?.Any() == true ? B.AllowedRotations : new List<int> { 0, 90, 180, 270 };
                    double bestSaving = 0.0;

                    foreach ( int ra in rotsA )
                    {
                        Path64 pathA_rot = GeometryUtils.RotatePathAboutOrigin( geomA.PathScaled, ra );
                        BoundingBox bboxA = GeometryUtils.GetBoundingBox( pathA_rot );
                        foreach ( int rb in rotsB )
                        {
                            Path64 pathB_rot = GeometryUtils.RotatePathAboutOrigin( geomB.PathScaled, rb );
                            BoundingBox bboxB = GeometryUtils.GetBoundingBox( pathB_rot );

                            // generate candidate translations (fast list)
                            long m = (long)Math.Round( Margin * ScaleFactor );

                            // B is placed to the right, left, above or below A with the margin
                            // between them, or centered on A. A placement whose outlines come
                            // closer than the margin is skipped below.
                            var translations = new List<(long x, long y)>()
                            {
                                ( bboxA.Right + m - bboxB.Left, 0 ), // right
                                ( bboxA.Left - m - bboxB.Width - bboxB.Left, 0 ),  // left
                                ( 0, bboxA.Top + m - bboxB.Bottom ),  //top
                                ( 0, bboxA.Bottom - m - bboxB.Height - bboxB.Bottom ), //bottom
                                ( (bboxA.Left + bboxA.Right) / 2 - (bboxB.Left + bboxB.Right) / 2, (bboxA.Top + bboxA.Bottom) / 2 - (bboxB.Top + bboxB.Bottom) / 2 ), // center
                            };
                            foreach ( var t in translations )
                            {
                                Path64 pathB_candidate = GeometryUtils.TranslateScaledPath( pathB_rot, t.x, t.y );
                                // Overlapping outlines can't both be cut, so such a placement is never merged.
                                if ( Clipper.Intersect( new Paths64 { pathA_rot }, Clipper.InflatePaths( new Paths64 { pathB_candidate }, m, JoinType.Miter, EndType.Polygon ), FillRule.NonZero ).Any( p => Math.Abs( Clipper.Area( p ) ) > 0 ) )
                                    continue;
                                BoundingBox combinedBBox = GeometryUtils.GetCombinedBoundingBox( pathA_rot, pathB_candidate );

                                // Check sheet fit: combined bbox must fit within sheet (scale conversions)
                                long sheetWInts = (long)Math.Round( SheetWidth * ScaleFactor );
                                long sheetHInts = (long)Math.Round( SheetHeight * ScaleFactor );
                                if ( combinedBBox.Width > sheetWInts || combinedBBox.Height > sheetHInts )
                                    continue;

                                // Estimate saving from bounding-box areas: sum of single areas vs combined area
                                double areaUnion = (double)(combinedBBox.Width) / ScaleFactor * ((double)(combinedBBox.Height) / ScaleFactor);
                                double areaASum = (double)bboxA.Width / (double)ScaleFactor * ((double)bboxA.Height / (double)ScaleFactor);
                                double areaBSumTrans = (double)bboxB.Width / (double)ScaleFactor * ((double)bboxB.Height / (double)ScaleFactor);
                                double areaSum = areaASum + areaBSumTrans;

                                double savingPotential = areaSum - areaUnion;
                                if ( savingPotential > bestSaving )
                                {
                                    bestSaving = savingPotential;
                                    candidate = new CandidatePlacement()
                                    {
                                        RotationA = ra,
                                        RotationB = rb,
                                        TranslationB = t,
                                        PathArot = pathA_rot,
                                        PathBTranslated = pathB_candidate,
                                        ScaledCombinedBBox = combinedBBox,
                                        EstimatedSaving = savingPotential
                                    };
                                }
                            }
                        }
                    }

                    // if candidate found and meaningful, store to cache
                    if ( candidate != null && candidate.EstimatedSaving > 1e-9 )
                    {
                        pairingPatternCache[key] = candidate;
                    }
                }

                // If candidate exists and saving passes threshold -> merge and mark originals
                if ( candidate != null && candidate.EstimatedSaving > minSavingThreshold )
                {
                    // The pair is checked again under the lock, because another thread may have
                    // paired either panel after the first check.
                    lock ( _mergeLock )
                    {
                        // double-check panels still present and unpaired
                        if ( !panels.ContainsKey( i ) || !panels.ContainsKey( j ) ) return;
                        if ( panels[i].IsPaired || panels[j].IsPaired ) return;

                        // create merged NestingPanel (union)
                        var merged = MergePanels( panels[i], panels[j], candidate );
                        // mark originals as paired
                        panels[i].IsPaired = true;
                        panels[j].IsPaired = true;
                        // give the merged a unique index
                        int idx = int.MinValue + processedPairs.Count;
                        panels[idx] = merged;
                        geometryCache[idx] = ComputeGeometry( merged );
                        processedPairs.Add( (i, j) );
                    }
                }
            } );

            // assemble final list: include merged panels, and singles that were not paired
            var final = new List<NestingPanel>();
            // first add merged ones (detect negative keys used as merged placeholders)
            foreach ( var kv in panels.OrderBy( k => k.Key ) )
            {
                var p = kv.Value;
                // Paired input panels are dropped; merged panels with negative keys are always
                // kept.
                if ( p.IsPaired && kv.Key >= 0 ) continue; // skip original paired entries
                final.Add( p );
            }

            return final;
        }

        #region Helper Structures
        public class PanelGeometry
        {
            public Path64 PathScaled { get; set; }
            public BoundingBox BoundingBox { get; set; }
            public double Area { get; set; }
        }

        public class CandidatePlacement
        {
            public int RotationA;
            public int RotationB;
            public (long, long) TranslationB;
            public BoundingBox ScaledCombinedBBox;
            public Path64 PathArot;
            public Path64 PathBTranslated;
            public double EstimatedSaving;
        }

        public class BoundingBox
        {
            public long Left;
            public long Right;
            public long Top;
            public long Bottom;
            public long Width => Right - Left;
            public long Height => Top - Bottom;
        }
        #endregion

        // ----------------------
        // Merge helper: merges two NestingPanel objects using candidate placement
        // New merged NestingPanel holds OutlinePath = union polygon (scaled ints)
        // and updates PanelWidth/PanelHeight/PositionX/PositionY
        // ----------------------
        private NestingPanel MergePanels( NestingPanel a, NestingPanel b, CandidatePlacement placement )
        {
            // Builds the merged panel from the union of both placed outlines. When a Corel
            // application is set, it also moves and groups the two source shapes in the document.
            var merged = new NestingPanel();
            merged.IsPanelDataLoaded = true;
            merged.PanelName = a.PanelName + "_" + b.PanelName;
            merged.IsPaired = false; // new merged panel considered new
            // The rotations are taken from A whenever A's list is not null, even if it is empty.
            merged.AllowedRotations = a.AllowedRotations ?? b.AllowedRotations;
            merged.CanvasHeight = Math.Max( a.CanvasHeight, b.CanvasHeight );

            // compute union polygon of PathA_rot and PathB_translated
            var pathA = placement.PathArot;
            var pathB = placement.PathBTranslated;

            Paths64 unionPaths = new Paths64();
            try
            {
                var clipResult = new Paths64
                {
                    pathA, pathB
                };
                unionPaths = Clipper.Union(clipResult, FillRule.NonZero);
            }
            catch
            {
                // fallback: combine paths with a zero offset
                ClipperOffset co = new ClipperOffset();
                co.AddPath( pathA, JoinType.Round, EndType.Polygon );
                co.AddPath( pathB, JoinType.Round, EndType.Polygon );
                co.Execute( 0.0, unionPaths );
            }

            // select largest resulting polygon (if multiple)
            Path64 best = unionPaths.Count > 0
                ? unionPaths.OrderByDescending( p => Math.Abs( Clipper.Area( p ) ) ).First()
                : new Path64();

            // save union path (scaled units) as merged.OutlinePath
            merged.OutlinePath = best;

            // compute bounding box of merged best path (scaled ints)
            var bbox = GeometryUtils.GetBoundingBox( best );

            // update width/height in original units (divide by scale)
            merged.PanelWidth = (double)(bbox.Width) / ScaleFactor;
            merged.PanelHeight = (double)(bbox.Height) / ScaleFactor;
            // This value is width plus height, not an area.
            merged.PanelTotalSizeWithMargin = merged.PanelWidth + merged.PanelHeight;
            // determine top-left position in sheet coordinate (we'll place merged at bbox left/top)
            merged.PositionX = ((double)bbox.Left) / ScaleFactor;
            // Y is turned from the path's upward top into a distance measured down from the top of
            // the canvas.
            merged.PositionY = ((merged.CanvasHeight * ScaleFactor) - bbox.Top) / ScaleFactor;
            if ( CorelApp != null )
            {
                try
                {
                    this.CorelApp.ActiveDocument.ClearSelection();

                    // Each shape takes its rotation and is centred on its placed outline's box. As
                    // with the merged position above, a path unit is 1 / ScaleFactor of the page
                    // with Y up, so the centre of a box is its page centre.
                    var boxA = GeometryUtils.GetBoundingBox( pathA );
                    var boxB = GeometryUtils.GetBoundingBox( pathB );
                    a.SourcePanel.Rotate( placement.RotationA );
                    b.SourcePanel.Rotate( placement.RotationB );
                    a.SourcePanel.SetPosition( (boxA.Left + boxA.Right) / 2.0 / ScaleFactor, (boxA.Top + boxA.Bottom) / 2.0 / ScaleFactor );
                    b.SourcePanel.SetPosition( (boxB.Left + boxB.Right) / 2.0 / ScaleFactor, (boxB.Top + boxB.Bottom) / 2.0 / ScaleFactor );

                    a.SourcePanel.AddToSelection();
                    b.SourcePanel.AddToSelection();
                    var group = CorelApp.ActiveDocument.Selection().Group();
                    CorelApp.ActiveDocument.ClearSelection();
                    merged.SourcePanel = group;
                    // When grouping succeeds, the size from the document replaces the size worked
                    // out from the path.
                    merged.PanelWidth = group.SizeWidth;
                    merged.PanelHeight = group.SizeHeight;
                }
                catch { }
            }
            try
            {
                // At the panels' preview scale of 0.1 pixel per scaled unit.
                merged.SourceShapeImageNew = DrawSinglePath64ToImage( best, (int)(bbox.Width / 10), (int)(bbox.Height / 10), ScaleFactor );
            }
            catch
            {
                merged.SourceShapeImageNew = null;
            }
            return merged;
        }
        #region Helpers
        private PanelGeometry ComputeGeometry( NestingPanel p )
        {
            // A panel with no points gets an empty geometry instead of failing.
            var path = p.OutlinePath ?? new Path64();
            return new PanelGeometry()
            {
                PathScaled = new Path64( path ),
                BoundingBox = GeometryUtils.GetBoundingBox( path ),
                Area = GeometryUtils.PolygonArea( path )
            };
        }

        private string NormalizeName( string name )
        {
            if ( string.IsNullOrWhiteSpace( name ) ) return "";
            return name.ToLowerInvariant().Trim();
        }

        private bool IsApproximatelyEqual( double a, double b, double tol = 1e-6 )
        {
            return Math.Abs( a - b ) <= tol;
        }

        /// <summary>
        /// Makes a transparent bitmap of at least 1 by 1 pixel with a black border; the path itself
        /// is not drawn.
        /// </summary>
        private Bitmap DrawSinglePath64ToImage( Path64 pathScaled, int widthPx, int heightPx, long scale )
        {
            // Create a transparent bitmap of the given size with a black border.
            Bitmap bmp = new Bitmap( Math.Max( 1, widthPx ), Math.Max( 1, heightPx ) );

            using ( Graphics g = Graphics.FromImage( bmp ) )
            {
                g.Clear( System.Drawing.Color.Transparent );
                g.DrawRectangle( Pens.Black, 0, 0, bmp.Width - 1, bmp.Height - 1 );
            }
            return bmp;
        }
        #endregion
    }
}
