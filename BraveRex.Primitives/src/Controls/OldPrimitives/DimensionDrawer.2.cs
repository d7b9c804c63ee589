/*
 * Lays out a set of dimension annotations and the extension lines they share, then builds keyed
 * geometry and label lookups for drawing them. InitializeDimensions merges equal extension lines
 * so that segments share one instance, repeats connection-point rearrangement and overlap shifting
 * until a pass changes nothing, and then creates the geometries. UpdateDimensions reruns that
 * settle loop on the stored extension lines and segment list and edits the existing geometries
 * over a duration, so it depends on InitializeDimensions having run first. Clear empties the
 * scratch list, dimensions and extension lines, but not the segment list or the lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives {
    public class DimensionDrawer {
        /// <summary>
        /// Transparent, flat-capped pen used only as the stroke in overlap tests; its thickness is
        /// reset on every ShiftSegmentsWithOverlaps call.
        /// </summary>
        readonly Pen _selectionPen;
        /// <summary>
        /// Collects every key/geometry pair before it becomes Geometries; only Clear empties it, so
        /// a second InitializeDimensions without Clear appends the same pairs again.
        /// </summary>
        readonly List<KeyValuePair<string, Geometry>> _temp;
        private List<IDimensionSegment> _dimensionSegments;
        /// <summary>
        /// Relies on ExtensionLine equality so that equal lines from different segments collapse
        /// into one stored entry.
        /// </summary>
        private readonly HashSet<ExtensionLine> _extensionLines;
        private double _padding;
        private double _exPadding;
        private double _protuberance;
        private DimensionCollection _dimensions;
        private ILookup<string, Geometry> _geometries;
        private ILookup<string, LabelDescription> _labels;

        public double Padding {
            get { return _padding; }
            set { _padding = value; }
        }

        public double ExPadding {
            get { return _exPadding; }
            set { _exPadding = value; }
        }

        public double Protuberance {
            get { return _protuberance; }
            set { _protuberance = value; }
        }

        public DimensionCollection Dimensions {
            get { return _dimensions; }
            private set { _dimensions = value; }
        }

        public ILookup<string, Geometry> Geometries {
            get { return _geometries; }
            private set { _geometries = value; }
        }

        public ILookup<string, LabelDescription> Labels {
            get { return _labels; }
            private set { _labels = value; }
        }

        public DimensionDrawer() {
            _selectionPen = new Pen {
                Brush = Brushes.Transparent,
                StartLineCap = PenLineCap.Flat,
                EndLineCap = PenLineCap.Flat
            };
            _temp = new List<KeyValuePair<string, Geometry>>();
            Dimensions = new DimensionCollection();
            _extensionLines = new HashSet<ExtensionLine>();
            _dimensionSegments = new List<IDimensionSegment>(0);
        }

        public void InitializeDimensions() {
            // Shortest segments come first, so the instance kept for a shared line is the one from
            // the shortest segment that uses it.
            foreach (var dimension in Dimensions.OfType<IDimensionSegment>().OrderBy(e => e.Vector.LengthSquared)) {
                var segment = dimension;
                if (segment.ExtensionLine1 != null) {
                    // Add returns false when an equal line is already stored; the stored instance
                    // then takes this segment's connection point, and the segment is repointed at
                    // it so both segments move together.
                    if (!_extensionLines.Add(segment.ExtensionLine1)) {
                        var line1 = _extensionLines.SingleOrDefault(e => e.Equals(segment.ExtensionLine1));
                        line1.ConnectionPoints.Add(segment.ConnectionPoint1);
                        segment.ExtensionLine1 = line1;
                    }
                }

                if (segment.ExtensionLine2 != null) {
                    if (!_extensionLines.Add(segment.ExtensionLine2)) {
                        var line2 = _extensionLines.SingleOrDefault(e => e.Equals(segment.ExtensionLine2));
                        line2.ConnectionPoints.Add(segment.ConnectionPoint2);
                        segment.ExtensionLine2 = line2;
                    }
                }
            }

            foreach (var extensionLine in _extensionLines) {
                extensionLine.InitializeConnectionPoints();
            }

            _dimensionSegments = GetDimensionSegments(Dimensions);
            // The difference of squared lengths is rounded to an int, so near-equal lengths
            // compare as equal; for example, 10.4 against 10 gives 0.4, which rounds to 0.
            _dimensionSegments.Sort((e, o) => Convert.ToInt32(e.Vector.LengthSquared - o.Vector.LengthSquared));

            // Every step reports whether it moved anything, and the loop ends only after a full
            // pass in which nothing moved.
            var rearranged = true;
            while (rearranged) {
                rearranged = false;
                // Lines with the most connection points are rearranged first in each pass.
                foreach (var extensionLine in _extensionLines.OrderByDescending(e => e.ConnectionPoints.Count)) {
                    rearranged |= extensionLine.RearrangeConnectionPoints(Padding);
                }

                foreach (var dimension in Dimensions) {
                    rearranged |= dimension.RearrangeConnectionPoints(Padding);
                }

                rearranged |= ShiftSegmentsWithOverlaps(_dimensionSegments);
            }

            // Geometries are built only once the layout has settled.
            foreach (var dimension in Dimensions) {
                dimension.InitializeGeometries(Protuberance);
            }

            foreach (var dimension in Dimensions) {
                dimension.Geometries.ForEach(kvp => _temp.Add(kvp));
            }

            foreach (var extensionLine in _extensionLines) {
                extensionLine.InitializeGeometries(Protuberance, ExPadding);
            }

            foreach (var extensionLine in _extensionLines) {
                extensionLine.Geometries.ForEach(kvp => _temp.Add(kvp));
            }

            // Lookups group geometries and labels by their string key.
            Geometries = _temp.GetGeometriesLookup();
            Labels = Dimensions
                    .SelectMany(e => e.Labels)
                    .ToList()
                    .GetLabelsLookup();
        }

        /// <summary>
        /// Uses the merged lines and the segment list that InitializeDimensions filled; before that
        /// call both are empty and only the per-dimension loops do any work.
        /// </summary>
        public void UpdateDimensions(Duration duration) {
            foreach (var extensionLine in _extensionLines) {
                extensionLine.UpdateConnectionPoints();
            }

            _dimensionSegments.Sort((e, o) => Convert.ToInt32(e.Vector.LengthSquared - o.Vector.LengthSquared));

            var dimensionsRearranged = true;
            while (dimensionsRearranged) {
                dimensionsRearranged = false;

                foreach (var extensionLine in _extensionLines.OrderByDescending(e => e.ConnectionPoints.Count)) {
                    dimensionsRearranged |= extensionLine.RearrangeConnectionPoints(Padding);
                }

                // Direct dimensions re-place their connection points at the start of every pass,
                // before the general rearrangement.
                foreach (var dimensionSegment in Dimensions.OfType<DirectDimension>()) {
                    dimensionSegment.ArrangeConnectionPoints();
                }

                foreach (var dimension in Dimensions) {
                    dimensionsRearranged |= dimension.RearrangeConnectionPoints(Padding);
                }

                dimensionsRearranged |= ShiftSegmentsWithOverlaps(_dimensionSegments);
            }

            foreach (var dimension in Dimensions) {
                dimension.EditGeometries(duration, Protuberance);
            }

            foreach (var extensionLine in _extensionLines) {
                extensionLine.EditGeometries(duration, Protuberance, ExPadding);
            }
        }

        /// <summary>
        /// Flattens the dimensions into segments: plain segments are taken as they are,
        /// multi-dimensions add each figure's segments, and any other kind is skipped.
        /// </summary>
        private static List<IDimensionSegment> GetDimensionSegments(DimensionCollection dimensions) {
            var dimensionSegments = new List<IDimensionSegment>(dimensions.Count);
            foreach (var dimension in dimensions) {
                if (dimension is IDimensionSegment) {
                    dimensionSegments.Add(dimension as IDimensionSegment);
                    continue;
                }

                var multiDimension = dimension as MultiDimension;
                if (multiDimension != null) {
                    foreach (var figure in multiDimension.Figures) {
                        dimensionSegments.AddRange(figure.Segments);
                    }
                }
            }

            return dimensionSegments;
        }

        /// <summary>
        /// Checks each segment against every earlier one in list order, so in the ascending-length
        /// list the longer member of a pair is the one moved. A segment can move several times in
        /// one call. With Padding 10, the pen is 11 wide, containment moves a segment by 10 and a
        /// partial intersection by 5.
        /// </summary>
        private bool ShiftSegmentsWithOverlaps(List<IDimensionSegment> dimensionSegments) {
            _selectionPen.Thickness = Padding * 1.1;
            var countChanged = false;
            for (var i = 1; i < dimensionSegments.Count; i++) {
                var dimensionSegment = dimensionSegments[i];
                for (var j = 0; j < i; j++) {
                    switch (dimensionSegment.Geometry.StrokeContainsWithDetail(_selectionPen, dimensionSegments[j].Geometry)) {
                        case IntersectionDetail.FullyContains:
                            dimensionSegment.MoveBy(Padding);
                            countChanged = true;
                            break;
                        case IntersectionDetail.Intersects:
                            dimensionSegment.MoveBy(Padding / 2);
                            countChanged = true;
                            break;
                    }
                }
            }

            return countChanged;
        }

        /// <summary>
        /// Applies the scaled padding to the extension lines without storing it, so Padding itself
        /// is unchanged. It then redraws the geometries with a default Duration and zero extension
        /// padding.
        /// </summary>
        public void ScalePadding(double scale) {
            foreach (var extensionLine in _extensionLines) {
                extensionLine.RearrangeConnectionPoints(Padding * scale);
            }

            foreach (var dimension in Dimensions) {
                dimension.EditGeometries(new Duration(), Protuberance);
            }

            foreach (var extensionLine in _extensionLines) {
                extensionLine.EditGeometries(new Duration(), Protuberance, 0);
            }
        }

        /// <summary>
        /// The segment list, Geometries and Labels keep their old contents until the next
        /// InitializeDimensions.
        /// </summary>
        public void Clear() {
            _temp.Clear();
            Dimensions.Clear();
            _extensionLines.Clear();
        }
    }
}
