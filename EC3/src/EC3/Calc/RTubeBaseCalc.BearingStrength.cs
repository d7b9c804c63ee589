/*
 * Computes a bearing stress for a loaded footprint. The footprint is widened by spreading through
 * the foundation depth, and each side is passed through ClampWidth with the matching foundation
 * dimension. The area gain then raises the design compressive strength, up to a cap.
 */
using System.Runtime.CompilerServices;
using static EC3.Calc.BaseCalc;

namespace EC3.Calc
{
    /// <summary>
    /// RTubeBaseCalc
    /// </summary>
    public partial class RTubeBaseCalc : BaseCalc
    {
        #region Member

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ComputeBearingStrength(CheckState data, double width, double length)
        {
            double loadedArea = width * length;

            double dispersedWidth = width + 2d * MilliToValue(data.FundHf) / Tan(ConvertAngle(45d, false));
            dispersedWidth = ClampWidth(MilliToValue(data.FundWf), dispersedWidth, width);

            double dispersedLength = length + 2d * MilliToValue(data.FundHf) / Tan(ConvertAngle(45d, false));
            dispersedLength = ClampWidth(MilliToValue(data.FundLf), dispersedLength, length);

            double dispersedArea = dispersedWidth * dispersedLength;

            // This guard returns before any division, since a zero area would make the square root
            // and the final division 0/0.
            if (loadedArea == 0d)
            {
                return 0d;
            }

            // With an area ratio of 4, the square root gives 2·area·Fcd. At a ratio of 9 or more,
            // the 3·area·Fcd cap applies.
            double resistance = Min(loadedArea * data.Compression.Fcd * Sqrt(dispersedArea / loadedArea), 3d * loadedArea * data.Compression.Fcd);
            // Dividing by the loaded area turns the resistance back into a stress, which is then
            // scaled by Bj.
            return data.Compression.Bj * resistance / loadedArea;
        }
        #endregion
    }
}
