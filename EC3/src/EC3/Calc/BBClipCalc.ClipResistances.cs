/*
 * Fills the check state's net-section record for a beam-to-beam clip connection: the supported
 * beam's web resistances at its coped, holed end, the clip's own axial and shear resistances, and
 * the moment at the cope. Plate or angle inputs are chosen once and then used for every clip
 * result. Helper calculations are wrapped in delegates that are cached in fields on first use and
 * reused on later calls. Results build in order: areas first, then shear resistances, then the
 * shear-dependent moment resistance and finally the design moment.
 */
using System;

namespace EC3.Calc
{
    public partial class BBClipCalc : BaseCalc
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateClipResistances(BBClipCalc.CheckState data)
        {
            // Returns before touching the state when this call with 452 returns true, so earlier
            // NetSection values stay as they were.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(452))
                return;

            // Clears every NetSection field before refilling, so nothing from a previous run leaks
            // into fields set only on one branch.
            data.NetSection = default(BBClipCalc.NetSection);

            if (cachedNetArea == null)
                cachedNetArea = new Func<double, double, double, double, double>(NetArea);
            Func<double, double, double, double, double> netAreaFunc = cachedNetArea;

            if (cachedDesignResistance == null)
                cachedDesignResistance = new Func<double, double, double, double>(DesignResistance);
            Func<double, double, double, double> firstResistanceFunc = cachedDesignResistance;

            if (cachedShearResistance == null)
                cachedShearResistance = new Func<double, double, double, double>(ShearResistance);
            Func<double, double, double, double> secondResistanceFunc = cachedShearResistance;

            // An angle clip takes its long leg thickness, height and clip strength; a plate takes
            // the plate's values.
            data.NetSection.Thickness = data.IsAngle ? data.LongLegThickness : data.PlateThickness;
            data.NetSection.Height = data.IsAngle ? data.AngleHeight : data.PlateHeight;
            data.NetSection.Fy = data.IsAngle ? data.ClipFy : data.PlateFy;

            if (cachedNetLength == null)
                cachedNetLength = new Func<double, double, double, double>(NetLength);

            double netLength = cachedNetLength(data.Beam2Height, data.UpperCopeDepth, data.LowerCopeDepth);
            // The net web area comes from the web thickness and the net length, less the bolt
            // holes; its axial resistance uses the partial factor Ym2.
            data.NetSection.An = netAreaFunc(data.Beam2WebThickness, netLength, data.Beam2HoleCount, data.SecondHoleDiameter);
            data.NetSection.WebNRd = firstResistanceFunc(data.NetSection.An, data.Beam2Fy, data.Ym2);

            data.NetSection.ShearLeverArm = data.C;
            // The lever arm is C plus the upper cope length, or the lower cope length only when
            // the upper length is zero; for example, C 50 with lengths 0 and 120 gives 170.
            data.NetSection.ShearLeverArm += data.UpperCopeLength != 0d ? data.UpperCopeLength : data.LowerCopeLength;

            data.NetSection.Inertia = ToQuarticMilli(ToNumber(GetSectionInertia(data.Beam2Section)));

            // With both copes present the web is treated as a plain rectangle; for example, height
            // 300 with cope depths 40 and 60 leaves 200, and a web of 8 gives Av 1600 and modulus
            // 8 × 200² / 6 ≈ 53333.
            if (data.LowerCopeLength != 0d && data.UpperCopeLength != 0d)
            {
                data.NetSection.Av = (data.Beam2Height - data.UpperCopeDepth - data.LowerCopeDepth) * data.Beam2WebThickness;
                data.NetSection.ShearArea = (data.Beam2Height - data.UpperCopeDepth - data.LowerCopeDepth - data.Beam2HoleCount * data.SecondHoleDiameter * data.HoleFactor) * data.Beam2WebThickness;
                data.NetSection.Zn = data.Beam2Height / 2d;
                data.NetSection.NetInertia = data.NetSection.Inertia;
                data.NetSection.NetModulus = data.Beam2WebThickness * Math.Pow(data.Beam2Height - data.UpperCopeDepth - data.LowerCopeDepth, 2d) / 6d;
            }
            else
            {
                // With one cope the remaining section is a tee: the gross area less one flange and
                // the web strip cut below it.
                data.NetSection.Av = data.Beam2Area - data.Beam2Width * data.Beam2FlangeThickness - data.Beam2WebThickness * (data.CopeDepth - data.Beam2FlangeThickness);
                data.NetSection.Zn = (data.Beam2Height * data.Beam2Area - Math.Pow(data.Beam2FlangeThickness, 2d) * data.Beam2Width - data.Beam2WebThickness * (Math.Pow(data.CopeDepth, 2d) - Math.Pow(data.Beam2FlangeThickness, 2d))) / (2d * data.NetSection.Av);
                // The net inertia moves the gross inertia to the new neutral axis Zn and removes
                // the flange and the cut web strip by the parallel-axis rule; Math.Abs keeps it
                // non-negative.
                data.NetSection.NetInertia = Math.Abs(data.NetSection.Inertia + data.Beam2Area * Math.Pow(data.NetSection.Zn - data.Beam2Height / 2d, 2d) - data.Beam2Width * data.Beam2FlangeThickness * Math.Pow(data.NetSection.Zn - data.Beam2FlangeThickness / 2d, 2d) - data.Beam2WebThickness * (data.CopeDepth - data.Beam2FlangeThickness) * Math.Pow(data.NetSection.Zn - data.CopeDepth / 2d - data.Beam2FlangeThickness / 2d, 2d) - data.Beam2WebThickness * Math.Pow(data.CopeDepth - data.Beam2FlangeThickness, 3d) / 12d);
                // When Zn equals the cope depth the modulus is set to 0, which avoids dividing by
                // zero.
                data.NetSection.NetModulus = data.NetSection.Zn - data.CopeDepth != 0d ? data.NetSection.NetInertia / (data.NetSection.Zn - data.CopeDepth) : 0d;
                data.NetSection.ShearArea = 0.9 * (data.NetSection.Av - data.Beam2Width * data.Beam2FlangeThickness);
            }

            data.NetSection.ClipArea = data.NetSection.Thickness * data.NetSection.Height;
            // The axial clip resistance uses one clip's gross area, without the ClipCount
            // multiplier.
            data.NetSection.ClipNRd = firstResistanceFunc(data.NetSection.ClipArea, data.NetSection.Fy, data.Ym2);

            data.NetSection.GrossVplRd = Math.Abs(secondResistanceFunc(data.NetSection.Av, data.Beam2Fy, data.Ym2));
            // The net shear area subtracts full hole diameters; unlike the double-cope shear area
            // above, HoleFactor is not applied here.
            data.NetSection.Avn = data.NetSection.Av - data.SecondHoleDiameter * data.Beam2HoleCount * data.Beam2WebThickness;
            data.NetSection.NetVplRd = Math.Abs(secondResistanceFunc(data.NetSection.Avn, data.Beam2Fy, data.Ym2));
            // The governing value is the lesser of the gross and net resistances, taken through
            // Math.Min.
            data.NetSection.VnplRd = Math.Min(data.NetSection.GrossVplRd, data.NetSection.NetVplRd);

            // Counts the area of each clip, so both angles of a pair are counted.
            data.NetSection.ClipGrossVRd = secondResistanceFunc(data.NetSection.ClipArea * ClipCount, data.NetSection.Fy, data.Ym2);
            data.NetSection.ClipNetArea = netAreaFunc(data.NetSection.Thickness, data.NetSection.Height, data.Beam2HoleCount, data.SecondHoleDiameter);
            // Counts the net area of each clip the same way, so that the minimum on the next line
            // compares like with like.
            data.NetSection.ClipNetVRd = secondResistanceFunc(data.NetSection.ClipNetArea * ClipCount, data.NetSection.Fy, data.Ym2);
            // The clip shear resistance is the smaller of the gross and net values, both taken
            // over ClipCount clips.
            data.NetSection.ClipVRd = Math.Min(data.NetSection.ClipGrossVRd, data.NetSection.ClipNetVRd);

            if (cachedSecondShearResistance == null)
                cachedSecondShearResistance = new Func<double, double, double, double>(SecondShearResistance);
            // This resistance uses WebFy, not Beam2Fy, and it sets the shear threshold for the
            // moment check below.
            data.NetSection.ShearAreaVRd = cachedSecondShearResistance(data.NetSection.ShearArea, data.WebFy, data.Ym2);

            if (cachedMomentResistance == null)
                cachedMomentResistance = new Func<double, double, double, double>(DesignResistance);
            Func<double, double, double, double> momentResistanceFunc = cachedMomentResistance;

            if (cachedReducedByShear == null)
                cachedReducedByShear = new Func<double, double, double, double>(ReducedByShear);
            Func<double, double, double, double> reducedMomentFunc = cachedReducedByShear;

            // Shear up to half of ShearAreaVRd leaves the elastic moment unreduced; for example,
            // with ShearAreaVRd 200, V 90 keeps the full value while V 120 reduces it.
            if (data.V <= data.NetSection.ShearAreaVRd * 0.5)
                data.NetSection.MnelRd = momentResistanceFunc(data.NetSection.NetModulus, data.Beam2Fy, data.Ym0);
            else
                data.NetSection.MnelRd = reducedMomentFunc(momentResistanceFunc(data.NetSection.NetModulus, data.Beam2Fy, data.Ym0), data.V, data.NetSection.ShearAreaVRd);

            // The design moment is the shear times the lever arm; V 100 with arm 170 gives 17000.
            data.NetSection.MEd = data.V * data.NetSection.ShearLeverArm;
        }
    }
}
