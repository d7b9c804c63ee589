namespace BraveRex.Controls
{
    /// <summary>
    /// Base of the input shapes that carry dimensions.
    /// </summary>
    public abstract class ScalableShape : InputShape
    {
    }

    /// <summary>
    /// Base of the composite shapes that carry dimensions.
    /// </summary>
    public abstract class CompositeScalableShape : CompositeInputShape
    {
    }
}
