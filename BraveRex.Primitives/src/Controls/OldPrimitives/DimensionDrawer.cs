/*
 * Lays out dimension annotations. InitializeDimensions first merges equal extension lines. It then
 * repeatedly rearranges connection points and lengthens overlapping segments until a full pass
 * changes nothing. Finally it builds geometries and publishes them as lookups keyed by string.
 * UpdateDimensions reruns that settling loop on the same objects and edits the existing geometries
 * over a duration instead of rebuilding the lookups. Padding, ExPadding and Protuberance are
 * shared settings read by both passes, and InitializeDimensions has to run before UpdateDimensions
 * because the update re-sorts the segment list that initialization creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// Controls the drawing and management of Dimensions.
    /// </summary>
    public class DimensionDrawer
    {
        /// <summary>
        /// Pen used to test dimension segments for overlaps.
        /// </summary>
        private readonly System.Windows.Media.Pen StrokeContainerPen;
        /// <summary>
        /// Cache layer; stores dimension drawing geometries after calculations.
        /// </summary>
        private readonly List<KeyValuePair<string, System.Windows.Media.Geometry>> DimensionDrawingGeometries;
        /// <summary>
        /// Holds <see cref="SerialPrimitives.DimensionSegment"/>s in order of ascending length.
        /// </summary>
        private List<SerialPrimitives.DimensionSegment> DimensionSerialSegments;
        /// <summary>
        /// Necessary for checking for repeated <see cref="ExtensionLine"/>s.
        /// </summary>
        private readonly HashSet<ExtensionLine> ExtensionLines;
        /// <summary>
        /// Determines the clearance that dimension lines should have from their connection points.
        /// </summary>
        private double padding;
        /// <summary>
        /// Determines the extra padding applied to extension line geometries.
        /// </summary>
        private double exPadding;
        /// <summary>
        /// Determines how much <see cref="ExtensionLine"/>s extend past dimension lines.
        /// </summary>
        private double protuberance;
        /// <summary>
        /// Holds the dimensions to be drawn.
        /// </summary>
        private DimensionCollection dimensions;
        /// <summary>
        /// Dimension pathway lookup for components.
        /// </summary>
        private System.Linq.ILookup<string, System.Windows.Media.Geometry> geometries;
        /// <summary>
        /// Dimension label lookup for components.
        /// </summary>
        private System.Linq.ILookup<string, LabelDescription> labels;
        /// <summary>
        /// Clearance passed to every rearrange call and used by the overlap test, where it sets the
        /// pen thickness and the extension steps.
        /// </summary>
        public double Padding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.padding; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.padding = value; }
        }
        /// <summary>
        /// Extra padding handed to the extension line geometry builders in InitializeDimensions and
        /// UpdateDimensions; ScalePadding passes zero instead.
        /// </summary>
        public double ExPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.exPadding; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.exPadding = value; }
        }
        /// <summary>
        /// Distance handed to every geometry builder and editor of both dimensions and extension
        /// lines.
        /// </summary>
        public double Protuberance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.protuberance; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.protuberance = value; }
        }
        public DimensionCollection Dimensions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dimensions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.dimensions = value; }
        }
        /// <summary>
        /// Assigned only at the end of InitializeDimensions from the geometry cache;
        /// UpdateDimensions and Clear leave it as it is.
        /// </summary>
        public System.Linq.ILookup<string, System.Windows.Media.Geometry> Geometries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.geometries; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.geometries = value; }
        }
        public System.Linq.ILookup<string, LabelDescription> Labels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.labels; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.labels = value; }
        }
        /// <summary>
        /// Merges shared <see cref="ExtensionLine"/>s, resolves overlaps and builds the geometry and label lookups for the <see cref="Dimensions"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeDimensions()
        {
            // Shortest segments come first, so when several segments share an equal extension
            // line, the shortest one's instance enters the set and later equal ones are folded
            // into it. Only segments held directly in Dimensions are seen here, not those inside
            // MultiDimension figures.
            foreach (SerialPrimitives.DimensionSegment dimension in Dimensions.OfType<SerialPrimitives.DimensionSegment>().OrderBy(d => d.Vector.LengthSquared))
            {
                // HashSet.Add returns false when an equal line is already held; the connection
                // point is then added to the existing instance and the segment is repointed to it,
                // so one shared line object serves every dimension that uses it.
                if (dimension.ExtensionLine1 != null && !this.ExtensionLines.Add(dimension.ExtensionLine1))
                {
                    ExtensionLine existing = this.ExtensionLines.SingleOrDefault(l => l.Equals(dimension.ExtensionLine1));
                    existing.GetConnectionPoints().Add(dimension.ConnectionPoint1);
                    dimension.ExtensionLine1 = existing;
                }

                if (dimension.ExtensionLine2 != null && !this.ExtensionLines.Add(dimension.ExtensionLine2))
                {
                    ExtensionLine existing = this.ExtensionLines.SingleOrDefault(l => l.Equals(dimension.ExtensionLine2));
                    existing.GetConnectionPoints().Add(dimension.ConnectionPoint2);
                    dimension.ExtensionLine2 = existing;
                }
            }

            // Runs only after all merging, so each line sees every connection point gathered onto
            // it.
            foreach (ExtensionLine line in ExtensionLines)
            {
                line.InitializeConnectionPoints();
            }

            // Flattens plain segments and the segments of MultiDimension figures into the one list
            // the overlap test walks.
            this.DimensionSerialSegments = DimensionDrawer.CreateDimensionSerialSegments(this.Dimensions);
            // The comparison is the squared length difference converted to int, e.g. 9.0 against
            // 25.0 gives -16 so the shorter goes first; Convert.ToInt32 rounds, so differences
            // under half a unit compare as equal.
            DimensionSerialSegments.Sort((dimA, dimB) => Convert.ToInt32(dimA.Vector.LengthSquared - dimB.Vector.LengthSquared));
            bool result = true;
            // Settling loop: each flagged step reports whether it moved something, and the loop
            // repeats until one whole pass over lines, dimensions and overlaps returns false from
            // all of them.
            while (result)
            {
                result = false;
                // Within each pass, lines with the most connection points are rearranged first.
                foreach (ExtensionLine line in this.ExtensionLines.OrderByDescending(l => l.GetConnectionPoints().Count))
                {
                    result |= line.RearrangeConnectionPoints(padding);
                }

                foreach (DimensionBase dimension in Dimensions)
                {
                    result |= dimension.RearrangeConnectionPoints(padding);
                }

                result |= this.ExtendOverlappingSegments(DimensionSerialSegments);
            }

            foreach (var d in this.Dimensions)
            {
                // Geometries are built only once positions have settled.
                d.InitializeGeometries(protuberance);
            }

            foreach (DimensionBase lineDimension in Dimensions)
            {
                // Entries are appended on top of whatever the cache already holds; only Clear
                // empties it.
                foreach (var kvp in lineDimension.Geometries.Select(kvp => kvp).ToList())
                {
                    this.DimensionDrawingGeometries.Add(kvp);
                }
            }

            foreach (ExtensionLine line in ExtensionLines)
            {
                line.InitializeGeometries(protuberance, exPadding);
            }

            // Extension line entries land after all dimension entries in the cache.
            foreach (ExtensionLine line in ExtensionLines)
            {
                line.Geometries.ForEach(kvp => this.DimensionDrawingGeometries.Add(kvp));
            }

            // Both lookups group by the string key, so one key can map to several geometries or
            // labels.
            this.Geometries = StringGeometryListExtensions.GetGeometriesLookup(this.DimensionDrawingGeometries);
            this.Labels = OldStringGeometryListExtensions.GetLabelsLookup(this.Dimensions.SelectMany(d => d.Labels).ToList());
        }
        /// <summary>
        /// Rearranges the <see cref="Dimensions"/> and animates their geometries over the given duration.
        /// </summary>
        /// <param name="duration"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDimensions(Duration duration)
        {
            foreach (ExtensionLine line in this.ExtensionLines)
            {
                line.UpdateConnectionPoints();
            }

            // Reuses the list built by InitializeDimensions; without that call this field is null.
            this.DimensionSerialSegments.Sort((dimA, dimB) => Convert.ToInt32(dimA.Vector.LengthSquared - dimB.Vector.LengthSquared));
            bool result = true;
            while (result)
            {
                result = false;
                foreach (ExtensionLine line in this.ExtensionLines.OrderByDescending(l => l.GetConnectionPoints().Count))
                {
                    result |= line.RearrangeConnectionPoints(padding);
                }

                // Direct dimensions are arranged in every pass, but this call returns no flag, so
                // it never by itself makes the loop repeat.
                foreach (DirectDimension dimension in this.Dimensions.OfType<DirectDimension>())
                {
                    dimension.ArrangeConnectionPoints();
                }

                foreach (DimensionBase dimension in this.Dimensions)
                {
                    result |= dimension.RearrangeConnectionPoints(padding);
                }

                result |= this.ExtendOverlappingSegments(DimensionSerialSegments);
            }

            foreach (DimensionBase dimension in this.Dimensions)
            {
                // EditGeometries is called with the duration instead of InitializeGeometries, and
                // the Geometries and Labels lookups are not regenerated.
                dimension.EditGeometries(duration, protuberance);
            }

            foreach (ExtensionLine line in this.ExtensionLines)
            {
                line.EditGeometries(duration, protuberance, exPadding);
            }
        }
        /// <summary>
        /// Creates a serial list of all the dimension segments in the collection.
        /// </summary>
        /// <param name="dimensions"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SerialPrimitives.DimensionSegment> CreateDimensionSerialSegments(DimensionCollection dimensions)
        {
            // Count is only a starting capacity, since multi dimensions can add more entries than
            // there are dimensions; types that are neither segments nor multi dimensions
            // contribute nothing.
            List<SerialPrimitives.DimensionSegment> result = new List<SerialPrimitives.DimensionSegment>(dimensions.Count);
            foreach (DimensionBase dimension in dimensions)
            {
                if (dimension is SerialPrimitives.DimensionSegment)
                {
                    result.Add(dimension as SerialPrimitives.DimensionSegment);
                }
                else if (dimension is MultiDimension)
                {
                    foreach (DimensionFigure fig in (dimension as MultiDimension).Figures)
                    {
                        result.AddRange(fig.Segments);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Detects overlaps between various dimensions and extends dimensions that are rendered behind another so as to promote better visibility.
        /// </summary>
        /// <param name="dimensionSegments"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ExtendOverlappingSegments(List<SerialPrimitives.DimensionSegment> dimensionSegments)
        {
            // A stroke a little wider than the padding: with padding 10 the pen is 11 thick, so a
            // geometry within 5.5 units of a segment's path registers against it.
            this.StrokeContainerPen.Thickness = padding * 1.1;
            bool result = false;
            // Each segment is tested against every segment before it in the sorted order, and only
            // the later segment of a pair is extended.
            for (int i = 1; i < dimensionSegments.Count; i++)
            {
                SerialPrimitives.DimensionSegment segment = dimensionSegments[i];
                for (int j = 0; j < i; j++)
                {
                    // Test for overlaps
                    var test = segment.Geometry.StrokeContainsWithDetail(this.StrokeContainerPen, dimensionSegments[j].Geometry);
                    // A segment whose stroke fully contains the other geometry is extended by the
                    // full padding, one that merely intersects by half; any other outcome leaves
                    // it alone. Extensions add up across pairs: with padding 10, a segment fully
                    // containing two earlier segments is extended twice by 10 in one call.
                    switch (test)
                    {
                        case System.Windows.Media.IntersectionDetail.FullyContains:
                            DimensionTools.SegmentExtensions.Extend(segment, padding);
                            result = true;
                            break;
                        case System.Windows.Media.IntersectionDetail.Intersects:
                            DimensionTools.SegmentExtensions.Extend(segment, padding / 2);
                            result = true;
                            break;
                    }
                }
            }

            // True when any segment was extended, which makes the callers' settling loops run
            // another pass.
            return result;
        }
        /// <summary>
        /// Rearranges lines with a scaled padding without storing it, so Padding is unchanged, and
        /// ignores their results. It then edits geometries with a default duration. Unlike
        /// UpdateDimensions it skips the settling loop, the dimension rearrangement and the overlap
        /// test, and extension lines get zero extra padding rather than ExPadding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScalePadding(double scale)
        {
            foreach (var line in this.ExtensionLines)
            {
                line.RearrangeConnectionPoints(this.Padding * scale);
            }

            foreach (DimensionBase dimension in this.Dimensions)
            {
                dimension.EditGeometries(default(Duration), this.Protuberance);
            }

            foreach (var line in this.ExtensionLines)
            {
                line.EditGeometries(default(Duration), this.Protuberance, 0.0);
            }
        }
        /// <summary>
        /// Clears the <see cref="Dimensions"/> and <see cref="ExtensionLines"/> collections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // Geometries, Labels and the serial segment list keep their previous contents;
            // InitializeDimensions has to run again to rebuild them.
            this.Dimensions.Clear();
            this.DimensionDrawingGeometries.Clear();
            this.ExtensionLines.Clear();
        }
    }
}
