/*
 * Casts untyped object arguments to concrete reporting and result types, so the rest of the
 * partial class can work through object-typed helpers. Almost every static helper does one cast
 * and then reads or writes a single member. A wrong runtime type throws InvalidCastException, and
 * a null source object fails when its member is accessed. Result data is reached in steps:
 * ApexResultData yields beams, plates, stiffeners and bolts, and the profile, plate, stiffener and
 * bolt getters then read their fields. Report output goes through a StringReplacer, which is given
 * a name, a template path, replacement strings, images and nested dynamic blocks.
 */
using System.Collections.Generic;
using BraveRex.Reporting;
using ResultDomain = EC3.Data;


namespace EC3.Reports
{
	public partial class ApexReport
	{
		/// <summary>
		/// Every check flag starts true and every ratio text starts empty, except the three ratio14
		/// texts, which come from helper methods. The static constructor has already finished
		/// before this body runs, so ExecuteExternalCheck runs once for the type and again for each
		/// new instance.
		/// </summary>
		public ApexReport()
		{
			ExecuteExternalCheck();
			this.structuralCheck1 = true;
			this.structuralCheck2 = true;
			this.structuralCheck3 = true;
			this.structuralCheck4 = true;
			this.structuralCheck5 = true;
			this.structuralCheck6 = true;
			this.structuralCheck7 = true;
			this.structuralCheck8 = true;
			this.bucklingCheck1 = true;
			this.bucklingCheck2 = true;
			this.bucklingCheck3 = true;
			this.bucklingCheck4 = true;
			this.bucklingCheck5 = true;
			this.bucklingCheck6 = true;
			this.interactionCheck1 = true;
			this.interactionCheck2 = true;
			this.builtUpColumnCheck = true;
			this.ratio1Text1 = string.Empty;
			this.ratio1Text2 = string.Empty;
			this.ratio2Text1 = string.Empty;
			this.ratio2Text2 = string.Empty;
			this.ratio3Text1 = string.Empty;
			this.ratio3Text2 = string.Empty;
			this.ratio3Text3 = string.Empty;
			this.ratio4Text1 = string.Empty;
			this.ratio4Text2 = string.Empty;
			this.ratio4Text3 = string.Empty;
			this.ratio5Text1 = string.Empty;
			this.ratio5Text2 = string.Empty;
			this.ratio5Text3 = string.Empty;
			this.ratio6Text1 = string.Empty;
			this.ratio6Text2 = string.Empty;
			this.ratio6Text3 = string.Empty;
			this.ratio6Text4 = string.Empty;
			this.ratio7Text1 = string.Empty;
			this.ratio7Text2 = string.Empty;
			this.ratio7Text3 = string.Empty;
			this.ratio8Text1 = string.Empty;
			this.ratio8Text2 = string.Empty;
			this.ratio8Text3 = string.Empty;
			this.ratio9Text1 = string.Empty;
			this.ratio9Text2 = string.Empty;
			this.ratio10Text1 = string.Empty;
			this.ratio10Text2 = string.Empty;
			this.ratio10Text3 = string.Empty;
			this.ratio10Text4 = string.Empty;
			this.ratio11Text1 = string.Empty;
			this.ratio11Text2 = string.Empty;
			this.ratio12Text1 = string.Empty;
			this.ratio12Text2 = string.Empty;
			this.ratio13Text1 = string.Empty;
			this.ratio13Text2 = string.Empty;
			// These calls come after every other field has been assigned, so any of those fields
			// the helpers read already hold their starting values.
			this.ratio14Text1 = GetAllSmallerText();
			this.ratio14Text2 = GetAllBiggestText();
			this.ratio14Text3 = GetAllEqualText();
		}

		/// <summary>
		/// Runs once for the type, before the first instance is created or any static member is
		/// used, so encodedText is assigned before any helper could read it.
		/// </summary>
		static ApexReport()
		{
			ExecuteExternalCheck();
			encodedText = "_calc_note_";
		}

		/// <summary>
		/// The factory must be a ReportFactory. The returned page is typed object, and IsFullMode
		/// then needs it to be a CalculationNotePage.
		/// </summary>
		internal static object GetCalcNotePage(object factory)
		{
			return ((ReportFactory)factory).CalcNotePage;
		}

		internal static bool IsFullMode(object page)
		{
			return ((CalculationNotePage)page).IsFullMode;
		}

		/// <summary>
		/// Both arguments go through casts. The name must be a string or null, because any other
		/// object throws InvalidCastException.
		/// </summary>
		internal static void SetReplacerName(object replacer, object name)
		{
			((StringReplacer)replacer).Name = (string)name;
		}

		internal static void SetPathToTemplate(object replacer, object path)
		{
			((StringReplacer)replacer).PathToTemplate = (string)path;
		}

		/// <summary>
		/// The key and value must be strings, and the converter must be a UnitsConverter or null,
		/// since a reference cast of null succeeds. All three are passed to the replacer in one
		/// call.
		/// </summary>
		internal static void AddReplacementString(object replacer, object key, object value, object converter)
		{
			((StringReplacer)replacer).AddReplacementString((string)key, (string)value, (UnitsConverter)converter);
		}

		/// <summary>
		/// Beam1 and Beam2 come back as objects that feed the profile getters below. Those getters
		/// cast to ProfileResultData, so the stored types must match or the casts fail.
		/// </summary>
		internal static object GetBeam1(object data)
		{
			return ((ResultDomain.ApexResultData)data).Beam1;
		}

		internal static object GetSectionName(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).SectionName;
		}

		internal static object GetMaterialName(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).MaterialName;
		}

		internal static object GetHb1(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).Hb1;
		}

		internal static object GetWb1(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).Wb1;
		}

		internal static object GetTwb1(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).Twb1;
		}

		internal static object GetTfb1(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).Tfb1;
		}

		internal static object GetAb(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).Ab;
		}

		internal static object GetWyMin(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).WyMin;
		}

		internal static object GetWplyMin(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).WplyMin;
		}

		internal static object GetBeam2(object data)
		{
			return ((ResultDomain.ApexResultData)data).Beam2;
		}

		internal static object GetLby(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).Lby;
		}

		internal static object GetFyb(object profile)
		{
			return ((ResultDomain.ProfileResultData)profile).Fyb;
		}

		internal static object GetPlates(object data)
		{
			return ((ResultDomain.ApexResultData)data).Plates;
		}

		/// <summary>
		/// Hp, Bp, Tp and Fyp all need a PlateResultData argument. Any other object throws
		/// InvalidCastException rather than returning a default.
		/// </summary>
		internal static object GetHp(object plate)
		{
			return ((ResultDomain.PlateResultData)plate).Hp;
		}

		internal static object GetPlateBp(object plate)
		{
			return ((ResultDomain.PlateResultData)plate).Bp;
		}

		internal static object GetTp(object plate)
		{
			return ((ResultDomain.PlateResultData)plate).Tp;
		}

		internal static object GetFyp(object plate)
		{
			return ((ResultDomain.PlateResultData)plate).Fyp;
		}

		internal static object GetLowerStiffener(object data)
		{
			return ((ResultDomain.ApexResultData)data).LowerStiffener;
		}

		internal static object GetHsl(object stiffener)
		{
			return ((ResultDomain.StiffenersResultData)stiffener).Hsl;
		}

		internal static object GetLsl(object stiffener)
		{
			return ((ResultDomain.StiffenersResultData)stiffener).Lsl;
		}

		internal static object GetTwsl(object stiffener)
		{
			return ((ResultDomain.StiffenersResultData)stiffener).Twsl;
		}

		internal static object GetAngle(object stiffener)
		{
			return ((ResultDomain.StiffenersResultData)stiffener).Angle;
		}

		internal static object GetTfsl(object stiffener)
		{
			return ((ResultDomain.StiffenersResultData)stiffener).Tfsl;
		}

		/// <summary>
		/// The block is itself a StringReplacer, so report sections nest: a replacer set up with
		/// these same helpers can be attached inside another. AddNamedDynamicBlock does the same
		/// under a string name.
		/// </summary>
		internal static void AddDynamicBlock(object replacer, object block)
		{
			((StringReplacer)replacer).AddDynamicBlock((StringReplacer)block);
		}

		internal static object GetAsl(object data)
		{
			return ((ResultDomain.ApexResultData)data).Asl;
		}

		internal static object GetUpperStiffener(object data)
		{
			return ((ResultDomain.ApexResultData)data).UpperStiffener;
		}

		internal static object GetAsu(object data)
		{
			return ((ResultDomain.ApexResultData)data).Asu;
		}

		internal static object GetBolts(object data)
		{
			return ((ResultDomain.ApexResultData)data).Bolts;
		}

		internal static object GetBoltD(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).D;
		}

		internal static object GetBoltCl(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).Cl;
		}

		/// <summary>
		/// The bolt counts Nh, Nv and N come back as int rather than object, so callers can do
		/// arithmetic on them without a further cast.
		/// </summary>
		internal static int GetBoltNh(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).Nh;
		}

		internal static int GetBoltNv(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).Nv;
		}

		internal static int GetBoltN(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).N;
		}

		internal static object GetBoltDu(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).Du;
		}

		internal static object GetBoltDl(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).Dl;
		}

		internal static object GetBoltAbc(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).Abc;
		}

		/// <summary>
		/// The cast to string accepts null, and the method then returns true. Any non-string object
		/// throws InvalidCastException instead of returning false.
		/// </summary>
		internal static bool IsNullOrEmpty(object text)
		{
			return string.IsNullOrEmpty((string)text);
		}

		/// <summary>
		/// This is the one setter on result data in this file. It writes Abc on the bolt object
		/// itself, so any later GetBoltAbc on that bolt returns the new value.
		/// </summary>
		internal static void SetBoltAbc(object bolt, object value)
		{
			((ResultDomain.BoltResultData)bolt).Abc = (string)value;
		}

		internal static object GetBoltW(object bolt)
		{
			return ((ResultDomain.BoltResultData)bolt).W;
		}

		internal static object GetAw(object data)
		{
			return ((ResultDomain.ApexResultData)data).Aw;
		}

		internal static object GetAf(object data)
		{
			return ((ResultDomain.ApexResultData)data).Af;
		}

		internal static object GetYm0(object data)
		{
			return ((ResultDomain.ApexResultData)data).ym0;
		}

		internal static object GetYm2(object data)
		{
			return ((ResultDomain.ApexResultData)data).ym2;
		}

		internal static object GetYm3(object data)
		{
			return ((ResultDomain.ApexResultData)data).ym3;
		}

		internal static object GetYm3Ser(object data)
		{
			return ((ResultDomain.ApexResultData)data).ym3ser;
		}

		internal static object GetN(object data)
		{
			return ((ResultDomain.ApexResultData)data).N;
		}

		internal static object GetT(object data)
		{
			return ((ResultDomain.ApexResultData)data).T;
		}

		internal static object GetNb(object data)
		{
			return ((ResultDomain.ApexResultData)data).Nb;
		}

		internal static object GetMb(object data)
		{
			return ((ResultDomain.ApexResultData)data).Mb;
		}

		internal static object GetVb(object data)
		{
			return ((ResultDomain.ApexResultData)data).Vb;
		}

		internal static object GetNtRd(object data)
		{
			return ((ResultDomain.ApexResultData)data).NtRd;
		}

		internal static object GetVcRd(object data)
		{
			return ((ResultDomain.ApexResultData)data).VcRd;
		}

		internal static object GetFtRd(object data)
		{
			return ((ResultDomain.ApexResultData)data).FtRd;
		}

		internal static object GetFbRd(object data)
		{
			return ((ResultDomain.ApexResultData)data).FbRd;
		}

		internal static object GetFtRdExt(object data)
		{
			return ((ResultDomain.ApexResultData)data).FtRdExt;
		}

		internal static object GetBpRd(object data)
		{
			return ((ResultDomain.ApexResultData)data).BpRd;
		}

		internal static object GetMcRd(object data)
		{
			return ((ResultDomain.ApexResultData)data).McRd;
		}

		internal static object GetFvRd(object data)
		{
			return ((ResultDomain.ApexResultData)data).FvRd;
		}

		/// <summary>
		/// Unlike the other result getters, ConCat keeps its enum type, so callers can compare or
		/// switch on it directly.
		/// </summary>
		internal static ResultDomain.ConnectionShearCategory GetConCat(object data)
		{
			return ((ResultDomain.ApexResultData)data).ConCat;
		}

		internal static object GetFsRdC(object data)
		{
			return ((ResultDomain.ApexResultData)data).FsRd_c;
		}

		internal static object GetFsRdB(object data)
		{
			return ((ResultDomain.ApexResultData)data).FsRd_b;
		}

		internal static void AddNamedDynamicBlock(object replacer, object name, object block)
		{
			((StringReplacer)replacer).AddDynamicBlock((string)name, (StringReplacer)block);
		}

		/// <summary>
		/// The argument must be a byte array, which is handed to ImageStore.PutImage, and the
		/// result is returned as object. AddReplacementImage casts its image argument to string, so
		/// raw bytes cannot be passed to it directly.
		/// </summary>
		internal static object PutImage(object image)
		{
			return ImageStore.PutImage((byte[])image);
		}

		internal static void AddReplacementImage(object replacer, object key, object image)
		{
			((StringReplacer)replacer).AddReplacementImage((string)key, (string)image);
		}

		/// <summary>
		/// Mx through LEff2G each read one field of an EffLengthRow. The G-suffixed getters read
		/// fields separate from their unsuffixed counterparts.
		/// </summary>
		internal static object GetMx(object row)
		{
			return ((ResultDomain.EffLengthRow)row).Mx;
		}

		internal static object GetE(object row)
		{
			return ((ResultDomain.EffLengthRow)row).E;
		}

		internal static object GetEx(object row)
		{
			return ((ResultDomain.EffLengthRow)row).Ex;
		}

		internal static object GetP(object row)
		{
			return ((ResultDomain.EffLengthRow)row).P;
		}

		internal static object GetLEffCp(object row)
		{
			return ((ResultDomain.EffLengthRow)row).LEffCp;
		}

		internal static object GetLEffNc(object row)
		{
			return ((ResultDomain.EffLengthRow)row).LEffNc;
		}

		internal static object GetLEff1(object row)
		{
			return ((ResultDomain.EffLengthRow)row).LEff1;
		}

		internal static object GetLEff2(object row)
		{
			return ((ResultDomain.EffLengthRow)row).LEff2;
		}

		internal static object GetLEffCpG(object row)
		{
			return ((ResultDomain.EffLengthRow)row).LEffCpG;
		}

		internal static object GetLEffNcG(object row)
		{
			return ((ResultDomain.EffLengthRow)row).LEffNcG;
		}

		internal static object GetLEff1G(object row)
		{
			return ((ResultDomain.EffLengthRow)row).LEff1G;
		}

		internal static object GetLEff2G(object row)
		{
			return ((ResultDomain.EffLengthRow)row).LEff2G;
		}

		/// <summary>
		/// The cast needs a List of EffLengthRow. An array or other collection of rows throws
		/// InvalidCastException, and an empty list gives 0.
		/// </summary>
		internal static int GetRowCount(object rows)
		{
			return ((List<ResultDomain.EffLengthRow>)rows).Count;
		}

		/// <summary>
		/// The value must box a ResultDouble, and the double comes from that type's conversion
		/// operator. A boxed double or other numeric type throws InvalidCastException, because
		/// casting from object applies no user-defined conversion.
		/// </summary>
		internal static double ToDouble(object value)
		{
			return (double)(ResultDomain.ResultDouble)value;
		}
	}
}
