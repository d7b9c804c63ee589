/*
 * Overrides the base import class's column-section test to accept four Robot bar-section shape
 * types, TCAR, TREC, TRND and RECT, and to reject all others.
 */
using RobotOM;

namespace EC3.ImportRSA
{
	internal class RectangularHollowSectionFilter : EC3.ImportStructRSA.ColBaseConnImport
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool IsColumnSectionI(IRobotBarSectionShapeType shapeType)
		{
			bool flag;
			switch (shapeType)
			{
			case IRobotBarSectionShapeType.I_BSST_TCAR:
			case IRobotBarSectionShapeType.I_BSST_TREC:
			case IRobotBarSectionShapeType.I_BSST_TRND:
			case IRobotBarSectionShapeType.I_BSST_RECT:
				flag = true;
				break;
			// Any shape type not listed above falls through to here and is rejected.
			default:
				flag = false;
				break;
			}
			return flag;
		}
	}
}
