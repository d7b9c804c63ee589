using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    ///  Represents a shape that is a combination of other shapes and contains
    ///  support for more complicated parts (dependency objects).
    /// </summary>
    public abstract class ShapePartProvider : Shape, IShapePartProvider
    {
        /// <summary>
        ///  Stores the visual children (containers) of this shape.
        /// </summary>
        protected readonly VisualCollection containerVisuals;

        /// <summary>
        ///  References all of the <see cref="IShapePart"/> in this composite.
        /// </summary>
        protected readonly HashSet<IShapePartContainer<IShapePart>> shapeParts;

        /// <summary>
        ///  Associates a container visual with its container only for hit-testable containers.
        /// </summary>
        protected readonly Dictionary<ContainerVisual, IShapePartContainer<IShapePart>> hitTestableShapeParts;

        /// <summary>
        ///  The pen used for drawing outlines of simple geometries.
        /// </summary>
        private readonly Pen pen;

        /// <summary>
        ///  Gets a basic <see cref="Pen"/> that draws the shape lines.
        /// </summary>
        protected Pen Pen => pen.Clone();

        /// <summary>
        ///  Initializes a new instance of <see cref="ShapePartProvider"/>.
        /// </summary>
        public ShapePartProvider()
        {
            // The collection is parented to this shape, so every visual added to it becomes a
            // visual child of the shape. VisualChildrenCount and GetVisualChild both read from it.
            containerVisuals = new VisualCollection(this);
            shapeParts = new HashSet<IShapePartContainer<IShapePart>>();
            // The Pen property hands out clones of this pen, so callers can change thickness or
            // brush without affecting this instance.
            pen = new Pen();
            // Only containers made by CreateHitTestableContainer or registered through
            // AddHitTestableContainer get an entry here.
            // GetShapePart resolves parts only through these entries.
            hitTestableShapeParts = new Dictionary<ContainerVisual, IShapePartContainer<IShapePart>>();
        }

        /// <summary>
        ///  Adds a child logical element.
        /// </summary>
        /// <param name="child">The child element to add.</param>
        protected internal void AddLogicalChild(object child) => base.AddLogicalChild(child);

        /// <summary>
        ///  Removes a child logical element.
        /// </summary>
        /// <param name="child">The child element to remove.</param>
        protected internal void RemoveLogicalChild(object child) => base.RemoveLogicalChild(child);

        /// <summary>
        ///  Gets the number of visual children within this composite.
        /// </summary>
        /// <returns>The number of visual children to render.</returns>
        protected override int VisualChildrenCount => containerVisuals.Count;

        /// <summary>
        ///  Gets the visual element at the specified zero-based index through a <see cref="GetVisualChild(int)"/> request.
        /// </summary>
        /// <param name="index">The zero-based index of the requested child element in the collection.</param>
        /// <returns>The requested child object at the provided <paramref name="index"/>.</returns>
        protected override Visual GetVisualChild(int index) => containerVisuals[index];

        /// <summary>
        ///  Called during the measure pass, and returns the size that
        ///  is required by the shape.
        /// </summary>
        /// <param name="availableSize">The size that the container can receive during layout.</param>
        /// <returns>The size that the shape determines it needs during layout.</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            // Geometry bounds ignore the stroke. Adding StrokeThickness once per axis covers half
            // the stroke on each side: bounds of 100 x 50 with thickness 2 measure as 102 x 52.
            // availableSize is not consulted.
            var size = DefiningGeometry.Bounds.Size;
            var borderOffset = StrokeThickness;
            size.Width += borderOffset;
            size.Height += borderOffset;
            return size;
        }

        /// <summary>
        ///  Creates a shape part container for actual <see cref="IShapePart"/> instances.
        /// </summary>
        /// <typeparam name="T">The type of element this container stores.</typeparam>
        /// <returns>A <see cref="ShapePartContainer{T}"/> object instance.</returns>
        protected ShapePartContainer<T> CreateContainer<T>() where T : class, IShapePart
        {
            var shapePartContainer = new ShapePartContainer<T>();
            var container = shapePartContainer.Container;
            // The container visual joins both trees. The visual collection makes it render as a
            // child of this shape, and the logical registration makes it part of this element's
            // logical tree.
            containerVisuals.Add(container);
            AddLogicalChild(container);
            return shapePartContainer;
        }

        /// <summary>
        ///  Creates a shape part container for actual <see cref="IShapePart"/> instances,
        ///  which allows raw (<see cref="VisualPart"/>) hit-testing.
        /// </summary>
        /// <typeparam name="T">The type of element this container stores.</typeparam>
        /// <returns>A <see cref="ShapePartContainer{T}"/> object instance.</returns>
        protected ShapePartContainer<T> CreateHitTestableContainer<T>() where T : class, IShapePart
        {
            var shapePartContainer = new ShapePartContainer<T>();
            var container = shapePartContainer.Container;
            containerVisuals.Add(container);
            AddLogicalChild(container);
            hitTestableShapeParts.Add(container, shapePartContainer);
            return shapePartContainer;
        }

        /// <summary>
        ///  Associates a shape part container for adding a progressing <see cref="IShapePart"/>, to this shape.
        /// </summary>
        /// <param name="container">The container to associate.</param>
        protected void AddContainer(IShapePartContainer<IShapePart> container)
        {
            // A plain container is rendered and joins the logical tree but gets no hit-test entry,
            // so GetShapePart never returns its parts.
            var shapeContainer = container.Container;
            containerVisuals.Add(shapeContainer);
            AddLogicalChild(shapeContainer);
        }

        /// <summary>
        ///  Associates a shape part container for adding a progressing <see cref="IShapePart"/>,
        ///  to this shape, while making it hit-testable at <see cref="VisualPart"/> level.
        /// </summary>
        /// <param name="container">The container to associate.</param>
        protected void AddHitTestableContainer(IShapePartContainer<IShapePart> container)
        {
            var shapeContainer = container.Container;
            containerVisuals.Add(shapeContainer);
            AddLogicalChild(shapeContainer);
            // This entry is what lets GetShapePart map a hit visual back to its container.
            // Registering the same container visual twice throws here.
            hitTestableShapeParts.Add(shapeContainer, container);
        }

        /// <summary>
        ///  Removes a shape part container for removing a progressing <see cref="IShapePart"/>, to this shape.
        /// </summary>
        /// <param name="container">The container to remove.</param>
        protected void RemoveContainer(IShapePartContainer<IShapePart> container)
        {
            var shapeContainer = container.Container;
            // Removal runs in reverse order of adding, so the hit-test entry goes first and no
            // lookup resolves into a container that is being detached. For a container never
            // registered as hit-testable, Dictionary.Remove just returns false.
            hitTestableShapeParts.Remove(shapeContainer);
            RemoveLogicalChild(shapeContainer);
            containerVisuals.Remove(shapeContainer);
        }

        /// <summary>
        ///  Gets a shape part at the specified visual location.
        /// </summary>
        /// <param name="visualPart">The visual part to test at.</param>
        /// <returns>A shape part or <see langword="null"/>, if not found.</returns>
        IShapePart IShapePartProvider.GetShapePart(DependencyObject visualPart) => GetShapePart(visualPart);

        /// <summary>
        ///  Gets a shape part at the specified visual location.
        /// </summary>
        /// <param name="visualPart">The visual part to test at.</param>
        /// <returns>A shape part or <see langword="null"/>, if not found.</returns>
        protected internal IShapePart GetShapePart(DependencyObject visualPart)
        {
            // The walk ends at the logical parent of this shape. It starts from null, so when this
            // shape has no logical parent both are null, the loop body never runs, and the result
            // is null.
            DependencyObject parentReference = null;
            var stopReference = LogicalTreeHelper.GetParent(this);
            while (parentReference != stopReference)
            {
                // Each pass moves one level up the visual tree, testing the current element
                // against its parent.
                parentReference = VisualTreeHelper.GetParent(visualPart);
                // A match needs two things: the parent must be a registered hit-testable
                // container, and the current element must be a Visual that the container can look
                // up.
                if (parentReference is ContainerVisual container
                    && hitTestableShapeParts.TryGetValue(container, out var shapePartContainer)
                    && visualPart is Visual visual)
                {
                    var shapePart = shapePartContainer.FindByVisual(visual);
                    // Null means this visual is not one of the container's parts. The walk keeps
                    // climbing, so an element nested deeper inside a part resolves once its
                    // ancestor directly under the container is reached.
                    if (shapePart != null)
                    {
                        return shapePart;
                    }
                }
                visualPart = parentReference;
            }
            // This is reached when no registered container owned any element on the path up to the
            // stop reference.
            return null;
        }
    }
}
