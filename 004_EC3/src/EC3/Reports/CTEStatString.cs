using CIS.IO;

namespace EC3.Reports {
    /// <summary>
    /// Every field here is a static readonly string filled by Text.Load when the type is
    /// initialized. Initializers run in textual order, and each load happens once per application
    /// domain. The class has no static constructor, so the runtime may run these loads at any point
    /// before the first field is read, not exactly at that read. Once loaded, the texts never
    /// change. If the display language is switched after the first access, these strings keep the
    /// language that was active when they were loaded. If any one Text.Load call throws, the whole
    /// type fails to initialize. Every later access to any field then throws
    /// TypeInitializationException for the rest of the process, so one bad resource number disables
    /// every report caption.
    /// </summary>
    public static class CTEStatString {

       /// <summary>
       /// Resource numbers must stay unique across this class. Two fields sharing a number would
       /// print the same text silently, and no compile-time or load-time check in this class
       /// catches that.
       /// </summary>
       public static readonly string ReportFileName = Text.Load(114906);

       /// <summary>
       /// Fields are grouped by report section, in the order the sections appear in this file. The
       /// order matters only for readability. No initializer reads another field, so reordering
       /// lines cannot change any loaded value.
       /// </summary>
       public static readonly string v_McRd = Text.Load(114956);
       public static readonly string v_Class = Text.Load(114972);
       
        public static readonly string v_W1 = Text.Load(114990);
        public static readonly string v_Wpl1 = Text.Load(115002) ;
        public static readonly string v_W2 = Text.Load(115018);
        public static readonly string v_Wpl2 = Text.Load(115030);
        
        /// <summary>
        /// The fields in this block are declared "public static readonly  string" with a doubled
        /// space. This is only whitespace and has no effect on the declaration.
        /// </summary>
        public static readonly  string v_IssueID = Text.Load(115046);
        public static readonly  string v_GeomIng = Text.Load(115068);
        
        /// <summary>
        /// The v_p1* and v_p2* groups mirror each other field for field. When a caption is added to
        /// one group, the matching one is usually needed in the other so that both parts print the
        /// same rows.
        /// </summary>
        public static readonly  string v_p1sect = Text.Load(115090);
        public static readonly  string v_p1mat = Text.Load(115110);
        public static readonly  string v_p1diam = Text.Load(115128);
        public static readonly  string v_p1t = Text.Load(115148);
        public static readonly  string v_p1a = Text.Load(115162);
        public static readonly  string v_p1lby = Text.Load(115176);
        public static readonly  string v_p1fy = Text.Load(115194);
        
        public static readonly  string v_p2sect = Text.Load(115210);
        public static readonly  string v_p2mat = Text.Load(115230);
        public static readonly  string v_p2diam = Text.Load(115248);
        public static readonly  string v_p2t = Text.Load(115268);
        public static readonly  string v_p2a = Text.Load(115282);
        public static readonly  string v_p2lby = Text.Load(115296);
        public static readonly  string v_p2fy = Text.Load(115314);
        
        public static readonly  string v_endplateMat = Text.Load(115330);
        public static readonly  string v_endplateBP = Text.Load(115360);
        public static readonly  string v_endplateTP = Text.Load(115388);
        public static readonly  string v_endplateFyb = Text.Load(115416);

        public static readonly  string v_weld_a = Text.Load(115446);
        
        public static readonly  string v_bolts_d = Text.Load(115466);
        public static readonly  string v_bolts_cl = Text.Load(115488);
        public static readonly  string v_bolts_e1 = Text.Load(115512);
        public static readonly  string v_bolts_e2 = Text.Load(115536);
        public static readonly  string v_bolts_space = Text.Load(115560);
        public static readonly  string v_bolts_count = Text.Load(115590);
        
        public static readonly  string v_ForceName =  Text.Load(115620);
        public static readonly  string v_Forc_N = Text.Load(115646);
        public static readonly  string v_Forc_M = Text.Load(115666);
        public static readonly  string v_Forc_V = Text.Load(115686);
        
        public static readonly  string v_FtRd = Text.Load(115706);
        public static readonly  string v_FvRd = Text.Load(115722);
        public static readonly  string v_BpRd = Text.Load(115738);
        
        public static readonly  string v_FT1Rd = Text.Load(115754);
        public static readonly  string v_FT2Rd = Text.Load(115772);
        public static readonly  string v_FT3Rd = Text.Load(115790);
        /// <summary>
        /// Section captions such as this one use plain names without the v_ prefix, while the rows
        /// under them use v_. Keep this convention when adding entries so callers can tell headings
        /// from row labels.
        /// </summary>
        public static readonly  string TensionCapacity = Text.Load(115808);
        
        public static readonly  string v_NjRd = Text.Load(115842);        
        public static readonly  string v_NNjRd = Text.Load(115858);
        
        /// <summary>
        /// The v_arroN, v_isCondN and v_proportN fields form numbered sets that share the suffix N.
        /// The numbering runs 1 to 7 and then 13 to 19, with no sets 8 to 12. Code building a
        /// caption name from N must not assume the numbers are continuous.
        /// </summary>
        public static readonly  string v_arro1 = Text.Load(115876);
        public static readonly  string v_isCond1 = Text.Load(115894);
        public static readonly  string v_proport1 = Text.Load(115916);      
        
        public static readonly  string CompresCapacity = Text.Load(115940);
        
        public static readonly  string v_NcRd = Text.Load(115974);
        public static readonly  string v_NNcRd = Text.Load(115990);
        
        public static readonly  string v_arro2 = Text.Load(116008);
        public static readonly  string v_isCond2 = Text.Load(116026);
        public static readonly  string v_proport2 = Text.Load(116048);
        
        public static readonly  string AxForceCap = Text.Load(116072);
        public static readonly  string v_NAProport = Text.Load(116096);
        public static readonly  string v_MWProport = Text.Load(116122);
        public static readonly  string v_fyYm2Proport = Text.Load(116148);
        
        public static readonly  string v_NjRdAProport = Text.Load(116180);
        public static readonly  string v_Neff = Text.Load(116212);
        public static readonly string NeffNcRdCond = Text.Load(116228);
        public static readonly string NeffNtRdCond = Text.Load(116256);
        
        public static readonly  string v_arro3 = Text.Load(116284);
        
        public static readonly  string v_NeffNtRd = Text.Load(116302);
        public static readonly  string v_NeffNcRd = Text.Load(116326);
        
        public static readonly  string v_isCond3 = Text.Load(116350);
        public static readonly  string v_proport3 = Text.Load(116372);
        
        public static readonly  string v_arro4 = Text.Load(116396);
        public static readonly  string v_isCond4 = Text.Load(116414);
        public static readonly  string v_proport4 = Text.Load(116436); 
        
        public static readonly  string ShearCap = Text.Load(116460);
        
        public static readonly  string v_VVjRd = Text.Load(116480);
        public static readonly  string v_VjRd = Text.Load(116498);
        
        public static readonly  string v_FvjRd = Text.Load(116514);
        public static readonly  string v_FbRd = Text.Load(116532);

        public static readonly  string v_arro5 = Text.Load(116548);
        public static readonly  string v_isCond5 = Text.Load(116566);
        public static readonly  string v_proport5 = Text.Load(116588);
        
        public static readonly  string v_Aw = Text.Load(116612);
        public static readonly  string v_Awy = Text.Load(116624);
        public static readonly  string v_lwy = Text.Load(116638);
        
        public static readonly  string v_operp = Text.Load(116652);
        public static readonly  string v_Tpar = Text.Load(116670);
        public static readonly  string v_Bw = Text.Load(116686);
        
        public static readonly  string v_force1 = Text.Load(116698);
        public static readonly  string v_force2 = Text.Load(116718);
        
        public static readonly  string v_arro6 = Text.Load(116738);
        public static readonly  string v_isCond6 = Text.Load(116756);
        public static readonly  string v_proport6 = Text.Load(116778);
        
        public static readonly  string v_force3 = Text.Load(116802);
        public static readonly  string v_force4 = Text.Load(116822);
        
        public static readonly  string v_arro7 = Text.Load(116842);
        public static readonly  string v_isCond7 = Text.Load(116860);
        public static readonly  string v_proport7 = Text.Load(116882);
        
        /// <summary>
        /// Each AddVeri* caption is followed by the v_forceN, v_arroN and v_isCondN set it
        /// introduces. Sets 13 to 18 have no v_proportN, and only set 19 adds one. Any loop over
        /// the sets has to tolerate that field being absent.
        /// </summary>
        public static readonly  string AddVeriNNt = Text.Load(116906);
        
        public static readonly  string v_force13 = Text.Load(116930);
        public static readonly  string v_arro13 = Text.Load(116952);
        public static readonly  string v_isCond13 = Text.Load(116972);
        
        public static readonly  string AddVeriNNc = Text.Load(116996);
        
        public static readonly  string v_force14 = Text.Load(117020);
        public static readonly  string v_arro14 = Text.Load(117042);
        public static readonly  string v_isCond14 = Text.Load(117062);
        
        public static readonly  string AddVeriMMc = Text.Load(117086);
        
        public static readonly  string v_force15 = Text.Load(117110);
        public static readonly  string v_arro15 = Text.Load(117132);
        public static readonly  string v_isCond15 = Text.Load(117152);
        
        public static readonly  string AddVeriVVc = Text.Load(117176);
        
        
        public static readonly  string v_force16 = Text.Load(117200);
        public static readonly  string v_arro16 = Text.Load(117222);
        public static readonly  string v_isCond16 = Text.Load(117242);
        
        public static readonly  string v_force17 = Text.Load(117266);
        public static readonly  string v_arro17 = Text.Load(117288);
        public static readonly  string v_isCond17 = Text.Load(117308);

        
        public static readonly  string v_force18 = Text.Load(117332);
        public static readonly  string v_arro18 = Text.Load(117354);
        public static readonly  string v_isCond18 = Text.Load(117374);

        public static readonly  string v_force19 = Text.Load(117398);
        public static readonly  string v_arro19 = Text.Load(117420);
        public static readonly  string v_isCond19 = Text.Load(117440);
        public static readonly  string v_proport19 = Text.Load(117464); 
        
        public static readonly  string AddVeri = Text.Load(117490);
        public static readonly  string AddVeriMMcNNt = Text.Load(117508);
        public static readonly  string AddVeriMMcNNc = Text.Load(117538);
        public static readonly  string AddVeriSigma = Text.Load(117568);

        public static readonly  string v_conectVeri = Text.Load(117596);
        
        public static readonly  string isCritical = Text.Load(117624);
        public static readonly  string v_isCritical = Text.Load(117648);
        
        /// <summary>
        /// Crit1 to Crit7 and Crit13 to Crit19 follow the same numbering as the condition sets
        /// above, so CritN matches v_isCondN. A new condition set needs a matching CritN, and a
        /// matching CritNLow where a Low variant exists.
        /// </summary>
        public static readonly  string Crit1 = Text.Load(117676);
        public static readonly  string Crit2 = Text.Load(117690);
        public static readonly  string Crit3 = Text.Load(117704);
        public static readonly  string Crit4 = Text.Load(117718);
        public static readonly  string Crit5 = Text.Load(117732);
        public static readonly  string Crit6 = Text.Load(117746);
        public static readonly  string Crit7 = Text.Load(117760);

        public static readonly  string Crit13 = Text.Load(117774);
        public static readonly  string Crit14 = Text.Load(117790);
        public static readonly  string Crit15 = Text.Load(117806);
        public static readonly  string Crit16 = Text.Load(117822);
        public static readonly  string Crit17 = Text.Load(117838);
        public static readonly  string Crit18 = Text.Load(117854);
        public static readonly  string Crit19 = Text.Load(117870);
        public static readonly  string v_WarningMessage = Text.Load(117886);

        /// <summary>
        /// v_NtRd and v_VcRd are declared after the warning texts, not beside the other resistance
        /// labels. Their Low counterparts follow the same placement.
        /// </summary>
        public static readonly  string v_NtRd = Text.Load(117922);
        public static readonly  string v_VcRd = Text.Load(117938);
        
        public static readonly  string Nul0 = Text.Load(117954);
        public static readonly  string WarMes = Text.Load(117966);
        public static readonly  string WarningsCap = Text.Load(117982);
        
        public static readonly  string SummTab_Tens = Text.Load(118008);
        public static readonly  string SummTab_AxForce = Text.Load(118036);
        public static readonly  string SummTab_Shear = Text.Load(118070);
        public static readonly  string SummTab_Compres = Text.Load(118100);

        /// <summary>
        /// From here on, each *Low field is a separate resource entry that parallels a field
        /// declared above it. The two are loaded independently, so editing one text does not update
        /// its partner. The Low list is shorter than the main one: it has no Low form for the W,
        /// Wpl, geometry, material, bolt, force-name, v_fyYm2Proport, v_NjRdAProport, set 19 or
        /// Crit13 to Crit19 entries. A caller that picks a Low name by appending the suffix must
        /// handle a field that does not exist.
        /// </summary>
        public static readonly  string v_McRdLow = Text.Load(118134);
        public static readonly  string v_ClassLow = Text.Load(118156);
        
        public static readonly  string v_FT1RdLow = Text.Load(118180);
        public static readonly  string v_FT2RdLow = Text.Load(118204);
        public static readonly  string v_FT3RdLow = Text.Load(118228);
        /// <summary>
        /// NNjRdCond has no v_ prefix and no Low suffix, yet it sits in the Low block and has no
        /// counterpart above. Look it up by its exact name, not by a derived one.
        /// </summary>
        public static readonly string NNjRdCond = Text.Load(118252);
        public static readonly  string TensionCapacityLow = Text.Load(118274);
        
        public static readonly  string v_NjRdLow = Text.Load(118314);
        public static readonly  string v_NNjRdLow = Text.Load(118336);
        
        public static readonly  string v_arro1Low = Text.Load(118360);
        public static readonly  string v_isCond1Low = Text.Load(118384);
        public static readonly  string v_proport1Low = Text.Load(118412);
        
        public static readonly  string CompresCapacityLow = Text.Load(118442);
        
        public static readonly  string v_NcRdLow = Text.Load(118482);
        public static readonly  string v_NNcRdLow = Text.Load(118504);
        
        public static readonly  string v_arro2Low = Text.Load(118528);
        public static readonly  string v_isCond2Low = Text.Load(118552);
        public static readonly  string v_proport2Low = Text.Load(118580);
        
        public static readonly  string v_NAProportLow = Text.Load(118610);
        public static readonly  string v_MWProportLow = Text.Load(118642);
        
        public static readonly  string v_NeffLow = Text.Load(118674);
        /// <summary>
        /// NeffNcRdCondLow and NeffNtRdCondLow pair with NeffNcRdCond and NeffNtRdCond declared
        /// above. Unlike the other row labels, these keep the unprefixed naming.
        /// </summary>
        public static readonly string NeffNcRdCondLow = Text.Load(118696);
        public static readonly string NeffNtRdCondLow = Text.Load(118730);
        
        public static readonly  string v_arro3Low = Text.Load(118764);
        public static readonly  string v_NeffNtRdLow = Text.Load(118788);
        public static readonly  string v_NeffNcRdLow = Text.Load(118818);
        
        public static readonly  string v_isCond3Low = Text.Load(118848);
        public static readonly  string v_proport3Low = Text.Load(118876);
        
        public static readonly  string v_arro4Low = Text.Load(118906);
        public static readonly  string v_isCond4Low = Text.Load(118930);
        public static readonly  string v_proport4Low = Text.Load(118958);
        
        public static readonly  string v_VVjRdLow = Text.Load(118988);
        public static readonly  string v_VjRdLow = Text.Load(119012);
        
        public static readonly  string v_FvjRdLow = Text.Load(119034);
        public static readonly  string v_FbRdLow = Text.Load(119058);
        
        public static readonly  string v_arro5Low = Text.Load(119080);
        public static readonly  string v_isCond5Low = Text.Load(119104);
        public static readonly  string v_proport5Low = Text.Load(119132);
        
        public static readonly  string v_AwLow = Text.Load(119162);
        public static readonly  string v_AwyLow = Text.Load(119180);
        public static readonly  string v_lwyLow = Text.Load(119200);
        
        public static readonly  string v_operpLow = Text.Load(119220);
        public static readonly  string v_TparLow = Text.Load(119244);
        public static readonly  string v_BwLow = Text.Load(119266);
        
        public static readonly  string v_force1Low = Text.Load(119284);
        public static readonly  string v_force2Low = Text.Load(119310);
        
        public static readonly  string v_arro6Low = Text.Load(119336);
        public static readonly  string v_isCond6Low = Text.Load(119360);
        public static readonly  string v_proport6Low = Text.Load(119388);
        
        public static readonly  string v_force3Low = Text.Load(119418);
        public static readonly  string v_force4Low = Text.Load(119444);
        
        public static readonly  string v_arro7Low = Text.Load(119470);
        public static readonly  string v_isCond7Low = Text.Load(119494);
        public static readonly  string v_proport7Low = Text.Load(119522);
        
        public static readonly  string v_force13Low = Text.Load(119552);
        public static readonly  string v_arro13Low = Text.Load(119580);
        public static readonly  string v_isCond13Low = Text.Load(119606);
        
        public static readonly  string v_force14Low = Text.Load(119636);
        public static readonly  string v_arro14Low = Text.Load(119664);
        public static readonly  string v_isCond14Low = Text.Load(119690);
        
        public static readonly  string v_force15Low = Text.Load(119720);
        public static readonly  string v_arro15Low = Text.Load(119748);
        public static readonly  string v_isCond15Low = Text.Load(119774);
        
        public static readonly  string v_force16Low = Text.Load(119804);
        public static readonly  string v_arro16Low = Text.Load(119832);
        public static readonly  string v_isCond16Low = Text.Load(119858);
        
        public static readonly  string v_force17Low = Text.Load(119888);
        public static readonly  string v_arro17Low = Text.Load(119916);
        public static readonly  string v_isCond17Low = Text.Load(119942);
        
        public static readonly  string v_force18Low = Text.Load(119972);
        public static readonly  string v_arro18Low = Text.Load(120000);
        public static readonly  string v_isCond18Low = Text.Load(120026);
        
        /// <summary>
        /// Crit1Low to Crit7Low cover only the first seven critical-check texts. Code that switches
        /// to Low texts for sets 13 to 19 has no Crit field to use here.
        /// </summary>
        public static readonly  string Crit1Low = Text.Load(120056);
        public static readonly  string Crit2Low = Text.Load(120076);
        public static readonly  string Crit3Low = Text.Load(120096);
        public static readonly  string Crit4Low = Text.Load(120116);
        public static readonly  string Crit5Low = Text.Load(120136);
        public static readonly  string Crit6Low = Text.Load(120156);
        public static readonly  string Crit7Low = Text.Load(120176);
        
        /// <summary>
        /// These two are the last entries in the class. A new resource added after them follows on
        /// from this point in the Low list.
        /// </summary>
        public static readonly  string v_NtRdLow = Text.Load(120196);
        public static readonly  string v_VcRdLow = Text.Load(120218);
    }
}
