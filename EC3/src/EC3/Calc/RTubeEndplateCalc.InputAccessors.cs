using System;
using System.Collections.Generic;
using BraveRex;
using EC3;
using EC3.Data;
using EC3.Calc.CalcHelper;
namespace EC3.Calc {
	internal partial class RTubeEndplateCalc : EC3.Calc.BaseCalc {
		/// <summary>
		/// These setters replace whole profile, plate and bolt result objects on
		/// RTubeEndplateResultData. The value must already be the named result type, or the cast
		/// throws InvalidCastException.
		/// </summary>
		internal static void SetProfile1(object target, object value) {
			((RTubeEndplateResultData)target).Profile1 = (ProfileResultData)value;
		}
		internal static void SetProfile2(object target, object value) {
			((RTubeEndplateResultData)target).Profile2 = (ProfileResultData)value;
		}
		internal static void SetEndPlate(object target, object value) {
			((RTubeEndplateResultData)target).EndPlate = (PlateResultData)value;
		}
		internal static void SetBolts(object target, object value) {
			((RTubeEndplateResultData)target).Bolts = (BoltResultData)value;
		}
		/// <summary>
		/// Casting from object never applies user-defined conversions. A boxed plain double passed
		/// to these ResultDouble setters therefore throws InvalidCastException; it is not
		/// converted.
		/// </summary>
		internal static void SetA(object target, object value) {
			((RTubeEndplateResultData)target).A = (ResultDouble)value;
		}
		internal static void SetYm0(object target, object value) {
			((RTubeEndplateResultData)target).ym0 = (ResultDouble)value;
		}
		internal static void SetYm1(object target, object value) {
			((RTubeEndplateResultData)target).ym1 = (ResultDouble)value;
		}
		internal static void SetYm2(object target, object value) {
			((RTubeEndplateResultData)target).ym2 = (ResultDouble)value;
		}
		/// <summary>
		/// The returned object suits GetMaterialName only if it really is a BraveRex Material. That
		/// name is a string, which is what SetStiffMat casts its value to.
		/// </summary>
		internal static object GetStiffMaterial(object target) {
			return ((RTubeEndplateData)target).StiffMaterial;
		}
		internal static object GetMaterialName(object target) {
			return ((BraveRex.Data.Material)target).Name;
		}
		internal static void SetStiffMat(object target, object value) {
			((RTubeEndplateResultData)target).StiffMat = (string)value;
		}
		/// <summary>
		/// The cut getters return raw doubles, but SetStiffH1 and SetStiffL1 expect ResultDouble,
		/// so the number must be wrapped before it is stored.
		/// </summary>
		internal static double GetStiffenerCutH1(object target) {
			return ((StiffenerCutData)target).H1;
		}
		internal static void SetStiffH1(object target, object value) {
			((RTubeEndplateResultData)target).StiffH1 = (ResultDouble)value;
		}
		internal static void SetStiffES(object target, object value) {
			((RTubeEndplateResultData)target).StiffES = (ResultDouble)value;
		}
		internal static double GetStiffenerCutL1(object target) {
			return ((StiffenerCutData)target).L1;
		}
		internal static void SetStiffL1(object target, object value) {
			((RTubeEndplateResultData)target).StiffL1 = (ResultDouble)value;
		}
		/// <summary>
		/// IsPresent is read from StiffenerData, a different type from StiffenerCutData, so this
		/// target is not the object handed to the H1 and L1 getters.
		/// </summary>
		internal static bool GetStiffenerIsPresent(object target) {
			return ((StiffenerData)target).IsPresent;
		}
		/// <summary>
		/// Flag setters take a typed bool, so only the target cast can fail here. The thickness
		/// setters that follow each flag still need ResultDouble.
		/// </summary>
		internal static void SetIsStiffWeb(object target, bool value) {
			((RTubeEndplateResultData)target).isStiffWeb = value;
		}
		internal static void SetStiffWebThick(object target, object value) {
			((RTubeEndplateResultData)target).StiffWebThick = (ResultDouble)value;
		}
		internal static void SetIsStiffT(object target, bool value) {
			((RTubeEndplateResultData)target).isStiffT = value;
		}
		internal static void SetStiffTThick(object target, object value) {
			((RTubeEndplateResultData)target).StiffTThick = (ResultDouble)value;
		}
		internal static void SetAsv(object target, object value) {
			((RTubeEndplateResultData)target).Asv = (ResultDouble)value;
		}
		internal static void SetAsh(object target, object value) {
			((RTubeEndplateResultData)target).Ash = (ResultDouble)value;
		}
		/// <summary>
		/// The case and both section-class values are stored as given, with no range check.
		/// </summary>
		internal static void SetConCase(object target, int value) {
			((RTubeEndplateResultData)target).ConCase = value;
		}
		internal static void SetSectionClass(object target, int value) {
			((RTubeEndplateResultData)target).SectionClass = value;
		}
		internal static void SetSectionClassLow(object target, int value) {
			((RTubeEndplateResultData)target).SectionClassLow = value;
		}
		/// <summary>
		/// Capacity getters read doubles that the helper already holds. The cast is to
		/// CalcHelperBase closed over CalcHelperInputRTubeEndplate, and a helper built on another
		/// input type is a different type that fails the cast even with identical members.
		/// </summary>
		internal static double GetFtRd(object target) {
			return ((CalcHelperBase<CalcHelperInputRTubeEndplate>)target).FtRd;
		}
		internal static double GetFbRd(object target) {
			return ((CalcHelperBase<CalcHelperInputRTubeEndplate>)target).FbRd;
		}
		/// <summary>
		/// The FbRd getter and setter work on different objects. The helper supplies a double and
		/// the result stores a ResultDouble, so one target cannot serve both.
		/// </summary>
		internal static void SetFbRd(object target, object value) {
			((RTubeEndplateResultData)target).FbRd = (ResultDouble)value;
		}
		internal static double GetFvRd(object target) {
			return ((CalcHelperBase<CalcHelperInputRTubeEndplate>)target).FvRd;
		}
		internal static double GetFbRdExt(object target) {
			return ((CalcHelperBase<CalcHelperInputRTubeEndplate>)target).FbRdExt;
		}
		internal static void SetFtRdExt(object target, object value) {
			((RTubeEndplateResultData)target).FtRdExt = (ResultDouble)value;
		}
		internal static double GetBpRd(object target) {
			return ((CalcHelperBase<CalcHelperInputRTubeEndplate>)target).BpRd;
		}
		internal static void SetBpRd(object target, object value) {
			((RTubeEndplateResultData)target).BpRd = (ResultDouble)value;
		}
		/// <summary>
		/// Row getters read BoltRowData and row setters write EffLengthRow. The two share member
		/// names such as M, E, Ex and P, but an object of one type cannot be passed where the other
		/// is expected.
		/// </summary>
		internal static double GetRowM(object target) {
			return ((BoltRowData)target).M;
		}
		internal static void SetRowM(object target, object value) {
			((EffLengthRow)target).M = (ResultDouble)value;
		}
		internal static double GetRowMx(object target) {
			return ((BoltRowData)target).Mx;
		}
		internal static double GetRowE(object target) {
			return ((BoltRowData)target).E;
		}
		internal static void SetRowE(object target, object value) {
			((EffLengthRow)target).E = (ResultDouble)value;
		}
		internal static double GetRowEx(object target) {
			return ((BoltRowData)target).Ex;
		}
		internal static void SetRowEx(object target, object value) {
			((EffLengthRow)target).Ex = (ResultDouble)value;
		}
		internal static double GetRowP(object target) {
			return ((BoltRowData)target).P;
		}
		internal static void SetRowP(object target, object value) {
			((EffLengthRow)target).P = (ResultDouble)value;
		}
		internal static double GetRowCP(object target) {
			return ((BoltRowData)target).CP;
		}
		internal static double GetRowNC(object target) {
			return ((BoltRowData)target).NC;
		}
		internal static void SetRowLEffNc(object target, object value) {
			((EffLengthRow)target).LEffNc = (ResultDouble)value;
		}
		internal static double GetRowLEff1(object target) {
			return ((BoltRowData)target).LEff1;
		}
		internal static void SetRowLEff1(object target, object value) {
			((EffLengthRow)target).LEff1 = (ResultDouble)value;
		}
		internal static double GetRowLEff2(object target) {
			return ((BoltRowData)target).LEff2;
		}
		internal static void SetRowLEff2(object target, object value) {
			((EffLengthRow)target).LEff2 = (ResultDouble)value;
		}
		/// <summary>
		/// On both row types the G-suffixed members form a second set beside the plain ones.
		/// Pairing a G getter with a plain setter stores the value in the other set without any
		/// error.
		/// </summary>
		internal static double GetRowCPG(object target) {
			return ((BoltRowData)target).CPG;
		}
		internal static void SetRowLEffCpG(object target, object value) {
			((EffLengthRow)target).LEffCpG = (ResultDouble)value;
		}
		internal static double GetRowNCG(object target) {
			return ((BoltRowData)target).NCG;
		}
		internal static double GetRowLEff1G(object target) {
			return ((BoltRowData)target).LEff1G;
		}
		internal static void SetRowLEff1G(object target, object value) {
			((EffLengthRow)target).LEff1G = (ResultDouble)value;
		}
		internal static double GetRowLEff2G(object target) {
			return ((BoltRowData)target).LEff2G;
		}
		internal static void SetRowLEff2G(object target, object value) {
			((EffLengthRow)target).LEff2G = (ResultDouble)value;
		}
		internal static void SetRowMx(object target, object value) {
			((EffLengthRow)target).Mx = (ResultDouble)value;
		}
		internal static void SetRowLEffNcG(object target, object value) {
			((EffLengthRow)target).LEffNcG = (ResultDouble)value;
		}
		/// <summary>
		/// isNextRow lives on the whole result, not on a row object, so it takes the result as
		/// target.
		/// </summary>
		internal static void SetIsNextRow(object target, bool value) {
			((RTubeEndplateResultData)target).isNextRow = value;
		}
		/// <summary>
		/// Hj is read from a bolt row but written to TensionForcesInRow, a third row type that is
		/// separate from EffLengthRow.
		/// </summary>
		internal static double GetRowHj(object target) {
			return ((BoltRowData)target).Hj;
		}
		internal static void SetTensionHj(object target, object value) {
			((TensionForcesInRow)target).Hj = (ResultDouble)value;
		}
		internal static void SetTensionFtjRd(object target, object value) {
			((TensionForcesInRow)target).FtjRd = (ResultDouble)value;
		}
		/// <summary>
		/// The three shear capacities are stored in separate fields. Nothing here picks the
		/// smallest or combines them.
		/// </summary>
		internal static void SetShearFvnRd1(object target, object value) {
			((ShearCapacityOfRow)target).FvnRd1 = (ResultDouble)value;
		}
		internal static void SetShearFvnRd2(object target, object value) {
			((ShearCapacityOfRow)target).FvnRd2 = (ResultDouble)value;
		}
		internal static void SetShearFvnRd3(object target, object value) {
			((ShearCapacityOfRow)target).FvnRd3 = (ResultDouble)value;
		}
		/// <summary>
		/// Any ICollection&lt;BoltRowData&gt;, including a List or an array, works as the target.
		/// An empty collection gives 0.
		/// </summary>
		internal static int GetBoltRowCount(object target) {
			return ((ICollection<BoltRowData>)target).Count;
		}
		/// <summary>
		/// The enum passes straight from the code parameters to SetConCat unchanged.
		/// </summary>
		internal static ConnectionShearCategory GetShearCategory(object target) {
			return ((CodeParametersData)target).ShearCaregory;
		}
		internal static void SetConCat(object target, ConnectionShearCategory value) {
			((RTubeEndplateResultData)target).ConCat = value;
		}
		internal static void SetSlKs(object target, object value) {
			((RTubeEndplateResultData)target).SlKs = (ResultDouble)value;
		}
		/// <summary>
		/// The target field name SlΜ ends in a Greek capital letter, not the Latin M of the method
		/// name, which matters when searching for it.
		/// </summary>
		internal static void SetSlMu(object target, object value) {
			((RTubeEndplateResultData)target).SlΜ = (ResultDouble)value;
		}
		internal static void SetCompressionConditionProportion(object target, object value) {
			((RTubeEndplateResultData)target).CompressionConditionProportion = (ResultDouble)value;
		}
		internal static object GetCompressionConditionProportion(object target) {
			return ((RTubeEndplateResultData)target).CompressionConditionProportion;
		}
		/// <summary>
		/// This is a two-step cast: first a reference cast from object to ResultDouble, then the
		/// conversion operator that ResultDouble declares to double. Passing a boxed double fails
		/// at the first step.
		/// </summary>
		internal static double ToDouble(object target) {
			return (double)(ResultDouble)target;
		}
		/// <summary>
		/// Math.Max returns the larger value, for example Max(0.8, 1.2) gives 1.2. If either
		/// argument is NaN the result is NaN.
		/// </summary>
		internal static double Max(double first, double second) {
			return Math.Max(first, second);
		}
		internal static void SetNjRd(object target, object value) {
			((RTubeEndplateResultData)target).NjRd = (ResultDouble)value;
		}
		internal static void SetTensionConditionProportion(object target, object value) {
			((RTubeEndplateResultData)target).TensionConditionProportion = (ResultDouble)value;
		}
		internal static object GetTensionConditionProportion(object target) {
			return ((RTubeEndplateResultData)target).TensionConditionProportion;
		}
		internal static void SetMjRd(object target, object value) {
			((RTubeEndplateResultData)target).MjRd = (ResultDouble)value;
		}
		internal static object GetNMConditionProportion(object target) {
			return ((RTubeEndplateResultData)target).NMConditionProportion;
		}
		/// <summary>
		/// The Low members sit in separate fields beside their main counterparts, so writing one
		/// never changes the other.
		/// </summary>
		internal static void SetCompressionConditionProportionLow(object target, object value) {
			((RTubeEndplateResultData)target).CompressionConditionProportionLow = (ResultDouble)value;
		}
		internal static object GetCompressionConditionProportionLow(object target) {
			return ((RTubeEndplateResultData)target).CompressionConditionProportionLow;
		}
		internal static void SetNjRdLow(object target, object value) {
			((RTubeEndplateResultData)target).NjRdLow = (ResultDouble)value;
		}
		internal static object GetTensionConditionProportionLow(object target) {
			return ((RTubeEndplateResultData)target).TensionConditionProportionLow;
		}
		internal static void SetBendingConditionProportionLow(object target, object value) {
			((RTubeEndplateResultData)target).BendingConditionProportionLow = (ResultDouble)value;
		}
		internal static void SetNMConditionProportionLow(object target, object value) {
			((RTubeEndplateResultData)target).NMConditionProportionLow = (ResultDouble)value;
		}
		internal static object GetBendingConditionProportionLow(object target) {
			return ((RTubeEndplateResultData)target).BendingConditionProportionLow;
		}
		internal static object GetNMConditionProportionLow(object target) {
			return ((RTubeEndplateResultData)target).NMConditionProportionLow;
		}
		/// <summary>
		/// The helper member is Blf, while the result member written by SetBLf is BLf. The names
		/// differ only by case.
		/// </summary>
		internal static double GetBlf(object target) {
			return ((CalcHelperBase<CalcHelperInputRTubeEndplate>)target).Blf;
		}
		internal static void SetBLf(object target, object value) {
			((RTubeEndplateResultData)target).BLf = (ResultDouble)value;
		}
		/// <summary>
		/// The VVcRd and shear proportions are stored independently, and nothing here relates one
		/// to the other.
		/// </summary>
		internal static void SetVVcRdProportion(object target, object value) {
			((RTubeEndplateResultData)target).VVcRdProportion = (ResultDouble)value;
		}
		internal static void SetShearConditionProportion(object target, object value) {
			((RTubeEndplateResultData)target).ShearConditionProportion = (ResultDouble)value;
		}
		internal static object GetVVcRdProportion(object target) {
			return ((RTubeEndplateResultData)target).VVcRdProportion;
		}
		internal static object GetShearConditionProportion(object target) {
			return ((RTubeEndplateResultData)target).ShearConditionProportion;
		}
		internal static void SetBLfLow(object target, object value) {
			((RTubeEndplateResultData)target).BLfLow = (ResultDouble)value;
		}
		internal static void SetVjRdLow(object target, object value) {
			((RTubeEndplateResultData)target).VjRdLow = (ResultDouble)value;
		}
		internal static void SetVVcRdProportionLow(object target, object value) {
			((RTubeEndplateResultData)target).VVcRdProportionLow = (ResultDouble)value;
		}
		internal static void SetShearConditionProportionLow(object target, object value) {
			((RTubeEndplateResultData)target).ShearConditionProportionLow = (ResultDouble)value;
		}
		internal static object GetVVcRdProportionLow(object target) {
			return ((RTubeEndplateResultData)target).VVcRdProportionLow;
		}
		internal static object GetShearConditionProportionLow(object target) {
			return ((RTubeEndplateResultData)target).ShearConditionProportionLow;
		}
		/// <summary>
		/// The slip-control setters store each ResultDouble as given.
		/// SetSlipControlConditionProportion and SetSlipControlConditionProportionC write separate
		/// fields, and only the C field has a getter in this group.
		/// </summary>
		internal static void SetSlFpC(object target, object value) {
			((RTubeEndplateResultData)target).SlFpC = (ResultDouble)value;
		}
		internal static void SetSlVsRdSer(object target, object value) {
			((RTubeEndplateResultData)target).SlVsRdSer = (ResultDouble)value;
		}
		internal static void SetSlNnetRd(object target, object value) {
			((RTubeEndplateResultData)target).SlNnetRd = (ResultDouble)value;
		}
		internal static void SetSlipControlConditionProportion(object target, object value) {
			((RTubeEndplateResultData)target).SlipControlConditionProportion = (ResultDouble)value;
		}
		internal static void SetSlipControlConditionProportionC(object target, object value) {
			((RTubeEndplateResultData)target).SlipControlConditionProportionC = (ResultDouble)value;
		}
		internal static object GetSlipControlConditionProportionC(object target) {
			return ((RTubeEndplateResultData)target).SlipControlConditionProportionC;
		}
		/// <summary>
		/// No accessor converts units itself. Any unit change must go through this helper,
		/// ToTetraCenti or the caller, before a value reaches a setter.
		/// </summary>
		internal static double ToSquareCenti(double value) {
			return BraveRex.Converters.Units.ValueToSquareCenti(value);
		}
		/// <summary>
		/// The weld getters read plain doubles from ResultWelding under the names Awz and Iy. The
		/// matching result members are WAwy and WIwy, which hold ResultDouble.
		/// </summary>
		internal static double GetWeldAwz(object target) {
			return ((ResultWelding)target).Awz;
		}
		internal static void SetWAwy(object target, object value) {
			((RTubeEndplateResultData)target).WAwy = (ResultDouble)value;
		}
		internal static double GetWeldIy(object target) {
			return ((ResultWelding)target).Iy;
		}
		internal static double ToTetraCenti(double value) {
			return BraveRex.Converters.Units.ValueToTetraCenti(value);
		}
		internal static void SetWIwy(object target, object value) {
			((RTubeEndplateResultData)target).WIwy = (ResultDouble)value;
		}
		/// <summary>
		/// WTperp is stored as given, with no conversion or check, like the other weld results.
		/// </summary>
		internal static void SetWTperp(object target, object value) {
			((RTubeEndplateResultData)target).WTperp = (ResultDouble)value;
		}
	}
}
