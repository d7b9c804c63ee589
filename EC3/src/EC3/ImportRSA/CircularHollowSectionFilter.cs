/*
 * Overrides the base import class's column-section test so that only the I_BSST_TRON and
 * I_BSST_TUBE shape types count as a match, and every other shape returns false.
 */
using RobotOM;

namespace EC3.ImportRSA
{
	internal class CircularHollowSectionFilter : EC3.ImportStructRSA.ColBaseConnImport
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool IsColumnSectionI(IRobotBarSectionShapeType shapeType)
		{
			bool flag = false;
			if (shapeType == IRobotBarSectionShapeType.I_BSST_TRON || shapeType == IRobotBarSectionShapeType.I_BSST_TUBE)
			{
				flag = true;
			}
			return flag;
		}
	}
}
