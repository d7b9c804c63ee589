using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// A named part of a shape drawn from geometries: one drawing per geometry, all with the
    /// part's brush and pen, shown by the part's visual.
    /// </summary>
    public class GeometryShapePart : IShapePart
    {
        private readonly DrawingVisual visual = new DrawingVisual();
        private readonly DrawingGroup drawing = new DrawingGroup();
        private Brush brush;
        private Pen pen;

        public GeometryShapePart(IGrouping<string, Geometry> part)
            : this(part.Key, part)
        {
        }

        public GeometryShapePart(string name, IEnumerable<Geometry> geometries)
        {
            Name = name;
            foreach (var geometry in geometries)
                drawing.Children.Add(new GeometryDrawing(null, null, geometry));
            // The drawing stays live, so later changes of its brush and pen show at once.
            using (var context = visual.RenderOpen())
                context.DrawDrawing(drawing);
        }

        public string Name { get; private set; }

        public Visual Visual
        {
            get { return visual; }
        }

        public Rect Bounds
        {
            get { return drawing.Bounds; }
        }

        public DrawingCollection Drawings
        {
            get { return drawing.Children; }
        }

        public Brush Brush
        {
            get { return brush; }
            set
            {
                brush = value;
                foreach (GeometryDrawing geometryDrawing in drawing.Children)
                    geometryDrawing.Brush = value;
            }
        }

        public Pen Pen
        {
            get { return pen; }
            set
            {
                pen = value;
                foreach (GeometryDrawing geometryDrawing in drawing.Children)
                    geometryDrawing.Pen = value;
            }
        }
    }
}
