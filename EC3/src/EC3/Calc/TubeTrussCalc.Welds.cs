/*
 * Checks the fillet welds that join each brace of a tube truss node to the chord, writing
 * per-brace stresses and utilisation ratios into the results and raising a running maximum ratio.
 * Each brace weld is modelled as four segments whose lengths depend on node type and on whether
 * the braces overlap or leave a gap. The brace axial force is split into a component along the
 * cosine and one along the sine of the clamped brace angle, and these are shared among the
 * segments. CalculateSectionProperties or DistributeSideWeldForces must run before the stresses
 * are formed, because the centroid and both moduli come from them.
 */
using System;
using System.Linq;
using EC3.Data;

namespace EC3.Calc
{
    public partial class TubeTrussCalc : BaseCalc
    {
        /// <summary>
        /// Results are indexed by brace slot, and ratioMax is only ever raised, so a caller can
        /// pass in the maximum of earlier checks.
        /// </summary>
        private void CheckWelds(TubeBarWeldsResult[] results, ref double ratioMax)
        {
            // When this check fails the method returns before writing anything, so the results and
            // ratioMax keep their incoming values.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(10932))
                return;

            // Work arrays are reused for every brace; in the 2 by 4 arrays the first index picks
            // the cosine (0) or sine (1) share of the axial force and the second picks a weld
            // segment, with 0 and 1 the two side welds.
            double[] h = new double[4];
            double[,] forces = new double[2, 4];
            double[,] sigmaPerp = new double[2, 4];
            double[,] tauParallel = new double[2, 4];
            double[,] tauPerp = new double[2, 4];
            double[,] stress = new double[2, 4];
            double[] sigma = new double[4];
            double[] sigmaRatio = new double[4];
            double[] tau = new double[4];
            double[] tauPar = new double[4];
            double[] sqrtSig = new double[4];
            double[] sqrtRatio = new double[4];
            double centroid = 0, modulusB = 0, modulusJ = 0;

            for (byte index = 0; index < GetBraceCount(nodeType); index++)
            {
                // The slot, not the loop index, selects the member data and the result entry.
                byte bar = GetBraceSlotForNode(index);
                // The weaker of brace and chord governs: with 510 and 430 the check uses 430, and
                // betaW is derived from that value.
                double fu = Math.Min(braceMaximum[bar], chordMaximum);
                double betaW = GetReductionFactor(fu);

                for (byte e = 0; e < 4; e++)
                {
                    // All four lengths are zeroed, so a segment that no case sets has zero length
                    // and later gets zero stress.
                    h[e] = 0;
                    forces[0, e] = 0;
                    forces[1, e] = 0;
                }

                // The angle is clamped to the range 50 to 60 degrees, so 45 becomes 50 and 70
                // becomes 60. Every length and stress below uses the clamped value, not diagAngles.
                double angle = Math.Max(50, Math.Min(60, diagAngles[bar]));
                double sinA = Math.Sin(angle * Deg2Rad);
                double cosA = Math.Cos(angle * Deg2Rad);
                double a = weldThickness[bar];
                // Both side welds run along the slanted depth, so a height of 100 at 60 degrees
                // gives about 115.5.
                h[0] = h[1] = diagHeights[bar] / sinA;

                switch (nodeType)
                {
                    case TubeTrussData.NodeType.NodeX:
                    case TubeTrussData.NodeType.NodeY:
                    case TubeTrussData.NodeType.NodeT:
                        // Only a wide brace below 60 degrees gets a width weld; h[3] shrinks
                        // linearly from half the width at 50 degrees toward zero at 60, so width
                        // 100 at 55 degrees gives 0.5 * 100 * 5 / 10 = 25.
                        if (diagWidths[bar] / chordWidth >= 0.85 && angle < 60)
                        {
                            h[2] = diagWidths[bar];
                            h[3] = 0.5 * h[2] * (60 - angle) / 10;
                        }
                        CalculateSectionProperties(a, h, out centroid, out modulusB, out modulusJ);
                        DistributeForces(bar, h, sinA, cosA, forces);
                        break;

                    case TubeTrussData.NodeType.NodeK:
                        {
                            double overlap = 0;
                            byte overlapBar = 0;
                            switch (diagOverlapType)
                            {
                                case TubeTrussData.DiagOverlapType.Diag2_Overlap:
                                    overlap = GetOverlapPercent(0);
                                    overlapBar = 1;
                                    break;
                                case TubeTrussData.DiagOverlapType.Diag1_Overlap:
                                    overlap = GetOverlapPercent(1);
                                    overlapBar = 0;
                                    break;
                            }

                            // When diagOverlapType matches neither case the overlap stays 0, so
                            // the gap path with side-weld force distribution is taken.
                            if (overlap > Tolerance)
                            {
                                if (bar == overlapBar)
                                {
                                    // The overlapped member keeps only the width beyond the
                                    // overlapping one. It is clamped at zero when that one is
                                    // wider.
                                    h[2] = Math.Max(diagWidths[bar] - diagWidths[1 - bar], 0);
                                    h[3] = 0.5 * diagWidths[bar];
                                }
                                else
                                    SetOverlapLengths(bar, sinA, gapG, h);

                                CalculateSectionProperties(a, h, out centroid, out modulusB, out modulusJ);
                                DistributeForces(bar, h, sinA, cosA, forces);
                            }
                            else
                                DistributeSideWeldForces(bar, angle, sinA, cosA, h, forces, out centroid, out modulusB, out modulusJ);
                        }
                        break;

                    case TubeTrussData.NodeType.NodeKT:
                    case TubeTrussData.NodeType.NodeN:
                        // A gap below tolerance means an overlap: slot 0 is treated as the
                        // overlapping member and every other slot keeps only its width beyond slot
                        // 0.
                        if (gapG2 < Tolerance)
                        {
                            if (bar == 0)
                                SetOverlapLengths(bar, sinA, gapG2, h);
                            else
                            {
                                h[2] = Math.Max(diagWidths[bar] - diagWidths[0], 0);
                                h[3] = 0.5 * diagWidths[bar];
                            }

                            CalculateSectionProperties(a, h, out centroid, out modulusB, out modulusJ);
                            DistributeForces(bar, h, sinA, cosA, forces);
                        }
                        else
                            DistributeSideWeldForces(bar, angle, sinA, cosA, h, forces, out centroid, out modulusB, out modulusJ);
                        break;
                }

                // For a 60 degree brace these are 30 and 60 degrees, so a segment 2 stress splits
                // as 0.5 normal and 0.866 shear, and segment 3 the other way round.
                double halfAngle = 0.5 * angle * Deg2Rad;
                double halfRest = 0.5 * (Math.PI - angle * Deg2Rad);

                stress[0, 0] = 0;
                stress[0, 1] = 0;
                // Zero-length segments get zero stress instead of a division by zero.
                stress[0, 2] = h[2] < Tolerance ? 0 : forces[0, 2] / (a * h[2]);
                stress[0, 3] = h[3] < Tolerance ? 0 : forces[0, 3] / (a * h[3]);

                tauParallel[0, 0] = forces[0, 0] / (a * h[0]);
                tauParallel[0, 1] = forces[0, 1] / (a * h[1]);
                tauParallel[0, 2] = 0;
                tauParallel[0, 3] = 0;

                sigmaPerp[0, 0] = 0;
                sigmaPerp[0, 1] = 0;
                sigmaPerp[0, 2] = stress[0, 2] * Math.Sin(halfAngle);
                sigmaPerp[0, 3] = stress[0, 3] * Math.Sin(halfRest);

                tauPerp[0, 0] = 0;
                tauPerp[0, 1] = 0;
                tauPerp[0, 2] = stress[0, 2] * Math.Cos(halfAngle);
                tauPerp[0, 3] = stress[0, 3] * Math.Cos(halfRest);

                // Only X, Y and T nodes add the brace moment to the side welds; the other node
                // types carry just the force share there.
                bool simpleNode = nodeType == TubeTrussData.NodeType.NodeX
                    || nodeType == TubeTrussData.NodeType.NodeY
                    || nodeType == TubeTrussData.NodeType.NodeT;

                if (simpleNode)
                {
                    // The moment term is added when the force share is positive and subtracted
                    // otherwise, so with a positive braceMEd it enlarges the side weld stress in
                    // both cases.
                    if (forces[1, 0] > Tolerance)
                    {
                        stress[1, 0] = forces[1, 0] / (a * h[0]) + braceMEd[bar] / modulusB;
                        stress[1, 1] = forces[1, 1] / (a * h[1]) + braceMEd[bar] / modulusJ;
                    }
                    else
                    {
                        stress[1, 0] = forces[1, 0] / (a * h[0]) - braceMEd[bar] / modulusB;
                        stress[1, 1] = forces[1, 1] / (a * h[1]) - braceMEd[bar] / modulusJ;
                    }
                }
                else
                {
                    stress[1, 0] = forces[1, 0] / (a * h[0]);
                    stress[1, 1] = forces[1, 1] / (a * h[1]);
                }

                // The distance between the weld midpoint and the centroid gives the axial force an
                // eccentric moment, added on segment 2 and subtracted on segment 3.
                double offset = 0.5 * h[0] - centroid;
                stress[1, 2] = h[2] < Tolerance ? 0 : forces[1, 2] / (a * h[2]) + braceMEd[bar] / modulusB + offset * diagAxialForces[bar] * sinA / modulusB;
                stress[1, 3] = h[3] < Tolerance ? 0 : forces[1, 3] / (a * h[3]) - braceMEd[bar] / modulusJ - offset * diagAxialForces[bar] * sinA / modulusJ;

                tauParallel[1, 0] = 0;
                tauParallel[1, 1] = 0;
                tauParallel[1, 2] = 0;
                tauParallel[1, 3] = 0;

                // Side weld stress from the sine share is split equally into normal and shear
                // parts by dividing by the square root of 2.
                sigmaPerp[1, 0] = stress[1, 0] / Math.Sqrt(2);
                sigmaPerp[1, 1] = stress[1, 1] / Math.Sqrt(2);
                sigmaPerp[1, 2] = stress[1, 2] * Math.Sin(halfAngle);
                sigmaPerp[1, 3] = stress[1, 3] * Math.Sin(halfRest);

                tauPerp[1, 0] = stress[1, 0] / Math.Sqrt(2);
                tauPerp[1, 1] = stress[1, 1] / Math.Sqrt(2);
                tauPerp[1, 2] = stress[1, 2] * Math.Cos(halfAngle);
                tauPerp[1, 3] = stress[1, 3] * Math.Cos(halfRest);

                for (byte e = 0; e < 4; e++)
                {
                    sigma[e] = 0;
                    tauPar[e] = 0;
                    tau[e] = 0;
                }

                for (byte e = 0; e < 4; e++)
                {
                    for (byte g = 0; g < 2; g++)
                    {
                        tauPar[e] += tauParallel[g, e];

                        // On segment 2 the shear parts of the two shares are subtracted and on
                        // segment 3 the normal parts are, while the other component adds; the side
                        // welds add both.
                        switch (e)
                        {
                            case 2:
                                sigma[e] += sigmaPerp[g, e];
                                if (g == 1)
                                    tau[e] += tauPerp[g, e];
                                else if (g == 0)
                                    tau[e] -= tauPerp[g, e];
                                break;
                            case 3:
                                tau[e] += tauPerp[g, e];
                                if (g == 1)
                                    sigma[e] += sigmaPerp[g, e];
                                else if (g == 0)
                                    sigma[e] -= sigmaPerp[g, e];
                                break;
                            default:
                                sigma[e] += sigmaPerp[g, e];
                                tau[e] += tauPerp[g, e];
                                break;
                        }
                    }

                    // The normal stress alone is checked against 0.9 fu / gammaM2.
                    sigmaRatio[e] = Math.Abs(sigma[e]) / (0.9 * fu / gammaM2);
                    // The combined stress sqrt(sigma^2 + 3(tau^2 + tauPar^2)) is compared with fu
                    // / (betaW * gammaM2).
                    sqrtSig[e] = Math.Sqrt(sigma[e] * sigma[e] + 3 * (tau[e] * tau[e] + tauPar[e] * tauPar[e]));
                    sqrtRatio[e] = sqrtSig[e] / (fu / (betaW * gammaM2));

                    // Stresses are stored scaled by 1000 and rounded, and ratioMax is taken from
                    // the rounded ratios so it matches the reported values.
                    results[bar].Sig_I_[e] = (ResultDouble)MathRound(sigma[e] * 1000);
                    results[bar].ratioSig_I_[e] = (ResultDouble)MathRound(sigmaRatio[e]);
                    ratioMax = Math.Max(ResultToDouble(results[bar].ratioSig_I_[e]), ratioMax);
                    results[bar].Tau_I_[e] = (ResultDouble)MathRound(tau[e] * 1000);
                    results[bar].TauII[e] = (ResultDouble)MathRound(tauPar[e] * 1000);
                    results[bar].SqrtSig[e] = (ResultDouble)MathRound(sqrtSig[e] * 1000);
                    results[bar].ratioSqrtSig[e] = (ResultDouble)MathRound(sqrtRatio[e]);
                    ratioMax = Math.Max((double)results[bar].ratioSqrtSig[e], ratioMax);
                }

                // Exist is set only for slots visited by the loop.
                results[bar].Exist = true;
                results[bar].BetaW = (ResultDouble)MathRound(betaW);
                results[bar].ratio_fu_gM2 = (ResultDouble)MathRound(0.9 * fu / gammaM2 * 1000);
                results[bar].ratio_fu_BetaW_gM2 = (ResultDouble)MathRound(fu / (betaW * gammaM2) * 1000);
            }
        }

        /// <summary>
        /// Each segment gets a share proportional to its length, with h[3] weighted twice in the
        /// sum; lengths 200, 200, 100 and 25 give a sum of 550, so side weld 0 carries 200/550 of
        /// each component.
        /// </summary>
        private void DistributeForces(byte bar, double[] h, double sinA, double cosA, double[,] forces)
        {
            double sum = h[0] + h[1] + h[2] + 2 * h[3];
            for (byte e = 0; e < 4; e++)
            {
                forces[0, e] = h[e] * diagAxialForces[bar] * cosA / sum;
                forces[1, e] = diagAxialForces[bar] * sinA * h[e] / sum;
            }
        }

        /// <summary>
        /// Used for gap joints: it sets the width weld and h[3] from the angle, computes section
        /// properties itself and returns them through the out parameters.
        /// </summary>
        private void DistributeSideWeldForces(byte bar, double angle, double sinA, double cosA, double[] h, double[,] forces, out double centroid, out double modulusB, out double modulusJ)
        {
            h[2] = diagWidths[bar];
            h[3] = 0.5 * h[2] * (60 - angle) / 10;
            // ratio equals (60 - angle) / 10, so it is 1 at 50 degrees and 0 at 60.
            double ratio = 2 * h[3] / h[2];
            CalculateSectionProperties(weldThickness[bar], h, out centroid, out modulusB, out modulusJ);

            // Outside the reduced case the plain length-proportional split applies, as in
            // DistributeForces.
            bool reduced = ratio != 1 && angle > 50;
            double sum = h[0] + h[1] + h[2] + 2 * h[3];
            for (byte e = 0; e < 4; e++)
            {
                forces[0, e] = h[e] * diagAxialForces[bar] * cosA / sum;
                if (reduced)
                    forces[1, e] = diagAxialForces[bar] * sinA / (h[0] * (1 - ratio));
                else
                    forces[1, e] = diagAxialForces[bar] * sinA * h[e] / sum;
            }

            if (reduced)
            {
                // Each segment's base value is multiplied by a lever term from the centroid; at 60
                // degrees ratio is 0, so side weld 0 gets N sinA * centroid / h[0] and segment 3
                // gets nothing.
                forces[1, 0] *= centroid * (1 + ratio) - ratio * h[0];
                forces[1, 1] *= centroid * (1 + ratio) - ratio * h[1];
                forces[1, 2] *= h[0] - 2 * centroid;
                forces[1, 3] *= 0.5 * ratio * (h[0] - 2 * centroid);
            }
        }

        private void SetOverlapLengths(byte bar, double sinA, double overlap, double[] h)
        {
            // The side weld is shortened by the overlap. The remaining depth is projected through
            // the angle between this member and the one it overlaps: the other diagonal of a K
            // joint, the vertical (slot 2) of an N or KT joint.
            double length = diagHeights[bar] / sinA - Math.Abs(overlap);
            // With height 100, clamped 60 degrees and overlap 20, length is 115.5 - 20 = 95.5 and
            // rest is 100 - 82.7 = 17.3; with the other member at 45 degrees the divisor is
            // cos(-15) = 0.966, giving rest 17.9 and side welds of about 113.4.
            double rest = diagHeights[bar] - length * sinA;
            rest /= Math.Cos(Deg2Rad * (90 - diagAngles[bar] - diagAngles[nodeType == TubeTrussData.NodeType.NodeK ? 1 - bar : 2]));
            h[0] = h[1] = length + rest;
            h[2] = diagWidths[bar];
            h[3] = 0.5 * diagWidths[bar];
        }
    }
}
