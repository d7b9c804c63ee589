/*
 * Holds the results of one connection calculation as plain get/set properties over private fields,
 * so whatever computes the numbers writes them here and whatever reports them reads them back.
 * Nothing in the class calculates, validates or links one value to another. For example, a ratio
 * property and the values it names are written separately and can disagree. Only ten ResultDouble
 * members are created in the constructor; every other reference-typed member stays at its default
 * until a caller assigns it. Callers must therefore set a member before reading through it.
 */
using System.Collections.Generic;

namespace EC3.Data
{
	/// <summary>
	/// Each property reads and writes exactly one backing field, with no side effects. Replacing a
	/// property body with logic would change this for every reader and writer at once.
	/// </summary>
	public class BCFResultData : BraveRex.Data.BaseData
	{
		/// <summary>
		/// Assigns through the property setters rather than the fields, so a setter that gains
		/// logic later also runs during construction.
		/// </summary>
		public BCFResultData()
		{
			// These ten are the only ResultDouble members created up front. Code may read NtRdBeam
			// or SectionClassBeam on a fresh instance without a null check, but it cannot do that
			// with, for example, NtRd or Aw.
			this.NtRdBeam = new ResultDouble();
			this.NcRdBeam = new ResultDouble();
			this.McRdBeam = new ResultDouble();
			this.VcRdBeam = new ResultDouble();
			this.NtRdColumn = new ResultDouble();
			this.NcRdColumn = new ResultDouble();
			this.McRdColumn = new ResultDouble();
			this.VcRdColumn = new ResultDouble();
			this.SectionClassColumn = new ResultDouble();
			this.SectionClassBeam = new ResultDouble();
		}

		/// <summary>
		/// Beam and Column share the type ProfileResultData but use separate fields, so assigning
		/// one never affects the other. Both are null until set, because the constructor does not
		/// create them.
		/// </summary>
		public ProfileResultData Beam
		{
			get
			{
				return this._beam;
			}
			set
			{
				this._beam = value;
			}
		}

		public ProfileResultData Column
		{
			get
			{
				return this._column;
			}
			set
			{
				this._column = value;
			}
		}

		/// <summary>
		/// Not created by the constructor, so it stays null until set. Setting IsEndPlate does not
		/// create or clear it either.
		/// </summary>
		public PlateResultData Plate
		{
			get
			{
				return this._plate;
			}
			set
			{
				this._plate = value;
			}
		}

		/// <summary>
		/// Upper and lower stiffener results are separate fields of the same type, and both start
		/// as null. The IsUpperStiffener and IsLowerStiffener flags are stored independently, so a
		/// flag can be true while its object is still null.
		/// </summary>
		public StiffenersResultData UpperStiffener
		{
			get
			{
				return this._upperStiffener;
			}
			set
			{
				this._upperStiffener = value;
			}
		}

		public StiffenersResultData LowerStiffener
		{
			get
			{
				return this._lowerStiffener;
			}
			set
			{
				this._lowerStiffener = value;
			}
		}

		/// <summary>
		/// Null until assigned; no other member here is derived from it.
		/// </summary>
		public BoltResultData Bolts
		{
			get
			{
				return this._bolts;
			}
			set
			{
				this._bolts = value;
			}
		}

		/// <summary>
		/// Aw, Af, Asl and Asu are not built by the constructor, so each is null on a new instance.
		/// </summary>
		public ResultDouble Aw
		{
			get
			{
				return this._aw;
			}
			set
			{
				this._aw = value;
			}
		}

		public ResultDouble Af
		{
			get
			{
				return this._af;
			}
			set
			{
				this._af = value;
			}
		}

		public ResultDouble Asl
		{
			get
			{
				return this._asl;
			}
			set
			{
				this._asl = value;
			}
		}

		public ResultDouble Asu
		{
			get
			{
				return this._asu;
			}
			set
			{
				this._asu = value;
			}
		}

		/// <summary>
		/// Created in the constructor, unlike most other ResultDouble members. Assigning null here
		/// later removes that guarantee for readers.
		/// </summary>
		public ResultDouble SectionClassColumn
		{
			get
			{
				return this._sectionClassColumn;
			}
			set
			{
				this._sectionClassColumn = value;
			}
		}

		public ResultDouble SectionClassBeam
		{
			get
			{
				return this._sectionClassBeam;
			}
			set
			{
				this._sectionClassBeam = value;
			}
		}

		/// <summary>
		/// The ym values are plain storage and are null until set. Nothing in this class feeds them
		/// into any other member.
		/// </summary>
		public ResultDouble ym0
		{
			get
			{
				return this._ym0;
			}
			set
			{
				this._ym0 = value;
			}
		}

		public ResultDouble ym1
		{
			get
			{
				return this._ym1;
			}
			set
			{
				this._ym1 = value;
			}
		}

		public ResultDouble ym2
		{
			get
			{
				return this._ym2;
			}
			set
			{
				this._ym2 = value;
			}
		}

		public ResultDouble ym3
		{
			get
			{
				return this._ym3;
			}
			set
			{
				this._ym3 = value;
			}
		}

		public ResultDouble ym3ser
		{
			get
			{
				return this._ym3ser;
			}
			set
			{
				this._ym3ser = value;
			}
		}

		/// <summary>
		/// A string with no default value, so it is null until assigned.
		/// </summary>
		public string ForceName
		{
			get
			{
				return this._forceName;
			}
			set
			{
				this._forceName = value;
			}
		}

		/// <summary>
		/// NB, MB and VB, together with the NCU/MCU/VCU and NCL/MCL/VCL groups below, are null on
		/// construction. The ratio properties whose names combine these names (for example
		/// NbNtRdProportion) are stored separately and are not recomputed when these change.
		/// </summary>
		public ResultDouble NB
		{
			get
			{
				return this._nb;
			}
			set
			{
				this._nb = value;
			}
		}

		public ResultDouble MB
		{
			get
			{
				return this._mb;
			}
			set
			{
				this._mb = value;
			}
		}

		public ResultDouble VB
		{
			get
			{
				return this._vb;
			}
			set
			{
				this._vb = value;
			}
		}

		public ResultDouble NCU
		{
			get
			{
				return this._ncu;
			}
			set
			{
				this._ncu = value;
			}
		}

		public ResultDouble MCU
		{
			get
			{
				return this._mcu;
			}
			set
			{
				this._mcu = value;
			}
		}

		public ResultDouble VCU
		{
			get
			{
				return this._vcu;
			}
			set
			{
				this._vcu = value;
			}
		}

		public ResultDouble NCL
		{
			get
			{
				return this._ncl;
			}
			set
			{
				this._ncl = value;
			}
		}

		public ResultDouble MCL
		{
			get
			{
				return this._mcl;
			}
			set
			{
				this._mcl = value;
			}
		}

		public ResultDouble VCL
		{
			get
			{
				return this._vcl;
			}
			set
			{
				this._vcl = value;
			}
		}

		public ResultDouble Bw
		{
			get
			{
				return this._bw;
			}
			set
			{
				this._bw = value;
			}
		}

		/// <summary>
		/// Has its own field, separate from NtRdBeam and NtRdColumn. It starts as null, while those
		/// two are created in the constructor.
		/// </summary>
		public ResultDouble NtRd
		{
			get
			{
				return this._ntRd;
			}
			set
			{
				this._ntRd = value;
			}
		}

		public ResultDouble MbplRd
		{
			get
			{
				return this._mbplRd;
			}
			set
			{
				this._mbplRd = value;
			}
		}

		public ResultDouble VcRd
		{
			get
			{
				return this._vcRd;
			}
			set
			{
				this._vcRd = value;
			}
		}

		/// <summary>
		/// FtRd, FvRd, FbRd and FtRdExt are independent fields that all start as null.
		/// </summary>
		public ResultDouble FtRd
		{
			get
			{
				return this._ftRd;
			}
			set
			{
				this._ftRd = value;
			}
		}

		public ResultDouble FvRd
		{
			get
			{
				return this._fvRd;
			}
			set
			{
				this._fvRd = value;
			}
		}

		public ResultDouble FbRd
		{
			get
			{
				return this._fbRd;
			}
			set
			{
				this._fbRd = value;
			}
		}

		public ResultDouble FtRdExt
		{
			get
			{
				return this._ftRdExt;
			}
			set
			{
				this._ftRdExt = value;
			}
		}

		/// <summary>
		/// BpRd and BpRdCf, and likewise FbRd and FbRdCf, are separate fields, so setting one of a
		/// pair leaves the other unchanged.
		/// </summary>
		public ResultDouble BpRd
		{
			get
			{
				return this._bpRd;
			}
			set
			{
				this._bpRd = value;
			}
		}

		public ResultDouble BpRdCf
		{
			get
			{
				return this._bpRdCf;
			}
			set
			{
				this._bpRdCf = value;
			}
		}

		public ResultDouble FbRdCf
		{
			get
			{
				return this._fbRdCf;
			}
			set
			{
				this._fbRdCf = value;
			}
		}

		/// <summary>
		/// The underscore in the property names is not carried into the backing fields, which are
		/// _fsRdB and _fsRdC. Search by field name when tracing writes.
		/// </summary>
		public ResultDouble FsRd_b
		{
			get
			{
				return this._fsRdB;
			}
			set
			{
				this._fsRdB = value;
			}
		}

		public ResultDouble FsRd_c
		{
			get
			{
				return this._fsRdC;
			}
			set
			{
				this._fsRdC = value;
			}
		}

		/// <summary>
		/// The six flags default to false, and no setter reacts to a change. They carry no check
		/// against the related objects, such as Plate or the stiffener properties.
		/// </summary>
		public bool IsEndPlate
		{
			get
			{
				return this._isEndPlate;
			}
			set
			{
				this._isEndPlate = value;
			}
		}

		public bool IsUpperStiffener
		{
			get
			{
				return this._isUpperStiffener;
			}
			set
			{
				this._isUpperStiffener = value;
			}
		}

		public bool IsLowerStiffener
		{
			get
			{
				return this._isLowerStiffener;
			}
			set
			{
				this._isLowerStiffener = value;
			}
		}

		public bool IsUpperRib
		{
			get
			{
				return this._isUpperRib;
			}
			set
			{
				this._isUpperRib = value;
			}
		}

		public bool IsLowerRib
		{
			get
			{
				return this._isLowerRib;
			}
			set
			{
				this._isLowerRib = value;
			}
		}

		public bool IsDiagonalRib
		{
			get
			{
				return this._isDiagonalRib;
			}
			set
			{
				this._isDiagonalRib = value;
			}
		}

		/// <summary>
		/// Stores the caller's List reference itself, so later changes to that list are visible
		/// through this property. It is null until assigned, so iterating it on a fresh instance
		/// throws.
		/// </summary>
		public List<EffLengthRow> EffLengthRows
		{
			get
			{
				return this._effLengthRows;
			}
			set
			{
				this._effLengthRows = value;
			}
		}

		/// <summary>
		/// A second list of the same row type in its own field. Filling EffLengthRows leaves this
		/// one null.
		/// </summary>
		public List<EffLengthRow> EffLengthRowsColumn
		{
			get
			{
				return this._effLengthRowsColumn;
			}
			set
			{
				this._effLengthRowsColumn = value;
			}
		}

		/// <summary>
		/// Null until assigned, and shared by reference like the other lists.
		/// </summary>
		public List<TensionCapacityRow> TensionCapacityRows
		{
			get
			{
				return this._tensionCapacityRows;
			}
			set
			{
				this._tensionCapacityRows = value;
			}
		}

		/// <summary>
		/// VwcRd and Vwc are separate values. ColumnWebShearConditionProportion is stored on its
		/// own and is not computed from them here.
		/// </summary>
		public ResultDouble VwcRd
		{
			get
			{
				return this._vwcRd;
			}
			set
			{
				this._vwcRd = value;
			}
		}

		public ResultDouble Vwc
		{
			get
			{
				return this._vwc;
			}
			set
			{
				this._vwc = value;
			}
		}

		public ResultDouble ColumnWebShearConditionProportion
		{
			get
			{
				return this._columnWebShearConditionProportion;
			}
			set
			{
				this._columnWebShearConditionProportion = value;
			}
		}

		public ResultDouble ColumnWebCompConditionProportion
		{
			get
			{
				return this._columnWebCompConditionProportion;
			}
			set
			{
				this._columnWebCompConditionProportion = value;
			}
		}

		/// <summary>
		/// NjRd and TensionConditionProportion are independent fields that start as null.
		/// </summary>
		public ResultDouble NjRd
		{
			get
			{
				return this._njRd;
			}
			set
			{
				this._njRd = value;
			}
		}

		public ResultDouble TensionConditionProportion
		{
			get
			{
				return this._tensionConditionProportion;
			}
			set
			{
				this._tensionConditionProportion = value;
			}
		}

		/// <summary>
		/// Has its own field, distinct from NcRdBeam and NcRdColumn. Unlike those two, it is not
		/// created in the constructor.
		/// </summary>
		public ResultDouble NcRd
		{
			get
			{
				return this._ncRd;
			}
			set
			{
				this._ncRd = value;
			}
		}

		/// <summary>
		/// Backed by _fcwbRdLow. The property FcWbRdLow, which differs only in letter case, is
		/// backed by a different field (_fcWbRdLowValue). Writing one never changes the other.
		/// </summary>
		public ResultDouble FcwbRdlow
		{
			get
			{
				return this._fcwbRdLow;
			}
			set
			{
				this._fcwbRdLow = value;
			}
		}

		public ResultDouble FcwbRdup
		{
			get
			{
				return this._fcwbRdUp;
			}
			set
			{
				this._fcwbRdUp = value;
			}
		}

		/// <summary>
		/// FcwcRdlow and FcwcRdup are separate from the FcwcRd property and from the public fields
		/// FcwcRd1 and FcwcRd2. These are five distinct storage slots.
		/// </summary>
		public ResultDouble FcwcRdlow
		{
			get
			{
				return this._fcwcRdLow;
			}
			set
			{
				this._fcwcRdLow = value;
			}
		}

		public ResultDouble FcwcRdup
		{
			get
			{
				return this._fcwcRdUp;
			}
			set
			{
				this._fcwcRdUp = value;
			}
		}

		/// <summary>
		/// NcUpperRd and NcLowerRd are null until set, with no link to NcRd.
		/// </summary>
		public ResultDouble NcUpperRd
		{
			get
			{
				return this._ncUpperRd;
			}
			set
			{
				this._ncUpperRd = value;
			}
		}

		public ResultDouble NcLowerRd
		{
			get
			{
				return this._ncLowerRd;
			}
			set
			{
				this._ncLowerRd = value;
			}
		}

		/// <summary>
		/// The three upper and three lower numbered values each have their own field. No minimum or
		/// other combination of them is stored automatically.
		/// </summary>
		public ResultDouble FcWbRd1Up
		{
			get
			{
				return this._fcWbRd1Up;
			}
			set
			{
				this._fcWbRd1Up = value;
			}
		}

		public ResultDouble FcWbRd2Up
		{
			get
			{
				return this._fcWbRd2Up;
			}
			set
			{
				this._fcWbRd2Up = value;
			}
		}

		public ResultDouble FcWbRd3Up
		{
			get
			{
				return this._fcWbRd3Up;
			}
			set
			{
				this._fcWbRd3Up = value;
			}
		}

		/// <summary>
		/// Backed by _fcWbRdLowValue, not by _fcwbRdLow. Confusing it with FcwbRdlow reads a
		/// different value.
		/// </summary>
		public ResultDouble FcWbRdLow
		{
			get
			{
				return this._fcWbRdLowValue;
			}
			set
			{
				this._fcWbRdLowValue = value;
			}
		}

		public ResultDouble FcWbRd1Low
		{
			get
			{
				return this._fcWbRd1Low;
			}
			set
			{
				this._fcWbRd1Low = value;
			}
		}

		public ResultDouble FcWbRd2Low
		{
			get
			{
				return this._fcWbRd2Low;
			}
			set
			{
				this._fcWbRd2Low = value;
			}
		}

		public ResultDouble FcWbRd3Low
		{
			get
			{
				return this._fcWbRd3Low;
			}
			set
			{
				this._fcWbRd3Low = value;
			}
		}

		/// <summary>
		/// The upper, lower and overall compression ratios are three independent fields.
		/// CompressionConditionProportion is not derived from the other two.
		/// </summary>
		public ResultDouble CompressionUpperConditionProportion
		{
			get
			{
				return this._compressionUpperConditionProportion;
			}
			set
			{
				this._compressionUpperConditionProportion = value;
			}
		}

		public ResultDouble CompressionLowerConditionProportion
		{
			get
			{
				return this._compressionLowerConditionProportion;
			}
			set
			{
				this._compressionLowerConditionProportion = value;
			}
		}

		public ResultDouble CompressionConditionProportion
		{
			get
			{
				return this._compressionConditionProportion;
			}
			set
			{
				this._compressionConditionProportion = value;
			}
		}

		/// <summary>
		/// A list of bending rows, null until assigned and held by reference.
		/// </summary>
		public List<BendingCapacityRow> BendingCapacityRows
		{
			get
			{
				return this._bendingCapacityRows;
			}
			set
			{
				this._bendingCapacityRows = value;
			}
		}

		/// <summary>
		/// Lower-case name with a default of false. Its setter only stores the value.
		/// </summary>
		public bool isNextRow
		{
			get
			{
				return this._isNextRow;
			}
			set
			{
				this._isNextRow = value;
			}
		}

		/// <summary>
		/// Held by reference, like the other lists. Both this list and BendingCapacityRows can be
		/// set or left null independently.
		/// </summary>
		public List<TensionForcesInRow> TensionForcesInRows
		{
			get
			{
				return this._tensionForcesInRows;
			}
			set
			{
				this._tensionForcesInRows = value;
			}
		}

		/// <summary>
		/// MjRd and BendingConditionProportion are stored separately, and neither is computed here.
		/// </summary>
		public ResultDouble MjRd
		{
			get
			{
				return this._mjRd;
			}
			set
			{
				this._mjRd = value;
			}
		}

		public ResultDouble BendingConditionProportion
		{
			get
			{
				return this._bendingConditionProportion;
			}
			set
			{
				this._bendingConditionProportion = value;
			}
		}

		/// <summary>
		/// A single stored ratio, null on a new instance.
		/// </summary>
		public ResultDouble NMConditionProportion
		{
			get
			{
				return this._nmConditionProportion;
			}
			set
			{
				this._nmConditionProportion = value;
			}
		}

		public ResultDouble BLf
		{
			get
			{
				return this._bLf;
			}
			set
			{
				this._bLf = value;
			}
		}

		/// <summary>
		/// Null until assigned. VjRd and ShearConditionProportion below are not summed from it.
		/// </summary>
		public List<ShearCapacityOfRow> ShearCapacityOfRows
		{
			get
			{
				return this._shearCapacityOfRows;
			}
			set
			{
				this._shearCapacityOfRows = value;
			}
		}

		public ResultDouble VjRd
		{
			get
			{
				return this._vjRd;
			}
			set
			{
				this._vjRd = value;
			}
		}

		public ResultDouble ShearConditionProportion
		{
			get
			{
				return this._shearConditionProportion;
			}
			set
			{
				this._shearConditionProportion = value;
			}
		}

		/// <summary>
		/// The Sl values are separate fields that all start as null.
		/// </summary>
		public ResultDouble SlKs
		{
			get
			{
				return this._slKs;
			}
			set
			{
				this._slKs = value;
			}
		}

		/// <summary>
		/// The last character of this property name is not the Latin letter M. Code must use the
		/// exact same character to bind to it, even though its field is spelled _slMu.
		/// </summary>
		public ResultDouble SlΜ
		{
			get
			{
				return this._slMu;
			}
			set
			{
				this._slMu = value;
			}
		}

		public ResultDouble SlFpC
		{
			get
			{
				return this._slFpC;
			}
			set
			{
				this._slFpC = value;
			}
		}

		public ResultDouble SlVsRdSer
		{
			get
			{
				return this._slVsRdSer;
			}
			set
			{
				this._slVsRdSer = value;
			}
		}

		public ResultDouble SlNnetRd
		{
			get
			{
				return this._slNnetRd;
			}
			set
			{
				this._slNnetRd = value;
			}
		}

		/// <summary>
		/// Two slip ratios with separate fields. Setting SlipControlConditionProportion leaves
		/// SlipControlConditionProportionC unchanged.
		/// </summary>
		public ResultDouble SlipControlConditionProportion
		{
			get
			{
				return this._slipControlConditionProportion;
			}
			set
			{
				this._slipControlConditionProportion = value;
			}
		}

		public ResultDouble SlipControlConditionProportionC
		{
			get
			{
				return this._slipControlConditionProportionC;
			}
			set
			{
				this._slipControlConditionProportionC = value;
			}
		}

		/// <summary>
		/// Not assigned by the constructor, so it holds the default value of
		/// ConnectionShearCategory until a caller sets it.
		/// </summary>
		public ConnectionShearCategory ConCat
		{
			get
			{
				return this._conCat;
			}
			set
			{
				this._conCat = value;
			}
		}

		/// <summary>
		/// The W values are separate fields that all start as null.
		/// </summary>
		public ResultDouble WAw
		{
			get
			{
				return this._wAw;
			}
			set
			{
				this._wAw = value;
			}
		}

		public ResultDouble WAwy
		{
			get
			{
				return this._wAwy;
			}
			set
			{
				this._wAwy = value;
			}
		}

		public ResultDouble WIwy
		{
			get
			{
				return this._wIwy;
			}
			set
			{
				this._wIwy = value;
			}
		}

		public ResultDouble WTperp
		{
			get
			{
				return this._wTperp;
			}
			set
			{
				this._wTperp = value;
			}
		}

		public ResultDouble WTpar
		{
			get
			{
				return this._wTpar;
			}
			set
			{
				this._wTpar = value;
			}
		}

		public ResultDouble WVarSqrt
		{
			get
			{
				return this._wVarSqrt;
			}
			set
			{
				this._wVarSqrt = value;
			}
		}

		public ResultDouble WFuBwYm2
		{
			get
			{
				return this._wFuBwYm2;
			}
			set
			{
				this._wFuBwYm2 = value;
			}
		}

		public ResultDouble WFuYm2
		{
			get
			{
				return this._wFuYm2;
			}
			set
			{
				this._wFuYm2 = value;
			}
		}

		/// <summary>
		/// Two weld ratios stored independently. Nothing here picks the larger one.
		/// </summary>
		public ResultDouble WeldsConditionProportion1
		{
			get
			{
				return this._weldsConditionProportion1;
			}
			set
			{
				this._weldsConditionProportion1 = value;
			}
		}

		public ResultDouble WeldsConditionProportion2
		{
			get
			{
				return this._weldsConditionProportion2;
			}
			set
			{
				this._weldsConditionProportion2 = value;
			}
		}

		/// <summary>
		/// Not created by the constructor, so it is null until a caller assigns it.
		/// </summary>
		public RigidCoefficients RigidCoeffs
		{
			get
			{
				return this._rigidCoeffs;
			}
			set
			{
				this._rigidCoeffs = value;
			}
		}

		/// <summary>
		/// zeq, keq and mikro are stored without any link to Sjini or Sj.
		/// </summary>
		public ResultDouble zeq
		{
			get
			{
				return this._zeq;
			}
			set
			{
				this._zeq = value;
			}
		}

		public ResultDouble keq
		{
			get
			{
				return this._keq;
			}
			set
			{
				this._keq = value;
			}
		}

		public ResultDouble mikro
		{
			get
			{
				return this._mikro;
			}
			set
			{
				this._mikro = value;
			}
		}

		/// <summary>
		/// Sjini, Sj, Sjpinn and Sjrig are four separate fields. No comparison between them happens
		/// in this class.
		/// </summary>
		public ResultDouble Sjini
		{
			get
			{
				return this._sjini;
			}
			set
			{
				this._sjini = value;
			}
		}

		public ResultDouble Sj
		{
			get
			{
				return this._sj;
			}
			set
			{
				this._sj = value;
			}
		}

		public ResultDouble Sjpinn
		{
			get
			{
				return this._sjpinn;
			}
			set
			{
				this._sjpinn = value;
			}
		}

		public ResultDouble Sjrig
		{
			get
			{
				return this._sjrig;
			}
			set
			{
				this._sjrig = value;
			}
		}

		/// <summary>
		/// FcwcRd, FtwcRd, FcfbRd and FfcRd each start as null.
		/// </summary>
		public ResultDouble FcwcRd
		{
			get
			{
				return this._fcwcRd;
			}
			set
			{
				this._fcwcRd = value;
			}
		}

		public ResultDouble FtwcRd
		{
			get
			{
				return this._ftwcRd;
			}
			set
			{
				this._ftwcRd = value;
			}
		}

		public ResultDouble FcfbRd
		{
			get
			{
				return this._fcfbRd;
			}
			set
			{
				this._fcfbRd = value;
			}
		}

		public ResultDouble FfcRd
		{
			get
			{
				return this._ffcRd;
			}
			set
			{
				this._ffcRd = value;
			}
		}

		/// <summary>
		/// Stored as given. It is not set to the smallest of the values above.
		/// </summary>
		public ResultDouble FminRd
		{
			get
			{
				return this._fminRd;
			}
			set
			{
				this._fminRd = value;
			}
		}

		/// <summary>
		/// The twelve ratio properties from here to VclVcRdProportion are stored and never
		/// recomputed. Changing NB or NtRd does not update NbNtRdProportion.
		/// </summary>
		public ResultDouble NbNtRdProportion
		{
			get
			{
				return this._nbNtRdProportion;
			}
			set
			{
				this._nbNtRdProportion = value;
			}
		}

		public ResultDouble NbNcRdProportion
		{
			get
			{
				return this._nbNcRdProportion;
			}
			set
			{
				this._nbNcRdProportion = value;
			}
		}

		public ResultDouble MbMcRdProportion
		{
			get
			{
				return this._mbMcRdProportion;
			}
			set
			{
				this._mbMcRdProportion = value;
			}
		}

		public ResultDouble VbVcRdProportion
		{
			get
			{
				return this._vbVcRdProportion;
			}
			set
			{
				this._vbVcRdProportion = value;
			}
		}

		/// <summary>
		/// Ratios named after the NCU, MCU and VCU values; null until written.
		/// </summary>
		public ResultDouble NcuNtRdProportion
		{
			get
			{
				return this._ncuNtRdProportion;
			}
			set
			{
				this._ncuNtRdProportion = value;
			}
		}

		public ResultDouble NcuNcRdProportion
		{
			get
			{
				return this._ncuNcRdProportion;
			}
			set
			{
				this._ncuNcRdProportion = value;
			}
		}

		public ResultDouble McuMcRdProportion
		{
			get
			{
				return this._mcuMcRdProportion;
			}
			set
			{
				this._mcuMcRdProportion = value;
			}
		}

		public ResultDouble VcuVcRdProportion
		{
			get
			{
				return this._vcuVcRdProportion;
			}
			set
			{
				this._vcuVcRdProportion = value;
			}
		}

		/// <summary>
		/// Ratios named after the NCL, MCL and VCL values; null until written.
		/// </summary>
		public ResultDouble NclNtRdProportion
		{
			get
			{
				return this._nclNtRdProportion;
			}
			set
			{
				this._nclNtRdProportion = value;
			}
		}

		public ResultDouble NclNcRdProportion
		{
			get
			{
				return this._nclNcRdProportion;
			}
			set
			{
				this._nclNcRdProportion = value;
			}
		}

		public ResultDouble MclMcRdProportion
		{
			get
			{
				return this._mclMcRdProportion;
			}
			set
			{
				this._mclMcRdProportion = value;
			}
		}

		public ResultDouble VclVcRdProportion
		{
			get
			{
				return this._vclVcRdProportion;
			}
			set
			{
				this._vclVcRdProportion = value;
			}
		}

		/// <summary>
		/// A non-generic ArrayList, so its items come back as object and must be cast by the
		/// reader. It is not created by the constructor, so adding to it before assigning a list
		/// throws.
		/// </summary>
		public System.Collections.ArrayList colWarning
		{
			get
			{
				return this._colWarning;
			}
			set
			{
				this._colWarning = value;
			}
		}

		/// <summary>
		/// The four beam values from here to VcRdBeam are created in the constructor. They are
		/// separate from NtRd, NcRd and VcRd.
		/// </summary>
		public ResultDouble NtRdBeam
		{
			get
			{
				return this._ntRdBeam;
			}
			set
			{
				this._ntRdBeam = value;
			}
		}

		public ResultDouble NcRdBeam
		{
			get
			{
				return this._ncRdBeam;
			}
			set
			{
				this._ncRdBeam = value;
			}
		}

		public ResultDouble McRdBeam
		{
			get
			{
				return this._mcRdBeam;
			}
			set
			{
				this._mcRdBeam = value;
			}
		}

		public ResultDouble VcRdBeam
		{
			get
			{
				return this._vcRdBeam;
			}
			set
			{
				this._vcRdBeam = value;
			}
		}

		/// <summary>
		/// The four column values from here to VcRdColumn are also created in the constructor, each
		/// with its own field.
		/// </summary>
		public ResultDouble NtRdColumn
		{
			get
			{
				return this._ntRdColumn;
			}
			set
			{
				this._ntRdColumn = value;
			}
		}

		public ResultDouble NcRdColumn
		{
			get
			{
				return this._ncRdColumn;
			}
			set
			{
				this._ncRdColumn = value;
			}
		}

		public ResultDouble McRdColumn
		{
			get
			{
				return this._mcRdColumn;
			}
			set
			{
				this._mcRdColumn = value;
			}
		}

		public ResultDouble VcRdColumn
		{
			get
			{
				return this._vcRdColumn;
			}
			set
			{
				this._vcRdColumn = value;
			}
		}

		/// <summary>
		/// Avc and Ncwc are public fields rather than properties. They are never created in the
		/// constructor, so they are null until assigned.
		/// </summary>
		public ResultDouble Avc;

		public ResultDouble Ncwc;

		/// <summary>
		/// These are separate from the FcwcRd, FcwcRdlow and FcwcRdup properties, and nothing here
		/// combines them.
		/// </summary>
		public ResultDouble FcwcRd1;

		public ResultDouble FcwcRd2;

		/// <summary>
		/// Each private field below is read and written only by the property of matching name,
		/// except _fcWbRdLowValue, whose property is FcWbRdLow.
		/// </summary>
		private ProfileResultData _beam;

		private ProfileResultData _column;

		private PlateResultData _plate;

		private StiffenersResultData _upperStiffener;

		private StiffenersResultData _lowerStiffener;

		private BoltResultData _bolts;

		private ResultDouble _aw;

		private ResultDouble _af;

		private ResultDouble _asl;

		private ResultDouble _asu;

		private ResultDouble _sectionClassColumn;

		private ResultDouble _sectionClassBeam;

		private ResultDouble _ym0;

		private ResultDouble _ym1;

		private ResultDouble _ym2;

		private ResultDouble _ym3;

		private ResultDouble _ym3ser;

		private string _forceName;

		private ResultDouble _nb;

		private ResultDouble _mb;

		private ResultDouble _vb;

		private ResultDouble _ncu;

		private ResultDouble _mcu;

		private ResultDouble _vcu;

		private ResultDouble _ncl;

		private ResultDouble _mcl;

		private ResultDouble _vcl;

		private ResultDouble _bw;

		private ResultDouble _ntRd;

		private ResultDouble _mbplRd;

		private ResultDouble _vcRd;

		private ResultDouble _ftRd;

		private ResultDouble _fvRd;

		private ResultDouble _fbRd;

		private ResultDouble _ftRdExt;

		private ResultDouble _bpRd;

		private ResultDouble _bpRdCf;

		private ResultDouble _fbRdCf;

		private ResultDouble _fsRdB;

		private ResultDouble _fsRdC;

		private bool _isEndPlate;

		private bool _isUpperStiffener;

		private bool _isLowerStiffener;

		private bool _isUpperRib;

		private bool _isLowerRib;

		private bool _isDiagonalRib;

		private List<EffLengthRow> _effLengthRows;

		private List<EffLengthRow> _effLengthRowsColumn;

		private List<TensionCapacityRow> _tensionCapacityRows;

		private ResultDouble _vwcRd;

		private ResultDouble _vwc;

		private ResultDouble _columnWebShearConditionProportion;

		private ResultDouble _columnWebCompConditionProportion;

		private ResultDouble _njRd;

		private ResultDouble _tensionConditionProportion;

		private ResultDouble _ncRd;

		private ResultDouble _fcwbRdLow;

		private ResultDouble _fcwbRdUp;

		private ResultDouble _fcwcRdLow;

		private ResultDouble _fcwcRdUp;

		private ResultDouble _ncUpperRd;

		private ResultDouble _ncLowerRd;

		private ResultDouble _fcWbRd1Up;

		private ResultDouble _fcWbRd2Up;

		private ResultDouble _fcWbRd3Up;

		/// <summary>
		/// Paired with the FcWbRdLow property. The similar field _fcwbRdLow above belongs to
		/// FcwbRdlow.
		/// </summary>
		private ResultDouble _fcWbRdLowValue;

		private ResultDouble _fcWbRd1Low;

		private ResultDouble _fcWbRd2Low;

		private ResultDouble _fcWbRd3Low;

		private ResultDouble _compressionUpperConditionProportion;

		private ResultDouble _compressionLowerConditionProportion;

		private ResultDouble _compressionConditionProportion;

		private List<BendingCapacityRow> _bendingCapacityRows;

		private bool _isNextRow;

		private List<TensionForcesInRow> _tensionForcesInRows;

		private ResultDouble _mjRd;

		private ResultDouble _bendingConditionProportion;

		private ResultDouble _nmConditionProportion;

		private ResultDouble _bLf;

		private List<ShearCapacityOfRow> _shearCapacityOfRows;

		private ResultDouble _vjRd;

		private ResultDouble _shearConditionProportion;

		private ResultDouble _slKs;

		private ResultDouble _slMu;

		private ResultDouble _slFpC;

		private ResultDouble _slVsRdSer;

		private ResultDouble _slNnetRd;

		private ResultDouble _slipControlConditionProportion;

		private ResultDouble _slipControlConditionProportionC;

		private ConnectionShearCategory _conCat;

		private ResultDouble _wAw;

		private ResultDouble _wAwy;

		private ResultDouble _wIwy;

		private ResultDouble _wTperp;

		private ResultDouble _wTpar;

		private ResultDouble _wVarSqrt;

		private ResultDouble _wFuBwYm2;

		private ResultDouble _wFuYm2;

		private ResultDouble _weldsConditionProportion1;

		private ResultDouble _weldsConditionProportion2;

		private RigidCoefficients _rigidCoeffs;

		private ResultDouble _zeq;

		private ResultDouble _keq;

		private ResultDouble _mikro;

		private ResultDouble _sjini;

		private ResultDouble _sj;

		private ResultDouble _sjpinn;

		private ResultDouble _sjrig;

		private ResultDouble _fcwcRd;

		private ResultDouble _ftwcRd;

		private ResultDouble _fcfbRd;

		private ResultDouble _ffcRd;

		private ResultDouble _fminRd;

		private ResultDouble _nbNtRdProportion;

		private ResultDouble _nbNcRdProportion;

		private ResultDouble _mbMcRdProportion;

		private ResultDouble _vbVcRdProportion;

		private ResultDouble _ncuNtRdProportion;

		private ResultDouble _ncuNcRdProportion;

		private ResultDouble _mcuMcRdProportion;

		private ResultDouble _vcuVcRdProportion;

		private ResultDouble _nclNtRdProportion;

		private ResultDouble _nclNcRdProportion;

		private ResultDouble _mclMcRdProportion;

		private ResultDouble _vclVcRdProportion;

		/// <summary>
		/// The global:: prefix names the same ArrayList type used by the colWarning property.
		/// </summary>
		private global::System.Collections.ArrayList _colWarning;

		private ResultDouble _ntRdBeam;

		private ResultDouble _ncRdBeam;

		private ResultDouble _mcRdBeam;

		private ResultDouble _vcRdBeam;

		private ResultDouble _ntRdColumn;

		private ResultDouble _ncRdColumn;

		private ResultDouble _mcRdColumn;

		private ResultDouble _vcRdColumn;
	}
}
