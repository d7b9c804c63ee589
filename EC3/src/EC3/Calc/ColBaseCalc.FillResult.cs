/*
 * Copies the finished z-axis and y-axis column-base calculations into one result record, raises a
 * running maximum utilisation, and builds the list of warnings shown with the result. Geometry,
 * materials, partial factors and most joint values come from the z axis; the y axis supplies its
 * own forces, resistances and ratios beside them. Weld stresses and utilisations come from the
 * shared weldCalculation field rather than from either axis. After the copying, spacing, weld and
 * plate-thickness limits are checked into the checks object, and every failed check or unusual
 * input adds one entry to the warning list.
 */
using System;
using System.Collections;
using System.Linq;
using EC3.Data;
using EC3.Properties;

namespace EC3.Calc
{
	public partial class ColBaseCalc : BaseCalc
	{
		/// <summary>
		/// Fills result from two finished axis results and records detailing limits in checks.
		/// maxRatio is only ever raised through Math.Max and never lowered, so a caller can pass
		/// one variable through several calls and read the governing utilisation at the end. The
		/// method reads the colBaseInput, forcesSelector and weldCalculation fields, so they must
		/// already hold the data for the same calculation as the two axes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillResultData(ColBaseCalc.AxisResult zAxis, ColBaseCalc.AxisResult yAxis, EC3.Data.ColBaseResultData result, ColBaseCalc.DetailingChecks checks, ref double maxRatio)
		{
			// With option 424 enabled the method returns at once, leaving result, checks and
			// maxRatio exactly as the caller passed them, and IsCalculated is not set.
			if (AppOptions.Current.IsEnabled(424))
			{
				return;
			}

			// Identification, geometry, materials and partial factors are taken from the z axis
			// alone; the y axis adds only its own shear force and bending moment further down.
			result.DesignCode = zAxis.DesignCode;
			result.CalculationType = zAxis.CalculationType;
			result.ColumnName = zAxis.ColumnName;
			result.NodeName = zAxis.NodeName;
			// The column profile uses the apply setting of the selected force set, while the
			// stiffener profile below is always built with ForcesApply.Web.
			result.ColumnProfile = new ProfileResultData(zAxis.ColumnProfile, zAxis.ColumnMaterial, ((ColBaseForces)forcesSelector.Selected).Forces.Apply);
			result.ColumnHeight = (ResultDouble)zAxis.ColumnHeight;
			result.StiffenerProfile = new ProfileResultData(zAxis.StiffenerProfile, zAxis.StiffenerMaterial, ForcesApply.Web);
			result.Plate = new PlateResultData((PlateData)colBaseInput.BasePlate, zAxis.PlateMaterial);
			result.PlateLength = (ResultDouble)zAxis.PlateLength;
			result.PlateWidth = (ResultDouble)zAxis.PlateWidth;
			result.ConcreteClass = zAxis.ConcreteClass.Name;
			result.GroutThickness = (ResultDouble)zAxis.GroutThickness;
			result.FoundationLength = (ResultDouble)zAxis.FoundationLength;
			result.FoundationWidth = (ResultDouble)zAxis.FoundationWidth;
			result.StiffenerHeight = (ResultDouble)zAxis.StiffenerHeight;
			result.StiffTThick = (ResultDouble)zAxis.StiffenerThickness;
			result.StiffenerLength = (ResultDouble)zAxis.StiffenerLength;
			result.AnchorLength = (ResultDouble)zAxis.AnchorLength;
			result.AnchorType = zAxis.AnchorType;
			result.Bolt = new AncBoltResultData(zAxis.AnchorBolt);
			// The bolt class name is read from the input's bolt class selector, not from the axis
			// result, and is written after the bolt result object is created.
			result.Bolt.BoltClass = ((BraveRex.Data.Selector<EC3.Data.BoltClass>)colBaseInput.Anchors.BoltClassSelector).Selected.Name;
			result.RibThickness = (ResultDouble)zAxis.RibThickness;
			result.RibWeld = (ResultDouble)zAxis.RibWeld;
			result.FlangeWeld = (ResultDouble)zAxis.FlangeWeld;
			result.WebWeld = (ResultDouble)zAxis.WebWeld;
			result.StiffenerWeld = (ResultDouble)zAxis.StiffenerWeld;
			result.Awd = (ResultDouble)zAxis.WingWeld;
			result.ConcreteHeight = (ResultDouble)zAxis.ConcreteHeight;
			result.AnchorEmbedment = (ResultDouble)zAxis.AnchorEmbedment;
			result.ConcreteArea = (ResultDouble)zAxis.ConcreteArea;
			result.FundTg = (ResultDouble)zAxis.FoundationFactor;
			// Strengths pass through the Units mega converter and forces through the kilo
			// converter before storage, so these fields hold converted values rather than the raw
			// axis values.
			result.Fck = (ResultDouble)BraveRex.Converters.Units.ValueToMega(zAxis.ConcreteStrength);
			result.Fub = (ResultDouble)BraveRex.Converters.Units.ValueToMega(zAxis.AnchorUltimateStrength);
			result.GammaC = (ResultDouble)zAxis.GammaC;
			result.GammaMb = (ResultDouble)zAxis.GammaMb;
			result.GammaM2 = (ResultDouble)zAxis.GammaM2;
			result.ConcreteFactor = (ResultDouble)zAxis.ConcreteFactor;
			result.BetaW = (ResultDouble)zAxis.BetaW;
			result.Eccentricity = (ResultDouble)zAxis.Eccentricity;
			result.Combination = zAxis.Combination;
			result.NEd = (ResultDouble)BraveRex.Converters.Units.ValueToKilo(zAxis.AxialForce);
			result.VEdz = (ResultDouble)BraveRex.Converters.Units.ValueToKilo(zAxis.ShearForce);
			result.MEdz = (ResultDouble)BraveRex.Converters.Units.ValueToKilo(zAxis.BendingMoment);
			result.AnchorRows = zAxis.AnchorRows;
			result.VEdy = (ResultDouble)BraveRex.Converters.Units.ValueToKilo(yAxis.ShearForce);
			result.MEdy = (ResultDouble)BraveRex.Converters.Units.ValueToKilo(yAxis.BendingMoment);

			// Resistances are read by fixed position in Modes, indexes 0, 1 and 2, so each axis
			// must hold at least three modes. The summed anchor tension is anchor count times
			// single-anchor resistance, e.g. 4 anchors at 50 give 200.
			result.SumFtRd = (ResultDouble)(zAxis.Modes[0].Anchor.Count * zAxis.Modes[0].Anchor.FtRd);
			result.BtRd = (ResultDouble)zAxis.Modes[0].Anchor.BtRd;
			result.FvjRd = (ResultDouble)zAxis.Shear.FvjRd;
			result.FtConcreteRd = (ResultDouble)zAxis.Modes[0].Anchor.FtConcreteRd;
			result.FT1Rd = (ResultDouble)zAxis.Modes[0].FTRd;
			result.FT2Rd = (ResultDouble)zAxis.Modes[1].FTRd;
			result.FT3Rd = (ResultDouble)zAxis.Modes[2].FTRd;
			result.SummFT1Rd = (ResultDouble)zAxis.Modes[0].SummFTRd;
			result.SummFT2Rd = (ResultDouble)zAxis.Modes[1].SummFTRd;
			result.SummFT3Rd = (ResultDouble)zAxis.Modes[2].SummFTRd;
			result.Mpl1Rd = (ResultDouble)zAxis.Modes[0].MplRd;
			result.Mpl2Rd = (ResultDouble)zAxis.Modes[1].MplRd;
			result.Mpl3Rd = (ResultDouble)zAxis.Modes[2].MplRd;
			result.Ftpln1 = (ResultDouble)zAxis.Modes[0].FtplRd;
			result.Ftpln2 = (ResultDouble)zAxis.Modes[1].FtplRd;
			result.Ftpln3 = (ResultDouble)zAxis.Modes[2].FtplRd;
			result.m1 = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(zAxis.Modes[0].M);
			result.m2 = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(zAxis.Modes[1].M);
			result.m3 = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(zAxis.Modes[2].M);
			result.leff1 = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(zAxis.Modes[0].Leff);
			result.leff2 = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(zAxis.Modes[1].Leff);
			result.leff3 = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(zAxis.Modes[2].Leff);
			// EffectiveEdgeFactor and EdgeFactorz further down both receive the same z-axis edge
			// factor.
			result.EffectiveEdgeFactor = (ResultDouble)zAxis.EdgeFactor;

			// The y-suffixed fields mirror the z-axis mode block above, mode for mode, from yAxis.
			result.FT1Rdy = (ResultDouble)yAxis.Modes[0].FTRd;
			result.FT2Rdy = (ResultDouble)yAxis.Modes[1].FTRd;
			result.FT3Rdy = (ResultDouble)yAxis.Modes[2].FTRd;
			result.SummFT1Rdy = (ResultDouble)yAxis.Modes[0].SummFTRd;
			result.SummFT2Rdy = (ResultDouble)yAxis.Modes[1].SummFTRd;
			result.SummFT3Rdy = (ResultDouble)yAxis.Modes[2].SummFTRd;
			result.Mpl1Rdy = (ResultDouble)yAxis.Modes[0].MplRd;
			result.Mpl2Rdy = (ResultDouble)yAxis.Modes[1].MplRd;
			result.Mpl3Rdy = (ResultDouble)yAxis.Modes[2].MplRd;
			result.Ftpln1y = (ResultDouble)yAxis.Modes[0].FtplRd;
			result.Ftpln2y = (ResultDouble)yAxis.Modes[1].FtplRd;
			result.Ftpln3y = (ResultDouble)yAxis.Modes[2].FtplRd;
			result.m1y = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(yAxis.Modes[0].M);
			result.m2y = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(yAxis.Modes[1].M);
			result.m3y = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(yAxis.Modes[2].M);
			result.leff1y = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(yAxis.Modes[0].Leff);
			result.leff2y = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(yAxis.Modes[1].Leff);
			result.leff3y = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(yAxis.Modes[2].Leff);
			result.EdgeFactorz = (ResultDouble)zAxis.EdgeFactor;
			result.EdgeFactory = (ResultDouble)yAxis.EdgeFactor;

			// Tension ratios enter maxRatio separately for each axis, unlike the bending and
			// interaction ratios below, which are summed before the comparison.
			result.TensionConditionProportion = (ResultDouble)zAxis.TensionRatio;
			result.TensionConditionProportiony = (ResultDouble)yAxis.TensionRatio;
			maxRatio = Math.Max((double)result.TensionConditionProportion, maxRatio);
			maxRatio = Math.Max((double)result.TensionConditionProportiony, maxRatio);

			result.BetaJ = (ResultDouble)zAxis.Bearing.BetaJ;
			result.Alpha = (ResultDouble)zAxis.Bearing.Alpha;
			result.fj = (ResultDouble)zAxis.Bearing.Fj;
			result.fjd = (ResultDouble)zAxis.Bearing.Fjd;
			result.Fcd = (ResultDouble)ToStressUnit(zAxis.Bearing.Fcd);
			result.AdditionalWidth = (ResultDouble)zAxis.Bearing.AdditionalWidth;
			result.BearingLength = (ResultDouble)zAxis.BearingLength;
			result.EffectiveArea = (ResultDouble)zAxis.Bearing.EffectiveArea;
			result.BetaJy = (ResultDouble)yAxis.Bearing.BetaJ;
			result.Alphay = (ResultDouble)yAxis.Bearing.Alpha;
			result.fjy = (ResultDouble)yAxis.Bearing.Fj;
			result.fjdy = (ResultDouble)yAxis.Bearing.Fjd;
			result.Fcdy = (ResultDouble)ToStressUnit(yAxis.Bearing.Fcd);
			result.AdditionalWidthy = (ResultDouble)yAxis.Bearing.AdditionalWidth;
			result.BearingLengthy = (ResultDouble)yAxis.BearingLength;
			result.EffectiveAreay = (ResultDouble)yAxis.Bearing.EffectiveArea;
			result.BearingWidth = (ResultDouble)zAxis.BearingWidth;
			result.BearingWidthy = (ResultDouble)yAxis.BearingWidth;
			// This comparison reads BearingConditionProportion as it already stands on result; the
			// method does not assign that field.
			maxRatio = Math.Max((double)result.BearingConditionProportion, maxRatio);

			result.FTlRd = (ResultDouble)zAxis.Joint.FTlRd;
			result.FTrRd = (ResultDouble)zAxis.Joint.FTrRd;
			result.FClRd = (ResultDouble)zAxis.Joint.FClRd;
			result.FCrRd = (ResultDouble)zAxis.Joint.FCrRd;
			result.FtplFirst = (ResultDouble)zAxis.Modes[0].FtplRd;
			// The last mode is located with Count() - 1; with exactly three modes this is index 2,
			// the same value written to Ftpln3.
			result.FtplLast = (ResultDouble)zAxis.Modes[zAxis.Modes.Count() - 1].FtplRd;
			result.FTRd = (ResultDouble)zAxis.Joint.FtRd;
			result.CompressionForce = (ResultDouble)zAxis.CompressionForce;
			result.FcRd = (ResultDouble)zAxis.Joint.FcRd;
			result.MRd1 = (ResultDouble)zAxis.Joint.MRd1;
			result.MRd2 = (ResultDouble)zAxis.Joint.MRd2;
			result.MRd = (ResultDouble)zAxis.Joint.MRd;
			result.LeverArm = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(zAxis.Joint.LeverArm);
			// IsCalculated is set only on the path past the option check at the top, so an early
			// return leaves it as it was.
			result.IsCalculated = true;
			// Column-web tension resistance, effective width and omega are read from the second
			// mode (index 1) only.
			result.FtwcRd = (ResultDouble)zAxis.Modes[1].FtwcRd;
			result.beff = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(zAxis.Modes[1].Beff);
			result.omega = (ResultDouble)zAxis.Modes[1].Omega;
			// Each axis adds its column-web tension ratio to maxRatio on its own.
			result.TensionConditionColumnWebProportion = (ResultDouble)zAxis.ColumnWebTensionRatio;
			maxRatio = Math.Max((double)result.TensionConditionColumnWebProportion, maxRatio);
			result.Mode = zAxis.Joint.Mode;

			// The y-axis joint block repeats the z-axis joint block above field for field.
			result.FTlRdy = (ResultDouble)yAxis.Joint.FTlRd;
			result.FTrRdy = (ResultDouble)yAxis.Joint.FTrRd;
			result.FClRdy = (ResultDouble)yAxis.Joint.FClRd;
			result.FCrRdy = (ResultDouble)yAxis.Joint.FCrRd;
			result.FtplFirsty = (ResultDouble)yAxis.Modes[0].FtplRd;
			result.FtplLasty = (ResultDouble)yAxis.Modes[yAxis.Modes.Count() - 1].FtplRd;
			result.FTRdy = (ResultDouble)yAxis.Joint.FtRd;
			result.CompressionForcey = (ResultDouble)yAxis.CompressionForce;
			result.FcRdy = (ResultDouble)yAxis.Joint.FcRd;
			result.MRd1y = (ResultDouble)yAxis.Joint.MRd1;
			result.MRd2y = (ResultDouble)yAxis.Joint.MRd2;
			result.MRdy = (ResultDouble)yAxis.Joint.MRd;
			result.LeverArmy = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(yAxis.Joint.LeverArm);
			result.FtwcRdy = (ResultDouble)yAxis.Modes[1].FtwcRd;
			result.beffy = (ResultDouble)BraveRex.Converters.Units.ValueToMilli(yAxis.Modes[1].Beff);
			result.omegay = (ResultDouble)yAxis.Modes[1].Omega;
			result.TensionConditionColumnWebProportiony = (ResultDouble)yAxis.ColumnWebTensionRatio;
			maxRatio = Math.Max((double)result.TensionConditionColumnWebProportiony, maxRatio);
			result.Modey = yAxis.Joint.Mode;

			// Biaxial bending is checked as the plain sum of the two axis ratios, e.g. 0.4 + 0.5 =
			// 0.9, and only this sum, not either axis ratio alone, feeds maxRatio.
			result.BendingConditionProportionz = (ResultDouble)zAxis.BendingRatio;
			result.BendingConditionProportiony = (ResultDouble)yAxis.BendingRatio;
			result.BiaxialBendingConditionProportion = (ResultDouble)(zAxis.BendingRatio + yAxis.BendingRatio);
			maxRatio = Math.Max((double)result.BiaxialBendingConditionProportion, maxRatio);

			// Shear values from the z axis fill the unsuffixed fields and the y axis fills the
			// y-suffixed ones, except FvRdWg, which goes into FvRd1wgy from the z axis and into
			// FvRd1wgz from the y axis.
			result.FvjRd1 = (ResultDouble)zAxis.Shear.FvjRd;
			result.FfRd = (ResultDouble)zAxis.Shear.FfRd;
			result.FvRd = (ResultDouble)zAxis.Shear.FvRd;
			result.Fvb1Rd = (ResultDouble)zAxis.Shear.Fvb1Rd;
			result.FvRd1wgy = (ResultDouble)zAxis.Shear.FvRdWg;
			result.F2vbRd = (ResultDouble)zAxis.Shear.F2vbRd;
			result.FbRd = (ResultDouble)zAxis.Shear.FbRd;
			result.ShearConditionProportion = (ResultDouble)zAxis.ShearRatio;
			result.FvjRd1y = (ResultDouble)yAxis.Shear.FvjRd;
			result.FfRdy = (ResultDouble)yAxis.Shear.FfRd;
			result.FvRdy = (ResultDouble)yAxis.Shear.FvRd;
			result.Fvb1Rdy = (ResultDouble)yAxis.Shear.Fvb1Rd;
			result.FvRd1wgz = (ResultDouble)yAxis.Shear.FvRdWg;
			result.F2vbRdy = (ResultDouble)yAxis.Shear.F2vbRd;
			result.FbRdy = (ResultDouble)yAxis.Shear.FbRd;
			result.ShearConditionProportiony = (ResultDouble)yAxis.ShearRatio;
			// Interaction follows the same pattern as bending: axis ratios are stored separately
			// and their sum, e.g. 0.3 + 0.6 = 0.9, is what goes to maxRatio with the two shear
			// ratios.
			result.InteractionConditionProportionz = (ResultDouble)zAxis.InteractionRatio;
			result.InteractionConditionProportiony = (ResultDouble)yAxis.InteractionRatio;
			result.InteractionConditionProportion = (ResultDouble)(zAxis.InteractionRatio + yAxis.InteractionRatio);
			maxRatio = Math.Max((double)result.ShearConditionProportion, maxRatio);
			maxRatio = Math.Max((double)result.ShearConditionProportiony, maxRatio);
			maxRatio = Math.Max((double)result.InteractionConditionProportion, maxRatio);

			// Weld values come from weldCalculation.Result and from GetStiffenerResult(), which is
			// called again at each use instead of being held in a local.
			result.WEquivalentStress = (ResultDouble)ToStressUnit(weldCalculation.Result.EquivalentStress);
			// Weld inertia is multiplied by 1e+08 before storage, e.g. 2.5e-6 becomes 250.
			result.WInertia = (ResultDouble)(weldCalculation.Result.Inertia * 1e+08);
			result.StiffenerWSigmaPerp = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.GetStiffenerResult().SigmaPerp);
			result.WTauParallel = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.TauParallel);
			result.WTauPerp = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.TauPerp);
			// Weld utilisations arrive as percentages and are divided by 100 to match the other
			// ratios, e.g. 85 becomes 0.85 before reaching maxRatio.
			result.WeldsConditionProportion1z = (ResultDouble)(weldCalculation.Result.FlangeUtilization / 100.0);
			result.WeldsConditionProportion2z = (ResultDouble)(weldCalculation.Result.WebUtilization / 100.0);
			maxRatio = Math.Max((double)result.WeldsConditionProportion1z, maxRatio);
			maxRatio = Math.Max((double)result.WeldsConditionProportion2z, maxRatio);
			result.WEquivalentStressy = (ResultDouble)ToStressUnit(weldCalculation.Result.EquivalentStressY);
			result.WInertiay = (ResultDouble)(weldCalculation.Result.InertiaY * 1e+08);
			result.WSigmaPerpy = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.SigmaPerpY);
			result.WTauPerpy = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.Tperpy);
			result.WTauParallely = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.TauParallelY);
			result.WeldsConditionProportion1y = (ResultDouble)(weldCalculation.Result.FlangeUtilizationY / 100.0);
			// The second y-axis weld utilisation comes from the stiffener result's
			// WebUtilizationY, not from the main weld result.
			result.WeldsConditionProportion2y = (ResultDouble)(weldCalculation.GetStiffenerResult().WebUtilizationY / 100.0);
			maxRatio = Math.Max((double)result.WeldsConditionProportion1y, maxRatio);
			maxRatio = Math.Max((double)result.WeldsConditionProportion2y, maxRatio);

			// Stiffener weld stresses mix main-result values with the stiffener result: the y-axis
			// force and parallel shear come from GetStiffenerResult(), the rest from Result.
			result.StiffWEquivalentStress = (ResultDouble)ToStressUnit(weldCalculation.Result.StiffenerEquivalentStress);
			result.StiffWSigmaPerp = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.StiffenerSigmaPerp);
			result.StiffWTauPerp = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.StiffenerTauPerp);
			result.StiffWArea = (ResultDouble)weldCalculation.Result.StiffenerArea;
			result.StiffWEquivalentStressy = (ResultDouble)ToStressUnit(weldCalculation.Result.StiffenerEquivalentStressY);
			result.StiffWForcey = (ResultDouble)BraveRex.Converters.Units.ValueToKilo(weldCalculation.GetStiffenerResult().Force);
			result.StiffWSigmaPerpy = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.StiffenerSigmaPerpY);
			result.StiffWTauPerpy = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.StiffenerTauPerpY);
			result.StiffWTauParallely = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.GetStiffenerResult().StiffenerTauParallelY);
			result.WeldsConditionProportionColStif1z = (ResultDouble)(weldCalculation.Result.StiffenerUtilization / 100.0);
			result.WeldsConditionProportionColStif2z = (ResultDouble)(weldCalculation.GetStiffenerResult().StiffenerUtilizationY / 100.0);
			maxRatio = Math.Max((double)result.WeldsConditionProportionColStif1z, maxRatio);
			maxRatio = Math.Max((double)result.WeldsConditionProportionColStif2z, maxRatio);

			// Column-stiffener weld values, all from the main weld result, use the same
			// percentage-to-ratio conversion as above.
			result.ColStifWEquivalentStress = (ResultDouble)ToStressUnit(weldCalculation.Result.ColumnStiffenerEquivalentStress);
			result.ColStifWForce = (ResultDouble)BraveRex.Converters.Units.ValueToKilo(weldCalculation.Result.Force);
			result.ColStifWSigmaPerp = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.ColumnStiffenerSigmaPerp);
			result.WTperpColStify = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.ColumnStiffenerTauPerpY);
			result.ColStifWTauParallely = (ResultDouble)BraveRex.Converters.Units.ValueToMega(weldCalculation.Result.ColumnStiffenerTauParallelY);
			result.WeldsConditionProportionColStif1y = (ResultDouble)(weldCalculation.Result.ColumnStiffenerUtilization / 100.0);
			result.WeldsConditionProportionColStif2y = (ResultDouble)(weldCalculation.Result.ColumnStiffenerUtilizationY / 100.0);
			maxRatio = Math.Max((double)result.WeldsConditionProportionColStif1y, maxRatio);
			maxRatio = Math.Max((double)result.WeldsConditionProportionColStif2y, maxRatio);

			result.WeldStress = (ResultDouble)zAxis.WeldStress;
			// The displayed weld, anchor and plate ratios are rounded to two places, but maxRatio
			// gets the unrounded value, e.g. 0.996 shows as 1.0 while maxRatio receives 0.996.
			result.WeldsConditionProportion = (ResultDouble)Math.Round(zAxis.WeldRatio, 2);
			maxRatio = Math.Max(zAxis.WeldRatio, maxRatio);
			// The Max weld fields receive the same z-axis stress and ratio as the fields just
			// above.
			result.WeldStressMax = (ResultDouble)zAxis.WeldStress;
			result.WeldsConditionProportionMax = (ResultDouble)Math.Round(zAxis.WeldRatio, 2);
			maxRatio = Math.Max(zAxis.WeldRatio, maxRatio);
			result.CompressionForce = (ResultDouble)zAxis.CompressionForce;
			result.AnchorConditionProportion = (ResultDouble)Math.Round(zAxis.AnchorRatio, 2);
			maxRatio = Math.Max(zAxis.AnchorRatio, maxRatio);
			result.AnchorageLength = (ResultDouble)zAxis.AnchorageLength;
			result.PlateConditionProportion = (ResultDouble)Math.Round(zAxis.PlateRatio, 2);
			maxRatio = Math.Max(zAxis.PlateRatio, maxRatio);

			// A fresh list is made on each call, so warnings from an earlier fill of the same
			// result are replaced, not added to.
			result.colWarning = new ArrayList();

			// Each Utils check returns whether the value passes and writes the limit it used into
			// the matching checks field through ref, so the warning text below can quote that
			// limit. Minimum edge distance is judged against hole diameter, maximum against plate
			// thickness.
			checks.EdgeDistance1MinOk = EC3.Data.Utils.CheckMinEDistance(zAxis.EdgeDistance1, zAxis.HoleDiameter, ref checks.EdgeDistance1Min);
			checks.EdgeDistance1MaxOk = EC3.Data.Utils.CheckMaxEDistance(zAxis.EdgeDistance1, zAxis.PlateThickness, ref checks.EdgeDistance1Max);
			// Only the smallest pitch is tested against the minimum and only the largest against
			// the maximum, e.g. pitches 60, 80 and 120 test 60 and 120. With no pitches
			// Enumerable.Min and Max would throw, so the pitch flags then keep whatever value
			// checks already held.
			if (zAxis.Pitches1.Count() != 0)
			{
				checks.Pitch1MinOk = EC3.Data.Utils.CheckMinPDistance(Enumerable.Min(zAxis.Pitches1), zAxis.HoleDiameter, ref checks.Pitch1Min);
				checks.Pitch1MaxOk = EC3.Data.Utils.CheckMaxPDistance(Enumerable.Max(zAxis.Pitches1), zAxis.PlateThickness, ref checks.Pitch1Max);
			}
			checks.EdgeDistance2MinOk = EC3.Data.Utils.CheckMinEDistance(zAxis.EdgeDistance2, zAxis.HoleDiameter, ref checks.EdgeDistance2Min);
			checks.EdgeDistance2MaxOk = EC3.Data.Utils.CheckMaxEDistance(zAxis.EdgeDistance2, zAxis.PlateThickness, ref checks.EdgeDistance2Max);
			if (zAxis.Pitches2.Count() != 0)
			{
				checks.Pitch2MinOk = EC3.Data.Utils.CheckMinPDistance(Enumerable.Min(zAxis.Pitches2), zAxis.HoleDiameter, ref checks.Pitch2Min);
				checks.Pitch2MaxOk = EC3.Data.Utils.CheckMaxPDistance(Enumerable.Max(zAxis.Pitches2), zAxis.PlateThickness, ref checks.Pitch2Max);
			}
			// Every weld size, whether web, stiffener, flange, rib or wing, is checked against the
			// plate thickness and plate strengths, with GammaM2 and BetaW from the z axis.
			checks.WebWeldOk = EC3.Data.Utils.CheckMinWeldThick(zAxis.WebWeld, zAxis.PlateThickness, BraveRex.Converters.Units.ValueToMega(zAxis.PlateYieldStrength), BraveRex.Converters.Units.ValueToMega(zAxis.PlateUltimateStrength), zAxis.GammaM2, zAxis.BetaW, ref checks.WebWeldMin);
			checks.StiffenerWeldOk = EC3.Data.Utils.CheckMinWeldThick(zAxis.StiffenerWeld, zAxis.PlateThickness, BraveRex.Converters.Units.ValueToMega(zAxis.PlateYieldStrength), BraveRex.Converters.Units.ValueToMega(zAxis.PlateUltimateStrength), zAxis.GammaM2, zAxis.BetaW, ref checks.StiffenerWeldMin);
			checks.FlangeWeldOk = EC3.Data.Utils.CheckMinWeldThick(zAxis.FlangeWeld, zAxis.PlateThickness, BraveRex.Converters.Units.ValueToMega(zAxis.PlateYieldStrength), BraveRex.Converters.Units.ValueToMega(zAxis.PlateUltimateStrength), zAxis.GammaM2, zAxis.BetaW, ref checks.FlangeWeldMin);
			checks.RibWeldOk = EC3.Data.Utils.CheckMinWeldThick(zAxis.RibWeld, zAxis.PlateThickness, BraveRex.Converters.Units.ValueToMega(zAxis.PlateYieldStrength), BraveRex.Converters.Units.ValueToMega(zAxis.PlateUltimateStrength), zAxis.GammaM2, zAxis.BetaW, ref checks.RibWeldMin);
			checks.WingWeldOk = EC3.Data.Utils.CheckMinWeldThick(zAxis.WingWeld, zAxis.PlateThickness, BraveRex.Converters.Units.ValueToMega(zAxis.PlateYieldStrength), BraveRex.Converters.Units.ValueToMega(zAxis.PlateUltimateStrength), zAxis.GammaM2, zAxis.BetaW, ref checks.WingWeldMin);
			// The plate thickness passes when it meets the required thickness computed for the z
			// axis; the limit used is written to PlateThicknessMin.
			checks.PlateThicknessOk = EC3.Data.Utils.CheckMinPlateThick(zAxis.PlateThickness, zAxis.RequiredPlateThickness, ref checks.PlateThicknessMin);

			// A warning is added when an active stiffener is shorter than the plate side it is
			// compared with: the first stiffener against layout length, the second and third
			// against layout width, e.g. height 300 against length 400 warns.
			if (colBaseInput.FirstStiffener.IsActive && colBaseInput.FirstStiffener.Height < colBaseInput.Layout.Length)
			{
				((ArrayList)result.colWarning).Add(FirstStiffenerWarning());
			}
			if (colBaseInput.SecondStiffener.IsActive && colBaseInput.SecondStiffener.Height < colBaseInput.Layout.Width)
			{
				((ArrayList)result.colWarning).Add(SecondStiffenerWarning());
			}
			if (colBaseInput.ThirdStiffener.IsActive && colBaseInput.ThirdStiffener.Height < colBaseInput.Layout.Width)
			{
				((ArrayList)result.colWarning).Add(ThirdStiffenerWarning());
			}
			// One shared warning covers the case that any of the four factors or strengths is
			// zero, however many of them are.
			if (zAxis.GammaC == 0.0 || zAxis.AnchorUltimateStrength == 0.0 || zAxis.ConcreteStrength == 0.0 || zAxis.GammaMb == 0.0)
			{
				((ArrayList)result.colWarning).Add(Resources.FactorsEqualZero);
			}
			// The anchor warning depends only on the input flag, not on any value computed here.
			if (colBaseInput.HasAnchorWarning)
			{
				((ArrayList)result.colWarning).Add(AnchorWarning());
			}

			// All spacing failures are gathered into a single warning entry, added only when at
			// least one of the eight spacing flags is false.
			if (!(checks.EdgeDistance1MinOk && checks.EdgeDistance1MaxOk && checks.Pitch1MinOk && checks.Pitch1MaxOk && checks.EdgeDistance2MinOk && checks.EdgeDistance2MaxOk && checks.Pitch2MinOk && checks.Pitch2MaxOk))
			{
				// The message starts with a general heading followed by a separator, and each
				// failed check appends one formatted line.
				string message = Resources.All_TheConditionMaxMin;
				message += LineSeparator();
				if (!checks.EdgeDistance1MaxOk)
				{
					// Each line is formatted from a text looked up by id, the dimension label, the
					// actual value and the limit stored by the check above.
					message += string.Format(MaxEdgeFormat(), AppOptions.Current.GetText(3090), EdgeDistance1Label(), zAxis.EdgeDistance1, checks.EdgeDistance1Max);
					message += LineSeparator();
				}
				if (!checks.EdgeDistance1MinOk)
				{
					message += string.Format(MinEdgeFormat(), AppOptions.Current.GetText(3096), EdgeDistance1Label(), zAxis.EdgeDistance1, checks.EdgeDistance1Min);
					message += LineSeparator();
				}
				// The pitch count is tested again so that Enumerable.Max and Min are only reached
				// when there are pitches.
				if (!checks.Pitch1MaxOk & zAxis.Pitches1.Count() != 0)
				{
					message += string.Format(MaxPitchFormat(), AppOptions.Current.GetText(3102), Pitch1Label(), Enumerable.Max(zAxis.Pitches1), checks.Pitch1Max);
					message += LineSeparator();
				}
				if (!checks.Pitch1MinOk & zAxis.Pitches1.Count() != 0)
				{
					message += string.Format(MinPitchFormat(), AppOptions.Current.GetText(3108), Pitch1Label(), Enumerable.Min(zAxis.Pitches1), checks.Pitch1Min);
					message += LineSeparator();
				}
				if (!checks.EdgeDistance2MaxOk)
				{
					message += string.Format(MaxEdgeFormat(), AppOptions.Current.GetText(3114), EdgeDistance2Label(), zAxis.EdgeDistance2, checks.EdgeDistance2Max);
					message += LineSeparator();
				}
				if (!checks.EdgeDistance2MinOk)
				{
					message += string.Format(MinEdgeFormat(), AppOptions.Current.GetText(3120), EdgeDistance2Label(), zAxis.EdgeDistance2, checks.EdgeDistance2Min);
					// After the second minimum edge distance, Environment.NewLine is appended in
					// place of LineSeparator().
					message += Environment.NewLine;
				}
				if (!checks.Pitch2MaxOk & zAxis.Pitches2.Count() != 0)
				{
					message += string.Format(MaxPitchFormat(), AppOptions.Current.GetText(3126), Pitch2Label(), Enumerable.Max(zAxis.Pitches2), checks.Pitch2Max);
					message += LineSeparator();
				}
				if (!checks.Pitch2MinOk & zAxis.Pitches2.Count() != 0)
				{
					message += string.Format(MinPitchFormat(), AppOptions.Current.GetText(3132), Pitch2Label(), Enumerable.Min(zAxis.Pitches2), checks.Pitch2Min);
					message += LineSeparator();
				}
				((ArrayList)result.colWarning).Add(message);
			}

			// Flange and rib weld warnings are raised whenever their checks fail, with the actual
			// size and the required minimum.
			if (!checks.FlangeWeldOk)
			{
				((ArrayList)result.colWarning).Add(string.Format(WeldWarningFormat(), FlangeWeldLabel(), zAxis.FlangeWeld, checks.FlangeWeldMin));
			}
			if (!checks.RibWeldOk)
			{
				((ArrayList)result.colWarning).Add(string.Format(WeldWarningFormat(), RibWeldLabel(), zAxis.RibWeld, checks.RibWeldMin));
			}
			// Stiffener and web weld warnings are only raised when at least one stiffener is
			// active; without stiffeners a failed result for these welds is not reported.
			if (colBaseInput.FirstStiffener.IsActive || colBaseInput.ThirdStiffener.IsActive || colBaseInput.SecondStiffener.IsActive)
			{
				if (!checks.StiffenerWeldOk)
				{
					((ArrayList)result.colWarning).Add(string.Format(WeldWarningFormat(), Resources.ColBase_ash, zAxis.StiffenerWeld, checks.StiffenerWeldMin));
				}
				if (!checks.WebWeldOk)
				{
					((ArrayList)result.colWarning).Add(string.Format(WeldWarningFormat(), WebWeldLabel(), zAxis.WebWeld, checks.WebWeldMin));
				}
			}
			// The wing weld warning also needs result.HasWingPlates, so it applies only when the
			// result reports wing plates.
			if (result.HasWingPlates && !checks.WingWeldOk)
			{
				((ArrayList)result.colWarning).Add(string.Format(WeldWarningFormat(), WingWeldLabel(), zAxis.WingWeld, checks.WingWeldMin));
			}
			// The plate warning quotes the actual thickness and the minimum written by the plate
			// thickness check.
			if (!checks.PlateThicknessOk)
			{
				((ArrayList)result.colWarning).Add(string.Format(PlateThicknessWarningFormat(), PlateThicknessLabel(), zAxis.PlateThickness, checks.PlateThicknessMin));
			}
			// One shear warning covers both axes: it is raised when either shear value on result
			// exceeds its matching resistance on result.
			if ((double)result.VZ > (double)result.VjRd || (double)result.VY > (double)result.VjRdy)
			{
				((ArrayList)result.colWarning).Add(ShearWarning());
			}
		}
	}
}
