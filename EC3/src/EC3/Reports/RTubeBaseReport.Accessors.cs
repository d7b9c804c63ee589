/*
 * Gives untyped access to the report's data and template objects: most static helpers take their
 * arguments as object, cast them to a concrete type (ReportFactory, StringReplacer,
 * RTubeBaseResultData, ProfileResultData, PlateResultData or AncBoltResultData) and read or set
 * one member. Getters return object, or bool, int or AnchorBoltType where they are declared so.
 * GetBeam, GetPlate and GetBolt hand back sub-objects as object, and the profile, plate and bolt
 * getters each accept object and cast it to their own type. The setters and Add helpers forward
 * names, paths and values to a StringReplacer, which can take nested StringReplacer blocks. No
 * helper checks its input: an argument of the wrong type throws InvalidCastException, and a null
 * target throws NullReferenceException when its member is reached.
 */
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;
using System.Runtime.CompilerServices;

namespace EC3.Reports
{
    public partial class RTubeBaseReport
    {
        /// <summary>
        /// Backing store for isCond6_y; it stays null until the setter runs, because nothing in
        /// this class assigns it otherwise.
        /// </summary>
        private string _isCond6_y;

        /// <summary>
        /// Plain pass-through property: the getter returns exactly what the setter last stored,
        /// with no validation or conversion.
        /// </summary>
        public string isCond6_y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isCond6_y;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isCond6_y = value;
            }
        }

        /// <summary>
        /// The factory argument must be a ReportFactory; the cast succeeds on null but the property
        /// read then throws, so callers need a non-null factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalcNotePage(object factory)
        {
            return ((ReportFactory)factory).CalcNotePage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsSimpleReport(object replacer, bool isSimpleReport)
        {
            ((StringReplacer)replacer).IsSimpleReport = isSimpleReport;
        }

        /// <summary>
        /// The (string) cast lets null through as null, while any non-string object throws
        /// InvalidCastException before the StringReplacer is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPathToTemplate(object replacer, object value)
        {
            ((StringReplacer)replacer).PathToTemplate = (string) value;
        }

        /// <summary>
        /// All three casts run before the call, so a non-string name or value, or a converter that
        /// is not a UnitsConverter, fails here. A null converter is passed on unchanged, and this
        /// code does not show how StringReplacer handles it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddReplacementString(object replacer, object name, object value, object converter)
        {
            ((StringReplacer)replacer).AddReplacementString((string) name, (string) value, (UnitsConverter) converter);
        }

        /// <summary>
        /// Registers an image by name and path; both must be strings or null, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddReplacementImage(object replacer, object name, object path)
        {
            ((StringReplacer)replacer).AddReplacementImage((string) name, (string) path);
        }

        /// <summary>
        /// Profile getters from here on return their member typed as object, so a value-type member
        /// comes back boxed and the caller must cast it back to its real type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionName(object profile)
        {
            return ((ProfileResultData)profile).SectionName;
        }

        /// <summary>
        /// Returns the Beam member of an RTubeBaseResultData as object; the result argument must
        /// have that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBeam(object result)
        {
            return ((RTubeBaseResultData)result).Beam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialName(object profile)
        {
            return ((ProfileResultData)profile).MaterialName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHb1(object profile)
        {
            return ((ProfileResultData)profile).Hb1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTwb1(object profile)
        {
            return ((ProfileResultData)profile).Twb1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTfb1(object profile)
        {
            return ((ProfileResultData)profile).Tfb1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAb(object profile)
        {
            return ((ProfileResultData)profile).Ab;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyb(object profile)
        {
            return ((ProfileResultData)profile).Fyb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWyMin(object profile)
        {
            return ((ProfileResultData)profile).WyMin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWplyMin(object profile)
        {
            return ((ProfileResultData)profile).WplyMin;
        }

        /// <summary>
        /// Returns bool directly instead of object, so no unboxing is needed at the call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsWedge(object result)
        {
            return ((RTubeBaseResultData)result).isWedge;
        }

        /// <summary>
        /// Sets the replacer's Name; the same string-cast rules as SetPathToTemplate apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object replacer, object name)
        {
            ((StringReplacer)replacer).Name = (string) name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWedge(object result)
        {
            return ((RTubeBaseResultData)result).Wedge;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWb1(object profile)
        {
            return ((ProfileResultData)profile).Wb1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLby(object profile)
        {
            return ((ProfileResultData)profile).Lby;
        }

        /// <summary>
        /// Adds a block with no name; the block must itself be a StringReplacer, so templates can
        /// nest one replacer inside another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDynamicBlock(object replacer, object block)
        {
            ((StringReplacer)replacer).AddDynamicBlock((StringReplacer) block);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAwd(object result)
        {
            return ((RTubeBaseResultData)result).Awd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlate(object result)
        {
            return ((RTubeBaseResultData)result).Plate;
        }

        /// <summary>
        /// Plate getters expect a PlateResultData; any other object type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHp(object plate)
        {
            return ((PlateResultData)plate).Hp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBp(object plate)
        {
            return ((PlateResultData)plate).Bp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTp(object plate)
        {
            return ((PlateResultData)plate).Tp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyp(object plate)
        {
            return ((PlateResultData)plate).Fyp;
        }

        /// <summary>
        /// Stiffener getters read members of the RTubeBaseResultData itself, not of a sub-object,
        /// so they take the same result argument as GetBeam.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffMat(object result)
        {
            return ((RTubeBaseResultData)result).StiffMat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffH(object result)
        {
            return ((RTubeBaseResultData)result).StiffH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffH1(object result)
        {
            return ((RTubeBaseResultData)result).StiffH1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffL1(object result)
        {
            return ((RTubeBaseResultData)result).StiffL1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffES(object result)
        {
            return ((RTubeBaseResultData)result).StiffES;
        }

        /// <summary>
        /// Returns the isStiffWeb flag as bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffWeb(object result)
        {
            return ((RTubeBaseResultData)result).isStiffWeb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffWebThick(object result)
        {
            return ((RTubeBaseResultData)result).StiffWebThick;
        }

        /// <summary>
        /// Named overload of AddDynamicBlock; the two differ only in whether a string name is
        /// passed on, and both require the block to be a StringReplacer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDynamicBlock(object replacer, object name, object block)
        {
            ((StringReplacer)replacer).AddDynamicBlock((string) name, (StringReplacer) block);
        }

        /// <summary>
        /// Returns the isStiffT flag as bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffT(object result)
        {
            return ((RTubeBaseResultData)result).isStiffT;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffTThick(object result)
        {
            return ((RTubeBaseResultData)result).StiffTThick;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAsv(object result)
        {
            return ((RTubeBaseResultData)result).Asv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAsh(object result)
        {
            return ((RTubeBaseResultData)result).Ash;
        }

        /// <summary>
        /// Bolt getters below expect an AncBoltResultData, so callers pass them the object GetBolt
        /// returns after it has been checked to be of that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBolt(object result)
        {
            return ((RTubeBaseResultData)result).Bolt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltMat(object bolt)
        {
            return ((AncBoltResultData)bolt).Mat;
        }

        /// <summary>
        /// Returns the bolt's T member typed as AnchorBoltType rather than object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AnchorBoltType GetBoltType(object bolt)
        {
            return ((AncBoltResultData)bolt).T;
        }

        /// <summary>
        /// These three helpers take no arguments and return a resource image from Resources as
        /// object; they do not depend on any report data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStraightImage()
        {
            return Resources.ColBase_Straight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHookImage()
        {
            return Resources.ColBase_Hook;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlateImage()
        {
            return Resources.ColBase_Plate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltH(object bolt)
        {
            return ((AncBoltResultData)bolt).H;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltHeff(object bolt)
        {
            return ((AncBoltResultData)bolt).Heff;
        }

        /// <summary>
        /// N2 and N1 come back as int, so callers can use them in arithmetic or comparisons without
        /// unboxing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBoltN2(object bolt)
        {
            return ((AncBoltResultData)bolt).N2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBoltN1(object bolt)
        {
            return ((AncBoltResultData)bolt).N1;
        }

        /// <summary>
        /// Reads AnchBoltNum from the result object, not from the bolt object, unlike the
        /// neighbouring bolt getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAnchBoltNum(object result)
        {
            return ((RTubeBaseResultData)result).AnchBoltNum;
        }

        /// <summary>
        /// Returns D1 of an AncBoltResultData as object; like the other bolt getters it does no
        /// type or null check of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltD1(object bolt)
        {
            return ((AncBoltResultData)bolt).D1;
        }
    }
}
