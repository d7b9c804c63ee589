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
        /// These accessors take and return object so the calculation steps can go through them
        /// without naming the record types. Each one casts its first argument to one concrete type.
        /// Any other type throws InvalidCastException. A null first argument throws
        /// NullReferenceException when the member is accessed.
        /// </summary>
        internal static void SetFt1fcRdT1(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1fcRdT1 = (ResultDouble)c;
        }
        internal static void SetFt1fcRdT2(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1fcRdT2 = (ResultDouble)c;
        }
        internal static void SetFt1fcRdT3(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1fcRdT3 = (ResultDouble)c;
        }
        internal static void SetBendingFt1epRdT1(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1epRdT1 = (ResultDouble)c;
        }
        internal static void SetBendingFt1epRdT2(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1epRdT2 = (ResultDouble)c;
        }
        internal static void SetBendingFt1epRdT3(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1epRdT3 = (ResultDouble)c;
        }
        internal static void SetFt1RdT(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1RdT = (ResultDouble)c;
        }
        internal static void SetFt1RdR(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1RdR = (ResultDouble)c;
        }
        internal static object GetBendingFtwbRd(object b)
        {
            return ((BendingCapacityRow)b).FtwbRd;
        }
        internal static void SetFcFbRd(object b, object c)
        {
            ((BendingCapacityRow)b).FcFbRd = (ResultDouble)c;
        }
        internal static void SetBendingFt1Rd(object b, object c)
        {
            ((BendingCapacityRow)b).Ft1Rd = (ResultDouble)c;
        }
        /// <summary>
        /// The flag goes on the joint result record, not on a row, so it is shared by all rows.
        /// </summary>
        internal static void SetIsNextRow(object b, bool value)
        {
            ((BCFResultData)b).isNextRow = value;
        }
        internal static void SetFtjRd(object b, object c)
        {
            ((TensionForcesInRow)b).FtjRd = (ResultDouble)c;
        }
        internal static void SetFvnRd1(object b, object c)
        {
            ((ShearCapacityOfRow)b).FvnRd1 = (ResultDouble)c;
        }
        internal static void SetFvnRd2(object b, object c)
        {
            ((ShearCapacityOfRow)b).FvnRd2 = (ResultDouble)c;
        }
        internal static void SetFvnRd3(object b, object c)
        {
            ((ShearCapacityOfRow)b).FvnRd3 = (ResultDouble)c;
        }
        internal static object GetLEff1(object b)
        {
            return ((EffLengthRow)b).LEff1;
        }
        /// <summary>
        /// The argument must be a ResultDouble instance. The object-to-ResultDouble cast is a
        /// reference cast only, and the conversion to Double is left to ResultDouble itself.
        /// </summary>
        internal static double ResultToDouble(object b)
        {
            return (Double)(ResultDouble)b;
        }
        internal static void SetRowK3(object b, object c)
        {
            ((RigidCoefficientsRow)b).k3 = (ResultDouble)c;
        }
        internal static object GetEffLengthM(object b)
        {
            return ((EffLengthRow)b).M;
        }
        internal static void SetRowK4(object b, object c)
        {
            ((RigidCoefficientsRow)b).k4 = (ResultDouble)c;
        }
        internal static object GetEffLengthMx(object b)
        {
            return ((EffLengthRow)b).Mx;
        }
        internal static void SetRowK5(object b, object c)
        {
            ((RigidCoefficientsRow)b).k5 = (ResultDouble)c;
        }
        internal static object GetRowK4(object b)
        {
            return ((RigidCoefficientsRow)b).k4;
        }
        internal static object GetRowK5(object b)
        {
            return ((RigidCoefficientsRow)b).k5;
        }
        /// <summary>
        /// k10 is read from the whole-joint RigidCoefficients, unlike the per-row k3, k4, k5 and
        /// keff accessors above.
        /// </summary>
        internal static object GetK10(object b)
        {
            return ((RigidCoefficients)b).k10;
        }
        /// <summary>
        /// keff, keff_h and keff_hh are three separate per-row fields. Writing one leaves the other
        /// two unchanged.
        /// </summary>
        internal static void SetRowKeff(object b, object c)
        {
            ((RigidCoefficientsRow)b).keff = (ResultDouble)c;
        }
        internal static object GetRowKeff(object b)
        {
            return ((RigidCoefficientsRow)b).keff;
        }
        internal static void SetRowKeffH(object b, object c)
        {
            ((RigidCoefficientsRow)b).keff_h = (ResultDouble)c;
        }
        internal static void SetRowKeffHH(object b, object c)
        {
            ((RigidCoefficientsRow)b).keff_hh = (ResultDouble)c;
        }
        internal static object GetRowKeffH(object b)
        {
            return ((RigidCoefficientsRow)b).keff_h;
        }
        internal static object GetRowKeffHH(object b)
        {
            return ((RigidCoefficientsRow)b).keff_hh;
        }
        /// <summary>
        /// The argument must be the List of RigidCoefficientsRow itself. Another list type, such as
        /// a list of a derived element type or an array, throws InvalidCastException. An empty list
        /// returns 0, and null throws.
        /// </summary>
        internal static int GetRowCount(object b)
        {
            return ((List<RigidCoefficientsRow>)b).Count;
        }
        internal static void SetZeq(object b, object c)
        {
            ((BCFResultData)b).zeq = (ResultDouble)c;
        }
        internal static object GetZeq(object b)
        {
            return ((BCFResultData)b).zeq;
        }
        /// <summary>
        /// The k3 value and the k3Infinity flag are written independently. Setting one never clears
        /// or updates the other, so callers keep them consistent.
        /// </summary>
        internal static void SetK3(object b, object c)
        {
            ((RigidCoefficients)b).k3 = (ResultDouble)c;
        }
        internal static void SetK3Infinity(object b, bool value)
        {
            ((RigidCoefficients)b).k3Infinity = value;
        }
        internal static object GetK3(object b)
        {
            return ((RigidCoefficients)b).k3;
        }
        internal static void SetKeq(object b, object c)
        {
            ((BCFResultData)b).keq = (ResultDouble)c;
        }
        /// <summary>
        /// Material comes from the BraveRex.Data namespace, not EC3.Data. Young is returned boxed.
        /// </summary>
        internal static object GetYoung(object b)
        {
            return ((BraveRex.Data.Material)b).Young;
        }
        internal static object GetK1(object b)
        {
            return ((RigidCoefficients)b).k1;
        }
        internal static object GetK2(object b)
        {
            return ((RigidCoefficients)b).k2;
        }
        internal static object GetKeq(object b)
        {
            return ((BCFResultData)b).keq;
        }
        internal static void SetSjini(object b, object c)
        {
            ((BCFResultData)b).Sjini = (ResultDouble)c;
        }
        internal static object GetSjini(object b)
        {
            return ((BCFResultData)b).Sjini;
        }
        internal static object GetMikro(object b)
        {
            return ((BCFResultData)b).mikro;
        }
        /// <summary>
        /// Sj, Sjpinn and Sjrig are separate fields on the result record. Each must be set on its
        /// own.
        /// </summary>
        internal static void SetSj(object b, object c)
        {
            ((BCFResultData)b).Sj = (ResultDouble)c;
        }
        internal static void SetSjpinn(object b, object c)
        {
            ((BCFResultData)b).Sjpinn = (ResultDouble)c;
        }
        internal static void SetSjrig(object b, object c)
        {
            ((BCFResultData)b).Sjrig = (ResultDouble)c;
        }
        internal static void SetVwc(object b, object c)
        {
            ((BCFResultData)b).Vwc = (ResultDouble)c;
        }
        internal static void SetVwcRd(object b, object c)
        {
            ((BCFResultData)b).VwcRd = (ResultDouble)c;
        }
        internal static void SetColumnWebShearConditionProportion(object b, object c)
        {
            ((BCFResultData)b).ColumnWebShearConditionProportion = (ResultDouble)c;
        }
        internal static object GetColumnWebShearConditionProportion(object b)
        {
            return ((BCFResultData)b).ColumnWebShearConditionProportion;
        }
        /// <summary>
        /// Same behaviour as Math.Max: if either input is NaN the result is NaN, so a NaN ratio is
        /// passed on, not dropped.
        /// </summary>
        internal static double Max(double b, double c)
        {
            return Math.Max(b, c);
        }
        /// <summary>
        /// The utilisation ratios are stored and read as ResultDouble objects. A getter returns
        /// null until the matching setter has run.
        /// </summary>
        internal static object GetColumnWebCompConditionProportion(object b)
        {
            return ((BCFResultData)b).ColumnWebCompConditionProportion;
        }
        internal static void SetColumnWebCompConditionProportion(object b, object c)
        {
            ((BCFResultData)b).ColumnWebCompConditionProportion = (ResultDouble)c;
        }
        internal static void SetTensionConditionProportion(object b, object c)
        {
            ((BCFResultData)b).TensionConditionProportion = (ResultDouble)c;
        }
        internal static object GetTensionConditionProportion(object b)
        {
            return ((BCFResultData)b).TensionConditionProportion;
        }
        internal static void SetNcRd(object b, object c)
        {
            ((BCFResultData)b).NcRd = (ResultDouble)c;
        }
        internal static void SetCompressionConditionProportion(object b, object c)
        {
            ((BCFResultData)b).CompressionConditionProportion = (ResultDouble)c;
        }
        internal static object GetCompressionConditionProportion(object b)
        {
            return ((BCFResultData)b).CompressionConditionProportion;
        }
        internal static void SetFcwcRdlow(object b, object c)
        {
            ((BCFResultData)b).FcwcRdlow = (ResultDouble)c;
        }
        internal static void SetNcLowerRd(object b, object c)
        {
            ((BCFResultData)b).NcLowerRd = (ResultDouble)c;
        }
        internal static object GetFcwbRdlow(object b)
        {
            return ((BCFResultData)b).FcwbRdlow;
        }
        internal static object GetNcLowerRd(object b)
        {
            return ((BCFResultData)b).NcLowerRd;
        }
        internal static void SetCompressionLowerConditionProportion(object b, object c)
        {
            ((BCFResultData)b).CompressionLowerConditionProportion = (ResultDouble)c;
        }
        internal static object GetCompressionLowerConditionProportion(object b)
        {
            return ((BCFResultData)b).CompressionLowerConditionProportion;
        }
        /// <summary>
        /// The result is returned as double straight from the method on the cast object. There is
        /// no ResultDouble wrapping, so it must be wrapped before it goes to a setter here.
        /// </summary>
        internal static double GetHelperValue1(object b)
        {
            return ((StiffenerWebCheck)b).GetLowerRd1();
        }
        /// <summary>
        /// The lower-side resistances FcWbRd1Low to FcWbRd3Low are three separate fields. There is
        /// no upper counterpart for index 1 among these helpers.
        /// </summary>
        internal static void SetFcWbRd1Low(object b, object c)
        {
            ((BCFResultData)b).FcWbRd1Low = (ResultDouble)c;
        }
        internal static double GetHelperValue2(object b)
        {
            return ((StiffenerWebCheck)b).GetLowerRd2();
        }
        internal static void SetFcWbRd2Low(object b, object c)
        {
            ((BCFResultData)b).FcWbRd2Low = (ResultDouble)c;
        }
        internal static double GetHelperValue3(object b)
        {
            return ((StiffenerWebCheck)b).GetLowerRd3();
        }
        internal static void SetFcWbRd3Low(object b, object c)
        {
            ((BCFResultData)b).FcWbRd3Low = (ResultDouble)c;
        }
        internal static double GetHelperValue4(object b)
        {
            return ((StiffenerWebCheck)b).GetLowerRd();
        }
        internal static double GetHelperValue5(object b)
        {
            return ((StiffenerWebCheck)b).GetLowerRatio();
        }
        internal static double GetHelperValue6(object b)
        {
            return ((StiffenerWebCheck)b).GetLowerEd();
        }
        /// <summary>
        /// The upper-side fields mirror the lower-side ones above. Keep each Up setter paired with
        /// its Low counterpart when adding fields.
        /// </summary>
        internal static void SetFcwbRdup(object b, object c)
        {
            ((BCFResultData)b).FcwbRdup = (ResultDouble)c;
        }
        internal static void SetFcwcRdup(object b, object c)
        {
            ((BCFResultData)b).FcwcRdup = (ResultDouble)c;
        }
        internal static void SetNcUpperRd(object b, object c)
        {
            ((BCFResultData)b).NcUpperRd = (ResultDouble)c;
        }
        internal static object GetFcwbRdup(object b)
        {
            return ((BCFResultData)b).FcwbRdup;
        }
        internal static object GetNcUpperRd(object b)
        {
            return ((BCFResultData)b).NcUpperRd;
        }
        internal static void SetCompressionUpperConditionProportion(object b, object c)
        {
            ((BCFResultData)b).CompressionUpperConditionProportion = (ResultDouble)c;
        }
        internal static object GetCompressionUpperConditionProportion(object b)
        {
            return ((BCFResultData)b).CompressionUpperConditionProportion;
        }
        internal static void SetFcWbRd2Up(object b, object c)
        {
            ((BCFResultData)b).FcWbRd2Up = (ResultDouble)c;
        }
        internal static double GetHelperValue7(object b)
        {
            return ((StiffenerWebCheck)b).GetUpperRd2();
        }
        internal static void SetFcWbRd3Up(object b, object c)
        {
            ((BCFResultData)b).FcWbRd3Up = (ResultDouble)c;
        }
        internal static double GetHelperValue8(object b)
        {
            return ((StiffenerWebCheck)b).GetUpperRd3();
        }
        internal static double GetHelperValue9(object b)
        {
            return ((StiffenerWebCheck)b).GetUpperRd();
        }
        internal static void SetMjRd(object b, object c)
        {
            ((BCFResultData)b).MjRd = (ResultDouble)c;
        }
        internal static void SetBendingConditionProportion(object b, object c)
        {
            ((BCFResultData)b).BendingConditionProportion = (ResultDouble)c;
        }
        internal static object GetBendingConditionProportion(object b)
        {
            return ((BCFResultData)b).BendingConditionProportion;
        }
        internal static void SetNMConditionProportion(object b, object c)
        {
            ((BCFResultData)b).NMConditionProportion = (ResultDouble)c;
        }
        internal static object GetNMConditionProportion(object b)
        {
            return ((BCFResultData)b).NMConditionProportion;
        }
        internal static void SetVjRd(object b, object c)
        {
            ((BCFResultData)b).VjRd = (ResultDouble)c;
        }
        internal static void SetShearConditionProportion(object b, object c)
        {
            ((BCFResultData)b).ShearConditionProportion = (ResultDouble)c;
        }
        internal static void SetBLf(object b, object c)
        {
            ((BCFResultData)b).BLf = (ResultDouble)c;
        }
        internal static void SetSlKs(object b, object c)
        {
            ((BCFResultData)b).SlKs = (ResultDouble)c;
        }
        /// <summary>
        /// The target field's name uses the Greek capital Mu, not the Latin M. Renaming by retyping
        /// the Latin letter would not compile.
        /// </summary>
        internal static void SetSlMu(object b, object c)
        {
            ((BCFResultData)b).SlΜ = (ResultDouble)c;
        }
        internal static void SetSlFpC(object b, object c)
        {
            ((BCFResultData)b).SlFpC = (ResultDouble)c;
        }
        internal static void SetSlVsRdSer(object b, object c)
        {
            ((BCFResultData)b).SlVsRdSer = (ResultDouble)c;
        }
        internal static void SetSlipControlConditionProportion(object b, object c)
        {
            ((BCFResultData)b).SlipControlConditionProportion = (ResultDouble)c;
        }
        internal static object GetSlipControlConditionProportion(object b)
        {
            return ((BCFResultData)b).SlipControlConditionProportion;
        }
        internal static void SetSlNnetRd(object b, object c)
        {
            ((BCFResultData)b).SlNnetRd = (ResultDouble)c;
        }
        internal static void SetSlipControlConditionProportionC(object b, object c)
        {
            ((BCFResultData)b).SlipControlConditionProportionC = (ResultDouble)c;
        }
        internal static object GetSlipControlConditionProportionC(object b)
        {
            return ((BCFResultData)b).SlipControlConditionProportionC;
        }
        internal static void SetFsRdB(object b, object c)
        {
            ((BCFResultData)b).FsRd_b = (ResultDouble)c;
        }
        internal static void SetFsRdC(object b, object c)
        {
            ((BCFResultData)b).FsRd_c = (ResultDouble)c;
        }
        /// <summary>
        /// Returns whatever getResultWelding gives back, boxed. GetWeldingAw, GetWeldingAwz and
        /// GetWeldingIy expect that object to be a ResultWelding.
        /// </summary>
        internal static object GetResultWelding(object b)
        {
            return ((CalcHelperBCF)b).getResultWelding();
        }
        /// <summary>
        /// Returns a raw double in the welding result's own units. Convert it with ToSquareCenti,
        /// then wrap it as a ResultDouble before passing it to SetWAw, because a boxed double would
        /// fail that cast.
        /// </summary>
        internal static double GetWeldingAw(object b)
        {
            return ((ResultWelding)b).Aw;
        }
        /// <summary>
        /// Area conversion only. Use ToTetraCenti for second moments such as Iy, since mixing the
        /// two gives values off by the wrong power of the unit factor.
        /// </summary>
        internal static double ToSquareCenti(double b)
        {
            return BraveRex.Converters.Units.ValueToSquareCenti(b);
        }
        internal static void SetWAw(object b, object c)
        {
            ((BCFResultData)b).WAw = (ResultDouble)c;
        }
        /// <summary>
        /// Awz is read here, but the matching setter writes the result field WAwy. Keep that
        /// pairing if the fields are renamed.
        /// </summary>
        internal static double GetWeldingAwz(object b)
        {
            return ((ResultWelding)b).Awz;
        }
        internal static void SetWAwy(object b, object c)
        {
            ((BCFResultData)b).WAwy = (ResultDouble)c;
        }
        internal static double GetWeldingIy(object b)
        {
            return ((ResultWelding)b).Iy;
        }
        internal static double ToTetraCenti(double b)
        {
            return BraveRex.Converters.Units.ValueToTetraCenti(b);
        }
    }
}
