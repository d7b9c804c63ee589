/*
 * Creates a black-filled, front-view Plate of type FreeShape from an outline, size, thickness and
 * stroke width, and returns it without drawing it.
 */
using EC3.Draw;

namespace EC3.Draw {
	internal partial class RTubeEndplateDraw {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Plate CreateFreeShapePlate(EC3.Draw.EC3Collection<System.Windows.Point> freeShapePoints, double thickness, double width, double height, double strokeThickness) {
			// The first outline point is the position passed to the constructor, and the whole
			// collection is assigned as the outline afterwards.
			Plate plate = new Plate(freeShapePoints[0], thickness, width, height, Plate.PlateType.FreeShape);
			plate.FillColor = System.Windows.Media.Brushes.Black;
			plate.View = Plate.ViewType.Front;
			plate.StrockeThickness = strokeThickness;
			plate.FreeShapePoints = freeShapePoints;
			return plate;
		}
	}
}
