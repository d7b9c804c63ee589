/*
 * Container shape part whose children can be any IShapePart.
 */
namespace BraveRex.Controls.Primitives {
	public class ContainerShapePart : ContainerShapePartGeneric<IShapePart> { }
}
