using System.Collections.Generic;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// The dimensions a DimensionDrawer lays out.
    /// </summary>
    public class DimensionCollection : List<DimensionBase>
    {
    }

    /// <summary>
    /// The segments of one figure of a multi-dimension.
    /// </summary>
    public class DimensionSegmentCollection : List<IDimensionSegment>
    {
    }
}
