using System;
using System.Collections.Generic;

namespace EC3.Reports
{
    public partial class RTubeEndplateReport
    {
        /// <summary>
        /// Every helper in this file carries NoInlining, so the JIT always keeps it as its own call
        /// frame and never folds its body into the caller. Each one takes loosely typed object
        /// arguments and does a single hard cast. A wrong runtime type therefore fails here with
        /// InvalidCastException, and a null instance fails on the member access with
        /// NullReferenceException. This setter stores the check ratio on the IssueData instance,
        /// and GetRTubeEndplateRatio further down reads the same property back, so the two must
        /// keep naming the same member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRTubeEndplateRatio(object b, double value)
            => ((EC3.Data.IssueData)b).RTubeEndplateRatio = value;
        /// <summary>
        /// The calc-note page is returned from the ReportFactory instance as object and is not
        /// otherwise typed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCalcNotePage(object b)
            => ((BraveRex.Reporting.ReportFactory)b).CalcNotePage;
        /// <summary>
        /// This sets the simple-report switch on one StringReplacer. Other replacer instances are
        /// not affected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsSimpleReport(object b, bool c)
            => ((BraveRex.Reporting.StringReplacer)b).IsSimpleReport = c;
        /// <summary>
        /// The name is cast to string, so null is passed through and any non-string throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReplacerName(object b, object c)
            => ((BraveRex.Reporting.StringReplacer)b).Name = (string)c;
        /// <summary>
        /// This overload takes the converter as an object and casts it to UnitsConverter. The
        /// overload further down takes an int instead. Overload choice follows the static type at
        /// the call site, so a boxed int passed as object lands here and throws on the
        /// UnitsConverter cast. Pass the int unboxed to reach the other overload. Both string
        /// arguments also go through plain casts, so null passes through unchanged and any
        /// non-string throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddReplacementString(object b, object c, object d, object e)
            => ((BraveRex.Reporting.StringReplacer)b).AddReplacementString((string)c, (string)d, (BraveRex.Reporting.UnitsConverter)e);
        /// <summary>
        /// The argument must be a byte array, and whatever ImageStore.PutImage returns is handed
        /// back unchanged as object. The result is typically then passed as a string to
        /// AddReplacementImage, which casts its arguments to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PutImage(object b)
            => BraveRex.Reporting.ImageStore.PutImage((byte[])b);
        /// <summary>
        /// Both the placeholder argument and the image argument are cast to string. Passing the raw
        /// byte array here instead of the PutImage result throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddReplacementImage(object b, object c, object d)
            => ((BraveRex.Reporting.StringReplacer)b).AddReplacementImage((string)c, (string)d);
        /// <summary>
        /// Profile1 and Profile2 read the two profile results of the joint. The ProfileResultData
        /// getters that follow expect one of these as their argument, not the whole result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProfile1(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).Profile1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionName(object b)
            => ((EC3.Data.ProfileResultData)b).SectionName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProfileMaterialName(object b)
            => ((EC3.Data.ProfileResultData)b).MaterialName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHb1(object b)
            => ((EC3.Data.ProfileResultData)b).Hb1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWb1(object b)
            => ((EC3.Data.ProfileResultData)b).Wb1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTwb1(object b)
            => ((EC3.Data.ProfileResultData)b).Twb1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTfb1(object b)
            => ((EC3.Data.ProfileResultData)b).Tfb1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAb(object b)
            => ((EC3.Data.ProfileResultData)b).Ab;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLby(object b)
            => ((EC3.Data.ProfileResultData)b).Lby;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFyb(object b)
            => ((EC3.Data.ProfileResultData)b).Fyb;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWyMin(object b)
            => ((EC3.Data.ProfileResultData)b).WyMin;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWplyMin(object b)
            => ((EC3.Data.ProfileResultData)b).WplyMin;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProfile2(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).Profile2;
        /// <summary>
        /// The plate material name is read from a PlateResultData instance. This is separate from
        /// GetProfileMaterialName, which needs a ProfileResultData. Passing the wrong result type
        /// to either one throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateMaterialName(object b)
            => ((EC3.Data.PlateResultData)b).MaterialName;
        /// <summary>
        /// The EndPlate object returned here is the argument that Hp, Bp, Tp, Fyp and the plate
        /// material getter expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEndPlate(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).EndPlate;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHp(object b)
            => ((EC3.Data.PlateResultData)b).Hp;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBp(object b)
            => ((EC3.Data.PlateResultData)b).Bp;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTp(object b)
            => ((EC3.Data.PlateResultData)b).Tp;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFyp(object b)
            => ((EC3.Data.PlateResultData)b).Fyp;
        /// <summary>
        /// The Bolts object returned here is the argument that the BoltResultData getters below
        /// expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBolts(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).Bolts;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltD(object b)
            => ((EC3.Data.BoltResultData)b).D;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltCl(object b)
            => ((EC3.Data.BoltResultData)b).Cl;
        /// <summary>
        /// Nh, Nv and N are returned as int rather than boxed. The caller can therefore use them
        /// directly in arithmetic or loop bounds without an unboxing cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBoltNh(object b)
            => ((EC3.Data.BoltResultData)b).Nh;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBoltNv(object b)
            => ((EC3.Data.BoltResultData)b).Nv;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBoltN(object b)
            => ((EC3.Data.BoltResultData)b).N;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltDu(object b)
            => ((EC3.Data.BoltResultData)b).Du;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltAbc(object b)
            => ((EC3.Data.BoltResultData)b).Abc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltW(object b)
            => ((EC3.Data.BoltResultData)b).W;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetA(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).A;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYm0(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).ym0;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYm1(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).ym1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYm2(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).ym2;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYm3(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).ym3;
        /// <summary>
        /// The isStiffFla, isStiffWeb and isStiffT flags are returned as bool so they can drive
        /// branches directly. They decide which stiffener values are read and which blocks are
        /// added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffFla(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).isStiffFla;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffWeb(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).isStiffWeb;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffMat(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).StiffMat;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffH(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).StiffH;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffH1(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).StiffH1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffL1(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).StiffL1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffES(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).StiffES;
        /// <summary>
        /// This is the named form of adding a dynamic block, and AddDynamicBlock below is the
        /// unnamed form. Both forward to StringReplacer.AddDynamicBlock and differ only in whether
        /// a name string is passed. The child argument must itself be a StringReplacer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddNamedDynamicBlock(object b, object c, object d)
            => ((BraveRex.Reporting.StringReplacer)b).AddDynamicBlock((string)c, (BraveRex.Reporting.StringReplacer)d);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffT(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).isStiffT;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffWebThick(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).StiffWebThick;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAsh(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).Ash;
        /// <summary>
        /// This is the unnamed form of adding a dynamic block. Only the child replacer is passed,
        /// and it must be a StringReplacer or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDynamicBlock(object b, object c)
            => ((BraveRex.Reporting.StringReplacer)b).AddDynamicBlock((BraveRex.Reporting.StringReplacer)c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetForceName(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).ForceName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetN(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).N;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetM(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).M;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetV(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).V;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtRd(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).FtRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFvRd(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).FvRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFbRd(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).FbRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtRdExt(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).FtRdExt;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBpRd(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).BpRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMcRd(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).McRd;
        /// <summary>
        /// SectionClass and SectionClassLow are returned as int so the caller can compare them
        /// directly. The other result values on this page are returned boxed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSectionClass(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).SectionClass;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMcRdLow(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).McRdLow;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSectionClassLow(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).SectionClassLow;
        /// <summary>
        /// The EffLengthRow getters read one row at a time. Their argument is an element of the row
        /// list, not the list that GetEffLengthRowCount takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthM(object b)
            => ((EC3.Data.EffLengthRow)b).M;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthMx(object b)
            => ((EC3.Data.EffLengthRow)b).Mx;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthE(object b)
            => ((EC3.Data.EffLengthRow)b).E;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthEx(object b)
            => ((EC3.Data.EffLengthRow)b).Ex;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthP(object b)
            => ((EC3.Data.EffLengthRow)b).P;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEffCp(object b)
            => ((EC3.Data.EffLengthRow)b).LEffCp;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEff1(object b)
            => ((EC3.Data.EffLengthRow)b).LEff1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEff2(object b)
            => ((EC3.Data.EffLengthRow)b).LEff2;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEffCpG(object b)
            => ((EC3.Data.EffLengthRow)b).LEffCpG;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEffNcG(object b)
            => ((EC3.Data.EffLengthRow)b).LEffNcG;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEff1G(object b)
            => ((EC3.Data.EffLengthRow)b).LEff1G;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEff2G(object b)
            => ((EC3.Data.EffLengthRow)b).LEff2G;
        /// <summary>
        /// The count helpers cast to the concrete List type with the exact element type. An array
        /// or any other IList implementation throws, even when it holds the same rows. An empty
        /// list returns 0, which lets the caller skip the loop over rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetEffLengthRowCount(object b)
            => ((List<EC3.Data.EffLengthRow>)b).Count;
        /// <summary>
        /// ConCase is returned as int so the caller can switch on it directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetConCase(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).ConCase;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEffNc(object b)
            => ((EC3.Data.EffLengthRow)b).LEffNc;
        /// <summary>
        /// The argument is first cast to ResultDouble and then converted to double through that
        /// type's explicit conversion. An object of any other type throws InvalidCastException
        /// before the conversion runs, even if it is a boxed double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(object b)
            => (double)(EC3.Data.ResultDouble)b;
        /// <summary>
        /// The TensionCapacityRow getters expect a single tension row. Their member names overlap
        /// with the BendingCapacityRow getters, but the two row types are not interchangeable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionMpl1fcRd(object b)
            => ((EC3.Data.TensionCapacityRow)b).Mpl1fcRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionMpl1epRd(object b)
            => ((EC3.Data.TensionCapacityRow)b).Mpl1epRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionMpl2epRd(object b)
            => ((EC3.Data.TensionCapacityRow)b).Mpl2epRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionFt1epRdT2(object b)
            => ((EC3.Data.TensionCapacityRow)b).Ft1epRdT2;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionFt1epRdT3(object b)
            => ((EC3.Data.TensionCapacityRow)b).Ft1epRdT3;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionMpl2fcRd(object b)
            => ((EC3.Data.TensionCapacityRow)b).Mpl2fcRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionFtwbRd(object b)
            => ((EC3.Data.TensionCapacityRow)b).FtwbRd;
        /// <summary>
        /// IsPresent is read from an FtwbRdValue instance. This is a different type from the FtwbRd
        /// members exposed by the row getters, so a row object passed here throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetFtwbRdIsPresent(object b)
            => ((EC3.Data.FtwbRdValue)b).IsPresent;
        /// <summary>
        /// Value and Num are read from a single GroupCapacityRow element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupCapacityValue(object b)
            => ((EC3.Data.GroupCapacityRow)b).Value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupCapacityNum(object b)
            => ((EC3.Data.GroupCapacityRow)b).Num;
        /// <summary>
        /// This count has the same rule: the argument must be exactly a List of GroupCapacityRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGroupCapacityRowCount(object b)
            => ((List<EC3.Data.GroupCapacityRow>)b).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionBpRd(object b)
            => ((EC3.Data.TensionCapacityRow)b).BpRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionFt1Rd(object b)
            => ((EC3.Data.TensionCapacityRow)b).Ft1Rd;
        /// <summary>
        /// This count has the same rule: the argument must be exactly a List of TensionCapacityRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTensionCapacityRowCount(object b)
            => ((List<EC3.Data.TensionCapacityRow>)b).Count;
        /// <summary>
        /// The plain and Low variants of NjRd, NcRd, McRd and the condition proportions are
        /// separate properties. Each has its own getter and they must not be swapped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNjRd(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).NjRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNjRdLow(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).NjRdLow;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionConditionProportion(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).TensionConditionProportion;
        /// <summary>
        /// Math.Round(double, int) rounds midpoints to even unless a MidpointRounding mode is
        /// given. For example, Round(2.5, 0) gives 2, Round(3.5, 0) gives 4, and Round(0.125, 2)
        /// gives 0.12 because 0.125 is exact in binary. Most decimal midpoints such as 0.135 are
        /// not exact in a double, so they may round either way. The digit count c must lie between
        /// 0 and 15, or Math.Round throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Round(double b, int c)
            => Math.Round(b, c);
        /// <summary>
        /// This returns the localised text used when a check passes. It takes no argument and reads
        /// no result data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConditionSatisfied()
            => EC3.Properties.Resources.ConditionSatisfied;
        /// <summary>
        /// This returns the localised text used when a check fails. It takes no argument and reads
        /// no result data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConditionNotSatisfied()
            => EC3.Properties.Resources.ConditionNotSatisfied;
        /// <summary>
        /// This is the int overload of AddReplacementString. It is chosen only when the last
        /// argument is statically an int. The int is handed straight to the replacer without being
        /// converted or range-checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddReplacementString(object b, object c, object d, int e)
            => ((BraveRex.Reporting.StringReplacer)b).AddReplacementString((string)c, (string)d, e);
        /// <summary>
        /// This reads back the ratio stored by SetRTubeEndplateRatio on the same IssueData
        /// property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetRTubeEndplateRatio(object b)
            => ((EC3.Data.IssueData)b).RTubeEndplateRatio;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionConditionProportionLow(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).TensionConditionProportionLow;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNcRd(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).NcRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNcRdLow(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).NcRdLow;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompressionConditionProportion(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).CompressionConditionProportion;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompressionConditionProportionLow(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).CompressionConditionProportionLow;
        /// <summary>
        /// The BendingCapacityRow getters expect a single bending row. Passing a tension row throws
        /// InvalidCastException despite the shared member names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingMpl1epRd(object b)
            => ((EC3.Data.BendingCapacityRow)b).Mpl1epRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1epRdT1(object b)
            => ((EC3.Data.BendingCapacityRow)b).Ft1epRdT1;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1epRdT2(object b)
            => ((EC3.Data.BendingCapacityRow)b).Ft1epRdT2;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1epRdT3(object b)
            => ((EC3.Data.BendingCapacityRow)b).Ft1epRdT3;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingMpl2epRd(object b)
            => ((EC3.Data.BendingCapacityRow)b).Mpl2epRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFtwbRd(object b)
            => ((EC3.Data.BendingCapacityRow)b).FtwbRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingBpRd(object b)
            => ((EC3.Data.BendingCapacityRow)b).BpRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFcFbRd(object b)
            => ((EC3.Data.BendingCapacityRow)b).FcFbRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1Rd(object b)
            => ((EC3.Data.BendingCapacityRow)b).Ft1Rd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1RdT(object b)
            => ((EC3.Data.BendingCapacityRow)b).Ft1RdT;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1RdR(object b)
            => ((EC3.Data.BendingCapacityRow)b).Ft1RdR;
        /// <summary>
        /// This count has the same rule: the argument must be exactly a List of BendingCapacityRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBendingCapacityRowCount(object b)
            => ((List<EC3.Data.BendingCapacityRow>)b).Count;
        /// <summary>
        /// isNextRow is returned as bool. GetNotNextRow supplies the resource text for the false
        /// case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsNextRow(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).isNextRow;
        /// <summary>
        /// The text comes from the generated resource class, so it follows that class's Culture
        /// setting or the current UI culture. The same lookup applies to ConditionSatisfied and
        /// ConditionNotSatisfied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNotNextRow()
            => EC3.Properties.Resources.NotNextRow;
        /// <summary>
        /// Hj and FtjRd are read from a single TensionForcesInRow element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowHj(object b)
            => ((EC3.Data.TensionForcesInRow)b).Hj;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowFtjRd(object b)
            => ((EC3.Data.TensionForcesInRow)b).FtjRd;
        /// <summary>
        /// This count has the same rule: the argument must be exactly a List of TensionForcesInRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTensionForcesRowCount(object b)
            => ((List<EC3.Data.TensionForcesInRow>)b).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMjRd(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).MjRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingConditionProportion(object b)
            => ((EC3.Data.RTubeEndplateResultData)b).BendingConditionProportion;
    }
}
