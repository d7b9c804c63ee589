using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BraveRex.Extensions;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// Base of the dimensions a DimensionDrawer lays out: each gives its geometries and labels,
    /// builds and moves them (animated by Duration and EasingFunction), rearranges its connection
    /// points when its pins move and may step aside from a region to avoid.
    /// </summary>
    public abstract class DimensionBase
    {
        private static readonly RotateTransform transform = new RotateTransform(-90);

        public string Name { get; protected set; }

        public string Text { get; protected set; }

        public Vector Orientation { get; protected set; }

        protected internal Vector Vector { get; protected set; }

        /// <summary>
        /// Draws the dimension on the other side of its pins.
        /// </summary>
        public bool IsMirrored { get; set; }

        /// <summary>
        /// True once InitializeGeometries has run; EditGeometries needs it.
        /// </summary>
        public bool IsInitialized { get; protected set; }

        public Duration Duration { get; set; }

        public IEasingFunction EasingFunction { get; set; }

        protected internal abstract IEnumerable<KeyValuePair<string, Geometry>> Geometries { get; }

        protected internal abstract IEnumerable<KeyValuePair<string, ILabel>> Labels { get; }

        protected internal abstract void InitializeGeometries(double protuberance, double padding);

        protected internal abstract void EditGeometries(double protuberance, double padding, bool ProhibitAnibation = false);

        internal abstract bool RearrangeConnectionPoints(double distance, double protuberance);

        /// <summary>
        /// Moves the dimension out of GeometryToAvoid; the base has nothing to avoid.
        /// </summary>
        internal virtual bool AvoidGeometry(double distance)
        {
            return false;
        }

        internal bool ResolveCollisions(double distance)
        {
            return AvoidGeometry(distance);
        }

        public void SetVectorAndOientations(Vector vector)
        {
            Vector = vector;
            Orientation = vector.Normalise();
        }

        /// <summary>
        /// The vector from pinPoint1 to pinPoint2, or its projection on the orientation when one is
        /// given: (3,4) on (1,0) gives (3,0).
        /// </summary>
        public static Vector GetVector(PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            var vector = pinPoint2.Point - pinPoint1.Point;
            if (!orientation.HasValue)
                return vector;
            var orient = orientation.Value;
            return orient.Lenghten(vector.Length * Math.Cos(Math.Atan2(vector.Y, vector.X) - Math.Atan2(orient.Y, orient.X))).Round(Constants.RoundFactor);
        }

        /// <summary>
        /// The unit vector across the measured one (turned by -90 degrees), along which the
        /// extension lines run.
        /// </summary>
        public static Vector GetExtensionLineVector(Vector vector)
        {
            return transform.Transform(vector).Normalise().Round(Constants.RoundFactor);
        }
    }

    /// <summary>
    /// A dimension drawn with extension lines from its pins.
    /// </summary>
    public abstract class ExtendedDimension : DimensionBase
    {
    }
}
