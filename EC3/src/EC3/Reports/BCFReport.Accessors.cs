/*
 * Static helpers that take untyped object arguments, cast each one to a concrete report or result
 * type, and read or write one member on it. A caller walks down from a BCFResultData, reading its
 * column, beam, plate, stiffener and bolt objects, then passes each one back into the matching
 * group of getters for its values. The setters, AddReplacementString and AddDynamicBlock write
 * into a StringReplacer, so template values build up on whichever replacer the caller holds. Every
 * cast is a direct cast, so an argument of the wrong runtime type throws InvalidCastException, and
 * a null object whose member is read or written throws NullReferenceException.
 */
using System.Windows;
using EC3.Data;
using BraveRex.Reporting;

namespace EC3.Reports
{
    /// <summary>
    /// The calcul note for beam to column flange connection.
    /// </summary>
    public partial class BCFReport
    {
        /// <summary>
        /// The factory argument must be a ReportFactory, and the page is handed back as object.
        /// GetIsFullMode then requires that object to be a CalculationNotePage.
        /// </summary>
        internal static object GetCalcNotePage(object factory)
        {
            return ((ReportFactory)factory).CalcNotePage;
        }

        /// <summary>
        /// Returns a real bool rather than object, so the result can drive a condition without
        /// unboxing.
        /// </summary>
        internal static bool GetIsFullMode(object page)
        {
            return ((CalculationNotePage)page).IsFullMode;
        }

        internal static void SetIsSimpleReport(object replacer, bool value)
        {
            ((StringReplacer)replacer).IsSimpleReport = value;
        }

        /// <summary>
        /// The name is cast with (string), so null passes through and sets Name to null, while any
        /// non-string value throws before anything is assigned.
        /// </summary>
        internal static void SetName(object replacer, object name)
        {
            ((StringReplacer)replacer).Name = (string)name;
        }

        internal static void SetPathToTemplate(object replacer, object path)
        {
            ((StringReplacer)replacer).PathToTemplate = (string)path;
        }

        /// <summary>
        /// Key and value must be strings or null, and converter a UnitsConverter or null. All three
        /// casts run before the replacer method is called, so a bad type throws without changing
        /// the replacer.
        /// </summary>
        internal static void AddReplacementString(object replacer, object key, object value, object converter)
        {
            ((StringReplacer)replacer).AddReplacementString((string)key, (string)value, (UnitsConverter)converter);
        }

        /// <summary>
        /// The profile getters from here on cast to ProfileResultData, so they work only on objects
        /// of that exact type or a derived one.
        /// </summary>
        internal static object GetSectionName(object profile)
        {
            return ((ProfileResultData)profile).SectionName;
        }

        /// <summary>
        /// Like the other result getters, this casts to BCFResultData and returns the member as a
        /// plain object. The caller must pass that object to the getter group matching its runtime
        /// type.
        /// </summary>
        internal static object GetColumn(object result)
        {
            return ((BCFResultData)result).Column;
        }

        internal static object GetProfileMaterialName(object profile)
        {
            return ((ProfileResultData)profile).MaterialName;
        }

        internal static object GetHb1(object profile)
        {
            return ((ProfileResultData)profile).Hb1;
        }

        internal static object GetTfb1(object profile)
        {
            return ((ProfileResultData)profile).Tfb1;
        }

        internal static object GetAb(object profile)
        {
            return ((ProfileResultData)profile).Ab;
        }

        internal static object GetLby(object profile)
        {
            return ((ProfileResultData)profile).Lby;
        }

        internal static object GetFyb(object profile)
        {
            return ((ProfileResultData)profile).Fyb;
        }

        internal static object GetWyMin(object profile)
        {
            return ((ProfileResultData)profile).WyMin;
        }

        internal static object GetWplyMin(object profile)
        {
            return ((ProfileResultData)profile).WplyMin;
        }

        /// <summary>
        /// The beam and column are read through the same profile getters; only the argument object
        /// differs.
        /// </summary>
        internal static object GetBeam(object result)
        {
            return ((BCFResultData)result).Beam;
        }

        internal static object GetTwb1(object profile)
        {
            return ((ProfileResultData)profile).Twb1;
        }

        /// <summary>
        /// The plate getters below cast to PlateResultData, so they need a plate object, not the
        /// BCFResultData it came from.
        /// </summary>
        internal static object GetPlate(object result)
        {
            return ((BCFResultData)result).Plate;
        }

        internal static object GetPlateMaterialName(object plate)
        {
            return ((PlateResultData)plate).MaterialName;
        }

        internal static object GetHp(object plate)
        {
            return ((PlateResultData)plate).Hp;
        }

        internal static object GetBp(object plate)
        {
            return ((PlateResultData)plate).Bp;
        }

        internal static object GetTp(object plate)
        {
            return ((PlateResultData)plate).Tp;
        }

        internal static object GetFyp(object plate)
        {
            return ((PlateResultData)plate).Fyp;
        }

        /// <summary>
        /// The block must itself be a StringReplacer, so SetName, AddReplacementString and the
        /// other replacer accessors can fill it like any top-level replacer.
        /// </summary>
        internal static void AddDynamicBlock(object replacer, object block)
        {
            ((StringReplacer)replacer).AddDynamicBlock((StringReplacer)block);
        }

        /// <summary>
        /// Returned as bool, not object, so it can guard a lower-stiffener section directly. The
        /// upper stiffener has its own flag and getter further down.
        /// </summary>
        internal static bool GetIsLowerStiffener(object result)
        {
            return ((BCFResultData)result).IsLowerStiffener;
        }

        internal static object GetLowerStiffener(object result)
        {
            return ((BCFResultData)result).LowerStiffener;
        }

        /// <summary>
        /// These stiffener getters cast to StiffenersResultData and serve both the lower and the
        /// upper stiffener object.
        /// </summary>
        internal static object GetHsl(object stiffener)
        {
            return ((StiffenersResultData)stiffener).Hsl;
        }

        internal static object GetLsl(object stiffener)
        {
            return ((StiffenersResultData)stiffener).Lsl;
        }

        internal static object GetTwsl(object stiffener)
        {
            return ((StiffenersResultData)stiffener).Twsl;
        }

        internal static object GetAngle(object stiffener)
        {
            return ((StiffenersResultData)stiffener).Angle;
        }

        internal static object GetTfsl(object stiffener)
        {
            return ((StiffenersResultData)stiffener).Tfsl;
        }

        internal static object GetBfsl(object stiffener)
        {
            return ((StiffenersResultData)stiffener).Bfsl;
        }

        internal static object GetAsl(object result)
        {
            return ((BCFResultData)result).Asl;
        }

        internal static bool GetIsUpperStiffener(object result)
        {
            return ((BCFResultData)result).IsUpperStiffener;
        }

        internal static object GetUpperStiffener(object result)
        {
            return ((BCFResultData)result).UpperStiffener;
        }

        internal static object GetAsu(object result)
        {
            return ((BCFResultData)result).Asu;
        }

        /// <summary>
        /// The bolt getters cast to BoltResultData; this one reads its D member.
        /// </summary>
        internal static object GetBoltDiameter(object bolts)
        {
            return ((BoltResultData)bolts).D;
        }

        internal static object GetBolts(object result)
        {
            return ((BCFResultData)result).Bolts;
        }

        internal static object GetCl(object bolts)
        {
            return ((BoltResultData)bolts).Cl;
        }

        /// <summary>
        /// Nv and N come back as int rather than boxed, so callers can use them as counts or in
        /// arithmetic directly.
        /// </summary>
        internal static int GetNv(object bolts)
        {
            return ((BoltResultData)bolts).Nv;
        }

        internal static int GetN(object bolts)
        {
            return ((BoltResultData)bolts).N;
        }

        internal static object GetDu(object bolts)
        {
            return ((BoltResultData)bolts).Du;
        }

        internal static object GetDl(object bolts)
        {
            return ((BoltResultData)bolts).Dl;
        }

        internal static object GetAbc(object bolts)
        {
            return ((BoltResultData)bolts).Abc;
        }

        /// <summary>
        /// Casting null to string gives null, so a null argument returns true instead of throwing.
        /// A non-string argument throws InvalidCastException.
        /// </summary>
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Writes straight onto the bolt data object, so a later GetAbc on the same object returns
        /// the new text. The value must be a string or null.
        /// </summary>
        internal static void SetAbc(object bolts, object value)
        {
            ((BoltResultData)bolts).Abc = (string)value;
        }

        internal static object GetW(object bolts)
        {
            return ((BoltResultData)bolts).W;
        }

        internal static object GetAw(object result)
        {
            return ((BCFResultData)result).Aw;
        }

        internal static object GetAf(object result)
        {
            return ((BCFResultData)result).Af;
        }

        /// <summary>
        /// The ym0, ym1, ym3 and ym3ser fields are read by their lower-case names as they stand on
        /// the result.
        /// </summary>
        internal static object GetYm0(object result)
        {
            return ((BCFResultData)result).ym0;
        }

        internal static object GetYm1(object result)
        {
            return ((BCFResultData)result).ym1;
        }

        internal static object GetYm3(object result)
        {
            return ((BCFResultData)result).ym3;
        }

        internal static object GetYm3Ser(object result)
        {
            return ((BCFResultData)result).ym3ser;
        }

        /// <summary>
        /// The force getters from here on all read from the same BCFResultData instance, so one
        /// result object supplies every value for a report.
        /// </summary>
        internal static object GetForceName(object result)
        {
            return ((BCFResultData)result).ForceName;
        }

        internal static object GetMB(object result)
        {
            return ((BCFResultData)result).MB;
        }

        internal static object GetVB(object result)
        {
            return ((BCFResultData)result).VB;
        }

        internal static object GetNCU(object result)
        {
            return ((BCFResultData)result).NCU;
        }

        internal static object GetMCU(object result)
        {
            return ((BCFResultData)result).MCU;
        }

        internal static object GetVCU(object result)
        {
            return ((BCFResultData)result).VCU;
        }

        internal static object GetNCL(object result)
        {
            return ((BCFResultData)result).NCL;
        }

        internal static object GetMCL(object result)
        {
            return ((BCFResultData)result).MCL;
        }

        internal static object GetVCL(object result)
        {
            return ((BCFResultData)result).VCL;
        }

        internal static object GetNtRd(object result)
        {
            return ((BCFResultData)result).NtRd;
        }

        internal static object GetMbplRd(object result)
        {
            return ((BCFResultData)result).MbplRd;
        }

        /// <summary>
        /// A bool like the stiffener flags, so it can decide between report sections without a cast
        /// at the call site.
        /// </summary>
        internal static bool GetIsEndPlate(object result)
        {
            return ((BCFResultData)result).IsEndPlate;
        }

        internal static object GetFtRd(object result)
        {
            return ((BCFResultData)result).FtRd;
        }
    }
}
