/*
 * Collects ColBaseCalc's small static helpers. They fall into four groups: wrappers over
 * System.Math and the double tests, unit conversions handed to BraveRex.Converters.Units,
 * single-property reads from input data, and setters that each write one field on a
 * ColBaseResultData or AncBoltResultData. No helper keeps state of its own. Each one does a single
 * call, read, conversion or assignment and returns. Call order matters only when two calls write
 * the same field, and then the later write wins. Every helper except AlwaysTrue and AlwaysFalse is
 * marked MethodImplOptions.NoInlining, which stops the JIT from folding it into its caller, so
 * each stays a separate frame in stack traces and profiles.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EC3.Data;

namespace EC3.Calc
{
	public partial class ColBaseCalc:BaseCalc
	{
		/// <summary>
		/// NaN is the one double that is unequal to itself, so a test such as value == double.NaN
		/// is always false and this wrapper is needed to detect it. Either infinity returns false
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotANumber(double value)
		{
			return double.IsNaN(value);
		}

		/// <summary>
		/// True for both positive and negative infinity and false for NaN. For example, 1.0 / 0
		/// passes this test while 0.0 / 0 does not, so pair it with IsNotANumber to catch every
		/// non-finite value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsInfinite(double value)
		{
			return double.IsInfinity(value);
		}

		/// <summary>
		/// Math.Sqrt returns NaN for a negative argument instead of throwing, so SquareRoot(-4) is
		/// NaN. Positive infinity maps to positive infinity. A bad input therefore shows up only
		/// when a later NaN check runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double SquareRoot(double value)
		{
			return Math.Sqrt(value);
		}

		/// <summary>
		/// Reads the ratio exactly as stored on the issue data, with no range check and no default,
		/// so NaN or a negative value comes back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetColBaseRatio(IssueData issue)
		{
			return issue.ColBaseRatio;
		}

		/// <summary>
		/// Constant result without the NoInlining attribute its neighbours carry, so the JIT may
		/// inline it and fold away any branch that tests it.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}

		/// <summary>
		/// Same as AlwaysTrue with the opposite constant.
		/// </summary>
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Math.Pow follows IEEE rules instead of throwing. A negative base with a fractional
		/// exponent gives NaN, so Power(-8, 1.0 / 3) is NaN and not -2. Any base raised to 0 gives
		/// 1, NaN included.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Power(double value, double exponent)
		{
			return Math.Pow(value, exponent);
		}

		/// <summary>
		/// The scale factor and any handling of NaN or infinity belong to
		/// BraveRex.Converters.Units; this wrapper adds no rounding or checks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double MilliToValue(double value)
		{
			return BraveRex.Converters.Units.MilliToValue(value);
		}

		/// <summary>
		/// Returns the annex value held on the code parameters exactly as stored; no default is
		/// substituted here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NadionalAnex GetNationalAnnex(CodeParametersData codeParameters)
		{
			return codeParameters.NadAnex;
		}

		/// <summary>
		/// Math.Min returns NaN when either argument is NaN, so Minimum(3, double.NaN) is NaN
		/// rather than 3. Taking the smaller of two values does not filter out a NaN on one side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Minimum(double first, double second)
		{
			return Math.Min(first, second);
		}

		/// <summary>
		/// Like the other unit helpers, this only forwards to BraveRex.Converters.Units, so the
		/// factor is defined there alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ValueToMega(double value)
		{
			return BraveRex.Converters.Units.ValueToMega(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double KiloToValue(double value)
		{
			return BraveRex.Converters.Units.KiloToValue(value);
		}

		/// <summary>
		/// Tests a single sign, unlike IsInfinite. For -1.0 / 0 this returns false while
		/// IsNegativeInfinite returns true; NaN fails both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPositiveInfinite(double value)
		{
			return double.IsPositiveInfinity(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNegativeInfinite(double value)
		{
			return double.IsNegativeInfinity(value);
		}

		/// <summary>
		/// List&lt;T&gt;.Count is read directly, so an empty list yields 0. A caller dividing by
		/// the result has to handle that case itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemCount(List<CheckItem> items)
		{
			return items.Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double CubicMilliToValue(double value)
		{
			return BraveRex.Converters.Units.CubicMilliToValue(value);
		}

		/// <summary>
		/// The return type is object, so if Resistance is a value type it is boxed. The caller has
		/// to cast the result back to its real type before doing arithmetic with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResistance(BraveRex.Data.Material material)
		{
			return material.Resistance;
		}

		/// <summary>
		/// Runs the supplied check delegate on the argument and returns its double unchanged.
		/// Invoking a null delegate throws NullReferenceException, and any exception the check
		/// itself raises propagates to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double InvokeCheck(CheckFunction function, CheckArgument argument)
		{
			return function(argument);
		}

		/// <summary>
		/// Reads the anchor type as stored on the bolt data, with no mapping or default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AnchorBoltType GetAnchorType(AnchorBoltData anchorBolt)
		{
			return anchorBolt.AnchorType;
		}

		/// <summary>
		/// Passes both arguments straight to Utils.ConvertAngle; the flag is not inspected here, so
		/// what it selects is defined only by that method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ConvertAngle(double angle, bool flag)
		{
			return Utils.ConvertAngle(angle, flag);
		}

		/// <summary>
		/// Math.Tan takes radians. Near a right angle it returns a very large finite value rather
		/// than infinity: Tangent(Math.PI / 2) is about 1.6e16 because PI / 2 is not exact, so
		/// IsInfinite does not flag it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Tangent(double value)
		{
			return Math.Tan(value);
		}

		/// <summary>
		/// Each flag setter writes one boolean and derives nothing from the others. isWedge,
		/// isStiffFla, isStiffT and isStiffWeb keep whatever value was written last, or their prior
		/// value if none of these setters is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsWedge(ColBaseResultData result, bool value)
		{
			result.isWedge = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsStiffFla(ColBaseResultData result, bool value)
		{
			result.isStiffFla = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsStiffT(ColBaseResultData result, bool value)
		{
			result.isStiffT = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsStiffWeb(ColBaseResultData result, bool value)
		{
			result.isStiffWeb = value;
		}

		/// <summary>
		/// The Beam, Wedge and Plate setters replace the field outright and do not merge with a
		/// value already present.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBeam(ColBaseResultData result, ProfileResultData value)
		{
			result.Beam = value;
		}

		/// <summary>
		/// Relies on the implicit conversion from double that ResultDouble defines. Whatever that
		/// conversion stores is decided there; this wrapper only turns it into a separate,
		/// non-inlined call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ResultDouble ToResultDouble(double value)
		{
			return value;
		}

		/// <summary>
		/// The section class is taken as a ResultDouble, the same wrapper type used for the numeric
		/// results, not as an integer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSectionClass(ColBaseResultData result, ResultDouble value)
		{
			result.SectionClass = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWedge(ColBaseResultData result, ProfileResultData value)
		{
			result.Wedge = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPlate(ColBaseResultData result, PlateResultData value)
		{
			result.Plate = value;
		}

		/// <summary>
		/// Ep1 and Ep2 are separate fields, so writing one leaves the other as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEp1(ColBaseResultData result, ResultDouble value)
		{
			result.Ep1 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEp2(ColBaseResultData result, ResultDouble value)
		{
			result.Ep2 = value;
		}

		/// <summary>
		/// Returns the name typed as object. It needs a cast to string before it can be passed to
		/// SetStiffMat, whose parameter is string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMaterialName(BraveRex.Data.Material material)
		{
			return material.Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStiffMat(ColBaseResultData result, string value)
		{
			result.StiffMat = value;
		}

		/// <summary>
		/// The setters from StiffH through StiffFlaThick each store their value exactly as passed.
		/// Any unit conversion, such as MilliToValue, has to happen before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStiffH(ColBaseResultData result, ResultDouble value)
		{
			result.StiffH = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStiffH1(ColBaseResultData result, ResultDouble value)
		{
			result.StiffH1 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStiffL1(ColBaseResultData result, ResultDouble value)
		{
			result.StiffL1 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStiffES(ColBaseResultData result, ResultDouble value)
		{
			result.StiffES = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStiffWebThick(ColBaseResultData result, ResultDouble value)
		{
			result.StiffWebThick = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStiffFlaThick(ColBaseResultData result, ResultDouble value)
		{
			result.StiffFlaThick = value;
		}

		/// <summary>
		/// The bolt count is a plain int, unlike the ResultDouble fields around it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchBoltNum(ColBaseResultData result, int value)
		{
			result.AnchBoltNum = value;
		}

		/// <summary>
		/// Returns the Bolt field typed as object. To set its material with SetBoltMat, the caller
		/// must first cast it to AncBoltResultData, and a null Bolt makes that step throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBolt(ColBaseResultData result)
		{
			return result.Bolt;
		}

		/// <summary>
		/// Also returns object: the bolt class name needs a cast to string before SetBoltMat
		/// accepts it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBoltClassName(BoltClass boltClass)
		{
			return boltClass.Name;
		}

		/// <summary>
		/// Writes onto the bolt result object passed in, not onto a ColBaseResultData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBoltMat(AncBoltResultData bolt, string value)
		{
			bolt.Mat = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReductCoeffBeta(ColBaseResultData result, ResultDouble value)
		{
			result.ReductCoeffBeta = value;
		}

		/// <summary>
		/// Aw, Af, Asv and Ash are stored as passed; nothing here totals them or checks them
		/// against one another.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAw(ColBaseResultData result, ResultDouble value)
		{
			result.Aw = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAf(ColBaseResultData result, ResultDouble value)
		{
			result.Af = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAsv(ColBaseResultData result, ResultDouble value)
		{
			result.Asv = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAsh(ColBaseResultData result, ResultDouble value)
		{
			result.Ash = value;
		}

		/// <summary>
		/// Each Fund-prefixed setter fills one field on its own; no check here keeps the group
		/// consistent, so that depends on the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFundHf(ColBaseResultData result, ResultDouble value)
		{
			result.FundHf = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFundWf(ColBaseResultData result, ResultDouble value)
		{
			result.FundWf = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFundLf(ColBaseResultData result, ResultDouble value)
		{
			result.FundLf = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFundResFoot(ColBaseResultData result, ResultDouble value)
		{
			result.FundResFoot = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFundResGrout(ColBaseResultData result, ResultDouble value)
		{
			result.FundResGrout = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFundYc(ColBaseResultData result, ResultDouble value)
		{
			result.FundYc = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFundCoeffGrout(ColBaseResultData result, ResultDouble value)
		{
			result.FundCoeffGrout = value;
		}

		/// <summary>
		/// ym0 through ym3 are four distinct fields, and the digit in each method name matches the
		/// field it writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetYm0(ColBaseResultData result, ResultDouble value)
		{
			result.ym0 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetYm1(ColBaseResultData result, ResultDouble value)
		{
			result.ym1 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetYm2(ColBaseResultData result, ResultDouble value)
		{
			result.ym2 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetYm3(ColBaseResultData result, ResultDouble value)
		{
			result.ym3 = value;
		}

		/// <summary>
		/// ForceName is stored as text. The N, M and V setters that follow write separate numeric
		/// fields that are not tied to the name here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForceName(ColBaseResultData result, string value)
		{
			result.ForceName = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetN(ColBaseResultData result, ResultDouble value)
		{
			result.N = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetM(ColBaseResultData result, ResultDouble value)
		{
			result.M = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetV(ColBaseResultData result, ResultDouble value)
		{
			result.V = value;
		}

		/// <summary>
		/// IsForcesApply is set independently of N, M and V; writing it changes no other field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsForcesApply(ColBaseResultData result, bool value)
		{
			result.IsForcesApply = value;
		}

		/// <summary>
		/// Setters with a y suffix, such as MY, VY, FT2Rdy or leff1y, write fields separate from
		/// their unsuffixed counterparts, so setting one never updates the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMY(ColBaseResultData result, ResultDouble value)
		{
			result.MY = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVY(ColBaseResultData result, ResultDouble value)
		{
			result.VY = value;
		}

		/// <summary>
		/// The FtRd, FtRdp, FvjRd and FT1Rd to FT3Rd setters each assign one field; no sum or ratio
		/// is derived from them here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtRd(ColBaseResultData result, ResultDouble value)
		{
			result.FtRd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtRdp(ColBaseResultData result, ResultDouble value)
		{
			result.FtRdp = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvjRd(ColBaseResultData result, ResultDouble value)
		{
			result.FvjRd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFTRd(ColBaseResultData result, ResultDouble value)
		{
			result.FTRd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFT1Rd(ColBaseResultData result, ResultDouble value)
		{
			result.FT1Rd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFT2Rd(ColBaseResultData result, ResultDouble value)
		{
			result.FT2Rd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFT3Rd(ColBaseResultData result, ResultDouble value)
		{
			result.FT3Rd = value;
		}

		/// <summary>
		/// The SummFT setters store their values as given; they are not computed from the matching
		/// FT fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSummFT1Rd(ColBaseResultData result, ResultDouble value)
		{
			result.SummFT1Rd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSummFT2Rd(ColBaseResultData result, ResultDouble value)
		{
			result.SummFT2Rd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSummFT3Rd(ColBaseResultData result, ResultDouble value)
		{
			result.SummFT3Rd = value;
		}

		/// <summary>
		/// Mpl1Rd to Mpl3Rd, Ftpln2 and Ftpln3, m1 to m3 and leff2 and leff3 are written one field
		/// per call, and the digit in each setter name matches the field it writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMpl1Rd(ColBaseResultData result, ResultDouble value)
		{
			result.Mpl1Rd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMpl2Rd(ColBaseResultData result, ResultDouble value)
		{
			result.Mpl2Rd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMpl3Rd(ColBaseResultData result, ResultDouble value)
		{
			result.Mpl3Rd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpln2(ColBaseResultData result, ResultDouble value)
		{
			result.Ftpln2 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpln3(ColBaseResultData result, ResultDouble value)
		{
			result.Ftpln3 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetM1(ColBaseResultData result, ResultDouble value)
		{
			result.m1 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetM2(ColBaseResultData result, ResultDouble value)
		{
			result.m2 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetM3(ColBaseResultData result, ResultDouble value)
		{
			result.m3 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLeff2(ColBaseResultData result, ResultDouble value)
		{
			result.leff2 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLeff3(ColBaseResultData result, ResultDouble value)
		{
			result.leff3 = value;
		}

		/// <summary>
		/// sumFtpln is stored as passed, not summed from the Ftpln fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSumFtpln(ColBaseResultData result, ResultDouble value)
		{
			result.sumFtpln = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFT2Rdy(ColBaseResultData result, ResultDouble value)
		{
			result.FT2Rdy = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFT3Rdy(ColBaseResultData result, ResultDouble value)
		{
			result.FT3Rdy = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSummFT2Rdy(ColBaseResultData result, ResultDouble value)
		{
			result.SummFT2Rdy = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSummFT3Rdy(ColBaseResultData result, ResultDouble value)
		{
			result.SummFT3Rdy = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMpl2Rdy(ColBaseResultData result, ResultDouble value)
		{
			result.Mpl2Rdy = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMpl3Rdy(ColBaseResultData result, ResultDouble value)
		{
			result.Mpl3Rdy = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpln1y(ColBaseResultData result, ResultDouble value)
		{
			result.Ftpln1y = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpln2y(ColBaseResultData result, ResultDouble value)
		{
			result.Ftpln2y = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpln3y(ColBaseResultData result, ResultDouble value)
		{
			result.Ftpln3y = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetM1y(ColBaseResultData result, ResultDouble value)
		{
			result.m1y = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetM2y(ColBaseResultData result, ResultDouble value)
		{
			result.m2y = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetM3y(ColBaseResultData result, ResultDouble value)
		{
			result.m3y = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLeff1y(ColBaseResultData result, ResultDouble value)
		{
			result.leff1y = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLeff3y(ColBaseResultData result, ResultDouble value)
		{
			result.leff3y = value;
		}

		/// <summary>
		/// NjRd and NjRdy are separate fields, each with its own setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNjRd(ColBaseResultData result, ResultDouble value)
		{
			result.NjRd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNjRdy(ColBaseResultData result, ResultDouble value)
		{
			result.NjRdy = value;
		}

		/// <summary>
		/// Writes the field that GetTensionConditionProportiony reads back, so a later read returns
		/// this same ResultDouble until another write replaces it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionConditionProportiony(ColBaseResultData result, ResultDouble value)
		{
			result.TensionConditionProportiony = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDouble(ResultDouble value)
		{
			return (double)value;
		}

		/// <summary>
		/// Reads back the value last written by SetTensionConditionProportiony, or the field's
		/// prior value if that setter was never called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ResultDouble GetTensionConditionProportiony(ColBaseResultData result)
		{
			return result.TensionConditionProportiony;
		}

		/// <summary>
		/// c and fy have y-suffixed counterparts, cy and fyy, further down; each setter writes only
		/// its own field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetC(ColBaseResultData result, ResultDouble value)
		{
			result.c = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFy(ColBaseResultData result, ResultDouble value)
		{
			result.fy = value;
		}

		/// <summary>
		/// Forwards to BraveRex.Converters.Units like the other conversion helpers, so the factor
		/// and the handling of special values are defined there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ValueToSquareCenti(double value)
		{
			return BraveRex.Converters.Units.ValueToSquareCenti(value);
		}

		/// <summary>
		/// Acn, bj, NcRd and fcd are stored exactly as passed; no value here is derived from
		/// another.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAcn(ColBaseResultData result, ResultDouble value)
		{
			result.Acn = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBj(ColBaseResultData result, ResultDouble value)
		{
			result.bj = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNcRd(ColBaseResultData result, ResultDouble value)
		{
			result.NcRd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcd(ColBaseResultData result, ResultDouble value)
		{
			result.fcd = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCy(ColBaseResultData result, ResultDouble value)
		{
			result.cy = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFyy(ColBaseResultData result, ResultDouble value)
		{
			result.fyy = value;
		}

		/// <summary>
		/// Like the other y-suffixed setters, this writes its own field and leaves any unsuffixed
		/// field untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFjdy(ColBaseResultData result, ResultDouble value)
		{
			result.fjdy = value;
		}
	}
}
