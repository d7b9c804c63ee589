/*
 * Builds a plate layout for a rectangular tube on the shared CalcData and turns it into a single
 * Result. First it derives an offset from the load, the section value and the modulus. It then
 * sizes flange, web and optional side pieces from the gaps and that offset, and sums their areas
 * and ComputePlateValue results into an area-weighted stiffness. Result is then derived from the
 * axial force and that stiffness. All inputs and outputs live on b.
 */
using System;
using System.Linq;
namespace EC3.Calc
{
    public partial class RTubeBaseCalc : BaseCalc
    {
        #region Base
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateSection(RTubeBaseCalc.CalcData b)
        {
            // Resetting to default clears every plate field left from an earlier run on the same
            // CalcData, so no stale values enter the sums below.
            b.Plates = default(RTubeBaseCalc.PlateSet);
            b.Plates.HeightValue = ToCalcValue(b.Height);
            b.Plates.WidthValue = ToCalcValue(b.Width);
            b.Plates.LoadRatio = Absolute(Maximum(b.FirstLoad, b.SecondLoad) / b.LoadDivisor);
            b.Plates.Ratio = 0.6666666666666666;
            // LoadRatio and Ratio are assigned before this call, which receives the whole b.
            b.Plates.SectionValue = ComputePlateValue(b, b.Plates.HeightValue, b.Plates.WidthValue);
            b.Plates.Load = Absolute(b.Load);
            b.Plates.Factor = ToCalcValue(b.Factor);
            // A zero section value would leave zero in the divisor below, so the offset is set to
            // zero instead.
            if (b.Plates.SectionValue == 0d)
            {
                b.Plates.Offset = 0d;
            }
            else
            {
                b.Plates.Offset = LimitLength(b.Plates.Factor * Root(b.Plates.Load / (3d * b.Plates.SectionValue * b.Modulus)));
            }
            // Each gap is half the size difference, one per side; for example, Width 200 and
            // PlateWidth 150 give WidthGap 25.
            b.Plates.WidthGap = (b.Width - b.PlateWidth) / 2d;
            b.Plates.HeightGap = (b.Height - b.PlateHeight) / 2d;
            if (b.IncludeSides)
            {
                b.Plates.WebHeight = b.Height - 2d * b.Thickness;
                b.Plates.WebExtension = b.WebBase + b.SideExtension;
            }
            else
            {
                b.Plates.WebHeight = b.PlateHeight;
                b.Plates.WebExtension = b.WebBase;
            }
            // This branch only widens the web height; when HeightGap is not larger, full height
            // instead adds side area further down.
            if (b.UseFullHeight & b.Plates.HeightGap > b.Plates.WidthGap)
            {
                b.Plates.WebHeight = b.Height - 2d * b.Thickness;
            }
            // The web height grows by the offset at both ends but never exceeds the section
            // height.
            b.Plates.FlangeLength = ToCalcValue(Math.Min(b.Plates.WebHeight + 2d * b.Plates.Offset, b.Height));
            // Each Minimum caps how far the offset reaches: outward by the gap, inward by half the
            // plate width.
            b.Plates.FlangeWidth = ToCalcValue(Minimum(b.Plates.WidthGap, b.Plates.Offset) + b.FlangeExtension + Minimum(b.PlateWidth / 2d, b.Plates.Offset));
            b.Plates.WebWidth = ToCalcValue(Maximum(b.PlateWidth - 2d * b.Plates.Offset, 0d));
            b.Plates.WebLength = ToCalcValue(Minimum(b.Plates.HeightGap, b.Plates.Offset) + b.Plates.WebExtension + Minimum(b.PlateHeight / 2d, b.Plates.Offset));
            // The side width is clamped so it is never negative.
            b.Plates.SideWidth = ToCalcValue(Maximum(b.Plates.WidthGap - b.Plates.Offset - b.Thickness + Minimum(b.Thickness, b.Plates.Offset), 0d));
            b.Plates.SideLength = ToCalcValue(Minimum(b.Plates.HeightGap, b.Plates.Offset) + b.SideExtension + Minimum(b.PlateHeight / 2d, b.Plates.Offset));

            b.Plates.TopArea = b.Plates.FlangeWidth * b.Plates.FlangeLength;
            b.Plates.LeftArea = b.Plates.WebLength * b.Plates.WebWidth;
            // The bottom uses the same formula as the top, and the right mirrors the left.
            b.Plates.BottomArea = b.Plates.FlangeWidth * b.Plates.FlangeLength;
            b.Plates.RightArea = b.Plates.LeftArea;
            b.Plates.SideArea = 0d;
            if (b.IncludeSides)
            {
                b.Plates.SideArea = b.Plates.SideArea + 2d * b.Plates.SideLength * b.Plates.SideWidth;
            }
            // When IncludeSides is set and this condition also holds, the side area is added
            // twice.
            if (b.UseFullHeight & b.Plates.HeightGap <= b.Plates.WidthGap)
            {
                b.Plates.SideArea = b.Plates.SideArea + 2d * b.Plates.SideLength * b.Plates.SideWidth;
            }
            b.Plates.TotalArea = b.Plates.TopArea + b.Plates.LeftArea + b.Plates.BottomArea + b.Plates.RightArea + b.Plates.SideArea;

            b.Plates.TopValue = ComputePlateValue(b, b.Plates.FlangeLength, b.Plates.FlangeWidth);
            b.Plates.LeftValue = ComputePlateValue(b, b.Plates.WebLength, b.Plates.WebWidth);
            b.Plates.BottomValue = b.Plates.TopValue;
            b.Plates.RightValue = b.Plates.LeftValue;
            b.Plates.SideValue = ComputePlateValue(b, b.Plates.SideLength, b.Plates.SideWidth);
            b.Plates.TotalValue = b.Plates.TopValue + b.Plates.LeftValue + b.Plates.BottomValue + b.Plates.RightValue + b.Plates.SideValue;
            // Stiffness weights each plate value by its area and passes the sum through NonZero
            // before it is used as a divisor.
            b.TotalStiffness = NonZero(b.Plates.TopArea * b.Plates.TopValue + b.Plates.LeftArea * b.Plates.LeftValue + b.Plates.BottomArea * b.Plates.BottomValue + b.Plates.RightArea * b.Plates.RightValue + b.Plates.SideArea * b.Plates.SideValue);

            // A positive axial force gives zero and skips the root.
            if (b.AxialForce > 0d)
            {
                b.Result = 0d;
                return;
            }
            b.Result = SquareRoot(Magnitude(b.AxialForce) / b.TotalStiffness);
            if (IsInvalid(b.Result) || IsUnbounded(b.Result))
            {
                b.Result = 0d;
            }
        }
        #endregion Base
    }
}
