using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>Provides a basis for a pair where a dimension and its value label appear together.</summary>
    public abstract partial class DimensionBase
    {
        internal static readonly int roundingDecimals;
        /// <summary>The <see cref="RotateTransform"/> object used in the <see cref="GetExtensionLineVector"/> method to get the orientation of the extension lines.</summary>
        protected static RotateTransform transform;
        /// <summary>A length of the extension line protruded over the dimension.</summary>
        protected double protuberance;
        /// <summary>Represents the X-axis of the plane.</summary>
        protected readonly Vector axisXVector;
        private Vector currentOrientation;
        /// <summary>Gets or sets the geometric objects contained in this instance.</summary>
        protected internal abstract List<KeyValuePair<string, Geometry>> Geometries { get; protected set; }
        /// <summary>Gets or sets the value label objects contained in this instance.</summary>
        protected internal abstract List<KeyValuePair<string, LabelDescription>> Labels { get; protected set; }
        /// <summary>Generates the geometric objects that comprise this dimension.</summary>
        /// <param name="protuberance">A length that the dimension line should be elongated from an extension line.</param>
        protected internal abstract void InitializeGeometries(double protuberance);
        /// <summary>Updates the previously generated geometric objects (e.g., the dimension line) belonged to this instance.</summary>
        /// <param name="duration">The time duration used to determine the length of the animation.</param>
        /// <param name="protuberance">A length that the dimension line should be elongated from an extension line.</param>
        protected internal abstract void EditGeometries(Duration duration, double protuberance);
        /// <summary>Repositions the dimension line relatively to the extension line points.</summary>
        /// <param name="distance">The distance between two extension line points of this instance.</param>
        /// <returns><c>true</c> if the repositioning completed successfully, <c>false</c> if this instance is invalid, and the line can't be drawn.</returns>
        internal abstract bool RearrangeConnectionPoints(double distance);
        /// <summary>Gets the orientation of this dimension.</summary>
        public Vector Orientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return currentOrientation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                currentOrientation = value;
            }
        }
        /// <summary>Gets the vector between the specified pin points, optionally projected on a specific orientation.</summary>
        /// <param name="pinPoint1">The first point instance.</param>
        /// <param name="pinPoint2">The second point instance.</param>
        /// <param name="orientation">The orientation used to calculate the vector.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Vector GetVector(PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            var currentVector = pinPoint2.Point - pinPoint1.Point;
            if (orientation.HasValue)
            {
                var orientationVector = orientation.Value;
                // Scales the orientation to the signed projection of the pin-to-pin vector, length
                // times the cosine of the angle between them. For example, (3,4) onto (1,0) gives
                // length 5 times 0.6, so 3, pointing backwards when that angle exceeds 90 degrees.
                return orientationVector.Lenghten(currentVector.Length * Math.Cos(Math.Atan2(currentVector.Y, currentVector.X) - Math.Atan2(orientationVector.Y, orientationVector.X))).Round(roundingDecimals);
            }
            else return currentVector;
        }
        /// <summary>Gets the orientation of the extension lines, relatively to the specified vector.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static Vector GetExtensionLineVector(Vector vector)
        {
            // The static transform turns the vector by -90 degrees, so extension lines run
            // perpendicular to the dimension, scaled to unit length.
            return transform.Transform(vector).Normalise().Round(roundingDecimals);
        }
        /// <summary>Updates the position of the associated value label relatively to the dimension points.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void label_SpaceChanged(object sender, EventArgs e)
        {
            var @this = this as IMNIMMCAOGHFIFOPOAKKJNPFBGCHGIKNGMAK.GBCFPJKCEJLAPAMKJIAFOKEDMNCDKIIHKDKK;
            var label = sender as LabelDescription;
            var labelWidth = label.CurrentWidth;
            var point1 = ((IMNIMMCAOGHFIFOPOAKKJNPFBGCHGIKNGMAK.KAKPJJEBDGMCHPNNBOKJDAJMJECOEFIOKMPC)@this.ConnectionPoint1).PLADBBFPGIFPDDDONDINMLPAKCNDACGODMLH();
            var point2 = ((IMNIMMCAOGHFIFOPOAKKJNPFBGCHGIKNGMAK.KAKPJJEBDGMCHPNNBOKJDAJMJECOEFIOKMPC)@this.ConnectionPoint2).PLADBBFPGIFPDDDONDINMLPAKCNDACGODMLH();
            var distance = point2 - point1;
            // Squared lengths avoid a square root, so the label counts as lacking room when the
            // distance is below about 1.118 times its width. For a width of 40 this is a distance
            // under about 44.7, since 40 squared times 1.25 is 2000.
            if (distance.LengthSquared < labelWidth * labelWidth * 1.25)
            {
                var sinceX = Vector.AngleBetween(axisXVector, Orientation);
                var startPoint = new Point();
                var endPoint = new Point();
                // AngleBetween returns degrees in the range -180 to 180, so this holds when the
                // orientation points into the right half-plane; the meaning of Left and Right is
                // then swapped for reversed dimensions.
                var isForward = sinceX < 90 && sinceX >= -90;
                // The label is placed beyond the second point, one label width further along the
                // orientation, and the line is extended from its start to that end.
                if (label.ShiftAlignment == (isForward ? ShiftOffset.Right : ShiftOffset.Left))
                {
                    startPoint = @this.LineStartPoint;
                    endPoint = point2 + Orientation * label.CurrentWidth;
                    label.Edit(point2, endPoint, label.AnimationDuration);
                }
                else if (label.ShiftAlignment == (isForward ? ShiftOffset.Left : ShiftOffset.Right))
                {
                    startPoint = point1 - Orientation * label.CurrentWidth;
                    endPoint = @this.LineEndPoint;
                    label.Edit(startPoint, point1, label.AnimationDuration);
                }
                // With any other alignment, both points stay at the default origin, yet the
                // geometry is still enlarged.
                EnlargeGeometry(startPoint, endPoint, label.AnimationDuration);
            }
            else if (label.StartPoint != point1 || label.EndPoint != point2)
                label.Edit(point1, point2, label.AnimationDuration);
        }
        /// <summary>Enlarges protrusion of the extension lines.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void EnlargeGeometry(Point startPoint, Point endPoint, Duration duration)
        { }
        static DimensionBase()
        {
            // This -90 degree rotation is shared by every instance through GetExtensionLineVector,
            // and rounding uses 11 decimals.
            transform = new RotateTransform(-90);
            roundingDecimals = 11;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>Initializes a base and unique attributes of this instance.</summary>
        protected DimensionBase()
        {
            axisXVector = new Vector(1, 0);
            eu(this);
        }
    }
}
