/*
 * Abstract base for dimension annotations. Derived types supply named geometries and labels, build
 * them with InitializeGeometries and animate later changes with EditGeometries. The static helpers
 * measure the vector between two pin points and the unit vector perpendicular to it, both rounded
 * to the shared precision. When a label's width changes, label_SpaceChanged either moves the label
 * beside a segment too short to hold it and calls the EnlargeGeometry hook, or recentres the label
 * on the segment.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    public abstract class DimensionBase
    {
        #region Public properties

        public Vector Orientation { get; protected set; }
        protected internal abstract List<KeyValuePair<String, Geometry>>         Geometries { get; protected set; }
        protected internal abstract List<KeyValuePair<String, LabelDescription>> Labels     { get; protected set; }

        #endregion

        #region Protected methods

        protected internal abstract void InitializeGeometries(double protuberance);

        protected internal abstract void EditGeometries(Duration duration, double protuberance);

        internal abstract Boolean RearrangeConnectionPoints(Double distance);

        /// <summary>
        /// With an orientation, returns the signed projection of the pin-to-pin vector onto it: for
        /// (3,4) against (1,0), the length is 5 and cos(53.13°) is 0.6, so Lenghten receives 3.
        /// </summary>
        protected static Vector GetVector(PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            var vector = pinPoint2.Point - pinPoint1.Point;
            if (!orientation.HasValue)
            {
                return vector;
            }

            var orient = orientation.Value;
            return orient.Lenghten(vector.Length * Math.Cos(Math.Atan2(vector.Y, vector.X) -
                                                            Math.Atan2(orient.Y, orient.X))).Round(decimals);
        }

        /// <summary>
        /// Turns the vector a quarter turn with the shared -90° rotation, giving a unit vector:
        /// (1,0) becomes (0,-1).
        /// </summary>
        protected internal static Vector GetExtensionLineVector(Vector vector)
        {
            return transform.Transform(vector).Normalise().Round(decimals);
        }

        /// <summary>
        /// Requires the instance to implement IDimensionSegment and the sender to be a
        /// LabelDescription, since both casts are used unchecked.
        /// </summary>
        protected void label_SpaceChanged(Object sender, EventArgs e)
        {
            var dimension  = this as IDimensionSegment;
            var label      = sender as LabelDescription;
            var width      = label.CurrentWidth;
            var startPoint = dimension.ConnectionPoint1.Point;
            var endPoint   = dimension.ConnectionPoint2.Point;
            var distance   = (endPoint - startPoint).LengthSquared;

            // Compares squared lengths to avoid a square root: with width 10, the limit is 125, so
            // a segment of length 11 (121) is too short.
            if (distance < width * width * 1.25)
            {
                var angle          = Vector.AngleBetween(axisXVector, Orientation);
                var lineStartPoint = default(Point);
                var lineEndPoint   = default(Point);
                // AngleBetween gives degrees; the orientation's direction decides which shift
                // alignment places the label after the end point.
                var inRange        = angle < 90 && angle >= -90;
                var shiftAfter     = inRange ? ShiftOffset.Right : ShiftOffset.Left;
                var shiftBefore    = inRange ? ShiftOffset.Left  : ShiftOffset.Right;

                if (label.ShiftAlignment == shiftAfter)
                {
                    lineStartPoint = dimension.LineStartPoint;
                    lineEndPoint   = endPoint + Orientation * width;
                    label.Edit(endPoint, lineEndPoint, label.AnimationDuration);
                }
                else if (label.ShiftAlignment == shiftBefore)
                {
                    lineStartPoint = startPoint - Orientation * width;
                    lineEndPoint   = dimension.LineEndPoint;
                    label.Edit(lineStartPoint, startPoint, label.AnimationDuration);
                }

                EnlargeGeometry(lineStartPoint, lineEndPoint, label.AnimationDuration);
            }
            else if (label.StartPoint != startPoint || label.EndPoint != endPoint)
            {
                label.Edit(startPoint, endPoint, label.AnimationDuration);
            }
        }

        /// <summary>
        /// Does nothing unless a derived class overrides it.
        /// </summary>
        protected virtual void EnlargeGeometry(Point startPoint, Point endPoint, Duration duration)
        {
        }

        #endregion

        #region Private fields and constructor

        protected readonly Vector axisXVector;

        /// <summary>
        /// Digit count used by every rounding in this class.
        /// </summary>
        internal static readonly Int32 decimals = 11;
        public static Int32 Precision { get { return decimals; } }
        protected static RotateTransform transform = new RotateTransform(-90);
        protected Double protuberance;

        protected DimensionBase()
        {
            axisXVector = new Vector(1, 0);
        }

        #endregion
    }
}
