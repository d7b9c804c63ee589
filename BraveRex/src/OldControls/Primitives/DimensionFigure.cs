namespace BraveRex.OldControls.Primitives
{
    /// <summary>
    /// Represents a path consisting of DimensionSegment
    /// </summary>
    public class DimensionFigure
    {
        /// <summary>
        /// Gets or sets the DimensionSegment objects.
        /// </summary>
        /// <value>The DimensionSegment objects.</value>
        public DimensionSegmentCollection Segments { get; set; }
    }
}
