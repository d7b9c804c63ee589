using BraveRex.Controls.Primitives;

namespace BraveRex.Controls
{
    public abstract partial class DimensionableShape
    {
        /// <summary>
        /// The dimension lines and their labels are hit-testable parts of the shape; the drawer
        /// lays the dimensions out.
        /// </summary>
        protected DimensionableShape()
        {
            dimensions = CreateHitTestableContainer<GeometryShapePart>();
            dimensionLabels = CreateHitTestableContainer<LabelShapePart>();
            dimensionDrawer = new DimensionDrawer();
        }
    }

    public abstract partial class CompositeDimensionableShape
    {
        protected CompositeDimensionableShape()
        {
            dimensionDrawer = new DimensionDrawer();
            dimensionPen = new System.Windows.Media.Pen();
        }
    }
}
