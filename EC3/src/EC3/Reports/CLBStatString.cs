/*
 * Declares several hundred public static read-only string fields and fills every one of them in a
 * single reflection loop inside the static constructor. No field has an initializer, so that loop
 * is the only place any value is written, and each field receives the same string. Because the
 * class has an explicit static constructor, the runtime runs it once, before the first read of any
 * field, so no caller sees a field before the loop has set it. The fields carry no logic of their
 * own. Their names fall into repeated families that differ by a number or by a y, z, v or _c
 * suffix.
 */
namespace EC3.Reports
{
    /// <summary>
    /// Being static, the class cannot be instantiated and holds only the 431 fields and its static
    /// constructor. Because they are readonly, no C# code outside that constructor can assign them,
    /// so their values stay fixed once it finishes.
    /// </summary>
    public static class CLBStatString
    {
        /// <summary>
        /// Although declared first, this field gets no special treatment. The loop in the static
        /// constructor assigns it exactly like every other field, so its position in the list has
        /// no effect.
        /// </summary>
        public static readonly string ReportFileName;

        /// <summary>
        /// Despite the is prefix, this is a string like the rest, not a bool. The class never tests
        /// it or any other field.
        /// </summary>
        public static readonly string isFtcheck;

        /// <summary>
        /// Fields are grouped only by declaration order, and C# gives them no relation to one
        /// another. Since the loop sets each one independently, reordering or inserting fields
        /// changes nothing at run time.
        /// </summary>
        public static readonly string v_W1;

        public static readonly string v_Wpl1;

        public static readonly string v_W2;

        public static readonly string v_Wpl2;

        public static readonly string v_Class;

        public static readonly string v_IssueID;

        public static readonly string v_GeomIng;

        /// <summary>
        /// The v_c fields from here to v_cfyb use the suffixes sect, mat, height, width, twb, tfb,
        /// ab, lby and fyb. The v_w block after isWedgePresent repeats exactly those nine suffixes
        /// in the same order, so adding a suffix to one block without the other breaks that
        /// correspondence.
        /// </summary>
        public static readonly string v_csect;

        public static readonly string v_cmat;

        public static readonly string v_cheight;

        public static readonly string v_cwidth;

        public static readonly string v_ctwb;

        public static readonly string v_ctfb;

        public static readonly string v_cab;

        public static readonly string v_clby;

        public static readonly string v_cfyb;

        public static readonly string isWedgePresent;

        public static readonly string v_wsect;

        public static readonly string v_wmat;

        public static readonly string v_wheight;

        public static readonly string v_wwidth;

        public static readonly string v_wtwb;

        public static readonly string v_wtfb;

        public static readonly string v_wab;

        public static readonly string v_wlby;

        public static readonly string v_wfyb;

        /// <summary>
        /// WeldColBaseWedge and v_weld_awd form one of several weld-named entries. The others are
        /// WeldColStif with v_weld_asv and v_weld_ash, and v_weld_aw with v_weld_af further down,
        /// all sharing the v_weld_ prefix.
        /// </summary>
        public static readonly string WeldColBaseWedge;

        public static readonly string v_weld_awd;

        /// <summary>
        /// The v_Cb fields end with Fyb, echoing the fyb ending of v_cfyb and v_wfyb, but they are
        /// separate fields with no link to those two.
        /// </summary>
        public static readonly string v_CbMat;

        public static readonly string v_CbHP;

        public static readonly string v_CbBP;

        public static readonly string v_CbTP;

        public static readonly string v_CbFyb;

        /// <summary>
        /// The v_Stif_ block interleaves names without the v_ prefix. FlangeStifThick follows
        /// v_Stif_fst, WebStifThick follows v_Stif_wst and TrapStifThick follows v_Stif_tst, so
        /// keep each pair together when editing.
        /// </summary>
        public static readonly string v_StifMat;

        public static readonly string v_Stif_h;

        public static readonly string v_Stif_h1;

        public static readonly string v_Stif_l1;

        public static readonly string v_Stif_es;

        public static readonly string v_Stif_fst;

        public static readonly string FlangeStifThick;

        public static readonly string v_Stif_wst;

        public static readonly string WebStifThick;

        public static readonly string v_Stif_tst;

        public static readonly string TrapStifThick;

        public static readonly string StifPresent;

        public static readonly string WeldColStif;

        public static readonly string v_weld_asv;

        public static readonly string v_weld_ash;

        /// <summary>
        /// v_Anc_d, v_Anc_d1 and v_Anc_d2 are three separate fields despite the shared stem, as are
        /// v_Anc_h and v_Anc_heff. A typo that drops a digit or letter binds silently to a
        /// different field rather than failing to compile.
        /// </summary>
        public static readonly string v_AncMat;

        public static readonly string v_Anctype;

        public static readonly string v_Anc_d;

        public static readonly string v_Anc_h;

        public static readonly string v_Anc_heff;

        public static readonly string v_Anc_nc;

        public static readonly string v_Anc_nr;

        public static readonly string v_Anc_n;

        public static readonly string v_Anc_d1;

        public static readonly string v_Anc_d2;

        public static readonly string v_Anc_rspace;

        public static readonly string v_Anc_cspace;

        public static readonly string v_weld_aw;

        public static readonly string v_weld_af;

        /// <summary>
        /// The v_Sf_ group ends at v_Sf_Cfg. v_ForceName and the v_Forc_ fields after it start a
        /// new group whose y-suffixed counterparts, v_Forc_My and v_Forc_Vy, appear far below with
        /// no v_Forc_Ny partner.
        /// </summary>
        public static readonly string v_Sf_Hf;

        public static readonly string v_Sf_Wf;

        public static readonly string v_Sf_Lf;

        public static readonly string v_Sf_tg;

        public static readonly string v_Sf_Fckf;

        public static readonly string v_Sf_Fckg;

        public static readonly string v_Sf_Yc;

        public static readonly string v_Sf_Cfg;

        public static readonly string v_ForceName;

        public static readonly string v_Forc_N;

        public static readonly string v_Forc_M;

        public static readonly string v_Forc_V;

        public static readonly string IsForcesFlange;

        public static readonly string IsForcesWeb;

        /// <summary>
        /// The three IsVisiblyForcesApply fields are numbered 1 to 3 and, like the IsForces fields
        /// above them, are strings rather than bool values.
        /// </summary>
        public static readonly string IsVisiblyForcesApply1;

        public static readonly string IsVisiblyForcesApply2;

        public static readonly string IsVisiblyForcesApply3;

        /// <summary>
        /// v_FtRd and v_FTRd differ only in the case of the T. C# identifiers are case-sensitive,
        /// so these are two distinct fields, and reflection lists and assigns each one on its own.
        /// </summary>
        public static readonly string v_FtRd;

        public static readonly string v_FTRd;

        public static readonly string v_FvjRd;

        public static readonly string v_FtRdp;

        public static readonly string v_MjRd;

        public static readonly string TensionCapacity;

        /// <summary>
        /// From here the names come in numbered triples: FT1Rd to FT3Rd, SummFT1Rd to SummFT3Rd,
        /// Mpl1Rd to Mpl3Rd, leff1 to leff3, m1 to m3 and Ftpln1 to Ftpln3, with v_beta among them.
        /// Most of these triples return with a y suffix from v_betay onward.
        /// </summary>
        public static readonly string v_FT1Rd;

        public static readonly string v_FT2Rd;

        public static readonly string v_FT3Rd;

        public static readonly string v_SummFT1Rd;

        public static readonly string v_SummFT2Rd;

        public static readonly string v_SummFT3Rd;

        public static readonly string v_beta;

        public static readonly string v_Mpl1Rd;

        public static readonly string v_Mpl2Rd;

        public static readonly string v_Mpl3Rd;

        public static readonly string v_leff1;

        public static readonly string v_leff2;

        public static readonly string v_leff3;

        public static readonly string v_m1;

        public static readonly string v_m2;

        public static readonly string v_m3;

        public static readonly string v_Ftpln1;

        public static readonly string v_Ftpln2;

        public static readonly string v_Ftpln3;

        public static readonly string v_NjRd;

        public static readonly string v_sumFtpln;

        public static readonly string v_NjRd1;

        /// <summary>
        /// v_arro1, v_isCond1 and v_proport1 are the first arro/isCond/proport trio. It recurs with
        /// numbers 2, 3, 4, 11, 12, 13 and 14 and with y, z, v and _c variants, while the force7 to
        /// force10 groups keep only arro and isCond.
        /// </summary>
        public static readonly string v_arro1;

        public static readonly string v_isCond1;

        public static readonly string v_proport1;

        /// <summary>
        /// Headings such as TensionCapacity, CompresCapacity, BendingCap, WedgeCap and ShearCap
        /// carry no v_ prefix, yet they are set by the same loop as the v_ fields around them.
        /// </summary>
        public static readonly string CompresCapacity;

        public static readonly string v_fcd;

        public static readonly string v_c;

        public static readonly string v_betaj;

        public static readonly string v_fy;

        public static readonly string v_fj;

        public static readonly string v_Frdu;

        public static readonly string v_fjd;

        public static readonly string v_Acn;

        public static readonly string v_NcRd;

        public static readonly string v_NNc;

        public static readonly string v_arro2;

        public static readonly string v_isCond2;

        public static readonly string v_proport2;

        public static readonly string v_e;

        public static readonly string v_Z;

        /// <summary>
        /// v_MRd, v_MRd1 and v_MRd2 sit near v_McRd1 and v_MjRd, and much later v_McRd appears.
        /// These near-identical stems are separate fields, so a rename must be checked against
        /// each.
        /// </summary>
        public static readonly string v_MRd;

        public static readonly string v_MRd1;

        public static readonly string v_MRd2;

        public static readonly string v_FTlRd;

        public static readonly string v_FTrRd;

        public static readonly string v_FClRd;

        public static readonly string v_FCrRd;

        public static readonly string v_FtwcRd;

        public static readonly string v_Ftpl1;

        public static readonly string v_Ftpl3;

        public static readonly string v_FcfcRd;

        public static readonly string v_McRd1;

        public static readonly string v_arro3;

        public static readonly string v_isCond3;

        public static readonly string v_proport3;

        public static readonly string BendingCap;

        /// <summary>
        /// v_FvRd shares its stem with v_FvRdy, v_FvRd1wgy, v_FvRd2wgy and v_FvRd1wgyy. The double
        /// y in v_FvRd1wgyy and v_FvRd2wgyy is part of the identifier, so v_FvRd1wgy and
        /// v_FvRd1wgyy are distinct.
        /// </summary>
        public static readonly string v_FvRd;

        public static readonly string v_FbRd;

        public static readonly string v_FfRd;

        public static readonly string v_VjRd;

        public static readonly string v_FvRdwgy;

        public static readonly string WedgeCap;

        public static readonly string v_VjRd1;

        public static readonly string v_arro4;

        public static readonly string v_isCond4;

        public static readonly string v_proport4;

        public static readonly string ShearCap;

        public static readonly string v_Awy;

        public static readonly string v_Awz;

        public static readonly string v_Iwy;

        public static readonly string v_Iwz;

        public static readonly string v_Tperpy;

        public static readonly string v_Tperpz;

        public static readonly string v_Tpary;

        public static readonly string v_Tparz;

        public static readonly string v_Aw;

        public static readonly string v_Bw;

        /// <summary>
        /// The force5 and force6 blocks come in y and z copies, each with force _1 and _2, arro,
        /// isCond and proport. The 5or6 fields at the end of the run keep the _1, _2 and proport
        /// members but drop arro and isCond.
        /// </summary>
        public static readonly string v_force5_1y;

        public static readonly string v_force5_2y;

        public static readonly string v_arro5y;

        public static readonly string v_isCond5y;

        public static readonly string v_proport5y;

        public static readonly string v_force6_1y;

        public static readonly string v_force6_2y;

        public static readonly string v_arro6y;

        public static readonly string v_isCond6y;

        public static readonly string v_proport6y;

        public static readonly string v_force5_1z;

        public static readonly string v_force5_2z;

        public static readonly string v_arro5z;

        public static readonly string v_isCond5z;

        public static readonly string v_proport5z;

        public static readonly string v_force6_1z;

        public static readonly string v_force6_2z;

        public static readonly string v_arro6z;

        public static readonly string v_isCond6z;

        public static readonly string v_proport6z;

        public static readonly string v_force5or6_1y;

        public static readonly string v_force5or6_2y;

        public static readonly string v_proport5or6y;

        public static readonly string v_force5or6_1z;

        public static readonly string v_force5or6_2z;

        public static readonly string v_proport5or6z;

        /// <summary>
        /// After isVerStifPresent the force5/force6 structure repeats with a v infix, as in
        /// v_force5v_1y. This gives a second complete set of y and z fields alongside the set
        /// above.
        /// </summary>
        public static readonly string isVerStifPresent;

        public static readonly string v_Avery;

        public static readonly string v_Averz;

        public static readonly string v_Nfy;

        public static readonly string v_Nfz;

        public static readonly string v_TperpColStify;

        public static readonly string v_TperpColStifz;

        public static readonly string v_TparColStify;

        public static readonly string v_TparColStifz;

        public static readonly string v_force5v_1y;

        public static readonly string v_force5v_2y;

        public static readonly string v_arro5vy;

        public static readonly string v_isCond5vy;

        public static readonly string v_proport5vy;

        public static readonly string v_force6v_1y;

        public static readonly string v_force6v_2y;

        public static readonly string v_arro6vy;

        public static readonly string v_isCond6vy;

        public static readonly string v_proport6vy;

        public static readonly string v_force5v_1z;

        public static readonly string v_force5v_2z;

        public static readonly string v_arro5vz;

        public static readonly string v_isCond5vz;

        public static readonly string v_proport5vz;

        public static readonly string v_force6v_1z;

        public static readonly string v_force6v_2z;

        public static readonly string v_arro6vz;

        public static readonly string v_isCond6vz;

        public static readonly string v_proport6vz;

        public static readonly string v_force5or6v_1y;

        public static readonly string v_force5or6v_2y;

        public static readonly string v_proport5or6vy;

        public static readonly string v_force5or6v_1z;

        public static readonly string v_force5or6v_2z;

        public static readonly string v_proport5or6vz;

        /// <summary>
        /// Each of force7 to force10 is followed by its arro and isCond fields and then an AddVeri
        /// heading (AddVeriNNt, AddVeriNNc, AddVeriMMc, AddVeriVVc). Unlike the earlier groups,
        /// these have no proport member.
        /// </summary>
        public static readonly string v_force7_1;

        public static readonly string v_arro7;

        public static readonly string v_isCond7;

        public static readonly string AddVeriNNt;

        public static readonly string v_force8_1;

        public static readonly string v_arro8;

        public static readonly string v_isCond8;

        public static readonly string AddVeriNNc;

        public static readonly string v_force9_1;

        public static readonly string v_arro9;

        public static readonly string v_isCond9;

        public static readonly string AddVeriMMc;

        public static readonly string v_force10_1;

        public static readonly string v_arro10;

        public static readonly string v_isCond10;

        public static readonly string AddVeriVVc;

        public static readonly string AddVeriBeam;

        public static readonly string v_conectVeri;

        /// <summary>
        /// isCritical and v_isCritical are two separate fields whose names differ only by the v_
        /// prefix.
        /// </summary>
        public static readonly string isCritical;

        public static readonly string v_isCritical;

        /// <summary>
        /// Crit1 to Crit4 each head a copy of an earlier trio group with a _c suffix, such as
        /// v_NjRd_c and v_arro1_c. Those copies are independent fields, not aliases of the
        /// unsuffixed ones.
        /// </summary>
        public static readonly string Crit1;

        public static readonly string v_NjRd_c;

        public static readonly string v_arro1_c;

        public static readonly string v_isCond1_c;

        public static readonly string v_proport1_c;

        public static readonly string Crit2;

        public static readonly string v_NNc_c;

        public static readonly string v_arro2_c;

        public static readonly string v_isCond2_c;

        public static readonly string v_proport2_c;

        public static readonly string Crit3;

        public static readonly string v_MjRd_c;

        public static readonly string v_arro3_c;

        public static readonly string v_isCond3_c;

        public static readonly string v_proport3_c;

        public static readonly string Crit4;

        public static readonly string v_VjRd_c;

        public static readonly string v_arro4_c;

        public static readonly string v_isCond4_c;

        public static readonly string v_proport4_c;

        /// <summary>
        /// From Crit5_y on, suffixes are written with an underscore (v_force5_1_y, v_proport5_y),
        /// whereas the earlier group used none (v_force5_1y, v_proport5y). The two spellings name
        /// different fields, so code reading one never sees text assigned to the other.
        /// </summary>
        public static readonly string Crit5_y;

        public static readonly string v_force5_1_y;

        public static readonly string v_force5_2_y;

        public static readonly string v_arro5_y;

        public static readonly string v_isCond5_y;

        public static readonly string v_proport5_y;

        public static readonly string Crit6_y;

        public static readonly string v_force6_1_y;

        public static readonly string v_force6_2_y;

        public static readonly string v_arro6_y;

        public static readonly string v_isCond6_y;

        public static readonly string v_proport6_y;

        public static readonly string Crit5_z;

        public static readonly string v_force5_1_z;

        public static readonly string v_force5_2_z;

        public static readonly string v_arro5_z;

        public static readonly string v_isCond5_z;

        public static readonly string v_proport5_z;

        public static readonly string Crit6_z;

        public static readonly string v_force6_1_z;

        public static readonly string v_force6_2_z;

        public static readonly string v_arro6_z;

        public static readonly string v_isCond6_z;

        public static readonly string v_proport6_z;

        /// <summary>
        /// VerWeldPresent opens the Crit5v and Crit6v groups, whose underscore-suffixed fields
        /// parallel the v-infix fields declared after isVerStifPresent.
        /// </summary>
        public static readonly string VerWeldPresent;

        public static readonly string Crit5v_y;

        public static readonly string v_force5v_1_y;

        public static readonly string v_force5v_2_y;

        public static readonly string v_arro5v_y;

        public static readonly string v_isCond5v_y;

        public static readonly string v_proport5v_y;

        public static readonly string Crit6v_y;

        public static readonly string v_force6v_1_y;

        public static readonly string v_force6v_2_y;

        public static readonly string v_arro6v_y;

        public static readonly string v_isCond6v_y;

        public static readonly string v_proport6v_y;

        public static readonly string Crit5v_z;

        public static readonly string v_force5v_1_z;

        public static readonly string v_force5v_2_z;

        public static readonly string v_arro5v_z;

        public static readonly string v_isCond5v_z;

        public static readonly string v_proport5v_z;

        public static readonly string Crit6v_z;

        public static readonly string v_force6v_1_z;

        public static readonly string v_force6v_2_z;

        public static readonly string v_arro6v_z;

        public static readonly string v_isCond6v_z;

        public static readonly string v_proport6v_z;

        /// <summary>
        /// Crit7 to Crit10 stand alone, with no member fields after them. The force7 to force10
        /// fields with matching numbers were declared earlier with no _c or underscore copies.
        /// </summary>
        public static readonly string Crit7;

        public static readonly string Crit8;

        public static readonly string Crit9;

        public static readonly string Crit10;

        /// <summary>
        /// The warning-related fields, Nul0 among them, are plain strings. Nothing in this class
        /// joins, formats or checks them.
        /// </summary>
        public static readonly string v_WarningMessage;

        public static readonly string Nul0;

        public static readonly string WarMes;

        public static readonly string WarningsCap;

        public static readonly string v_beff;

        public static readonly string v_omega;

        /// <summary>
        /// The six SummTab_ fields form one block declared together with no v_ prefix.
        /// </summary>
        public static readonly string SummTab_Weld;

        public static readonly string SummTab_VerWeld;

        public static readonly string SummTab_Tens;

        public static readonly string SummTab_Bend;

        public static readonly string SummTab_Shear;

        public static readonly string SummTab_Compres;

        public static readonly string v_McRd;

        public static readonly string v_VcRd;

        public static readonly string v_NcRdAdd;

        public static readonly string v_NtRd;

        /// <summary>
        /// BendCase1 to BendCase4 have counterparts BendCase1Y to BendCase4Y below with a capital
        /// Y, while almost every other y variant in the class uses a lower-case y. The case must
        /// match exactly when referring to them.
        /// </summary>
        public static readonly string BendCase1;

        public static readonly string BendCase2;

        public static readonly string BendCase3;

        public static readonly string BendCase4;

        public static readonly string v_TRCW_Prop;

        public static readonly string v_arro11;

        public static readonly string v_isCond11;

        public static readonly string v_proport11;

        public static readonly string Crit11;

        public static readonly string v_FvRd1wgy;

        public static readonly string v_FvRd2wgy;

        public static readonly string v_Forc_My;

        public static readonly string v_Forc_Vy;

        /// <summary>
        /// From v_betay to v_NcRdy the fields repeat the run from v_beta to v_NcRd with a y
        /// appended. The first part is regrouped by number (leff1y, m1y, Mpl1Rdy, FT1Rdy, then the
        /// 2 and 3 sets), while v_fcdy to v_NcRdy keep the original order.
        /// </summary>
        public static readonly string v_betay;

        public static readonly string v_leff1y;

        public static readonly string v_m1y;

        public static readonly string v_Mpl1Rdy;

        public static readonly string v_FT1Rdy;

        public static readonly string v_leff2y;

        public static readonly string v_m2y;

        public static readonly string v_Mpl2Rdy;

        public static readonly string v_FT2Rdy;

        public static readonly string v_leff3y;

        public static readonly string v_m3y;

        public static readonly string v_Mpl3Rdy;

        public static readonly string v_FT3Rdy;

        public static readonly string v_FTRdy;

        public static readonly string v_SummFT1Rdy;

        public static readonly string v_SummFT2Rdy;

        public static readonly string v_SummFT3Rdy;

        public static readonly string v_Ftpln1y;

        public static readonly string v_Ftpln2y;

        public static readonly string v_Ftpln3y;

        public static readonly string v_NjRdy;

        public static readonly string v_fcdy;

        public static readonly string v_cy;

        public static readonly string v_betajy;

        public static readonly string v_fyy;

        public static readonly string v_fjy;

        public static readonly string v_Frduy;

        public static readonly string v_fjdy;

        public static readonly string v_Acny;

        public static readonly string v_NcRdy;

        public static readonly string BendCase1Y;

        public static readonly string BendCase2Y;

        public static readonly string BendCase3Y;

        public static readonly string BendCase4Y;

        /// <summary>
        /// v_ey, v_Zy and the fields after them up to v_proport3y are y-suffixed counterparts of
        /// earlier names. v_McRdBiaxial and its arro12 trio follow with no y partner.
        /// </summary>
        public static readonly string v_ey;

        public static readonly string v_Zy;

        public static readonly string v_omegay;

        public static readonly string v_beffy;

        public static readonly string v_FtwcRdy;

        public static readonly string v_FcfcRdy;

        public static readonly string v_Ftpl1y;

        public static readonly string v_Ftpl3y;

        public static readonly string v_FTlRdy;

        public static readonly string v_FTrRdy;

        public static readonly string v_FClRdy;

        public static readonly string v_FCrRdy;

        public static readonly string v_MRd1y;

        public static readonly string v_MRd2y;

        public static readonly string v_MRdy;

        public static readonly string v_TRCW_Propy;

        public static readonly string v_arro11y;

        public static readonly string v_isCond11y;

        public static readonly string v_proport11y;

        public static readonly string v_McRd1y;

        public static readonly string v_MjRdy;

        public static readonly string v_arro3y;

        public static readonly string v_isCond3y;

        public static readonly string v_proport3y;

        public static readonly string v_McRdBiaxial;

        public static readonly string v_arro12;

        public static readonly string v_isCond12;

        public static readonly string v_proport12;

        /// <summary>
        /// The y shear run from v_FvRdy to the arro13 trio ends with v_VjRdBiaxial and the arro14
        /// trio. v_FvRdwgyy pairs by name with v_FvRdwgy declared earlier.
        /// </summary>
        public static readonly string v_FvRdy;

        public static readonly string v_FbRdy;

        public static readonly string v_FvjRdy;

        public static readonly string v_FfRdy;

        public static readonly string v_FvRd1wgyy;

        public static readonly string v_FvRd2wgyy;

        public static readonly string v_FvRdwgyy;

        public static readonly string v_VjRdy;

        public static readonly string v_VjRd1y;

        public static readonly string v_arro13;

        public static readonly string v_isCond13;

        public static readonly string v_proport13;

        public static readonly string v_VjRdBiaxial;

        public static readonly string v_arro14;

        public static readonly string v_isCond14;

        public static readonly string v_proport14;

        /// <summary>
        /// Crit3y, Crit11y and Crit12 to Crit14 are the last fields, and their numbers match the
        /// trios 3y, 11y, 12, 13 and 14 declared above.
        /// </summary>
        public static readonly string Crit3y;

        public static readonly string Crit11y;

        public static readonly string Crit12;

        public static readonly string Crit13;

        public static readonly string Crit14;

        /// <summary>
        /// The keys' texts are hidden (the obfuscator's string method gives no text), so every key
        /// is empty.
        /// </summary>
        static CLBStatString()
        {
            // GetFields() without binding flags returns only public fields, static and instance.
            // Every field here is public static, so the call yields all 431, and SetValue with a
            // null target writes each one. The return order is unspecified, which does no harm
            // because every field gets the same value. A new public static string field is covered
            // with no other change, and any initializer it has is overwritten because initializers
            // run before this body. A private field would be skipped and stay null. A const field,
            // or one whose type cannot hold a string, would make SetValue throw, turning every
            // later use of the class into a TypeInitializationException.
            foreach (System.Reflection.FieldInfo field in typeof(CLBStatString).GetFields())
                field.SetValue(null, string.Empty);
        }
    }
}
