using System;
using System.Collections;
using System.Runtime.CompilerServices;
using EC3.Calc;
using EC3.Data;

namespace EC3.Calc;

internal partial class RTubeEndplateCalc : BaseCalc
{
    /// <summary>
    /// Every accessor here takes and returns plain objects and casts on entry. Passing the wrong
    /// record type throws InvalidCastException at the call, not later. NoInlining keeps each
    /// accessor as its own call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ehw(object b) => ((CalcHelper.ResultWelding)b).Tparz;

    /// <summary>
    /// Stores a weld result. A null value is stored as null, and the cast throws if the value is
    /// not a ResultDouble.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elj(object b, object c) => ((RTubeEndplateResultData)b).WTpar = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ehx(object b) => ((CalcHelper.ResultWelding)b).Bw;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elk(object b, object c) => ((RTubeEndplateResultData)b).Bw = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ell(object b, object c) => ((RTubeEndplateResultData)b).WVarSqrt = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elm(object b, object c) => ((RTubeEndplateResultData)b).WFuBwYm2 = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void eln(object b, object c) => ((RTubeEndplateResultData)b).WFuYm2 = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elo(object b, object c) => ((RTubeEndplateResultData)b).WeldsConditionProportion1 = (ResultDouble)c;

    /// <summary>
    /// Returns the stored proportion, typed as object. It is null if the matching setter has not
    /// run yet, so it must be read after that setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ehy(object b) => ((RTubeEndplateResultData)b).WeldsConditionProportion1;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ehz(object b) => ((CalcHelper.ResultWelding)b).Aw;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elp(object b, object c) => ((RTubeEndplateResultData)b).WAwLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elq(object b, object c) => ((RTubeEndplateResultData)b).WAwyLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elr(object b, object c) => ((RTubeEndplateResultData)b).WIwyLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double eia(object b) => ((CalcHelper.ResultWelding)b).Tperpz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void els(object b, object c) => ((RTubeEndplateResultData)b).WTperpLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elt(object b, object c) => ((RTubeEndplateResultData)b).WTparLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elu(object b, object c) => ((RTubeEndplateResultData)b).WVarSqrtLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elv(object b, object c) => ((RTubeEndplateResultData)b).WFuBwYm2Low = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elw(object b, object c) => ((RTubeEndplateResultData)b).WFuYm2Low = (ResultDouble)c;

    /// <summary>
    /// The lower-side weld results are stored in their own fields, separate from the main ones.
    /// Writing one side never overwrites the other.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elx(object b, object c) => ((RTubeEndplateResultData)b).WeldsConditionProportion1Low = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ely(object b, object c) => ((RTubeEndplateResultData)b).WeldsConditionProportion2Low = (ResultDouble)c;

    /// <summary>
    /// Reads back the lower-side proportions after they are set. The two proportions are kept and
    /// read separately, not combined.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eib(object b) => ((RTubeEndplateResultData)b).WeldsConditionProportion1Low;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eic(object b) => ((RTubeEndplateResultData)b).WeldsConditionProportion2Low;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double eid(object b) => ((CalcHelper.ResultWelding)b).Averz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void elz(object b, object c) => ((RTubeEndplateResultData)b).WAver = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double eie(object b) => ((CalcHelper.ResultWelding)b).Nfz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ema(object b, object c) => ((RTubeEndplateResultData)b).WNf = (ResultDouble)c;

    /// <summary>
    /// These weld values belong to the column-stiffener welds. They have their own fields and
    /// proportions, apart from the plate welds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double eif(object b) => ((CalcHelper.ResultWelding)b).TperpColStifz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emb(object b, object c) => ((RTubeEndplateResultData)b).WTperpColStif = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emc(object b, object c) => ((RTubeEndplateResultData)b).WTparColStif = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emd(object b, object c) => ((RTubeEndplateResultData)b).WVarSqrtColStif = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void eme(object b, object c) => ((RTubeEndplateResultData)b).WeldsConditionProportionColStif1 = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emf(object b, object c) => ((RTubeEndplateResultData)b).WeldsConditionProportionColStif2 = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eig(object b) => ((RTubeEndplateResultData)b).WeldsConditionProportionColStif1;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eih(object b) => ((RTubeEndplateResultData)b).WeldsConditionProportionColStif2;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emg(object b, object c) => ((RTubeEndplateResultData)b).WAverLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emh(object b, object c) => ((RTubeEndplateResultData)b).WNfLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emi(object b, object c) => ((RTubeEndplateResultData)b).WTperpColStifLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double eii(object b) => ((CalcHelper.ResultWelding)b).TparColStifz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emj(object b, object c) => ((RTubeEndplateResultData)b).WTparColStifLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emk(object b, object c) => ((RTubeEndplateResultData)b).WVarSqrtColStifLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void eml(object b, object c) => ((RTubeEndplateResultData)b).WeldsConditionProportionColStif1Low = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emm(object b, object c) => ((RTubeEndplateResultData)b).WeldsConditionProportionColStif2Low = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eij(object b) => ((RTubeEndplateResultData)b).WeldsConditionProportionColStif1Low;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eik(object b) => ((RTubeEndplateResultData)b).WeldsConditionProportionColStif2Low;

    /// <summary>
    /// Design resistances for compression, tension, bending and shear go into the main fields. The
    /// lower-side values follow in separate fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emn(object b, object c) => ((RTubeEndplateResultData)b).NcRd = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emo(object b, object c) => ((RTubeEndplateResultData)b).NtRd = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emp(object b, object c) => ((RTubeEndplateResultData)b).McRd = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emq(object b, object c) => ((RTubeEndplateResultData)b).VcRd = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emr(object b, object c) => ((RTubeEndplateResultData)b).NcRdLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ems(object b, object c) => ((RTubeEndplateResultData)b).NtRdLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emt(object b, object c) => ((RTubeEndplateResultData)b).McRdLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emu(object b, object c) => ((RTubeEndplateResultData)b).VcRdLow = (ResultDouble)c;

    /// <summary>
    /// Stores the utilisation ratios of the action to its resistance. A value above one means the
    /// check fails. For example, 150 divided by 200 gives 0.75.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emv(object b, object c) => ((RTubeEndplateResultData)b).NNcRdProportion = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emw(object b, object c) => ((RTubeEndplateResultData)b).NNtRdProportion = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emx(object b, object c) => ((RTubeEndplateResultData)b).MMcRdProportion = (ResultDouble)c;

    /// <summary>
    /// Returns a stored ratio untyped. It is null until its setter has run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eil(object b) => ((RTubeEndplateResultData)b).NNtRdProportion;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eim(object b) => ((RTubeEndplateResultData)b).MMcRdProportion;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emy(object b, object c) => ((RTubeEndplateResultData)b).NNcRdProportionLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void emz(object b, object c) => ((RTubeEndplateResultData)b).NNtRdProportionLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ena(object b, object c) => ((RTubeEndplateResultData)b).MMcRdProportionLow = (ResultDouble)c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ein(object b) => ((RTubeEndplateResultData)b).NNcRdProportionLow;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eio(object b) => ((RTubeEndplateResultData)b).NNtRdProportionLow;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eip(object b) => ((RTubeEndplateResultData)b).MMcRdProportionLow;

    /// <summary>
    /// Reads the ratio limit from the issue data as a plain double. It is compared against the
    /// proportion results above, so it must use the same scale as they do.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double eiq(object b) => ((IssueData)b).RTubeEndplateRatio;

    /// <summary>
    /// Replaces the whole warning list rather than merging into it. Warnings added to the previous
    /// list are no longer reachable through the result record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void enb(object b, object c) => ((RTubeEndplateResultData)b).colWarning = (ArrayList)c;

    /// <summary>
    /// Returns the joint's warning list as an untyped object. Callers cast it back to ArrayList
    /// before adding to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eir(object b) => ((RTubeEndplateResultData)b).colWarning;

    /// <summary>
    /// Loads the bolt interference message from the resources. The text follows the current UI
    /// culture.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() => EC3.Properties.Resources.BoltsInterfereBeam;

    /// <summary>
    /// Appends to the warning list and returns the new item's index. Duplicates are kept, so adding
    /// the same warning twice lists it twice. A null list throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int enc(object b, object c) => ((ArrayList)b).Add(c);

    /// <summary>
    /// Loads the header used before the min/max condition detail lines.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object enu() => EC3.Properties.Resources.All_TheConditionMaxMin;

    /// <summary>
    /// Supplies the platform line break. Check messages are built by joining a resource header,
    /// this separator and a formatted detail line, so the separator depends on the OS.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object env() => Environment.NewLine;

    /// <summary>
    /// Joins two strings. A null operand counts as empty, so a missing resource adds nothing rather
    /// than throwing. Both arguments must be strings or null, or the cast fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object end(object b, object c) => (((string)b) + ((string)c));

    /// <summary>
    /// Loads the resource labels and templates for the edge distance, pitch, weld throat and plate
    /// thickness limits. They are combined with the formatting helpers below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object enw() => EC3.Properties.Resources.All_DistEMax;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object enx() => EC3.Properties.Resources.All_du;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eny() => EC3.Properties.Resources.All_DistEMin;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object enz() => EC3.Properties.Resources.All_dl;

    /// <summary>
    /// Formats a template with an argument array. The second argument must be an object array; any
    /// other type throws InvalidCastException before formatting starts. The array length must cover
    /// every placeholder index used in the template.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ene(object b, object c) => string.Format((string)b, ((object[])c));

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eoa() => EC3.Properties.Resources.All_ds;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eob() => EC3.Properties.Resources.All_DistPMax;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eoc() => EC3.Properties.Resources.All_w1;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eod() => EC3.Properties.Resources.All_DistPMin;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eoe() => EC3.Properties.Resources.All_abc;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eof() => EC3.Properties.Resources.All_WeldThickMin;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eog() => EC3.Properties.Resources.All_af;

    /// <summary>
    /// Formats a resource template with exactly three arguments. A template that refers to a fourth
    /// placeholder throws FormatException, so the resource text and the argument count must change
    /// together.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(
        object b,
        object c,
        object d,
        object e) =>
        string.Format((string)b, c, d, e);

    /// <summary>
    /// Reads the stiffener flag from the input data, not from the result record. The
    /// column-stiffener weld results depend on this input.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool eis(object b) => ((RTubeEndplateData)b).IsStiffenersPresent;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eoh() => EC3.Properties.Resources.ColBase_asv;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eoi() => EC3.Properties.Resources.ColBase_ash;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eoj() => EC3.Properties.Resources.All_PlateThickMin;

    /// <summary>
    /// Reads the shear value and its resistance as untyped objects for the shear check message.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eit(object b) => ((RTubeEndplateResultData)b).V;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object eiu(object b) => ((RTubeEndplateResultData)b).VjRd;

    /// <summary>
    /// Always returns true.
    /// </summary>
    internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() => true;

    /// <summary>
    /// Always returns false.
    /// </summary>
    internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() => false;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void eok() =>
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
}
