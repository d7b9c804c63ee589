using System;
using BraveRex.Data;
using EC3.Data;
namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// Each setter below unboxes its target as CTubeBaseResultData and its value as
        /// ResultDouble. Passing any other type throws InvalidCastException at the assignment, so
        /// the caller must match the field's type exactly.
        /// </summary>
        internal static void ctg(object b, object c)
        {
            ((CTubeBaseResultData)b).R = (ResultDouble)c;
        }
        internal static void cth(object b, object c)
        {
            ((CTubeBaseResultData)b).r = (ResultDouble)c;
        }
        internal static void cti(object b, object c)
        {
            ((CTubeBaseResultData)b).Frdub = (ResultDouble)c;
        }
        internal static void ctj(object b, object c)
        {
            ((CTubeBaseResultData)b).Acnb = (ResultDouble)c;
        }
        /// <summary>
        /// Flag telling whether the FtwcRd value set by ctk applies to this case.
        /// </summary>
        internal static void cuu(object b, bool value)
        {
            ((CTubeBaseResultData)b).isFtwcRd = value;
        }
        internal static void ctk(object b, object c)
        {
            ((CTubeBaseResultData)b).FtwcRd = (ResultDouble)c;
        }
        internal static void ctl(object b, object c)
        {
            ((CTubeBaseResultData)b).beff = (ResultDouble)c;
        }
        internal static void ctm(object b, object c)
        {
            ((CTubeBaseResultData)b).omega = (ResultDouble)c;
        }
        internal static void ctn(object b, object c)
        {
            ((CTubeBaseResultData)b).TensionConditionColumnWebProportion = (ResultDouble)c;
        }
        /// <summary>
        /// Returns the stored ResultDouble as object, so the caller must cast it back before
        /// reading the value.
        /// </summary>
        internal static object cot(object b)
        {
            return ((CTubeBaseResultData)b).TensionConditionColumnWebProportion;
        }
        /// <summary>
        /// Takes a byte, so the case code must fit in 0 to 255.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, byte value)
        {
            ((CTubeBaseResultData)b).bendingCase = value;
        }
        internal static void cto(object b, object c)
        {
            ((CTubeBaseResultData)b).BendingConditionProportion = (ResultDouble)c;
        }
        internal static object cou(object b)
        {
            return ((CTubeBaseResultData)b).BendingConditionProportion;
        }
        internal static void ctp(object b, object c)
        {
            ((CTubeBaseResultData)b).FvjRd1 = (ResultDouble)c;
        }
        internal static void ctq(object b, object c)
        {
            ((CTubeBaseResultData)b).FvRd = (ResultDouble)c;
        }
        internal static void ctr(object b, object c)
        {
            ((CTubeBaseResultData)b).FbRd = (ResultDouble)c;
        }
        internal static void cts(object b, object c)
        {
            ((CTubeBaseResultData)b).FfRd = (ResultDouble)c;
        }
        internal static void ctt(object b, object c)
        {
            ((CTubeBaseResultData)b).FvRd1wgy = (ResultDouble)c;
        }
        internal static void ctu(object b, object c)
        {
            ((CTubeBaseResultData)b).FvRdwgy = (ResultDouble)c;
        }
        internal static void ctv(object b, object c)
        {
            ((CTubeBaseResultData)b).VjRd = (ResultDouble)c;
        }
        internal static void ctw(object b, object c)
        {
            ((CTubeBaseResultData)b).ShearConditionProportion = (ResultDouble)c;
        }
        internal static object cov(object b)
        {
            return ((CTubeBaseResultData)b).ShearConditionProportion;
        }
        internal static object cow(object b)
        {
            return ((CalcHelper.CalcHelperCTubeBase)b).getResultWelding();
        }
        /// <summary>
        /// The weld getters below read plain doubles from a CalcHelper.ResultWelding. The caller
        /// then wraps each one and passes it to the matching setter, for example cox followed by
        /// ctx for the weld area.
        /// </summary>
        internal static double cox(object b)
        {
            return ((CalcHelper.ResultWelding)b).Aw;
        }
        internal static void ctx(object b, object c)
        {
            ((CTubeBaseResultData)b).WAw = (ResultDouble)c;
        }
        /// <summary>
        /// Reads the z-suffixed area, which the caller stores through cty into WAwy.
        /// </summary>
        internal static double coy(object b)
        {
            return ((CalcHelper.ResultWelding)b).Awz;
        }
        internal static void cty(object b, object c)
        {
            ((CTubeBaseResultData)b).WAwy = (ResultDouble)c;
        }
        internal static double coz(object b)
        {
            return ((CalcHelper.ResultWelding)b).Iy;
        }
        internal static void ctz(object b, object c)
        {
            ((CTubeBaseResultData)b).WIwy = (ResultDouble)c;
        }
        internal static void cua(object b, object c)
        {
            ((CTubeBaseResultData)b).WTpar = (ResultDouble)c;
        }
        /// <summary>
        /// The z-component of the perpendicular stress, paired with cub and WTperp.
        /// </summary>
        internal static double cpa(object b)
        {
            return ((CalcHelper.ResultWelding)b).Tperpz;
        }
        internal static void cub(object b, object c)
        {
            ((CTubeBaseResultData)b).WTperp = (ResultDouble)c;
        }
        /// <summary>
        /// cpb and cpc read the two z-direction utilisation ratios. The second one has a matching
        /// setter, cuc, for WeldsConditionProportion2.
        /// </summary>
        internal static double cpb(object b)
        {
            return ((CalcHelper.ResultWelding)b).Prop1z;
        }
        internal static double cpc(object b)
        {
            return ((CalcHelper.ResultWelding)b).Prop2z;
        }
        internal static void cuc(object b, object c)
        {
            ((CTubeBaseResultData)b).WeldsConditionProportion2 = (ResultDouble)c;
        }
        internal static double cpe(object b)
        {
            return ((CalcHelper.ResultWelding)b).Sqz;
        }
        internal static void cud(object b, object c)
        {
            ((CTubeBaseResultData)b).WVarSqrt = (ResultDouble)c;
        }
        internal static double cpf(object b)
        {
            return ((CalcHelper.ResultWelding)b).FuBwYm;
        }
        internal static void cue(object b, object c)
        {
            ((CTubeBaseResultData)b).WFuBwYm2 = (ResultDouble)c;
        }
        internal static double cpg(object b)
        {
            return ((CalcHelper.ResultWelding)b).Fu09Ym;
        }
        internal static void cuf(object b, object c)
        {
            ((CTubeBaseResultData)b).WFuYm2 = (ResultDouble)c;
        }
        internal static double cph(object b)
        {
            return ((CalcHelper.ResultWelding)b).Bw;
        }
        /// <summary>
        /// cpi and cpj return the two weld utilisations as object. Either one can govern the weld
        /// check, so both are read back.
        /// </summary>
        internal static object cpi(object b)
        {
            return ((CTubeBaseResultData)b).WeldsConditionProportion1;
        }
        internal static object cpj(object b)
        {
            return ((CTubeBaseResultData)b).WeldsConditionProportion2;
        }
        internal static void cug(object b, object c)
        {
            ((CTubeBaseResultData)b).NtRd = (ResultDouble)c;
        }
        internal static void cuh(object b, object c)
        {
            ((CTubeBaseResultData)b).NNtRdProportion = (ResultDouble)c;
        }
        internal static void cui(object b, object c)
        {
            ((CTubeBaseResultData)b).NcRdAdd = (ResultDouble)c;
        }
        internal static void cuj(object b, object c)
        {
            ((CTubeBaseResultData)b).NNcRdProportion = (ResultDouble)c;
        }
        internal static void cuk(object b, object c)
        {
            ((CTubeBaseResultData)b).MMcRdProportion = (ResultDouble)c;
        }
        internal static void cul(object b, object c)
        {
            ((CTubeBaseResultData)b).VcRd = (ResultDouble)c;
        }
        internal static void cum(object b, object c)
        {
            ((CTubeBaseResultData)b).VVcRdProportion = (ResultDouble)c;
        }
        /// <summary>
        /// Stores the list reference as given. Later additions through either reference are seen by
        /// both, and a null list makes later cuq calls throw.
        /// </summary>
        internal static void cun(object b, object c)
        {
            ((CTubeBaseResultData)b).colWarning = (System.Collections.ArrayList)c;
        }
        /// <summary>
        /// Resource lookups return object, so callers cast them to string before formatting with
        /// cuo or the three-argument overload.
        /// </summary>
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
        {
            return Properties.Resources.All_TheConditionMaxMin;
        }
        internal static object cuv()
        {
            return Properties.Resources.All_DistEMax;
        }
        internal static object cuw()
        {
            return Properties.Resources.ColBase_e2;
        }

        /// <summary>
        /// Fills the placeholders of a resource message from an argument array. The array must have
        /// at least as many entries as the highest placeholder index plus one, or String.Format
        /// throws FormatException. A null format string throws ArgumentNullException.
        /// </summary>
        internal static object cuo(object b, object c)
        {
            return String.Format((string)b, (object[])c);
        }
        /// <summary>
        /// Joins two pieces of a warning message. A null operand counts as an empty string, so the
        /// result is never null. A non-string argument fails the cast with InvalidCastException.
        /// </summary>
        internal static object cup(object b, object c)
        {
            return (string)b + (string)c;
        }
        /// <summary>
        /// Line break used when warning texts are joined into one entry, so it matches the running
        /// platform, which is CR LF on Windows.
        /// </summary>
        internal static object cux()
        {
            return Environment.NewLine;
        }
        internal static object cuy()
        {
            return Properties.Resources.All_DistEMin;
        }
        /// <summary>
        /// Returns the result's warning list itself, not a copy, so anything added through cuq
        /// appears directly in the report data.
        /// </summary>
        internal static object cpk(object b)
        {
            return ((CTubeBaseResultData)b).colWarning;
        }
        /// <summary>
        /// Appends to the warning list and returns the new item's zero-based index. Duplicates are
        /// allowed, so adding the same message twice shows it twice in the report.
        /// </summary>
        internal static int cuq(object b, object c)
        {
            return ((System.Collections.ArrayList)b).Add(c);
        }
        /// <summary>
        /// Same as the array version but with exactly three arguments, so the format string may use
        /// only {0}, {1} and {2}. A {3} or higher throws FormatException. Null arguments are
        /// written as empty text.
        /// </summary>
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, object c, object d, object e)
        {
            return String.Format((string)b, c, d, e);
        }
        internal static object cuz()
        {
            return Properties.Resources.All_WeldThickMin;
        }

        internal static object cva()
        {
            return Properties.Resources.ColBase_ash;
        }
        internal static object cvb()
        {
            return Properties.Resources.ColBase_asv;
        }
        /// <summary>
        /// Selects which weld-related warnings apply, depending on whether the base is modelled as
        /// a wedge.
        /// </summary>
        internal static bool cpl(object b)
        {
            return ((CTubeBaseResultData)b).isWedge;
        }
        internal static object cvc()
        {
            return Properties.Resources.ColBase_awd;
        }
        internal static object cvd()
        {
            return Properties.Resources.All_PlateThickMin;
        }
        internal static object cve()
        {
            return Properties.Resources.All_t;
        }
        internal static object cvf()
        {
            return Properties.Resources.ThicknessStiffenerWebSmallerWebColumn;
        }
        internal static object cvg()
        {
            return Properties.Resources.FactorsEqualZero;
        }
        internal static object cvh()
        {
            return Properties.Resources.BoltsInterfereBeam;
        }
        /// <summary>
        /// cpm and cpn return the acting shear V and the resistance VjRd as object. They are
        /// compared only after the caller casts them back.
        /// </summary>
        internal static object cpm(object b)
        {
            return ((CTubeBaseResultData)b).V;
        }
        internal static object cpn(object b)
        {
            return ((CTubeBaseResultData)b).VjRd;
        }
        internal static void cvi()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
        /// <summary>
        /// Natural logarithm. An argument of zero gives negative infinity and a negative argument
        /// gives NaN, with no exception, so a bad input shows up as a non-finite result rather than
        /// a failure.
        /// </summary>
        internal static double cqi(double b)
        {
            return Math.Log(b);
        }
        /// <summary>
        /// The argument is in radians. Near an odd multiple of pi/2 the result grows without bound,
        /// for example very large positive just below pi/2.
        /// </summary>
        internal static double cqj(double b)
        {
            return Math.Tan(b);
        }

        private partial class CheckState
        {
            public Section LFGKODPCBLCHAFBAHGJFBCONPDLCMMPNMHIO;

            public Material MEONPCPPOBCKPHLCFHAGCBDICGCNODGIDGKG;

            public Section JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF;

            public Material LENAEDEOAMAJNEPFPDHIAMFAJFOJAHNJFHBB;

            public Material GKCHDGBEKBAGGOBNIEOADAKLDCLENOOIDGAE;

            public Material PBAEEENNNHAOJAOPADNCDCPDMBENCNDPJOEG;

            public EffectiveAreaOfBoltForShear OCCDPLFNCLDODLLEOBBDDPMELNJEAJANDECG;

            public double LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE;

            public double DIKPGLCBPLPIDACABBHPKOLKHHOEHOHHNIFH;

            public double BMNBFCKIGICHAMJJJABPJNPALIOPGFJEILAC;

            public double GNHDJGCHAKCMAJCNELJEGOOBGPCMBFLELKDB;

            public double GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF;

            public double DDLLBFMGFBDDPDKBBMMFHANMOICLLAGNNMFJ;

            public double BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG;

            public double MLJJKOELKJBIKDMBAIMHFGBDIGIAGLBANGDJ;

            public double CDIKGHHPOGCBLKHMIANMFKOCACDAOHCINIIH;

            public double ADGPFCHDJNDIMPGOFBKLELMLLCIPCFKPJKLH;

            public double BMACBPAMGFLFKOLMKMFHHGFLENNJAIOENJIJ;

            public double HLHKMLDBOPCKIABMHGALCFONJHLFIFOKIJPG;

            public double CFGDAPOLPMAFCMNCLONBOGGOAABCFBLCNHAP;

            public double FBFGGBJDHJDMILAAKFJPCALGOGOGAMBNKGMI;

            public bool BGFNKBOGOHNDJNNJJEAALBDIGOMILFBECFMG;

            public int NGOACKOOOHOCLPBMAPCEMHLNHDACCBLMMNNF;

            public bool POPHBNCCOONCIKDENFCMMONLPLAECENENGJE;

            public double PFJIOJHPLPEKBBLGJDOMJGACGLHJOLOOLLJL;

            public double ADFBDGJBGDIHHCODNFLHHCJCIKFOIPOGPGII;

            public double BMJJIFNFAMNLDFPHIDCDENPEEPEOOHAEFAJP;

            public double JCPEPLOFCLJOHFCAFONEJOABCAPLMJIPFOCB;

            public double BOLGMLBMIDDBJIFLDOOANCEAFCHNODLBBMBB;

            public double FEMFLAAONDKMDFHKNFEOOHCCNDPLJPMAHPFH;

            public double KPEMDJHNMEOGOBDKJFEMKDHCIOKFJFNHABME;

            public double ECKIDKANCOOPDGGCGCJDKEFIEEBLGFBDKDIL;

            public double KIFJEMPOPJFPBJFEGILHPOLHHABEEJECOKEE;

            public double JDMEFOGENEAPOPEBHBGJAFHHOENLDFBKFCEB;

            public double LIBNIOLOJPJMMPADCCJAIBAJKAMDIAJPAHOM;

            public double GDCLNJMAAFPMMKFJBPLBJDAOHKFPFPKFJDPB;

            public double CBPHANJBFEFNKMLNILDHLDOEHFJHPMIKKCMC;

            public double BKIMAAOLHGJCIPNFNNNHLAKHHKBLDFIFEFBJ;

            public double PKJFCMMBPKJKJPHHNOPLBKKJFLBGCMPNLAOM;

            public double PKDKEFMDKODOELCMPDGCJNINJNBFCOFBEJGP;

            public double KHEGOAJGDNHOKPOHDKFIPAPHMOEKNCMELDKH;

            public double KLNBICKPOADDHINIGPHCHKENLIMOODCHCOFM;

            public double FNMIEFLNDABKMPHNPOFLLCCJNGFLHKMADKGM;

            public double AEGBEMGCKAHEDFLFHNCKBAGOKGCAECLCLIMP;

            public double FELJLPDKKIAIOKLJDFCAOGLGEKKPDFELALFP;

            public double EMJILIIJMAKDKHOLDGENNKHBLBFLJGDMIDHI;

            public double AJKCKDMDBJANLCCEMBBDCGJCJNAHGLDPDPII;

            public double FBMLPHBHCMFMOONIECJKGNNNAMKNDNLCLPBG;

            public double DGNMHKHJDOEHGHNPLEPLHBKIMNFDCHDPEONM;

            public double FFLIDMOBBMNHMFOEPGJMFMILJCEKJGEGHBEC;

            public double JHEDKNBJBFFAHNGPBOABCFALBGHLOGFJAKEP;

            public bool DGDAFMOGPNCDIECHALPBMBDNCOMHFGIFFDMH;

            public double BDPLHCFBOPGEPFPILOCNKKFEIICFNHGABGLM;

            public SectionIncrease BGDOKEELGGBNBEBDHPHJMDOFKAPGNBLFCFME;

            public double JPMHEPNBIEICNDLLCOPHDPHNAFCLIEIKGMCH;

            public double AGGMONEMPIBMONFBOANFEOEDIHDNHNDGJHMC;

            public double EGPCMLIIGCMLGICHHKMKEAKKAFOGBPPLOLOC;

            public double LCDBGPOOCKDHKKHNOCHEPEAPAACEHJFBHHGN;

            public AnchorBoltData OKNEBFAAMMFJPFADAJLEEJPNJHHFIGDPCOAA;

            public double BCDJNAMDAJFNGFGNOBJKAOIPMEPDONAJKEAE;

            public double CIIDCKNPBEGKEABICAHDEGDHNMDIAOBLPDCM;

            public double EHCOKCHPFNKGJMFIELHPIDIPABEHFGJGMEMI;

            public double DPMMHECLGJBBGANLNGKAIKFBAMPHEBMFDJBI;

            public double DHGHOKIFCLOAKKABLLKICKGJEICDIDENPGKJ;

            public double OEABCJMIOPGOJLBMBHMJMONIAGOFNBKEJFLD;

            public double KBIGOANAAPMIIHGOEICMLDFCFEKGAOPMBACH;

            public double DKFNDLGJCDLDGACFOFMPHKLCKJBAOHGDHOAE;

            public double JKIIFNPEOALJKELFMPLFPMKIEPHENAJDPEOG;

            public int CFMGFGBMGIAGOANCAJDHBJNKIHGDCIMGKMHK;

            public double KICIINCOAPLCNMENAKGHGIGPAAADNKPEKMDF;

            public string OCLCHHEOMOEEAGDCEKJHEEDDDPOLHCPIFJFC;

            public double NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK;

            public double NNENODHGHMADOIHABKBKMACALMHGDADFPNKA;

            public double LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP;

            public bool ADMHBPHBPOBLMHGKAEKNAOJNOOAJOPAACIPJ;

            public TensionMode1 Mode1;

            public TensionMode2 Mode2;

            public TensionMode3 Mode3;

            public TStub TStub;

            public double CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP;

            public double AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB;

            public CompressionCheck Compression;

            public double OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH;

            public double DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN;

            public BendingCheck Bending;

            public double MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;

            public double CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE;

            public JEHNGOOHLDDMFGCDLKDIBEPNAILKKKMIBFHF LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC;

            public double BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED;

            public ShearCheck Shear;

            public double LCCBBLFOADMEPEOKAMELBLHBDEILIMOADGPM;

            public double BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE;

            public double IHKMGBKLJLLGBMJJJHBMEJMIIOJELJNCHPEF;

            public double PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND;

            public double FGCEPFMBMDPKNNPGODLLFAOMOCAEPOEHNELE;

            public double HMCBHCOPJKACCHJDEKHHAIOBJEDCNGNFKMJM;

            public double FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;

            public double EHDBIOEPDGMCLEIBNIAMALHHPEIOPIGIIFFO;

            public double MCMAPGBOFOCMLHNPMLDMJHFEELNGPKAHAOGJ;

            /// <summary>
            /// Builds the working state. The two calls run in the order shown, and the second one
            /// receives the new instance.
            /// </summary>
            public CheckState()
            {
                cvi();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
            }
        }
    }
}
