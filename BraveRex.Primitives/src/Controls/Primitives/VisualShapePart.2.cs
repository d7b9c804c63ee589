/*
 * Presents a named Visual as a shape part. The line visual and both labels are read from the
 * wrapped visual when it also implements IGeometryFromSectionVisual; otherwise each is null.
 */
using System.Windows;
using System.Windows.Media;
using BraveRex.Controls.Viewers;
using Rect = System.Windows.Rect;

namespace BraveRex.Controls.Primitives
{
    public class VisualShapePart : IShapePart, IGeometryFromSectionVisual
    {
        #region IShapePart Member

        public string Name { get; private set; }
        public Visual Visual { get; private set; }
        /// <summary>
        /// Reports Rect.Empty regardless of the wrapped visual's extent.
        /// </summary>
        public Rect Bounds => Rect.Empty;

        #endregion

        public VisualShapePart(string name, Visual visual)
        {
            Name = name;

            Visual = visual;
        }

        public DrawingVisual LineVisual
        {
            get
            {
                // The cast runs on every read, so a null visual or one without the interface gives
                // null instead of throwing.
                var visual = Visual as IGeometryFromSectionVisual;

                return visual != null ? visual.LineVisual : null;
            }
        }

        public LabelShapePart Label1
        {
            get
            {
                var visual = Visual as IGeometryFromSectionVisual;

                return visual != null ? visual.Label1 : null;
            }
        }

        public LabelShapePart Label2
        {
            get
            {
                var visual = Visual as IGeometryFromSectionVisual;

                return visual != null ? visual.Label2 : null;
            }
        }
    }
}
