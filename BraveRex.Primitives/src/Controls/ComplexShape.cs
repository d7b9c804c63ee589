/*
 * Keeps the editing state for one pin point of a ComplexShape: a chain of control points leading
 * out of it along a direction, and the lines and markers drawn for them. CreateGeometry builds a
 * line from the pin point through each control point in sorted order, plus a stub past the last
 * one. It files each piece under the names of the control points' neighbours. UpdateGeometry later
 * moves those same geometries using the stored Duration and EasingFunction. AlignControlPoints,
 * CollapseControlPoints and JoinControlPoints reposition or merge control points. After a join the
 * set holds points missing from the line table, so CreateGeometry must run again before
 * UpdateGeometry.
 */
using BraveRex.Controls.Primitives;
using BraveRex.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Vector = System.Windows.Vector;

namespace BraveRex.Controls
{
    partial class ComplexShape
    {
        #region Nested
        internal class BiarcData : IEquatable<BiarcData>
        {
            /// <summary>
            /// Set once in the constructor; decides whether Direction may be changed and whether
            /// Equals can ever return true.
            /// </summary>
            private readonly bool _isCurve;
            private Vector _direction;
            /// <summary>
            /// Stub from the last control point along Direction, radius long; null until
            /// CreateGeometry completes.
            /// </summary>
            private LineGeometry _controlVectorGeometry;
            /// <summary>
            /// Maps each control point to the line ending at it; UpdateGeometry looks lines up
            /// here, so only points present when CreateGeometry last ran can be updated.
            /// </summary>
            protected readonly Dictionary<ControlPoint, LineGeometry> _controlLines = new Dictionary<ControlPoint, LineGeometry>();
            /// <summary>
            /// Each entry pairs a neighbour's name with a geometry drawn for it; one geometry can
            /// appear under several names and more than once.
            /// </summary>
            private readonly List<KeyValuePair<string, Geometry>> _geometries = new List<KeyValuePair<string, Geometry>>();

            private Duration _duration;
            private IEasingFunction _easingFunction;
            private SortedSet<ControlPoint> _controlPoints;
            private PinPoint _pinPoint;
            private Geometry _geometry;

            internal BiarcData(PinPoint pinPoint, Vector controlVector, bool isCurve)
            {
                PinPoint = pinPoint;
                _direction = controlVector;
                _isCurve = isCurve;
                // Every walk below visits points in ControlPointComparer order, outward from the
                // pin point.
                ControlPoints = new SortedSet<ControlPoint>(new ControlPointComparer());
            }

            protected internal Duration Duration
            {
                get { return _duration; }
                set { _duration = value; }
            }

            protected internal IEasingFunction EasingFunction
            {
                get { return _easingFunction; }
                set { _easingFunction = value; }
            }

            public IEnumerable<KeyValuePair<string, Geometry>> Geometries
            {
                get { return _geometries; }
            }

            internal SortedSet<ControlPoint> ControlPoints
            {
                get { return _controlPoints; }
                private set { _controlPoints = value; }
            }

            public PinPoint PinPoint
            {
                get { return _pinPoint; }
                private set { _pinPoint = value; }
            }

            public Vector Direction
            {
                get { return _direction; }
                internal set
                {
                    // Only curves may be re-aimed; a straight segment keeps the direction it was
                    // constructed with.
                    if (!_isCurve)
                        throw new InvalidOperationException();

                    _direction = value;
                }
            }

            public Geometry Geometry
            {
                get { return _geometry; }
                private set { _geometry = value; }
            }

            internal void CreateGeometry(double radius, double offset = 0d)
            {
                _geometries.Clear();
                _controlLines.Clear();

                // Each pass moves start to the current point, so line i runs from point i-1 (or
                // the pin point for the first) to point i.
                Point start = PinPoint.Point;
                List<ControlPoint> controlPoints = ControlPoints.ToList();
                for (int i = 0; i < controlPoints.Count; i++)
                {
                    ControlPoint controlPoint = controlPoints[i];
                    controlPoint.CreateGeometry(radius);

                    LineGeometry controlLine = new LineGeometry(start, controlPoint.Point);
                    _controlLines.Add(controlPoint, controlLine);

                    // A line and its marker are registered under the name of each neighbour the
                    // control point has.
                    if (controlPoint.Previous != null)
                    {
                        _geometries.Add(new KeyValuePair<string, Geometry>(controlPoint.Previous.Name, controlLine));
                        _geometries.Add(new KeyValuePair<string, Geometry>(controlPoint.Previous.Name, controlPoint.Geometry));
                    }
                    if (controlPoint.Next != null)
                    {
                        _geometries.Add(new KeyValuePair<string, Geometry>(controlPoint.Next.Name, controlLine));
                        _geometries.Add(new KeyValuePair<string, Geometry>(controlPoint.Next.Name, controlPoint.Geometry));
                    }

                    for (int j = i; j < controlPoints.Count; j++)
                    {
                        if (controlPoint.Previous != null)
                            _geometries.Add(new KeyValuePair<string, Geometry>(controlPoint.Previous.Name, controlPoint.Geometry));
                        if (controlPoint.Next != null)
                            _geometries.Add(new KeyValuePair<string, Geometry>(controlPoint.Next.Name, controlPoint.Geometry));
                    }

                    for (int j = 0; j < controlPoints.Count; j++)
                    {
                        if (controlPoint.Previous != null)
                            _geometries.Add(new KeyValuePair<string, Geometry>(controlPoint.Previous.Name, controlLine));
                        if (controlPoint.Next != null)
                            _geometries.Add(new KeyValuePair<string, Geometry>(controlPoint.Next.Name, controlLine));
                    }

                    start = controlPoint.Point;
                }

                // First throws on an empty set, so this method needs at least one control point,
                // unlike UpdateGeometry. Only the first line's start is shifted, by Direction *
                // offset: pin (0,0), Direction (1,0), offset 2 gives (2,0).
                LineGeometry firstControlLine = _controlLines[controlPoints.First()];
                firstControlLine.StartPoint = firstControlLine.StartPoint + Direction * offset;

                // After the loop start holds the last control point, so the stub extends from
                // there.
                _controlVectorGeometry = new LineGeometry(start, start + Direction * radius);

                // The stub is registered under the last control point's neighbour names.
                ControlPoint lastControlPoint = controlPoints.Last();
                if (lastControlPoint.Previous != null)
                    _geometries.Add(new KeyValuePair<string, Geometry>(lastControlPoint.Previous.Name, _controlVectorGeometry));
                if (lastControlPoint.Next != null)
                    _geometries.Add(new KeyValuePair<string, Geometry>(lastControlPoint.Next.Name, _controlVectorGeometry));
            }

            internal void UpdateGeometry(double radius, double offset = 0d)
            {
                // With no points there is nothing to move, and _controlVectorGeometry may never
                // have been created.
                if (ControlPoints.Count == 0)
                    return;

                // Same offset as CreateGeometry, so the first line keeps its shifted start.
                Point start = PinPoint.Point + Direction * offset;
                foreach (ControlPoint controlPoint in ControlPoints)
                {
                    // The indexer throws KeyNotFoundException for a point added after
                    // CreateGeometry, such as a joint from JoinControlPoints. Lines are edited
                    // without easing; markers receive EasingFunction.
                    _controlLines[controlPoint].Edit(start, controlPoint.Point, Duration, null);
                    controlPoint.UpdateGeometry(radius, Duration, EasingFunction);
                    start = controlPoint.Point;
                }

                _controlVectorGeometry.Edit(start, start + Direction * radius, Duration, null);
            }

            internal void JoinControlPoints()
            {
                // Both lists are materialised before the loop, which removes from and adds to
                // ControlPoints. The i-th start point (no Previous) is merged with the i-th end
                // point (no Next). With starts [S2,S1] and ends [E1], only S2 and E1 merge; S1
                // stays.
                List<ControlPoint> startPoints = GetStartPoints();
                List<ControlPoint> endPoints = GetEndPoints();
                int count = Math.Min(startPoints.Count, endPoints.Count);
                for (int i = 0; i < count; i++)
                {
                    ControlPoint startPoint = startPoints[i];
                    ControlPoint endPoint = endPoints[i];
                    ControlPoints.Remove(startPoint);
                    ControlPoints.Remove(endPoint);

                    // The joint sits at the start point's position and links the end point's
                    // Previous to the start point's Next, replacing both points in the set.
                    ControlPoint joint = new ControlPoint(startPoint.Point, 3d);
                    joint.Previous = endPoint.Previous;
                    joint.Next = startPoint.Next;
                    ControlPoints.Add(joint);

                    // The neighbours are re-pointed at the joint, so they no longer refer to the
                    // removed points.
                    joint.Previous.ConnectionPoint2 = joint;
                    joint.Next.ConnectionPoint1 = joint;
                }
            }

            internal bool AlignControlPoints(double radius)
            {
                bool moved = false;
                double radiusSquared = radius * radius;
                Point anchor = PinPoint.Point;
                // Each point is checked against the one before it, starting from the pin point.
                // Its rounded normalised offset must equal Direction, and its rounded squared
                // distance must be at least radius squared. Otherwise it snaps to anchor +
                // Direction * radius. With anchor (0,0), Direction (1,0) and radius 10, a point at
                // (5,0) (25 < 100) moves to (10,0); one at (20,0) stays.
                foreach (ControlPoint controlPoint in ControlPoints)
                {
                    Vector offset = controlPoint.Point - anchor;
                    if (offset.Normalise().Round(Constants.RoundFactor) != Direction
                        || MathExtensions.Round(offset.LengthSquared, Constants.RoundFactor) < radiusSquared)
                    {
                        controlPoint.Point = anchor + Direction * radius;
                        moved = true;
                    }

                    // The next point is measured from this point's position after any snap.
                    anchor = controlPoint.Point;
                }

                // True if at least one point was snapped.
                return moved;
            }

            internal void CollapseControlPoints()
            {
                // Every control point is placed exactly on the pin point.
                foreach (ControlPoint controlPoint in ControlPoints)
                    controlPoint.Point = PinPoint.Point;
            }

            private List<ControlPoint> GetStartPoints()
            {
                // Reverse flips comparer order, so JoinControlPoints pairs the last start point
                // with the last end point first.
                return ControlPoints.Where(x => x.Previous == null).Reverse().ToList();
            }

            private List<ControlPoint> GetEndPoints()
            {
                return ControlPoints.Where(x => x.Next == null).Reverse().ToList();
            }

            #region Overrides
            public override int GetHashCode()
            {
                // X's hash fills the upper 32 bits and Y's the lower 32, so swapping X and Y
                // changes the value before it is folded and mixed with PinPoint and the curve
                // flag.
                ulong hash = (ulong)Direction.X.GetHashCode();
                hash <<= 32;
                hash |= (uint)Direction.Y.GetHashCode();
                return hash.GetHashCode() ^ PinPoint.GetHashCode() ^ _isCurve.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(obj, null))
                    return false;
                if (ReferenceEquals(this, obj))
                    return true;
                if (GetType() != obj.GetType())
                    return false;

                return Equals(obj as BiarcData);
            }

            public bool Equals(BiarcData other)
            {
                // Through this overload a curve never equals another instance, not even itself;
                // Equals(object) returns true for the same reference before reaching here.
                if (_isCurve || other._isCurve)
                    return false;
                // PinPoints are compared by reference, not by value.
                if (!ReferenceEquals(PinPoint, other.PinPoint))
                    return false;

                return Direction == other.Direction;
            }
            #endregion
        }
        #endregion
    }
}
