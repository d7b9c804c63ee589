using System.Windows;
using System.Windows.Media;

namespace BraveRex.Media
{
    /// <summary>
    /// Base of the parametric geometries (arrow, cross, discontinuity line): a Freezable that keeps
    /// the stream geometry its subclass redraws whenever one of its properties changes.
    /// </summary>
    public abstract class GeometryBaseImpl : Freezable
    {
        protected StreamGeometry geometry;

        protected GeometryBaseImpl()
        {
            this.geometry = new StreamGeometry();
        }

        /// <summary>
        /// The geometry as drawn from the current property values.
        /// </summary>
        public Geometry Geometry
        {
            get { return this.geometry; }
        }
    }
}
