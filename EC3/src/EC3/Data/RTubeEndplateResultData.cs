/*
 * Holds one end-plate connection check as a flat set of public, settable properties on top of
 * BaseData. Nothing here computes anything: other code writes the values and later reads them
 * back. The constructor creates only TensionCapacityRows. Every other property starts at its
 * type's default until something assigns it: null for the lists, strings and object references,
 * false for bools and 0 for ints. Many quantities appear twice, once plain and once with a Low
 * suffix; each of the two is separate storage, and nothing keeps them in step.
 */
using BraveRex.Data;
using System.Collections.Generic;

namespace EC3.Data
{
	public class RTubeEndplateResultData : BaseData
	{
		/// <summary>
		/// The only setup work is allocating TensionCapacityRows. The other row lists, such as
		/// EffLengthRows, TensionCapacityRowsLow and BendingCapacityRows, stay null, so calling Add
		/// on one of them before assigning it throws a NullReferenceException.
		/// </summary>
		public RTubeEndplateResultData()
		{
			// The setter is public, so a caller can later replace this list or set it to null. The
			// constructor guarantees a non-null, empty list only right after construction.
			TensionCapacityRows = new List<TensionCapacityRow>();
		}

		/// <summary>
		/// Profile1, Profile2, EndPlate and Bolts start as null, and readers must check them before
		/// dereferencing.
		/// </summary>
		public ProfileResultData Profile1 { get; set; }

		public ProfileResultData Profile2 { get; set; }

		public PlateResultData EndPlate { get; set; }

		public BoltResultData Bolts { get; set; }

		/// <summary>
		/// Each ResultDouble property holds its type's default value until assigned. The class does
		/// not record whether a value was ever written, so a default and a computed value look the
		/// same to a reader.
		/// </summary>
		public ResultDouble A { get; set; }

		public ResultDouble ym0 { get; set; }

		public ResultDouble ym1 { get; set; }

		public ResultDouble ym2 { get; set; }

		public ResultDouble ym3 { get; set; }

		public ResultDouble ym3ser { get; set; }

		/// <summary>
		/// Stays null unless assigned, so string operations on it need a null check.
		/// </summary>
		public string ForceName { get; set; }

		public ResultDouble N { get; set; }

		public ResultDouble M { get; set; }

		public ResultDouble V { get; set; }

		public ResultDouble Bw { get; set; }

		public ResultDouble BwLow { get; set; }

		/// <summary>
		/// These three flags default to false and are set independently. Nothing ties them to the
		/// matching StiffWebThick, StiffFlaThick or StiffTThick values, so a flag and its thickness
		/// can disagree.
		/// </summary>
		public bool isStiffWeb { get; set; }

		public bool isStiffFla { get; set; }

		public bool isStiffT { get; set; }

		public ResultDouble StiffH { get; set; }

		public ResultDouble StiffH1 { get; set; }

		public ResultDouble StiffES { get; set; }

		public ResultDouble StiffL1 { get; set; }

		/// <summary>
		/// Plain string with no validation, and null until assigned.
		/// </summary>
		public string StiffMat { get; set; }

		public ResultDouble StiffWebThick { get; set; }

		public ResultDouble StiffFlaThick { get; set; }

		public ResultDouble StiffTThick { get; set; }

		public ResultDouble Asv { get; set; }

		public ResultDouble Ash { get; set; }

		public ResultDouble NtRd { get; set; }

		public ResultDouble McRd { get; set; }

		public ResultDouble VcRd { get; set; }

		public ResultDouble NtRdLow { get; set; }

		public ResultDouble McRdLow { get; set; }

		public ResultDouble VcRdLow { get; set; }

		public ResultDouble FtRd { get; set; }

		public ResultDouble FvRd { get; set; }

		public ResultDouble FbRd { get; set; }

		public ResultDouble FtRdExt { get; set; }

		public ResultDouble BpRd { get; set; }

		public ResultDouble BpRdCf { get; set; }

		public ResultDouble FbRdCf { get; set; }

		/// <summary>
		/// An int defaulting to 0, so an unassigned class cannot be told apart from an assigned 0.
		/// The same holds for SectionClassLow.
		/// </summary>
		public int SectionClass { get; set; }

		public int SectionClassLow { get; set; }

		/// <summary>
		/// Defaults to false. The class itself never reads it, and any effect it has comes from the
		/// code that consumes this object.
		/// </summary>
		public bool IsRotated { get; set; }

		/// <summary>
		/// Null until assigned, as with EffLengthRowsColumn. Only TensionCapacityRows is allocated
		/// by the constructor.
		/// </summary>
		public List<EffLengthRow> EffLengthRows { get; set; }

		public List<EffLengthRow> EffLengthRowsColumn { get; set; }

		public List<TensionCapacityRow> TensionCapacityRows { get; set; }

		/// <summary>
		/// Unlike TensionCapacityRows, this Low list is not allocated in the constructor.
		/// </summary>
		public List<TensionCapacityRow> TensionCapacityRowsLow { get; set; }

		public ResultDouble VwcRd { get; set; }

		public ResultDouble Vwc { get; set; }

		public ResultDouble ColumnWebShearConditionProportion { get; set; }

		public ResultDouble VwcRdLow { get; set; }

		public ResultDouble VwcLow { get; set; }

		public ResultDouble ColumnWebShearConditionProportionLow { get; set; }

		public ResultDouble NjRd { get; set; }

		public ResultDouble TensionConditionProportion { get; set; }

		public ResultDouble NjRdLow { get; set; }

		public ResultDouble TensionConditionProportionLow { get; set; }

		public ResultDouble NcRd { get; set; }

		public ResultDouble NcRdLow { get; set; }

		public ResultDouble FcwbRdlow { get; set; }

		public ResultDouble FcwbRdup { get; set; }

		public ResultDouble FcwcRdlow { get; set; }

		public ResultDouble FcwcRdup { get; set; }

		public ResultDouble NcUpperRd { get; set; }

		public ResultDouble NcLowerRd { get; set; }

		public ResultDouble FcWbRd1Up { get; set; }

		public ResultDouble FcWbRd2Up { get; set; }

		public ResultDouble FcWbRd3Up { get; set; }

		public ResultDouble FcWbRdLow { get; set; }

		public ResultDouble FcWbRd1Low { get; set; }

		public ResultDouble FcWbRd2Low { get; set; }

		public ResultDouble FcWbRd3Low { get; set; }

		public ResultDouble CompressionUpperConditionProportion { get; set; }

		public ResultDouble CompressionLowerConditionProportion { get; set; }

		public ResultDouble CompressionConditionProportion { get; set; }

		public ResultDouble CompressionConditionProportionLow { get; set; }

		public List<BendingCapacityRow> BendingCapacityRows { get; set; }

		/// <summary>
		/// This flag is stored apart from BendingCapacityRows, and nothing here checks it against
		/// the list's contents. isNextRowLow pairs with BendingCapacityRowsLow in the same way.
		/// </summary>
		public bool isNextRow { get; set; }

		public List<BendingCapacityRow> BendingCapacityRowsLow { get; set; }

		public bool isNextRowLow { get; set; }

		/// <summary>
		/// Both TensionForcesInRows lists are null until assigned.
		/// </summary>
		public List<TensionForcesInRow> TensionForcesInRows { get; set; }

		public List<TensionForcesInRow> TensionForcesInRowsLow { get; set; }

		public ResultDouble MjRd { get; set; }

		public ResultDouble BendingConditionProportion { get; set; }

		public ResultDouble MjRdLow { get; set; }

		public ResultDouble BendingConditionProportionLow { get; set; }

		public ResultDouble NMConditionProportion { get; set; }

		public ResultDouble NMConditionProportionLow { get; set; }

		public ResultDouble BLf { get; set; }

		public ResultDouble BLfLow { get; set; }

		/// <summary>
		/// Both ShearCapacityOfRows lists start as null.
		/// </summary>
		public List<ShearCapacityOfRow> ShearCapacityOfRows { get; set; }

		public List<ShearCapacityOfRow> ShearCapacityOfRowsLow { get; set; }

		public ResultDouble VjRd { get; set; }

		public ResultDouble ShearConditionProportion { get; set; }

		public ResultDouble VjRdLow { get; set; }

		public ResultDouble ShearConditionProportionLow { get; set; }

		public ResultDouble SlKs { get; set; }

		/// <summary>
		/// This identifier contains a non-ASCII letter, so any code referring to it must use that
		/// exact character rather than a Latin M.
		/// </summary>
		public ResultDouble SlΜ { get; set; }

		public ResultDouble SlFpC { get; set; }

		public ResultDouble SlVsRdSer { get; set; }

		public ResultDouble SlNnetRd { get; set; }

		public ResultDouble SlipControlConditionProportion { get; set; }

		public ResultDouble SlipControlConditionProportionC { get; set; }

		/// <summary>
		/// Holds a ConnectionShearCategory that starts at that type's default until assigned.
		/// </summary>
		public ConnectionShearCategory ConCat { get; set; }

		public ResultDouble WAw { get; set; }

		public ResultDouble WAwy { get; set; }

		public ResultDouble WIwy { get; set; }

		public ResultDouble WTperp { get; set; }

		public ResultDouble WTpar { get; set; }

		public ResultDouble WVarSqrt { get; set; }

		public ResultDouble WFuBwYm2 { get; set; }

		public ResultDouble WFuYm2 { get; set; }

		public ResultDouble WeldsConditionProportion1 { get; set; }

		public ResultDouble WeldsConditionProportion2 { get; set; }

		public ResultDouble WAwLow { get; set; }

		public ResultDouble WAwyLow { get; set; }

		public ResultDouble WIwyLow { get; set; }

		public ResultDouble WTperpLow { get; set; }

		public ResultDouble WTparLow { get; set; }

		public ResultDouble WVarSqrtLow { get; set; }

		public ResultDouble WFuBwYm2Low { get; set; }

		public ResultDouble WFuYm2Low { get; set; }

		public ResultDouble WeldsConditionProportion1Low { get; set; }

		public ResultDouble WeldsConditionProportion2Low { get; set; }

		public ResultDouble WAver { get; set; }

		public ResultDouble WNf { get; set; }

		public ResultDouble WTperpColStif { get; set; }

		public ResultDouble WTparColStif { get; set; }

		public ResultDouble WVarSqrtColStif { get; set; }

		public ResultDouble WeldsConditionProportionColStif1 { get; set; }

		public ResultDouble WeldsConditionProportionColStif2 { get; set; }

		public ResultDouble WAverLow { get; set; }

		public ResultDouble WNfLow { get; set; }

		public ResultDouble WTperpColStifLow { get; set; }

		public ResultDouble WTparColStifLow { get; set; }

		public ResultDouble WVarSqrtColStifLow { get; set; }

		public ResultDouble WeldsConditionProportionColStif1Low { get; set; }

		public ResultDouble WeldsConditionProportionColStif2Low { get; set; }

		public ResultDouble NNtRdProportion { get; set; }

		public ResultDouble NNcRdProportion { get; set; }

		public ResultDouble MMcRdProportion { get; set; }

		public ResultDouble VVcRdProportion { get; set; }

		public ResultDouble NNtRdProportionLow { get; set; }

		public ResultDouble NNcRdProportionLow { get; set; }

		public ResultDouble MMcRdProportionLow { get; set; }

		public ResultDouble VVcRdProportionLow { get; set; }

		/// <summary>
		/// A non-generic ArrayList, so its elements come back as object and readers must cast them.
		/// It is also null until assigned, because the constructor does not create it.
		/// </summary>
		public System.Collections.ArrayList colWarning { get; set; }

		public ResultDouble NtRdBeam { get; set; }

		public ResultDouble NcRdBeam { get; set; }

		public ResultDouble McRdBeam { get; set; }

		public ResultDouble VcRdBeam { get; set; }

		/// <summary>
		/// An int defaulting to 0. The class attaches no meaning to its values and does not check
		/// their range.
		/// </summary>
		public int ConCase { get; set; }
	}
}
