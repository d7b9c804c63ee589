/*
 * Groups shape parts of one kind T into a single part whose bounds cover all of its children.
 */
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
    public class ContainerShapePartGeneric<T> :
        IShapePart
        where T : class, IShapePart
    {
        #region Constructor
        #endregion

        #region Methods
        #endregion

        #region Properties
        public string Name { get; private set; }
        public Visual Visual { get; private set; }
        public Rect Bounds
        {
            get
            {
                Rect result;

                result = Rect.Empty;

                // Rect is a struct, so Union grows this local copy; with no children the result
                // stays Rect.Empty.
                foreach (var child in Children)
                    result.Union(child.Bounds);

                return result;
            }
        }
        public ShapePartContainer<T> Children { get; private set; }
        #endregion
    }
}
