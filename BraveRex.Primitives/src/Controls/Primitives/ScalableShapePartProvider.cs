namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// Base of the shape part providers that carry dimensions.
    /// </summary>
    public abstract class ScalableShapePartProvider : ShapePartProvider
    {
    }
}
