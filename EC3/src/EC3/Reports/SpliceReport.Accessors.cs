/*
 * Static helpers for SpliceReport that take loosely typed object arguments, cast each one to a
 * concrete report or result type, and read or write a single member. A caller that holds only
 * object references uses them in two directions: pulling values out of EC3.Data.SpliceResultData,
 * ProfileResultData, PlateResultData, BoltResultData and IssueData, and pushing strings, images
 * and nested blocks into a BraveRex.Reporting.StringReplacer. The static constructor runs before
 * any of these helpers and fills sharedText. Each helper is marked NoInlining, so the JIT keeps it
 * as a separate call instead of folding its body into the caller. An argument of the wrong type
 * throws InvalidCastException at the cast, and a null target object throws NullReferenceException
 * when its member is read or written.
 */
namespace EC3.Reports
{
	public partial class SpliceReport
	{
		/// <summary>
		/// Because the class declares an explicit static constructor, the runtime runs it once, at
		/// the first access to any static member of SpliceReport. That means the first call to any
		/// helper below triggers it, and no helper body runs until it has finished.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SpliceReport()
		{
			// The start-up call runs before the field assignment below.
			PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
			// sharedText receives whatever the call returns for the argument 127156. If either
			// this call or the start-up call above throws, the type fails to initialise, and every
			// later use of SpliceReport then throws TypeInitializationException instead of
			// running.
			sharedText = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127156);
		}

		/// <summary>
		/// The property value comes back as an object, and it may be null. Only a value that really
		/// is a BraveRex.Reporting.CalculationNotePage can be handed on to IsFullMode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCalcNotePage(object reportFactory)
		{
			// reportFactory must be an BraveRex.Reporting.ReportFactory. A null argument throws
			// NullReferenceException on the property access.
			return ((BraveRex.Reporting.ReportFactory)reportFactory).CalcNotePage;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsFullMode(object page)
		{
			// A page of any other type throws InvalidCastException here. A null page throws
			// NullReferenceException instead of returning false.
			return ((BraveRex.Reporting.CalculationNotePage)page).IsFullMode;
		}

		/// <summary>
		/// The assignment compiles only because StringReplacer is a class, so the flag is set on
		/// the caller's own replacer object and not on a copy of it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIsSimpleReport(object replacer, bool value)
		{
			((BraveRex.Reporting.StringReplacer)replacer).IsSimpleReport = value;
		}

		/// <summary>
		/// Casting object to string lets a null name through unchanged as a null string. Any
		/// non-string object throws InvalidCastException before the replacer is touched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetName(object replacer, object name)
		{
			((BraveRex.Reporting.StringReplacer)replacer).Name = (string)name;
		}

		/// <summary>
		/// The path follows the same cast rule as SetName: null is passed through unchanged, and a
		/// value of any other type is rejected.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPathToTemplate(object replacer, object path)
		{
			((BraveRex.Reporting.StringReplacer)replacer).PathToTemplate = (string)path;
		}

		/// <summary>
		/// This overload takes a UnitsConverter. The overload at the int digits version is picked
		/// only when the fourth argument is typed int at compile time. A boxed int passed as object
		/// binds here and then fails the UnitsConverter cast with InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddReplacementString(object replacer, object key, object value, object converter)
		{
			((BraveRex.Reporting.StringReplacer)replacer).AddReplacementString((string)key, (string)value, (BraveRex.Reporting.UnitsConverter)converter);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object PutImage(object image)
		{
			// The argument has to be an actual byte[]. Whatever ImageStore.PutImage returns is
			// handed back as an object, and this method does not inspect it.
			return BraveRex.Reporting.ImageStore.PutImage((byte[])image);
		}

		/// <summary>
		/// The image argument is cast to string, not to bytes. A value produced by PutImage can be
		/// passed here only if it is a string; any other type throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddReplacementImage(object replacer, object key, object image)
		{
			((BraveRex.Reporting.StringReplacer)replacer).AddReplacementImage((string)key, (string)image);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBeams(object result)
		{
			// This begins the SpliceResultData getters. Each one casts its argument and returns a
			// single member, and those typed object box any value-type member. The returned object
			// may itself be handed to the ProfileResultData, PlateResultData or BoltResultData
			// getters, but only if its runtime type matches the cast those getters perform.
			return ((EC3.Data.SpliceResultData)result).Beams;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSectionName(object profile)
		{
			// Every helper from here down to GetFyb reads ProfileResultData. A SpliceResultData or
			// PlateResultData passed here throws InvalidCastException even when it has a member
			// with the same name.
			return ((EC3.Data.ProfileResultData)profile).SectionName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetProfileMaterialName(object profile)
		{
			// This getter and GetPlateMaterialName both read a member named MaterialName, but they
			// cast to different types, so the two cannot be swapped for each other.
			return ((EC3.Data.ProfileResultData)profile).MaterialName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHb1(object profile)
		{
			return ((EC3.Data.ProfileResultData)profile).Hb1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWb1(object profile)
		{
			return ((EC3.Data.ProfileResultData)profile).Wb1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTfb1(object profile)
		{
			return ((EC3.Data.ProfileResultData)profile).Tfb1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLby(object profile)
		{
			return ((EC3.Data.ProfileResultData)profile).Lby;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFyb(object profile)
		{
			return ((EC3.Data.ProfileResultData)profile).Fyb;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWebSplices(object result)
		{
			// GetWebSplices and GetFlangeSplices both return their member as a plain object. A
			// value meant for the plate getters must be a PlateResultData.
			return ((EC3.Data.SpliceResultData)result).WebSplices;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPlateMaterialName(object plate)
		{
			// The plate getters, from this one through GetFyp, cast to PlateResultData and return
			// one member each as an object.
			return ((EC3.Data.PlateResultData)plate).MaterialName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHp(object plate)
		{
			return ((EC3.Data.PlateResultData)plate).Hp;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBp(object plate)
		{
			return ((EC3.Data.PlateResultData)plate).Bp;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTp(object plate)
		{
			return ((EC3.Data.PlateResultData)plate).Tp;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFyp(object plate)
		{
			return ((EC3.Data.PlateResultData)plate).Fyp;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsFlangeSplice(object result)
		{
			// Unlike most of these getters, this one returns a typed bool, so the caller gets the
			// value directly with no unboxing. It reads the lower-case member isFlangeSplice.
			return ((EC3.Data.SpliceResultData)result).isFlangeSplice;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFlangeSplices(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FlangeSplices;
		}

		/// <summary>
		/// This overload nests one StringReplacer inside another without giving a name. The block
		/// has to be a StringReplacer as well, or the cast throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddDynamicBlock(object replacer, object block)
		{
			((BraveRex.Reporting.StringReplacer)replacer).AddDynamicBlock((BraveRex.Reporting.StringReplacer)block);
		}

		/// <summary>
		/// The four flange getters cover the Up and Low sides, each with a Br and a Bl variant.
		/// They return EC3.Data.SpliceData.ConnectType directly rather than as object, so no cast
		/// is needed on the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static EC3.Data.SpliceData.ConnectType GetFlangeUpSpliceConTypeBr(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FlangeUpSpliceConTypeBr;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static EC3.Data.SpliceData.ConnectType GetFlangeUpSpliceConTypeBl(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FlangeUpSpliceConTypeBl;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static EC3.Data.SpliceData.ConnectType GetFlangeLowSpliceConTypeBr(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FlangeLowSpliceConTypeBr;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static EC3.Data.SpliceData.ConnectType GetFlangeLowSpliceConTypeBl(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FlangeLowSpliceConTypeBl;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBoltD(object bolt)
		{
			// The bolt getters, from this one on, cast to BoltResultData. Most of them return
			// object, but GetNh, GetNv and GetBoltN return typed int values.
			return ((EC3.Data.BoltResultData)bolt).D;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBoltFlange(object result)
		{
			// This returns the flange bolt data as an object. It is usable with the bolt getters
			// only if its runtime type is BoltResultData.
			return ((EC3.Data.SpliceResultData)result).BoltFlange;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCl(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).Cl;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetNh(object bolt)
		{
			// Nh, Nv and N come back as int with no boxing. This method does not relate them to
			// each other or check their range.
			return ((EC3.Data.BoltResultData)bolt).Nh;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetNv(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).Nv;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetBoltN(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).N;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDu(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).Du;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDl(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).Dl;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetD2u(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).D2u;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAbc(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).Abc;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object text)
		{
			// A null argument is cast to a null string and returns true, and "" also returns true.
			// A string of spaces returns false, and an object that is not a string throws
			// InvalidCastException.
			return string.IsNullOrEmpty((string)text);
		}

		/// <summary>
		/// Because this assignment compiles, BoltResultData is a class, so the new Abc value is
		/// written into the shared object itself. Every holder of the same reference sees it,
		/// including later calls to GetAbc. A null value is stored as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAbc(object bolt, object value)
		{
			((EC3.Data.BoltResultData)bolt).Abc = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAbc2(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).Abc2;
		}

		/// <summary>
		/// This named overload nests a StringReplacer block under the given name. A null name is
		/// passed through as a null string, and both replacer arguments must be StringReplacer
		/// instances.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddDynamicBlock(object replacer, object name, object block)
		{
			((BraveRex.Reporting.StringReplacer)replacer).AddDynamicBlock((string)name, (BraveRex.Reporting.StringReplacer)block);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAsf(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Asf;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static EC3.Data.SpliceData.ConnectType GetWebSpliceConTypeBr(object result)
		{
			// These two web connect-type getters follow the same typed-return pattern as the four
			// flange ones, with a Br variant and a Bl variant.
			return ((EC3.Data.SpliceResultData)result).WebSpliceConTypeBr;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static EC3.Data.SpliceData.ConnectType GetWebSpliceConTypeBl(object result)
		{
			return ((EC3.Data.SpliceResultData)result).WebSpliceConTypeBl;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBoltWeb(object result)
		{
			// GetBoltWeb returns the web bolt data. Like GetBoltFlange, it feeds the bolt getters
			// only when its runtime type is BoltResultData.
			return ((EC3.Data.SpliceResultData)result).BoltWeb;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetD2l(object bolt)
		{
			return ((EC3.Data.BoltResultData)bolt).D2l;
		}

		/// <summary>
		/// SetAbc2 writes into the shared BoltResultData object, just as SetAbc does, so later
		/// calls to GetAbc2 on the same reference return this value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAbc2(object bolt, object value)
		{
			((EC3.Data.BoltResultData)bolt).Abc2 = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAsw(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Asw;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetYm0(object result)
		{
			// ym0, ym2 and ym3 are read straight off SpliceResultData and returned as objects,
			// with no conversion applied.
			return ((EC3.Data.SpliceResultData)result).ym0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetYm2(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ym2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetYm3(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ym3;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetForceName(object result)
		{
			// ForceName and the N, M and V getters below it each return a single SpliceResultData
			// member as an object.
			return ((EC3.Data.SpliceResultData)result).ForceName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetN(object result)
		{
			return ((EC3.Data.SpliceResultData)result).N;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetM(object result)
		{
			return ((EC3.Data.SpliceResultData)result).M;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetV(object result)
		{
			return ((EC3.Data.SpliceResultData)result).V;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvRd_BWR(object result)
		{
			// The _BWR getters, from here through GetConditionFzFzRd_BWR, each read one
			// SpliceResultData member with that suffix. They do not compute anything.
			return ((EC3.Data.SpliceResultData)result).FvRd_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvb1xRd_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvb1xRd_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvb2xRd_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvb2xRd_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvb1zRd_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvb1zRd_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvb2zRd_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvb2zRd_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFz_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fz_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetE_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).e_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetM0_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).M0_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFMx_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FMx_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFMz_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FMz_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvz_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvz_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvx_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvx_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFxRd_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FxRd_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFzRd_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FzRd_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionFxFxRd_BWR(object result)
		{
			// The condition value is returned as an object with no interpretation. Picking an
			// image from GetConditionSatisfiedImage or GetConditionNotSatisfiedImage is left to
			// the caller.
			return ((EC3.Data.SpliceResultData)result).ConditionFxFxRd_BWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ToDouble(object value)
		{
			// This is a two-step conversion. The object is first cast to EC3.Data.ResultDouble,
			// which throws InvalidCastException for any other type, such as a boxed double. The
			// ResultDouble is then explicitly converted to double.
			return (double)(EC3.Data.ResultDouble)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double Round(double value, int digits)
		{
			// Math.Round uses round-half-to-even by default. For example, Round(0.125, 2) gives
			// 0.12, Round(0.375, 2) gives 0.38, and Round(2.5, 0) gives 2. A digits value below 0
			// or above 15 throws ArgumentOutOfRangeException.
			return System.Math.Round(value, digits);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionSatisfiedImage()
		{
			// This returns the ConditionSatisfied resource as an object, and
			// GetConditionNotSatisfiedImage returns the other resource in the same way. This
			// method does not convert the resource to byte[] or string.
			return EC3.Properties.Resources.ConditionSatisfied;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetSpliceRatio(object issue)
		{
			// SpliceRatio is read as a typed double, so no unboxing or ResultDouble cast is
			// involved.
			return ((EC3.Data.IssueData)issue).SpliceRatio;
		}

		/// <summary>
		/// IssueData must be a class for this assignment to compile, so the new ratio is stored on
		/// the caller's issue object. Any later GetSpliceRatio call on that object returns the
		/// stored value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSpliceRatio(object issue, double value)
		{
			((EC3.Data.IssueData)issue).SpliceRatio = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionFzFzRd_BWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ConditionFzFzRd_BWR;
		}

		/// <summary>
		/// This overload forwards an int digits count in place of a UnitsConverter. A literal or an
		/// int variable selects it at compile time, but a value typed as object selects the
		/// converter overload instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddReplacementString(object replacer, object key, object value, int digits)
		{
			((BraveRex.Reporting.StringReplacer)replacer).AddReplacementString((string)key, (string)value, digits);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAw_WWR(object result)
		{
			// The _WWR getters run from here through GetConditionWeld2_WWR, and GetBww sits among
			// them. Each one returns a single SpliceResultData member as an object.
			return ((EC3.Data.SpliceResultData)result).Aw_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAwx_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Awx_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAwz_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Awz_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIy_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Iy_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIo_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Io_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTMz_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).TMz_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTNx_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).TNx_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTvz_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Tvz_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBww(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Bww;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetProportionWeld_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ProportionWeld_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionWeld1_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ConditionWeld1_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionWeld2_WWR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ConditionWeld2_WWR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvRd_BWL(object result)
		{
			// The _BWL getters mirror the _BWR ones in name and shape. They read members with the
			// _BWL suffix, so a change to one side's members does not affect the other.
			return ((EC3.Data.SpliceResultData)result).FvRd_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvb2xRd_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvb2xRd_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvb1zRd_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvb1zRd_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvb2zRd_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvb2zRd_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFz_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fz_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetE_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).e_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetM0_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).M0_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFMx_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FMx_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFMz_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FMz_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvz_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvz_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvx_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvx_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFxRd_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FxRd_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFzRd_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).FzRd_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionFxFxRd_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ConditionFxFxRd_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionNotSatisfiedImage()
		{
			// This returns the ConditionNotSatisfied resource, the counterpart to
			// GetConditionSatisfiedImage, in the same object-typed way.
			return EC3.Properties.Resources.ConditionNotSatisfied;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionFzFzRd_BWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ConditionFzFzRd_BWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAw_WWL(object result)
		{
			// The _WWL getters mirror the _WWR group. Their member set differs in places, for
			// example Ix_WWL and TMx_WWL, so each getter has to match the exact member name on
			// SpliceResultData.
			return ((EC3.Data.SpliceResultData)result).Aw_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAwx_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Awx_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAwz_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Awz_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIx_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Ix_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIy_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Iy_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIo_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Io_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTMx_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).TMx_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTNx_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).TNx_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTvz_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Tvz_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetProportionWeld_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ProportionWeld_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionWeld1_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ConditionWeld1_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionWeld2_WWL(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ConditionWeld2_WWL;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvRd_BUR(object result)
		{
			// The _BUR getters, from here to the end of the file, read members with the _BUR
			// suffix from SpliceResultData and return each one as an object.
			return ((EC3.Data.SpliceResultData)result).FvRd_BUR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFvb2xRd_BUR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Fvb2xRd_BUR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetConditionFxFxRd_BUR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).ConditionFxFxRd_BUR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAw_BUR(object result)
		{
			return ((EC3.Data.SpliceResultData)result).Aw_BUR;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTpar_BUR(object result)
		{
			// Tpar_BUR is returned as is, and like every other getter here, it throws when result
			// is not a SpliceResultData.
			return ((EC3.Data.SpliceResultData)result).Tpar_BUR;
		}
	}
}
