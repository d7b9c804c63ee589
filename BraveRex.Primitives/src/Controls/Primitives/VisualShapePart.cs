/*
 * Wraps one Visual under a name as a shape part that reports empty bounds and forwards its line
 * visual and two labels from the Visual when it implements IGeometryFromSectionVisual.
 */
using System.Windows;
using System.Windows.Media;
using BraveRex.Controls.Viewers;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    ///     Comprised of a single System.Windows.Media.Visual.
    /// </summary>
    public class VisualShapePart : IShapePart, IGeometryFromSectionVisual
    {
        public string Name { get; private set; }
        public Visual Visual { get; private set; }
        public Rect Bounds { get { return Rect.Empty; } }
        /// <summary>
        /// The as-cast yields null for a null Visual or one that does not implement the interface,
        /// so these three getters return null rather than throwing.
        /// </summary>
        public DrawingVisual LineVisual { get { return (Visual as IGeometryFromSectionVisual) == null ? null : (Visual as IGeometryFromSectionVisual).LineVisual; } }
        public LabelShapePart Label1 { get { return (Visual as IGeometryFromSectionVisual) == null ? null : (Visual as IGeometryFromSectionVisual).Label1; } }
        public LabelShapePart Label2 { get { return (Visual as IGeometryFromSectionVisual) == null ? null : (Visual as IGeometryFromSectionVisual).Label2; } }

        /// <summary>
        /// Both arguments are stored unchecked, and a null visual is accepted.
        /// </summary>
        public VisualShapePart(string name, Visual visual)
        {
            Name = name;
            Visual = visual;
        }
    }
}
