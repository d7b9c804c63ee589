/*
 * Gives the BBClipReport partial class its two constructors and a set of static helpers over the
 * calculation data and the report's StringReplacer. Each helper takes object arguments, casts each
 * one to a single concrete type (BBClipResultData, ProfileResultData, PlateResultData,
 * BoltResultData, IssueData, CalculationNotePage, StringReplacer, string or byte[]) and reads or
 * writes one member or forwards one call. A wrong argument type throws InvalidCastException at the
 * cast, and a null where a member is read or written fails with NullReferenceException. The
 * instance constructor leaves every text field as an empty string and loads the comparison signs
 * from resources. The static constructor fills sharedText once for the whole type.
 */
using System;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;

namespace EC3.Reports
{
    public partial class BBClipReport
    {
        /// <summary>
        /// Fields are only set after both the check and the start-up call, so code that reads them
        /// on an instance built while the check failed must allow for null text fields.
        /// </summary>
        public BBClipReport() : base()
        {
            // If this check fails, the constructor returns before any field is set, so
            // the object stays in its default state with null strings and a false flag.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2584))
            {
                return;
            }
            // The start-up call runs before anything else in the constructor, the same as in the
            // static constructor.
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            // option1 starts as true here; when the check fails it keeps the default false.
            option1 = true;
            // Setting text1 through text60 to string.Empty means that, once the constructor gets
            // past the check, none of the sixty text fields holds null.
            text1 = string.Empty;
            text2 = string.Empty;
            text3 = string.Empty;
            text4 = string.Empty;
            text5 = string.Empty;
            text6 = string.Empty;
            text7 = string.Empty;
            text8 = string.Empty;
            text9 = string.Empty;
            text10 = string.Empty;
            text11 = string.Empty;
            text12 = string.Empty;
            text13 = string.Empty;
            text14 = string.Empty;
            text15 = string.Empty;
            text16 = string.Empty;
            text17 = string.Empty;
            text18 = string.Empty;
            text19 = string.Empty;
            text20 = string.Empty;
            text21 = string.Empty;
            text22 = string.Empty;
            text23 = string.Empty;
            text24 = string.Empty;
            text25 = string.Empty;
            text26 = string.Empty;
            text27 = string.Empty;
            text28 = string.Empty;
            text29 = string.Empty;
            text30 = string.Empty;
            text31 = string.Empty;
            text32 = string.Empty;
            text33 = string.Empty;
            text34 = string.Empty;
            text35 = string.Empty;
            text36 = string.Empty;
            text37 = string.Empty;
            text38 = string.Empty;
            text39 = string.Empty;
            text40 = string.Empty;
            text41 = string.Empty;
            text42 = string.Empty;
            text43 = string.Empty;
            text44 = string.Empty;
            text45 = string.Empty;
            text46 = string.Empty;
            text47 = string.Empty;
            text48 = string.Empty;
            text49 = string.Empty;
            text50 = string.Empty;
            text51 = string.Empty;
            text52 = string.Empty;
            text53 = string.Empty;
            text54 = string.Empty;
            text55 = string.Empty;
            text56 = string.Empty;
            text57 = string.Empty;
            text58 = string.Empty;
            text59 = string.Empty;
            text60 = string.Empty;
            // These three fields take the comparison signs (lower, greater, equal).
            lowerSign = Resources.All_smaller;
            greaterSign = Resources.All_biggest;
            equalSign = Resources.All_equalse;
        }

        /// <summary>
        /// The runtime runs this once, before the type is first used; an exception here surfaces as
        /// a TypeInitializationException and leaves the type unusable.
        /// </summary>
        static BBClipReport()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            // sharedText is static, so every instance reads the same value, set from the call with
            // the argument 41358.
            sharedText = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(41358);
        }

        /// <summary>
        /// Writes the ratio straight onto the IssueData; GetBBClipRatio at the end of the class
        /// reads the same property back, with the same cast on the issue argument.
        /// </summary>
        internal static void SetBBClipRatio(object issue, double value)
        {
            ((IssueData)issue).BBClipRatio = value;
        }

        internal static bool GetIsFullMode(object page)
        {
            return ((CalculationNotePage)page).IsFullMode;
        }

        /// <summary>
        /// The replacer argument must be a StringReplacer; a different object fails at the cast
        /// before the flag is written.
        /// </summary>
        internal static void SetIsSimpleReport(object replacer, bool value)
        {
            ((StringReplacer)replacer).IsSimpleReport = value;
        }

        /// <summary>
        /// A null name passes the string cast and is stored as null; a non-string object throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetName(object replacer, object name)
        {
            ((StringReplacer)replacer).Name = (string)name;
        }

        internal static void SetPathToTemplate(object replacer, object path)
        {
            ((StringReplacer)replacer).PathToTemplate = (string)path;
        }

        internal static bool GetIsStiff(object result)
        {
            return ((BBClipResultData)result).IsStiff;
        }

        /// <summary>
        /// Key and value must be strings or null, and the converter a UnitsConverter; the call goes
        /// to the AddReplacementString overload that takes a converter.
        /// </summary>
        internal static void AddReplacementWithConverter(object replacer, object key, object value, object converter)
        {
            ((StringReplacer)replacer).AddReplacementString((string)key, (string)value, (UnitsConverter)converter);
        }

        /// <summary>
        /// The argument must be a byte array or null; whatever ImageStore.PutImage returns is
        /// handed back as object.
        /// </summary>
        internal static object PutImage(object image)
        {
            return ImageStore.PutImage((byte[])image);
        }

        internal static object GetMainBeam(object result)
        {
            return ((BBClipResultData)result).MainBeam;
        }

        internal static object GetProfileMaterialName(object profile)
        {
            return ((ProfileResultData)profile).MaterialName;
        }

        internal static object GetProfileHb1(object profile)
        {
            return ((ProfileResultData)profile).Hb1;
        }

        internal static object GetProfileWb1(object profile)
        {
            return ((ProfileResultData)profile).Wb1;
        }

        internal static object GetProfileTwb1(object profile)
        {
            return ((ProfileResultData)profile).Twb1;
        }

        internal static object GetProfileAb(object profile)
        {
            return ((ProfileResultData)profile).Ab;
        }

        internal static object GetProfileLby(object profile)
        {
            return ((ProfileResultData)profile).Lby;
        }

        internal static object GetProfileFyb(object profile)
        {
            return ((ProfileResultData)profile).Fyb;
        }

        internal static object GetSecondBeam(object result)
        {
            return ((BBClipResultData)result).SecondBeam;
        }

        internal static object GetProfileSectionName(object profile)
        {
            return ((ProfileResultData)profile).SectionName;
        }

        internal static object GetProfileTfb1(object profile)
        {
            return ((ProfileResultData)profile).Tfb1;
        }

        /// <summary>
        /// Returns a plain bool, unlike most getters here, which return object.
        /// </summary>
        internal static bool GetIsAngle(object result)
        {
            return ((BBClipResultData)result).IsAngle;
        }

        internal static object GetAngle(object result)
        {
            return ((BBClipResultData)result).Angle;
        }

        internal static object GetFinPlate(object result)
        {
            return ((BBClipResultData)result).FinPlate;
        }

        internal static object GetPlateMaterialName(object plate)
        {
            return ((PlateResultData)plate).MaterialName;
        }

        internal static object GetPlateHp(object plate)
        {
            return ((PlateResultData)plate).Hp;
        }

        internal static object GetPlateBp(object plate)
        {
            return ((PlateResultData)plate).Bp;
        }

        internal static object GetPlateTp(object plate)
        {
            return ((PlateResultData)plate).Tp;
        }

        /// <summary>
        /// Returns the ConectType value typed, so the caller can compare it without a cast;
        /// GetSecondBeamConnectionType does the same for SBeamConType.
        /// </summary>
        internal static ConectType GetMainBeamConnectionType(object result)
        {
            return ((BBClipResultData)result).MBeamConType;
        }

        internal static object GetMainBolt(object result)
        {
            return ((BBClipResultData)result).MainBolt;
        }

        internal static object GetBoltD(object bolt)
        {
            return ((BoltResultData)bolt).D;
        }

        internal static object GetBoltCl(object bolt)
        {
            return ((BoltResultData)bolt).Cl;
        }

        /// <summary>
        /// Nh, Nv and N come back as int, while the other bolt getters return object.
        /// </summary>
        internal static int GetBoltNh(object bolt)
        {
            return ((BoltResultData)bolt).Nh;
        }

        internal static int GetBoltNv(object bolt)
        {
            return ((BoltResultData)bolt).Nv;
        }

        internal static int GetBoltN(object bolt)
        {
            return ((BoltResultData)bolt).N;
        }

        internal static object GetBoltD2u(object bolt)
        {
            return ((BoltResultData)bolt).D2u;
        }

        internal static object GetBoltD2l(object bolt)
        {
            return ((BoltResultData)bolt).D2l;
        }

        internal static object GetBoltAbc(object bolt)
        {
            return ((BoltResultData)bolt).Abc;
        }

        /// <summary>
        /// A null argument gives true, and so does an empty string; any non-string object throws
        /// InvalidCastException instead of giving false.
        /// </summary>
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Overwrites Abc on the bolt object; GetBoltAbc then returns the new string. A non-string
        /// value throws at the cast.
        /// </summary>
        internal static void SetBoltAbc(object bolt, object value)
        {
            ((BoltResultData)bolt).Abc = (string)value;
        }

        /// <summary>
        /// Works like SetBoltAbc but on Abc2, which GetBoltAbc2 reads.
        /// </summary>
        internal static void SetBoltAbc2(object bolt, object value)
        {
            ((BoltResultData)bolt).Abc2 = (string)value;
        }

        internal static object GetBoltAbc2(object bolt)
        {
            return ((BoltResultData)bolt).Abc2;
        }

        internal static object GetBoltW(object bolt)
        {
            return ((BoltResultData)bolt).W;
        }

        /// <summary>
        /// Both the replacer and the block must be StringReplacer objects; the block is registered
        /// under the given name by AddDynamicBlock.
        /// </summary>
        internal static void AddDynamicBlockTo(object replacer, object name, object block)
        {
            ((StringReplacer)replacer).AddDynamicBlock((string)name, (StringReplacer)block);
        }

        internal static object GetAm(object result)
        {
            return ((BBClipResultData)result).Am;
        }

        internal static ConectType GetSecondBeamConnectionType(object result)
        {
            return ((BBClipResultData)result).SBeamConType;
        }

        internal static object GetSecondBolt(object result)
        {
            return ((BBClipResultData)result).SecondBolt;
        }

        internal static object GetBoltDu(object bolt)
        {
            return ((BoltResultData)bolt).Du;
        }

        internal static object GetBoltDl(object bolt)
        {
            return ((BoltResultData)bolt).Dl;
        }

        internal static object GetAs(object result)
        {
            return ((BBClipResultData)result).As;
        }

        /// <summary>
        /// GetYm0, GetYm2 and GetYm3 read the lower-case fields ym0, ym2 and ym3 as they stand on
        /// BBClipResultData.
        /// </summary>
        internal static object GetYm0(object result)
        {
            return ((BBClipResultData)result).ym0;
        }

        internal static object GetYm2(object result)
        {
            return ((BBClipResultData)result).ym2;
        }

        internal static object GetYm3(object result)
        {
            return ((BBClipResultData)result).ym3;
        }

        internal static object GetForceName(object result)
        {
            return ((BBClipResultData)result).ForceName;
        }

        internal static object GetN(object result)
        {
            return ((BBClipResultData)result).N;
        }

        internal static object GetM(object result)
        {
            return ((BBClipResultData)result).M;
        }

        internal static object GetV(object result)
        {
            return ((BBClipResultData)result).V;
        }

        /// <summary>
        /// The force getters from here down read the members that end in _m, such as FtRd_m for
        /// GetFtRd.
        /// </summary>
        internal static object GetFtRd(object result)
        {
            return ((BBClipResultData)result).FtRd_m;
        }

        internal static object GetFvRd(object result)
        {
            return ((BBClipResultData)result).FvRd_m;
        }

        internal static object GetFvb1xRd(object result)
        {
            return ((BBClipResultData)result).Fvb1xRd_m;
        }

        internal static object GetFvb1zRd(object result)
        {
            return ((BBClipResultData)result).Fvb1zRd_m;
        }

        internal static object GetFvb2xRd(object result)
        {
            return ((BBClipResultData)result).Fvb2xRd_m;
        }

        internal static object GetFvb2zRd(object result)
        {
            return ((BBClipResultData)result).Fvb2zRd_m;
        }

        internal static object GetEms(object result)
        {
            return ((BBClipResultData)result).e_ms;
        }

        internal static object GetFMx(object result)
        {
            return ((BBClipResultData)result).FMx_m;
        }

        internal static object GetFMz(object result)
        {
            return ((BBClipResultData)result).FMz_m;
        }

        internal static object GetFvz(object result)
        {
            return ((BBClipResultData)result).Fvz_m;
        }

        internal static object GetFx(object result)
        {
            return ((BBClipResultData)result).Fx_m;
        }

        internal static object GetFz(object result)
        {
            return ((BBClipResultData)result).Fz_m;
        }

        internal static object GetFxRd(object result)
        {
            return ((BBClipResultData)result).FxRd_m;
        }

        internal static object GetFzRd(object result)
        {
            return ((BBClipResultData)result).FzRd_m;
        }

        /// <summary>
        /// The argument is first cast to ResultDouble and then converted to double through that
        /// type, so a boxed double or any other object throws instead of converting.
        /// </summary>
        internal static double ToDouble(object value)
        {
            return (double)(ResultDouble)value;
        }

        /// <summary>
        /// Math.Round with no MidpointRounding argument rounds halves to the even digit:
        /// Round(0.125, 2) gives 0.12 but Round(0.375, 2) gives 0.38. A digits value outside 0 to
        /// 15 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static double Round(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        internal static object GetSingleBoltXProportion(object result)
        {
            return ((BBClipResultData)result).SingleBoltXProportionMBolt;
        }

        /// <summary>
        /// Returns the resource string as object so callers can pass it straight on to the
        /// replacement helpers.
        /// </summary>
        internal static object GetConditionNotSatisfiedText()
        {
            return Resources.ConditionNotSatisfied;
        }

        /// <summary>
        /// Uses the AddReplacementString overload that takes an int rather than a UnitsConverter.
        /// </summary>
        internal static void AddReplacementWithNumber(object replacer, object key, object value, int number)
        {
            ((StringReplacer)replacer).AddReplacementString((string)key, (string)value, number);
        }

        internal static double GetBBClipRatio(object issue)
        {
            return ((IssueData)issue).BBClipRatio;
        }
    }
}
