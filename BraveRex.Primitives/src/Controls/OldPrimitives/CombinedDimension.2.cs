/*
 * Holds the parts of one combined dimension: a pen, a map from dimensions to strings, a map from
 * extension lines to integers, and three drawing containers. The constructor stores the pen and
 * creates every collection empty, so none of them is null afterwards.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.OldPrimitives
{
    public class CombinedDimension
    {
        public Dictionary<ExtendedDimension, string> Dimensions;
        public Dictionary<ExtensionLine, int> ExtensionLines;
        public Pen pen;
        /// <summary>
        /// The three groups have private setters, so callers can fill them but cannot replace them.
        /// </summary>
        public DrawingGroup Drawing { get; private set; }
        public GeometryGroup DimensionGeometries { get; private set; }
        public DrawingGroup DimensionDrawings { get; private set; }

        public CombinedDimension(Pen pen)
        {
            this.pen = pen;
            Dimensions = new Dictionary<ExtendedDimension, string>();
            ExtensionLines = new Dictionary<ExtensionLine, int>();
            Drawing = new DrawingGroup();
            DimensionDrawings = new DrawingGroup();
            DimensionGeometries = new GeometryGroup();
        }
    }
}
