/*
 * Holds a flat list of named string entries for reports as public static readonly fields of one
 * static class, and fills them in one pass in the static constructor at the end. That constructor
 * walks the class's public fields through reflection and gives each the same string, so no field
 * is named in the assignment code. A new public string field is filled with no other change. The
 * runtime runs the constructor once, before the first read of any field, so readers see the
 * assigned value rather than the default null, and no call order is needed.
 */
using System.Runtime;

namespace EC3.Reports
{
    /// <summary>
    /// Static class, so it is never instantiated and every entry is reached through the type name.
    /// All members are public static readonly fields, which C# lets only a field initializer or a
    /// static constructor of this class assign. Nothing outside the class can overwrite them, so
    /// report code can only read these values.
    /// </summary>
    public static class RTBStatString
    {

        /// <summary>
        /// The report file name sits apart from the named entries below it. Changing any of these
        /// public fields into a property changes the compiled member kind. Assemblies built against
        /// the field form then have to be rebuilt.
        /// </summary>
        public static readonly string ReportFileName;

        /// <summary>
        /// Fields from here on keep a fixed naming pattern, and other code may look them up by
        /// their exact spelling. Renaming one, even just its case, can silently stop that entry
        /// from being filled. v_FtRd and v_FTRd differ only in case, and C# treats them as two
        /// separate fields.
        /// </summary>
        public static readonly string isFtcheck;
        /// <summary>
        /// The four entries from here form two numbered pairs, v_W1 with v_Wpl1 and v_W2 with
        /// v_Wpl2. Adding a third number means adding both members, so each number keeps a complete
        /// pair.
        /// </summary>
        public static readonly string v_W1;
        public static readonly string v_Wpl1;
        public static readonly string v_W2;
        public static readonly string v_Wpl2;
        public static readonly string v_Class;
        public static readonly string v_IssueID;
        public static readonly string v_GeomIng;
        /// <summary>
        /// The run v_csect to v_cfyb and the run v_wsect to v_wfyb below use the same nine suffixes
        /// in the same order: sect, mat, height, width, twb, tfb, ab, lby and fyb. Only the leading
        /// c or w differs, so a suffix added to one run needs its match in the other to keep the
        /// two runs parallel.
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
        /// <summary>
        /// isWedgePresent, like the other names starting with is or Is or ending in Present, is a
        /// string field and not a bool. The same loop as every v_ entry fills it.
        /// </summary>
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
        /// The entries v_weld_awd, v_weld_asv, v_weld_ash and v_weld_a share the v_weld_ prefix but
        /// are spread across separate groups, so find them by that prefix rather than by position.
        /// </summary>
        public static readonly string WeldColBaseWedge;
        public static readonly string v_weld_awd;
        /// <summary>
        /// The five v_Cb entries end with v_CbFyb, the same letters as v_cfyb and v_wfyb but
        /// capitalised. A case-insensitive search groups the three, while the compiler keeps them
        /// as separate names.
        /// </summary>
        public static readonly string v_CbMat;
        public static readonly string v_CbHP;
        public static readonly string v_CbBP;
        public static readonly string v_CbTP;
        public static readonly string v_CbFyb;
        /// <summary>
        /// Each of v_Stif_fst, v_Stif_wst and v_Stif_tst is followed directly by an unprefixed name
        /// ending in StifThick. Keep each such pair adjacent when editing, since nothing else in
        /// the code ties them together.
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
        /// Of the twelve entries starting with v_Anc, v_AncMat and v_Anctype join the next word
        /// without an underscore, and the other ten use v_Anc_. A search for v_Anc_ therefore
        /// misses the first two.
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
        public static readonly string v_weld_a;
        /// <summary>
        /// Eight entries share the v_Sf_ prefix, and the letter case after the prefix varies: tg is
        /// lower case, while Hf, Fckf and Cfg start with a capital.
        /// </summary>
        public static readonly string v_Sf_Hf;
        public static readonly string v_Sf_Wf;
        public static readonly string v_Sf_Lf;
        public static readonly string v_Sf_tg;
        public static readonly string v_Sf_Fckf;
        public static readonly string v_Sf_Fckg;
        public static readonly string v_Sf_Yc;
        public static readonly string v_Sf_Cfg;
        /// <summary>
        /// v_ForceName spells the word in full, while v_Forc_N, v_Forc_M and v_Forc_V, and later
        /// v_Forc_My and v_Forc_Vy, drop the final e. A prefix search needs v_Forc to catch all of
        /// them.
        /// </summary>
        public static readonly string v_ForceName;
        public static readonly string v_Forc_N;
        public static readonly string v_Forc_M;
        public static readonly string v_Forc_V;
        public static readonly string IsForcesFlange;
        public static readonly string IsForcesWeb;
        /// <summary>
        /// These three names and IsForcesFlange and IsForcesWeb start with a capital Is, while
        /// isFtcheck and isWedgePresent use lower case. Copy the exact case of a neighbour when
        /// adding one.
        /// </summary>
        public static readonly string IsVisiblyForcesApply1;
        public static readonly string IsVisiblyForcesApply2;
        public static readonly string IsVisiblyForcesApply3;
        public static readonly string v_FtRd;
        public static readonly string v_FTRd;
        public static readonly string v_FvjRd;
        public static readonly string v_FtRdp;
        public static readonly string v_MjRd;
        public static readonly string TensionCapacity;
        /// <summary>
        /// The six numbered runs from here to v_Ftpln3 (v_FTnRd, v_SummFTnRd, v_MplnRd, v_leffn,
        /// v_mn and v_Ftplnn) each have members 1, 2 and 3. Each run appears again with a y suffix
        /// after v_betay, so a fourth member added here needs its y counterpart there.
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
        /// <summary>
        /// v_sumFtpln uses a lower-case sum with one m, unlike the v_SummFT entries with a capital
        /// S and two m. The two spellings are separate prefixes.
        /// </summary>
        public static readonly string v_sumFtpln;
        public static readonly string v_NjRd1;
        /// <summary>
        /// The v_arroN, v_isCondN and v_proportN fields recur with the same number for each check.
        /// Keep the three together when adding or removing a check, so every number still has all
        /// three members.
        /// </summary>
        public static readonly string v_arro1;
        public static readonly string v_isCond1;
        public static readonly string v_proport1;
        /// <summary>
        /// CompresCapacity follows the triple of check 1. BendingCap follows triple 3 and ShearCap
        /// follows triple 4 in the same way, while TensionCapacity sits after v_MjRd rather than
        /// after a triple.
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
        /// <summary>
        /// v_NNc has a twin, v_NNc_c, in the Crit2 group further down. Renaming one without the
        /// other breaks the _c pattern described there.
        /// </summary>
        public static readonly string v_NNc;
        public static readonly string v_arro2;
        public static readonly string v_isCond2;
        public static readonly string v_proport2;
        public static readonly string v_e;
        public static readonly string v_Z;
        public static readonly string v_MRd;
        public static readonly string v_MRd1;
        public static readonly string v_MRd2;
        public static readonly string v_FTlRd;
        public static readonly string v_FTrRd;
        public static readonly string v_FClRd;
        public static readonly string v_FCrRd;
        public static readonly string v_FtwcRd;
        /// <summary>
        /// v_Ftpl1 and v_Ftpl3 have no v_Ftpl2 between them, and the y set keeps the same gap with
        /// v_Ftpl1y and v_Ftpl3y. These are also distinct from the v_Ftpln entries with an n, so
        /// don't assume the numbers run without a break.
        /// </summary>
        public static readonly string v_Ftpl1;
        public static readonly string v_Ftpl3;
        public static readonly string v_FcfcRd;
        public static readonly string v_McRd1;
        public static readonly string v_arro3;
        public static readonly string v_isCond3;
        public static readonly string v_proport3;
        public static readonly string BendingCap;
        public static readonly string v_FvRd;
        public static readonly string v_FbRd;
        public static readonly string v_FfRd;
        public static readonly string v_VjRd;
        /// <summary>
        /// v_FvRdwgy already ends in y, so its twin in the y set is v_FvRdwgyy, with a doubled y.
        /// The same holds for v_FvRd1wgy and v_FvRd2wgy, whose twins are v_FvRd1wgyy and
        /// v_FvRd2wgyy.
        /// </summary>
        public static readonly string v_FvRdwgy;
        public static readonly string WedgeCap;
        public static readonly string v_VjRd1;
        public static readonly string v_arro4;
        public static readonly string v_isCond4;
        public static readonly string v_proport4;
        public static readonly string ShearCap;
        /// <summary>
        /// From v_Awy to v_Tparz each name comes as a y and z pair. v_Aw and v_Bw then stand alone,
        /// with no axis letter.
        /// </summary>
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
        /// Each of the four groups 5y, 6y, 5z and 6z has five members: two force entries numbered
        /// _1 and _2, then the arro, isCond and proport triple, with the axis letter at the end of
        /// every name.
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
        /// <summary>
        /// The 5or6 entries sit beside the separate 5 and 6 groups for the same axis. Keep the 5, 6
        /// and 5or6 groups for an axis in step when adding or renaming.
        /// </summary>
        public static readonly string v_force5or6_1y;
        /// <summary>
        /// Unlike the 5 and 6 groups, each 5or6 group holds only its two force entries and a
        /// proport entry, with no arro or isCond field.
        /// </summary>
        public static readonly string v_force5or6_2y;
        public static readonly string v_proport5or6y;
        public static readonly string v_force5or6_1z;
        public static readonly string v_force5or6_2z;
        public static readonly string v_proport5or6z;
        /// <summary>
        /// The entries from VerWeldPresent to v_proport5or6vz repeat the 5, 6 and 5or6 layout with
        /// a v after the number. Because the v goes before _1 or _2, v_force5v_1y and v_force5_1y
        /// are separate fields.
        /// </summary>
        public static readonly string VerWeldPresent;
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
        /// Groups 7 to 10 each hold one force entry, an arro entry and an isCond entry, followed by
        /// an AddVeri name. None has a _2 force or a proport entry, so they do not follow the
        /// five-member shape of groups 5 and 6.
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
        /// <summary>
        /// AddVeriBeam and v_conectVeri follow the numbered groups without a number of their own.
        /// </summary>
        public static readonly string AddVeriBeam;
        public static readonly string v_conectVeri;
        /// <summary>
        /// isCritical and v_isCritical differ only in the v_ prefix and are two separate fields.
        /// </summary>
        public static readonly string isCritical;
        public static readonly string v_isCritical;
        /// <summary>
        /// From here each Crit name comes right before the group it heads. Crit7 to Crit10 are the
        /// exception: they stand together later with no group after them.
        /// </summary>
        public static readonly string Crit1;
        /// <summary>
        /// Fields with the _c suffix repeat the base names of checks 1 to 4, such as v_NjRd_c for
        /// v_NjRd. Fields named v_force5_1_y and the like add an underscore before the axis letter,
        /// so they are distinct from v_force5_1y. Mixing the two spellings addresses a different
        /// field without any compile error.
        /// </summary>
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
        /// The _c section repeats the 5 and 6 groups and then the 5v and 6v groups for both axes,
        /// but it has no 5or6 group for either axis.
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
        public static readonly string Crit7;
        public static readonly string Crit8;
        public static readonly string Crit9;
        public static readonly string Crit10;
        public static readonly string v_WarningMessage;
        /// <summary>
        /// Nul0 is used as it stands. Its role is not shown here, so no meaning is given for it.
        /// </summary>
        public static readonly string Nul0;
        /// <summary>
        /// WarMes, v_WarningMessage and WarningsCap are three separate fields despite sharing the
        /// War start, and none is an alias of another.
        /// </summary>
        public static readonly string WarMes;
        public static readonly string WarningsCap;
        public static readonly string v_beff;
        public static readonly string v_omega;
        /// <summary>
        /// Six entries share the SummTab_ prefix. Compres keeps the single-s spelling used in
        /// CompresCapacity, so a search for Compress finds neither.
        /// </summary>
        public static readonly string SummTab_Tens;
        public static readonly string SummTab_Bend;
        public static readonly string SummTab_Shear;
        public static readonly string SummTab_Compres;
        public static readonly string SummTab_Weld;
        public static readonly string SummTab_VerWeld;
        public static readonly string v_McRd;
        public static readonly string v_VcRd;
        public static readonly string v_NcRdAdd;
        public static readonly string v_NtRd;
        /// <summary>
        /// The y twins of these four, BendCase1Y to BendCase4Y, end in a capital Y, while every
        /// other second-axis field ends in a lower-case y. The case has to match exactly.
        /// </summary>
        public static readonly string BendCase1;
        public static readonly string BendCase2;
        public static readonly string BendCase3;
        public static readonly string BendCase4;
        /// <summary>
        /// Check 11 lists v_TRCW_Prop and its triple before Crit11, whereas in the _c section each
        /// Crit name comes first. The y twin, v_TRCW_Propy with triple 11y, comes later, and
        /// Crit11y sits at the end.
        /// </summary>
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
        /// From here the y-suffixed fields repeat the earlier unsuffixed set for the second bending
        /// axis. When adding a field to one axis, add its counterpart to the other so the two stay
        /// parallel.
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
        /// <summary>
        /// v_FTRdy is the y form of v_FTRd, and there is no y form of v_FtRd. Choose between the
        /// two case spellings before adding a y entry.
        /// </summary>
        public static readonly string v_FTRdy;
        public static readonly string v_SummFT1Rdy;
        public static readonly string v_SummFT2Rdy;
        public static readonly string v_SummFT3Rdy;
        public static readonly string v_Ftpln1y;
        public static readonly string v_Ftpln2y;
        public static readonly string v_Ftpln3y;
        /// <summary>
        /// v_NjRdy has no v_NjRd1y beside it, so the y set is not a complete copy of the unsuffixed
        /// one. Check each name before assuming a twin exists.
        /// </summary>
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
        public static readonly string v_MjRdy;
        public static readonly string v_TRCW_Propy;
        public static readonly string v_arro11y;
        public static readonly string v_isCond11y;
        public static readonly string v_proport11y;
        public static readonly string v_McRd1y;
        /// <summary>
        /// Triple 3y follows v_McRd1y just as triple 3 follows v_McRd1, which keeps the third check
        /// in the same position on both axes.
        /// </summary>
        public static readonly string v_arro3y;
        public static readonly string v_isCond3y;
        public static readonly string v_proport3y;
        /// <summary>
        /// The Biaxial entries, with numbers 12 and 14, are single fields that take no axis suffix.
        /// Each carries its own v_arro, v_isCond and v_proport triple, like the per-axis checks.
        /// </summary>
        public static readonly string v_McRdBiaxial;
        public static readonly string v_arro12;
        public static readonly string v_isCond12;
        public static readonly string v_proport12;
        public static readonly string v_FvRdy;
        public static readonly string v_FbRdy;
        public static readonly string v_FvjRdy;
        public static readonly string v_FfRdy;
        public static readonly string v_FvRd1wgyy;
        public static readonly string v_FvRd2wgyy;
        public static readonly string v_FvRdwgyy;
        public static readonly string v_VjRdy;
        public static readonly string v_VjRd1y;
        /// <summary>
        /// The y twin of check 4 uses number 13 instead of a 4y suffix, and v_VjRdBiaxial takes 14.
        /// Crit13 therefore goes with the triple after v_VjRd1y, not with a 4y name.
        /// </summary>
        public static readonly string v_arro13;
        public static readonly string v_isCond13;
        public static readonly string v_proport13;
        public static readonly string v_VjRdBiaxial;
        public static readonly string v_arro14;
        public static readonly string v_isCond14;
        public static readonly string v_proport14;
        /// <summary>
        /// The Crit entries with a y suffix pair with the unsuffixed Crit3 and Crit11. Crit12,
        /// Crit13 and Crit14 line up by number with the condition groups 12 to 14 above.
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
        static RTBStatString()
        {
            // GetFields with no arguments returns only public fields, and passing null as the
            // target is how SetValue reaches a static field. A private field would be skipped by
            // this loop. A public field of a type other than string, or a const, would make
            // SetValue throw, and the runtime would report that as a TypeInitializationException
            // on the first access and on every later one.
            foreach (System.Reflection.FieldInfo field in typeof(RTBStatString).GetFields())
                field.SetValue(null, string.Empty);
        }
    }
}
