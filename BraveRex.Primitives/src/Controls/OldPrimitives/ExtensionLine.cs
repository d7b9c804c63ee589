/*
 * Models an extension line as a chain of straight segments. The chain starts at a pin point, runs
 * through an ordered set of connection points, and ends in a short stub that reaches past the last
 * point along a fixed direction. InitializeConnectionPoints joins loose ends, while
 * UpdateConnectionPoints and RearrangeConnectionPoints place the points at padding steps along the
 * direction. InitializeGeometries builds one LineGeometry per segment plus the stub, and
 * EditGeometries animates those same objects to new positions. Each segment is also listed under
 * the names of the elements its end point joins, so every segment touching one element can be
 * collected by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// Equality and hashing use only the pin point and the direction; the connection points and
    /// geometries play no part.
    /// </summary>
    public class ExtensionLine : IEquatable<ExtensionLine>
    {
        /// <summary>
        /// The stub from the last connection point to protuberance further along Direction;
        /// InitializeGeometries creates it and EditGeometries moves it.
        /// </summary>
        private LineGeometry _dimensionLine;

        /// <summary>
        /// Ordered by VectorPairComparer; that order decides which point follows which in the
        /// chain, and which segment gets shifted by exPadding.
        /// </summary>
        private SortedSet<ConnectionPoint> _panels;
        /// <summary>
        /// Maps each connection point to the segment that ends at it, so EditGeometries can move
        /// the existing LineGeometry objects instead of creating new ones.
        /// </summary>
        private Dictionary<ConnectionPoint, LineGeometry> _connectionLines;


        /// <summary>
        /// Spacing between consecutive points. When UseCustomPadding is false, each
        /// RearrangeConnectionPoints call overwrites it; otherwise it is added to the padding
        /// passed there.
        /// </summary>
        public double padding { get; set; }

        public bool UseCustomPadding { get; set; }

        /// <summary>
        /// Pairs of element name and shape. A segment appears once for each named neighbour of its
        /// end point, so names repeat.
        /// </summary>
        public List<KeyValuePair<string, Geometry>> Geometries { get; private set; }
        public List<KeyValuePair<string, LineGeometry>> Labels { get; protected set; }


        public Dictionary<string, GeometryDrawing> ConnectionLines { get; set; }

        
        internal SortedSet<ConnectionPoint> ConnectionPoints
        {
            get { return _panels; }

            private set { _panels = value; }
        }

        internal Dictionary<ConnectionPoint, LineGeometry> ConnectionGeometries
        {
            get { return _connectionLines; }

            set { _connectionLines = value; }
        }

        public PinPoint PinPoint { get; private set; }

        public Vector Direction { get; private set; }

        public Geometry Geometry { get; private set; }


        /// <summary>
        /// A padding of 0 means no custom padding, and the line then takes its spacing from
        /// RearrangeConnectionPoints.
        /// </summary>
        public ExtensionLine(PinPoint pinPoint, Vector direction, double padding = 0)
        {
            PinPoint = pinPoint;
            Direction = direction;

            ConnectionPoints = new SortedSet<ConnectionPoint>(new VectorPairComparer());
            ConnectionLines = new Dictionary<string, GeometryDrawing>();
            ConnectionGeometries = new Dictionary<ConnectionPoint, LineGeometry>();
            Geometries = new List<KeyValuePair<string, Geometry>>(1);

            if (padding == 0) {
                UseCustomPadding = false;
            }
            else
            {
                UseCustomPadding = true;
                this.padding = padding;
            }
        }


        public void InitializeGeometries(double protuberance, double exPadding = 0)
        {
            Point start = PinPoint.Point;

            // Cleared because Add throws on a duplicate key when this runs again, and so that old
            // shapes do not pile up.
            ConnectionGeometries.Clear();
            Geometries.Clear();

            var panels = ConnectionPoints.ToList();

            for (int i = 0; i < panels.Count; i++)
            {
                var element = panels[i];

                // Called before element.Point and element.Geometry are read below.
                element.Initialize(protuberance);

                // The segment runs from start, which is the pin for the first point and the
                // previous point after that.
                var connectionLine = new LineGeometry(start, element.Point);
                ConnectionGeometries.Add(element, connectionLine);

                if (element.PrecedingElement != null)
                {
                    // Added under both neighbour names, so a lookup for either element yields this
                    // segment and the point's own shape.
                    Geometries.Add(new KeyValuePair<string, Geometry>(element.PrecedingElement.Name, connectionLine));
                    Geometries.Add(new KeyValuePair<string, Geometry>(element.PrecedingElement.Name, element.Geometry));
                }

                if (element.FollowingElement != null)
                {
                    Geometries.Add(new KeyValuePair<string, Geometry>(element.FollowingElement.Name, connectionLine));
                    Geometries.Add(new KeyValuePair<string, Geometry>(element.FollowingElement.Name, element.Geometry));
                }

                start = element.Point;
            }

            // Throws if ConnectionPoints is empty. Only the first line is shifted, so it starts exPadding
            // along Direction from the pin, e.g. pin (0,0), Direction (1,0), exPadding 4 gives
            // start (4,0).
            var extensionLine = ConnectionGeometries[panels.First()];
            extensionLine.StartPoint = extensionLine.StartPoint + Direction * exPadding;

            // For example, a last point at (10,0) with Direction (1,0) and protuberance 3 gives a
            // stub ending at (13,0).
            var protuberanceEnd = start + Direction * protuberance;
            _dimensionLine = new LineGeometry(start, protuberanceEnd);

            var lastElement = panels.Last();

            if (lastElement.PrecedingElement != null)
            {
                Geometries.Add(new KeyValuePair<string, Geometry>(lastElement.PrecedingElement.Name, _dimensionLine));
            }

            if (lastElement.FollowingElement != null)
            {
                Geometries.Add(new KeyValuePair<string, Geometry>(lastElement.FollowingElement.Name, _dimensionLine));
            }
        }

        /// <summary>
        /// Animates the geometries built by InitializeGeometries over duration. Each point must
        /// already have an entry in ConnectionGeometries, because the Dictionary indexer throws on
        /// a missing key. The first segment starts exPadding along Direction from the pin, as in
        /// InitializeGeometries.
        /// </summary>
        public void EditGeometries(Duration duration, double protuberance, double exPadding = 0)
        {
            ConnectionPoint previous = null;

            foreach (ConnectionPoint element in ConnectionPoints)
            {
                if (previous == null)
                {
                    ConnectionGeometries[element].Edit(
                        PinPoint.Point + Direction * exPadding,
                        element.Point, duration, null);
                }
                else
                {
                    ConnectionGeometries[element].Edit(
                        previous.Point,
                        element.Point, duration, null);
                }

                element.Edit(duration, protuberance);

                previous = element;
            }

            // With an empty set there is no stub end to compute, and _dimensionLine is left as it
            // is.
            if (previous == null) return;

            var protuberanceEnd = previous.Point + Direction * protuberance;
            _dimensionLine.Edit(previous.Point, protuberanceEnd, duration, null);
        }

        /// <summary>
        /// Joins loose ends in pairs: a point with no preceding element (an open start) and a point
        /// with no following element (an open end) become one point that has both neighbours. Both
        /// lists are taken in reverse set order and paired by index, and any surplus on the longer
        /// list stays unmerged.
        /// </summary>
        internal void InitializeConnectionPoints()
        {
            var openStarts = SortConnectionPointsPinToB();
            var openEnds = SortConnectionPointsAToPin();

            int count = Math.Min(openStarts.Count, openEnds.Count);

            for (int i = 0; i < count; i++)
            {
                var openStart = openStarts[i];
                var openEnd = openEnds[i];

                // Both halves leave the set before the merged point is added, so each pair ends up
                // as a single point.
                ConnectionPoints.Remove(openStart);
                ConnectionPoints.Remove(openEnd);

                // The merged point takes the open start's position.
                var merged = new ConnectionPoint(openStart.Point, 3.0);
                merged.PrecedingElement = openEnd.PrecedingElement;
                merged.FollowingElement = openStart.FollowingElement;

                ConnectionPoints.Add(merged);

                // The neighbouring elements are repointed at the merged point so they no longer
                // reference the removed halves.
                merged.PrecedingElement.ConnectionPoint2 = merged;
                merged.FollowingElement.ConnectionPoint1 = merged;
            }
        }

        /// <summary>
        /// Walks the points in set order and snaps any point lying too near behind its predecessor
        /// (the pin, for the first point) to exactly one padding past it along Direction. Returns
        /// true if any point moved. Each check uses the predecessor after it may have been snapped,
        /// so moves cascade down the chain.
        /// </summary>
        internal bool RearrangeConnectionPoints(double padding)
        {
            // Without custom padding the caller's value is stored; with custom padding the stored
            // value is added on top of the caller's.
            if (UseCustomPadding == false)
            {
                this.padding = padding;
            }
            else
            {
                padding += this.padding;
            }

            bool shouldMove = false;
            ConnectionPoint previous = null;

            foreach (var element in ConnectionPoints)
            {
                if (previous == null)
                {
                    var diff = VectorExtensions.Round((element.Point - PinPoint.Point) + Direction * padding, 12);

                    // With Direction (1,0), padding 5 and the pin at (0,0), a point at (0,0) gives
                    // diff (5,0); 25 < 50, so it moves to (5,0). A point already at (5,0) gives
                    // diff (10,0); 100 ≥ 50, so it stays. With padding 0 the test 0 < 0 fails and
                    // nothing moves.
                    if (diff.LengthSquared < (2 * (padding * padding)))
                    {
                        element.Point = PinPoint.Point + Direction * padding;
                        shouldMove = true;
                    }
                }
                else
                {
                    // Same test against the previous point, rounded to DimensionBase.decimals
                    // places so tiny floating-point residue does not decide the comparison.
                    var diff = VectorExtensions.Round((element.Point - previous.Point) + Direction * padding, DimensionBase.decimals);

                    if (diff.LengthSquared < (2 * (padding * padding)))
                    {
                        element.Point = previous.Point + Direction * padding;
                        shouldMove = true;
                    }
                }

                previous = element;
            }

            return shouldMove;
        }

        /// <summary>
        /// Collapses every point onto the pin. A following RearrangeConnectionPoints call then
        /// finds each point too close and spreads them out; for example, padding 5 and Direction
        /// (1,0) put them 5, 10 and 15 from the pin.
        /// </summary>
        internal void UpdateConnectionPoints()
        {
            foreach (var panel in ConnectionPoints)
            {
                panel.Point = PinPoint.Point;
            }
        }

        /// <summary>
        /// Open starts (no preceding element), with the last in set order first.
        /// </summary>
        private List<ConnectionPoint> SortConnectionPointsPinToB()
        {
            return ConnectionPoints
                .Where(panel => panel.PrecedingElement == null)
                .Reverse()
                .ToList();
        }

        /// <summary>
        /// Open ends (no following element), with the last in set order first.
        /// </summary>
        private List<ConnectionPoint> SortConnectionPointsAToPin()
        {
            return ConnectionPoints
                .Where(panel => panel.FollowingElement == null)
                .Reverse()
                .ToList();
        }

        /// <summary>
        /// This routine calculates the hashcode DIRECTLY from the vectors that identify this DimensionLine uniquely.
        /// </summary>
        /// <returns>Hashcode identifying this DimensionLine.</returns>
        public override int GetHashCode()
        {
            ulong l = 0;
            // The shift below discards any sign extension from this cast.
            l = (ulong)Direction.X.GetHashCode();
            l <<= 32;
            // The hash of Y is cast to uint so that a negative value is not sign-extended over the
            // upper 32 bits, which hold the hash of X.
            l |= (uint)Direction.Y.GetHashCode();

            // Combines the packed Direction hash with the hash of PinPoint, the two members that
            // Equals compares.
            return l.GetHashCode() ^ PinPoint.GetHashCode();
        }

        /// <summary>
        /// This routine determines if two instances of this class are equal.
        /// </summary>
        /// <param name="obj">The object to be compared with.</param>
        /// <returns>True = instances are the same.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a derived type never equals a base
            // instance.
            if (obj.GetType() != GetType()) return false;

            return Equals(obj as ExtensionLine);
        }

        /// <summary>
        /// Overloaded version of Equals that takes a typed parameter.
        /// </summary>
        /// <param name="other">The object to compare with.</param>
        /// <returns>True = instances are the same.</returns>
        public bool Equals(ExtensionLine other)
        {
            // Compares only the pin point and the direction; two lines with different connection
            // points still count as equal.
            return PinPoint == other.PinPoint && Direction == other.Direction;
        }
    }
}
