/*
 * Groups several dimensions so they share one pen and one set of containers: a top-level drawing,
 * a geometry group, a drawing group and dictionaries keyed by ExtendedDimension and ExtensionLine,
 * all created empty in the constructor.
 */
namespace BraveRex.Controls.OldPrimitives
{
    using System.Collections.Generic;
    using System.Windows.Media;
    using System.Runtime.CompilerServices;

    public partial class CombinedDimension
    {
        public Dictionary<ExtendedDimension, string> Dimensions;

        public Dictionary<ExtensionLine, int> ExtensionLines;

        public Pen pen;

        public DrawingGroup Drawing { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public GeometryGroup DimensionGeometries { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public DrawingGroup DimensionDrawings { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CombinedDimension(Pen pen)
        {
            // Initialize runs before any member below is assigned, so when it starts Drawing, the
            // dictionaries, the groups and pen are still null.
            Initialize(this);
            this.Drawing = new DrawingGroup();
            this.Dimensions = new Dictionary<ExtendedDimension, string>();
            this.ExtensionLines = new Dictionary<ExtensionLine, int>();
            this.DimensionGeometries = new GeometryGroup();
            this.DimensionDrawings = new DrawingGroup();
            // The pen is stored as given and is not checked for null.
            this.pen = pen;
        }
    }
}
