/*
 * Hosts a shape's parts in child container visuals and maps hit visuals back to parts. Each
 * container created or added here becomes a visual and logical child of the shape. Hit-testable
 * containers are also recorded in a dictionary keyed by their container visual. GetShapePart
 * climbs the visual tree from a hit visual and asks each recorded container it meets for the
 * matching part.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
	public abstract partial class ShapePartProvider : System.Windows.Shapes.Shape, IShapePartProvider
	{
		/// <summary>
		/// The collection is created with this shape as parent, so every visual added to it is
		/// parented to the shape. VisualChildrenCount and GetVisualChild read from it.
		/// </summary>
		protected readonly VisualCollection containerVisuals;
		protected readonly HashSet<IShapePartContainer<IShapePart>> shapeParts;
		/// <summary>
		/// Holds only hit-testable containers, so GetShapePart can go from a visual parent to the
		/// container that owns the part.
		/// </summary>
		protected readonly Dictionary<ContainerVisual, IShapePartContainer<IShapePart>> hitTestableShapeParts;
		private readonly Pen pen;


		protected Pen Pen { get { return pen.Clone(); } }


		/// <summary>
		/// Initializes a new instance of the <see cref="ShapePartProvider"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", MessageId = "Microsoft.Windows.Controls.Primitives.ScalableShape.#setPen(System.Windows.Media.Pen)")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1", Justification = "It would be silly to have to check everytime if sharedParts is not null, so we don't.")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", MessageId = "Microsoft.Windows.Controls.Primitives.ScalableShape.#ensurePen()")]
		public ShapePartProvider()
		{
			shapeParts = new HashSet<IShapePartContainer<IShapePart>>();
			hitTestableShapeParts = new Dictionary<ContainerVisual, IShapePartContainer<IShapePart>>();
			pen = new Pen();

			ensurePen();
			containerVisuals = new VisualCollection(this);
		}

		/// <summary>
		/// Redeclared as protected internal so other code in this assembly can attach logical
		/// children.
		/// </summary>
		protected internal void AddLogicalChild(object child)
		{
			base.AddLogicalChild(child);
		}

		protected internal void RemoveLogicalChild(object child)
		{
			base.RemoveLogicalChild(child);
		}

		protected override int VisualChildrenCount { get { return containerVisuals.Count; } }


		protected override Visual GetVisualChild(int index)
		{
			return containerVisuals[index];
		}

		/// <summary>
		/// The desired size ignores availableSize: it is the geometry bounds widened by one stroke
		/// thickness. Bounds of 100 by 50 with StrokeThickness 2 give 102 by 52.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			var bounds = DefiningGeometry.Bounds;
			var size = bounds.Size;

			var thickness = StrokeThickness;

			size.Width += thickness;
			size.Height += thickness;

			return size;
		}

		/// <summary>
		/// Creates a container for SharedParts.
		/// </summary>
		/// <typeparam name="T">The type of IShapePart the container will have to host.</typeparam>
		/// <returns>A container to host IShapeParts.</returns>
		protected ShapePartContainer<T> CreateContainer<T>()
			where T : class, IShapePart
		{
			var shapeParts = new ShapePartContainer<T>();
			var container = shapeParts.Container;

			containerVisuals.Add(container);
			AddLogicalChild(container);

			return shapeParts;
		}

		/// <summary>
		/// Creates a hit testable container for SharedParts.
		/// </summary>
		/// <typeparam name="T">The type of IShapePart the container will have to host.</typeparam>
		/// <returns>A container to host IShapeParts.</returns>
		protected ShapePartContainer<T> CreateHitTestableContainer<T>()
			where T : class, IShapePart
		{
			var shapeParts = new ShapePartContainer<T>();
			var container = shapeParts.Container;

			containerVisuals.Add(container);
			AddLogicalChild(container);
			// This entry is what lets GetShapePart resolve parts in this container. Dictionary.Add
			// throws if the same visual is registered twice.
			hitTestableShapeParts.Add(container, (IShapePartContainer<IShapePart>)shapeParts);

			return shapeParts;
		}

		protected void AddContainer(IShapePartContainer<IShapePart> container)
		{
			var visual = container.Container;

			containerVisuals.Add(visual);
			AddLogicalChild(visual);
		}

		protected void AddHitTestableContainer(IShapePartContainer<IShapePart> container)
		{
			var visual = container.Container;

			containerVisuals.Add(visual);
			AddLogicalChild(visual);
			hitTestableShapeParts.Add(visual, container);
		}

		/// <summary>
		/// Works for both kinds of container, because removing an unregistered visual from the
		/// dictionary does nothing.
		/// </summary>
		protected void RemoveContainer(IShapePartContainer<IShapePart> container)
		{
			var visual = container.Container;

			hitTestableShapeParts.Remove(visual);
			RemoveLogicalChild(visual);
			containerVisuals.Remove(visual);
		}

		IShapePart IShapePartProvider.GetShapePart(DependencyObject visualPart)
		{
			return GetShapePart(visualPart);
		}

		/// <summary>
		/// Moves up one visual parent at a time. When a parent is a registered container visual,
		/// that container looks up the current child, and the first part found is returned. The
		/// method returns null once the parent reached equals the shape's logical parent.
		/// </summary>
		protected internal IShapePart GetShapePart(DependencyObject visualPart)
		{
			var logicalParent = LogicalTreeHelper.GetParent(this);
			DependencyObject parent = null;

			while (parent != logicalParent)
			{
				parent = VisualTreeHelper.GetParent(visualPart);
				var visualParent = parent as ContainerVisual;

				if (visualParent != null)
				{
					IShapePartContainer<IShapePart> container;
					if (hitTestableShapeParts.TryGetValue(visualParent, out container))
					{
						var visual = visualPart as Visual;
						if (visual != null)
						{
							var shapePart = container.FindByVisual(visual);
							if (shapePart != null) return shapePart;
						}
					}
				}

				visualPart = parent;
			}

			return null;
		}
	}
}
