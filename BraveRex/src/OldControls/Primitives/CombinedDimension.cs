/*
 * Holds the data for a combined dimension: dimensions mapped to strings, extension lines mapped to
 * integers, a pen and drawing groups.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace BraveRex.OldControls.Primitives
{
    public class CombinedDimension
    {
        public Dictionary<ExtendedDimension, string> Dimensions;
        public Dictionary<ExtensionLine, int> ExtensionLines;
        public Pen pen;

        /// <summary>
        /// Only this class can assign these three; other code can only read them.
        /// </summary>
        public DrawingGroup Drawing { get; private set; }
        public GeometryGroup DimensionGeometries { get; private set; }
        public DrawingGroup DimensionDrawings { get; private set; }
    }
}
