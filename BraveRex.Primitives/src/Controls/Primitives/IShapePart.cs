using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// A named, hit-testable part of a shape, shown by its own visual.
    /// </summary>
    public interface IShapePart
    {
        string Name { get; }

        Visual Visual { get; }

        Rect Bounds { get; }
    }

    /// <summary>
    /// The parts a shape holds in one container visual, found by name or by visual.
    /// </summary>
    public interface IShapePartContainer<out T> where T : class, IShapePart
    {
        ContainerVisual Container { get; }

        T FindByName(string name);

        T FindByVisual(Visual visual);

        bool RemoveByName(string name);

        bool RemoveByVisual(Visual visual);
    }

    /// <summary>
    /// A shape that tells which of its parts a visual belongs to.
    /// </summary>
    public interface IShapePartProvider
    {
        IShapePart GetShapePart(DependencyObject visualPart);
    }

    /// <summary>
    /// A shape part that shows a text.
    /// </summary>
    public interface ILabelShapePart : IShapePart
    {
        string Text { get; set; }
    }
}
