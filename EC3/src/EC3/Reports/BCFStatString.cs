/*
 * Holds the text keys used to name report values, tables and sections, plus the file name of the
 * report output, all as public static readonly strings. The class is static and partial, so it
 * can't be instantiated, and any other partial declaration of BCFStatString in the same namespace
 * and assembly adds to this same type; a member name repeated there fails to compile. No method
 * here reads or combines the keys, and nothing changes after the type initializer assigns them.
 * Several values repeat exactly or differ from another key only in letter case, so how callers
 * compare strings decides whether such keys can be told apart.
 */
using System;


namespace EC3.Reports
{
    static public partial class BCFStatString
    {
        /// <summary>
        /// The value is a bare file name with no folder, so whatever code opens it decides the
        /// directory; a relative name given straight to System.IO resolves against the process's
        /// current working directory. Because the fields are static readonly rather than const,
        /// assemblies that reference them read the value at run time and see a change without
        /// recompiling, but none of these fields can be used as a switch case label or an attribute
        /// argument.
        /// </summary>
        public static readonly String ReportFileName= "Report.txt"; //nazev vystupniho souboru

        /// <summary>
        /// The first beam's pair of keys is mirrored by the second pair below, which uses the
        /// suffix 2 in both the field name and the value.
        /// </summary>
        public static readonly String v_W1 = "w1"; //vaznik 1 - teoreticka sirka
        public static readonly String v_Wpl1 = "wpl1"; //vaznik 1 - delka plastickeho partu
        public static readonly String v_W2 = "w2"; //vaznik 2  - teoreticka sirka
        public static readonly String v_Wpl2 = "wpl2"; //vaznik 2 - delka plastickeho partu

        /// <summary>
        /// These two class keys sit beside each other and differ only in their first word, Col
        /// versus Beam.
        /// </summary>
        public static readonly String v_ColClass = "ColClass";
        public static readonly String v_BeamClass = "BeamClass";

        /// <summary>
        /// These keys differ only in the suffix after the underscore, c versus b, so code that
        /// builds key names by appending a suffix has to use exactly these letters.
        /// </summary>
        public static readonly String v_McRd_c = "McRd_c";
        public static readonly String v_McRd_b = "McRd_b";

        public static readonly String v_IssueID = "IssueID";

        //-----------BEAM---------
        public static readonly String v_b1sect = "b1sect"; //nazev prurezu vazniku
        /// <summary>
        /// The b1 keys and the b2 keys that follow form two parallel sets of nine, sect, mat,
        /// height, width, twb, tfb, ab, lby and fyb, and they differ only in the digit after b.
        /// </summary>
        public static readonly String v_b1mat = "b1mat"; //material
        public static readonly String v_b1height = "b1height";
        public static readonly String v_b1width = "b1width";
        public static readonly String v_b1twb = "b1twb";
        public static readonly String v_b1tfb = "b1tfb";
        public static readonly String v_b1ab = "b1ab";
        public static readonly String v_b1lby = "b1lby"; //delka tydniku vazniku
        public static readonly String v_b1fyb = "b1fyb"; //mez kluzu vazniku    
        /// <summary>
        /// This is the second beam's set, which matches the b1 set above one for one; adding a key
        /// to one set without the other leaves the two beams described unequally.
        /// </summary>
        public static readonly String v_b2sect = "b2sect";
        public static readonly String v_b2mat = "b2mat";
        public static readonly String v_b2height = "b2height";
        public static readonly String v_b2width = "b2width";
        public static readonly String v_b2twb = "b2twb";
        public static readonly String v_b2tfb = "b2tfb";
        public static readonly String v_b2ab = "b2ab";
        public static readonly String v_b2lby = "b2lby";
        public static readonly String v_b2fyb = "b2fyb";

        //--------END PLATE-----------

        public static readonly String EndPlate = "EndPlate";
        /// <summary>
        /// These keys name report sections, and their values are written in PascalCase. The v_ keys
        /// below are camelCase values, so any comparison that is sensitive to case keeps the two
        /// kinds apart.
        /// </summary>
        public static readonly String BoltsData = "BoltsData";
        public static readonly String BoltsCapacity = "BoltsCapacity";
        public static readonly String TStubTables = "TStubTables";

        /// <summary>
        /// Each end-plate key is the text endplate followed by an upper-case suffix; the material
        /// key has no matching yield or size suffix beside it.
        /// </summary>
        public static readonly String v_endplateMat = "endplateMat"; //material
        public static readonly String v_endplateHP = "endplateHP"; //vyska
        public static readonly String v_endplateBP = "endplateBP"; //sirka
        public static readonly String v_endplateTP = "endplateTP";
        public static readonly String v_endplateFyb = "endplateFyb"; //mez kluzu


        //----------Stiff---------

        public static readonly String LowStiff = "LowStiff";

        /// <summary>
        /// The lower stiffener keys all start with lowStif_ and end in l. The upper set further
        /// down uses the same stems ending in u, except the angle key, which is ang in both sets.
        /// </summary>
        public static readonly String v_lowStif_hsl = "lowStif_hsl";
        public static readonly String v_lowStif_lsl = "lowStif_lsl";
        public static readonly String v_lowStif_twsl = "lowStif_twsl";
        public static readonly String v_lowStif_ang = "lowStif_ang"; //uhel priciny v radianech a stupnich
        /// <summary>
        /// The field name starts with a capital L but the stored value is lowStif_tfsl, lower case
        /// like its neighbours, so a lookup finds it under the lower-case text.
        /// </summary>
        public static readonly String v_LowStif_tfsl = "lowStif_tfsl";
        public static readonly String v_lowStif_bfsl = "lowStif_bfsl"; //smernice

        /// <summary>
        /// This section key and the weld key below it mirror the UpStiffWeld and weld_asu pair
        /// further down, with asl and asu as the only difference in the weld values.
        /// </summary>
        public static readonly String LowStiffWeld = "LowStiffWeld";
        public static readonly String v_weld_asl = "weld_asl"; //svar


        public static readonly String UpStiff = "UpStiff";

        /// <summary>
        /// These upper stiffener values match the lower set one for one, hsu, lsu, twsu, ang, tfsu
        /// and bfsu against hsl, lsl, twsl, ang, tfsl and bfsl, so the two angle keys differ only
        /// in their up or low prefix.
        /// </summary>
        public static readonly String v_upStif_hsu = "upStif_hsu";
        public static readonly String v_upStif_lsu = "upStif_lsu";
        public static readonly String v_upStif_twsu = "upStif_twsu";
        public static readonly String v_upStif_ang = "upStif_ang";
        public static readonly String v_upStif_tfsu = "upStif_tfsu";
        public static readonly String v_upStif_bfsu = "upStif_bfsu";

        public static readonly String UpStiffWeld = "UpStiffWeld";
        public static readonly String v_weld_asu = "weld_asu";


        //---------Strikalo----------

        public static readonly String v_bolts_d = "bolts_d"; //prumer
        /// <summary>
        /// All seven bolt values share the prefix bolts_ with a short suffix. The spacing and row
        /// keys below also use that prefix, while the two weld keys after them use weld_ instead.
        /// </summary>
        public static readonly String v_bolts_cl = "bolts_cl"; //trida
        public static readonly String v_bolts_nh = "bolts_nh";
        public static readonly String v_bolts_nv = "bolts_nv";
        public static readonly String v_bolts_n = "bolts_n"; //celkem
        public static readonly String v_bolts_du = "bolts_du"; //vzdalenost U+
        public static readonly String v_bolts_dl = "bolts_dl"; //vzdalenost U-

        /// <summary>
        /// Neither key follows the two-letter suffix pattern of the bolt keys above it; the values
        /// are bolts_space and bolts_w.
        /// </summary>
        public static readonly String v_bolts_space = "bolts_space"; //vzdalenost sloupců
        public static readonly String v_bolts_w = "bolts_w"; //vzdalenost radku

        public static readonly String v_weld_aw = "weld_aw"; //svar srikla
        public static readonly String v_weld_af = "weld_af"; //svar priruby



        public static readonly String v_ForceName = "ForceName"; //nazev zatizovaciho stavu, casto v React se nazývá Loadcase

        //----------ForceError------------
        public static readonly String v_NodBeamForc_N = "NodBeamForc_N";
        /// <summary>
        /// The three force groups, NodBeamForc, ColUpForc and ColLowForc, each end in _N, _M or _V,
        /// so the nine values form a three by three grid of location against force component.
        /// </summary>
        public static readonly String v_NodBeamForc_M = "NodBeamForc_M";
        public static readonly String v_NodBeamForc_V = "NodBeamForc_V";

        /// <summary>
        /// This is the same N, M, V triple as the node beam group, under the ColUpForc prefix.
        /// </summary>
        public static readonly String v_ColUpForc_N = "ColUpForc_N";
        public static readonly String v_ColUpForc_M = "ColUpForc_M";
        public static readonly String v_ColUpForc_V = "ColUpForc_V";

        /// <summary>
        /// This is the same triple again, under the ColLowForc prefix, which completes the grid.
        /// </summary>
        public static readonly String v_ColLowForc_N = "ColLowForc_N";
        public static readonly String v_ColLowForc_M = "ColLowForc_M";
        public static readonly String v_ColLowForc_V = "ColLowForc_V";

        //-----------Resistance---------

        public static readonly String v_NtRd = "NtRd";
        /// <summary>
        /// These values carry no prefix or separator, unlike the up and low variants further down
        /// such as Nt_Rd_up, so NtRd and Nt_Rd_up are different keys.
        /// </summary>
        public static readonly String v_MbplRd = "MbplRd";
        public static readonly String v_VcRd = "VcRd";

        /// <summary>
        /// The three values differ only in their second letter, t, v or s. FvRdReplaser and
        /// FsRdReplaser further down hold the single letters v and s.
        /// </summary>
        public static readonly String v_FtRd = "FtRd";
        public static readonly String v_FvRd = "FvRd";
        public static readonly String v_FsRd = "FsRd";

        /// <summary>
        /// The cf-suffixed values append cf to the FbRd and BpRd stems, and FbRdext appends ext.
        /// </summary>
        public static readonly String v_FbRd = "FbRd";
        public static readonly String v_FbRdext = "FbRdext";
        public static readonly String v_BpRd = "BpRd";
        public static readonly String v_FbRdcf = "FbRdcf";
        public static readonly String v_BpRdcf= "BpRdcf";

        /// <summary>
        /// The field names refer to tables 6_4 and 6_5 but the stored values are CoefPlast and
        /// CoefElast; any lookup uses those words, not the numbers.
        /// </summary>
        public static readonly String v_tabNum = "tabNum"; //cislo tabulky real
        public static readonly String tabNum6_4 = "CoefPlast";
        public static readonly String tabNum6_5 = "CoefElast";
        public static readonly String v_GeomIng = "GeomIng"; //metoda inzenyrske posudky jako alpha

        /// <summary>
        /// This group has a section key followed by the per-row keys t_num, t_m, t_mx, t_e, t_ex
        /// and t_p, then four Leff keys and their _g twins.
        /// </summary>
        public static readonly String EffectLength = "EffectLength";
        public static readonly String t_num1 = "t_num"; //poradove cislo
        public static readonly String t_m = "t_m"; //hodnota m
        public static readonly String t_mx = "t_mx";
        public static readonly String t_e = "t_e";
        public static readonly String t_ex = "t_ex";
        public static readonly String t_p = "t_p";

        /// <summary>
        /// The four Leff values end in cp, nc, 1 and 2. The next group appends _g to each of them,
        /// giving eight distinct keys.
        /// </summary>
        public static readonly String t_Leff_cp = "t_Leff_cp";
        public static readonly String t_Leff_nc = "t_Leff_nc";
        public static readonly String t_Leff_1 = "t_Leff_1";
        public static readonly String t_Leff_2 = "t_Leff_2";

        /// <summary>
        /// These are the _g twins of the four Leff keys above.
        /// </summary>
        public static readonly String t_Leff_cp_g = "t_Leff_cp_g";
        public static readonly String t_Leff_nc_g = "t_Leff_nc_g";
        public static readonly String t_Leff_1_g = "t_Leff_1_g";
        public static readonly String t_Leff_2_g = "t_Leff_2_g";

        /// <summary>
        /// This column flange group repeats the EffectLength row keys with a trailing 1 on each
        /// value, so t_m becomes t_m1 and t_Leff_1 becomes t_Leff_11.
        /// </summary>
        public static readonly String EffectLengthColFlan = "EffectLengthColFlan";
        /// <summary>
        /// The field t_num11 stores t_num1, while the field named t_num1 above stores t_num; field
        /// names and values are offset by one digit here.
        /// </summary>
        public static readonly String t_num11 = "t_num1"; //poradove cislo
        public static readonly String t_m1 = "t_m1"; //hodnota m
        public static readonly String t_mx1 = "t_mx1";
        public static readonly String t_e1 = "t_e1";
        public static readonly String t_ex1 = "t_ex1";
        public static readonly String t_p1 = "t_p1";

        /// <summary>
        /// The same rule holds for the Leff keys: t_Leff_1 gains a 1 to give t_Leff_11, and
        /// t_Leff_2 gives t_Leff_21.
        /// </summary>
        public static readonly String t_Leff_cp1 = "t_Leff_cp1";
        public static readonly String t_Leff_nc1 = "t_Leff_nc1";
        public static readonly String t_Leff_11 = "t_Leff_11";
        public static readonly String t_Leff_21 = "t_Leff_21";

        /// <summary>
        /// The _g twins follow the same rule, with the 1 placed after _g, as in t_Leff_cp_g1.
        /// </summary>
        public static readonly String t_Leff_cp_g1 = "t_Leff_cp_g1";
        public static readonly String t_Leff_nc_g1 = "t_Leff_nc_g1";
        public static readonly String t_Leff_1_g1 = "t_Leff_1_g1";
        public static readonly String t_Leff_2_g1 = "t_Leff_2_g1";

        /// <summary>
        /// The three Vwc values are sequential stems, Vwc, VwcRd and their joined form VwcVwcRd.
        /// The three keys after them carry the suffix 12, which the Crit12 set later extends to
        /// 121.
        /// </summary>
        public static readonly String v_Vwc = "Vwc";
        public static readonly String v_VwcRd = "VwcRd";
        public static readonly String v_VwcVwcRd = "VwcVwcRd";
        public static readonly String v_arro12 = "arro12";
        public static readonly String v_isCond12 = "isCond12";
        public static readonly String v_proport12 = "proport12";

        /// <summary>
        /// This section key comes after its value keys, the same layout used by most of the groups
        /// below.
        /// </summary>
        public static readonly String ColWebShear = "ColWebShear";

        /// <summary>
        /// The three column and three end-plate values differ only in fc versus ep and the final
        /// digit 1, 2 or 3.
        /// </summary>
        public static readonly String v_n1 = "n1";
        public static readonly String v_FT1fcRd1 = "FT1fcRd1";
        public static readonly String v_FT1fcRd2 = "FT1fcRd2";
        public static readonly String v_FT1fcRd3 = "FT1fcRd3"; //cisla tahu sloupce podle vetvi
        public static readonly String v_FT1epRd1 = "FT1epRd1";
        public static readonly String v_FT1epRd2 = "FT1epRd2";
        public static readonly String v_FT1epRd3 = "FT1epRd3";

        /// <summary>
        /// FcwcRdup and FcwcRdlow end in lower-case up and low. They are separate from the
        /// mixed-case Fc_wc_Rd_1 style keys further down.
        /// </summary>
        public static readonly String v_FcwcRdup = "FcwcRdup";
        public static readonly String v_FcwcRdlow = "FcwcRdlow";

        /// <summary>
        /// FcwbRdup and FcwbRdlow differ from FcwbRdUp and FcwbRdLow, declared later, only in the
        /// case of U or L. A case-insensitive comparison would treat each pair as one key.
        /// wbRdUpper and wbRdLower are separate values.
        /// </summary>
        public static readonly String v_FcwbRdup = "FcwbRdup";
        public static readonly String wbRdUpper = "wbRdUpper";
        public static readonly String v_FcwbRdlow = "FcwbRdlow";
        public static readonly String wbRdLower = "wbRdLower";

        /// <summary>
        /// These extend the FT1epRd1, 2 and 3 values above with a trailing 1, giving FT1epRd11,
        /// FT1epRd21 and FT1epRd31.
        /// </summary>
        public static readonly String v_FT1epRd11 = "FT1epRd11";
        public static readonly String v_FT1epRd21 = "FT1epRd21";
        public static readonly String v_FT1epRd31 = "FT1epRd31"; //cisla tahu koncove desky podle vetvi


        /// <summary>
        /// These four values start with a lower-case a, while the AddVeriBeam section key below
        /// starts with an upper-case A.
        /// </summary>
        public static readonly String AddVeriNbNt = "addVeriNbNt";
        public static readonly String AddVeriNbNc = "addVeriNbNc";
        public static readonly String AddVeriMbMc = "addVeriMbMc";
        public static readonly String AddVeriVbVc = "addVeriVbVc";

        public static readonly String AddVeriBeam = "AddVeriBeam";

        /// <summary>
        /// Each of the groups 213 to 216 has a force, arro and isCond key sharing one number, then
        /// an addVeri key. Group 216 also declares FtwbRd.
        /// </summary>
        public static readonly String v_force213 = "force213";
        public static readonly String v_arro213 = "arro213";
        public static readonly String v_isCond213 = "isCond213";
        public static readonly String AddVeriNcuNt = "addVeriNcuNt";

        public static readonly String v_force214 = "force214";
        public static readonly String v_arro214 = "arro214";
        public static readonly String v_isCond214 = "isCond214";
        public static readonly String AddVeriNcuNc = "addVeriNcuNc";

        public static readonly String v_force215 = "force215";
        public static readonly String v_arro215 = "arro215";
        public static readonly String v_isCond215 = "isCond215";
        public static readonly String AddVeriMcuMc = "addVeriMcuMc";

        /// <summary>
        /// FtwbRd differs from FTWBRd, stored under v_FtwbRdg further down, only in letter case.
        /// </summary>
        public static readonly String v_FtwbRd = "FtwbRd";
        public static readonly String v_force216 = "force216";
        public static readonly String v_arro216 = "arro216";
        public static readonly String v_isCond216 = "isCond216";
        public static readonly String AddVeriVcuVc = "addVeriVcuVc";

        /// <summary>
        /// This is the upper-column section key. The 313 to 316 groups that follow repeat the 2xx
        /// layout for the lower column.
        /// </summary>
        public static readonly String AddVeriColUp = "AddVeriColUp";


         /// <summary>
         /// This is the same force, arro and isCond triple as group 213, numbered 313, followed by
         /// its lower-column addVeri key.
         /// </summary>
         public static readonly String v_force313= "force313";
         public static readonly String v_arro313 = "arro313";
         public static readonly String v_isCond313 = "isCond313";
         public static readonly String AddVeriNclNt = "addVeriNclNt";

         public static readonly String v_force314 = "force314";
         public static readonly String v_arro314 = "arro314";
         public static readonly String v_isCond314 = "isCond314";
         public static readonly String AddVeriNclNc = "addVeriNclNc";

         public static readonly String v_force315 = "force315";
         public static readonly String v_arro315 = "arro315";
         public static readonly String v_isCond315 = "isCond315";
         public static readonly String AddVeriMclMc = "addVeriMclMc";

         public static readonly String v_force316 = "force316";
         public static readonly String v_arro316 = "arro316";
         public static readonly String v_isCond316 = "isCond316";
         public static readonly String AddVeriVclVc = "addVeriVclVc";

         /// <summary>
         /// AddVeriColLow closes the lower-column groups and matches AddVeriColUp above.
         /// </summary>
         public static readonly String AddVeriColLow = "AddVeriColLow";

        /// <summary>
        /// The value AdditionalVerify differs from the AddVeri field name, so a lookup uses the
        /// full word.
        /// </summary>
        public static readonly String AddVeri = "AdditionalVerify"; //dodatecne veryfikace

        //-------critical------

        public static readonly String Crit12 = "Crit12";
        /// <summary>
        /// Crit12's keys reuse the 12 group's arro, isCond and proport stems with a trailing 1,
        /// giving for example arro12 to arro121. The other Crit groups below follow the same
        /// pattern.
        /// </summary>
        public static readonly String v_arro121 = "arro121";
        public static readonly String v_isCond121 = "isCond121";
        public static readonly String v_proport121 = "proport121";

        /// <summary>
        /// These section keys number the same as the 213 to 216 and 313 to 316 groups but declare
        /// no value keys of their own.
        /// </summary>
        public static readonly String Crit213 = "Crit213";
        public static readonly String Crit214 = "Crit214";
        public static readonly String Crit215 = "Crit215";
        public static readonly String Crit216 = "Crit216";

        public static readonly String Crit313 = "Crit313";
        public static readonly String Crit314 = "Crit314";
        public static readonly String Crit315 = "Crit315";
        public static readonly String Crit316 = "Crit316";


        //-----veryfikace sloupu------

        public static readonly String Mns = "Mns";
        public static readonly String WB = "WB";
        /// <summary>
        /// FTWBRd is upper case after the F, so it differs from FtwbRd above only in case.
        /// </summary>
        public static readonly String v_FtwbRdg = "FTWBRd";
        /// <summary>
        /// The values wg and WG differ only in case, as do bwg and BWG further down.
        /// </summary>
        public static readonly String v_wg = "wg";
        public static readonly String WG = "WG";
        /// <summary>
        /// The Ftn1Rd value has no g at the end, although the field name ends in g and the Ftn2Rdg
        /// value beside it does. The section key here stores N1WG, not N1G.
        /// </summary>
        public static readonly String v_Ftn1Rdg = "Ftn1Rd";
        public static readonly String v_n1g = "n1g";
        public static readonly String N1G = "N1WG";

        /// <summary>
        /// This group stores Ftn2Rdg with the trailing g, n2g, and the section key N2WG.
        /// </summary>
        public static readonly String v_Ftn2Rdg = "Ftn2Rdg";
        public static readonly String v_n2g = "n2g";
        public static readonly String N2G = "N2WG";

        public static readonly String v_BpRd1 = "BpRd1";

        /// <summary>
        /// v_Ft1Rd1 further down stores the same text, Ft1Rd, so both fields name one key and code
        /// using either one can't tell them apart.
        /// </summary>
        public static readonly String v_Ft1Rd = "Ft1Rd";
        public static readonly String TensionCapacity = "TensionCapacity";

        /// <summary>
        /// NjRd1 and its arro1, isCond1 and proport1 companions become NjRd11, arro11 and so on
        /// under Crit1.
        /// </summary>
        public static readonly String v_NjRd = "NjRd";
        public static readonly String v_NjRd1 = "NjRd1";
        public static readonly String v_arro1 = "arro1";
        public static readonly String v_isCond1 = "isCond1";
        public static readonly String v_proport1 = "proport1";
        public static readonly String TensionCapacityAll = "TensionCapacityAll";

        //----------Veryfikace tlakove a ohybove----

        public static readonly String v_NcRd = "NcRd";
        /// <summary>
        /// NcRd, NNc and the 8-numbered triple are repeated with a trailing 1 under Crit8.
        /// </summary>
        public static readonly String v_NNc = "NNc";
        public static readonly String v_arro8 = "arro8";
        public static readonly String v_isCond8 = "isCond8";
        public static readonly String v_proport8 = "proport8";

        /// <summary>
        /// FcwbRdUp differs from FcwbRdup above only in the case of U.
        /// </summary>
        public static readonly String v_FcwbRdUp = "FcwbRdUp";
        public static readonly String v_Nupper = "Nupper";
        /// <summary>
        /// The field names contain Fcwb but the three values read FcbwbRd1Up, FcbwbRd2Up and
        /// FcbwbRd3Up, so a lookup has to use the value spelling.
        /// </summary>
        public static readonly String v_FcwbRd1Up = "FcbwbRd1Up";
        public static readonly String v_FcwbRd2Up = "FcbwbRd2Up";
        public static readonly String v_FcwbRd3Up = "FcbwbRd3Up";
        public static readonly String v_NuFc = "NuFc";
        public static readonly String v_arro9 = "arro9";
        public static readonly String v_isCond9 = "isCond9";
        public static readonly String v_proport9 = "proport9";
        public static readonly String CompressUp = "CompressUp";

        /// <summary>
        /// This is the lower counterpart of the upper compression group, with Low in place of Up
        /// and the triple numbered 10. FcwbRdLow differs from FcwbRdlow only in case.
        /// </summary>
        public static readonly String v_FcwbRdLow = "FcwbRdLow";
        public static readonly String v_Nlower = "Nlower";
        /// <summary>
        /// As in the upper group, the values are spelled Fcbwb, here with a Low suffix.
        /// </summary>
        public static readonly String v_FcwbRd1Low = "FcbwbRd1Low";
        public static readonly String v_FcwbRd2Low = "FcbwbRd2Low";
        public static readonly String v_FcwbRd3Low = "FcbwbRd3Low";
        public static readonly String v_NlFc = "NlFc";
        public static readonly String v_arro10 = "arro10";
        public static readonly String v_isCond10 = "isCond10";
        public static readonly String v_proport10 = "proport10";
        public static readonly String CompressLow = "CompressLow";

        /// <summary>
        /// This is a single section key with no value keys of its own next to it.
        /// </summary>
        public static readonly String CompresCapAll = "CompresCapAll";

        /// <summary>
        /// n2 sits apart from n1 and n3, which are declared in other sections.
        /// </summary>
        public static readonly String v_n2 = "n2";


        //----------Ohyb-----------


        public static readonly String v_FT1fcRd11 = "FT1fcRd11";
        /// <summary>
        /// These extend the FT1fcRd1, 2 and 3 values above with a trailing 1, in the same way the
        /// end-plate keys were extended.
        /// </summary>
        public static readonly String v_FT1fcRd21 = "FT1fcRd21";
        public static readonly String v_FT1fcRd31 = "FT1fcRd31"; //cisla tahu sloupce podle vetvi

        /// <summary>
        /// The field name has Ftbwb but the value is FbwbRd, and BWB is a separate section key.
        /// </summary>
        public static readonly String v_FtbwbRd = "FbwbRd";
        public static readonly String BWB = "BWB";

        /// <summary>
        /// The value bwRd is shorter than the field name suggests. The next two values, bwg and
        /// BWG, differ only in case.
        /// </summary>
        public static readonly String v_FtbwbRdg = "bwRd";
        public static readonly String v_bwg = "bwg";
        public static readonly String BWG = "BWG";

        /// <summary>
        /// The values bn1g and BN1g differ only in case, and so do bn2g and BN2g in the next group.
        /// </summary>
        public static readonly String v_Ftbn1Rdg = "Fn1Rdg";
        public static readonly String v_bn1g = "bn1g";
        public static readonly String BN1G = "BN1g";

        public static readonly String v_Ftbn2Rdg = "Fn2Rdg";
        public static readonly String v_bn2g = "bn2g";
        public static readonly String BN2G = "BN2g";

        /// <summary>
        /// The values FfcRdg, fcg and BNFCg are distinct strings in any letter case.
        /// </summary>
        public static readonly String v_FtbfcRdg = "FfcRdg";
        public static readonly String v_fcg = "fcg";
        public static readonly String BNFCG = "BNFCg";

        /// <summary>
        /// BpRd2 extends the BpRd and BpRd1 stems declared above.
        /// </summary>
        public static readonly String v_BpRd2 = "BpRd2";
        public static readonly String v_FcfdRD = "FcfdRD";

        /// <summary>
        /// This value, Ft1Rd, is identical to v_Ft1Rd above.
        /// </summary>
        public static readonly String v_Ft1Rd1 = "Ft1Rd";
        public static readonly String v_Ft1RdT = "Ft1RdT";
        public static readonly String FtRdT = "FtRdT";

        /// <summary>
        /// Ft1RdR and FtRdR match the T-suffixed pair above, with R in place of T.
        /// </summary>
        public static readonly String v_Ft1RdR = "Ft1RdR";
        public static readonly String FtRdR = "FtRdR";

        public static readonly String BendingCapacity = "BendingCapacity";

        //ekvivalence sil
        public static readonly String v_NotNextRow = "notNextRow";
        /// <summary>
        /// notNextRow and NextRow differ by more than case because of the not prefix.
        /// </summary>
        public static readonly String NextRow = "NextRow";

        /// <summary>
        /// t_num here and t_num1 in the EffectLength group both store t_num, so they are one key.
        /// </summary>
        public static readonly String t_num = "t_num"; //poradove cislo tahu
        public static readonly String t_hjVal = "hjVal"; //vyska tahu
        /// <summary>
        /// The value FtjValVal repeats Val, unlike hjVal on the line above.
        /// </summary>
        public static readonly String t_FtjVal = "FtjValVal"; //brano uvahu tahova sila

        public static readonly String TensForces = "TensForces";

        /// <summary>
        /// MjRd and MjRd1 follow the NjRd and NjRd1 pattern, and Crit2 extends MjRd1 to MjRd11.
        /// </summary>
        public static readonly String v_MjRd = "MjRd";
     
        public static readonly String v_MjRd1 = "MjRd1";
        public static readonly String v_arro2 = "arro2";
        public static readonly String v_isCond2 = "isCond2";
        public static readonly String v_proport2 = "proport2";
        public static readonly String BendingCap = "BendingCap";

        //ohyb plus tah
        public static readonly String v_MplusN = "MplusN";
        /// <summary>
        /// MplusN and this triple are repeated under Crit3 as MplusN1, arro31 and so on. MNCond and
        /// MNCondC differ only by the trailing C.
        /// </summary>
        public static readonly String v_arro3 = "arro3";
        public static readonly String v_isCond3 = "isCond3";
        public static readonly String v_proport3 = "proport3";
        public static readonly String MNCond = "MNCond";
        public static readonly String MNCondC = "MNCondC";

        //----------Smyk---------
        public static readonly String v_conCat1 = "conCat1";
        /// <summary>
        /// conCat1, bLf and n3 open the shear section. conCat2 further down opens the next shear
        /// part.
        /// </summary>
        public static readonly String v_bLf = "bLf";
        public static readonly String v_n3 = "n3";

        /// <summary>
        /// The three FvnRd values differ only in the final digit.
        /// </summary>
        public static readonly String v_FvnRd1 = "FvnRd1";
        public static readonly String v_FvnRd2 = "FvnRd2";
        public static readonly String v_FvnRd3 = "FvnRd3";

        public static readonly String CapRow = "CapRow";

        //ekvivaletni sila
        public static readonly String v_VjRd = "VjRd";
        /// <summary>
        /// The 4-numbered triple is repeated under Crit4 with a trailing 1.
        /// </summary>
        public static readonly String v_VjRd1 = "VjRd1";
        public static readonly String v_arro4 = "arro4";
        public static readonly String v_isCond4 = "isCond4";
        public static readonly String v_proport4 = "proport4";

        //Smyk nosníku přímo
        public static readonly String v_conCat2 = "conCat2";
        /// <summary>
        /// The values Ks and M are one or two letters long, so any text that contains them can
        /// match them by accident if keys are found by substring search.
        /// </summary>
        public static readonly String v_Ks = "Ks";
        public static readonly String v_M = "M";
        public static readonly String v_FpC = "FpC";
        public static readonly String v_VsRdser = "VsRdser";
        public static readonly String SlipBC = "SlipBC";

        /// <summary>
        /// VsRdser1 and the 5-numbered triple become VsRdser11, arro51 and so on under Crit5.
        /// </summary>
        public static readonly String v_VsRdser1 = "VsRdser1";
        public static readonly String v_arro5 = "arro5";
        public static readonly String v_isCond5 = "isCond5";
        public static readonly String v_proport5 = "proport5";
        public static readonly String SlipVeriBC = "SlipVeriBC";

        /// <summary>
        /// NnetRd and VVnetRd sit in the SlipC group. Crit5C later adds VVnetRd1 with the same
        /// trailing 1 rule.
        /// </summary>
        public static readonly String v_NnetRd = "NnetRd";
        public static readonly String SlipC = "SlipC";
        public static readonly String v_VVnetRd = "VVnetRd";

        /// <summary>
        /// The 17-numbered triple has no Crit17 counterpart among the keys declared here.
        /// </summary>
        public static readonly String v_arro17 = "arro17";
        public static readonly String v_isCond17 = "isCond17";
        public static readonly String v_proport17 = "proport17";
        public static readonly String SlipVeriC = "SlipVeriC";

        //Tabulka smyku nosniku prima
        public static readonly String ShearCap = "ShearCap";

        /// <summary>
        /// These six values have no prefix and contain no numbers.
        /// </summary>
        public static readonly String v_Aw = "Aw";
        public static readonly String v_Awy = "Awy";
        public static readonly String v_lwy = "lwy";
        public static readonly String v_operp = "operp";
        public static readonly String v_Tpar = "Tpar";
        public static readonly String v_Bw = "Bw";

        //carkova pevnost
        public static readonly String v_force1 = "force1";
        /// <summary>
        /// force1 and force2 with the 6-numbered triple, and force3 and force4 with the 7-numbered
        /// triple, are extended under Crit6 and Crit7 to force11, force21, force31 and force41.
        /// </summary>
        public static readonly String v_force2 = "force2";
        public static readonly String v_arro6 = "arro6";
        public static readonly String v_isCond6 = "isCond6";
        public static readonly String v_proport6 = "proport6";
      
        public static readonly String v_force3 = "force3";
        public static readonly String v_force4 = "force4";
        public static readonly String v_arro7 = "arro7";
        public static readonly String v_isCond7 = "isCond7";
        public static readonly String v_proport7 = "proport7";

        //soucinitele
        public static readonly String AddVeriNNt = "addVeriNNt";
        /// <summary>
        /// The groups numbered 13 to 16 use the same force, arro and isCond stems as groups 213 to
        /// 216 without the leading 2.
        /// </summary>
        public static readonly String v_force13 = "force13";
        public static readonly String v_arro13 = "arro13";
        public static readonly String v_isCond13 = "isCond13";

        /// <summary>
        /// addVeriNNc is declared before group 14, while the other addVeri keys here come after
        /// their groups.
        /// </summary>
        public static readonly String AddVeriNNc = "addVeriNNc";

        public static readonly String v_force14 = "force14";
        public static readonly String v_arro14 = "arro14";
        public static readonly String v_isCond14 = "isCond14";

        /// <summary>
        /// The field named force15 stores force15, and no addVeri key follows the group directly;
        /// addVeriM comes next.
        /// </summary>
        public static readonly String v_force15 = "force15";
        public static readonly String v_arro15 = "arro15";
        public static readonly String v_isCond15 = "isCond15";

        public static readonly String AddVeriM = "addVeriM";

        public static readonly String v_force16 = "force16";
        public static readonly String v_arro16 = "arro16";
        public static readonly String v_isCond16 = "isCond16";

        /// <summary>
        /// addVeriV follows the group numbered 16.
        /// </summary>
        public static readonly String AddVeriV = "addVeriV";

        public static readonly String v_conectVeri = "Conect"; //tabulka prutoru do vysledku veryfikace - sloupce jednotlivych prutoru podle vypoctovych vzorcu


        //critical vysledek
        public static readonly String isCritical = "isCritical";
        /// <summary>
        /// isCritical, the field above, stores the same text, so the two fields are interchangeable
        /// keys.
        /// </summary>
        public static readonly String v_isCritical = "isCritical";

        /// <summary>
        /// Each Crit group below reuses a base group's value keys with a trailing 1, as in arro1 to
        /// arro11 and NjRd1 to NjRd11.
        /// </summary>
        public static readonly String Crit1 = "Crit1";
        public static readonly String v_NjRd11 = "NjRd11";
        public static readonly String v_arro11 = "arro11";
        public static readonly String v_isCond11 = "isCond11";
        public static readonly String v_proport11 = "proport11";

        /// <summary>
        /// arro8 becomes arro81. Crit9 and Crit10 give arro91 and arro101 in the same way.
        /// </summary>
        public static readonly String Crit8 = "Crit8";
        public static readonly String v_arro81 = "arro81";
        public static readonly String v_isCond81 = "isCond81";
        public static readonly String v_proport81 = "proport81";

        public static readonly String Crit9 = "Crit9";
        public static readonly String v_arro91 = "arro91";
        public static readonly String v_isCond91 = "isCond91";
        public static readonly String v_proport91 = "proport91";

        public static readonly String Crit10 = "Crit10";
        public static readonly String v_arro101 = "arro101";
        public static readonly String v_isCond101 = "isCond101";
        public static readonly String v_proport101 = "proport101";

        /// <summary>
        /// MjRd1 becomes MjRd11 and arro2 becomes arro21.
        /// </summary>
        public static readonly String Crit2 = "Crit2";
        public static readonly String v_MjRd11 = "MjRd11";
        public static readonly String v_arro21 = "arro21";
        public static readonly String v_isCond21 = "isCond21";
        public static readonly String v_proport21 = "proport21";

        //ohyb plus tlak
        public static readonly String Crit3c = "Crit3c";
        /// <summary>
        /// Crit3c and Crit3 differ only in the trailing lower-case c, which matches the MNCond and
        /// MNCondC pair.
        /// </summary>
        public static readonly String Crit3 = "Crit3";
        public static readonly String v_MplusN1 = "MplusN1";
        public static readonly String v_arro31 = "arro31";
        public static readonly String v_isCond31 = "isCond31";
        public static readonly String v_proport31 = "proport31";

        
        /// <summary>
        /// VjRd1 becomes VjRd11.
        /// </summary>
        public static readonly String Crit4 = "Crit4";
        public static readonly String v_VjRd11 = "VjRd11";
        public static readonly String v_arro41 = "arro41";
        public static readonly String v_isCond41 = "isCond41";
        public static readonly String v_proport41 = "proport41";

        /// <summary>
        /// VsRdser1 becomes VsRdser11.
        /// </summary>
        public static readonly String Crit5 = "Crit5";
        public static readonly String v_VsRdser11 = "VsRdser11"; //smyk nosníku přímo
        public static readonly String v_arro51 = "arro51";
        public static readonly String v_isCond51 = "isCond51";
        public static readonly String v_proport51 = "proport51";

        /// <summary>
        /// force1 and force2 become force11 and force21.
        /// </summary>
        public static readonly String Crit6 = "Crit6";
        public static readonly String v_force11 = "force11"; //carkova pevnost hrisniku
        public static readonly String v_force21 = "force21";
        public static readonly String v_arro61 = "arro61";
        public static readonly String v_isCond61 = "isCond61";
        public static readonly String v_proport61 = "proport61";

        /// <summary>
        /// force3 and force4 become force31 and force41.
        /// </summary>
        public static readonly String Crit7 = "Crit7";
        public static readonly String v_force31 = "force31";
        public static readonly String v_force41 = "force41";
        public static readonly String v_arro71 = "arro71";
        public static readonly String v_isCond71 = "isCond71";
        public static readonly String v_proport71 = "proport71";

        /// <summary>
        /// The field name spells VVnetRD1 but the value is VVnetRd1, with a lower-case d.
        /// </summary>
        public static readonly String Crit5C = "Crit5C";
        public static readonly String v_VVnetRD1 = "VVnetRd1";

        /// <summary>
        /// These four section keys declare no value keys beside them.
        /// </summary>
        public static readonly String Crit13 = "Crit13";
        public static readonly String Crit14 = "Crit14";
        public static readonly String Crit15 = "Crit15";
        public static readonly String Crit16 = "Crit16";



        //warningy
        public static readonly String v_WarningMessage = "WarningMessage";
        /// <summary>
        /// The field name Nul0 stores Nul, without the zero.
        /// </summary>
        public static readonly String Nul0 = "Nul"; //pocet warningu
        public static readonly String WarMes = "WarMes"; //text warningu
        public static readonly String WarningsCap = "WarningsCap";

        // Summary table
        public static readonly String SummTab_Compres = "SumTab_Compres";
        /// <summary>
        /// The field names start SummTab but every value in this section starts SumTab with one m.
        /// </summary>
        public static readonly String SummTab_Tens = "SumTab_Tens";
        public static readonly String SummTab_Bend = "SumTab_Bend";
        public static readonly String SummTab_MN = "SumTab_ MN";
        public static readonly String SummTab_MNc = "SumTab_MNc";
        public static readonly String SummTab_Shear = "SumTab_Shear";
        
        /// <summary>
        /// The four column-up keys repeat Compres, Tens, Bend and Shear with the suffix ColumnUp.
        /// The column-low set below uses ColumnLow.
        /// </summary>
        public static readonly String SummTab_CompresColumnUp = "SumTab_CompresColumnUp";
        public static readonly String SummTab_TensColumnUp = "SumTab_TensColumnUp";
        public static readonly String SummTab_BendColumnUp = "SumTab_BendColumnUp";
        public static readonly String SummTab_ShearColumnUp = "SumTab_ShearColumnUp";

        public static readonly String SummTab_CompresColumnLow = "SumTab_CompresColumnLow";
        public static readonly String SummTab_TensColumnLow = "SumTab_TensColumnLow";
        public static readonly String SummTab_BendColumnLow = "SumTab_BendColumnLow";
        public static readonly String SummTab_ShearColumnLow = "SumTab_ShearColumnLow";
        
        /// <summary>
        /// These two summary keys end in UpStif and LowStif, with a single f.
        /// </summary>
        public static readonly String SummTab_UpStif = "SumTab_UpStif";
        public static readonly String SummTab_LowStif = "SumTab_LowStif";

        /// <summary>
        /// The up and low resistance values use underscores, as in Nc_Rd_up, unlike the plain NtRd
        /// and VcRd stems above.
        /// </summary>
        public static readonly String v_NcRdUp = "Nc_Rd_up";
        public static readonly String v_NtRdUp = "Nt_Rd_up";
        public static readonly String v_McRdUp = "Mc_Rd_up";
        public static readonly String v_VcRdUp = "Vc_Rd_up";
        
        public static readonly String v_NcRdLow = "Nc_Rd_low";
        public static readonly String v_NtRdLow = "Nt_Rd_low";
        public static readonly String v_McRdLow = "Mc_Rd_low";
        public static readonly String v_VcRdLow = "Vc_Rd_low";

        /// <summary>
        /// The values MplRd_1_2 and MplRd_3 are shared in shape by the cf variants, which insert
        /// cf_ after MplRd_.
        /// </summary>
        public static readonly String v_Mpl1epRd = "MplRd_1_2";
        public static readonly String v_Mpl2epRd = "MplRd_3";
        public static readonly String v_Mpl1fcRd = "MplRd_cf_1_2";
        public static readonly String v_Mpl2fcRd = "MplRd_cf_3";
        public static readonly String v_FtwcRd = "Ft_wc_Rd";
        /// <summary>
        /// These single letters v and s equal the second letter of the FvRd and FsRd values above.
        /// </summary>
        public static readonly String FvRdReplaser = "v";
        public static readonly String FsRdReplaser = "s";


        public static readonly String ColWebCompression = "ColWebCompression";

        /// <summary>
        /// Fc_wc_Rd_1 and Fc_wc_Rd_2 extend Fc_wc_Rd, which is declared near the end under
        /// v_FcwcRd.
        /// </summary>
        public static readonly String v_FcwcRd1 = "Fc_wc_Rd_1";
        public static readonly String v_FcwcRd2 = "Fc_wc_Rd_2";
        
        /// <summary>
        /// The triple here uses the suffix _FcwcRd instead of a number.
        /// </summary>
        public static readonly String v_NcwcFcwcRd = "N_c_wc_Fc_wc_Rd";
        public static readonly String v_arroFcwcRd = "arro_FcwcRd";
        public static readonly String v_isCondFcwcRd = "isCond_FcwcRd";
        public static readonly String v_proportFcwcRd = "proport_FcwcRd";

        public static readonly String ConnStiff = "ConnStiff";

       


        /// <summary>
        /// Each stiffness coefficient k1, k2 and k3 has a value key and _Normal and _Infinity keys.
        /// k10 and k3Coeff have no such pair.
        /// </summary>
        public static readonly String BoltedRigid = "BoltedRigid";
        public static readonly String Coeffs_ki = "Coeffs_ki";
        public static readonly String v_k1 = "k1";
        public static readonly String k1_Normal = "k1_Normal";
        public static readonly String k1_Infinity = "k1_Infinity"; //koeficienty tuhosti jednotlivych ucasti - podle stavu Normal, Infintity
        public static readonly String v_k2 = "k2";
        public static readonly String k2_Normal = "k2_Normal";
        public static readonly String k2_Infinity = "k2_Infinity";
        public static readonly String v_k10 = "k10";
        public static readonly String k3Coeff = "k3Coeff";
        public static readonly String v_k3 = "k3";
        public static readonly String k3_Normal = "k3_Normal";
        public static readonly String k3_Infinity = "k3_Infinity";


        /// <summary>
        /// The row keys carry no prefix. The last two contain a dot and parentheses, keffj.hj and
        /// keffj.(hj)2, unlike every other value here.
        /// </summary>
        public static readonly String t_k3j = "k3j"; //koeficienty k3 jednotlivych radku spoje
        public static readonly String t_k4j = "k4j";
        public static readonly String t_k5j = "k5j";
        public static readonly String t_keffj = "keffj"; //efektivni delky
        public static readonly String t_keffj_hj = "keffj.hj";
        public static readonly String t_keffj_hjhj = "keffj.(hj)2";

        //inzenyrske posudky
        public static readonly String v_zeq = "zeq";
        public static readonly String v_keq = "keq";
        /// <summary>
        /// keqValue stores the same text, keq, as v_keq, so the two fields are one key.
        /// </summary>
        public static readonly String keqValue = "keq";
        public static readonly String v_mikro = "mikro";

        /// <summary>
        /// Sjini and Sj each have _Infinity and _Normal variants, matching the k1 to k3 layout.
        /// </summary>
        public static readonly String v_Sjini = "Sjini";
        public static readonly String Sjini_Infinity = "Sjini_Infinity";
        public static readonly String Sjini_Normal = "Sjini_Normal";

        public static readonly String v_Sj = "Sj";
        public static readonly String Sj_Infinity = "Sj_Infinity";
        public static readonly String Sj_Normal = "Sj_Normal";

        /// <summary>
        /// Sjpinn and Sjrig have no Normal or Infinity variants.
        /// </summary>
        public static readonly String v_Sjpinn = "Sjpinn";
        public static readonly String v_Sjrig = "Sjrig"; //koeficienty podle jine metodu



        /// <summary>
        /// BendingBolted and BendingWelded, like ShearBolted and ShearWelded at the end, differ
        /// only in the Bolted or Welded suffix.
        /// </summary>
        public static readonly String BendingBolted = "BendingBolted";
        public static readonly String BendingWelded = "BendingWelded";

        /// <summary>
        /// These three section keys end in Welded, separate from the Fc_wc_Rd style value keys
        /// below.
        /// </summary>
        public static readonly String VwcRdWelded = "VwcRdWelded";
        public static readonly String FcwcRdWelded = "FcwcRdWelded";
        public static readonly String FtwcRdWelded = "FtwcRdWelded";
        //inzenyrske posudky ve Welded spoji
        public static readonly String v_FcwcRd = "Fc_wc_Rd";
        public static readonly String v_FcfbRd = "Fc_fb_Rd";
        public static readonly String v_FfcRd = "F_fc_Rd";


        /// <summary>
        /// F_min_Rd uses the same underscore style as the keys just above it.
        /// </summary>
        public static readonly String v_FminRd = "F_min_Rd";
        public static readonly String ShearBolted = "ShearBolted";
        public static readonly String ShearWelded = "ShearWelded";
    }
}
