/*
 * Holds the fixed text tags that name each value in the column base reports and summary table,
 * together with the name of the report text file. Every member is a public static readonly string,
 * so the class keeps no changing state and needs no call order. Anything that matches against
 * these tags sees only the text, not the field. Several field names and their stored text do not
 * share the same numbering, and a few values repeat. Editing a string therefore changes which
 * entry a match on that text will reach, even when the field name stays the same.
 */
using System;
using System.Windows;

namespace EC3.Reports
{
	/// <summary>   
	/// Класс, содержащий в себе все русские наименования, наименования
	///  в модуле расчёта колонных баз и их уникальные идентификаторы. 
	///  </summary>   
	///__________________________________________________________________   
	public static class CTBStatString
	{
		#region ~~~TAGS FOR REPORTS AND SUMMARY TABLE

		/// <summary>   
		/// Имя файла, в который программа создаёт отчёт для расчётов колонных баз 
		/// Object Type - String
		/// </summary>   
		public static readonly string ReportFileName = "~FRepSt.txt";

		#endregion
		#region Is ft Notation of steel Grade or not
		/// <summary>
		/// The stored text differs from the field name in case and underscores ("Is_ft_check"
		/// against isFtcheck), so a text search for the field name will not find the tag in output.
		/// </summary>
		public static readonly string isFtcheck = "Is_ft_check";
		#endregion
		#region Column data
		/// <summary>
		/// Each column tag in this region equals its field name with the v_ prefix dropped, so a
		/// tag seen in output can be traced back to its field by text alone.
		/// </summary>
		public static readonly string v_W1 = "W1";
		public static readonly string v_Wpl1 = "Wpl1";
		public static readonly string v_W2 = "W2";
		public static readonly string v_Wpl2 = "Wpl2"; 
		public static readonly string v_Class = "Class";
		public static readonly string v_IssueID = "IssueID";
		public static readonly string v_GeomIng = "GeomIng";
		public static readonly string v_csect = "csect";
		public static readonly string v_cmat = "cmat";
		public static readonly string v_cDiamp1 = "cDiamp1";
		public static readonly string v_ctp1 = "ctp1";
		public static readonly string v_cab = "cab";
		public static readonly string v_clby = "clby";
		public static readonly string v_cfyb = "cfyb";
		#endregion
		#region Wedges data
		/// <summary>
		/// isWedgePresent has no v_ prefix and stores its own name as text, whereas the v_ wedge
		/// fields below drop the prefix in their value.
		/// </summary>
		public static readonly string isWedgePresent = "isWedgePresent";
		public static readonly string v_wsect = "wsect";
		public static readonly string v_wmat = "wmat";
		public static readonly string v_wheight = "wheight";
		public static readonly string v_wwidth = "wwidth"; 
		public static readonly string v_wtwb = "wtwb"; 
		public static readonly string v_wtfb = "wtfb"; 
		public static readonly string v_wab = "wab"; 
		public static readonly string v_wlby = "wlby"; 
		public static readonly string v_wfyb = "wfyb";
		#endregion
		
		#region Weld to Base Plate Wedge data
		/// <summary>
		/// Fields without the v_ prefix, such as this one, WebStifThick, StifPresent and
		/// WeldColStif, store their own name unchanged as text.
		/// </summary>
		public static readonly string WeldColBaseWedge = "WeldColBaseWedge";
		public static readonly string v_weld_awd = "weld_awd";
		#endregion
		#region Columns Base Plate data
		public static readonly string v_CbMat = "CbMat";
		public static readonly string v_CbDP = "CbDP";
		public static readonly string v_CbTP = "CbTP";
		public static readonly string v_CbFyb = "CbFyb";
		#endregion
		#region Stiffenner data
		public static readonly string v_StifMat = "StifMat";
		public static readonly string v_Stif_h = "Stif_h";
		public static readonly string v_Stif_h1 = "Stif_h1";
		public static readonly string v_Stif_l1 = "Stif_l1";
		public static readonly string v_Stif_es = "Stif_es";
		public static readonly string v_Stif_wst = "Stif_wst";
		public static readonly string WebStifThick = "WebStifThick";
		public static readonly string StifPresent = "StifPresent";
		#endregion
		#region Weld to Stiffenner data
		public static readonly string WeldColStif = "WeldColStif";
		public static readonly string v_weld_asv = "weld_asv";
		public static readonly string v_weld_ash = "weld_ash";
		#endregion
		#region Anchor data
		public static readonly string v_AncMat = "AncMat";
		public static readonly string v_Anctype = "Anctype";
		public static readonly string v_Anc_d = "Anc_d";
		public static readonly string v_Anc_h = "Anc_h";
		public static readonly string v_Anc_heff = "Anc_heff";
		public static readonly string v_Anc_n = "Anc_n";
		public static readonly string v_Anc_p = "Anc_p";
		public static readonly string v_Anc_d1 = "Anc_d1";
		public static readonly string v_Anc_d2 = "Anc_d2";
		#endregion
		#region Weld to Flange of Column data
		public static readonly string v_weld_a = "weld_a";
		#endregion
		#region Concrete mortar data
		public static readonly string v_Sf_Hf = "Sf_Hf";
		public static readonly string v_Sf_Wf = "Sf_Wf";
		public static readonly string v_Sf_Lf = "Sf_Lf";
		public static readonly string v_Sf_tg = "Sf_tg";
		public static readonly string v_Sf_Fckf = "Sf_Fckf";
		public static readonly string v_Sf_Fckg = "Sf_Fckg";
		public static readonly string v_Sf_Yc = "Sf_Yc";
		public static readonly string v_Sf_Cfg = "Sf_Cfg";
		#endregion
		#region Forces
		/// <summary>
		/// Because these members are static readonly rather than const, they cannot be used as
		/// switch case labels or attribute arguments, so matching against them has to use equality
		/// tests.
		/// </summary>
		public static readonly string v_ForceName = "ForceName";
		public static readonly string v_Forc_N = "Forc_N";
		public static readonly string v_Forc_M = "Forc_M";
		public static readonly string v_Forc_V = "Forc_V";
		#endregion
		#region  Components capacity data
		//Tension
		public static readonly string v_F1TRd = "F1TRd";
		public static readonly string v_F2TRd = "F2TRd";
		public static readonly string v_F3TRd = "F3TRd";
		public static readonly string v_FvjRd = "FvjRd";
		public static readonly string v_FtRd = "FtRd";
		public static readonly string v_FtRdp = "FtRdp";
		public static readonly string v_MjRd = "MjRd";
		public static readonly string TensionCapacity = "TensionCapacity";
		//Compression
		public static readonly string v_f3 = "f3";
		public static readonly string v_k1 = "k1";
		public static readonly string v_k3 = "k3";
		public static readonly string v_r1 = "r1";
		public static readonly string v_r2 = "r2";
		public static readonly string v_r3 = "r3";
		public static readonly string v_eeff = "eeff";
		public static readonly string v_BpRd = "BpRd";
		public static readonly string v_beta = "beta";
		public static readonly string v_NjRd = "NjRd";
		public static readonly string v_sumFtpln = "sumFtpln";
		public static readonly string v_NjRd1 = "NjRd1";
		/// <summary>
		/// v_arro1 stores the full spelling "arrow1", while the later arrow tags use the short
		/// "arroN" form, so a match on "arro1" will not reach this field.
		/// </summary>
		public static readonly string v_arro1 = "arrow1";
		public static readonly string v_isCond1 = "isCond1";
		public static readonly string v_proport1 = "proport1";
		public static readonly string CompresCapacity = "CompresCapacity";
		//Compression EC4 addition
		public static readonly string v_deffmin = "deffmin";
		public static readonly string v_deffmax = "deffmax";
		public static readonly string v_dp1eff = "dp1eff";
		public static readonly string v_fcd = "fcd";
		public static readonly string v_c = "c";
		public static readonly string v_betaj = "betaj";
		public static readonly string v_fy = "fy";
		public static readonly string v_fj = "fj";
		public static readonly string v_Frdu = "Frdu";
		public static readonly string v_fjd = "fjd";
		public static readonly string v_Acn = "Acn";
		public static readonly string v_NcRd = "NcRd";
		public static readonly string v_NNc = "NNc";
		public static readonly string v_arro2 = "arro2";
		public static readonly string v_isCond2 = "isCond2";
		public static readonly string v_proport2 = "proport2";
		//Bending
		public static readonly string v_Sx = "Sx";
		public static readonly string v_Zc = "Zc";
		/// <summary>
		/// v_R and v_r differ only in letter case, as do their values "R" and "r"; ordinal
		/// comparison keeps them apart, but a case-insensitive one would make them collide.
		/// </summary>
		public static readonly string v_R = "R";
		public static readonly string v_r = "r";
		public static readonly string v_Frdub = "Frdub";
		public static readonly string v_Acnb = "Acnb";
		public static readonly string v_e = "e";
		public static readonly string v_Z = "Z";
		public static readonly string v_MRd = "MRd";
		public static readonly string v_MRd1 = "MRd1";
		public static readonly string v_MRd2 = "MRd2";
		public static readonly string v_FTlRd = "FTlRd";
		public static readonly string v_FTrRd = "FTrRd";
		public static readonly string v_FClRd = "FClRd";
		public static readonly string v_FCrRd = "FCrRd";
		public static readonly string v_FtwcRd = "FtwcRd"; //Ft,wc,Rd
		public static readonly string v_Ftpl1 = "Ftpl1";
		public static readonly string v_Ftpl3 = "Ftpl3";
		public static readonly string v_FcfcRd = "FcfcRd";
		public static readonly string v_McRd1 = "McRd1";
		public static readonly string v_arro3 = "arro3";
		public static readonly string v_isCond3 = "isCond3";
		public static readonly string v_proport3 = "proport3";
		public static readonly string BendingCap = "BendingCap";
		//Shear
		public static readonly string v_FvRd = "FvRd";
		public static readonly string v_FbRd = "FbRd";
		public static readonly string v_FfRd = "FfRd";
		public static readonly string v_VjRd = "VjRd";
		public static readonly string v_FvRdwgy = "FvRdwgy";
		public static readonly string WedgeCap = "WedgeCap";
		public static readonly string v_VjRd1 = "VjRd1";
		public static readonly string v_arro4 = "arro4";
		public static readonly string v_isCond4 = "isCond4";
		public static readonly string v_proport4 = "proport4";
		public static readonly string ShearCap = "ShearCap";
		//Shear EC4 addition
		public static readonly string v_Aw = "Aw";
		public static readonly string v_Awy = "Awy";
		public static readonly string v_Iwy = "Iwy";
		public static readonly string v_Tperp = "Tperp";
		public static readonly string v_Tpar = "Tpar"; 
		public static readonly string v_Bw = "Bw";
		#endregion

		#region Additional Verification data
		//Tension
		public static readonly string v_force5_1 = "force6_ed1";
		/// <summary>
		/// From here on, field numbers and tag numbers are crossed. The tension fields numbered 5
		/// store "force6_ed1", "force6_ed2", "arro7", "isCond7" and "proport7", so a match on
		/// "arro7" reaches v_arro5 and not v_arro7.
		/// </summary>
		public static readonly string v_force5_2 = "force6_ed2";
		public static readonly string v_arro5 = "arro7";
		public static readonly string v_isCond5 = "isCond7";
		public static readonly string v_proport5 = "proport7";
		//Compression
		public static readonly string v_force6_1 = "force5_ed1";
		/// <summary>
		/// In the same way, the compression fields numbered 6 store "force5_ed1" and "force5_ed2"
		/// and the tags numbered 8 ("arro8", "isCond8", "proport8").
		/// </summary>
		public static readonly string v_force6_2 = "force5_ed2";
		public static readonly string v_arro6 = "arro8";
		public static readonly string v_isCond6 = "isCond8";
		public static readonly string v_proport6 = "proport8";
		//Bending out of plane
		public static readonly string v_force7_1 = "force4_Ed1";
		public static readonly string v_arro7 = "arro5";
		public static readonly string v_isCond7 = "isCond5";
		public static readonly string AddVeriNNt = "AddVeriNNt";
		//Compression EC4 addition
		public static readonly string v_force8_1 = "force8_1";
		/// <summary>
		/// The EC4 compression pair is also shifted: v_arro8 and v_isCond8 store "arro6" and
		/// "isCond6", while v_force8_1 keeps its own number in "force8_1".
		/// </summary>
		public static readonly string v_arro8 = "arro6";
		public static readonly string v_isCond8 = "isCond6";
		public static readonly string AddVeriNNc = "AddVeriNNc";
		//Bending EC4 addition
		public static readonly string v_force9_1 = "force9_1";
		/// <summary>
		/// From the EC4 bending group onward, field numbers and tag numbers agree again, for
		/// example v_arro9 = "arro9" and v_force10_1 = "force10_1".
		/// </summary>
		public static readonly string v_arro9 = "arro9";
		public static readonly string v_isCond9 = "isCond9";
		public static readonly string AddVeriMMc = "AddVeriMMc";
		//Shear EC4 addition
		public static readonly string v_force10_1 = "force10_1";
		public static readonly string v_arro10 = "arro10";
		public static readonly string v_isCond10 = "isCond10";
		public static readonly string AddVeriVVc = "AddVeriVVc";
		//Beam to column connection in case of st.column
		public static readonly string AddVeriBeam = "AddVeriBeam";
		#endregion

		#region Critical Component data

		public static readonly string v_conectVeri = "conectVeri";
		/// <summary>
		/// isCritical and v_isCritical hold the same text "isCritical", so a match on that text
		/// cannot tell which of the two fields was meant.
		/// </summary>
		public static readonly string isCritical = "isCritical";
		public static readonly string v_isCritical = "isCritical"; 
		//Critical components
		public static readonly string Crit1 = "Crit1"; 
		/// <summary>
		/// Most critical copies append _c to the base tag. This one appends it to "NjRd1", the
		/// value of v_NjRd1, and not to "NjRd", the value of v_NjRd.
		/// </summary>
		public static readonly string v_NjRd_c = "NjRd1_c";
		public static readonly string v_arro1_c = "arrow1_c";
		public static readonly string v_isCond1_c = "isCond1_c";
		public static readonly string v_proport1_c = "proport1_c";
		public static readonly string Crit2 = "Crit2"; 
		public static readonly string v_NNc_c = "NNc_c";
		public static readonly string v_arro2_c = "arro2_c";
		public static readonly string v_isCond2_c = "isCond2_c";
		public static readonly string v_proport2_c = "proport2_c";
		public static readonly string Crit3 = "Crit3";
		/// <summary>
		/// v_MjRd_c stores "MjRd1" with no _c suffix, unlike its siblings v_arro3_c, v_isCond3_c
		/// and v_proport3_c.
		/// </summary>
		public static readonly string v_MjRd_c = "MjRd1";
		public static readonly string v_arro3_c = "arro3_c";
		public static readonly string v_isCond3_c = "isCond3_c";
		public static readonly string v_proport3_c = "proport3_c";
		public static readonly string Crit4 = "Crit4";
		/// <summary>
		/// v_VjRd_c holds "VjRd1", the same text as v_VjRd1 in the shear group, so a match on that
		/// tag cannot separate the critical entry from the shear entry.
		/// </summary>
		public static readonly string v_VjRd_c = "VjRd1";
		public static readonly string v_arro4_c = "arro4_c";
		public static readonly string v_isCond4_c = "isCond4_c";
		public static readonly string v_proport4_c = "proport4_c";
		//Critical components
		public static readonly string Crit5 = "Crit5";
		/// <summary>
		/// The Crit5 copies carry over the crossed numbering of the additional verification tags
		/// with _c appended: v_force5_1_c stores "force6_ed1_c" and v_arro5_c stores "arro7_c".
		/// </summary>
		public static readonly string v_force5_1_c = "force6_ed1_c";
		public static readonly string v_force5_2_c = "force6_ed2_c";
		public static readonly string v_arro5_c = "arro7_c";
		public static readonly string v_isCond5_c = "isCond7_c";
		public static readonly string v_proport5_c = "proport7_c";
		//Critical components
		public static readonly string Crit6 = "Crit6";
		/// <summary>
		/// The Crit6 copies follow the compression crossing: v_force6_1_c stores "force5_ed1_c",
		/// and the arrow, condition and proportion fields store tags numbered 8.
		/// </summary>
		public static readonly string v_force6_1_c = "force5_ed1_c";
		public static readonly string v_force6_2_c = "force5_ed2_c";
		public static readonly string v_arro6_c = "arro8_c";
		public static readonly string v_isCond6_c = "isCond8_c";
		public static readonly string v_proport6_c = "proport8_c";

		/// <summary>
		/// Crit7 to Crit10 have only their own name tags in this class, with no per-component _c
		/// value tags like those kept for Crit1 to Crit6.
		/// </summary>
		public static readonly string Crit7 = "Crit7";
		public static readonly string Crit8 = "Crit8";
		public static readonly string Crit9 = "Crit9";
		public static readonly string Crit10 = "Crit10";
		#endregion
		
		#region Warnings

		public static readonly string v_WarningMessage = "WarningMessage";
		public static readonly string Nul0 = "Nul0";
		public static readonly string WarMes = "WarMes";
		public static readonly string WarningsCap = "WarningsCap";

		public static readonly string v_beff = "beff";
		public static readonly string v_omega = "omega";
		#endregion

		#region Summary Table
		public static readonly string SummTab_Tens = "SummTab_Tens";
		public static readonly string SummTab_Bend = "SummTab_Bend";
		public static readonly string SummTab_Shear = "SummTab_Shear";
		public static readonly string SummTab_Compres = "SummTab_Compres";

		/// <summary>
		/// These summary tags are distinct texts from the capacity tags above: "McRd" differs from
		/// v_McRd1's "McRd1", and "NcRdAdd" differs from v_NcRd's "NcRd", so summary entries do not
		/// collide with them.
		/// </summary>
		public static readonly string v_McRd = "McRd";
		public static readonly string v_VcRd = "VcRd";
		public static readonly string v_NcRdAdd = "NcRdAdd";
		public static readonly string v_NtRd = "NtRd";

		public static readonly string BendCase1 = "BendCase1";
		public static readonly string BendCase2 = "BendCase2";
		public static readonly string BendCase3 = "BendCase3";
		public static readonly string BendCase4 = "BendCase4";

		//TRCW
		public static readonly string v_TRCW_Prop = "TRCW_Prop";
		public static readonly string v_arro11 = "arro11";
		public static readonly string v_isCond11 = "isCond11";
		public static readonly string v_proport11 = "proport11";
		/// <summary>
		/// Crit11 breaks the CritN pattern by storing "TRCW_Crit", so a tag built as "Crit"
		/// followed by 11 would not equal this value.
		/// </summary>
		public static readonly string Crit11 = "TRCW_Crit";
		public static readonly string v_FvRd1wgy = "FvRd1wgy";
		public static readonly string v_FvRd2wgy = "FvRd2wgy";
		#endregion
	}
}
