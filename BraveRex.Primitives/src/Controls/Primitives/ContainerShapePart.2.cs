/*
 * Closes the generic container over IShapePart, so it accepts children of any part kind.
 */
namespace BraveRex.Controls.Primitives
{
    public class ContainerShapePart :
        ContainerShapePartGeneric<IShapePart>
    { }
}
