using System.Collections.Generic;

namespace BraveRex.OldControls.Primitives
{
    public class ExtensionLineComparer : IComparer<ExtensionLine>
    {
        /// <summary>
        /// Compare 2 ExtensionLine
        /// The comparison is based on the number of segments in the ExtensionLine
        /// This is Reverse (descending) method
        /// </summary>
        /// <param name="exLine1">Extension Line 1</param>
        /// <param name="exLine2">Extension Line 2</param>
        /// <returns>The comparison result</returns>
        public int Compare(ExtensionLine exLine1, ExtensionLine exLine2)
        {
            // Subtracting the first count from the second sorts in descending order, so a line
            // with 5 segments and one with 2 give 2 - 5 = -3, and the 5-segment line comes first.
            // A null line, figure or segment list throws.
            return exLine2.Figure.Segments.Count - exLine1.Figure.Segments.Count;
        }
    }
}
