/*
 * Gives the extension line a second set of names. Each member here forwards to a single underlying
 * member: Pin, SourceDelta, ConnectionPoints, Duration, EasingFunction, Geometries or one of the
 * layout methods. None of them adds state or logic of its own. Several members are exact synonyms,
 * so callers may use either name of a pair.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// The names the dimensions and the drawer call the extension line's members by (its body is
    /// in GeometryEditViewModel.cs).
    /// </summary>
    public partial class ExtensionLine
    {
        public PinPoint PinPoint
        {
            get { return Pin; }
        }

        public Vector Vector
        {
            get { return SourceDelta; }
        }

        public PinPoint GetPinPoint()
        {
            return Pin;
        }

        public Vector GetVector()
        {
            return SourceDelta;
        }

        internal void SetVector(Vector vector)
        {
            SourceDelta = vector;
        }

        /// <summary>
        /// Same effect as SetVector: the given vector becomes SourceDelta.
        /// </summary>
        internal void OffsetPoint(Vector vector)
        {
            SourceDelta = vector;
        }

        internal SortedSet<ConnectionPoint> GetConnectionPoints()
        {
            return ConnectionPoints;
        }

        /// <summary>
        /// Returns the same set as GetConnectionPoints.
        /// </summary>
        internal SortedSet<ConnectionPoint> GetConnectedPoints()
        {
            return ConnectionPoints;
        }

        internal void SetDuration(Duration duration)
        {
            Duration = duration;
        }

        internal void SetEasingFunction(IEasingFunction easingFunction)
        {
            EasingFunction = easingFunction;
        }

        internal IEnumerable<KeyValuePair<string, Geometry>> GetGeometries()
        {
            return Geometries;
        }

        /// <summary>
        /// PrepareLayout and ResetLayout map to UpdateConnectionPoints and ResetConnectionPoints.
        /// </summary>
        internal void PrepareLayout()
        {
            UpdateConnectionPoints();
        }

        internal void ResetLayout()
        {
            ResetConnectionPoints();
        }

        /// <summary>
        /// Rearrange, Offset and Shift are interchangeable: each passes the length to
        /// SmoothLinkPoints and returns its result unchanged.
        /// </summary>
        internal bool Rearrange(double length)
        {
            return SmoothLinkPoints(length);
        }

        internal bool Offset(double length)
        {
            return SmoothLinkPoints(length);
        }

        internal bool Shift(double length)
        {
            return SmoothLinkPoints(length);
        }

        /// <summary>
        /// Arguments pass through in the same order, length then offset; EditGeometries does the
        /// same for MoveGeometry.
        /// </summary>
        internal void InitializeGeometries(double length, double offset)
        {
            CloneGeometry(length, offset);
        }

        internal void EditGeometries(double length, double offset)
        {
            MoveGeometry(length, offset);
        }
    }
}
