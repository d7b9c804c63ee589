namespace BraveRex.Controls.Primitives
{
    public abstract partial class DimensionableShapePartProvider
    {
        /// <summary>
        /// The dimension lines and their labels are hit-testable parts of the provider; the drawer
        /// lays the dimensions out.
        /// </summary>
        protected DimensionableShapePartProvider()
        {
            dimensions = CreateHitTestableContainer<GeometryShapePart>();
            dimensionLabels = CreateHitTestableContainer<LabelShapePart>();
            dimensionDrawer = new DimensionDrawer();
            pen = new System.Windows.Media.Pen();
        }
    }
}
