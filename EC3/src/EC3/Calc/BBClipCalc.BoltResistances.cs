/*
 * Computes, for one bolt group of a clip connection (the main bolts or the second bolts, chosen by
 * a flag), the design tension, shear and bearing resistance of a single bolt and the forces that
 * loads put on the bolts. Everything is written into a fresh BoltCheckResults that is handed back
 * through the ref parameter. Dimensions and strengths come from the ClipGeometry argument, while
 * bolt class, bolt layout distances and the double-clip settings are read from ClipInput, so both
 * must describe the same connection. Four bearing cases are built first, then the resistance in
 * each direction is taken as the smaller of shear and that direction's two bearing cases. The
 * force calculation runs last and stores one BoltForceResult.
 */
using System;
using System.Collections.Generic;
using BraveRex.Converters;
using EC3.Data;

namespace EC3.Calc
{
    public partial class BBClipCalc : BaseCalc
    {
        /// <summary>
        /// Every branch reads either the Main* or the Second* geometry values together with
        /// ClipInput.BoltMain or ClipInput.BoltSecond. The pitch arrays must hold at least column
        /// count minus one and row count minus one entries, because the loops index them up to that
        /// bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateBoltResistances(BBClipCalc.ClipGeometry geometry, bool forMainBolts, ref BBClipCalc.BoltCheckResults results, EC3.Data.ProjectData projectData)
        {
            // When this check returns true the method returns before touching results, so the
            // caller's ref value stays as it was passed in.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(436))
            {
                return;
            }

            // A new results object replaces whatever the caller passed, so no values from an
            // earlier call carry over.
            results = new BBClipCalc.BoltCheckResults();
            if (forMainBolts)
            {
                results.BoltColumnCount = geometry.MainBoltColumns;
                results.BoltRowCount = geometry.MainBoltRows;
                results.BoltUltimateStrength = geometry.MainBoltUltimateStrength;
            }
            else
            {
                results.BoltColumnCount = geometry.SecondBoltColumns;
                results.BoltRowCount = geometry.SecondBoltRows;
                results.BoltUltimateStrength = geometry.SecondBoltUltimateStrength;
            }

            // GammaM2 is copied once and divides every resistance below: tension, shear and each
            // bearing case.
            results.GammaM2 = geometry.GammaM2;
            // Each list starts empty. Tension and shear get one entry, bearing gets exactly four
            // and forces get one, and the lines after the bearing loop index those positions
            // directly.
            results.TensionResults = new List<BBClipCalc.TensionResult>();
            results.ShearResults = new List<BBClipCalc.ShearResult>();
            results.BearingResults = new List<BBClipCalc.BearingResult>();
            results.ForceResults = new List<BBClipCalc.BoltForceResult>();

            // Tension resistance
            var tension = new BBClipCalc.TensionResult();
            // Tension resistance is K2 × bolt ultimate strength × stress area / GammaM2 before the
            // kilo conversion; e.g. 0.9 × 800 × 245 / 1.25 = 141120.
            tension.K2 = 0.9;
            tension.StressArea = forMainBolts ? geometry.MainStressArea : geometry.SecondStressArea;
            tension.Resistance = Units.ValueToKilo(tension.K2 * results.BoltUltimateStrength * tension.StressArea / results.GammaM2);
            results.TensionResults.Add(tension);

            // Shear resistance
            var shear = new BBClipCalc.ShearResult();
            if (forMainBolts)
            {
                // When the shear plane passes through the thread, the stress area is used with
                // AlphaV 0.5, raised to 0.6 only for the bolt classes matched below. Otherwise the
                // full shank area from the diameter is used with AlphaV 0.6.
                if (IsShearPlaneThroughThread(projectData.Element.CodeParameters))
                {
                    shear.Area = geometry.MainStressArea;
                    shear.AlphaV = 0.5;
                    if (NamesEqual(GetClassName(ClipInput.BoltMain.BoltClass.Selected), FirstFullShearBoltClass())
                        || NamesEqual(GetClassName(ClipInput.BoltMain.BoltClass.Selected), SecondFullShearBoltClass())
                        || NamesEqual(GetClassName(ClipInput.BoltMain.BoltClass.Selected), ThirdFullShearBoltClass()))
                    {
                        shear.AlphaV = 0.6;
                    }
                }
                else
                {
                    // Gross shank area is πd²/4; a bolt of diameter 20 gives about 314.16.
                    shear.Area = Math.PI * Math.Pow(geometry.MainBoltDiameter / 2d, 2d);
                    shear.AlphaV = 0.6;
                }

                // Main-bolt shear is AlphaV × bolt strength × area / GammaM2; e.g. 0.6 × 800 ×
                // 314.16 / 1.25 ≈ 120637 before conversion.
                shear.Resistance = Units.ValueToKilo(shear.AlphaV * results.BoltUltimateStrength * shear.Area / results.GammaM2);
            }
            else
            {
                if (IsShearPlaneThroughThread(projectData.Element.CodeParameters))
                {
                    shear.Area = geometry.SecondStressArea;
                    shear.AlphaV = 0.5;
                    // AlphaV becomes 0.6 when the selected second bolt class name equals the
                    // resource text or matches either helper class name.
                    if (GetClassName(ClipInput.BoltSecond.BoltClass.Selected).Equals(EC3.Properties.Resources.All_46)
                        || NamesEqual(GetClassName(ClipInput.BoltSecond.BoltClass.Selected), SecondFullShearBoltClass())
                        || NamesEqual(GetClassName(ClipInput.BoltSecond.BoltClass.Selected), ThirdFullShearBoltClass()))
                    {
                        shear.AlphaV = 0.6;
                    }
                }
                else
                {
                    shear.Area = Math.PI * Math.Pow(geometry.SecondBoltDiameter / 2d, 2d);
                    shear.AlphaV = 0.6;
                }

                // Second-bolt shear is multiplied by ShearPlanes, so two planes double it: 0.6 × 2
                // × 800 × 314.16 / 1.25 ≈ 241274 before conversion.
                shear.Resistance = Units.ValueToKilo(shear.AlphaV * ShearPlanes * results.BoltUltimateStrength * shear.Area / results.GammaM2);
            }

            results.ShearResults.Add(shear);

            // Bearing resistance, four cases
            for (int index = 0; index < 4; index++)
            {
                // Odd indexes (1 and 3) are bearing in the clip, and even indexes (0 and 2) are
                // bearing in the plate. Indexes 0 and 1 feed the first direction, and 2 and 3 feed
                // the second, as combined after the loop.
                var bearing = new BBClipCalc.BearingResult();
                if (index % 2 != 0)
                {
                    bearing.UltimateStrength = ToStrength((double)ToNumber(geometry.ClipStrength.Maximum));
                }
                else if (forMainBolts)
                {
                    bearing.UltimateStrength = ToStrength((double)ToNumber(geometry.MainPlateStrength.Maximum));
                }
                else
                {
                    bearing.UltimateStrength = ToStrength((double)ToNumber(geometry.SecondPlateStrength.Maximum));
                }

                // Both pitches start at zero and are raised to the largest pitch found. With a
                // single column or row the loop body never runs and the pitch stays 0; the count
                // checks further down then skip the pitch terms.
                double pitchP1 = 0d;
                double pitchP2 = 0d;
                if (forMainBolts)
                {
                    bearing.HoleDiameter = geometry.MainHoleDiameter;
                    if (index % 2 != 0)
                    {
                        // On the main side, an angle leg gives the long leg's thickness when
                        // IsLongLegToMain holds and the short leg's otherwise; a plain clip uses
                        // ClipThickness.
                        bearing.Thickness = geometry.HasAngleLeg ? (IsLongLegToMain(geometry) ? geometry.LongLegThickness : geometry.ShortLegThickness) : geometry.ClipThickness;
                    }
                    else
                    {
                        bearing.Thickness = geometry.MainPlateThickness;
                    }

                    // Only count minus one pitches are scanned, one per gap between adjacent
                    // columns; e.g. 3 columns with pitches 60 and 70 give pitchP1 = 70.
                    for (int column = 0; column < results.BoltColumnCount - 1; column++)
                    {
                        if (pitchP1 < geometry.MainColumnPitches[column])
                        {
                            pitchP1 = geometry.MainColumnPitches[column];
                        }
                    }

                    for (int row = 0; row < results.BoltRowCount - 1; row++)
                    {
                        if (pitchP2 < geometry.MainRowPitches[row])
                        {
                            pitchP2 = geometry.MainRowPitches[row];
                        }
                    }

                    bearing.PitchP1 = pitchP1;
                    bearing.PitchP2 = pitchP2;
                    switch (index)
                    {
                        case 0:
                        case 2:
                            // Cases 0 and 2 set e1 to 100000, so e1 never governs the formulas
                            // below. In case 0, e1/(3 d0) far exceeds the strength ratio. In case
                            // 2, 2.8 × 100000 / 22 − 1.7 is capped to 2.5.
                            bearing.EdgeDistanceE2 = geometry.EdgeOffset + geometry.MainEdgeDistanceA;
                            bearing.EdgeDistanceE1 = 100000d;
                            break;
                        case 1:
                            // Case 1 takes the smaller of the C and D distances as e2 and the
                            // smaller of A and B as e1; case 3 swaps the two pairs for the second
                            // direction.
                            bearing.EdgeDistanceE2 = Math.Min(geometry.MainEdgeDistanceC, geometry.MainEdgeDistanceD);
                            bearing.EdgeDistanceE1 = Math.Min(geometry.MainEdgeDistanceA, geometry.MainEdgeDistanceB);
                            break;
                        case 3:
                            bearing.EdgeDistanceE2 = Math.Min(geometry.MainEdgeDistanceA, geometry.MainEdgeDistanceB);
                            bearing.EdgeDistanceE1 = Math.Min(geometry.MainEdgeDistanceC, geometry.MainEdgeDistanceD);
                            break;
                        default:
                            bearing.EdgeDistanceE1 = 0d;
                            bearing.EdgeDistanceE2 = 0d;
                            break;
                    }
                }
                else
                {
                    bearing.HoleDiameter = geometry.SecondHoleDiameter;
                    if (index % 2 != 0)
                    {
                        if (geometry.HasAngleLeg)
                        {
                            // For a double clip whose plate type is not ToStiffener, the leg
                            // thickness is doubled, so two legs 10 thick bear as 20.
                            bearing.Thickness = (geometry.GetLongLeg() == EC3.Data.LongLeg.ToSecond ? geometry.LongLegThickness : geometry.ShortLegThickness) * (IsDoubleClip(ClipInput) && GetPlateType(ClipInput) != EC3.Data.ClipAngelPlateType.ToStiffener ? 2d : 1d);
                        }
                        else
                        {
                            bearing.Thickness = geometry.ClipPlateThickness * (IsDoubleClip(ClipInput) && GetPlateType(ClipInput) != EC3.Data.ClipAngelPlateType.ToStiffener ? 2d : 1d);
                        }
                    }
                    else
                    {
                        bearing.Thickness = geometry.SecondPlateThickness;
                    }

                    for (int column = 0; column < results.BoltColumnCount - 1; column++)
                    {
                        if (pitchP1 < geometry.SecondColumnPitches[column])
                        {
                            pitchP1 = geometry.SecondColumnPitches[column];
                        }
                    }

                    for (int row = 0; row < results.BoltRowCount - 1; row++)
                    {
                        if (pitchP2 < geometry.SecondRowPitches[row])
                        {
                            pitchP2 = geometry.SecondRowPitches[row];
                        }
                    }

                    bearing.PitchP1 = pitchP1;
                    bearing.PitchP2 = pitchP2;
                    switch (index)
                    {
                        case 0:
                        case 2:
                            // For the second-bolt plate cases, e2 is the smaller of the two edge
                            // distances, each reduced by its reduction value, and e1 is the end
                            // distance minus its reduction; e.g. offset 10, A 40 and reduction 5
                            // give 45 on the A side.
                            bearing.EdgeDistanceE2 = Math.Min(geometry.EdgeOffset + geometry.SecondEdgeDistanceA - geometry.SecondEdgeReductionA, geometry.SecondEdgeOffsetB + geometry.SecondEdgeDistanceB - geometry.SecondEdgeReductionB);
                            bearing.EdgeDistanceE1 = geometry.SecondEndDistance - geometry.SecondEndReduction;
                            break;
                        default:
                            // The second-bolt clip cases use the unreduced A and B edge distances
                            // and the end distance capped by SecondEndDistanceLimit.
                            bearing.EdgeDistanceE2 = Math.Min(geometry.SecondEdgeDistanceA, geometry.SecondEdgeDistanceB);
                            bearing.EdgeDistanceE1 = Math.Min(geometry.SecondEndDistanceLimit, geometry.SecondEndDistance);
                            break;
                    }
                }

                // For the second direction (indexes 2 and 3), e1 and e2 swap roles in the
                // perpendicular terms, and AlphaB is limited by the column pitch p1 instead of the
                // row pitch.
                if (index >= 2)
                {
                    // K1Perpendicular = min(2.8 e1/d0 − 1.7, 2.5); e.g. e1 30 and d0 22 give 3.818
                    // − 1.7 = 2.118.
                    bearing.K1Perpendicular = Math.Min(2.8 * bearing.EdgeDistanceE1 / bearing.HoleDiameter - 1.7, 2.5);
                    // AlphaBPerpendicular is the smallest of e2/(3 d0), the strength ratio and 1;
                    // e.g. e2 40 and d0 22 give 0.606, which beats 800/360 capped at 1.
                    bearing.AlphaBPerpendicular = Math.Min(bearing.EdgeDistanceE2 / (3d * bearing.HoleDiameter), Math.Min(results.BoltUltimateStrength / bearing.UltimateStrength, 1d));
                    bearing.K1 = 2.5;
                    if (results.BoltRowCount > 1)
                    {
                        // The row-pitch limit applies only with more than one row. A single row
                        // leaves pitchP2 at 0, which would drive K1 to −1.7.
                        bearing.K1 = Math.Min(bearing.K1, 1.4 * bearing.PitchP2 / bearing.HoleDiameter - 1.7);
                    }

                    bearing.AlphaB = Math.Min(results.BoltUltimateStrength / bearing.UltimateStrength, 1d);
                    if (results.BoltColumnCount > 1)
                    {
                        // With several columns, AlphaB also cannot exceed p1/(3 d0) − 0.25; e.g.
                        // p1 70 and d0 22 give 1.061 − 0.25 = 0.811.
                        bearing.AlphaB = Math.Min(bearing.AlphaB, bearing.PitchP1 / (3d * bearing.HoleDiameter) - 0.25);
                    }
                }
                else
                {
                    bearing.K1Perpendicular = Math.Min(2.8 * bearing.EdgeDistanceE2 / bearing.HoleDiameter - 1.7, 2.5);
                    bearing.AlphaBPerpendicular = Math.Min(bearing.EdgeDistanceE1 / (3d * bearing.HoleDiameter), Math.Min(results.BoltUltimateStrength / bearing.UltimateStrength, 1d));
                    bearing.K1 = 2.5;
                    bearing.AlphaB = Math.Min(results.BoltUltimateStrength / bearing.UltimateStrength, 1d);
                    if (results.BoltRowCount > 1)
                    {
                        bearing.K1 = Math.Min(bearing.K1, 1.4 * bearing.PitchP2 / bearing.HoleDiameter - 1.7);
                        // In the first direction, the row pitch limits both factors; e.g. p2 60
                        // and d0 22 cap K1 at 2.118 and AlphaB at 0.659.
                        bearing.AlphaB = Math.Min(bearing.AlphaB, bearing.PitchP2 / (3d * bearing.HoleDiameter) - 0.25);
                    }
                }

                double boltDiameter = forMainBolts ? geometry.MainBoltDiameter : geometry.SecondBoltDiameter;
                // Each bearing resistance is k1 × αb × fu × d × t / GammaM2. The parallel value
                // uses K1 and AlphaB, and the perpendicular value uses K1Perpendicular and
                // AlphaBPerpendicular.
                double parallelResistance = Units.ValueToKilo(bearing.K1 * bearing.AlphaB * bearing.UltimateStrength * boltDiameter * bearing.Thickness / results.GammaM2);
                double perpendicularResistance = Units.ValueToKilo(bearing.K1Perpendicular * bearing.AlphaBPerpendicular * bearing.UltimateStrength * boltDiameter * bearing.Thickness / results.GammaM2);
                // Absolute values are taken before picking the smaller resistance, and the result
                // never drops below 0.0001, so a case whose factors come out zero still yields a
                // small positive value.
                bearing.Resistance = Math.Max(0.0001, Math.Min(Math.Abs(parallelResistance), Math.Abs(perpendicularResistance)));
                results.BearingResults.Add(bearing);
            }

            // Each direction's bolt resistance is the smallest of the shear resistance and that
            // direction's two bearing cases; e.g. shear 120 with bearings 95 and 110 gives 95.
            results.BoltResistanceFirstDirection = Math.Min(results.ShearResults[results.ShearResults.Count - 1].Resistance, Math.Min(results.BearingResults[0].Resistance, results.BearingResults[1].Resistance));
            results.BoltResistanceSecondDirection = Math.Min(results.ShearResults[results.ShearResults.Count - 1].Resistance, Math.Min(results.BearingResults[2].Resistance, results.BearingResults[3].Resistance));

            // Forces on the bolt group
            var forces = new BBClipCalc.BoltForceResult();
            // LeverArm and its square sum come from the beam-layout helpers for the chosen bolt
            // group. LeverArmSquareSum is set to 0 first, so the addition leaves just the helper
            // value.
            forces.LeverArm = 0d;
            forces.LeverArmSquareSum = 0d;
            if (forMainBolts)
            {
                forces.LeverArm = GetGravityDistanceBeam(ClipInput.BoltMain);
                forces.LeverArmSquareSum = forces.LeverArmSquareSum + GetSquaredDistanceSumBeam(ClipInput.BoltMain);
            }
            else
            {
                forces.LeverArm = GetGravityDistanceBeam(ClipInput.BoltSecond);
                forces.LeverArmSquareSum = forces.LeverArmSquareSum + GetSquaredDistanceSumBeam(ClipInput.BoltSecond);
            }

            // The loop runs once per row pitch (row count minus one times). MaxDistance is
            // reassigned the same helper value on each pass, while DistanceSquareSum adds
            // (eccentricity − pitch)² for each pitch; e.g. eccentricity 50 with pitches 60 and 70
            // adds 100 + 400 = 500.
            for (int row = 0; row < results.BoltRowCount - 1; row++)
            {
                if (forMainBolts)
                {
                    forces.MaxDistance = GetGravityDistanceColumn(ClipInput.BoltMain);
                    forces.DistanceSquareSum = forces.DistanceSquareSum + Math.Pow(Math.Abs(geometry.MainEccentricity - geometry.MainRowPitches[row]), 2d);
                }
                else
                {
                    forces.MaxDistance = GetGravityDistanceColumn(ClipInput.BoltSecond);
                    forces.DistanceSquareSum = forces.DistanceSquareSum + Math.Pow(Math.Abs(geometry.SecondEccentricity - geometry.SecondRowPitches[row]), 2d);
                }
            }

            if (forMainBolts)
            {
                // The main-bolt moment is ForceFactor × shear force × main eccentricity. The
                // secondary moment adds the applied moment to shear force × second eccentricity,
                // also scaled by ForceFactor.
                forces.Moment = ForceFactor * Units.ValueToKilo(geometry.ShearForce) * ToLengthUnit(geometry.MainEccentricity);
                forces.SecondaryMoment = ForceFactor * (Units.ValueToKilo(geometry.AppliedMoment) + ToLengthUnit(geometry.SecondEccentricity) * Units.ValueToKilo(geometry.ShearForce));
                forces.DirectForceX = 0d;
                // A zero square sum sets the moment share to 0 instead of dividing by zero.
                if (forces.LeverArmSquareSum == 0d)
                {
                    forces.MomentForceX = 0d;
                }
                else
                {
                    // The moment share is M × r / Σr²; e.g. M 10, r 0.1 and Σr² 0.02 give 50.
                    forces.MomentForceX = forces.Moment * ToLengthUnit(forces.LeverArm) / ToLengthUnit(forces.LeverArmSquareSum);
                }

                // The X total adds the moment share to the magnitude of the direct X force, which
                // is 0 for the main bolts.
                forces.TotalForceX = forces.MomentForceX + Math.Abs(forces.DirectForceX);
                // The shear force is spread evenly over all bolts; e.g. 100 over 2 columns × 3
                // rows gives 16.67, times ForceFactor.
                forces.DirectForceY = ForceFactor * Units.ValueToKilo(geometry.ShearForce) / (results.BoltColumnCount * results.BoltRowCount);
                if (forces.DistanceSquareSum == 0d)
                {
                    forces.MomentForceY = 0d;
                }
                else
                {
                    forces.MomentForceY = forces.Moment * ToLengthUnit(forces.MaxDistance) / ToLengthUnit(forces.DistanceSquareSum);
                }

                // The Y total adds the direct share's magnitude to the moment share, which keeps
                // its own sign.
                forces.TotalForceY = Math.Abs(forces.DirectForceY) + forces.MomentForceY;
                if (forces.LeverArmSquareSum == 0d)
                {
                    // Without lever distances, the secondary force is only the axial force shared
                    // evenly over the bolts; otherwise the secondary moment share is added on top.
                    forces.SecondaryForce = ForceFactor * Units.ValueToKilo(geometry.AxialForce) / (results.BoltColumnCount * results.BoltRowCount);
                }
                else
                {
                    forces.SecondaryForce = forces.SecondaryMoment * ToLengthUnit(forces.LeverArm) / ToLengthUnit(forces.LeverArmSquareSum) + ForceFactor * Units.ValueToKilo(geometry.AxialForce) / (results.BoltColumnCount * results.BoltRowCount);
                }
            }
            else
            {
                // The second-bolt branch has no ForceFactor. The moment is the applied moment plus
                // shear force × second eccentricity, and the axial and shear forces are split
                // evenly over the bolts as the direct X and Y forces.
                forces.Moment = Units.ValueToKilo(geometry.AppliedMoment) + Units.ValueToKilo(geometry.ShearForce) * ToLengthUnit(geometry.SecondEccentricity);
                forces.SecondaryMoment = 0d;
                forces.DirectForceX = Units.ValueToKilo(geometry.AxialForce) / (results.BoltRowCount * results.BoltColumnCount);
                // Here the zero check and both divisors use SumOfSquaredDistances for the second
                // bolt layout, not the LeverArmSquareSum and DistanceSquareSum values computed
                // above.
                if (SumOfSquaredDistances(ClipInput.BoltSecond) == 0d)
                {
                    forces.MomentForceX = 0d;
                }
                else
                {
                    forces.MomentForceX = forces.Moment * ToLengthUnit(forces.LeverArm) / ToLengthUnit(SumOfSquaredDistances(ClipInput.BoltSecond));
                }

                forces.TotalForceX = forces.MomentForceX + Math.Abs(forces.DirectForceX);
                forces.DirectForceY = Units.ValueToKilo(geometry.ShearForce) / (results.BoltRowCount * results.BoltColumnCount);
                if (SumOfSquaredDistances(ClipInput.BoltSecond) == 0d)
                {
                    forces.MomentForceY = 0d;
                }
                else
                {
                    // MomentForceY multiplies the moment by the MaxDistance set in the row loop
                    // and divides by that same layout sum.
                    forces.MomentForceY = forces.Moment * ToLengthUnit(forces.MaxDistance) / ToLengthUnit(SumOfSquaredDistances(ClipInput.BoltSecond));
                }

                forces.TotalForceY = Math.Abs(forces.DirectForceY) + forces.MomentForceY;
                // The second bolt group gets no secondary moment or force, so both stay 0.
                forces.SecondaryForce = 0d;
            }

            // Exactly one force entry is stored per call.
            results.ForceResults.Add(forces);
        }
    }
}
