using BraveRex.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.OldControls.Primitives
{
    /// <summary>
    /// Host for base geometries, their extensions, connection points & labels dependent on supplied base geometries & connection points in PinPoint
    /// </summary>
    public class ExtensionLine : IEquatable<ExtensionLine>
    {
        private LineGeometry _baseGeometry = null;
        private double _padding = 0;
        private bool _useCustomPadding = false;
        private List<KeyValuePair<string, Geometry>> _geometries = null;
        private List<KeyValuePair<string, LineGeometry>> _labels = null;
        private Dictionary<string, GeometryDrawing> _connectionLines = null;

        /// <summary>
        /// Gets the padding which is the distance between the start of the extension and the base geometries' start point.
        /// </summary>
        /// <value>
        /// The padding.
        /// </value>
        public double padding
        {
            get
            {
                return _padding;
            }
            set
            {
                _padding = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether padding is customized or dictated by the ConnectionPoints in PinPoint.
        /// </summary>
        /// <value>
        /// If set to <c>true</c> [use custom padding].
        /// </value>
        public bool UseCustomPadding
        {
            get
            {
                return _useCustomPadding;
            }
            set
            {
                _useCustomPadding = value;
            }
        }
        
        /// <summary>
        /// Gets the geometries.
        /// </summary>
        /// <value>
        /// The geometries.
        /// </value>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, System.Windows.Media.Geometry>> Geometries
        {
            get
            {
                return _geometries;
            }
            private set
            {
                _geometries = value;
            }
        }
        /// <summary>
        /// Gets the labels.
        /// </summary>
        /// <value>
        /// The labels.
        /// </value>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, System.Windows.Media.LineGeometry>> Labels
        {
            get
            {
                return _labels;
            }
            protected set
            {
                _labels = value;
            }
        }
        /// <summary>
        /// Gets the connection lines.
        /// </summary>
        /// <value>
        /// The connection lines.
        /// </value>
        public Dictionary<string, GeometryDrawing> ConnectionLines
        {
            get
            {
                return _connectionLines;
            }
            set
            {
                _connectionLines = value;
            }
        }

        #region lines
        private SortedSet<Connections.ConnectionPoint> _visibleConnectionPoints;
        private Dictionary<Connections.ConnectionPoint, LineGeometry> _lines;

        internal SortedSet<Connections.ConnectionPoint> VisibleConnectionPoints
        {
            get
            {
                return _visibleConnectionPoints;
            }
            private set
            {
                _visibleConnectionPoints = value;
            }
        }

        internal Dictionary<Connections.ConnectionPoint, LineGeometry> Lines
        {
            get
            {
                return _lines;
            }
            set
            {
                _lines = value;
            }
        }
        #endregion

        #region Name & PinPoint
        private string _displayName;
        private PinPoint _pinPoint;
        private Vector _direction;
        private Geometry _geometry;

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }
        /// <summary>
        /// Gets the pin point.
        /// </summary>
        /// <value>
        /// The pin point.
        /// </value>
        public PinPoint PinPoint
        {
            get
            {
                return _pinPoint;
            }
            private set
            {
                _pinPoint = value;
            }
        }
        /// <summary>
        /// Gets the direction.
        /// </summary>
        /// <value>
        /// The direction.
        /// </value>
        public Vector Direction
        {
            get
            {
                return _direction;
            }
            private set
            {
                _direction = value;
            }
        }
        /// <summary>
        /// Gets the base geometry.
        /// </summary>
        /// <value>
        /// The base geometry.
        /// </value>
        public Geometry Geometry
        {
            get
            {
                return _geometry;
            }
            private set
            {
                _geometry = value;
            }
        }
        #endregion
        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionLine"/> class.
        /// </summary>
        /// <param name="pinPoint">The pin point.</param>
        /// <param name="direction">The direction.</param>
        /// <param name="padding">The padding.</param>
        public ExtensionLine(PinPoint pinPoint, Vector direction, double padding = 0)
        {
            PinPoint = pinPoint;
            Direction = direction;
            // The comparer fixes the order of the points along the line, and every line segment is
            // chained in that order. SortedSet.Add ignores a point the comparer ranks equal to one
            // already held, so such a point is never visible.
            VisibleConnectionPoints = new SortedSet<Connections.ConnectionPoint>(new Connections.VisibilityComparer());
            ConnectionLines = new Dictionary<string, GeometryDrawing>();
            Lines = new Dictionary<Connections.ConnectionPoint, LineGeometry>();
            Geometries = new List<KeyValuePair<string, Geometry>>(1);
            // A padding of zero counts as "not given", so the padding later comes from the spacing
            // passed to ShouldMaintain.
            if (padding == 0)
            {
                UseCustomPadding = false;
            }
            else
            {
                this.padding = padding;
                UseCustomPadding = true;
            }
        }
        #endregion
        #region InitializeGeometries
        /// <summary>
        /// Initializes the geometries.
        /// </summary>
        /// <param name="protuberance">The protuberance, the amount the extension line extends outwards from the base geometry.</param>
        /// <param name="exPadding">The extra padding.</param>
        public void InitializeGeometries(double protuberance, double exPadding = 0)
        {
            Point startPoint = PinPoint.Point;
            // Lines is keyed by point, and Dictionary.Add throws on a duplicate key, so earlier
            // segments must be cleared before rebuilding.
            Lines.Clear();
            Geometries.Clear();
            // A snapshot is taken so that indexing, First and Last work on a fixed order. An empty
            // set makes First and Last throw, so at least one visible point is required.
            List<Connections.ConnectionPoint> points = VisibleConnectionPoints.ToList();
            for (int index = 0; index < points.Count; index++)
            {
                Connections.ConnectionPoint node = points[index];
                node.Initialize(protuberance);
                // Each segment runs from the previous point, or from the pin point for the first
                // one, to this point, so the segments form one unbroken chain.
                LineGeometry line = new LineGeometry(startPoint, node.GetPoint());
                Lines.Add(node, line);
                if (node.GetPreviousLine() != null)
                {
                    Geometries.Add(new KeyValuePair<string, Geometry>(node.GetPreviousLine().Name, line));
                    Geometries.Add(new KeyValuePair<string, Geometry>(node.GetPreviousLine().Name, node.GetGeometry()));
                }
                if (node.GetNextLine() != null)
                {
                    Geometries.Add(new KeyValuePair<string, Geometry>(node.GetNextLine().Name, line));
                    Geometries.Add(new KeyValuePair<string, Geometry>(node.GetNextLine().Name, node.GetGeometry()));
                }
                for (int i = index; i < points.Count; i++)
                {
                    if (node.GetPreviousLine() != null)
                    {
                        Geometries.Add(new KeyValuePair<string, Geometry>(node.GetPreviousLine().Name, node.GetGeometry()));
                    }
                    if (node.GetNextLine() != null)
                    {
                        Geometries.Add(new KeyValuePair<string, Geometry>(node.GetNextLine().Name, node.GetGeometry()));
                    }
                }
                for (int i = 0; i < points.Count; i++)
                {
                    if (node.GetPreviousLine() != null)
                    {
                        Geometries.Add(new KeyValuePair<string, Geometry>(node.GetPreviousLine().Name, line));
                    }
                    if (node.GetNextLine() != null)
                    {
                        Geometries.Add(new KeyValuePair<string, Geometry>(node.GetNextLine().Name, line));
                    }
                }
                // The next segment starts where this one ends. After the loop this holds the last
                // point, where the base geometry starts.
                startPoint = node.GetPoint();
            }
            LineGeometry first = Lines[points.First()];
            // Only the first segment is shifted by the extra padding, along Direction. For
            // example, with Direction (1,0) and exPadding 4, a start of (0,0) becomes (4,0).
            first.StartPoint = first.StartPoint + Direction * exPadding;
            // The base geometry sticks out past the last point by the protuberance along
            // Direction. For example, with the last point at (30,0), Direction (1,0) and
            // protuberance 5, it ends at (35,0).
            Point p = startPoint + Direction * protuberance;
            _baseGeometry = new LineGeometry(startPoint, p);
            Connections.ConnectionPoint last = points.Last();
            if (last.GetPreviousLine() != null)
            {
                Geometries.Add(new KeyValuePair<string, Geometry>(last.GetPreviousLine().Name, _baseGeometry));
            }
            if (last.GetNextLine() != null)
            {
                Geometries.Add(new KeyValuePair<string, Geometry>(last.GetNextLine().Name, _baseGeometry));
            }
        }
        #endregion
        #region EditGeometries
        /// <summary>
        /// Edits the geometries.
        /// </summary>
        /// <param name="duration">The duration.</param>
        /// <param name="protuberance">The protuberance.</param>
        /// <param name="exPadding">The ex padding.</param>
        public void EditGeometries(Duration duration, double protuberance, double exPadding = 0)
        {
            // Lines is indexed by point, so InitializeGeometries must already have run for the
            // same visible points. A point added since then makes the lookup throw.
            using (IEnumerator<Connections.ConnectionPoint> connectionPointEnumator = VisibleConnectionPoints.GetEnumerator())
            {
                Connections.ConnectionPoint current, prev;
                Point p;
                // With no visible points there is nothing to animate.
                if (!connectionPointEnumator.MoveNext())
                {
                    return;
                }
                prev = connectionPointEnumator.Current;
                // The first segment is started at the pin point plus the extra padding, matching
                // the shift that InitializeGeometries applies.
                Lines[prev].Edit(PinPoint.Point + Direction * exPadding, prev.GetPoint(), duration, null);
                prev.Edit(duration, protuberance);
                while (connectionPointEnumator.MoveNext())
                {
                    current = connectionPointEnumator.Current;
                    // Later segments are started at the previous point, keeping the chain
                    // connected while it animates.
                    Lines[current].Edit(prev.GetPoint(), current.GetPoint(), duration, null);
                    current.Edit(duration, protuberance);
                    prev = current;
                }
                p = prev.GetPoint() + Direction * protuberance;
                // The base geometry is moved to the last point and extended by the protuberance,
                // as in InitializeGeometries.
                _baseGeometry.Edit(prev.GetPoint(), p, duration, null);
            }
        }
        #endregion
        #region AdjustLinesAndPoint
        /// <summary>
        /// Adjusts the lines and point.
        /// </summary>
        internal void AdjustLinesAndPoint()
        {
            List<Connections.ConnectionPoint> visible, invisible;
            int minCount, i;
            Connections.ConnectionPoint visiblePoint, invisiblePoint, newPoint;
            // Each list is taken in reverse set order, so the i-th loose start is paired with the
            // i-th loose end, both counted from the end of the line. Only as many pairs as the
            // shorter list holds are merged.
            visible = GetReverseVisibilityCount();
            invisible = GetReverseAlignmentCount();
            minCount = Math.Min(visible.Count, invisible.Count);
            i = 0;
            while (i < minCount)
            {
                visiblePoint = visible[i];
                invisiblePoint = invisible[i];
                // Both points are removed before the merged point is added, so the set holds one
                // point in their place.
                VisibleConnectionPoints.Remove(visiblePoint);
                VisibleConnectionPoints.Remove(invisiblePoint);
                newPoint = new Connections.ConnectionPoint(visiblePoint.GetPoint(), 3d);
                // The merged point sits where the visible point was. It takes the incoming line of
                // the point without a next line and the outgoing line of the point without a
                // previous line.
                newPoint.SetPreviousLine(invisiblePoint.GetPreviousLine());
                newPoint.SetNextLine(visiblePoint.GetNextLine());
                VisibleConnectionPoints.Add(newPoint);
                // Both lines are pointed back at the merged point, so neither still refers to a
                // removed point.
                newPoint.GetPreviousLine().ConnectionPoint2 = newPoint;
                newPoint.GetNextLine().ConnectionPoint1 = newPoint;
                i++;
            }
        }
        #endregion
        #region ShouldMaintain
        /// <summary>
        /// Spreads out visible connection points that lie too close together.
        /// </summary>
        /// <param name="distance">The distance between neighbouring points.</param>
        /// <returns><c>true</c> if any point was moved; otherwise, <c>false</c>.</returns>
        internal bool ShouldMaintain(double distance)
        {
            bool result = false;
            // With custom padding, the spacing grows by that padding. Otherwise the spacing itself
            // becomes the padding, overwriting any earlier value.
            if (UseCustomPadding)
            {
                distance = distance + padding;
            }
            else
            {
                padding = distance;
            }
            result = false;
            using (SortedSet<Connections.ConnectionPoint>.Enumerator enumerator = VisibleConnectionPoints.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return false;
                }
                Connections.ConnectionPoint previous = enumerator.Current;
                // v is the offset from the pin point plus one full step along Direction. A point
                // counts as too close when |v|² is under 2·distance². For example, with Direction
                // (1,0), distance 10, pin (0,0) and point (-5,0), v is (5,0). Since 25 < 200, the
                // point moves to (10,0).
                Vector v = (previous.GetPoint() - PinPoint.Point + Direction * distance).Round(12);
                if (v.LengthSquared < 2d * (distance * distance))
                {
                    previous.SetPoint(PinPoint.Point + Direction * distance);
                    result = true;
                }
                while (enumerator.MoveNext())
                {
                    Connections.ConnectionPoint node = enumerator.Current;
                    // Each point is tested against its predecessor's position after any move, so
                    // one push can cascade down the line.
                    v = (node.GetPoint() - previous.GetPoint() + Direction * distance).Round(DimensionBase.RoundingDigits);
                    if (v.LengthSquared < 2d * (distance * distance))
                    {
                        node.SetPoint(previous.GetPoint() + Direction * distance);
                        result = true;
                    }
                    previous = node;
                }
            }
            return result;
        }
        #endregion
        #region FlipConnectionPoints
        /// <summary>
        /// Moves all visible connection points onto the pin point.
        /// </summary>
        internal void FlipConnectionPoints()
        {
            // Every visible point is collapsed onto the pin point, so all segments built from them
            // have zero length until the points are moved again.
            using (SortedSet<Connections.ConnectionPoint>.Enumerator enumerator = VisibleConnectionPoints.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    Connections.ConnectionPoint current = enumerator.Current;
                    current.SetPoint(PinPoint.Point);
                }
        }
        #endregion
        #region Reverses
        /// <summary>
        /// Gets the visible connection points without a previous line, in reverse order.
        /// </summary>
        /// <returns></returns>
        private List<Connections.ConnectionPoint> GetReverseVisibilityCount()
        {
            SortedSet<Connections.ConnectionPoint> visibles = VisibleConnectionPoints;
            // These are the points with no incoming line, ordered from the end of the line.
            return visibles.Where(point => point.GetPreviousLine() == null).Reverse().ToList();
        }
        /// <summary>
        /// Gets the visible connection points without a next line, in reverse order.
        /// </summary>
        /// <returns></returns>
        private List<Connections.ConnectionPoint> GetReverseAlignmentCount()
        {
            SortedSet<Connections.ConnectionPoint> visibles = VisibleConnectionPoints;
            // These are the points with no outgoing line, ordered from the end of the line.
            return visibles.Where(point => point.GetNextLine() == null).Reverse().ToList();
        }
        #endregion
        #region Equality
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Only the pin point and the angle of Direction feed the hash. Directions that differ
            // in length but not in angle hash alike.
            return PinPoint.GetHashCode() ^ Math.Atan2(Direction.Y, Direction.X).GetHashCode();
        }
        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (!object.ReferenceEquals(obj, null))
            {
                if (object.ReferenceEquals(this, obj))
                {
                    result = true;
                }
                else
                {
                    // An exact type match is required, so an instance of a derived type never
                    // equals a base instance here.
                    if (GetType() == obj.GetType())
                    {
                        result = Equals(obj as ExtensionLine);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Equalses the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public bool Equals(ExtensionLine other)
        {
            // Equality is decided by the pin point and the angle of Direction, the same values
            // that feed the hash.
            return !object.ReferenceEquals(other, null)
                && object.Equals(PinPoint, other.PinPoint)
                && Math.Atan2(Direction.Y, Direction.X).Equals(Math.Atan2(other.Direction.Y, other.Direction.X));
        }
        #endregion
    }
}
