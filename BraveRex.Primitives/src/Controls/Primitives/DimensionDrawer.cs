/*
 * Lays out a set of dimension annotations and their extension lines, then builds the geometries
 * used to draw them. Each dimension added to Dimensions takes on the drawer's animation duration
 * and easing. Initialize merges equal extension lines into one instance, runs a repeated layout
 * loop, and gathers the geometries and labels into string-keyed lookups. UpdateLayout reruns the
 * loop on the state that Initialize built and edits the geometries in place, or falls back to
 * Initialize. The segments list and the extensionLines set are filled only by Initialize and are
 * then reused by UpdateLayout and ScalePadding.
 */
namespace BraveRex.Controls.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using BraveRex.Extensions;
    using BraveRex.Controls.Helper;

    public class DimensionDrawer
    {
        /// <summary>
        /// Caps the passes of the layout loop, so it ends even if some step reports a change on
        /// every pass.
        /// </summary>
        private const int MaxLayoutIterations = 32;

        /// <summary>
        /// This pen is only used for hit testing in ResolveSegmentOverlaps, which sets its
        /// thickness from Padding on each call.
        /// </summary>
        private readonly Pen overlapPen = new Pen
        {
            Brush = Brushes.Transparent,
            StartLineCap = PenLineCap.Flat,
            EndLineCap = PenLineCap.Flat
        };

        /// <summary>
        /// Key and geometry pairs, cleared and rebuilt by each Initialize call before being turned
        /// into the Geometries lookup.
        /// </summary>
        private readonly List<KeyValuePair<string, Geometry>> geometryList = new List<KeyValuePair<string, Geometry>>();
        /// <summary>
        /// Holds every segment, including those inside MultiDimension figures, sorted by length. It
        /// is kept between calls so UpdateLayout can re-sort and reuse it without collecting it
        /// again.
        /// </summary>
        private List<IDimensionSegment> segments = new List<IDimensionSegment>(0);
        /// <summary>
        /// Distinct extension lines as judged by ExtensionLine equality, so segments whose lines
        /// are equal end up sharing one instance.
        /// </summary>
        private readonly HashSet<ExtensionLine> extensionLines = new HashSet<ExtensionLine>();
        private bool needToInitializeDimensions = true;
        private Duration animationDuration;
        private IEasingFunction animationEasingFunction;

        /// <summary>
        /// This event called after Initialize() method.
        /// Use it to resolve dependences between dimensions and other shapes.
        /// </summary>
        public event EventHandler Initialized;

        protected virtual void OnInitialized()
        {
            var handler = Initialized;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        /// <summary>
        /// Enables the Initialize() method. Setting it to true initializes the dimensions.
        /// </summary>
        public bool isNeedToInitializeDimensions
        {
            get
            {
                return needToInitializeDimensions;
            }

            // Setting true runs Initialize at once. While the flag is false, Initialize returns
            // without doing anything.
            set
            {
                needToInitializeDimensions = value;
                if (needToInitializeDimensions)
                {
                    Initialize();
                }
            }
        }

        /// <summary>
        /// Padding, or distance between measured segment and dimension line.
        /// </summary>
        public double Padding { get; set; }

        /// <summary>
        /// Expadding, or extension line length over the dimension line.
        /// </summary>
        public double ExPadding { get; set; }

        /// <summary>
        /// Protuberance, or length of horizontal part of measure line outgoing beyond the measurable segment.
        /// </summary>
        public double Protuberance { get; set; }

        /// <summary>
        /// The Duration value of animation.
        /// </summary>
        public Duration Duration
        {
            get
            {
                return animationDuration;
            }

            // Pushes the value to dimensions and lines that already exist. Dimensions added later
            // receive it through OnDimensionsChanged.
            set
            {
                animationDuration = value;
                foreach (var dimension in Dimensions)
                {
                    dimension.Duration = value;
                }
                foreach (var line in extensionLines)
                {
                    line.SetDuration(value);
                }
            }
        }

        /// <summary>
        /// The easing function of animation.
        /// </summary>
        public IEasingFunction EasingFunction
        {
            get
            {
                return animationEasingFunction;
            }

            set
            {
                animationEasingFunction = value;
                foreach (var dimension in Dimensions)
                {
                    dimension.EasingFunction = value;
                }
                foreach (var line in extensionLines)
                {
                    line.SetEasingFunction(value);
                }
            }
        }

        /// <summary>
        /// All dimensions to draw.
        /// </summary>
        public ObservableDimensionCollection Dimensions
        {
            get; private set;
        }

        /// <summary>
        /// Geometries to draw, grouped by key.
        /// </summary>
        public ILookup<string, Geometry> Geometries { get; private set; }

        /// <summary>
        /// Labels of all dimensions, grouped by key.
        /// </summary>
        public ILookup<string, ILabel> Labels { get; private set; }

        /// <summary>
        /// Initialize DimensionDrawer object.
        /// </summary>
        /// <param name="duration">need to define animation duration</param>
        /// <param name="easingFunction">need to define animation easing function</param>
        public DimensionDrawer(Duration duration = default(Duration), IEasingFunction easingFunction = null)
        {
            // The collection is created and subscribed before Duration and EasingFunction are
            // assigned, because both setters iterate over Dimensions.
            Dimensions = new ObservableDimensionCollection();
            Dimensions.CollectionChanged += new NotifyCollectionChangedEventHandler(OnDimensionsChanged);
            Duration = duration;
            EasingFunction = easingFunction;
        }

        /// <summary>
        /// Only Add notifications matter here. If an Add arrives with no NewItems, the settings are
        /// reapplied to the whole collection instead.
        /// </summary>
        private void OnDimensionsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Add)
            {
                return;
            }

            if (e.NewItems == null)
            {
                ApplyAnimation(Dimensions);
            }
            else
            {
                ApplyAnimation(e.NewItems.OfType<DimensionBase>());
            }
        }

        /// <summary>
        /// Copies the drawer's duration and easing to each dimension and, for segment dimensions,
        /// to both of their extension lines.
        /// </summary>
        private void ApplyAnimation(IEnumerable<DimensionBase> dimensions)
        {
            foreach (var dimension in dimensions)
            {
                dimension.Duration = Duration;
                dimension.EasingFunction = EasingFunction;
                var segment = dimension as IDimensionSegment;
                if (segment != null)
                {
                    var line = segment.ExtensionLine1;
                    if (line != null)
                    {
                        line.SetDuration(Duration);
                        line.SetEasingFunction(EasingFunction);
                    }
                    line = segment.ExtensionLine2;
                    if (line != null)
                    {
                        line.SetDuration(Duration);
                        line.SetEasingFunction(EasingFunction);
                    }
                }
            }
        }

        /// <summary>
        /// Initialize dimensions, geometries and labels for use.
        /// </summary>
        public void Initialize()
        {
            if (!isNeedToInitializeDimensions)
            {
                return;
            }

            // Both collections are rebuilt from scratch, so geometries from a previous call do not
            // build up.
            geometryList.Clear();
            extensionLines.Clear();

            // Ordering by squared length means shorter segments register their extension lines
            // first. When a later segment's line equals one already in the set, Add returns false.
            // The stored line then takes that segment's connection point and replaces the
            // segment's own line.
            var orderedSegments = Dimensions.OfType<IDimensionSegment>().OrderBy(segment => segment.Vector.LengthSquared);
            foreach (var segment in orderedSegments)
            {
                segment.InitializeDimensionSegment();
                if (segment.ExtensionLine1 != null && !extensionLines.Add(segment.ExtensionLine1))
                {
                    // Looks up the stored instance that is equal to the new line, so the shared
                    // object is the one kept.
                    var existing = extensionLines.SingleOrDefault(line => line.Equals(segment.ExtensionLine1));
                    existing.GetConnectionPoints().Add(segment.ConnectionPoint1);
                    segment.ExtensionLine1 = existing;
                }
                if (segment.ExtensionLine2 != null && !extensionLines.Add(segment.ExtensionLine2))
                {
                    var existing = extensionLines.SingleOrDefault(line => line.Equals(segment.ExtensionLine2));
                    existing.GetConnectionPoints().Add(segment.ConnectionPoint2);
                    segment.ExtensionLine2 = existing;
                }
            }

            // Each distinct line is prepared once, after all of its connection points have been
            // merged in.
            foreach (var line in extensionLines)
            {
                line.PrepareLayout();
            }

            // Sorting shortest first sets the order ResolveSegmentOverlaps relies on, where a
            // segment is only moved away from the shorter ones before it.
            segments = CollectSegments(Dimensions);
            segments.Sort(CompareSegmentLengths);

            var changed = true;
            var iteration = 0;
            // Each pass rearranges the lines (those with the most connection points first), then
            // the connection points, collisions and segment overlaps. The loop repeats while any
            // step reports a change. If overlaps keep shifting, it stops after 32 passes with the
            // positions from the last pass.
            while (changed && iteration < MaxLayoutIterations)
            {
                changed = false;
                foreach (var line in extensionLines.OrderByDescending(line => line.GetConnectionPoints().Count))
                {
                    changed |= line.Rearrange(Padding);
                }
                foreach (var dimension in Dimensions)
                {
                    changed |= dimension.RearrangeConnectionPoints(Padding, Protuberance);
                }
                foreach (var dimension in Dimensions)
                {
                    changed |= dimension.ResolveCollisions(Padding);
                }
                changed |= ResolveSegmentOverlaps(segments);
                iteration++;
            }

            // Geometries are built only after the layout loop ends: dimensions first, then
            // extension lines, all added to one list.
            foreach (var dimension in Dimensions)
            {
                dimension.InitializeGeometries(Protuberance, Padding);
            }
            foreach (var dimension in Dimensions)
            {
                geometryList.AddRange(dimension.Geometries);
            }
            foreach (var line in extensionLines)
            {
                line.InitializeGeometries(Protuberance, ExPadding);
            }
            foreach (var line in extensionLines)
            {
                foreach (var pair in line.GetGeometries())
                {
                    geometryList.Add(pair);
                }
            }

            Geometries = geometryList.GetGeometriesLookup();
            // Labels from every dimension are flattened into a single list before being grouped
            // into the lookup.
            Labels = Dimensions.SelectMany(dimension => dimension.Labels).ToList().GetLabelsLookup();
            // Raised last, so handlers see the finished geometries and labels.
            OnInitialized();
        }

        /// <summary>
        /// Unlike Initialize, this calls ResetLayout instead of PrepareLayout and does not collect
        /// segments again. It also arranges DirectDimension connection points on every pass, and it
        /// edits the existing geometries rather than rebuilding them. ProhibitAnibation is passed
        /// on to each dimension's EditGeometries.
        /// </summary>
        public void UpdateLayout(bool ProhibitAnibation = false)
        {
            // If any dimension is not initialized, such as one just added, a full Initialize runs
            // instead and the incremental path is skipped.
            if (Dimensions.Any(dimension => !dimension.IsInitialized))
            {
                Initialize();
                return;
            }

            foreach (var line in extensionLines)
            {
                line.ResetLayout();
            }

            // Segment lengths may have changed since the last call, so the list is re-sorted to
            // keep the shortest-first order.
            segments.Sort(CompareSegmentLengths);

            var changed = true;
            var iteration = 0;
            while (changed && iteration < MaxLayoutIterations)
            {
                changed = false;
                foreach (var line in extensionLines.OrderByDescending(line => line.GetConnectionPoints().Count))
                {
                    changed |= line.Rearrange(Padding);
                }
                foreach (var dimension in Dimensions.OfType<DirectDimension>())
                {
                    dimension.ArrangeConnectionPoints();
                }
                foreach (var dimension in Dimensions)
                {
                    changed |= dimension.RearrangeConnectionPoints(Padding, Protuberance);
                }
                foreach (var dimension in Dimensions)
                {
                    changed |= dimension.ResolveCollisions(Padding);
                }
                changed |= ResolveSegmentOverlaps(segments);
                iteration++;
            }

            foreach (var dimension in Dimensions)
            {
                dimension.EditGeometries(Protuberance, Padding, ProhibitAnibation);
            }
            foreach (var line in extensionLines)
            {
                line.EditGeometries(Protuberance, ExPadding);
            }
        }

        /// <summary>
        /// Flattens dimensions into segments. A MultiDimension contributes the segments of each of
        /// its figures. Dimensions that are neither kind contribute nothing.
        /// </summary>
        private static List<IDimensionSegment> CollectSegments(ISet<DimensionBase> dimensions)
        {
            var result = new List<IDimensionSegment>(dimensions.Count);
            foreach (var dimension in dimensions)
            {
                if (dimension is IDimensionSegment)
                {
                    result.Add(dimension as IDimensionSegment);
                }
                else if (dimension is MultiDimension)
                {
                    foreach (DimensionFigure figure in (dimension as MultiDimension).Figures)
                    {
                        result.AddRange(figure.Segments);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Compares each segment with every earlier, shorter segment, using a stroke 1.1 times
        /// Padding. On full containment the later segment is offset by Padding, and on a plain
        /// intersection by half of it. For example, with Padding 10 the pen is 11 wide, and the
        /// offsets are 10 and 5. A segment can be offset several times in one pass, once for each
        /// earlier segment it hits.
        /// </summary>
        private bool ResolveSegmentOverlaps(List<IDimensionSegment> dimensionSegments)
        {
            overlapPen.Thickness = Padding * 1.1;
            var changed = false;
            for (int i = 1; i < dimensionSegments.Count; i++)
            {
                var segment = dimensionSegments[i];
                for (int j = 0; j < i; j++)
                {
                    switch (segment.Geometry.StrokeContainsWithDetail(overlapPen, dimensionSegments[j].Geometry))
                    {
                        case IntersectionDetail.FullyContains:
                            segment.Offset(Padding);
                            changed = true;
                            break;
                        case IntersectionDetail.Intersects:
                            segment.Offset(Padding / 2d);
                            changed = true;
                            break;
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Lines are rearranged once with the scaled padding and without the layout loop.
        /// Dimensions are then edited with the unscaled Padding and with animation prohibited
        /// (true), followed by the lines.
        /// </summary>
        public void ScalePadding(double scale)
        {
            foreach (var line in extensionLines)
            {
                line.Rearrange(Padding * scale);
            }
            foreach (var dimension in Dimensions)
            {
                dimension.EditGeometries(Protuberance, Padding, true);
            }
            foreach (var line in extensionLines)
            {
                line.EditGeometries(Protuberance, ExPadding);
            }
        }

        /// <summary>
        /// Compares by the difference of squared lengths, rounded by Convert.ToInt32. For lengths 3
        /// and 4 the result is 9 - 16 = -7, so the first sorts earlier. Differences whose magnitude
        /// is below 0.5 round to 0 and compare as equal, and a difference outside the int range
        /// throws OverflowException.
        /// </summary>
        private static int CompareSegmentLengths(IDimensionSegment first, IDimensionSegment second)
        {
            return Convert.ToInt32(first.Vector.LengthSquared - second.Vector.LengthSquared);
        }
    }
}
