/*
 * Groups child shape parts into one part. Its Visual is the children collection's container, set
 * once in the constructor, and its bounds are recomputed from the children on each read.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives {
	public class ContainerShapePartGeneric<T> : IShapePart where T : class, IShapePart {
		public string Name { get; private set; }

		public Visual Visual { get; private set; }

		public Rect Bounds {
			get {
				// Union with Rect.Empty yields the other rectangle; with no children the result
				// stays Rect.Empty.
				var bounds = Rect.Empty;

				foreach (var child in Children) {
					bounds.Union(child.Bounds);
				}

				return bounds;
			}
		}

		public ShapePartContainer<T> Children { get; private set; }

		public ContainerShapePartGeneric() : this(null) {
		}

		public ContainerShapePartGeneric(string name) {
			Name = name;
			Children = new ShapePartContainer<T>();
			Visual = Children.Container;
		}
	}
}
