using System;
using System.Collections.Generic;

namespace EC3.Reports
{
    public partial class RTubeEndplateReport
    {
        /// <summary>
        /// Writes a double onto the IssueData passed in, mutating that instance in place;
        /// GetRTubeEndplateRatio reads the same property. A non-IssueData argument throws
        /// InvalidCastException before anything is assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRTubeEndplateRatio(object issue, double value)
            => ((EC3.Data.IssueData)issue).RTubeEndplateRatio = value;
        /// <summary>
        /// Reads CalcNotePage from a ReportFactory. The result is typed object, so a caller that
        /// needs the concrete page type has to cast it again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCalcNotePage(object factory)
            => ((BraveRex.Reporting.ReportFactory)factory).CalcNotePage;
        /// <summary>
        /// Sets a flag on the StringReplacer in place. Because the parameter is typed bool, no
        /// boxing happens here, unlike the object-typed name and value arguments elsewhere in this
        /// file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsSimpleReport(object replacer, bool value)
            => ((BraveRex.Reporting.StringReplacer)replacer).IsSimpleReport = value;
        /// <summary>
        /// The name is cast to string, so a null name passes through as null. A non-string such as
        /// a boxed number throws InvalidCastException instead of being formatted as text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReplacerName(object replacer, object name)
            => ((BraveRex.Reporting.StringReplacer)replacer).Name = (string)name;
        /// <summary>
        /// This overload and the one that takes an int color share a name. A fourth argument whose
        /// static type is int binds to the color overload. Anything typed object binds here and
        /// must really be a UnitsConverter, so a boxed int passed as object lands here and fails
        /// its cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddReplacementString(object replacer, object name, object value, object converter)
            => ((BraveRex.Reporting.StringReplacer)replacer).AddReplacementString((string)name, (string)value, (BraveRex.Reporting.UnitsConverter)converter);
        /// <summary>
        /// The only cast is to byte[], so any non-array argument throws InvalidCastException.
        /// Whatever ImageStore.PutImage returns comes back typed object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PutImage(object image)
            => BraveRex.Reporting.ImageStore.PutImage((byte[])image);
        /// <summary>
        /// Both name and value are cast to string. Passing raw image bytes as the value throws
        /// InvalidCastException, because only a string is accepted here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddReplacementImage(object replacer, object name, object value)
            => ((BraveRex.Reporting.StringReplacer)replacer).AddReplacementImage((string)name, (string)value);
        /// <summary>
        /// Takes the top-level RTubeEndplateResultData. The profile it returns is the kind of
        /// object the getters from GetSectionName through GetWplyMin expect, since those cast to
        /// ProfileResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProfile1(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).Profile1;
        /// <summary>
        /// Every profile getter from here through GetWplyMin casts its argument to
        /// ProfileResultData. Passing the top-level result instead of a profile throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionName(object profile)
            => ((EC3.Data.ProfileResultData)profile).SectionName;
        /// <summary>
        /// Reads MaterialName from a ProfileResultData. GetPlateMaterialName reads a member of the
        /// same name from PlateResultData, so passing the wrong kind of object to either one
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProfileMaterialName(object profile)
            => ((EC3.Data.ProfileResultData)profile).MaterialName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHb1(object profile)
            => ((EC3.Data.ProfileResultData)profile).Hb1;
        /// <summary>
        /// Profile dimension getter; same cast and boxing behaviour as GetHb1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWb1(object profile)
            => ((EC3.Data.ProfileResultData)profile).Wb1;
        /// <summary>
        /// Profile thickness getter; same cast and boxing behaviour as GetHb1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTwb1(object profile)
            => ((EC3.Data.ProfileResultData)profile).Twb1;
        /// <summary>
        /// Profile thickness getter; same cast and boxing behaviour as GetHb1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTfb1(object profile)
            => ((EC3.Data.ProfileResultData)profile).Tfb1;
        /// <summary>
        /// Reads Ab from the profile; the result is returned untyped as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAb(object profile)
            => ((EC3.Data.ProfileResultData)profile).Ab;
        /// <summary>
        /// Reads Lby from the profile; the result is returned untyped as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLby(object profile)
            => ((EC3.Data.ProfileResultData)profile).Lby;
        /// <summary>
        /// Reads Fyb from the profile; the result is returned untyped as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFyb(object profile)
            => ((EC3.Data.ProfileResultData)profile).Fyb;
        /// <summary>
        /// Reads WyMin from the profile. It is distinct from GetWplyMin below, which reads WplyMin.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWyMin(object profile)
            => ((EC3.Data.ProfileResultData)profile).WyMin;
        /// <summary>
        /// Last of the ProfileResultData getters; the same cast rules apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWplyMin(object profile)
            => ((EC3.Data.ProfileResultData)profile).WplyMin;
        /// <summary>
        /// Same cast as GetProfile1, but reads Profile2. Both results feed the same
        /// ProfileResultData getters above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProfile2(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).Profile2;
        /// <summary>
        /// The argument must be a PlateResultData at runtime, not the RTubeEndplateResultData
        /// accepted by GetEndPlate, or the cast throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateMaterialName(object result)
            => ((EC3.Data.PlateResultData)result).MaterialName;
        /// <summary>
        /// Reads EndPlate from the top-level result. The plate getters that follow cast their
        /// argument to PlateResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEndPlate(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).EndPlate;
        /// <summary>
        /// Plate getter; casts to PlateResultData and returns the member as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHp(object result)
            => ((EC3.Data.PlateResultData)result).Hp;
        /// <summary>
        /// Plate getter; casts to PlateResultData and returns the member as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBp(object result)
            => ((EC3.Data.PlateResultData)result).Bp;
        /// <summary>
        /// Plate getter; casts to PlateResultData and returns the member as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTp(object result)
            => ((EC3.Data.PlateResultData)result).Tp;
        /// <summary>
        /// Plate getter; reads Fyp and returns it as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFyp(object result)
            => ((EC3.Data.PlateResultData)result).Fyp;
        /// <summary>
        /// Reads Bolts from the top-level result. The getters from GetBoltD through GetBoltW
        /// instead cast to BoltResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBolts(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).Bolts;
        /// <summary>
        /// Reads D from a BoltResultData. Passing the top-level result throws, even though
        /// RTubeEndplateResultData also has getters in this file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltD(object result)
            => ((EC3.Data.BoltResultData)result).D;
        /// <summary>
        /// Reads Cl from the bolt data and returns it as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltCl(object result)
            => ((EC3.Data.BoltResultData)result).Cl;
        /// <summary>
        /// Returned as int rather than object, so a caller can use it directly in arithmetic or as
        /// a loop bound without unboxing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBoltNh(object result)
            => ((EC3.Data.BoltResultData)result).Nh;
        /// <summary>
        /// Like GetBoltNh, an unboxed int read from the bolt data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBoltNv(object result)
            => ((EC3.Data.BoltResultData)result).Nv;
        /// <summary>
        /// Reads N from BoltResultData. This is not GetN, which reads a different member N from
        /// RTubeEndplateResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBoltN(object result)
            => ((EC3.Data.BoltResultData)result).N;
        /// <summary>
        /// Reads Du from the bolt data as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltDu(object result)
            => ((EC3.Data.BoltResultData)result).Du;
        /// <summary>
        /// Reads Abc from the bolt data as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltAbc(object result)
            => ((EC3.Data.BoltResultData)result).Abc;
        /// <summary>
        /// Reads W from the bolt data as object; it is the last BoltResultData getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltW(object result)
            => ((EC3.Data.BoltResultData)result).W;
        /// <summary>
        /// Reads A from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetA(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).A;
        /// <summary>
        /// The ym0 through ym3 getters each read one lowercase-named member of
        /// RTubeEndplateResultData, with no conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYm0(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).ym0;
        /// <summary>
        /// Reads ym1 from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYm1(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).ym1;
        /// <summary>
        /// Reads ym2 from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYm2(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).ym2;
        /// <summary>
        /// Reads ym3 from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYm3(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).ym3;
        /// <summary>
        /// Returned as bool, so the caller can branch on it directly without unboxing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffFla(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).isStiffFla;
        /// <summary>
        /// A bool read, like GetIsStiffFla, of a separate isStiffWeb member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffWeb(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).isStiffWeb;
        /// <summary>
        /// The Stiff getters read from the same RTubeEndplateResultData and return object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffMat(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).StiffMat;
        /// <summary>
        /// Reads StiffH from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffH(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).StiffH;
        /// <summary>
        /// Reads StiffH1 from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffH1(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).StiffH1;
        /// <summary>
        /// Reads StiffL1 from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffL1(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).StiffL1;
        /// <summary>
        /// Reads StiffES from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffES(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).StiffES;
        /// <summary>
        /// Attaches a child StringReplacer to the parent under a string name. Both the parent and
        /// the block must be StringReplacer instances, and the block is filled through the same
        /// replacement setters as the parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddNamedDynamicBlock(object replacer, object blockName, object block)
            => ((BraveRex.Reporting.StringReplacer)replacer).AddDynamicBlock((string)blockName, (BraveRex.Reporting.StringReplacer)block);
        /// <summary>
        /// Another bool stiffener flag; a bool return means no boxing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffT(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).isStiffT;
        /// <summary>
        /// Reads StiffWebThick from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffWebThick(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).StiffWebThick;
        /// <summary>
        /// Reads Ash from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAsh(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).Ash;
        /// <summary>
        /// Unnamed counterpart of AddNamedDynamicBlock: the block is still cast to StringReplacer,
        /// but no name is passed to AddDynamicBlock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDynamicBlock(object replacer, object block)
            => ((BraveRex.Reporting.StringReplacer)replacer).AddDynamicBlock((BraveRex.Reporting.StringReplacer)block);
        /// <summary>
        /// Reads ForceName as object. If the caller passes it on to AddReplacementString, that cast
        /// succeeds only when the value is a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetForceName(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).ForceName;
        /// <summary>
        /// Reads N from RTubeEndplateResultData as object. This is distinct from GetBoltN, which
        /// returns an int from BoltResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetN(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).N;
        /// <summary>
        /// Reads M from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetM(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).M;
        /// <summary>
        /// Reads V from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetV(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).V;
        /// <summary>
        /// Reads FtRd from the top-level result as object; see also GetFtRdExt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtRd(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).FtRd;
        /// <summary>
        /// Reads FvRd from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFvRd(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).FvRd;
        /// <summary>
        /// Reads FbRd from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFbRd(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).FbRd;
        /// <summary>
        /// Reads FtRdExt as a separate member from FtRd, also on the top-level result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtRdExt(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).FtRdExt;
        /// <summary>
        /// Reads BpRd from the top-level result. It is not the BpRd on tension or bending rows,
        /// which GetTensionBpRd and GetBendingBpRd read from row types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBpRd(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).BpRd;
        /// <summary>
        /// Reads McRd as object; its pair GetSectionClass returns an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMcRd(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).McRd;
        /// <summary>
        /// Returned as int, so it can be compared or switched on without unboxing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSectionClass(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).SectionClass;
        /// <summary>
        /// The Low variant of McRd, read from the same result object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMcRdLow(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).McRdLow;
        /// <summary>
        /// The Low variant of SectionClass, also returned as int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSectionClassLow(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).SectionClassLow;
        /// <summary>
        /// The getters through GetLEff2G, plus GetLEffNc, cast to EffLengthRow. This M is a row
        /// member, not the M that GetM reads from the top-level result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthM(object row)
            => ((EC3.Data.EffLengthRow)row).M;
        /// <summary>
        /// Reads Mx from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthMx(object row)
            => ((EC3.Data.EffLengthRow)row).Mx;
        /// <summary>
        /// Reads E from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthE(object row)
            => ((EC3.Data.EffLengthRow)row).E;
        /// <summary>
        /// Reads Ex from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthEx(object row)
            => ((EC3.Data.EffLengthRow)row).Ex;
        /// <summary>
        /// Reads P from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEffLengthP(object row)
            => ((EC3.Data.EffLengthRow)row).P;
        /// <summary>
        /// Reads LEffCp from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEffCp(object row)
            => ((EC3.Data.EffLengthRow)row).LEffCp;
        /// <summary>
        /// Reads LEff1 from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEff1(object row)
            => ((EC3.Data.EffLengthRow)row).LEff1;
        /// <summary>
        /// Reads LEff2 from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEff2(object row)
            => ((EC3.Data.EffLengthRow)row).LEff2;
        /// <summary>
        /// The G-suffixed getters read separate members from the same EffLengthRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEffCpG(object row)
            => ((EC3.Data.EffLengthRow)row).LEffCpG;
        /// <summary>
        /// Reads LEffNcG from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEffNcG(object row)
            => ((EC3.Data.EffLengthRow)row).LEffNcG;
        /// <summary>
        /// Reads LEff1G from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEff1G(object row)
            => ((EC3.Data.EffLengthRow)row).LEff1G;
        /// <summary>
        /// Reads LEff2G from an EffLengthRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEff2G(object row)
            => ((EC3.Data.EffLengthRow)row).LEff2G;
        /// <summary>
        /// The cast is to exactly List&lt;EffLengthRow&gt;, so an array or another collection type
        /// throws InvalidCastException. An empty list returns 0, and a list of three rows returns
        /// 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetEffLengthRowCount(object rows)
            => ((List<EC3.Data.EffLengthRow>)rows).Count;
        /// <summary>
        /// Returned as int, so it can be used directly in a switch or comparison.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetConCase(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).ConCase;
        /// <summary>
        /// Reads LEffNc from an EffLengthRow, sitting apart from the other EffLengthRow getters
        /// above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLEffNc(object row)
            => ((EC3.Data.EffLengthRow)row).LEffNc;
        /// <summary>
        /// First casts the object to ResultDouble, which succeeds only when the runtime type is
        /// ResultDouble, and then applies ResultDouble's conversion to double. A boxed plain double
        /// therefore fails the first cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(object value)
            => (double)(EC3.Data.ResultDouble)value;
        /// <summary>
        /// The TensionCapacityRow getters each read one member as object; the getter names add a
        /// Tension prefix to the member name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionMpl1fcRd(object row)
            => ((EC3.Data.TensionCapacityRow)row).Mpl1fcRd;
        /// <summary>
        /// Reads Mpl1epRd from a TensionCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionMpl1epRd(object row)
            => ((EC3.Data.TensionCapacityRow)row).Mpl1epRd;
        /// <summary>
        /// Reads Mpl2epRd from a TensionCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionMpl2epRd(object row)
            => ((EC3.Data.TensionCapacityRow)row).Mpl2epRd;
        /// <summary>
        /// Tension rows expose Ft1epRdT2 and T3, while bending rows also expose T1, read by
        /// GetBendingFt1epRdT1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionFt1epRdT2(object row)
            => ((EC3.Data.TensionCapacityRow)row).Ft1epRdT2;
        /// <summary>
        /// Reads Ft1epRdT3 from a TensionCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionFt1epRdT3(object row)
            => ((EC3.Data.TensionCapacityRow)row).Ft1epRdT3;
        /// <summary>
        /// Reads Mpl2fcRd from a TensionCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionMpl2fcRd(object row)
            => ((EC3.Data.TensionCapacityRow)row).Mpl2fcRd;
        /// <summary>
        /// Returns the row's FtwbRd as object. GetFtwbRdIsPresent needs an FtwbRdValue at runtime
        /// to test it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionFtwbRd(object row)
            => ((EC3.Data.TensionCapacityRow)row).FtwbRd;
        /// <summary>
        /// The argument must be an FtwbRdValue at runtime. The bool comes back unboxed, so a caller
        /// can branch on it directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetFtwbRdIsPresent(object value)
            => ((EC3.Data.FtwbRdValue)value).IsPresent;
        /// <summary>
        /// Reads Value from a GroupCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupCapacityValue(object row)
            => ((EC3.Data.GroupCapacityRow)row).Value;
        /// <summary>
        /// Reads Num from a GroupCapacityRow as object; its paired row count comes from
        /// GetGroupCapacityRowCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupCapacityNum(object row)
            => ((EC3.Data.GroupCapacityRow)row).Num;
        /// <summary>
        /// Needs exactly List&lt;GroupCapacityRow&gt;, and returns 0 for an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGroupCapacityRowCount(object rows)
            => ((List<EC3.Data.GroupCapacityRow>)rows).Count;
        /// <summary>
        /// Reads BpRd from a tension row, not from the top-level result read by GetBpRd.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionBpRd(object row)
            => ((EC3.Data.TensionCapacityRow)row).BpRd;
        /// <summary>
        /// Reads Ft1Rd from a TensionCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionFt1Rd(object row)
            => ((EC3.Data.TensionCapacityRow)row).Ft1Rd;
        /// <summary>
        /// Needs exactly List&lt;TensionCapacityRow&gt;, and returns 0 for an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTensionCapacityRowCount(object rows)
            => ((List<EC3.Data.TensionCapacityRow>)rows).Count;
        /// <summary>
        /// Reads NjRd from the top-level result; NjRdLow below is the Low counterpart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNjRd(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).NjRd;
        /// <summary>
        /// Reads NjRdLow from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNjRdLow(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).NjRdLow;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionConditionProportion(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).TensionConditionProportion;
        /// <summary>
        /// Math.Round(double, int) rounds midpoints to even unless a MidpointRounding mode is
        /// given. For example, Round(2.5, 0) gives 2, Round(3.5, 0) gives 4, and Round(0.125, 2)
        /// gives 0.12 because 0.125 is exact in binary. Most decimal midpoints such as 0.135 are
        /// not exact in a double, so they may round either way. The digit count digits must lie between
        /// 0 and 15, or Math.Round throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Round(double value, int digits)
            => Math.Round(value, digits);
        /// <summary>
        /// Reads a static resource property and takes no arguments, so no cast can fail here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConditionSatisfied()
            => EC3.Properties.Resources.ConditionSatisfied;
        /// <summary>
        /// Counterpart of GetConditionSatisfied; also a parameterless resource read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConditionNotSatisfied()
            => EC3.Properties.Resources.ConditionNotSatisfied;
        /// <summary>
        /// Color overload of AddReplacementString, chosen when the fourth argument's static type is
        /// int. The color passes through unboxed, while name and value still must be strings or
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddReplacementString(object replacer, object name, object value, int color)
            => ((BraveRex.Reporting.StringReplacer)replacer).AddReplacementString((string)name, (string)value, color);
        /// <summary>
        /// Reads back the double that SetRTubeEndplateRatio writes to the IssueData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetRTubeEndplateRatio(object issue)
            => ((EC3.Data.IssueData)issue).RTubeEndplateRatio;
        /// <summary>
        /// Low counterpart of GetTensionConditionProportion, read from the same result object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTensionConditionProportionLow(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).TensionConditionProportionLow;
        /// <summary>
        /// Reads NcRd from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNcRd(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).NcRd;
        /// <summary>
        /// Reads NcRdLow from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNcRdLow(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).NcRdLow;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompressionConditionProportion(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).CompressionConditionProportion;
        /// <summary>
        /// Reads CompressionConditionProportionLow from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompressionConditionProportionLow(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).CompressionConditionProportionLow;
        /// <summary>
        /// The BendingCapacityRow getters through GetBendingFt1RdR cast to that row type. Passing a
        /// TensionCapacityRow throws InvalidCastException even where member names match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingMpl1epRd(object row)
            => ((EC3.Data.BendingCapacityRow)row).Mpl1epRd;
        /// <summary>
        /// Only bending rows have a T1 variant of Ft1epRd.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1epRdT1(object row)
            => ((EC3.Data.BendingCapacityRow)row).Ft1epRdT1;
        /// <summary>
        /// Reads Ft1epRdT2 from a BendingCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1epRdT2(object row)
            => ((EC3.Data.BendingCapacityRow)row).Ft1epRdT2;
        /// <summary>
        /// Reads Ft1epRdT3 from a BendingCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1epRdT3(object row)
            => ((EC3.Data.BendingCapacityRow)row).Ft1epRdT3;
        /// <summary>
        /// Reads Mpl2epRd from a BendingCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingMpl2epRd(object row)
            => ((EC3.Data.BendingCapacityRow)row).Mpl2epRd;
        /// <summary>
        /// Returns the bending row's FtwbRd as object; GetFtwbRdIsPresent needs an FtwbRdValue at
        /// runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFtwbRd(object row)
            => ((EC3.Data.BendingCapacityRow)row).FtwbRd;
        /// <summary>
        /// Reads BpRd from a bending row as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingBpRd(object row)
            => ((EC3.Data.BendingCapacityRow)row).BpRd;
        /// <summary>
        /// Reads FcFbRd from a BendingCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFcFbRd(object row)
            => ((EC3.Data.BendingCapacityRow)row).FcFbRd;
        /// <summary>
        /// Ft1Rd, Ft1RdT and Ft1RdR are three separate members of a bending row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1Rd(object row)
            => ((EC3.Data.BendingCapacityRow)row).Ft1Rd;
        /// <summary>
        /// Reads Ft1RdT from a BendingCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1RdT(object row)
            => ((EC3.Data.BendingCapacityRow)row).Ft1RdT;
        /// <summary>
        /// Reads Ft1RdR from a BendingCapacityRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingFt1RdR(object row)
            => ((EC3.Data.BendingCapacityRow)row).Ft1RdR;
        /// <summary>
        /// Needs exactly List&lt;BendingCapacityRow&gt;, and returns 0 for an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBendingCapacityRowCount(object rows)
            => ((List<EC3.Data.BendingCapacityRow>)rows).Count;
        /// <summary>
        /// Returned as bool, so it can drive a branch without unboxing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsNextRow(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).isNextRow;
        /// <summary>
        /// Parameterless read of a static resource string, like GetConditionSatisfied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNotNextRow()
            => EC3.Properties.Resources.NotNextRow;
        /// <summary>
        /// Reads Hj from a TensionForcesInRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowHj(object row)
            => ((EC3.Data.TensionForcesInRow)row).Hj;
        /// <summary>
        /// Reads FtjRd from a TensionForcesInRow as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowFtjRd(object row)
            => ((EC3.Data.TensionForcesInRow)row).FtjRd;
        /// <summary>
        /// Needs exactly List&lt;TensionForcesInRow&gt;, and returns 0 for an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTensionForcesRowCount(object rows)
            => ((List<EC3.Data.TensionForcesInRow>)rows).Count;
        /// <summary>
        /// Reads MjRd from the top-level result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMjRd(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).MjRd;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBendingConditionProportion(object result)
            => ((EC3.Data.RTubeEndplateResultData)result).BendingConditionProportion;
    }
}
