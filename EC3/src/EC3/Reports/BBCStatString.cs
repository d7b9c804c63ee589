/*
 * Supplies a fixed set of named string keys for the report code, each a public static readonly
 * field of one static class. None of the fields has an initializer. The static constructor walks
 * the class's public fields by reflection and sets each one to an empty string, so a read of any
 * key yields "" rather than null. The runtime runs that constructor before the first access to any
 * static member, so no caller ever sees a field at its null default.
 */
using System.Windows;

namespace EC3.Reports
{
    /// <summary>
    /// Holds only fields and the type initializer. Being static, it cannot be instantiated, so
    /// every key is reached as BBCStatString.Name.
    /// </summary>
    public static class BBCStatString
    {
        /// <summary>
        /// ReportFileName, ReportPlateFileName and ReportStiffenerFileName are plain string fields
        /// like the rest. After type initialization each holds an empty string, so code that builds
        /// a path from them gets an empty segment, not null.
        /// </summary>
        public static readonly string ReportFileName;

        public static readonly string ReportPlateFileName;

        /// <summary>
        /// v_W1, v_Wpl1, v_W2 and v_Wpl2 come in a 1 and a 2 variant. Both variants get the same
        /// empty value, so their text cannot tell them apart.
        /// </summary>
        public static readonly string v_W1;

        public static readonly string v_Wpl1;

        public static readonly string v_W2;

        public static readonly string v_Wpl2;

        public static readonly string v_Class;

        public static readonly string v_IssueID;

        public static readonly string v_GeomIng;

        /// <summary>
        /// The v_b1 run has nine suffixes: sect, mat, height, width, twb, tfb, ab, lby and fyb. The
        /// v_b2 run and the v_a run below repeat the same nine, which gives three parallel runs of
        /// nine keys each.
        /// </summary>
        public static readonly string v_b1sect;

        public static readonly string v_b1mat;

        public static readonly string v_b1height;

        public static readonly string v_b1width;

        public static readonly string v_b1twb;

        public static readonly string v_b1tfb;

        public static readonly string v_b1ab;

        public static readonly string v_b1lby;

        public static readonly string v_b1fyb;

        /// <summary>
        /// This is the second of the three nine-key runs. It matches v_b1 suffix for suffix, and
        /// like every key here it reads as an empty string.
        /// </summary>
        public static readonly string v_b2sect;

        public static readonly string v_b2mat;

        public static readonly string v_b2height;

        public static readonly string v_b2width;

        public static readonly string v_b2twb;

        public static readonly string v_b2tfb;

        public static readonly string v_b2ab;

        public static readonly string v_b2lby;

        public static readonly string v_b2fyb;

        /// <summary>
        /// This is the third nine-key run, with the single prefix v_a in place of v_b1 or v_b2.
        /// </summary>
        public static readonly string v_asect;

        public static readonly string v_amat;

        public static readonly string v_aheight;

        public static readonly string v_awidth;

        public static readonly string v_atwb;

        public static readonly string v_atfb;

        public static readonly string v_aab;

        public static readonly string v_alby;

        public static readonly string v_afyb;

        /// <summary>
        /// The v_Mbolts_ run has twelve suffixes, from d to w. The v_Sbolts_ run further down uses
        /// the same twelve in the same order.
        /// </summary>
        public static readonly string v_Mbolts_d;

        public static readonly string v_Mbolts_cl;

        public static readonly string v_Mbolts_nh;

        public static readonly string v_Mbolts_nv;

        public static readonly string v_Mbolts_n;

        public static readonly string v_Mbolts_d1u;

        public static readonly string v_Mbolts_d1l;

        public static readonly string v_Mbolts_d2u;

        public static readonly string v_Mbolts_d2l;

        public static readonly string v_Mbolts_Rspace;

        public static readonly string v_Mbolts_Cspace;

        public static readonly string v_Mbolts_w;

        /// <summary>
        /// MainBolts and MainWeld pair with SecondBolt and SecondWeld below. The names differ in
        /// form (Bolts against Bolt), so a lookup by name through reflection must use each exact
        /// spelling.
        /// </summary>
        public static readonly string MainBolts;

        public static readonly string v_weld_am;

        public static readonly string MainWeld;

        /// <summary>
        /// This run mirrors v_Mbolts_ with the prefix v_Sbolts_. Its twelve suffixes match one for
        /// one.
        /// </summary>
        public static readonly string v_Sbolts_d;

        public static readonly string v_Sbolts_cl;

        public static readonly string v_Sbolts_nh;

        public static readonly string v_Sbolts_nv;

        public static readonly string v_Sbolts_n;

        public static readonly string v_Sbolts_d1u;

        public static readonly string v_Sbolts_d1l;

        public static readonly string v_Sbolts_d2u;

        public static readonly string v_Sbolts_d2l;

        public static readonly string v_Sbolts_Rspace;

        public static readonly string v_Sbolts_Cspace;

        public static readonly string v_Sbolts_w;

        public static readonly string SecondBolt;

        public static readonly string v_weld_as;

        public static readonly string SecondWeld;

        /// <summary>
        /// Despite the is prefix, isBolts and isWelds are strings, not booleans. After
        /// initialization they hold an empty string, so string.IsNullOrEmpty returns true for both.
        /// </summary>
        public static readonly string isBolts;

        public static readonly string isWelds;

        /// <summary>
        /// v_nodForc_N, v_nodForc_M and v_nodForc_V share one prefix. Two more keys with that
        /// prefix, v_nodForc_Va and v_nodForc_Vam, appear much further down.
        /// </summary>
        public static readonly string v_ForceName;

        public static readonly string v_nodForc_N;

        public static readonly string v_nodForc_M;

        public static readonly string v_nodForc_V;

        /// <summary>
        /// BoltMainBeam opens the run of keys ending in _m. Numbered triples 1 to 4 are interleaved
        /// with these keys.
        /// </summary>
        public static readonly string BoltMainBeam;

        public static readonly string v_FtRd_m;

        public static readonly string v_FvRd_m;

        public static readonly string v_Fvb1xRd_m;

        public static readonly string v_Fvb1zRd_m;

        public static readonly string v_Fvb2xRd_m;

        public static readonly string v_Fvb2zRd_m;

        public static readonly string v_e_m;

        public static readonly string v_M0_m;

        public static readonly string v_FMx_m;

        public static readonly string v_FMz_m;

        public static readonly string v_Fvz_m;

        public static readonly string v_Fx_m;

        public static readonly string v_Fz_m;

        public static readonly string v_FxRd_m;

        public static readonly string v_FzRd_m;

        public static readonly string v_AbsFxFxrd_m;

        /// <summary>
        /// Each v_isCondN travels with a v_arroN and a v_proportN of the same number. The class
        /// uses numbers 1 to 19 plus 9m, but not in order: 11 and 12 come before 5. Look them up by
        /// name, not by position.
        /// </summary>
        public static readonly string v_arro1;

        public static readonly string v_isCond1;

        public static readonly string v_proport1;

        public static readonly string v_AbsFzFzrd_m;

        public static readonly string v_arro2;

        public static readonly string v_isCond2;

        public static readonly string v_proport2;

        /// <summary>
        /// v_es_m and v_M0t_m start the second half of the _m bolt run. Triples 3 and 4 belong to
        /// this half.
        /// </summary>
        public static readonly string v_es_m;

        public static readonly string v_M0t_m;

        public static readonly string v_Ft_m;

        public static readonly string v_FtFtrd_m;

        public static readonly string v_arro3;

        public static readonly string v_isCond3;

        public static readonly string v_proport3;

        public static readonly string v_Fv_m;

        public static readonly string v_FvFvrd_m;

        public static readonly string v_arro4;

        public static readonly string v_isCond4;

        public static readonly string v_proport4;

        /// <summary>
        /// The _m weld keys have a partner with suffix _s under WeldAngleSecond. The exception is
        /// v_o_m, which has no _s partner.
        /// </summary>
        public static readonly string WeldAngleMain;

        public static readonly string v_Aw_m;

        public static readonly string v_Awz_m;

        public static readonly string v_Awx_m;

        public static readonly string v_lx_m;

        public static readonly string v_ly_m;

        public static readonly string v_lo_m;

        public static readonly string v_o_m;

        public static readonly string v_TMx_m;

        public static readonly string v_TMz_m;

        public static readonly string v_Tvz_m;

        /// <summary>
        /// v_Bw and the triples 11 and 12, with their v_force11_ and v_force12_ keys, appear only
        /// in the main weld block.
        /// </summary>
        public static readonly string v_Bw;

        public static readonly string v_force11_1;

        public static readonly string v_force11_2;

        public static readonly string v_arro11;

        public static readonly string v_isCond11;

        public static readonly string v_proport11;

        public static readonly string v_force12_1;

        public static readonly string v_force12_2;

        public static readonly string v_arro12;

        public static readonly string v_isCond12;

        public static readonly string v_proport12;

        /// <summary>
        /// BoltSecondBeam opens the _s copy of the _m bolt run above, suffix for suffix. Triples 5
        /// to 8 take the place of 1 to 4.
        /// </summary>
        public static readonly string BoltSecondBeam;

        public static readonly string v_FtRd_s;

        public static readonly string v_FvRd_s;

        public static readonly string v_Fvb1xRd_s;

        public static readonly string v_Fvb1zRd_s;

        public static readonly string v_Fvb2xRd_s;

        public static readonly string v_Fvb2zRd_s;

        public static readonly string v_e_s;

        public static readonly string v_M0_s;

        public static readonly string v_FMx_s;

        public static readonly string v_FMz_s;

        public static readonly string v_Fvz_s;

        public static readonly string v_Fx_s;

        public static readonly string v_Fz_s;

        public static readonly string v_FxRd_s;

        public static readonly string v_FzRd_s;

        public static readonly string v_AbsFxFxrd_s;

        public static readonly string v_arro5;

        public static readonly string v_isCond5;

        public static readonly string v_proport5;

        public static readonly string v_AbsFzFzrd_s;

        public static readonly string v_arro6;

        public static readonly string v_isCond6;

        public static readonly string v_proport6;

        public static readonly string v_es_s;

        public static readonly string v_M0t_s;

        public static readonly string v_Ft_s;

        public static readonly string v_FtFtrd_s;

        public static readonly string v_arro7;

        public static readonly string v_isCond7;

        public static readonly string v_proport7;

        public static readonly string v_Fv_s;

        public static readonly string v_FvFvrd_s;

        public static readonly string v_arro8;

        public static readonly string v_isCond8;

        public static readonly string v_proport8;

        /// <summary>
        /// This block matches the _m weld block without v_o. It carries only triple 13 and its two
        /// v_force13_ keys.
        /// </summary>
        public static readonly string WeldAngleSecond;

        public static readonly string v_Aw_s;

        public static readonly string v_Awz_s;

        public static readonly string v_Awx_s;

        public static readonly string v_lx_s;

        public static readonly string v_ly_s;

        public static readonly string v_lo_s;

        public static readonly string v_TMx_s;

        public static readonly string v_TMz_s;

        public static readonly string v_Tvz_s;

        public static readonly string v_force13_1;

        public static readonly string v_force13_2;

        public static readonly string v_arro13;

        public static readonly string v_isCond13;

        public static readonly string v_proport13;

        /// <summary>
        /// v_VVeffRda and v_VVeffRdb are separate fields from v_VVeffRd_a and v_VVeffRd_b, declared
        /// later. The underscore is the only difference between the names.
        /// </summary>
        public static readonly string BlockTearing;

        public static readonly string v_Anta;

        public static readonly string v_Anva;

        public static readonly string v_VeffRda;

        public static readonly string v_VVeffRda;

        public static readonly string v_arro9;

        public static readonly string v_isCond9;

        public static readonly string v_proport9;

        public static readonly string v_Antb;

        public static readonly string v_Anvb;

        public static readonly string v_VeffRdb;

        public static readonly string v_VVeffRdb;

        public static readonly string v_arro10;

        public static readonly string v_isCond10;

        public static readonly string v_proport10;

        /// <summary>
        /// isCritical and v_isCritical are two distinct keys that differ only by the v_ prefix.
        /// Both read as empty.
        /// </summary>
        public static readonly string v_conectVeri;

        public static readonly string isCritical;

        public static readonly string v_isCritical;

        /// <summary>
        /// Crit1 to Crit19 are nineteen separate fields, not an array. Code that needs them by
        /// index must name each one or find them through reflection.
        /// </summary>
        public static readonly string Crit1;

        public static readonly string Crit2;

        public static readonly string Crit3;

        public static readonly string Crit4;

        public static readonly string Crit5;

        public static readonly string Crit6;

        public static readonly string Crit7;

        public static readonly string Crit8;

        public static readonly string Crit9;

        public static readonly string Crit10;

        public static readonly string Crit11;

        public static readonly string Crit12;

        public static readonly string Crit13;

        public static readonly string Crit14;

        public static readonly string Crit15;

        public static readonly string Crit16;

        public static readonly string Crit17;

        public static readonly string Crit18;

        public static readonly string Crit19;

        /// <summary>
        /// Nul0 holds an empty string like every other key here, not a numeric zero or a null
        /// character.
        /// </summary>
        public static readonly string v_WarningMessage;

        public static readonly string Nul0;

        public static readonly string WarMes;

        public static readonly string WarningsCap;

        public static readonly string v_VVeffRd_a;

        public static readonly string v_VVeffRd_b;

        public static readonly string isMainTens;

        /// <summary>
        /// The SummTab_ prefix marks nine keys in all: six here and three further down.
        /// </summary>
        public static readonly string SummTab_BoltMain;

        public static readonly string SummTab_isMainTens;

        public static readonly string SummTab_BoltSecond;

        public static readonly string SummTab_BlockTear;

        public static readonly string SummTab_WeldMain;

        public static readonly string SummTab_WeldSecond;

        public static readonly string v_nodForc_Va;

        /// <summary>
        /// These keys end in _am and carry the triple 9m, which sits beside the plain triple 9 of
        /// the block-tearing keys above.
        /// </summary>
        public static readonly string ElemToBeamBlockTearing;

        public static readonly string AngleToMainBlockTearing;

        public static readonly string v_Antam;

        public static readonly string v_Anvam;

        public static readonly string v_VeffRdam;

        public static readonly string v_VVeffRdam;

        public static readonly string v_arro9m;

        public static readonly string v_isCond9m;

        public static readonly string v_proport9m;

        public static readonly string SummTab_BlockTearMain;

        public static readonly string v_nodForc_Vam;

        /// <summary>
        /// This run leads into triples 14 to 19, the highest numbered triples in the class.
        /// </summary>
        public static readonly string v_An;

        public static readonly string v_Zn;

        public static readonly string v_ln;

        public static readonly string v_Weln;

        public static readonly string v_Avn;

        public static readonly string v_VEd;

        public static readonly string v_VnplRd;

        public static readonly string v_Med;

        public static readonly string v_MnelRd;

        public static readonly string v_force16;

        public static readonly string v_force17;

        public static readonly string v_force18;

        public static readonly string v_force19;

        public static readonly string v_arro14;

        public static readonly string v_isCond14;

        public static readonly string v_proport14;

        public static readonly string v_arro15;

        public static readonly string v_isCond15;

        public static readonly string v_proport15;

        public static readonly string v_arro16;

        public static readonly string v_isCond16;

        public static readonly string v_proport16;

        public static readonly string v_arro17;

        public static readonly string v_isCond17;

        public static readonly string v_proport17;

        public static readonly string v_arro18;

        public static readonly string v_isCond18;

        public static readonly string v_proport18;

        public static readonly string v_arro19;

        public static readonly string v_isCond19;

        public static readonly string v_proport19;

        /// <summary>
        /// These are the last two of the nine SummTab_ keys.
        /// </summary>
        public static readonly string SummTab_ShMomNotSec;

        public static readonly string SummTab_DesMomNotSec;

        public static readonly string AddCondShearBend;

        public static readonly string AddCondShear;

        public static readonly string AddCondTens;

        public static readonly string AddVeri;

        /// <summary>
        /// v_05 is a string key and holds an empty string, not a numeric value.
        /// </summary>
        public static readonly string v_05;

        /// <summary>
        /// It is declared last, but position does not matter to the reflection loop, which picks it
        /// up like any other public field.
        /// </summary>
        public static readonly string ReportStiffenerFileName;

        /// <summary>
        /// The keys' texts are hidden (the obfuscator's string method gives no text), so every key
        /// is empty.
        /// </summary>
        static BBCStatString()
        {
            // GetFields() with no arguments returns the public instance and static fields. The
            // class has only public static ones, so every key is covered, and SetValue takes null
            // as the target because the fields are static. Running inside the type initializer
            // sets the readonly fields before other code can read them. A field made private would
            // be skipped and stay null. A public field of a type that cannot hold a string would
            // make SetValue throw ArgumentException.
            foreach (System.Reflection.FieldInfo field in typeof(BBCStatString).GetFields())
                field.SetValue(null, string.Empty);
        }
    }
}
