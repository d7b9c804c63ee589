/*
 * Static accessors that let other code read and write result fields through untyped object
 * arguments. Each one casts its target or source to one concrete type (bending, tension, shear,
 * effective-length or stiffness rows, the stiffness coefficients, the main result object, the
 * stiffener web check or the welding result) and then touches one field or makes one call. Setters
 * cast the value to ResultDouble, and getters hand the field back typed as object. Apart from the
 * fields of the objects they are given, the accessors keep no state and need no order of calls. A
 * wrong runtime type throws InvalidCastException at the cast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EC3.Calc.CalcHelper;

using EC3.Data;

namespace EC3.Calc
{
    public partial class BCFCalc : BaseCalc
    {
        /// <summary>
        /// The value must already be a ResultDouble held as object. A boxed double is not
        /// converted: it fails the cast with InvalidCastException, because a cast from object never
        /// applies user-defined conversions. The same rule holds for every object-valued setter
        /// below.
        /// </summary>
        internal static void SetFt1fcRdT1(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1fcRdT1 = (ResultDouble)value;
        }
        internal static void SetFt1fcRdT2(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1fcRdT2 = (ResultDouble)value;
        }
        internal static void SetFt1fcRdT3(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1fcRdT3 = (ResultDouble)value;
        }
        /// <summary>
        /// Writes the Ft1ep fields of the same BendingCapacityRow that the Ft1fc setters above
        /// write, with T1 to T3 running in parallel to them.
        /// </summary>
        internal static void SetBendingFt1epRdT1(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1epRdT1 = (ResultDouble)value;
        }
        internal static void SetBendingFt1epRdT2(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1epRdT2 = (ResultDouble)value;
        }
        internal static void SetBendingFt1epRdT3(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1epRdT3 = (ResultDouble)value;
        }
        /// <summary>
        /// Ft1RdT and Ft1RdR are two separate fields on the row. Setting one leaves the other as it
        /// was.
        /// </summary>
        internal static void SetFt1RdT(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1RdT = (ResultDouble)value;
        }
        internal static void SetFt1RdR(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1RdR = (ResultDouble)value;
        }
        /// <summary>
        /// Returns the field typed as object, so a caller must cast it back to the field's own type
        /// before doing arithmetic with it.
        /// </summary>
        internal static object GetBendingFtwbRd(object source)
        {
            return ((BendingCapacityRow)source).FtwbRd;
        }
        internal static void SetFcFbRd(object target, object value)
        {
            ((BendingCapacityRow)target).FcFbRd = (ResultDouble)value;
        }
        internal static void SetBendingFt1Rd(object target, object value)
        {
            ((BendingCapacityRow)target).Ft1Rd = (ResultDouble)value;
        }
        /// <summary>
        /// Takes a bool rather than an object, so only the target is cast. That target is the main
        /// BCFResultData, not a row type.
        /// </summary>
        internal static void SetIsNextRow(object target, bool value)
        {
            ((BCFResultData)target).isNextRow = value;
        }
        /// <summary>
        /// The target here is a TensionForcesInRow, not a BendingCapacityRow, so passing a bending
        /// row throws InvalidCastException.
        /// </summary>
        internal static void SetFtjRd(object target, object value)
        {
            ((TensionForcesInRow)target).FtjRd = (ResultDouble)value;
        }
        /// <summary>
        /// FvnRd1 to FvnRd3 are three separate fields on one ShearCapacityOfRow, each written by
        /// its own setter.
        /// </summary>
        internal static void SetFvnRd1(object target, object value)
        {
            ((ShearCapacityOfRow)target).FvnRd1 = (ResultDouble)value;
        }
        internal static void SetFvnRd2(object target, object value)
        {
            ((ShearCapacityOfRow)target).FvnRd2 = (ResultDouble)value;
        }
        internal static void SetFvnRd3(object target, object value)
        {
            ((ShearCapacityOfRow)target).FvnRd3 = (ResultDouble)value;
        }
        /// <summary>
        /// Reads from an EffLengthRow. Like the other object-returning getters, it gives back the
        /// field typed as object.
        /// </summary>
        internal static object GetLEff1(object source)
        {
            return ((EffLengthRow)source).LEff1;
        }
        /// <summary>
        /// Converts in two steps: first a cast of the object to ResultDouble, then ResultDouble's
        /// explicit conversion to double. A boxed double passed in fails at the first step, so the
        /// source must be a ResultDouble.
        /// </summary>
        internal static double ResultToDouble(object source)
        {
            return (Double)(ResultDouble)source;
        }
        /// <summary>
        /// Writes k3 on a single RigidCoefficientsRow. This is a different field from the k3 on
        /// RigidCoefficients that SetK3 writes further down.
        /// </summary>
        internal static void SetRowK3(object target, object value)
        {
            ((RigidCoefficientsRow)target).k3 = (ResultDouble)value;
        }
        /// <summary>
        /// M and Mx are separate EffLengthRow fields, each returned as object by its own getter.
        /// </summary>
        internal static object GetEffLengthM(object source)
        {
            return ((EffLengthRow)source).M;
        }
        internal static void SetRowK4(object target, object value)
        {
            ((RigidCoefficientsRow)target).k4 = (ResultDouble)value;
        }
        internal static object GetEffLengthMx(object source)
        {
            return ((EffLengthRow)source).Mx;
        }
        internal static void SetRowK5(object target, object value)
        {
            ((RigidCoefficientsRow)target).k5 = (ResultDouble)value;
        }
        /// <summary>
        /// Reads back the row's k4, the value that SetRowK4 stores.
        /// </summary>
        internal static object GetRowK4(object source)
        {
            return ((RigidCoefficientsRow)source).k4;
        }
        internal static object GetRowK5(object source)
        {
            return ((RigidCoefficientsRow)source).k5;
        }
        /// <summary>
        /// k10 is read from the RigidCoefficients object, not from one of its rows.
        /// </summary>
        internal static object GetK10(object source)
        {
            return ((RigidCoefficients)source).k10;
        }
        /// <summary>
        /// keff, keff_h and keff_hh are three separate row fields. Each has its own setter and
        /// getter, and writing one does not touch the others.
        /// </summary>
        internal static void SetRowKeff(object target, object value)
        {
            ((RigidCoefficientsRow)target).keff = (ResultDouble)value;
        }
        internal static object GetRowKeff(object source)
        {
            return ((RigidCoefficientsRow)source).keff;
        }
        internal static void SetRowKeffH(object target, object value)
        {
            ((RigidCoefficientsRow)target).keff_h = (ResultDouble)value;
        }
        internal static void SetRowKeffHH(object target, object value)
        {
            ((RigidCoefficientsRow)target).keff_hh = (ResultDouble)value;
        }
        internal static object GetRowKeffH(object source)
        {
            return ((RigidCoefficientsRow)source).keff_h;
        }
        internal static object GetRowKeffHH(object source)
        {
            return ((RigidCoefficientsRow)source).keff_hh;
        }
        /// <summary>
        /// The source must be the List&lt;RigidCoefficientsRow&gt; itself, since an array or
        /// another list type fails the cast. An empty list gives 0.
        /// </summary>
        internal static int GetRowCount(object source)
        {
            return ((List<RigidCoefficientsRow>)source).Count;
        }
        /// <summary>
        /// zeq is stored on BCFResultData, not on a row.
        /// </summary>
        internal static void SetZeq(object target, object value)
        {
            ((BCFResultData)target).zeq = (ResultDouble)value;
        }
        internal static object GetZeq(object source)
        {
            return ((BCFResultData)source).zeq;
        }
        /// <summary>
        /// Stores the number k3. The separate bool k3Infinity, written by the next setter, is not
        /// changed here, so the two have to be set independently.
        /// </summary>
        internal static void SetK3(object target, object value)
        {
            ((RigidCoefficients)target).k3 = (ResultDouble)value;
        }
        /// <summary>
        /// Like SetIsNextRow, this takes a bool directly, and no ResultDouble cast is involved.
        /// </summary>
        internal static void SetK3Infinity(object target, bool value)
        {
            ((RigidCoefficients)target).k3Infinity = value;
        }
        internal static object GetK3(object source)
        {
            return ((RigidCoefficients)source).k3;
        }
        /// <summary>
        /// keq lives on BCFResultData. GetKeq further down reads it back as object.
        /// </summary>
        internal static void SetKeq(object target, object value)
        {
            ((BCFResultData)target).keq = (ResultDouble)value;
        }
        /// <summary>
        /// Material comes from the BraveRex.Data namespace, not EC3.Data. Young is returned boxed.
        /// </summary>
        internal static object GetYoung(object source)
        {
            return ((BraveRex.Data.Material)source).Young;
        }
        /// <summary>
        /// k1 and k2 are read from the RigidCoefficients object, next to the k3 and k10 getters
        /// above.
        /// </summary>
        internal static object GetK1(object source)
        {
            return ((RigidCoefficients)source).k1;
        }
        internal static object GetK2(object source)
        {
            return ((RigidCoefficients)source).k2;
        }
        internal static object GetKeq(object source)
        {
            return ((BCFResultData)source).keq;
        }
        /// <summary>
        /// Sjini has both a setter and a getter here, so it can be written and later read back
        /// through these accessors.
        /// </summary>
        internal static void SetSjini(object target, object value)
        {
            ((BCFResultData)target).Sjini = (ResultDouble)value;
        }
        internal static object GetSjini(object source)
        {
            return ((BCFResultData)source).Sjini;
        }
        /// <summary>
        /// mikro is only read in this file; none of these accessors writes it.
        /// </summary>
        internal static object GetMikro(object source)
        {
            return ((BCFResultData)source).mikro;
        }
        /// <summary>
        /// Sj, Sjpinn and Sjrig are three independent fields on BCFResultData, each written by its
        /// own setter.
        /// </summary>
        internal static void SetSj(object target, object value)
        {
            ((BCFResultData)target).Sj = (ResultDouble)value;
        }
        internal static void SetSjpinn(object target, object value)
        {
            ((BCFResultData)target).Sjpinn = (ResultDouble)value;
        }
        internal static void SetSjrig(object target, object value)
        {
            ((BCFResultData)target).Sjrig = (ResultDouble)value;
        }
        /// <summary>
        /// Vwc and VwcRd are written separately, and neither has a getter among these accessors.
        /// </summary>
        internal static void SetVwc(object target, object value)
        {
            ((BCFResultData)target).Vwc = (ResultDouble)value;
        }
        internal static void SetVwcRd(object target, object value)
        {
            ((BCFResultData)target).VwcRd = (ResultDouble)value;
        }
        /// <summary>
        /// The column web shear proportion has a matching getter just below.
        /// </summary>
        internal static void SetColumnWebShearConditionProportion(object target, object value)
        {
            ((BCFResultData)target).ColumnWebShearConditionProportion = (ResultDouble)value;
        }
        internal static object GetColumnWebShearConditionProportion(object source)
        {
            return ((BCFResultData)source).ColumnWebShearConditionProportion;
        }
        /// <summary>
        /// Wraps Math.Max. For example, Max(0.8, 1.2) returns 1.2, and a NaN in either argument
        /// gives NaN.
        /// </summary>
        internal static double Max(double first, double second)
        {
            return Math.Max(first, second);
        }
        /// <summary>
        /// The getter appears before its setter here. The order of these static methods has no
        /// effect on how they behave.
        /// </summary>
        internal static object GetColumnWebCompConditionProportion(object source)
        {
            return ((BCFResultData)source).ColumnWebCompConditionProportion;
        }
        internal static void SetColumnWebCompConditionProportion(object target, object value)
        {
            ((BCFResultData)target).ColumnWebCompConditionProportion = (ResultDouble)value;
        }
        /// <summary>
        /// The tension proportion can be both written and read through the pair of accessors that
        /// starts here.
        /// </summary>
        internal static void SetTensionConditionProportion(object target, object value)
        {
            ((BCFResultData)target).TensionConditionProportion = (ResultDouble)value;
        }
        internal static object GetTensionConditionProportion(object source)
        {
            return ((BCFResultData)source).TensionConditionProportion;
        }
        /// <summary>
        /// NcRd is only written here; none of these accessors reads it back.
        /// </summary>
        internal static void SetNcRd(object target, object value)
        {
            ((BCFResultData)target).NcRd = (ResultDouble)value;
        }
        internal static void SetCompressionConditionProportion(object target, object value)
        {
            ((BCFResultData)target).CompressionConditionProportion = (ResultDouble)value;
        }
        internal static object GetCompressionConditionProportion(object source)
        {
            return ((BCFResultData)source).CompressionConditionProportion;
        }
        /// <summary>
        /// Starts the lower-side group of compression resistances and proportions on BCFResultData.
        /// The names of these fields end in "low" or "Lower".
        /// </summary>
        internal static void SetFcwcRdlow(object target, object value)
        {
            ((BCFResultData)target).FcwcRdlow = (ResultDouble)value;
        }
        internal static void SetNcLowerRd(object target, object value)
        {
            ((BCFResultData)target).NcLowerRd = (ResultDouble)value;
        }
        /// <summary>
        /// Reads FcwbRdlow, a field whose name has "wb" in it, as object.
        /// </summary>
        internal static object GetFcwbRdlow(object source)
        {
            return ((BCFResultData)source).FcwbRdlow;
        }
        internal static object GetNcLowerRd(object source)
        {
            return ((BCFResultData)source).NcLowerRd;
        }
        /// <summary>
        /// The lower compression proportion has a matching getter just below.
        /// </summary>
        internal static void SetCompressionLowerConditionProportion(object target, object value)
        {
            ((BCFResultData)target).CompressionLowerConditionProportion = (ResultDouble)value;
        }
        internal static object GetCompressionLowerConditionProportion(object source)
        {
            return ((BCFResultData)source).CompressionLowerConditionProportion;
        }
        /// <summary>
        /// Calls GetLowerRd1 on the StiffenerWebCheck each time it is invoked and returns a plain
        /// double, not an object. Nothing is stored until a setter such as SetFcWbRd1Low is called
        /// with a ResultDouble.
        /// </summary>
        internal static double GetHelperValue1(object source)
        {
            return ((StiffenerWebCheck)source).GetLowerRd1();
        }
        internal static void SetFcWbRd1Low(object target, object value)
        {
            ((BCFResultData)target).FcWbRd1Low = (ResultDouble)value;
        }
        /// <summary>
        /// Forwards to GetLowerRd2. SetFcWbRd2Low, which follows, writes a ResultDouble into a
        /// separate field.
        /// </summary>
        internal static double GetHelperValue2(object source)
        {
            return ((StiffenerWebCheck)source).GetLowerRd2();
        }
        internal static void SetFcWbRd2Low(object target, object value)
        {
            ((BCFResultData)target).FcWbRd2Low = (ResultDouble)value;
        }
        /// <summary>
        /// Forwards to GetLowerRd3 on the same check object.
        /// </summary>
        internal static double GetHelperValue3(object source)
        {
            return ((StiffenerWebCheck)source).GetLowerRd3();
        }
        internal static void SetFcWbRd3Low(object target, object value)
        {
            ((BCFResultData)target).FcWbRd3Low = (ResultDouble)value;
        }
        /// <summary>
        /// GetHelperValue4 to 6 forward to GetLowerRd, GetLowerRatio and GetLowerEd, and each
        /// returns a double straight from the check object.
        /// </summary>
        internal static double GetHelperValue4(object source)
        {
            return ((StiffenerWebCheck)source).GetLowerRd();
        }
        internal static double GetHelperValue5(object source)
        {
            return ((StiffenerWebCheck)source).GetLowerRatio();
        }
        internal static double GetHelperValue6(object source)
        {
            return ((StiffenerWebCheck)source).GetLowerEd();
        }
        /// <summary>
        /// Starts the upper-side group. FcwbRdup and FcwcRdup are two different fields, each with
        /// its own setter.
        /// </summary>
        internal static void SetFcwbRdup(object target, object value)
        {
            ((BCFResultData)target).FcwbRdup = (ResultDouble)value;
        }
        internal static void SetFcwcRdup(object target, object value)
        {
            ((BCFResultData)target).FcwcRdup = (ResultDouble)value;
        }
        /// <summary>
        /// NcUpperRd has both a setter and, further down, a getter.
        /// </summary>
        internal static void SetNcUpperRd(object target, object value)
        {
            ((BCFResultData)target).NcUpperRd = (ResultDouble)value;
        }
        internal static object GetFcwbRdup(object source)
        {
            return ((BCFResultData)source).FcwbRdup;
        }
        internal static object GetNcUpperRd(object source)
        {
            return ((BCFResultData)source).NcUpperRd;
        }
        /// <summary>
        /// The upper compression proportion has a matching getter just below.
        /// </summary>
        internal static void SetCompressionUpperConditionProportion(object target, object value)
        {
            ((BCFResultData)target).CompressionUpperConditionProportion = (ResultDouble)value;
        }
        internal static object GetCompressionUpperConditionProportion(object source)
        {
            return ((BCFResultData)source).CompressionUpperConditionProportion;
        }
        /// <summary>
        /// FcWbRd2Up and FcWbRd3Up are written by the setters at this point and a few lines further
        /// down.
        /// </summary>
        internal static void SetFcWbRd2Up(object target, object value)
        {
            ((BCFResultData)target).FcWbRd2Up = (ResultDouble)value;
        }
        /// <summary>
        /// GetHelperValue7 to 9 forward to GetUpperRd2, GetUpperRd3 and GetUpperRd, and each
        /// returns a double directly.
        /// </summary>
        internal static double GetHelperValue7(object source)
        {
            return ((StiffenerWebCheck)source).GetUpperRd2();
        }
        internal static void SetFcWbRd3Up(object target, object value)
        {
            ((BCFResultData)target).FcWbRd3Up = (ResultDouble)value;
        }
        internal static double GetHelperValue8(object source)
        {
            return ((StiffenerWebCheck)source).GetUpperRd3();
        }
        internal static double GetHelperValue9(object source)
        {
            return ((StiffenerWebCheck)source).GetUpperRd();
        }
        /// <summary>
        /// MjRd is only written here.
        /// </summary>
        internal static void SetMjRd(object target, object value)
        {
            ((BCFResultData)target).MjRd = (ResultDouble)value;
        }
        /// <summary>
        /// The bending proportion has both a setter and a getter.
        /// </summary>
        internal static void SetBendingConditionProportion(object target, object value)
        {
            ((BCFResultData)target).BendingConditionProportion = (ResultDouble)value;
        }
        internal static object GetBendingConditionProportion(object source)
        {
            return ((BCFResultData)source).BendingConditionProportion;
        }
        /// <summary>
        /// The NM proportion follows the same set-and-get pattern as the other proportion fields.
        /// </summary>
        internal static void SetNMConditionProportion(object target, object value)
        {
            ((BCFResultData)target).NMConditionProportion = (ResultDouble)value;
        }
        internal static object GetNMConditionProportion(object source)
        {
            return ((BCFResultData)source).NMConditionProportion;
        }
        /// <summary>
        /// VjRd and the shear proportion below it are written only, and neither has a getter here.
        /// </summary>
        internal static void SetVjRd(object target, object value)
        {
            ((BCFResultData)target).VjRd = (ResultDouble)value;
        }
        internal static void SetShearConditionProportion(object target, object value)
        {
            ((BCFResultData)target).ShearConditionProportion = (ResultDouble)value;
        }
        /// <summary>
        /// BLf is stored on BCFResultData.
        /// </summary>
        internal static void SetBLf(object target, object value)
        {
            ((BCFResultData)target).BLf = (ResultDouble)value;
        }
        /// <summary>
        /// The Sl-prefixed setters each write one separate BCFResultData field.
        /// </summary>
        internal static void SetSlKs(object target, object value)
        {
            ((BCFResultData)target).SlKs = (ResultDouble)value;
        }
        /// <summary>
        /// The field name ends in a Greek capital Mu, not a Latin M. Typing "SlM" with a Latin M
        /// refers to a different identifier.
        /// </summary>
        internal static void SetSlMu(object target, object value)
        {
            ((BCFResultData)target).SlΜ = (ResultDouble)value;
        }
        /// <summary>
        /// SlFpC and SlVsRdSer are written independently of each other.
        /// </summary>
        internal static void SetSlFpC(object target, object value)
        {
            ((BCFResultData)target).SlFpC = (ResultDouble)value;
        }
        internal static void SetSlVsRdSer(object target, object value)
        {
            ((BCFResultData)target).SlVsRdSer = (ResultDouble)value;
        }
        /// <summary>
        /// The slip control proportion and its C variant are separate fields, each with its own
        /// setter and getter.
        /// </summary>
        internal static void SetSlipControlConditionProportion(object target, object value)
        {
            ((BCFResultData)target).SlipControlConditionProportion = (ResultDouble)value;
        }
        internal static object GetSlipControlConditionProportion(object source)
        {
            return ((BCFResultData)source).SlipControlConditionProportion;
        }
        /// <summary>
        /// SlNnetRd is only written here.
        /// </summary>
        internal static void SetSlNnetRd(object target, object value)
        {
            ((BCFResultData)target).SlNnetRd = (ResultDouble)value;
        }
        internal static void SetSlipControlConditionProportionC(object target, object value)
        {
            ((BCFResultData)target).SlipControlConditionProportionC = (ResultDouble)value;
        }
        internal static object GetSlipControlConditionProportionC(object source)
        {
            return ((BCFResultData)source).SlipControlConditionProportionC;
        }
        /// <summary>
        /// FsRd_b and FsRd_c are the fields with underscores in their names. The setter names drop
        /// the underscore.
        /// </summary>
        internal static void SetFsRdB(object target, object value)
        {
            ((BCFResultData)target).FsRd_b = (ResultDouble)value;
        }
        internal static void SetFsRdC(object target, object value)
        {
            ((BCFResultData)target).FsRd_c = (ResultDouble)value;
        }
        /// <summary>
        /// Calls getResultWelding on a CalcHelperBCF and returns the result as object. The welding
        /// getters below cast that object to ResultWelding, so the result must be of that type for
        /// them to work.
        /// </summary>
        internal static object GetResultWelding(object source)
        {
            return ((CalcHelperBCF)source).getResultWelding();
        }
        /// <summary>
        /// Returns Aw as a plain double rather than as an object.
        /// </summary>
        internal static double GetWeldingAw(object source)
        {
            return ((ResultWelding)source).Aw;
        }
        /// <summary>
        /// The conversion is delegated entirely to Units.ValueToSquareCenti, and the input double
        /// is returned in whatever form that method produces.
        /// </summary>
        internal static double ToSquareCenti(double value)
        {
            return BraveRex.Converters.Units.ValueToSquareCenti(value);
        }
        /// <summary>
        /// WAw takes a ResultDouble, so a double converted with ToSquareCenti must be wrapped as a
        /// ResultDouble before it is stored here.
        /// </summary>
        internal static void SetWAw(object target, object value)
        {
            ((BCFResultData)target).WAw = (ResultDouble)value;
        }
        /// <summary>
        /// Reads Awz from the welding result as a double.
        /// </summary>
        internal static double GetWeldingAwz(object source)
        {
            return ((ResultWelding)source).Awz;
        }
        /// <summary>
        /// WAwy is written only, and no getter for it appears here.
        /// </summary>
        internal static void SetWAwy(object target, object value)
        {
            ((BCFResultData)target).WAwy = (ResultDouble)value;
        }
        /// <summary>
        /// Iy is returned as a plain double.
        /// </summary>
        internal static double GetWeldingIy(object source)
        {
            return ((ResultWelding)source).Iy;
        }
        /// <summary>
        /// The conversion is delegated to Units.ValueToTetraCenti, just as ToSquareCenti delegates
        /// to ValueToSquareCenti.
        /// </summary>
        internal static double ToTetraCenti(double value)
        {
            return BraveRex.Converters.Units.ValueToTetraCenti(value);
        }
    }
}
