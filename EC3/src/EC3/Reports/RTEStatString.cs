/*
 * Supplies string keys, plus two file names ending in ".rte", as public static readonly fields.
 * Every field is built the same way, as RTEString.KeyPrefix + a literal + RTEString.Direct, so
 * each value is exactly its literal, including any spaces padded inside the quotes. No initializer
 * reads another RTEStatString field, so the class has no initialization-order dependency, and
 * because every field is a readonly string it holds no mutable state. Field names and values do
 * not always agree, and many fields share one value, most visibly the ...Low fields that repeat
 * the value of their counterparts.
 */
using System.Linq;

namespace EC3.Reports
{
  /// <summary>
  /// Each initializer combines only constants, so every value is fixed and the same on every run.
  /// The fields are static readonly rather than const, so none of them can serve as a switch case
  /// label or an attribute argument. Callers read them at run time, so a changed literal here
  /// reaches a caller without recompiling that caller.
  /// </summary>
  public static class RTEStatString
  {
    /// <summary>
    /// The file name uses the same wrappers as the keys, so a non-empty KeyPrefix or Direct would
    /// change it too: with KeyPrefix set to "x" this value would become "xEC3.rte".
    /// ReportFileNameLow, further down, follows the same pattern for the second file name.
    /// </summary>
    public static readonly string ReportFileName = RTEString.KeyPrefix + "EC3.rte"                                             + RTEString.Direct;

    /// <summary>
    /// From here on, each value is the bare literal between the wrappers: v_Class equals "Class",
    /// and v_W1 equals "W1". The W and Wpl entries come in pairs numbered 1 and 2, and in each of
    /// them the value keeps the field name's capitalisation.
    /// </summary>
    public static readonly string v_Class          = RTEString.KeyPrefix + "Class"                         + RTEString.Direct;
    public static readonly string v_W1             = RTEString.KeyPrefix + "W1"                            + RTEString.Direct;
    public static readonly string v_Wpl1           = RTEString.KeyPrefix + "Wpl1"                          + RTEString.Direct;
    public static readonly string v_W2             = RTEString.KeyPrefix + "W2"                            + RTEString.Direct;
    public static readonly string v_Wpl2           = RTEString.KeyPrefix + "Wpl2"                          + RTEString.Direct;
    public static readonly string v_IssueID        = RTEString.KeyPrefix + "IssueID"                       + RTEString.Direct;
    public static readonly string v_GeomIng        = RTEString.KeyPrefix + "GeomIng"                       + RTEString.Direct;
    /// <summary>
    /// The b1 block lists nine suffixes in this order: sect, mat, height, width, twb, tfb, ab, lby
    /// and fyb. The b2 block below repeats the same nine suffixes in the same order, so a key added
    /// to one set has no partner in the other unless it is added there too.
    /// </summary>
    public static readonly string v_b1sect         = RTEString.KeyPrefix + "b1sect"                        + RTEString.Direct;
    public static readonly string v_b1mat          = RTEString.KeyPrefix + "b1mat"                         + RTEString.Direct;
    public static readonly string v_b1height       = RTEString.KeyPrefix + "b1height"                      + RTEString.Direct;
    public static readonly string v_b1width        = RTEString.KeyPrefix + "b1width"                       + RTEString.Direct;
    public static readonly string v_b1twb          = RTEString.KeyPrefix + "b1twb"                         + RTEString.Direct;
    public static readonly string v_b1tfb          = RTEString.KeyPrefix + "b1tfb"                         + RTEString.Direct;
    public static readonly string v_b1ab           = RTEString.KeyPrefix + "b1ab"                          + RTEString.Direct;
    public static readonly string v_b1lby          = RTEString.KeyPrefix + "b1lby"                         + RTEString.Direct;
    public static readonly string v_b1fyb          = RTEString.KeyPrefix + "b1fyb"                         + RTEString.Direct;
    /// <summary>
    /// Mirrors the b1 block suffix for suffix, with the digit 2 in place of 1. For example, v_b1lby
    /// holds "b1lby" and its partner v_b2lby holds "b2lby", and nothing else in either value
    /// differs.
    /// </summary>
    public static readonly string v_b2sect         = RTEString.KeyPrefix + "b2sect"                        + RTEString.Direct;
    public static readonly string v_b2mat          = RTEString.KeyPrefix + "b2mat"                         + RTEString.Direct;
    public static readonly string v_b2height       = RTEString.KeyPrefix + "b2height"                      + RTEString.Direct;
    public static readonly string v_b2width        = RTEString.KeyPrefix + "b2width"                       + RTEString.Direct;
    public static readonly string v_b2twb          = RTEString.KeyPrefix + "b2twb"                         + RTEString.Direct;
    public static readonly string v_b2tfb          = RTEString.KeyPrefix + "b2tfb"                         + RTEString.Direct;
    public static readonly string v_b2ab           = RTEString.KeyPrefix + "b2ab"                          + RTEString.Direct;
    public static readonly string v_b2lby          = RTEString.KeyPrefix + "b2lby"                         + RTEString.Direct;
    public static readonly string v_b2fyb          = RTEString.KeyPrefix + "b2fyb"                         + RTEString.Direct;
    /// <summary>
    /// This field has no v_ prefix, and its value is simply its own name. In the other fields the
    /// v_ part of the name is left out of the value: v_Class holds "Class", not "v_Class". Only a
    /// few later entries, such as v_Ft1Rd1, v_n3 and the v_FvnRd fields, carry "v_" inside their
    /// values.
    /// </summary>
    public static readonly string WeldColBaseWedge = RTEString.KeyPrefix + "WeldColBaseWedge"              + RTEString.Direct;
    public static readonly string v_endplateMat    = RTEString.KeyPrefix + "endplateMat"                   + RTEString.Direct;
    /// <summary>
    /// The field names end in HP, BP and TP, but the values end in "Hp", "Bp" and "Tp". Ordinal
    /// string comparison, which .NET uses by default for string equality and dictionary keys,
    /// treats "endplateHP" and "endplateHp" as different keys, so code that builds a key from the
    /// field name will not find this value.
    /// </summary>
    public static readonly string v_endplateHP     = RTEString.KeyPrefix + "endplateHp"                    + RTEString.Direct;
    public static readonly string v_endplateBP     = RTEString.KeyPrefix + "endplateBp"                    + RTEString.Direct;
    public static readonly string v_endplateTP     = RTEString.KeyPrefix + "endplateTp"                    + RTEString.Direct;
    public static readonly string v_endplateFyb    = RTEString.KeyPrefix + "endplateFyb"                   + RTEString.Direct;
    public static readonly string v_weld_a         = RTEString.KeyPrefix + "weld_a"                        + RTEString.Direct;
    /// <summary>
    /// The bolts group has nine entries (d, cl, nh, nv, n, du, dl, space, w). Every value keeps the
    /// "bolts_" stem and its underscore, so v_bolts_n holds "bolts_n". A prefix test for "bolts_n"
    /// therefore also matches "bolts_nh" and "bolts_nv", and only exact equality picks out
    /// v_bolts_n alone.
    /// </summary>
    public static readonly string v_bolts_d        = RTEString.KeyPrefix + "bolts_d"                       + RTEString.Direct;
    public static readonly string v_bolts_cl       = RTEString.KeyPrefix + "bolts_cl"                      + RTEString.Direct;
    public static readonly string v_bolts_nh       = RTEString.KeyPrefix + "bolts_nh"                      + RTEString.Direct;
    public static readonly string v_bolts_nv       = RTEString.KeyPrefix + "bolts_nv"                      + RTEString.Direct;
    public static readonly string v_bolts_n        = RTEString.KeyPrefix + "bolts_n"                       + RTEString.Direct;
    public static readonly string v_bolts_du       = RTEString.KeyPrefix + "bolts_du"                      + RTEString.Direct;
    public static readonly string v_bolts_dl       = RTEString.KeyPrefix + "bolts_dl"                      + RTEString.Direct;
    public static readonly string v_bolts_space    = RTEString.KeyPrefix + "bolts_space"                   + RTEString.Direct;
    public static readonly string v_bolts_w        = RTEString.KeyPrefix + "bolts_w"                       + RTEString.Direct;
    /// <summary>
    /// EffectLength heads the fourteen t_ keys that follow it: six single-letter or short
    /// parameters (t_num1, t_m, t_mx, t_e, t_ex, t_p), four t_Leff keys, and the same four again
    /// with a _g suffix. The block after EffectLengthColFlan repeats all fourteen with a 1
    /// appended.
    /// </summary>
    public static readonly string EffectLength     = RTEString.KeyPrefix + "EffectLength"                  + RTEString.Direct;
    public static readonly string t_num1           = RTEString.KeyPrefix + "t_num1"                        + RTEString.Direct;
    public static readonly string t_m              = RTEString.KeyPrefix + "t_m"                           + RTEString.Direct;
    public static readonly string t_mx             = RTEString.KeyPrefix + "t_mx"                          + RTEString.Direct;
    public static readonly string t_e              = RTEString.KeyPrefix + "t_e"                           + RTEString.Direct;
    public static readonly string t_ex             = RTEString.KeyPrefix + "t_ex"                          + RTEString.Direct;
    public static readonly string t_p              = RTEString.KeyPrefix + "t_p"                           + RTEString.Direct;
    public static readonly string t_Leff_cp        = RTEString.KeyPrefix + "t_Leff_cp"                     + RTEString.Direct;
    public static readonly string t_Leff_nc        = RTEString.KeyPrefix + "t_Leff_nc"                     + RTEString.Direct;
    public static readonly string t_Leff_1         = RTEString.KeyPrefix + "t_Leff_1"                      + RTEString.Direct;
    public static readonly string t_Leff_2         = RTEString.KeyPrefix + "t_Leff_2"                      + RTEString.Direct;
    public static readonly string t_Leff_cp_g      = RTEString.KeyPrefix + "t_Leff_cp_g"                   + RTEString.Direct;
    public static readonly string t_Leff_nc_g      = RTEString.KeyPrefix + "t_Leff_nc_g"                   + RTEString.Direct;
    public static readonly string t_Leff_1_g       = RTEString.KeyPrefix + "t_Leff_1_g"                    + RTEString.Direct;
    public static readonly string t_Leff_2_g       = RTEString.KeyPrefix + "t_Leff_2_g"                    + RTEString.Direct;

    /// <summary>
    /// Each key in this block is the matching key of the EffectLength block with "1" appended to
    /// the end of the value. For example, t_num1 becomes "t_num11" and t_Leff_cp_g becomes
    /// "t_Leff_cp_g1". The appended digit sits after any existing digit, so the new values are not
    /// renumbered.
    /// </summary>
    public static readonly string EffectLengthColFlan = RTEString.KeyPrefix + "EffectLengthColFlan"          + RTEString.Direct;
    public static readonly string t_num11             = RTEString.KeyPrefix + "t_num11"                       + RTEString.Direct;
    public static readonly string t_m1                = RTEString.KeyPrefix + "t_m1"                          + RTEString.Direct;
    public static readonly string t_mx1               = RTEString.KeyPrefix + "t_mx1"                         + RTEString.Direct;
    public static readonly string t_e1                = RTEString.KeyPrefix + "t_e1"                          + RTEString.Direct;
    public static readonly string t_ex1               = RTEString.KeyPrefix + "t_ex1"                         + RTEString.Direct;
    public static readonly string t_p1                = RTEString.KeyPrefix + "t_p1"                          + RTEString.Direct;
    public static readonly string t_Leff_cp1          = RTEString.KeyPrefix + "t_Leff_cp1"                    + RTEString.Direct;
    public static readonly string t_Leff_nc1          = RTEString.KeyPrefix + "t_Leff_nc1"                    + RTEString.Direct;
    /// <summary>
    /// The value is "t_Leff_1" with "1" appended, not a row 11. Likewise t_Leff_21 on the next line
    /// is "t_Leff_2" plus "1". Renumbering these to look like row numbers would change the values
    /// and break any match against them.
    /// </summary>
    public static readonly string t_Leff_11           = RTEString.KeyPrefix + "t_Leff_11"                     + RTEString.Direct;
    public static readonly string t_Leff_21           = RTEString.KeyPrefix + "t_Leff_21"                     + RTEString.Direct;
    public static readonly string t_Leff_cp_g1        = RTEString.KeyPrefix + "t_Leff_cp_g1"                  + RTEString.Direct;
    public static readonly string t_Leff_nc_g1        = RTEString.KeyPrefix + "t_Leff_nc_g1"                  + RTEString.Direct;
    public static readonly string t_Leff_1_g1         = RTEString.KeyPrefix + "t_Leff_1_g1"                   + RTEString.Direct;
    public static readonly string t_Leff_2_g1         = RTEString.KeyPrefix + "t_Leff_2_g1"                   + RTEString.Direct;
      /// <summary>
      /// The value equals the field name. Its spelling "ConCat" differs in case from the "conCat"
      /// used by v_conCat1 and v_conCat2 further down, and ordinal comparison keeps the two
      /// spellings apart.
      /// </summary>
      public static readonly string TableConCat24       = RTEString.KeyPrefix + "TableConCat24"                 + RTEString.Direct;
      /// <summary>
      /// The three n keys use three different forms. This one is the bare "n1", v_n2 is "n2"
      /// followed by padding spaces, and v_n3 keeps "v_n3" plus padding. As a result, no one of
      /// them can be produced from another by changing only the digit.
      /// </summary>
      public static readonly string v_n1        = RTEString.KeyPrefix + "n1"                            + RTEString.Direct;
    /// <summary>
    /// These four values are repeated exactly by v_Mpl1fcRdLow through v_Mpl2epRdLow near the end
    /// of the class. Each twin holds an equal string, so code that tells the two sets apart cannot
    /// do it by comparing values; it has to use the field itself.
    /// </summary>
    public static readonly string v_Mpl1fcRd  = RTEString.KeyPrefix + "Mpl1fcRd"                      + RTEString.Direct;
    public static readonly string v_Mpl2fcRd  = RTEString.KeyPrefix + "Mpl2fcRd"                      + RTEString.Direct;
    public static readonly string v_Mpl1epRd  = RTEString.KeyPrefix + "Mpl1epRd"                      + RTEString.Direct;
    public static readonly string v_Mpl2epRd  = RTEString.KeyPrefix + "Mpl2epRd"                      + RTEString.Direct;
    /// <summary>
    /// Two sets of three keys, fc and ep, each numbered 1 to 3, sit side by side. The ...Low fields
    /// further down repeat all six values unchanged, for example v_FT1epRd3Low equals "FT1epRd3".
    /// </summary>
    public static readonly string v_FT1fcRd1  = RTEString.KeyPrefix + "FT1fcRd1"                      + RTEString.Direct;
    public static readonly string v_FT1fcRd2  = RTEString.KeyPrefix + "FT1fcRd2"                      + RTEString.Direct;
    public static readonly string v_FT1fcRd3  = RTEString.KeyPrefix + "FT1fcRd3"                      + RTEString.Direct;
    public static readonly string v_FT1epRd1  = RTEString.KeyPrefix + "FT1epRd1"                      + RTEString.Direct;
    public static readonly string v_FT1epRd2  = RTEString.KeyPrefix + "FT1epRd2"                      + RTEString.Direct;
    public static readonly string v_FT1epRd3  = RTEString.KeyPrefix + "FT1epRd3"                      + RTEString.Direct;
    /// <summary>
    /// The keys from here to v_BpRd1 come back later as a "b" series: FtwbRd becomes "FtbwbRd", WB
    /// becomes "BWB", wg becomes "bwg", Ftn1Rdg becomes "Ftbn1Rdg", and so on. Those later values
    /// are padded with spaces, while these are not.
    /// </summary>
    public static readonly string v_FtwbRd    = RTEString.KeyPrefix + "FtwbRd"                        + RTEString.Direct;
    public static readonly string WB          = RTEString.KeyPrefix + "WB"                            + RTEString.Direct;
    public static readonly string v_FtwbRdg   = RTEString.KeyPrefix + "FtwbRdg"                       + RTEString.Direct;
    /// <summary>
    /// v_wg holds "wg" and WG on the next line holds "WG", and the same happens with v_n1g and N1G
    /// and with v_n2g and N2G. These pairs differ only in letter case, so they stay separate keys
    /// only under case-sensitive comparison; a case-insensitive dictionary or lookup would merge
    /// each pair.
    /// </summary>
    public static readonly string v_wg        = RTEString.KeyPrefix + "wg"                            + RTEString.Direct;
    public static readonly string WG          = RTEString.KeyPrefix + "WG"                            + RTEString.Direct;
    public static readonly string v_Ftn1Rdg   = RTEString.KeyPrefix + "Ftn1Rdg"                       + RTEString.Direct;
    public static readonly string v_n1g       = RTEString.KeyPrefix + "n1g"                           + RTEString.Direct;
    public static readonly string N1G         = RTEString.KeyPrefix + "N1G"                           + RTEString.Direct;
    public static readonly string v_Ftn2Rdg   = RTEString.KeyPrefix + "Ftn2Rdg"                       + RTEString.Direct;
    public static readonly string v_n2g       = RTEString.KeyPrefix + "n2g"                           + RTEString.Direct;
    public static readonly string N2G         = RTEString.KeyPrefix + "N2G"                           + RTEString.Direct;
    /// <summary>
    /// The field name ends in 1, but the value is "BpRd", the same string that v_BpRd holds further
    /// down and that v_BpRd1Low repeats. That makes three fields with one value, so a lookup cannot
    /// tell which of them produced a key.
    /// </summary>
    public static readonly string v_BpRd1     = RTEString.KeyPrefix + "BpRd"                          + RTEString.Direct;
    /// <summary>
    /// v_Ft1Rd holds "Ft1Rd" and v_FT1Rd in the detailed-output block holds "FT1Rd", so the two
    /// differ only in the case of the T. The pair v_FtRd and v_FTRd has the same relationship.
    /// </summary>
    public static readonly string v_Ft1Rd     = RTEString.KeyPrefix + "Ft1Rd"                         + RTEString.Direct;
    /// <summary>
    /// A proportN key on its own. The matching v_arro8 and v_isCond8 appear much further down
    /// without a proport8 beside them, so this key does not sit in the arro, isCond, proport layout
    /// that the other numbers use.
    /// </summary>
    public static readonly string v_proport8  = RTEString.KeyPrefix + "proport8"                      + RTEString.Direct;
    /// <summary>
    /// Eight Sf_ keys share the "Sf_" stem. The letter case after the underscore varies (Hf, Wf,
    /// tg, Fckf), and ordinal comparison treats it as part of the key.
    /// </summary>
    public static readonly string v_Sf_Hf        = RTEString.KeyPrefix + "Sf_Hf"                      + RTEString.Direct;
    public static readonly string v_Sf_Wf        = RTEString.KeyPrefix + "Sf_Wf"                      + RTEString.Direct;
    public static readonly string v_Sf_Lf        = RTEString.KeyPrefix + "Sf_Lf"                      + RTEString.Direct;
    public static readonly string v_Sf_tg        = RTEString.KeyPrefix + "Sf_tg"                      + RTEString.Direct;
    public static readonly string v_Sf_Fckf      = RTEString.KeyPrefix + "Sf_Fckf"                    + RTEString.Direct;
    public static readonly string v_Sf_Fckg      = RTEString.KeyPrefix + "Sf_Fckg"                    + RTEString.Direct;
    public static readonly string v_Sf_Yc        = RTEString.KeyPrefix + "Sf_Yc"                      + RTEString.Direct;
    public static readonly string v_Sf_Cfg       = RTEString.KeyPrefix + "Sf_Cfg"                     + RTEString.Direct;
    
    /// <summary>
    /// The four design-load keys v_Forc_N, v_Forc_M and v_Forc_V, along with v_ForceName, keep the
    /// same "Forc" stem in their values, and the underscore and the single trailing letter are part
    /// of each value.
    /// </summary>
    public static readonly string v_ForceName = RTEString.KeyPrefix + "ForceName"                   + RTEString.Direct;      //Force/combination name
    public static readonly string v_Forc_N    = RTEString.KeyPrefix + "Forc_N"                      + RTEString.Direct;      //Design axial force
    public static readonly string v_Forc_M    = RTEString.KeyPrefix + "Forc_M"                      + RTEString.Direct;      //Design bending moment
    public static readonly string v_Forc_V    = RTEString.KeyPrefix + "Forc_V"                      + RTEString.Direct;      //Design shear force
    //Tension
    public static readonly string v_FtRd         = RTEString.KeyPrefix + "FtRd"                     + RTEString.Direct;
    /// <summary>
    /// "FTRd" differs from v_FtRd's "FtRd" only in the case of the second letter. Both fields must
    /// stay case-distinct for them to remain two separate keys.
    /// </summary>
    public static readonly string v_FTRd         = RTEString.KeyPrefix + "FTRd"                     + RTEString.Direct;
    public static readonly string v_FvjRd        = RTEString.KeyPrefix + "FvjRd"                    + RTEString.Direct;      //Shear resistance of each bolt
    public static readonly string v_FtRdp        = RTEString.KeyPrefix + "FtRdp"                    + RTEString.Direct;      //Tensile resistance of the column flange
    public static readonly string v_MjRd         = RTEString.KeyPrefix + "MjRd"                     + RTEString.Direct;      //Resistance of joint under pure bending, point 6.2.7.2(3)
    public static readonly string v_FbRdExt      = RTEString.KeyPrefix + "FbRdExt"                  + RTEString.Direct;      //External tensile resistance of bolts for v_FtKat=1
    public static readonly string v_BpRd         = RTEString.KeyPrefix + "BpRd"                     + RTEString.Direct;      //Tensile resistance of the endplate
    /// <summary>
    /// The value of TensionCapacityAll begins with this value. A StartsWith("TensionCapacity") test
    /// therefore matches both, while string equality matches only this one. The same prefix overlap
    /// holds for pairs such as v_NjRd and v_NjRd1, and v_MRd and v_MRd1.
    /// </summary>
    public static readonly string TensionCapacity    = RTEString.KeyPrefix + "TensionCapacity"                + RTEString.Direct;
    public static readonly string TensionCapacityAll = RTEString.KeyPrefix + "TensionCapacityAll"             + RTEString.Direct;
    //Detailed output
    public static readonly string v_FT1Rd        = RTEString.KeyPrefix + "FT1Rd"                    + RTEString.Direct;      //Calculated resistance of bolt row 1
    public static readonly string v_FT2Rd        = RTEString.KeyPrefix + "FT2Rd"                    + RTEString.Direct;      //Calculated resistance of bolt row 2
    public static readonly string v_FT3Rd        = RTEString.KeyPrefix + "FT3Rd"                    + RTEString.Direct;      //Calculated resistance of bolt row 3
    public static readonly string v_SummFT1Rd    = RTEString.KeyPrefix + "SummFT1Rd"                + RTEString.Direct;      //Summarized tension of rows 1-1
    public static readonly string v_SummFT2Rd    = RTEString.KeyPrefix + "SummFT2Rd"                + RTEString.Direct;      //Summarized tension of rows 1-2
    public static readonly string v_SummFT3Rd    = RTEString.KeyPrefix + "SummFT3Rd"                + RTEString.Direct;      //Summarized tension of rows 1-3
    public static readonly string v_beta         = RTEString.KeyPrefix + "beta"                     + RTEString.Direct;      //Plastic distribution coefficient (column web in transverse compression)
    public static readonly string v_Mpl1Rd       = RTEString.KeyPrefix + "Mpl1Rd"                   + RTEString.Direct;      //Plastic bending resistance of equivalent T-stub with flange
    public static readonly string v_Mpl2Rd       = RTEString.KeyPrefix + "Mpl2Rd"                   + RTEString.Direct;      //Plastic bending resistance of equivalent T-stub with endplate
    public static readonly string v_Mpl3Rd       = RTEString.KeyPrefix + "Mpl3Rd"                   + RTEString.Direct;      //Plastic bending resistance of equivalent T-stub with end-plate  only for pretensioned bolts
    public static readonly string v_leff1        = RTEString.KeyPrefix + "leff1"                    + RTEString.Direct;      //Effective length parameter for the column flange for row 1
    public static readonly string v_leff2        = RTEString.KeyPrefix + "leff2"                    + RTEString.Direct;      //Effective length parameter for the column flange  for row 2
    public static readonly string v_leff3        = RTEString.KeyPrefix + "leff3"                    + RTEString.Direct;      //Effective length parameter for the column flange  for row 3
    public static readonly string v_m1           = RTEString.KeyPrefix + "m1"                       + RTEString.Direct;      //Dimensional parameter for the T-stub for row 1
    public static readonly string v_m2           = RTEString.KeyPrefix + "m2"                       + RTEString.Direct;      //Dimensional parameter for the T-stub for row 2
    public static readonly string v_m3           = RTEString.KeyPrefix + "m3"                       + RTEString.Direct;      //Dimensional parameter for the T-stub for row 3
    public static readonly string v_Ftpln1       = RTEString.KeyPrefix + "Ftpln1"                   + RTEString.Direct;      //Tensile resistance of bolt row 1
    public static readonly string v_Ftpln2       = RTEString.KeyPrefix + "Ftpln2"                   + RTEString.Direct;      //Tensile resistance of bolt row 2
    public static readonly string v_Ftpln3       = RTEString.KeyPrefix + "Ftpln3"                   + RTEString.Direct;      //Tensile resistance of bolt row 3
    public static readonly string v_NjRd         = RTEString.KeyPrefix + "NjRd"                     + RTEString.Direct;      //Tension resistance
    public static readonly string v_sumFtpln     = RTEString.KeyPrefix + "sumFtpln"                 + RTEString.Direct;      //Calculated resistance without bolts
    public static readonly string v_NjRd1        = RTEString.KeyPrefix + "NjRd1"                    + RTEString.Direct;      //Tensile resistance of the endplate or column flange
    /// <summary>
    /// The arro, isCond and proport triple recurs under several numbers: 1 to 7, 11 and 17, plus v
    /// forms for 6 and 7. Groups 8, 9, 10 and 13 to 16 use arro and isCond without a proport. The
    /// _c fields near the Crit markers reuse the names 1 to 5 with padded values.
    /// </summary>
    public static readonly string v_arro1        = RTEString.KeyPrefix + "arro1"                    + RTEString.Direct;      //Pressed/not pressed flag
    public static readonly string v_isCond1      = RTEString.KeyPrefix + "isCond1"                  + RTEString.Direct;      //Is conditions OK?
    public static readonly string v_proport1     = RTEString.KeyPrefix + "proport1"                 + RTEString.Direct;      //Utilization ratio
    //Compression
    public static readonly string CompresCapacity = RTEString.KeyPrefix + "CompresCapacity"           + RTEString.Direct;
    public static readonly string v_fcd          = RTEString.KeyPrefix + "fcd"                      + RTEString.Direct;      //Design resistance to compression of beam-column  element
    public static readonly string v_c            = RTEString.KeyPrefix + "c"                        + RTEString.Direct;      //Distance between top bolt and compression resultant, 6.2.6.7(3)
    public static readonly string v_betaj        = RTEString.KeyPrefix + "betaj"                    + RTEString.Direct;      //Transformation parameter for the concrete pressure, 6.2.5(7)
    public static readonly string v_fy           = RTEString.KeyPrefix + "fy"                       + RTEString.Direct;      //Yield strength of beam or endplate(fyb<fyp)
    public static readonly string v_fj           = RTEString.KeyPrefix + "fj"                       + RTEString.Direct;      //Design strength of endplate
    public static readonly string v_Frdu         = RTEString.KeyPrefix + "Frdu"                     + RTEString.Direct;      //Design bearing resistance, (84)
    public static readonly string v_fjd          = RTEString.KeyPrefix + "fjd"                      + RTEString.Direct;      //Design bearing resistance, (85)
    public static readonly string v_Acn          = RTEString.KeyPrefix + "Acn"                      + RTEString.Direct;      //Required area for full compression resistance
    /// <summary>
    /// The value "NcRd" is also held by v_NcRdLow. It is a prefix of v_NcRdAdd's value ("NcRdAdd"
    /// followed by spaces), so prefix matching on this key also reaches that one.
    /// </summary>
    public static readonly string v_NcRd         = RTEString.KeyPrefix + "NcRd"                     + RTEString.Direct;      //Compression resistance without stiffener
    public static readonly string v_NNc          = RTEString.KeyPrefix + "NNc"                      + RTEString.Direct;      //v_Forc_N/v_NcRd
    public static readonly string v_arro2        = RTEString.KeyPrefix + "arro2"                    + RTEString.Direct;      //Pressed/not pressed flag
    public static readonly string v_isCond2      = RTEString.KeyPrefix + "isCond2"                  + RTEString.Direct;      //Is conditions OK?
    public static readonly string v_proport2     = RTEString.KeyPrefix + "proport2"                 + RTEString.Direct;      //Utilization ratio
    //Bending
    public static readonly string BendingCap    = RTEString.KeyPrefix + "BendingCapacity"                + RTEString.Direct;
    /// <summary>
    /// v_e holds the single letter "e", as v_c holds "c" and v_Z holds "Z". A prefix or substring
    /// search on a one-letter value matches many unrelated keys, so only an exact comparison picks
    /// out these fields.
    /// </summary>
    public static readonly string v_e           = RTEString.KeyPrefix + "e"                          + RTEString.Direct;      //Force distance from  bolt axis
    public static readonly string v_Z           = RTEString.KeyPrefix + "Z"                          + RTEString.Direct;      //Lever arm
    /// <summary>
    /// v_MRd, v_MRd1 and v_MRd2 hold "MRd", "MRd1" and "MRd2". The first value is a prefix of the
    /// other two, so these three are told apart reliably only by full equality.
    /// </summary>
    public static readonly string v_MRd         = RTEString.KeyPrefix + "MRd"                        + RTEString.Direct;      //Resistance of column flange beneath the beam flange
    public static readonly string v_MRd1        = RTEString.KeyPrefix + "MRd1"                       + RTEString.Direct;      //Resistance of endplate or  column flange  beneath the beam flange
    public static readonly string v_MRd2        = RTEString.KeyPrefix + "MRd2"                       + RTEString.Direct;      //Resistance by the column web in tension beneath compression flange
    public static readonly string v_FTlRd       = RTEString.KeyPrefix + "FTlRd"                      + RTEString.Direct;      //Largest resistance for the  compression flange in tension
    public static readonly string v_FTrRd       = RTEString.KeyPrefix + "FTrRd"                      + RTEString.Direct;      //Largest resistance for the  compression flange  in compression
    public static readonly string v_FClRd       = RTEString.KeyPrefix + "FClRd"                      + RTEString.Direct;      //Compressive resistance by the column flange
    public static readonly string v_FCrRd       = RTEString.KeyPrefix + "FCrRd"                      + RTEString.Direct;      //Compressive resistance of the column web in transverse compression
    public static readonly string v_FtwcRd      = RTEString.KeyPrefix + "FtwcRd"                     + RTEString.Direct;      //Resistance of the column web in tension beneath the compression  flange
    public static readonly string v_Ftpl1       = RTEString.KeyPrefix + "Ftpl1"                      + RTEString.Direct;      //Resistance by the endplate in Bending
    public static readonly string v_Ftpl3       = RTEString.KeyPrefix + "Ftpl3"                      + RTEString.Direct;      //Resistance by the end-plate  only for pretensioned bolts
    public static readonly string v_FcfcRd      = RTEString.KeyPrefix + "FcfcRd"                     + RTEString.Direct;      //Compressive resistance of the compression flange
    /// <summary>
    /// The value is "McRd" with no padding, while v_McRd further down holds "McRd" followed by
    /// spaces. These are therefore two different keys, even though the field with the plainer name
    /// is the padded one.
    /// </summary>
    public static readonly string v_McRd1       = RTEString.KeyPrefix + "McRd"                       + RTEString.Direct;      //Compression resistance of extensive endplate-beam
    public static readonly string v_arro3       = RTEString.KeyPrefix + "arro3"                      + RTEString.Direct;      //Pressed/not pressed flag
    public static readonly string v_isCond3     = RTEString.KeyPrefix + "isCond3"                    + RTEString.Direct;      //Is conditions OK?
    public static readonly string v_proport3    = RTEString.KeyPrefix + "proport3"                   + RTEString.Direct;      //Utilization ratio
    //Shear
    public static readonly string v_FvRd        = RTEString.KeyPrefix + "FvRd"                       + RTEString.Direct;      //Bolts shear resistance
    public static readonly string v_FbRd        = RTEString.KeyPrefix + "FbRd"                       + RTEString.Direct;      //Bolts Bearing resistance
    public static readonly string v_FfRd        = RTEString.KeyPrefix + "FfRd"                       + RTEString.Direct;      //Friction resistance between beam and connection
    public static readonly string v_VjRd        = RTEString.KeyPrefix + "VjRd"                       + RTEString.Direct;      //Shear resistance of joint
    public static readonly string v_FvRdwgy     = RTEString.KeyPrefix + "FvRdwgy"                    + RTEString.Direct;      //Shear resistance of bolts
    /// <summary>
    /// The value equals the field name "WedgeCap", and the field has no v_ prefix. It precedes the
    /// VjRd1 key and the arro4, isCond4 and proport4 triple.
    /// </summary>
    public static readonly string WedgeCap     = RTEString.KeyPrefix + "WedgeCap"                  + RTEString.Direct;
    /// <summary>
    /// "VjRd1" extends v_VjRd's "VjRd" by one character. Both are repeated by v_VjRd1Low and
    /// v_VjRdLow, while v_VjRd_c is "VjRd" with padding and so is a third, separate value.
    /// </summary>
    public static readonly string v_VjRd1      = RTEString.KeyPrefix + "VjRd1"                     + RTEString.Direct;
    public static readonly string v_arro4      = RTEString.KeyPrefix + "arro4"                     + RTEString.Direct;
    public static readonly string v_isCond4    = RTEString.KeyPrefix + "isCond4"                   + RTEString.Direct;
    public static readonly string v_proport4   = RTEString.KeyPrefix + "proport4"                  + RTEString.Direct;
    //Verification on shear connection
    public static readonly string ShearCap   = RTEString.KeyPrefix + "ShearCap"                 + RTEString.Direct;
    /// <summary>
    /// This triple belongs to group 5. Its unpadded values "arro5", "isCond5" and "proport5" differ
    /// from v_arro5_c, v_isCond5_c and v_proport5_c, whose values add trailing spaces.
    /// </summary>
    public static readonly string v_arro5    = RTEString.KeyPrefix + "arro5"                   + RTEString.Direct;
    public static readonly string v_isCond5  = RTEString.KeyPrefix + "isCond5"                 + RTEString.Direct;
    public static readonly string v_proport5 = RTEString.KeyPrefix + "proport5"                + RTEString.Direct;
    //Stiffener       
    public static readonly string v_StifMat      = RTEString.KeyPrefix + "StifMat"                  + RTEString.Direct;      //Material of stiffeners
    public static readonly string v_Stif_h       = RTEString.KeyPrefix + "Stif_h"                   + RTEString.Direct;      //Column clear distance between flanges in transverse compression
    public static readonly string v_Stif_h1      = RTEString.KeyPrefix + "Stif_h1"                  + RTEString.Direct;      //Length of column stiffener
    public static readonly string v_Stif_l1      = RTEString.KeyPrefix + "Stif_l1"                  + RTEString.Direct;      //Effective length of stiffened column web panel
    public static readonly string v_Stif_es      = RTEString.KeyPrefix + "Stif_es"                  + RTEString.Direct;      //Distance from edge to the centroid of stiffener
    public static readonly string v_Stif_fst     = RTEString.KeyPrefix + "Stif_fst"                 + RTEString.Direct;      //Yield strength of stiffener
    public static readonly string v_Stif_wst     = RTEString.KeyPrefix + "Stif_wst"                 + RTEString.Direct;      //Web stiffener thickness
    public static readonly string v_Stif_tst     = RTEString.KeyPrefix + "Stif_tst"                 + RTEString.Direct;      //Trapezoidal stiffener typical thickness

    /// <summary>
    /// In these three fields the name and the value do not match. FlangeStifThick holds
    /// "StifThick", WebStifThick holds "StifThickW", and TrapStifThick holds "StifThickT".
    /// Searching for a key by field name will not find them, and "StifThick" is a prefix of the
    /// other two.
    /// </summary>
    public static readonly string FlangeStifThick   = RTEString.KeyPrefix + "StifThick"                + RTEString.Direct;
    public static readonly string WebStifThick      = RTEString.KeyPrefix + "StifThickW"               + RTEString.Direct;
    public static readonly string TrapStifThick     = RTEString.KeyPrefix + "StifThickT"               + RTEString.Direct;
    /// <summary>
    /// StifPresent and VerWeldPresent (further down) are the only keys ending in "Present". In
    /// both, the value equals the field name.
    /// </summary>
    public static readonly string StifPresent       = RTEString.KeyPrefix + "StifPresent"              + RTEString.Direct;
    public static readonly string WeldColStif       = RTEString.KeyPrefix + "WeldColStif"              + RTEString.Direct;
    /// <summary>
    /// "weld_asv" and "weld_ash" share the "weld_as" stem and differ in their last letter, and
    /// neither value is padded.
    /// </summary>
    public static readonly string v_weld_asv        = RTEString.KeyPrefix + "weld_asv"                 + RTEString.Direct;      //Internal fillet welds (upper and lower)
    public static readonly string v_weld_ash        = RTEString.KeyPrefix + "weld_ash"                 + RTEString.Direct;      //Through plate welds along  or perpendicular the stiffener
    /// <summary>
    /// From here on, many values include spaces inside the quotes, and those spaces are part of the
    /// key: v_Aw is "Aw" followed by spaces, not "Aw". Trimming the literal or matching against the
    /// trimmed text gives a different string, so any copy of a padded key must repeat its spaces
    /// exactly.
    /// </summary>
    public static readonly string v_Aw              = RTEString.KeyPrefix + "Aw                "       + RTEString.Direct;      
    public static readonly string v_Awy             = RTEString.KeyPrefix + "Awy               "       + RTEString.Direct;      
    public static readonly string v_Iwy             = RTEString.KeyPrefix + "Iwy               "       + RTEString.Direct;      
    public static readonly string v_Tperp           = RTEString.KeyPrefix + "Tperp             "       + RTEString.Direct;      
    public static readonly string v_Tpar            = RTEString.KeyPrefix + "Tpar              "       + RTEString.Direct;      
    public static readonly string v_Bw              = RTEString.KeyPrefix + "Bw                "       + RTEString.Direct;      
    /// <summary>
    /// The four force keys feed the arro6, isCond6 and proport6 triple that follows. force7_1 is
    /// followed by the triple for group 7. The same layout repeats below for the v variants, where
    /// "v" is placed before the padding.
    /// </summary>
    public static readonly string v_force1          = RTEString.KeyPrefix + "force1            "       + RTEString.Direct;      
    public static readonly string v_force2          = RTEString.KeyPrefix + "force2            "       + RTEString.Direct;      
    public static readonly string v_force3          = RTEString.KeyPrefix + "force3            "       + RTEString.Direct;      
    public static readonly string v_force4          = RTEString.KeyPrefix + "force4            "       + RTEString.Direct;      
    public static readonly string v_arro6           = RTEString.KeyPrefix + "arro6             "       + RTEString.Direct;
    public static readonly string v_isCond6         = RTEString.KeyPrefix + "isCond6           "       + RTEString.Direct;
    public static readonly string v_proport6        = RTEString.KeyPrefix + "proport6          "       + RTEString.Direct;
    public static readonly string v_force7_1        = RTEString.KeyPrefix + "force7_1          "       + RTEString.Direct;      
    public static readonly string v_arro7           = RTEString.KeyPrefix + "arro7             "       + RTEString.Direct;      
    public static readonly string v_isCond7         = RTEString.KeyPrefix + "isCond7           "       + RTEString.Direct;      
    public static readonly string v_proport7        = RTEString.KeyPrefix + "proport7          "       + RTEString.Direct;
    /// <summary>
    /// The value equals the field name and has no padding, unlike the padded keys on either side of
    /// it.
    /// </summary>
    public static readonly string VerWeldPresent      = RTEString.KeyPrefix + "VerWeldPresent"            + RTEString.Direct;
    public static readonly string v_Aver              = RTEString.KeyPrefix + "Aver                "      + RTEString.Direct;      
    public static readonly string v_Nf                = RTEString.KeyPrefix + "Nf                  "      + RTEString.Direct;      
    public static readonly string v_TperpColStif      = RTEString.KeyPrefix + "TperpColStif        "      + RTEString.Direct;
    public static readonly string v_TparColStif       = RTEString.KeyPrefix + "TparColStif         "      + RTEString.Direct;
    /// <summary>
    /// Each v variant appends "v" to the base name before the padding. For example, v_force1 is
    /// "force1" plus spaces and v_force1v is "force1v" plus spaces, so the two share no padded
    /// prefix: the seventh character is a space in one and "v" in the other.
    /// </summary>
    public static readonly string v_force1v         = RTEString.KeyPrefix + "force1v            "       + RTEString.Direct;      
    public static readonly string v_force2v         = RTEString.KeyPrefix + "force2v            "       + RTEString.Direct;      
    public static readonly string v_force3v         = RTEString.KeyPrefix + "force3v            "       + RTEString.Direct;      
    public static readonly string v_force4v         = RTEString.KeyPrefix + "force4v            "       + RTEString.Direct;      
    public static readonly string v_arro6v          = RTEString.KeyPrefix + "arro6v             "       + RTEString.Direct;
    public static readonly string v_isCond6v        = RTEString.KeyPrefix + "isCond6v           "       + RTEString.Direct;
    public static readonly string v_proport6v       = RTEString.KeyPrefix + "proport6v          "       + RTEString.Direct;
    public static readonly string v_force7_1v       = RTEString.KeyPrefix + "force7_1v          "       + RTEString.Direct;      
    public static readonly string v_arro7v          = RTEString.KeyPrefix + "arro7v             "       + RTEString.Direct;      
    public static readonly string v_isCond7v        = RTEString.KeyPrefix + "isCond7v           "       + RTEString.Direct;      
    /// <summary>
    /// This value carries more trailing spaces than its neighbours v_isCond7v and v_arro7v. Copying
    /// a neighbour's padding width would give a different key, and v_proport7vLow repeats this
    /// longer form.
    /// </summary>
    public static readonly string v_proport7v       = RTEString.KeyPrefix + "proport7v               "  + RTEString.Direct;

      /// <summary>
      /// The groups for 8, 9 and 10 each hold a force key with an _1 suffix, an arro key and an
      /// isCond key, and none of them has a proport key. The padding here is longer than in the
      /// stiffener block above, so padded widths vary from block to block.
      /// </summary>
      public static readonly string v_force8_1        = RTEString.KeyPrefix + "force8_1                "  + RTEString.Direct;
    public static readonly string v_arro8           = RTEString.KeyPrefix + "arro8                   "  + RTEString.Direct;
    public static readonly string v_isCond8         = RTEString.KeyPrefix + "isCond8                 "  + RTEString.Direct;
    public static readonly string v_force9_1        = RTEString.KeyPrefix + "force9_1                "  + RTEString.Direct;
    public static readonly string v_arro9           = RTEString.KeyPrefix + "arro9                   "  + RTEString.Direct;
    public static readonly string v_isCond9         = RTEString.KeyPrefix + "isCond9                 "  + RTEString.Direct;
    public static readonly string v_force10_1       = RTEString.KeyPrefix + "force10_1               "  + RTEString.Direct;
    public static readonly string v_arro10          = RTEString.KeyPrefix + "arro10                  "  + RTEString.Direct;
    public static readonly string v_isCond10        = RTEString.KeyPrefix + "isCond10                "  + RTEString.Direct;
    /// <summary>
    /// Each AddVeri key heads one group of force, arro and isCond: NNt goes with 13, NNc with 14,
    /// MMc with 15 and VVc with 16. The numbering jumps from 10 to 13 and does not follow the order
    /// of the groups.
    /// </summary>
    public static readonly string AddVeriNNt        = RTEString.KeyPrefix + "AddVeriNNt              "  + RTEString.Direct;
    public static readonly string v_force13         = RTEString.KeyPrefix + "force13                 "  + RTEString.Direct;
    public static readonly string v_arro13          = RTEString.KeyPrefix + "arro13                  "  + RTEString.Direct;
    public static readonly string v_isCond13        = RTEString.KeyPrefix + "isCond13                "  + RTEString.Direct;
    public static readonly string AddVeriNNc        = RTEString.KeyPrefix + "AddVeriNNc              "  + RTEString.Direct;
    public static readonly string v_force14         = RTEString.KeyPrefix + "force14                 "  + RTEString.Direct;
    public static readonly string v_arro14          = RTEString.KeyPrefix + "arro14                  "  + RTEString.Direct;
    public static readonly string v_isCond14        = RTEString.KeyPrefix + "isCond14                "  + RTEString.Direct;
    public static readonly string AddVeriMMc        = RTEString.KeyPrefix + "AddVeriMMc              "  + RTEString.Direct;
    public static readonly string v_force15         = RTEString.KeyPrefix + "force15                 "  + RTEString.Direct;
    public static readonly string v_arro15          = RTEString.KeyPrefix + "arro15                  "  + RTEString.Direct;
    public static readonly string v_isCond15        = RTEString.KeyPrefix + "isCond15                "  + RTEString.Direct;
    public static readonly string AddVeriVVc        = RTEString.KeyPrefix + "AddVeriVVc              "  + RTEString.Direct;
    public static readonly string v_force16         = RTEString.KeyPrefix + "force16                 "  + RTEString.Direct;
    public static readonly string v_arro16          = RTEString.KeyPrefix + "arro16                  "  + RTEString.Direct;
    public static readonly string v_isCond16        = RTEString.KeyPrefix + "isCond16                "  + RTEString.Direct;
    /// <summary>
    /// AddVeriBeam and v_conectVeri close the AddVeri groups. Unlike the AddVeri keys above,
    /// neither is followed by a force, arro or isCond set.
    /// </summary>
    public static readonly string AddVeriBeam       = RTEString.KeyPrefix + "AddVeriBeam             "  + RTEString.Direct;
      public static readonly string v_conectVeri      = RTEString.KeyPrefix + "conectVeri              "  + RTEString.Direct;
    /// <summary>
    /// isCritical and v_isCritical hold the same padded value. A key that matches one of them also
    /// matches the other, and nothing in the value says which field produced it.
    /// </summary>
    public static readonly string isCritical        = RTEString.KeyPrefix + "isCritical              "  + RTEString.Direct;
    public static readonly string v_isCritical      = RTEString.KeyPrefix + "isCritical              "  + RTEString.Direct;
    /// <summary>
    /// Crit1 through Crit5 each head a set of _c fields whose values are earlier names with padding
    /// added. For example, v_NjRd holds "NjRd" and v_NjRd_c holds "NjRd" followed by spaces, so the
    /// _c fields are separate keys from the unpadded ones.
    /// </summary>
    public static readonly string Crit1             = RTEString.KeyPrefix + "Crit1                   "  + RTEString.Direct;
    public static readonly string v_NjRd_c          = RTEString.KeyPrefix + "NjRd                    "  + RTEString.Direct;      //Tension resistance
    public static readonly string v_arro1_c         = RTEString.KeyPrefix + "arro1                   "  + RTEString.Direct;      //Pressed/not pressed flag
    public static readonly string v_isCond1_c       = RTEString.KeyPrefix + "isCond1                 "  + RTEString.Direct;      //Is conditions OK?
    public static readonly string v_proport1_c      = RTEString.KeyPrefix + "proport1                "  + RTEString.Direct;      //Utilization ratio
    public static readonly string Crit2             = RTEString.KeyPrefix + "Crit2                   "  + RTEString.Direct;
    public static readonly string v_NNc_c           = RTEString.KeyPrefix + "NNc                     "  + RTEString.Direct;      //Compression resistance without stiffeners
    public static readonly string v_arro2_c         = RTEString.KeyPrefix + "arro2                   "  + RTEString.Direct;      //Pressed/not pressed flag
    public static readonly string v_isCond2_c       = RTEString.KeyPrefix + "isCond2                 "  + RTEString.Direct;      //Is conditions OK?
    public static readonly string v_proport2_c      = RTEString.KeyPrefix + "proport2                "  + RTEString.Direct;      //Utilization ratio
    public static readonly string Crit3             = RTEString.KeyPrefix + "Crit3                   "  + RTEString.Direct;
    /// <summary>
    /// "MMjRd" contains v_MjRd's "MjRd" from its second character on. A Contains test for "MjRd"
    /// therefore matches both, while StartsWith("MjRd") does not match this key.
    /// </summary>
    public static readonly string v_MMjRd           = RTEString.KeyPrefix + "MMjRd                   "  + RTEString.Direct;      //Resistance of joint under pure bending
    public static readonly string v_arro3_c         = RTEString.KeyPrefix + "arro3                   "  + RTEString.Direct;      //Pressed/not pressed flag
    public static readonly string v_isCond3_c       = RTEString.KeyPrefix + "isCond3                 "  + RTEString.Direct;      //Is conditions OK?
    public static readonly string v_proport3_c      = RTEString.KeyPrefix + "proport3                "  + RTEString.Direct;      //Utilization ratio
      /// <summary>
      /// Crit4 heads the group 4 _c fields. Its v_VjRd_c value is the padded form of "VjRd", not
      /// the unpadded value held by v_VjRd and v_VjRdLow.
      /// </summary>
      public static readonly string Crit4             = RTEString.KeyPrefix + "Crit4                   "  + RTEString.Direct;
    public static readonly string v_VjRd_c          = RTEString.KeyPrefix + "VjRd                    "  + RTEString.Direct;      //Wedge shear resistance    
    public static readonly string v_arro4_c         = RTEString.KeyPrefix + "arro4                   "  + RTEString.Direct;      //Pressed/not pressed flag
    public static readonly string v_isCond4_c       = RTEString.KeyPrefix + "isCond4                 "  + RTEString.Direct;      //Is conditions OK?
    public static readonly string v_proport4_c      = RTEString.KeyPrefix + "proport4                "  + RTEString.Direct;      //Utilization ratio
      /// <summary>
      /// Crit5 heads two force keys, force5_1 and force5_2, ahead of its triple. No unpadded force5
      /// keys are declared anywhere else in the class.
      /// </summary>
      public static readonly string Crit5             = RTEString.KeyPrefix + "Crit5                   "  + RTEString.Direct;
    public static readonly string v_force5_1_c      = RTEString.KeyPrefix + "force5_1                "  + RTEString.Direct;
    public static readonly string v_force5_2_c      = RTEString.KeyPrefix + "force5_2                "  + RTEString.Direct;
    public static readonly string v_arro5_c         = RTEString.KeyPrefix + "arro5                   "  + RTEString.Direct;
    public static readonly string v_isCond5_c       = RTEString.KeyPrefix + "isCond5                 "  + RTEString.Direct;
    public static readonly string v_proport5_c      = RTEString.KeyPrefix + "proport5                "  + RTEString.Direct;
    /// <summary>
    /// Crit6 to Crit10, Crit6v and Crit7v are declared here with no _c fields after them. Each
    /// value is its padded name.
    /// </summary>
    public static readonly string Crit6             = RTEString.KeyPrefix + "Crit6                   "  + RTEString.Direct;
    public static readonly string Crit7             = RTEString.KeyPrefix + "Crit7                   "  + RTEString.Direct;
    public static readonly string Crit6v            = RTEString.KeyPrefix + "Crit6v                  "  + RTEString.Direct;
    public static readonly string Crit7v            = RTEString.KeyPrefix + "Crit7v                  "  + RTEString.Direct;
    public static readonly string Crit8             = RTEString.KeyPrefix + "Crit8                   "  + RTEString.Direct;
    public static readonly string Crit9             = RTEString.KeyPrefix + "Crit9                   "  + RTEString.Direct;
    /// <summary>
    /// The padding keeps these keys apart under prefix tests. "Crit1" followed by spaces has a
    /// space as its sixth character, while "Crit10" has "0" there, so StartsWith with Crit1's full
    /// value does not match Crit10. The trimmed text "Crit1", however, would match Crit10 and
    /// Crit11.
    /// </summary>
    public static readonly string Crit10            = RTEString.KeyPrefix + "Crit10                  "  + RTEString.Direct;
    /// <summary>
    /// WarMes holds "WarMes", which is a prefix neither of "WarningMessage" nor of "WarningsCap".
    /// These three warning keys share no full prefix, although "WarningMessage" and "WarningsCap"
    /// both begin with "Warning".
    /// </summary>
    public static readonly string v_WarningMessage  = RTEString.KeyPrefix + "WarningMessage          "  + RTEString.Direct;
    public static readonly string Nul0              = RTEString.KeyPrefix + "Nul0                    "  + RTEString.Direct;
    public static readonly string WarMes            = RTEString.KeyPrefix + "WarMes                  "  + RTEString.Direct;
      public static readonly string WarningsCap       = RTEString.KeyPrefix + "WarningsCap             "  + RTEString.Direct;
      /// <summary>
      /// v_beff and v_omega are padded like their neighbours, so their values are the names
      /// followed by spaces.
      /// </summary>
      public static readonly string v_beff            = RTEString.KeyPrefix + "beff                    "  + RTEString.Direct;       
    public static readonly string v_omega           = RTEString.KeyPrefix + "omega                   "  + RTEString.Direct;
    /// <summary>
    /// Six SummTab keys sit here, and SummTab_MN sits further down. SummTab_Weld and
    /// SummTab_VerWeld carry slightly more padding than the first four, so the SummTab values are
    /// not all the same length.
    /// </summary>
    public static readonly string SummTab_Tens      = RTEString.KeyPrefix + "SummTab_Tens            "  + RTEString.Direct;
    public static readonly string SummTab_Bend      = RTEString.KeyPrefix + "SummTab_Bend            "  + RTEString.Direct;
    public static readonly string SummTab_Shear     = RTEString.KeyPrefix + "SummTab_Shear           "  + RTEString.Direct;
    public static readonly string SummTab_Compres   = RTEString.KeyPrefix + "SummTab_Compres         "  + RTEString.Direct;
      public static readonly string SummTab_Weld      = RTEString.KeyPrefix + "SummTab_Weld             "  + RTEString.Direct;  
    public static readonly string SummTab_VerWeld   = RTEString.KeyPrefix + "SummTab_VerWeld          "  + RTEString.Direct;  
    /// <summary>
    /// "McRd" plus padding is a different string from v_McRd1's unpadded "McRd". v_McRdLow repeats
    /// this padded form, so v_McRdLow matches v_McRd, not v_McRd1.
    /// </summary>
    public static readonly string v_McRd            = RTEString.KeyPrefix + "McRd                    "  + RTEString.Direct;  
    public static readonly string v_VcRd            = RTEString.KeyPrefix + "VcRd                    "  + RTEString.Direct;  
    /// <summary>
    /// "NcRdAdd" with padding begins with v_NcRd's unpadded "NcRd". A StartsWith(v_NcRd) test
    /// therefore also accepts this key.
    /// </summary>
    public static readonly string v_NcRdAdd         = RTEString.KeyPrefix + "NcRdAdd                 "  + RTEString.Direct;  
    public static readonly string v_NtRd            = RTEString.KeyPrefix + "NtRd                    "  + RTEString.Direct;  
    /// <summary>
    /// Four BendCase keys numbered 1 to 4. Each is padded, and the digit is the only character that
    /// differs between them.
    /// </summary>
    public static readonly string BendCase1         = RTEString.KeyPrefix + "BendCase1               "  + RTEString.Direct;  
    public static readonly string BendCase2         = RTEString.KeyPrefix + "BendCase2               "  + RTEString.Direct;  
    public static readonly string BendCase3         = RTEString.KeyPrefix + "BendCase3               "  + RTEString.Direct;  
    public static readonly string BendCase4         = RTEString.KeyPrefix + "BendCase4               "  + RTEString.Direct;  
    /// <summary>
    /// TRCW_Prop, the arro11, isCond11 and proport11 triple, and Crit11 make up group 11. It is
    /// laid out like the earlier numbered groups, but with padded values.
    /// </summary>
    public static readonly string v_TRCW_Prop       = RTEString.KeyPrefix + "TRCW_Prop               "  + RTEString.Direct;
    public static readonly string v_arro11          = RTEString.KeyPrefix + "arro11                  "  + RTEString.Direct;
    public static readonly string v_isCond11        = RTEString.KeyPrefix + "isCond11                "  + RTEString.Direct;
    public static readonly string v_proport11       = RTEString.KeyPrefix + "proport11               "  + RTEString.Direct;
    public static readonly string Crit11            = RTEString.KeyPrefix + "Crit11                  "  + RTEString.Direct;
    /// <summary>
    /// "conCat2" and v_conCat1's "conCat1" begin with a lowercase c, while TableConCat24 uses
    /// "ConCat". A case-insensitive search for "concat" would find all three, and an ordinal one
    /// finds only the exact case.
    /// </summary>
    public static readonly string v_conCat2         = RTEString.KeyPrefix + "conCat2                 "  + RTEString.Direct;
    /// <summary>
    /// v_Ks and v_M are the padded forms "Ks" and "M". Like v_e and v_c, the one-letter key matches
    /// many others under prefix or substring tests.
    /// </summary>
    public static readonly string v_Ks              = RTEString.KeyPrefix + "Ks                      "  + RTEString.Direct;
    public static readonly string v_M               = RTEString.KeyPrefix + "M                       "  + RTEString.Direct;
    public static readonly string v_FpC             = RTEString.KeyPrefix + "FpC                     "  + RTEString.Direct;
    /// <summary>
    /// v_VsRdser and v_VsRdser1 repeat the prefix pattern, but here both are padded, so a
    /// StartsWith test with the full padded value of the first does not match the second.
    /// </summary>
    public static readonly string v_VsRdser         = RTEString.KeyPrefix + "VsRdser                 "  + RTEString.Direct;
    public static readonly string SlipBC            = RTEString.KeyPrefix + "SlipBC                  "  + RTEString.Direct;
    public static readonly string v_VsRdser1        = RTEString.KeyPrefix + "VsRdser1                "  + RTEString.Direct;
    public static readonly string v_NnetRd          = RTEString.KeyPrefix + "NnetRd                  "  + RTEString.Direct;
    public static readonly string SlipC             = RTEString.KeyPrefix + "SlipC                   "  + RTEString.Direct;  
    /// <summary>
    /// VVnetRd opens group 17: the triple for 17, SlipVeriC and Crit17. This is the highest group
    /// number in the class.
    /// </summary>
    public static readonly string v_VVnetRd         = RTEString.KeyPrefix + "VVnetRd                 "  + RTEString.Direct;
    public static readonly string v_arro17          = RTEString.KeyPrefix + "arro17                  "  + RTEString.Direct;
    public static readonly string v_isCond17        = RTEString.KeyPrefix + "isCond17                "  + RTEString.Direct;
    public static readonly string v_proport17       = RTEString.KeyPrefix + "proport17               "  + RTEString.Direct;
    public static readonly string SlipVeriC         = RTEString.KeyPrefix + "SlipVeriC               "  + RTEString.Direct;
    public static readonly string Crit17            = RTEString.KeyPrefix + "Crit17                  "  + RTEString.Direct;
    /// <summary>
    /// The padded form of "n2". This differs from v_n1, which holds the bare "n1", and from v_n3,
    /// which keeps "v_n3".
    /// </summary>
    public static readonly string v_n2              = RTEString.KeyPrefix + "n2                      "  + RTEString.Direct;
    /// <summary>
    /// The "b" series mirrors the keys from v_FtwbRd to v_BpRd1. For example, FtwbRd becomes
    /// "FtbwbRd", wg becomes "bwg", N2G becomes "BN2G", and BpRd becomes "BpRdB". Every value here
    /// is padded, unlike its unpadded counterpart earlier.
    /// </summary>
    public static readonly string v_FtbwbRd         = RTEString.KeyPrefix + "FtbwbRd                 "  + RTEString.Direct;
    public static readonly string BWB               = RTEString.KeyPrefix + "BWB                     "  + RTEString.Direct;
    public static readonly string v_FtbwbRdg        = RTEString.KeyPrefix + "FtbwbRdg                "  + RTEString.Direct;
    public static readonly string v_bwg             = RTEString.KeyPrefix + "bwg                     "  + RTEString.Direct;
    public static readonly string BWG               = RTEString.KeyPrefix + "BWG                     "  + RTEString.Direct;
    public static readonly string v_Ftbn1Rdg        = RTEString.KeyPrefix + "Ftbn1Rdg                "  + RTEString.Direct;
    public static readonly string v_bn1g            = RTEString.KeyPrefix + "bn1g                    "  + RTEString.Direct;
    public static readonly string BN1G              = RTEString.KeyPrefix + "BN1G                    "  + RTEString.Direct;
    public static readonly string v_Ftbn2Rdg        = RTEString.KeyPrefix + "Ftbn2Rdg                "  + RTEString.Direct;
    public static readonly string v_bn2g            = RTEString.KeyPrefix + "bn2g                    "  + RTEString.Direct;
    public static readonly string BN2G              = RTEString.KeyPrefix + "BN2G                    "  + RTEString.Direct;
    /// <summary>
    /// The field name ends in 2, but the value ends in "B" ("BpRdB" plus spaces). The name and the
    /// value follow different rules, and v_BpRd2Low repeats this value.
    /// </summary>
    public static readonly string v_BpRd2           = RTEString.KeyPrefix + "BpRdB                   "  + RTEString.Direct;
    /// <summary>
    /// The value ends in an uppercase "RD", unlike the "Rd" used elsewhere. Ordinal comparison
    /// keeps that case, and v_FcfdRDLow repeats it.
    /// </summary>
    public static readonly string v_FcfdRD          = RTEString.KeyPrefix + "FcfdRD                  "  + RTEString.Direct;
      /// <summary>
      /// The value keeps the "v_" from the field name, as "v_Ft1Rd1" plus spaces. It is unrelated
      /// to v_Ft1Rd's "Ft1Rd", which has neither the prefix nor the padding.
      /// </summary>
      public static readonly string v_Ft1Rd1          = RTEString.KeyPrefix + "v_Ft1Rd1                "  + RTEString.Direct; 
    public static readonly string v_Ft1RdT          = RTEString.KeyPrefix + "Ft1RdT                  "  + RTEString.Direct; 
    public static readonly string FtRdT             = RTEString.KeyPrefix + "FtRdT                   "  + RTEString.Direct; 
    public static readonly string v_Ft1RdR          = RTEString.KeyPrefix + "Ft1RdR                  "  + RTEString.Direct; 
    public static readonly string FtRdR             = RTEString.KeyPrefix + "FtRdR                   "  + RTEString.Direct; 
    /// <summary>
    /// The value is "BendingCapacity" followed by spaces, while BendingCap holds "BendingCapacity"
    /// with no padding. So BendingCap and BendingCapacity are different keys, even though both
    /// values begin with the same fifteen letters.
    /// </summary>
    public static readonly string BendingCapacity       = RTEString.KeyPrefix + "BendingCapacity         "  + RTEString.Direct;
    /// <summary>
    /// The padded "NotNextRow" contains "NextRow" from its fourth character on. A Contains test for
    /// NextRow's trimmed text therefore matches both, while exact comparison separates them.
    /// </summary>
    public static readonly string v_NotNextRow          = RTEString.KeyPrefix + "NotNextRow              "  + RTEString.Direct;
    public static readonly string NextRow               = RTEString.KeyPrefix + "NextRow                 "  + RTEString.Direct;
    /// <summary>
    /// These three are padded, while t_numLow, t_hjValLow and t_FtjValLow hold the same names with
    /// no padding. This is one of the few places where a Low field's value differs from its non-Low
    /// counterpart.
    /// </summary>
    public static readonly string t_num                 = RTEString.KeyPrefix + "t_num                   "  + RTEString.Direct;
    public static readonly string t_hjVal               = RTEString.KeyPrefix + "t_hjVal                 "  + RTEString.Direct;
    public static readonly string t_FtjVal              = RTEString.KeyPrefix + "t_FtjVal                "  + RTEString.Direct;
    /// <summary>
    /// TensForces, MplusN and MNCond are padded names. "MplusN" and "MNCond" share no prefix, so
    /// each can only be found under its own exact value.
    /// </summary>
    public static readonly string TensForces            = RTEString.KeyPrefix + "TensForces              "  + RTEString.Direct;
    public static readonly string v_MplusN              = RTEString.KeyPrefix + "MplusN                  "  + RTEString.Direct;
    public static readonly string MNCond                = RTEString.KeyPrefix + "MNCond                  "  + RTEString.Direct;
    public static readonly string v_conCat1             = RTEString.KeyPrefix + "conCat1                 "  + RTEString.Direct;
    /// <summary>
    /// The value "bLf" is padded; v_bLfLow repeats it with the same padding.
    /// </summary>
    public static readonly string v_bLf                 = RTEString.KeyPrefix + "bLf                     "  + RTEString.Direct;
    public static readonly string v_n3                  = RTEString.KeyPrefix + "v_n3                    "  + RTEString.Direct;      //effective bolt rows
    /// <summary>
    /// Like v_n3 above, these three values keep "v_" inside them ("v_FvnRd1" plus spaces), and
    /// their Low twins repeat them exactly.
    /// </summary>
    public static readonly string v_FvnRd1              = RTEString.KeyPrefix + "v_FvnRd1                "  + RTEString.Direct;
    public static readonly string v_FvnRd2              = RTEString.KeyPrefix + "v_FvnRd2                "  + RTEString.Direct;
    public static readonly string v_FvnRd3              = RTEString.KeyPrefix + "v_FvnRd3                "  + RTEString.Direct;
    /// <summary>
    /// CapRow and SummTab_MN close the first set of keys. SummTab_MN joins the six SummTab keys
    /// declared earlier.
    /// </summary>
    public static readonly string CapRow                = RTEString.KeyPrefix + "CapRow                  "  + RTEString.Direct;
    public static readonly string SummTab_MN            = RTEString.KeyPrefix + "SummTab_MN              "  + RTEString.Direct;  


    

    /// <summary>
    /// Built the same way as ReportFileName, giving "EC3Low.rte". The Low fields that follow mostly
    /// repeat existing values, so the second file name is the main new value in this part of the
    /// class.
    /// </summary>
    public static readonly string ReportFileNameLow = RTEString.KeyPrefix + "EC3Low.rte" + RTEString.Direct;
    /// <summary>
    /// Each Low field here holds the same string as its non-Low namesake. For example,
    /// v_Mpl1fcRdLow and v_Mpl1fcRd both equal "Mpl1fcRd", so the suffix exists only in the field
    /// name and a key read back cannot show which of the two produced it.
    /// </summary>
    public static readonly string v_Mpl1fcRdLow = RTEString.KeyPrefix + "Mpl1fcRd" + RTEString.Direct;
    public static readonly string v_Mpl2fcRdLow = RTEString.KeyPrefix + "Mpl2fcRd" + RTEString.Direct;
    public static readonly string v_Mpl1epRdLow = RTEString.KeyPrefix + "Mpl1epRd" + RTEString.Direct;
    public static readonly string v_Mpl2epRdLow = RTEString.KeyPrefix + "Mpl2epRd" + RTEString.Direct;
    public static readonly string v_FT1fcRd1Low = RTEString.KeyPrefix + "FT1fcRd1" + RTEString.Direct;
    public static readonly string v_FT1fcRd2Low = RTEString.KeyPrefix + "FT1fcRd2" + RTEString.Direct;
    public static readonly string v_FT1fcRd3Low = RTEString.KeyPrefix + "FT1fcRd3" + RTEString.Direct;
    public static readonly string v_FT1epRd1Low = RTEString.KeyPrefix + "FT1epRd1" + RTEString.Direct;
    public static readonly string v_FT1epRd2Low = RTEString.KeyPrefix + "FT1epRd2" + RTEString.Direct;
    public static readonly string v_FT1epRd3Low = RTEString.KeyPrefix + "FT1epRd3" + RTEString.Direct;
    /// <summary>
    /// Repeats the unpadded values of v_FtwbRd, WB, v_FtwbRdg, v_wg and WG, including the case-only
    /// difference between "wg" and "WG".
    /// </summary>
    public static readonly string v_FtwbRdLow = RTEString.KeyPrefix + "FtwbRd" + RTEString.Direct;
    public static readonly string WBLow = RTEString.KeyPrefix + "WB" + RTEString.Direct;
    public static readonly string v_FtwbRdgLow = RTEString.KeyPrefix + "FtwbRdg" + RTEString.Direct;
    public static readonly string v_wgLow = RTEString.KeyPrefix + "wg" + RTEString.Direct;
    public static readonly string WGLow = RTEString.KeyPrefix + "WG" + RTEString.Direct;
    public static readonly string v_Ftn1RdgLow = RTEString.KeyPrefix + "Ftn1Rdg" + RTEString.Direct;
    /// <summary>
    /// N1GLow and N2GLow repeat "N1G" and "N2G". The lowercase v_n1g and v_n2g values have no Low
    /// twin.
    /// </summary>
    public static readonly string N1GLow = RTEString.KeyPrefix + "N1G" + RTEString.Direct;
    public static readonly string v_Ftn2RdgLow = RTEString.KeyPrefix + "Ftn2Rdg" + RTEString.Direct;
    public static readonly string N2GLow = RTEString.KeyPrefix + "N2G" + RTEString.Direct;
    /// <summary>
    /// "BpRd" is now held by three fields: v_BpRd, v_BpRd1 and this one.
    /// </summary>
    public static readonly string v_BpRd1Low = RTEString.KeyPrefix + "BpRd" + RTEString.Direct;
    public static readonly string v_Ft1RdLow = RTEString.KeyPrefix + "Ft1Rd" + RTEString.Direct;
    public static readonly string v_proport8Low = RTEString.KeyPrefix + "proport8" + RTEString.Direct;
    /// <summary>
    /// Repeats v_MjRd's "MjRd" exactly. It does not repeat the padded v_MMjRd value, which has its
    /// own twin further down.
    /// </summary>
    public static readonly string v_MjRdLow = RTEString.KeyPrefix + "MjRd" + RTEString.Direct;
    public static readonly string v_ClassLow = RTEString.KeyPrefix + "Class" + RTEString.Direct;
    public static readonly string v_Mpl1RdLow = RTEString.KeyPrefix + "Mpl1Rd" + RTEString.Direct;
    public static readonly string v_Mpl2RdLow = RTEString.KeyPrefix + "Mpl2Rd" + RTEString.Direct;
    /// <summary>
    /// Repeats the unpadded "NjRd" of v_NjRd, not the padded v_NjRd_c value. The same choice holds
    /// for the arro1, isCond1 and proport1 Low fields below.
    /// </summary>
    public static readonly string v_NjRdLow = RTEString.KeyPrefix + "NjRd" + RTEString.Direct;
    public static readonly string v_NjRd1Low = RTEString.KeyPrefix + "NjRd1" + RTEString.Direct;
    public static readonly string v_arro1Low = RTEString.KeyPrefix + "arro1" + RTEString.Direct;
    public static readonly string v_isCond1Low = RTEString.KeyPrefix + "isCond1" + RTEString.Direct;
    public static readonly string v_proport1Low = RTEString.KeyPrefix + "proport1" + RTEString.Direct;
    /// <summary>
    /// Repeats "NcRd" and "NNc" unpadded, matching v_NcRd and v_NNc rather than v_NNc_c.
    /// </summary>
    public static readonly string v_NcRdLow = RTEString.KeyPrefix + "NcRd" + RTEString.Direct;
    public static readonly string v_NNcLow = RTEString.KeyPrefix + "NNc" + RTEString.Direct;
    public static readonly string v_arro2Low = RTEString.KeyPrefix + "arro2" + RTEString.Direct;
    public static readonly string v_isCond2Low = RTEString.KeyPrefix + "isCond2" + RTEString.Direct;
    public static readonly string v_proport2Low = RTEString.KeyPrefix + "proport2" + RTEString.Direct;
    public static readonly string v_arro3Low = RTEString.KeyPrefix + "arro3" + RTEString.Direct;
    public static readonly string v_isCond3Low = RTEString.KeyPrefix + "isCond3" + RTEString.Direct;
    public static readonly string v_proport3Low = RTEString.KeyPrefix + "proport3" + RTEString.Direct;
    /// <summary>
    /// v_VjRdLow repeats "VjRd" and v_VjRd1Low repeats "VjRd1". Both are unpadded, which matches
    /// the shear block rather than Crit4's v_VjRd_c.
    /// </summary>
    public static readonly string v_VjRdLow = RTEString.KeyPrefix + "VjRd" + RTEString.Direct;
    public static readonly string v_VjRd1Low = RTEString.KeyPrefix + "VjRd1" + RTEString.Direct;
    public static readonly string v_arro4Low = RTEString.KeyPrefix + "arro4" + RTEString.Direct;
    public static readonly string v_isCond4Low = RTEString.KeyPrefix + "isCond4" + RTEString.Direct;
    public static readonly string v_proport4Low = RTEString.KeyPrefix + "proport4" + RTEString.Direct;
    /// <summary>
    /// These Low twins keep the padded literals of the stiffener block, spaces included. Each of
    /// them is equal to its non-Low field, for example v_AwLow and v_Aw.
    /// </summary>
    public static readonly string v_AwLow = RTEString.KeyPrefix + "Aw                " + RTEString.Direct;
    public static readonly string v_AwyLow = RTEString.KeyPrefix + "Awy               " + RTEString.Direct;
    public static readonly string v_IwyLow = RTEString.KeyPrefix + "Iwy               " + RTEString.Direct;
    public static readonly string v_TperpLow = RTEString.KeyPrefix + "Tperp             " + RTEString.Direct;
    public static readonly string v_TparLow = RTEString.KeyPrefix + "Tpar              " + RTEString.Direct;
    public static readonly string v_BwLow = RTEString.KeyPrefix + "Bw                " + RTEString.Direct;
    public static readonly string v_force1Low = RTEString.KeyPrefix + "force1            " + RTEString.Direct;
    public static readonly string v_force2Low = RTEString.KeyPrefix + "force2            " + RTEString.Direct;
    public static readonly string v_force3Low = RTEString.KeyPrefix + "force3            " + RTEString.Direct;
    public static readonly string v_force4Low = RTEString.KeyPrefix + "force4            " + RTEString.Direct;
    public static readonly string v_arro6Low = RTEString.KeyPrefix + "arro6             " + RTEString.Direct;
    public static readonly string v_isCond6Low = RTEString.KeyPrefix + "isCond6           " + RTEString.Direct;
    public static readonly string v_proport6Low = RTEString.KeyPrefix + "proport6          " + RTEString.Direct;
    public static readonly string v_arro7Low = RTEString.KeyPrefix + "arro7             " + RTEString.Direct;
    public static readonly string v_isCond7Low = RTEString.KeyPrefix + "isCond7           " + RTEString.Direct;
    public static readonly string v_proport7Low = RTEString.KeyPrefix + "proport7          " + RTEString.Direct;
    public static readonly string v_AverLow = RTEString.KeyPrefix + "Aver                " + RTEString.Direct;
    public static readonly string v_NfLow = RTEString.KeyPrefix + "Nf                  " + RTEString.Direct;
    public static readonly string v_TperpColStifLow = RTEString.KeyPrefix + "TperpColStif        " + RTEString.Direct;
    public static readonly string v_TparColStifLow = RTEString.KeyPrefix + "TparColStif         " + RTEString.Direct;
    /// <summary>
    /// The v variants keep the "v" before the padding, as in the stiffener block, so v_force1vLow
    /// equals v_force1v and differs from v_force1Low.
    /// </summary>
    public static readonly string v_force1vLow = RTEString.KeyPrefix + "force1v            " + RTEString.Direct;
    public static readonly string v_force2vLow = RTEString.KeyPrefix + "force2v            " + RTEString.Direct;
    public static readonly string v_force3vLow = RTEString.KeyPrefix + "force3v            " + RTEString.Direct;
    public static readonly string v_force4vLow = RTEString.KeyPrefix + "force4v            " + RTEString.Direct;
    public static readonly string v_arro6vLow = RTEString.KeyPrefix + "arro6v             " + RTEString.Direct;
    public static readonly string v_isCond6vLow = RTEString.KeyPrefix + "isCond6v           " + RTEString.Direct;
    public static readonly string v_proport6vLow = RTEString.KeyPrefix + "proport6v          " + RTEString.Direct;
    public static readonly string v_force7_1vLow = RTEString.KeyPrefix + "force7_1v          " + RTEString.Direct;
    public static readonly string v_arro7vLow = RTEString.KeyPrefix + "arro7v             " + RTEString.Direct;
    public static readonly string v_isCond7vLow = RTEString.KeyPrefix + "isCond7v           " + RTEString.Direct;
    public static readonly string v_proport7vLow = RTEString.KeyPrefix + "proport7v               " + RTEString.Direct;
    /// <summary>
    /// The 6or7 keys come in non-Low and Low pairs with identical literals, so v_force6or7_1 equals
    /// v_force6or7_1Low. The v versions below follow the same pairing, with "v" placed before the
    /// _1, _2 ending.
    /// </summary>
    public static readonly string v_force6or7_1 = RTEString.KeyPrefix + "force6or7_1           " + RTEString.Direct;
    public static readonly string v_force6or7_2 = RTEString.KeyPrefix + "force6or7_2           " + RTEString.Direct;
    public static readonly string v_proport6or7 = RTEString.KeyPrefix + "proport6or7           " + RTEString.Direct;
    public static readonly string v_force6or7_1Low = RTEString.KeyPrefix + "force6or7_1           " + RTEString.Direct;
    public static readonly string v_force6or7_2Low = RTEString.KeyPrefix + "force6or7_2           " + RTEString.Direct;
    public static readonly string v_proport6or7Low = RTEString.KeyPrefix + "proport6or7           " + RTEString.Direct;
    public static readonly string v_force6or7v_1 = RTEString.KeyPrefix + "force6or7v_1          " + RTEString.Direct;
    public static readonly string v_force6or7v_2 = RTEString.KeyPrefix + "force6or7v_2          " + RTEString.Direct;
    public static readonly string v_proport6or7v = RTEString.KeyPrefix + "proport6or7v          " + RTEString.Direct;
    public static readonly string v_force6or7v_1Low = RTEString.KeyPrefix + "force6or7v_1          " + RTEString.Direct;
    public static readonly string v_force6or7v_2Low = RTEString.KeyPrefix + "force6or7v_2          " + RTEString.Direct;
    public static readonly string v_proport6or7vLow = RTEString.KeyPrefix + "proport6or7v          " + RTEString.Direct;
    /// <summary>
    /// These Low twins repeat the padded literals of groups 8 and 13 to 16. For example,
    /// v_force13Low holds "force13" followed by the same spaces as v_force13.
    /// </summary>
    public static readonly string v_arro8Low = RTEString.KeyPrefix + "arro8                   " + RTEString.Direct;
    public static readonly string v_isCond8Low = RTEString.KeyPrefix + "isCond8                 " + RTEString.Direct;
    public static readonly string v_force13Low = RTEString.KeyPrefix + "force13                 " + RTEString.Direct;
    public static readonly string v_arro13Low = RTEString.KeyPrefix + "arro13                  " + RTEString.Direct;
    public static readonly string v_isCond13Low = RTEString.KeyPrefix + "isCond13                " + RTEString.Direct;
    public static readonly string v_force14Low = RTEString.KeyPrefix + "force14                 " + RTEString.Direct;
    public static readonly string v_arro14Low = RTEString.KeyPrefix + "arro14                  " + RTEString.Direct;
    public static readonly string v_isCond14Low = RTEString.KeyPrefix + "isCond14                " + RTEString.Direct;
    public static readonly string v_force15Low = RTEString.KeyPrefix + "force15                 " + RTEString.Direct;
    public static readonly string v_arro15Low = RTEString.KeyPrefix + "arro15                  " + RTEString.Direct;
    public static readonly string v_isCond15Low = RTEString.KeyPrefix + "isCond15                " + RTEString.Direct;
    public static readonly string v_force16Low = RTEString.KeyPrefix + "force16                 " + RTEString.Direct;
    public static readonly string v_arro16Low = RTEString.KeyPrefix + "arro16                  " + RTEString.Direct;
    public static readonly string v_isCond16Low = RTEString.KeyPrefix + "isCond16                " + RTEString.Direct;
    /// <summary>
    /// The Crit Low twins repeat the padded Crit values. Crit1Low therefore equals Crit1, and the
    /// same padding keeps it separate from any key that starts with "Crit1" followed by another
    /// digit.
    /// </summary>
    public static readonly string Crit1Low = RTEString.KeyPrefix + "Crit1                   " + RTEString.Direct;
    public static readonly string Crit2Low = RTEString.KeyPrefix + "Crit2                   " + RTEString.Direct;
    public static readonly string Crit3Low = RTEString.KeyPrefix + "Crit3                   " + RTEString.Direct;
    public static readonly string v_MMjRdLow = RTEString.KeyPrefix + "MMjRd                   " + RTEString.Direct;
    public static readonly string Crit4Low = RTEString.KeyPrefix + "Crit4                   " + RTEString.Direct;
    public static readonly string Crit6Low = RTEString.KeyPrefix + "Crit6                   " + RTEString.Direct;
    public static readonly string Crit6vLow = RTEString.KeyPrefix + "Crit6v                  " + RTEString.Direct;
    public static readonly string Crit7Low = RTEString.KeyPrefix + "Crit7                   " + RTEString.Direct;
    public static readonly string Crit7vLow = RTEString.KeyPrefix + "Crit7v                  " + RTEString.Direct;
    public static readonly string Crit8Low = RTEString.KeyPrefix + "Crit8                   " + RTEString.Direct;
    /// <summary>
    /// The padded McRd, VcRd and NtRd Low twins match v_McRd, v_VcRd and v_NtRd. They do not match
    /// the unpadded v_McRd1.
    /// </summary>
    public static readonly string v_McRdLow = RTEString.KeyPrefix + "McRd                    " + RTEString.Direct;
    public static readonly string v_VcRdLow = RTEString.KeyPrefix + "VcRd                    " + RTEString.Direct;
    public static readonly string v_NtRdLow = RTEString.KeyPrefix + "NtRd                    " + RTEString.Direct;
    /// <summary>
    /// Repeats the padded "b" series values, including "BpRdB" for v_BpRd2Low.
    /// </summary>
    public static readonly string v_FtbwbRdLow = RTEString.KeyPrefix + "FtbwbRd                 " + RTEString.Direct;
    public static readonly string v_FtbwbRdgLow = RTEString.KeyPrefix + "FtbwbRdg                " + RTEString.Direct;
    public static readonly string v_bwgLow = RTEString.KeyPrefix + "bwg                     " + RTEString.Direct;
    public static readonly string v_Ftbn1RdgLow = RTEString.KeyPrefix + "Ftbn1Rdg                " + RTEString.Direct;
    public static readonly string v_Ftbn2RdgLow = RTEString.KeyPrefix + "Ftbn2Rdg                " + RTEString.Direct;
    public static readonly string v_BpRd2Low = RTEString.KeyPrefix + "BpRdB                   " + RTEString.Direct;
    public static readonly string v_FcfdRDLow = RTEString.KeyPrefix + "FcfdRD                  " + RTEString.Direct;
    /// <summary>
    /// As in v_Ft1Rd1, the value keeps "v_" and is padded, so this twin equals v_Ft1Rd1 and not
    /// v_Ft1RdLow.
    /// </summary>
    public static readonly string v_Ft1Rd1Low = RTEString.KeyPrefix + "v_Ft1Rd1                " + RTEString.Direct;
    public static readonly string v_Ft1RdTLow = RTEString.KeyPrefix + "Ft1RdT                  " + RTEString.Direct;
    public static readonly string v_Ft1RdRLow = RTEString.KeyPrefix + "Ft1RdR                  " + RTEString.Direct;
    /// <summary>
    /// Unlike t_num, t_hjVal and t_FtjVal, these three Low fields are unpadded. For example,
    /// t_numLow is "t_num" while t_num is "t_num" followed by spaces, so these pairs hold different
    /// keys, unlike most Low pairs.
    /// </summary>
    public static readonly string t_numLow = RTEString.KeyPrefix + "t_num" + RTEString.Direct;
    public static readonly string t_hjValLow = RTEString.KeyPrefix + "t_hjVal" + RTEString.Direct;
    public static readonly string t_FtjValLow = RTEString.KeyPrefix + "t_FtjVal" + RTEString.Direct;
    /// <summary>
    /// The last Low twins repeat their padded counterparts exactly, including the "v_" in
    /// v_FvnRd1Low to v_FvnRd3Low.
    /// </summary>
    public static readonly string v_MplusNLow = RTEString.KeyPrefix + "MplusN                  " + RTEString.Direct;
    public static readonly string v_bLfLow = RTEString.KeyPrefix + "bLf                     " + RTEString.Direct;
    public static readonly string v_FvnRd1Low = RTEString.KeyPrefix + "v_FvnRd1                " + RTEString.Direct;
    public static readonly string v_FvnRd2Low = RTEString.KeyPrefix + "v_FvnRd2                " + RTEString.Direct;
    public static readonly string v_FvnRd3Low = RTEString.KeyPrefix + "v_FvnRd3                " + RTEString.Direct;

  }

  /// <summary>
  /// The text each RTEStatString key is wrapped in. The keys are plain names, so both are empty.
  /// </summary>
  internal static class RTEString
  {
    /// <summary>
    /// Every RTEStatString initializer starts with this constant, so changing it changes every key
    /// and both file names at once. For example, "x" would turn v_Class into "xClass" and
    /// ReportFileNameLow into "xEC3Low.rte". Two fields that are equal now would still be equal
    /// afterwards.
    /// </summary>
    internal const string KeyPrefix = "";
    /// <summary>
    /// Appended after each literal, so in padded keys any text here would follow the spaces. For
    /// example, "}" would make v_Aw "Aw", then its spaces, then "}". Trimming such a key would then
    /// no longer remove the padding.
    /// </summary>
    internal const string Direct = "";
  }
}
