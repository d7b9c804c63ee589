using System.Collections.Generic;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// One figure of a multi-dimension: the segments it is measured by.
    /// </summary>
    public class DimensionFigure
    {
        public List<IDimensionSegment> Segments { get; set; }
    }

    public class DimensionFigureCollection : List<DimensionFigure>
    {
    }
}
