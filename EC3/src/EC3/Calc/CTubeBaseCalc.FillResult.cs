/*
 * Copies the results of a tubular column base check from the calculation data into the result
 * object, scaling, rounding or taking the magnitude of some values on the way, and raises the
 * caller's running maximum ratio through the ref parameter. Assignments run section by section,
 * with Math.Max updates in between that fold the section ratios held by res, and some unrounded
 * data ratios, into tmpRatio. The detailing checks then run through Utils, which writes each pass
 * flag and limit into checkUtils. A fresh res.Messages list then collects a warning for each
 * failed check.
 */
using System;
using System.Collections;
using System.Linq;
using EC3.Data;
using BraveRex.Data;
using EC3.Properties;

namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        #region CheckProc

        /// <summary>
        /// Rellena los resultados de la base de pilar tubular y guarda el ratio máximo.
        /// </summary>
        private void FillResultData(CTubeBaseCalcData data, CTubeBaseResultData res, CheckUtilsForBase checkUtils, ref double tmpRatio)
        {
            // When LanguageHelper reports id 532 as disabled, the method returns before touching
            // res, checkUtils or tmpRatio, so the caller keeps its previous maximum and any
            // earlier Messages list.
            if (!LanguageHelper.Instance.IsEnabled(532))
            {
                return;
            }

            // Pilar y placa
            FillResult(res, data.Column);
            res.ConnectionType = data.ConnectionType;
            res.ColumnProfile = new ProfileResultData(data.ColumnSection, data.ColumnForces, ForcesApply.Web);
            res.ColumnArea = (ResultDouble)data.ColumnArea;
            res.TubeProfile = new ProfileResultData(data.TubeSection, data.TubeForces, ForcesApply.Web);
            res.Plate = new PlateResultData(JointData.Plate, data.PlateForces);
            res.PlateArea = (ResultDouble)data.PlateArea;

            // Materiales
            res.ConcreteGrade = data.ConcreteGrade.ToString();
            res.Fck = (ResultDouble)data.Fck;
            res.GammaC = (ResultDouble)data.GammaC;
            res.Fyb = (ResultDouble)data.Fyb;
            res.Fub = (ResultDouble)data.Fub;
            res.GammaM2 = (ResultDouble)data.GammaM2;

            // Pernos de anclaje
            FillResult(res, data.Anchorage);
            res.AncBolt = new AncBoltResultData(data.AncBolt);
            res.AncBolt.BoltClass = JointData.Bolt.Classes.Selected.Name;
            // Only the embedment length is rounded here, to one place by RoundTo; the anchor
            // length below is copied as is.
            res.EmbedmentLength = (ResultDouble)RoundTo(data.EmbedmentLength, 1);
            res.AnchorLength = (ResultDouble)data.AnchorLength;

            // Soldaduras
            res.A = (ResultDouble)data.A;
            res.AFlange = (ResultDouble)data.AFlange;
            res.AWeb = (ResultDouble)data.AWeb;
            res.AStiffener = (ResultDouble)data.AStiffener;
            res.FlangeWeldLength = (ResultDouble)data.FlangeWeldLength;
            res.WebWeldLength = (ResultDouble)data.WebWeldLength;
            res.StiffenerWeldLength = (ResultDouble)data.StiffenerWeldLength;
            res.WeldLength = (ResultDouble)data.WeldLength;

            // Cimentación
            res.FundResFoot = (ResultDouble)Math.Abs(data.FoundationReaction);
            res.CompressionForce = (ResultDouble)Math.Abs(data.CompressionForce);
            res.BearingArea = (ResultDouble)data.BearingArea;
            res.BearingPressure = (ResultDouble)data.BearingPressure;

            // Tubo
            res.TubeThickness = (ResultDouble)data.TubeThickness;
            res.TubeDiameter = (ResultDouble)data.TubeDiameter;
            res.TubeFy = (ResultDouble)data.TubeFy;
            res.TubeFu = (ResultDouble)data.TubeFu;
            res.TubeShape = data.TubeShape;
            // These three areas go through ToSquareCentimeters, unlike the other areas in this
            // method, which are copied unconverted.
            res.GrossArea = (ResultDouble)ToSquareCentimeters(data.GrossArea);
            res.NetArea = (ResultDouble)ToSquareCentimeters(data.NetArea);
            res.ShearArea = (ResultDouble)ToSquareCentimeters(data.ShearArea);

            // Pernos
            res.BoltsTotalArea = (ResultDouble)(data.Bolts.Count * data.Bolts.Area);
            res.BoltsTensionResistance = (ResultDouble)data.Bolts.TensionResistance;
            res.ShearForceInBolts = (ResultDouble)data.Shear.Force;

            // Ratios parciales
            res.PlateRatio = (ResultDouble)data.Plate.Ratio;
            res.StiffenerRatio = (ResultDouble)data.Stiffener.Ratio;
            res.WeldRatio = (ResultDouble)data.Weld.Ratio;
            res.BoltsRatio = (ResultDouble)data.Bolts.Ratio;

            // Rigidizador y soldadura
            res.WeldForce = (ResultDouble)data.Weld.Force;
            res.StiffenerMoment = (ResultDouble)data.Stiffener.Moment;
            res.StiffenerModulus = (ResultDouble)data.Stiffener.Modulus;
            res.WeldLengthTotal = (ResultDouble)data.Weld.Length;
            res.WeldStress = (ResultDouble)data.Weld.Stress;
            res.StiffenerStressResistance = (ResultDouble)data.Stiffener.StressResistance;
            res.WeldResistance = (ResultDouble)data.Weld.Resistance;
            res.BoltsShearResistance = (ResultDouble)data.Bolts.ShearResistance;
            res.ShearForce = (ResultDouble)data.ShearForce;
            res.ShearForceTotal = (ResultDouble)data.ShearForce;
            res.TensionForce = (ResultDouble)data.TensionForce;

            // ConcreteRatio is not assigned in this method; whatever res yields for it is folded
            // in, and since only Math.Max is used, tmpRatio can rise but never fall.
            tmpRatio = Math.Max((double)res.ConcreteRatio, tmpRatio);

            // Cimentación
            res.EffectiveWidth = (ResultDouble)AdjustValue(data.Foundation.EffectiveWidth);
            res.fcd = (ResultDouble)data.Foundation.Fcd;
            res.EffectiveLength = (ResultDouble)data.Foundation.EffectiveLength;
            res.EffectiveArea = (ResultDouble)data.Foundation.EffectiveArea;
            res.BearingStrength = (ResultDouble)data.Foundation.BearingStrength;
            res.Frdu = (ResultDouble)ToKiloNewtons(data.Foundation.Frdu);
            res.Fjd = (ResultDouble)data.Foundation.Fjd;
            res.FoundationSigma = (ResultDouble)ToMegaPascals(data.Foundation.Sigma);
            res.Alpha = (ResultDouble)data.Alpha;
            res.deffmax = (ResultDouble)AdjustValue(data.Foundation.DeffMax);
            res.Beff = (ResultDouble)AdjustValue(data.Foundation.Beff);
            res.Leff = (ResultDouble)AdjustValue(data.Foundation.Leff);
            res.Eccentricity = (ResultDouble)data.Eccentricity;

            tmpRatio = Math.Max((double)res.FoundationRatio, tmpRatio);

            // Placa base
            res.BasePlateWidth = (ResultDouble)data.BasePlate.Width;
            res.BasePlateLength = (ResultDouble)data.BasePlate.Length;
            res.Cantilever = (ResultDouble)data.BasePlate.Cantilever;
            res.LeverArm = (ResultDouble)data.BasePlate.LeverArm;
            res.BendingMoment = (ResultDouble)data.BasePlate.BendingMoment;
            res.McRdPlate = (ResultDouble)data.McRd;
            res.MRd = (ResultDouble)data.BasePlate.MRd;
            res.FailureMode = (ResultDouble)data.BasePlate.FailureMode;
            res.Ft1Rd = (ResultDouble)data.BasePlate.Ft1Rd;
            res.Ft2Rd = (ResultDouble)data.BasePlate.Ft2Rd;
            res.Ft3Rd = (ResultDouble)AdjustValue(data.BasePlate.Ft3Rd);
            // The web thickness is divided by 10, so 12 is reported as 1.2, while the foot
            // thickness on the next line is copied unchanged.
            res.TmaxWeb = (ResultDouble)(data.BasePlate.HcWeb.Thickness / 10.0);
            res.TmaxFoot = (ResultDouble)data.BasePlate.HcFoot.Thickness;
            res.FtRd = (ResultDouble)data.BasePlate.FtRd;
            res.BasePlateTensionForce = (ResultDouble)data.BasePlate.TensionForce;
            res.BasePlateRatio = (ResultDouble)data.BasePlate.Ratio;
            res.BasePlateSigma = (ResultDouble)ToMegaPascals(data.BasePlate.Sigma);

            // Compresión
            res.FailureModeName = data.FailureModeName;
            res.CompressionWidth = (ResultDouble)data.Compression.Width;
            res.CompressionForceTotal = (ResultDouble)data.Compression.Force;
            res.CompressionResistance = (ResultDouble)data.Compression.Resistance;
            res.Vrd = (ResultDouble)data.Vrd;

            // BendingRatio is read before FillResult is called with the plate bending data, so the
            // maximum takes the value res holds before that call.
            tmpRatio = Math.Max((double)res.BendingRatio, tmpRatio);

            FillResult(res, data.BasePlate.Bending);
            res.Ned = (ResultDouble)data.Ned;

            tmpRatio = Math.Max((double)res.AxialRatio, tmpRatio);

            // Cortante
            res.ShearForceApplied = (ResultDouble)data.Shear.Force;
            res.FrictionResistance = (ResultDouble)data.Shear.FrictionResistance;
            res.BoltShearResistance = (ResultDouble)data.Shear.BoltResistance;
            res.ShearResistance = (ResultDouble)data.Shear.Resistance;
            res.BearingResistance = (ResultDouble)data.Shear.BearingResistance;
            res.FvRd2wgy = (ResultDouble)data.Shear.FvRd2wgy;
            res.TotalShearResistance = (ResultDouble)data.Shear.TotalResistance;
            res.Ved = (ResultDouble)data.Ved;
            res.Med = (ResultDouble)data.Med;

            tmpRatio = Math.Max((double)res.ShearRatio, tmpRatio);

            // Soldadura del pilar
            res.WeldSigmaMax = (ResultDouble)ToMegaPascals(Welding.Result.SigmaMax);
            res.WeldTauMax = (ResultDouble)ToMegaPascals(Welding.Result.TauMax);
            // Weld inertia is scaled by 1e8, e.g. 2.5e-5 becomes 2500.
            res.WeldInertia = (ResultDouble)(Welding.Result.Inertia * 100000000.0);
            res.Tparz = (ResultDouble)Math.Abs(Welding.Result.Tparz);
            res.Tperp = (ResultDouble)Math.Abs(Welding.Result.Tperp);
            // Both proportions are divided by 100, so 85 is stored as 0.85.
            res.WeldsConditionProportion1 = (ResultDouble)(Welding.Result.Proportion1 / 100.0);
            res.WeldsConditionProportion2 = (ResultDouble)(Welding.Result.Proportion2 / 100.0);
            res.SigmaPerp = (ResultDouble)Math.Abs(Welding.Result.SigmaPerp);
            res.SigmaEquivalent = (ResultDouble)Math.Abs(Welding.Result.SigmaEquivalent);
            res.SigmaLimit = (ResultDouble)Math.Abs(Welding.Result.SigmaLimit);
            res.Bw = (ResultDouble)Welding.Result.Bw;

            tmpRatio = Math.Max((double)res.WeldingRatio, tmpRatio);
            tmpRatio = Math.Max((double)res.WeldCombinedRatio, tmpRatio);

            // Ratios finales
            res.Mred = (ResultDouble)data.Mred;
            // The stored ratio is rounded to two places for display, but tmpRatio takes the
            // unrounded value, so 1.004 is shown as 1.00 while the maximum receives 1.004; the
            // same pattern holds for the shear and tension utilizations below.
            res.ResistanceRatio = (ResultDouble)RoundTo(data.ResistanceRatio, 2);
            tmpRatio = Math.Max(data.ResistanceRatio, tmpRatio);
            res.MredTotal = (ResultDouble)data.Mred;
            res.ResistanceRatioTotal = (ResultDouble)RoundTo(data.ResistanceRatio, 2);
            tmpRatio = Math.Max(data.ResistanceRatio, tmpRatio);
            res.McRd = (ResultDouble)data.McRd;
            res.ShearUtilization = (ResultDouble)RoundTo(data.ShearUtilization, 2);
            tmpRatio = Math.Max(data.ShearUtilization, tmpRatio);
            res.Nrd = (ResultDouble)data.Nrd;
            res.TensionUtilization = (ResultDouble)RoundTo(data.TensionUtilization, 2);
            tmpRatio = Math.Max(data.TensionUtilization, tmpRatio);

            // A new list replaces any earlier Messages on every call that passes the language
            // check, so warnings never carry over from a previous run on the same result object.
            res.Messages = new ArrayList();

            // Comprobaciones de distancias al borde, soldaduras y espesor de placa
            checkUtils.IsMinEdgeDistanceOk = Utils.CheckMinEDistance(data.EdgeDistance, data.HoleDiameter, out checkUtils.MinEdgeDistance);
            checkUtils.IsMaxEdgeDistanceOk = Utils.CheckMaxEDistance(data.EdgeDistance, data.PlateThickness, out checkUtils.MaxEdgeDistance);

            // All four weld checks share the plate thickness, the magnitudes of Rc and Rw, the
            // tube thickness and the tube yield strength; they differ only in the throat passed
            // and the field receiving the minimum.
            checkUtils.IsFlangeWeldOk = Utils.CheckMinWeldThick(data.AFlange, data.PlateThickness, Math.Abs(data.Rc), Math.Abs(data.Rw), data.TubeThickness, data.TubeFy, out checkUtils.MinFlangeWeld);
            checkUtils.IsWebWeldOk = Utils.CheckMinWeldThick(data.AWeb, data.PlateThickness, Math.Abs(data.Rc), Math.Abs(data.Rw), data.TubeThickness, data.TubeFy, out checkUtils.MinWebWeld);
            checkUtils.IsWeldOk = Utils.CheckMinWeldThick(data.A, data.PlateThickness, Math.Abs(data.Rc), Math.Abs(data.Rw), data.TubeThickness, data.TubeFy, out checkUtils.MinWeld);
            checkUtils.IsStiffenerWeldOk = Utils.CheckMinWeldThick(data.AStiffener, data.PlateThickness, Math.Abs(data.Rc), Math.Abs(data.Rw), data.TubeThickness, data.TubeFy, out checkUtils.MinStiffenerWeld);

            checkUtils.IsPlateThickOk = Utils.CheckMinPlateThick(data.PlateThickness, data.PlateFy, out checkUtils.MinPlateThickness);

            // Both edge distance failures are merged into one message: the title line, then the
            // maximum line if it failed, then the minimum line if it failed, each ended by a
            // newline.
            if (!checkUtils.IsMinEdgeDistanceOk || !checkUtils.IsMaxEdgeDistanceOk)
            {
                string line = GetEdgeDistanceTitle();
                line += Environment.NewLine;

                if (!checkUtils.IsMaxEdgeDistanceOk)
                {
                    line += string.Format(Resources.All_MaxDistanceFormat, LanguageHelper.Instance.GetString(3282), Resources.All_eMax, data.EdgeDistance, checkUtils.MaxEdgeDistance);
                    line += Environment.NewLine;
                }

                if (!checkUtils.IsMinEdgeDistanceOk)
                {
                    line += string.Format(Resources.All_MinDistanceFormat, LanguageHelper.Instance.GetString(3288), Resources.ColBase_e2, data.EdgeDistance, checkUtils.MinEdgeDistance);
                    line += Environment.NewLine;
                }

                res.Messages.Add(line);
            }

            // The general weld message is added on its own result, whereas the web and flange weld
            // messages below are added only when the joint has a stiffener, even though their
            // flags are computed in every case.
            if (!checkUtils.IsWeldOk)
            {
                res.Messages.Add(CreateRow(Resources.All_WeldThickMin, Resources.All_a, data.A, checkUtils.MinWeld));
            }

            if (JointData.Stiffener.IsPresent)
            {
                if (!checkUtils.IsWebWeldOk)
                {
                    res.Messages.Add(CreateRow(Resources.All_WeldThickMin, Resources.All_aWeb, data.AWeb, checkUtils.MinWebWeld));
                }

                if (!checkUtils.IsFlangeWeldOk)
                {
                    res.Messages.Add(CreateRow(Resources.All_WeldThickMin, Resources.All_aFlange, data.AFlange, checkUtils.MinFlangeWeld));
                }
            }

            // Unlike the web and flange welds, the stiffener weld warning depends on the result's
            // HasStiffenerWeld flag and not on JointData.Stiffener.IsPresent.
            if (res.HasStiffenerWeld && !checkUtils.IsStiffenerWeldOk)
            {
                res.Messages.Add(CreateRow(Resources.All_WeldThickMin, Resources.All_aStiffener, data.AStiffener, checkUtils.MinStiffenerWeld));
            }

            if (!checkUtils.IsPlateThickOk)
            {
                res.Messages.Add(string.Format(Resources.All_PlateThickMinFormat, Resources.All_t, data.PlateThickness, checkUtils.MinPlateThickness));
            }

            // Only a welded stiffener strictly thinner than the profile web is flagged; an equal
            // thickness passes.
            if (JointData.Stiffener.IsWelded && JointData.Stiffener.Thickness < JointData.Profile.WebThickness)
            {
                res.Messages.Add(Resources.All_StiffenerThinnerThanWeb);
            }

            // The foundation is reported as unchecked when any one of these four raw values is
            // exactly zero; negative values do not trigger it.
            if (data.BearingArea == 0 || data.CompressionForce == 0 || data.FoundationReaction == 0 || data.BearingPressure == 0)
            {
                res.Messages.Add(Resources.All_FoundationNotChecked);
            }

            if (JointData.CheckPenetrade())
            {
                res.Messages.Add(Resources.All_PenetrationCheck);
            }

            // Both values are read from res and not set in this method; the warning appears only
            // when the ratio strictly exceeds the limit, so a ratio equal to the limit adds
            // nothing.
            if ((double)res.InteractionRatio > (double)res.InteractionLimit)
            {
                res.Messages.Add(Resources.All_IteractionBendingCheck);
            }
        }

        #endregion
    }
}
