/*
 * Fills one clip-connection result object from a ClipData input, runs the clip's spacing and
 * thickness checks, and reports the largest utilisation ratio to the caller. CheckClip first
 * copies profiles, plate, bolts, weld thicknesses, partial factors and forces into result. For
 * each side it then writes either welded-section stress data or first-bolt force and resistance
 * data, followed by the shear, block tearing and weld ratios. The second-side, shear, block
 * tearing and weld ratios raise the caller's maxRatio through its ref parameter; the main-side
 * ratios are only written to result. It then creates the warning list, fills the edge, pitch, weld
 * and plate fields of checks, and adds a warning text for each failed check.
 */
using System;
using System.Collections;
using System.Linq;

namespace EC3.Calc
{
    public partial class BBClipCalc : BaseCalc
    {
        /// <summary>
        /// Writes into result and checks in place and returns nothing; maxRatio is only ever raised
        /// with Math.Max or Larger, so the caller's starting value acts as a floor. Every ratio is
        /// read back from result after ToResult before it is compared, so maxRatio sees the stored
        /// value.
        /// </summary>
        private void CheckClip(ClipData data, EC3.Data.BBClipResultData result, ClipChecks checks, ref double maxRatio)
        {
            double boltShear;
            double equivalentStress;
            double stressLimit;
            double normalStressLimit;
            double correlationFactor;
            double thickness;
            string message;

            // When catalog entry 456 is not available the method returns at once, leaving result,
            // checks and maxRatio exactly as the caller passed them.
            if (!TextCatalog.Current.IsAvailable(456))
            {
                return;
            }

            // Main beam, second beam and clip profiles are all built with ForcesApply.Web, and
            // each pairs its profile with the matching material from data.
            SetMainBeam(result, new EC3.Data.ProfileResultData(data.MainBeamProfile, data.MainBeamMaterial, EC3.Data.ForcesApply.Web));
            result.SecondBeam = new EC3.Data.ProfileResultData(data.SecondBeamProfile, data.SecondBeamMaterial, EC3.Data.ForcesApply.Web);
            SetClip(result, new EC3.Data.ProfileResultData(data.ClipProfile, data.ClipMaterial, EC3.Data.ForcesApply.Web));
            // The fin plate takes the clip material, not a separate plate material.
            result.FinPlate = new EC3.Data.PlateResultData((EC3.Data.PlateData)GetPlate(Connection), data.ClipMaterial);

            // The first two flags come from the same Connection.ToClipAngelPlate value, so at most
            // one of them is true; the stiffener flag comes from GetClipPlateType instead.
            SetToClipAngel(result, Connection.ToClipAngelPlate == EC3.Data.ClipAngelPlateType.ToClipAngel);
            SetToPlate(result, Connection.ToClipAngelPlate == EC3.Data.ClipAngelPlateType.ToPlate);
            SetToStiffener(result, GetClipPlateType(Connection) == EC3.Data.ClipAngelPlateType.ToStiffener);

            SetMainBolt(result, new EC3.Data.BoltResultData(Connection.BoltMain));
            SetSecondBolt(result, new EC3.Data.BoltResultData((EC3.Data.BoltData)GetSecondBolt(Connection)));

            SetMainWeldThickness(result, ToResult(data.MainWeldThickness));
            SetSecondWeldThickness(result, ToResult(data.SecondWeldThickness));
            SetMainWelded(result, IsMainWelded(data));
            SetSecondWelded(result, IsSecondWelded(data));
            SetClipKind(result, data.GetClipKind());

            // A stiffener connection is always stored as one-sided, whatever GetTwoSideClip would
            // report for the connection.
            if (GetClipPlateType(Connection) == EC3.Data.ClipAngelPlateType.ToStiffener)
            {
                SetTwoSideClip(result, false);
            }
            else
            {
                result.TwoSideClip = GetTwoSideClip(Connection);
            }

            // The four partial factors are copied for display; GammaM2 is also read raw from data
            // further down as a divisor in the weld limits.
            SetBetaW(result, ToResult(data.BetaW));
            SetGammaM0(result, (EC3.Data.ResultDouble)data.GammaM0);
            SetGammaM2(result, ToResult(data.GammaM2));
            result.ym3 = (EC3.Data.ResultDouble)ToResult(data.GammaM3);
            result.ForceName = data.ForceName;

            // All three forces pass through Magnitude before they are stored, so the stored values
            // may differ in sign from the raw data.AxialForce and data.ShearForce used later in
            // the weld ratios.
            SetAxialForce(result, ToResult(Magnitude(data.AxialForce)));
            SetTransverseForce(result, ToResult(Magnitude(data.TransverseForce)));
            SetShearForce(result, ToResult(Magnitude(data.ShearForce)));

            // Resets the shared working values so whichever side branch runs starts from zero.
            boltShear = 0d;
            equivalentStress = 0d;
            stressLimit = 0d;
            normalStressLimit = 0d;
            // One correlation factor, derived from the clip material and the main beam material,
            // serves both welded branches; it is the divisor factor in each stressLimit.
            correlationFactor = GetCorrelationFactor(CalcUtils.GetMatirealB(data.ClipMaterial), GetMaterialData(data.MainBeamMaterial));

            // Main side welded: write the weld group's section properties and stresses. Otherwise
            // the bolt branch below writes first-bolt data instead.
            if (IsMainWelded(data))
            {
                SetMainCount(result, ToResult(data.MainCount));
                SetNumber_m(result, ToResult(data.MainSection.Number));
                SetDimension_m(result, ToResult(data.MainSection.Dimension));
                // Inertias are multiplied by 1e+08 before storing, e.g. a stored 2.5e-06 is
                // written as 250.
                SetInertiaX_m(result, ToResult(data.MainSection.InertiaX * 1e+08));
                result.ly_m = (EC3.Data.ResultDouble)ToResult(data.MainSection.InertiaY * 1e+08);
                result.lo_m = (EC3.Data.ResultDouble)ToResult(data.MainSection.InertiaTorsion * 1e+08);
                // Areas pass through ConvertArea before storing, so the result holds the converted
                // unit rather than the raw section value.
                result.Aw_m = (EC3.Data.ResultDouble)ToResult(ConvertArea(data.MainSection.Aw));
                SetArea_m(result, ToResult(ConvertArea(data.MainSection.Area)));
                result.Awz_m = (EC3.Data.ResultDouble)ToResult(ConvertArea(data.MainSection.Awz));
                SetSigma_m(result, (EC3.Data.ResultDouble)data.MainSection.Sigma);
                SetTauY_m(result, ToResult(data.MainSection.TauY));
                result.Tmz_m = (EC3.Data.ResultDouble)ToResult(data.MainSection.TauZ);
                SetTauTorsion_m(result, ToResult(data.MainSection.TauTorsion));

                // Equivalent stress is sqrt(σ² + 3·(τy² + (τz + τtorsion)²)). Example: σ = 100, τy
                // = 0, τz + τtorsion = 50 gives sqrt(10000 + 7500) ≈ 132.3.
                equivalentStress = Math.Sqrt(Power(data.MainSection.Sigma, 2d) + 3d * (Power(data.MainSection.TauY, 2d) + Power(data.MainSection.TauZ + data.MainSection.TauTorsion, 2d)));
                SetEquivalentStress_m(result, ToResult(equivalentStress));
                // Weld limit is the clip material's strength cell converted by ToMega, divided by
                // correlationFactor · GammaM2. Example: 360 with factor 0.8 and GammaM2 1.25 gives
                // 360 / 1.0 = 360.
                stressLimit = ToMega((double)GetCellValue(GetStrengthCell(data.ClipMaterial))) / (correlationFactor * data.GammaM2);
                SetWeldLimit_m(result, ToResult(stressLimit));
                // Normal stress limit is 0.9 · strength / GammaM2, with no correlation factor.
                // Example: 0.9 · 360 / 1.25 = 259.2.
                normalStressLimit = 0.9 * ToMega((double)(BraveRex.Data.DataCell)GetStrengthCell(data.ClipMaterial)) / data.GammaM2;
                result.WFuYm2_m = (EC3.Data.ResultDouble)ToResult(normalStressLimit);
                SetCorrelationFactor(result, ToResult(correlationFactor));
                // Both main-side ratios are only written to result; neither one is compared
                // against maxRatio.
                SetEquivalentRatio_m(result, ToResult(Ratio(equivalentStress / stressLimit)));
                SetSigmaRatio_m(result, ToResult(Ratio(data.MainSection.Sigma / normalStressLimit)));
            }
            else
            {
                // Main side bolted: only entry 0 of the tension, shear and force lists is read, so
                // the first bolt stands for the group. BearingChecks must hold at least four
                // entries for the indexing below to work.
                SetTensionResistance_m(result, (EC3.Data.ResultDouble)data.MainBolts.TensionChecks[0].Resistance);
                SetShearResistance_m(result, ToResult(data.MainBolts.ShearChecks[0].Resistance));
                SetBearing1_m(result, ToResult(data.MainBolts.BearingChecks[0].Resistance));
                SetBearing3_m(result, ToResult(data.MainBolts.BearingChecks[2].Resistance));
                SetBearing2_m(result, ToResult(data.MainBolts.BearingChecks[1].Resistance));
                SetBearing4_m(result, ToResult(data.MainBolts.BearingChecks[3].Resistance));
                // Row count is set from MainBoltCount here; if the second side is welded, the
                // later SetRowCount overwrites it with SecondRowCount.
                SetRowCount(result, ToResult(data.MainBoltCount));
                SetDimension_m(result, ToResult(data.MainBolts.Forces[0].Dimension));
                SetPitch_m(result, ToResult(data.MainBolts.Forces[0].Pitch));
                SetGauge_m(result, ToResult(data.MainBolts.Forces[0].Gauge));
                SetEdgeDistance_m(result, ToResult(data.MainBolts.Forces[0].EdgeDistance));
                SetForceX_m(result, ToResult(data.MainBolts.Forces[0].ForceX));
                SetForceZ_m(result, ToResult(data.MainBolts.Forces[0].ForceZ));
                SetResistanceX_m(result, ToResult(data.MainBolts.ResistanceX));
                SetResistanceZ_m(result, ToResult(data.MainBolts.ResistanceZ));

                // A zero resistance stores a ratio of 0 instead of dividing by zero.
                if (data.MainBolts.ResistanceX == 0d)
                {
                    result.SingleBoltXProportionMBolt = (EC3.Data.ResultDouble)ToResult(0d);
                }
                else
                {
                    SetBoltRatioX_m(result, ToResult(Ratio(data.MainBolts.Forces[0].ForceX / data.MainBolts.ResistanceX)));
                }

                // Same zero guard for the Z direction, so a zero ResistanceZ yields a stored ratio
                // of 0.
                if (data.MainBolts.ResistanceZ == 0d)
                {
                    result.SingleBoltZProportionMBolt = (EC3.Data.ResultDouble)ToResult(0d);
                }
                else
                {
                    result.SingleBoltZProportionMBolt = (EC3.Data.ResultDouble)Ratio(data.MainBolts.Forces[0].ForceZ / data.MainBolts.ResistanceZ);
                }

                SetMainCount(result, ToResult(data.MainBoltCount));
                SetNumber_m(result, ToResult(data.MainBolts.Forces[0].Number));
                SetTension_m(result, ToResult(data.MainBolts.Forces[0].TensionForce));
                // Tension ratio divides the first bolt's tension force by the first tension-check
                // resistance, with no zero guard.
                SetTensionRatio_m(result, ToResult(Ratio(data.MainBolts.Forces[0].TensionForce / data.MainBolts.TensionChecks[0].Resistance)));
                // Resultant shear on the first bolt is sqrt(Fx² + Fz²); e.g. Fx = 3, Fz = 4 gives
                // 5. boltShear then repeats the same value for the combined check.
                SetResultant_m(result, ToResult(SquareRoot(Power(data.MainBolts.Forces[0].ForceX, 2d) + Power(data.MainBolts.Forces[0].ForceZ, 2d))));
                boltShear = SquareRoot(Power(data.MainBolts.Forces[0].ForceX, 2d) + Power(data.MainBolts.Forces[0].ForceZ, 2d));
                // Combined ratio is Fv / FvRd + Ft / (1.4 · FtRd). Example: shear 5 against 10
                // gives 0.5, tension 14 against 20 gives 14 / 28 = 0.5, total 1.0.
                SetCombinedRatio_m(result, ToResult(Ratio(boltShear / data.MainBolts.ShearChecks[0].Resistance + data.MainBolts.Forces[0].TensionForce / (1.4 * data.MainBolts.TensionChecks[0].Resistance))));
            }

            // The branch is chosen by data.HasWeldedSecondSide(), not by IsSecondWelded, which
            // only drives the weld flag and the weld warning.
            if (data.HasWeldedSecondSide())
            {
                SetRowCount(result, ToResult(data.SecondRowCount));
                SetNumber_s(result, ToResult(data.SecondSection.Number));
                SetDimension_s(result, ToResult(data.SecondSection.Dimension));
                // Same 1e+08 scaling as on the main side, applied to the second weld group's
                // inertias.
                SetInertiaX_s(result, ToResult(data.SecondSection.InertiaX * 1e+08));
                SetInertiaY_s(result, ToResult(data.SecondSection.InertiaY * 1e+08));
                result.lo_s = (EC3.Data.ResultDouble)ToResult(data.SecondSection.InertiaTorsion * 1e+08);
                SetAw_s(result, ToResult(ConvertArea(data.SecondSection.Aw)));
                SetArea_s(result, ToResult(ConvertArea(data.SecondSection.Area)));
                result.Awz_s = (EC3.Data.ResultDouble)ToResult(ConvertArea(data.SecondSection.Awz));
                SetTauY_s(result, ToResult(data.SecondSection.TauY));
                SetTauZ_s(result, ToResult(data.SecondSection.TauZ));
                SetTauTorsion_s(result, ToResult(data.SecondSection.TauTorsion));

                // Second-side equivalent stress has no normal-stress term: sqrt(3 · ((τy +
                // τyTorsion)² + (τz + τtorsion)²)). Example: 10 and 20 give sqrt(3 · 500) ≈ 38.7.
                equivalentStress = SquareRoot(3d * (Math.Pow(data.SecondSection.TauY + data.SecondSection.TauYTorsion, 2d) + Power(data.SecondSection.TauZ + data.SecondSection.TauTorsion, 2d)));
                SetEquivalentStress_s(result, ToResult(equivalentStress));
                // Same limit formula as the main side, so both welded sides share one limit for a
                // given clip material.
                stressLimit = ToMega((double)GetCellValue(GetStrengthCell(data.ClipMaterial))) / (correlationFactor * data.GammaM2);
                SetWeldLimit_s(result, ToResult(stressLimit));
                SetCorrelationFactor(result, ToResult(correlationFactor));
                SetEquivalentRatio_s(result, ToResult(Ratio(equivalentStress / stressLimit)));
                // Unlike the main side, the second-side equivalent ratio raises maxRatio.
                maxRatio = Math.Max((double)ValueOf(GetEquivalentRatio_s(result)), maxRatio);
            }
            else
            {
                // Second side bolted: as on the main side, entry 0 stands for the group and
                // BearingChecks needs at least four entries.
                SetTensionResistance_s(result, ToResult(data.SecondBolts.TensionChecks[0].Resistance));
                SetShearResistance_s(result, ToResult(data.SecondBolts.ShearChecks[0].Resistance));
                SetBearing1_s(result, ToResult(data.SecondBolts.BearingChecks[0].Resistance));
                SetBearing3_s(result, ToResult(data.SecondBolts.BearingChecks[2].Resistance));
                SetBearing2_s(result, ToResult(data.SecondBolts.BearingChecks[1].Resistance));
                SetBearing4_s(result, ToResult(data.SecondBolts.BearingChecks[3].Resistance));
                // Eccentricity is written twice, here and below through e_st.
                SetEccentricity_s(result, ToResult(data.Eccentricity));
                SetDimension_s(result, ToResult(data.SecondBolts.Forces[0].Dimension));
                SetPitch_s(result, ToResult(data.SecondBolts.Forces[0].Pitch));
                SetGauge_s(result, (EC3.Data.ResultDouble)data.SecondBolts.Forces[0].Gauge);
                SetEdgeDistance_s(result, ToResult(data.SecondBolts.Forces[0].EdgeDistance));
                result.Fx_s = (EC3.Data.ResultDouble)ToResult(data.SecondBolts.Forces[0].ForceX);
                SetForceZ_s(result, ToResult(data.SecondBolts.Forces[0].ForceZ));
                SetResistanceX_s(result, ToResult(data.SecondBolts.ResistanceX));
                SetResistanceZ_s(result, ToResult(data.SecondBolts.ResistanceZ));

                // With a zero resistance the ratio is stored as 0 and maxRatio is left alone; only
                // the nonzero path compares against it.
                if (data.SecondBolts.ResistanceX == 0d)
                {
                    SetBoltRatioX_s(result, ToResult(0d));
                }
                else
                {
                    result.SingleBoltXProportionSBolt = (EC3.Data.ResultDouble)ToResult(Ratio(data.SecondBolts.Forces[0].ForceX / data.SecondBolts.ResistanceX));
                    maxRatio = Math.Max((double)(EC3.Data.ResultDouble)GetBoltRatioX_s(result), maxRatio);
                }

                // Same guard for the Z direction: only a nonzero ResistanceZ lets the Z ratio
                // raise maxRatio.
                if (data.SecondBolts.ResistanceZ == 0d)
                {
                    SetBoltRatioZ_s(result, ToResult(0d));
                }
                else
                {
                    SetBoltRatioZ_s(result, ToResult(Ratio(data.SecondBolts.Forces[0].ForceZ / data.SecondBolts.ResistanceZ)));
                    maxRatio = Larger((double)ValueOf(GetBoltRatioZ_s(result)), maxRatio);
                }

                result.e_st = (EC3.Data.ResultDouble)data.Eccentricity;
                SetNumber_s(result, ToResult(data.SecondBolts.Forces[0].Number));
                result.Ft_s = (EC3.Data.ResultDouble)ToResult(data.SecondBolts.Forces[0].TensionForce);
                // The tension ratio has no zero guard and always takes part in maxRatio.
                SetTensionRatio_s(result, ToResult(Ratio(data.SecondBolts.Forces[0].TensionForce / data.SecondBolts.TensionChecks[0].Resistance)));
                maxRatio = Larger((double)(EC3.Data.ResultDouble)GetTensionRatio_s(result), maxRatio);
                SetResultant_s(result, ToResult(SquareRoot(Power(data.SecondBolts.Forces[0].ForceX, 2d) + Math.Pow(data.SecondBolts.Forces[0].ForceZ, 2d))));
                boltShear = SquareRoot(Power(data.SecondBolts.Forces[0].ForceX, 2d) + Power(data.SecondBolts.Forces[0].ForceZ, 2d));
                // Same combined formula as the main side: resultant / shear resistance plus
                // tension / (1.4 · tension resistance). This one raises maxRatio.
                SetCombinedRatio_s(result, ToResult(Ratio(boltShear / data.SecondBolts.ShearChecks[0].Resistance + data.SecondBolts.Forces[0].TensionForce / (1.4 * data.SecondBolts.TensionChecks[0].Resistance))));
                maxRatio = Math.Max((double)ValueOf(GetCombinedRatio_s(result)), maxRatio);
            }

            // Shear-area checks follow for both beams, then block tearing, then welds; each of
            // these ratios raises maxRatio whichever branch ran above.
            SetMainShearArea(result, ToResult(ConvertArea(data.MainShear.ShearArea)));
            SetMainTensionArea(result, ToResult(ConvertArea(data.MainShear.TensionArea)));
            SetMainShearResistance(result, ToResult(data.MainShear.Resistance));
            // Main shear ratio converts the raw shear force with ValueToKilo, divides by the
            // resistance, then scales by ShearAreaFactor.
            SetMainShearRatio(result, ToResult(ShearAreaFactor * Ratio(BraveRex.Converters.Units.ValueToKilo(data.ShearForce) / data.MainShear.Resistance)));
            maxRatio = Math.Max((double)ValueOf(GetMainShearRatio(result)), maxRatio);

            SetSecondShearArea(result, (EC3.Data.ResultDouble)ConvertArea(data.SecondShear.ShearArea));
            SetSecondTensionArea(result, ToResult(ConvertArea(data.SecondShear.TensionArea)));
            SetSecondShearResistance(result, ToResult(data.SecondShear.Resistance));
            // The second shear ratio divides Magnitude(ShearForce) by the resistance directly,
            // with neither the kilo conversion nor ShearAreaFactor used on the main side.
            SetSecondShearRatio(result, (EC3.Data.ResultDouble)Ratio(Magnitude(data.ShearForce) / data.SecondShear.Resistance));
            maxRatio = Larger((double)ValueOf(GetSecondShearRatio(result)), maxRatio);

            // Block tearing shear area goes through ConvertArea while the tension area goes
            // through ValueToSquareCenti.
            SetBlockShearArea(result, ToResult(ConvertArea(data.BlockTearing.ShearArea)));
            SetBlockTensionArea(result, ToResult(BraveRex.Converters.Units.ValueToSquareCenti(data.BlockTearing.TensionArea)));
            result.VeffRd_am = (EC3.Data.ResultDouble)ToResult(data.BlockTearing.Resistance);
            // Block tearing ratio is Magnitude(ShearForce) over the block tearing resistance, with
            // no zero guard.
            SetBlockTearingRatio(result, ToResult(Ratio(Magnitude(data.ShearForce) / data.BlockTearing.Resistance)));
            maxRatio = Larger((double)(EC3.Data.ResultDouble)GetBlockTearingRatio(result), maxRatio);

            // Weld length, thickness, weld length and width are divided by 100 before storing,
            // e.g. 600 becomes 6.
            SetWeldLength(result, ToResult(data.Weld.Length / 100d));
            SetWeldCount(result, ToResult(data.Weld.Count));
            SetWeldThickness(result, ToResult(data.Weld.Thickness / 100d));
            result.Weln = (EC3.Data.ResultDouble)ToResult(data.Weld.WeldLength / 100d);
            SetWeldWidth(result, ToResult(data.Weld.Width / 100d));
            SetWeldShearForce(result, ToResult(Magnitude(data.ShearForce)));
            SetWeldStrength(result, (EC3.Data.ResultDouble)Magnitude(data.Weld.Strength));
            // Throat is also divided by 100, after Magnitude; strength and resistance are stored
            // without scaling.
            SetWeldThroat(result, ToResult(Magnitude(data.Weld.Throat) / 100d));
            SetWeldResistance(result, ToResult(Magnitude(data.Weld.Resistance)));
            // Each weld ratio takes the raw force over its resistance, or 0 when that resistance
            // is 0, and passes it to Raise with 2. Example: axial force 30 over 60 gives 0.5,
            // raised to 0.25.
            SetWeldAxialRatio1(result, ToResult(Ratio(Raise(data.Weld.AxialResistance1 != 0d ? data.AxialForce / data.Weld.AxialResistance1 : 0d, 2))));
            SetWeldShearRatio1(result, ToResult(Ratio(Raise(data.Weld.ShearResistance1 != 0d ? data.ShearForce / data.Weld.ShearResistance1 : 0d, 2))));
            // The second axial ratio goes through Math.Abs where the other three go through Ratio.
            SetWeldAxialRatio2(result, ToResult(Math.Abs(Raise(data.Weld.AxialResistance2 != 0d ? data.AxialForce / data.Weld.AxialResistance2 : 0d, 2))));
            SetWeldShearRatio2(result, (EC3.Data.ResultDouble)Ratio(Raise(data.Weld.ShearResistance2 != 0d ? data.ShearForce / data.Weld.ShearResistance2 : 0d, 2)));
            // All four weld ratios raise maxRatio, read back from result.
            maxRatio = Math.Max((double)ValueOf(GetWeldAxialRatio1(result)), maxRatio);
            maxRatio = Larger((double)ValueOf(GetWeldShearRatio1(result)), maxRatio);
            maxRatio = Larger((double)ValueOf(GetWeldAxialRatio2(result)), maxRatio);
            maxRatio = Math.Max((double)ValueOf(GetWeldShearRatio2(result)), maxRatio);

            // The warning list must be created here, before every AddWarning and Add below reads
            // it back through GetWarnings.
            SetWarnings(result, new ArrayList());

            // One thickness serves all the maximum edge and pitch checks and both weld-thickness
            // checks: plate thickness for plate or stiffener clips, angle thickness otherwise.
            if (Connection.ToClipAngelPlate == EC3.Data.ClipAngelPlateType.ToPlate || GetClipPlateType(Connection) == EC3.Data.ClipAngelPlateType.ToStiffener)
            {
                thickness = data.PlateThickness;
            }
            else
            {
                thickness = data.AngleThickness;
            }

            // Connection-level issues add fixed warning texts, in the order angle, bolt, plate,
            // weld.
            if (HasAngleIssue(Connection))
            {
                AddWarning(GetWarnings(result), GetAngleWarning());
            }
            // This warning goes into the list through a direct ArrayList cast instead of
            // AddWarning.
            if (HasBoltIssue(Connection))
            {
                ((ArrayList)GetWarnings(result)).Add(GetBoltWarning());
            }
            if (HasPlateIssue(Connection))
            {
                AddWarning(GetWarnings(result), GetPlateWarning());
            }
            // The weld warning is skipped only when both sides are welded; with one bolted side
            // HasWeldIssue is still consulted.
            if (!(IsMainWelded(data) && IsSecondWelded(data)) && HasWeldIssue(Connection))
            {
                AddWarning(GetWarnings(result), GetWeldWarning());
            }

            // These flags default to true because the calls that set them may be skipped: the
            // pitch checks when their list is empty, and SecondEdge2Max for stiffener clips. Every
            // other flag is assigned on each call.
            checks.SecondPitch2MaxOk = true;
            checks.SecondPitch2MinOk = true;
            checks.SecondPitch1MaxOk = true;
            checks.SecondPitch1MinOk = true;
            checks.SecondEdge2MaxOk = true;
            checks.MainPitch2MaxOk = true;
            checks.MainPitch2MinOk = true;
            checks.MainPitch1MaxOk = true;
            checks.MainPitch1MinOk = true;

            // Minimum edge distances are tested against the hole diameter and maximum ones against
            // the chosen thickness. Each call also writes its computed limit into checks through
            // ref, for the message text.
            checks.MainEdge1MinOk = EC3.Data.Utils.CheckMinEDistance(data.MainEdge1, data.MainHoleDiameter, ref checks.MainEdge1Min);
            checks.MainEdge1MaxOk = EC3.Data.Utils.CheckMaxEDistance(data.MainEdge1, thickness, ref checks.MainEdge1Max);
            checks.MainEdge2MinOk = EC3.Data.Utils.CheckMinEDistance(data.MainEdge2, data.MainHoleDiameter, ref checks.MainEdge2Min);
            checks.MainEdge2MaxOk = EC3.Data.Utils.CheckMaxEDistance(data.MainEdge2, thickness, ref checks.MainEdge2Max);
            // The count guard keeps Min() and Max() from running on an empty list, where LINQ
            // would throw InvalidOperationException. Only the smallest and largest pitches are
            // tested.
            if (CountOf(data.MainPitches1) != 0)
            {
                checks.MainPitch1MinOk = EC3.Data.Utils.CheckMinPDistance(data.MainPitches1.Min(), data.MainHoleDiameter, ref checks.MainPitch1Min);
                checks.MainPitch1MaxOk = EC3.Data.Utils.CheckMaxPDistance(data.MainPitches1.Max(), thickness, ref checks.MainPitch1Max);
            }
            checks.MainEdge3MinOk = EC3.Data.Utils.CheckMinEDistance(data.MainEdge3, data.MainHoleDiameter, ref checks.MainEdge3Min);
            checks.MainEdge3MaxOk = EC3.Data.Utils.CheckMaxEDistance(data.MainEdge3, thickness, ref checks.MainEdge3Max);
            checks.MainEdge4MinOk = EC3.Data.Utils.CheckMinEDistance(data.MainEdge4, data.MainHoleDiameter, ref checks.MainEdge4Min);
            checks.MainEdge4MaxOk = EC3.Data.Utils.CheckMaxEDistance(data.MainEdge4, thickness, ref checks.MainEdge4Max);
            // Same guard for the second pitch direction on the main side.
            if (CountOf(data.MainPitches2) != 0)
            {
                checks.MainPitch2MinOk = EC3.Data.Utils.CheckMinPDistance(data.MainPitches2.Min(), data.MainHoleDiameter, ref checks.MainPitch2Min);
                checks.MainPitch2MaxOk = EC3.Data.Utils.CheckMaxPDistance(data.MainPitches2.Max(), thickness, ref checks.MainPitch2Max);
            }

            // The second side uses its own hole diameter but the same shared thickness as the main
            // side.
            checks.SecondEdge1MinOk = EC3.Data.Utils.CheckMinEDistance(data.SecondEdge1, data.SecondHoleDiameter, ref checks.SecondEdge1Min);
            checks.SecondEdge1MaxOk = EC3.Data.Utils.CheckMaxEDistance(data.SecondEdge1, thickness, ref checks.SecondEdge1Max);
            checks.SecondEdge2MinOk = EC3.Data.Utils.CheckMinEDistance(data.SecondEdge2, data.SecondHoleDiameter, ref checks.SecondEdge2Min);
            // For stiffener clips the second edge 2 maximum is not tested and keeps its default
            // true and whatever limit checks already held.
            if (GetClipPlateType(Connection) != EC3.Data.ClipAngelPlateType.ToStiffener)
            {
                checks.SecondEdge2MaxOk = EC3.Data.Utils.CheckMaxEDistance(data.SecondEdge2, thickness, ref checks.SecondEdge2Max);
            }
            // Same empty-list guard for the second side's first pitch list.
            if (CountOf(data.SecondPitches1) != 0)
            {
                checks.SecondPitch1MinOk = EC3.Data.Utils.CheckMinPDistance(data.SecondPitches1.Min(), data.SecondHoleDiameter, ref checks.SecondPitch1Min);
                checks.SecondPitch1MaxOk = EC3.Data.Utils.CheckMaxPDistance(data.SecondPitches1.Max(), thickness, ref checks.SecondPitch1Max);
            }
            checks.SecondEdge3MinOk = EC3.Data.Utils.CheckMinEDistance(data.SecondEdge3, data.SecondHoleDiameter, ref checks.SecondEdge3Min);
            checks.SecondEdge3MaxOk = EC3.Data.Utils.CheckMaxEDistance(data.SecondEdge3, thickness, ref checks.SecondEdge3Max);
            checks.SecondEdge4MinOk = EC3.Data.Utils.CheckMinEDistance(data.SecondEdge4, data.SecondHoleDiameter, ref checks.SecondEdge4Min);
            checks.SecondEdge4MaxOk = EC3.Data.Utils.CheckMaxEDistance(data.SecondEdge4, thickness, ref checks.SecondEdge4Max);
            // Same empty-list guard for the second side's second pitch list.
            if (CountOf(data.SecondPitches2) != 0)
            {
                checks.SecondPitch2MinOk = EC3.Data.Utils.CheckMinPDistance(data.SecondPitches2.Min(), data.SecondHoleDiameter, ref checks.SecondPitch2Min);
                checks.SecondPitch2MaxOk = EC3.Data.Utils.CheckMaxPDistance(data.SecondPitches2.Max(), thickness, ref checks.SecondPitch2Max);
            }

            // All 24 edge and pitch flags must pass; a single failure starts the distance warning.
            bool distancesOk = checks.MainEdge1MinOk && checks.MainEdge1MaxOk && checks.MainEdge2MinOk && checks.MainEdge2MaxOk
                && checks.MainPitch1MinOk && checks.MainPitch1MaxOk && checks.MainEdge3MinOk && checks.MainEdge3MaxOk
                && checks.MainEdge4MinOk && checks.MainEdge4MaxOk && checks.MainPitch2MinOk && checks.MainPitch2MaxOk
                && checks.SecondEdge1MinOk && checks.SecondEdge1MaxOk && checks.SecondEdge2MinOk && checks.SecondEdge2MaxOk
                && checks.SecondPitch1MinOk && checks.SecondPitch1MaxOk && checks.SecondEdge3MinOk && checks.SecondEdge3MaxOk
                && checks.SecondEdge4MinOk && checks.SecondEdge4MaxOk && checks.SecondPitch2MinOk && checks.SecondPitch2MaxOk;

            // The message starts with a header and separator, then gets one formatted line per
            // failed check, each with a catalog label, the edge or pitch label, the actual value
            // and the limit.
            if (!distancesOk)
            {
                message = (string)GetDistanceHeader();
                message = (string)Concat(message, GetSeparator());

                // Main-side lines are only added when the main connection is bolted, so a welded
                // side's distance failures never appear in the text.
                if (GetMainConnection(Connection) == EC3.Data.ConectType.Bolted)
                {
                    if (!checks.MainEdge1MaxOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMaxFormat(), new object[] { TextCatalog.Current.Get(3138), GetEdgeLabel1(), data.MainEdge1, checks.MainEdge1Max }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.MainEdge1MinOk)
                    {
                        message += (string)Format(GetEdgeMinFormat(), new object[] { TextCatalog.Current.Get(3144), EC3.Properties.Resources.All_d1u, data.MainEdge1, checks.MainEdge1Min });
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.MainEdge2MaxOk)
                    {
                        message += (string)Format(GetEdgeMaxFormat(), new object[] { TextCatalog.Current.Get(3150), GetEdgeLabel2(), data.MainEdge2, checks.MainEdge2Max });
                        message += (string)GetSeparator();
                    }
                    if (!checks.MainEdge2MinOk)
                    {
                        message = (string)Concat(message, Format(EC3.Properties.Resources.All_DistEMin, new object[] { TextCatalog.Current.Get(3156), GetEdgeLabel2(), data.MainEdge2, checks.MainEdge2Min }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    // The pitch lines also test for a non-empty list; a failed pitch flag is
                    // already impossible on an empty list because it defaults to true, and the
                    // test keeps Max() off an empty list.
                    if (!checks.MainPitch1MaxOk & !(CountOf(data.MainPitches1) == 0))
                    {
                        message += (string)Format(GetPitchMaxFormat(), new object[] { TextCatalog.Current.Get(3162), GetPitchLabel1(), data.MainPitches1.Max(), checks.MainPitch1Max });
                        message = (string)Concat(message, Environment.NewLine);
                    }
                    // Same test for the minimum pitch, with Count in place of CountOf.
                    if (!checks.MainPitch1MinOk & !(data.MainPitches1.Count == 0))
                    {
                        message += (string)Format(GetPitchMinFormat(), new object[] { TextCatalog.Current.Get(3168), GetPitchLabel1(), data.MainPitches1.Min(), checks.MainPitch1Min });
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.MainEdge3MaxOk)
                    {
                        message = (string)Concat(message, string.Format((string)GetEdgeMaxFormat(), new object[] { TextCatalog.Current.Get(3174), GetEdgeLabel3(), data.MainEdge3, checks.MainEdge3Max }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.MainEdge3MinOk)
                    {
                        message = (string)Concat(message, Format(EC3.Properties.Resources.All_DistEMin, new object[] { TextCatalog.Current.Get(3180), GetEdgeLabel3(), data.MainEdge3, checks.MainEdge3Min }));
                        message = (string)Concat(message, Environment.NewLine);
                    }
                    if (!checks.MainEdge4MaxOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMaxFormat(), new object[] { TextCatalog.Current.Get(3186), GetEdgeLabel4(), data.MainEdge4, checks.MainEdge4Max }));
                        message += (string)GetSeparator();
                    }
                    if (!checks.MainEdge4MinOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMinFormat(), new object[] { TextCatalog.Current.Get(3192), GetEdgeLabel4(), data.MainEdge4, checks.MainEdge4Min }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.MainPitch2MaxOk & !(CountOf(data.MainPitches2) == 0))
                    {
                        message = (string)Concat(message, Format(GetPitchMaxFormat(), new object[] { TextCatalog.Current.Get(3198), GetPitchLabel2(), data.MainPitches2.Max(), checks.MainPitch2Max }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.MainPitch2MinOk & !(CountOf(data.MainPitches2) == 0))
                    {
                        message = (string)Concat(message, Format(GetPitchMinFormat(), new object[] { TextCatalog.Current.Get(3204), GetPitchLabel2(), data.MainPitches2.Min(), checks.MainPitch2Min }));
                        message = (string)Concat(message, GetSeparator());
                    }
                }

                // Second-side lines follow only when the second connection is bolted, after all
                // main-side lines.
                if (GetSecondConnection(Connection) == EC3.Data.ConectType.Bolted)
                {
                    if (!checks.SecondEdge1MaxOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMaxFormat(), new object[] { TextCatalog.Current.Get(3210), GetEdgeLabel1(), data.SecondEdge1, checks.SecondEdge1Max }));
                        message = (string)Concat(message, Environment.NewLine);
                    }
                    if (!checks.SecondEdge1MinOk)
                    {
                        message += string.Format((string)GetEdgeMinFormat(), new object[] { TextCatalog.Current.Get(3216), GetEdgeLabel1(), data.SecondEdge1, checks.SecondEdge1Min });
                        message = (string)Concat(message, Environment.NewLine);
                    }
                    if (!checks.SecondEdge2MaxOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMaxFormat(), new object[] { TextCatalog.Current.Get(3222), GetEdgeLabel2(), data.SecondEdge2, checks.SecondEdge2Max }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.SecondEdge2MinOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMinFormat(), new object[] { TextCatalog.Current.Get(3228), GetEdgeLabel2(), data.SecondEdge2, checks.SecondEdge2Min }));
                        message += (string)GetSeparator();
                    }
                    if (!checks.SecondPitch1MaxOk & !(CountOf(data.SecondPitches1) == 0))
                    {
                        message = (string)Concat(message, Format(GetPitchMaxFormat(), new object[] { TextCatalog.Current.Get(3234), GetPitchLabel1(), data.SecondPitches1.Max(), checks.SecondPitch1Max }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.SecondPitch1MinOk & !(CountOf(data.SecondPitches1) == 0))
                    {
                        message = (string)Concat(message, Format(EC3.Properties.Resources.All_DistPMin, new object[] { TextCatalog.Current.Get(3240), GetPitchLabel1(), data.SecondPitches1.Min(), checks.SecondPitch1Min }));
                        message += (string)GetSeparator();
                    }
                    if (!checks.SecondEdge3MaxOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMaxFormat(), new object[] { TextCatalog.Current.Get(3246), GetEdgeLabel3(), data.SecondEdge3, checks.SecondEdge3Max }));
                        message = (string)Concat(message, Environment.NewLine);
                    }
                    if (!checks.SecondEdge3MinOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMinFormat(), new object[] { TextCatalog.Current.Get(3252), GetEdgeLabel3(), data.SecondEdge3, checks.SecondEdge3Min }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.SecondEdge4MaxOk)
                    {
                        message += (string)Format(EC3.Properties.Resources.All_DistEMax, new object[] { TextCatalog.Current.Get(3258), GetEdgeLabel4(), data.SecondEdge4, checks.SecondEdge4Max });
                        message = (string)Concat(message, GetSeparator());
                    }
                    if (!checks.SecondEdge4MinOk)
                    {
                        message = (string)Concat(message, Format(GetEdgeMinFormat(), new object[] { TextCatalog.Current.Get(3264), GetEdgeLabel4(), data.SecondEdge4, checks.SecondEdge4Min }));
                        message = (string)Concat(message, GetSeparator());
                    }
                    // As on the main side, the non-empty test keeps Max() and Min() off an empty
                    // pitch list.
                    if (!checks.SecondPitch2MaxOk & !(data.SecondPitches2.Count == 0))
                    {
                        message = (string)Concat(message, Format(GetPitchMaxFormat(), new object[] { TextCatalog.Current.Get(3270), GetPitchLabel2(), data.SecondPitches2.Max(), checks.SecondPitch2Max }));
                        message = (string)Concat(message, Environment.NewLine);
                    }
                    if (!checks.SecondPitch2MinOk & !(data.SecondPitches2.Count == 0))
                    {
                        message = (string)Concat(message, Format(GetPitchMinFormat(), new object[] { TextCatalog.Current.Get(3276), GetPitchLabel2(), data.SecondPitches2.Min(), checks.SecondPitch2Min }));
                        message = (string)Concat(message, Environment.NewLine);
                    }
                }

                // The message is only added when at least one side is bolted. With both sides
                // welded, a failure builds a header-only message that is dropped.
                if (GetMainConnection(Connection) == EC3.Data.ConectType.Bolted || GetSecondConnection(Connection) == EC3.Data.ConectType.Bolted)
                {
                    AddWarning(GetWarnings(result), message);
                }
            }

            // Both weld-thickness checks always run, whatever the connection types, and write
            // their minimum through ref; only the warnings below depend on whether the side is
            // welded.
            checks.MainWeldOk = EC3.Data.Utils.CheckMinWeldThick(data.MainWeldThickness, thickness, data.YieldStrength, ToMega(data.UltimateStrength), data.BetaW, data.GammaM2, ref checks.MainWeldMin);
            checks.SecondWeldOk = EC3.Data.Utils.CheckMinWeldThick(data.SecondWeldThickness, thickness, data.YieldStrength, BraveRex.Converters.Units.ValueToMega(data.UltimateStrength), data.BetaW, data.GammaM2, ref checks.SecondWeldMin);

            // The main weld warning needs a welded main connection and a failed check.
            if (GetMainConnection(Connection) == EC3.Data.ConectType.Welded & !checks.MainWeldOk)
            {
                AddWarning(GetWarnings(result), string.Format((string)GetWeldThickFormat(), GetMainWeldLabel(), data.MainWeldThickness, checks.MainWeldMin));
            }
            // The second-side condition reads Connection.ToSecondBeam directly, and the warning is
            // added through a direct ArrayList cast.
            if (Connection.ToSecondBeam == EC3.Data.ConectType.Welded & !checks.SecondWeldOk)
            {
                ((ArrayList)GetWarnings(result)).Add(FormatText(GetWeldThickFormat(), GetSecondWeldLabel(), data.SecondWeldThickness, checks.SecondWeldMin));
            }

            // The plate is checked against the web thickness, and a warning follows only for
            // plate-type clips.
            checks.PlateThicknessOk = EC3.Data.Utils.CheckMinPlateThick(data.PlateThickness, data.WebThickness, ref checks.MinPlateThickness);
            if (GetClipPlateType(Connection) == EC3.Data.ClipAngelPlateType.ToPlate & !checks.PlateThicknessOk)
            {
                AddWarning(GetWarnings(result), FormatText(EC3.Properties.Resources.All_PlateThickMin, GetPlateLabel(), data.PlateThickness, checks.MinPlateThickness));
            }

            // The clip length, read back from result, is compared with both side limits stored in
            // result; exceeding either one adds the length warning.
            if ((double)ValueOf(GetClipLength(result)) > (double)(EC3.Data.ResultDouble)GetMainLimit(result)
                || (double)ValueOf(GetClipLength(result)) > (double)ValueOf(GetSecondLimit(result)))
            {
                AddWarning(GetWarnings(result), GetLengthWarning());
            }
        }
    }
}
