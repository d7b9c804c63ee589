using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class RTubeBaseCalc
    {
        /// <summary>The working state of one check direction (the column's two axes).</summary>
        private partial class CheckState
        {
            public double AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB;
            public double ADFBDGJBGDIHHCODNFLHHCJCIKFOIPOGPGII;
            public double ADGPFCHDJNDIMPGOFBKLELMLLCIPCFKPJKLH;
            public double AEGBEMGCKAHEDFLFHNCKBAGOKGCAECLCLIMP;
            public double AGGMONEMPIBMONFBOANFEOEDIHDNHNDGJHMC;
            public double AJKCKDMDBJANLCCEMBBDCGJCJNAHGLDPDPII;
            public double BCDJNAMDAJFNGFGNOBJKAOIPMEPDONAJKEAE;
            public double BDPLHCFBOPGEPFPILOCNKKFEIICFNHGABGLM;
            public SectionIncrease SectionIncrease;
            public bool BGFNKBOGOHNDJNNJJEAALBDIGOMILFBECFMG;
            public double BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE;
            public double BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG;
            public double BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED;
            public double BKIMAAOLHGJCIPNFNNNHLAKHHKBLDFIFEFBJ;
            public double BMACBPAMGFLFKOLMKMFHHGFLENNJAIOENJIJ;
            public double BMJJIFNFAMNLDFPHIDCDENPEEPEOOHAEFAJP;
            public double BMNBFCKIGICHAMJJJABPJNPALIOPGFJEILAC;
            public double BOLGMLBMIDDBJIFLDOOANCEAFCHNODLBBMBB;
            public double CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP;
            public double CBPHANJBFEFNKMLNILDHLDOEHFJHPMIKKCMC;
            public double CDIKGHHPOGCBLKHMIANMFKOCACDAOHCINIIH;
            public double CFGDAPOLPMAFCMNCLONBOGGOAABCFBLCNHAP;
            public int CFMGFGBMGIAGOANCAJDHBJNKIHGDCIMGKMHK;
            public double CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE;
            public double CIIDCKNPBEGKEABICAHDEGDHNMDIAOBLPDCM;
            public BendingCheck Bending;
            public double DDLLBFMGFBDDPDKBBMMFHANMOICLLAGNNMFJ;
            public bool DGDAFMOGPNCDIECHALPBMBDNCOMHFGIFFDMH;
            public double DGNMHKHJDOEHGHNPLEPLHBKIMNFDCHDPEONM;
            public double DIKPGLCBPLPIDACABBHPKOLKHHOEHOHHNIFH;
            public double DKFNDLGJCDLDGACFOFMPHKLCKJBAOHGDHOAE;
            public double DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN;
            public double ECKIDKANCOOPDGGCGCJDKEFIEEBLGFBDKDIL;
            public CompressionCheck Compression;
            public double EGPCMLIIGCMLGICHHKMKEAKKAFOGBPPLOLOC;
            public double EHCOKCHPFNKGJMFIELHPIDIPABEHFGJGMEMI;
            public double EHDBIOEPDGMCLEIBNIAMALHHPEIOPIGIIFFO;
            public double EMJILIIJMAKDKHOLDGENNKHBLBFLJGDMIDHI;
            public double FBFGGBJDHJDMILAAKFJPCALGOGOGAMBNKGMI;
            public double FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;
            public double FBMLPHBHCMFMOONIECJKGNNNAMKNDNLCLPBG;
            public double FELJLPDKKIAIOKLJDFCAOGLGEKKPDFELALFP;
            public double FEMFLAAONDKMDFHKNFEOOHCCNDPLJPMAHPFH;
            public double FFLIDMOBBMNHMFOEPGJMFMILJCEKJGEGHBEC;
            public double FGCEPFMBMDPKNNPGODLLFAOMOCAEPOEHNELE;
            public double FNMIEFLNDABKMPHNPOFLLCCJNGFLHKMADKGM;
            public double GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF;
            public double GDCLNJMAAFPMMKFJBPLBJDAOHKFPFPKFJDPB;
            public Material GKCHDGBEKBAGGOBNIEOADAKLDCLENOOIDGAE;
            public double GNHDJGCHAKCMAJCNELJEGOOBGPCMBFLELKDB;
            public bool HEIJBOBDIEIINLELINAHECGCGDELHPAAACLP;
            public double HIACCLDFGGPAIEDMOLHINOMHGJLHMDOBIKDA;
            public double HLHKMLDBOPCKIABMHGALCFONJHLFIFOKIJPG;
            public double HMCBHCOPJKACCHJDEKHHAIOBJEDCNGNFKMJM;
            public double IAOJNJJDIEJEBFJHHHEIMCBIMIENHKBOPGDL;
            public double IHKMGBKLJLLGBMJJJHBMEJMIIOJELJNCHPEF;
            public double IIJHNHPBNKNGLGEKILBDGMDPBKGEEMGJOCHJ;
            public ShearCheck Shear;
            public double JCPEPLOFCLJOHFCAFONEJOABCAPLMJIPFOCB;
            public double JDKBGHIGDDIPMLMHJCLCNFFHDFAEPADOIEFK;
            public double JDMEFOGENEAPOPEBHBGJAFHHOENLDFBKFCEB;
            public Section JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF;
            public double JPMHEPNBIEICNDLLCOPHDPHNAFCLIEIKGMCH;
            public double KAIPCFFDCJGEMBJPMPPBMLNOLLFHKGKNHAJF;
            public double KBIGOANAAPMIIHGOEICMLDFCFEKGAOPMBACH;
            public double KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK;
            public double KHEGOAJGDNHOKPOHDKFIPAPHMOEKNCMELDKH;
            public double KICIINCOAPLCNMENAKGHGIGPAAADNKPEKMDF;
            public double KIFJEMPOPJFPBJFEGILHPOLHHABEEJECOKEE;
            public double KLNBICKPOADDHINIGPHCHKENLIMOODCHCOFM;
            public double KPEMDJHNMEOGOBDKJFEMKDHCIOKFJFNHABME;
            public double LCCBBLFOADMEPEOKAMELBLHBDEILIMOADGPM;
            public double LCDBGPOOCKDHKKHNOCHEPEAPAACEHJFBHHGN;
            public List<double> LDHHJJFDALHILBDFOGNICLAPHFDHAKBOLPDC;
            public double LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP;
            public Material LENAEDEOAMAJNEPFPDHIAMFAJFOJAHNJFHBB;
            public Section LFGKODPCBLCHAFBAHGJFBCONPDLCMMPNMHIO;
            public double LIBNIOLOJPJMMPADCCJAIBAJKAMDIAJPAHOM;
            public bool LMLHKLICMILFKEHLBCPMMAAOGGKLELMCGOIO;
            public double LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE;
            public Material MEONPCPPOBCKPHLCFHAGCBDICGCNODGIDGKG;
            public double MLJJKOELKJBIKDMBAIMHFGBDIGIAGLBANGDJ;
            public double MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            public double MODMEAAANJBNJJNAHMHNHAELKINEHIDLIKNM;
            public double NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ;
            public int NGOACKOOOHOCLPBMAPCEMHLNHDACCBLMMNNF;
            public double NGOGGAODHCCMBGJCEBFKDGMCCMJCNBJJNNBF;
            public double NNENODHGHMADOIHABKBKMACALMHGDADFPNKA;
            public double NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK;
            public EffectiveAreaOfBoltForShear OCCDPLFNCLDODLLEOBBDDPMELNJEAJANDECG;
            public string OCLCHHEOMOEEAGDCEKJHEEDDDPOLHCPIFJFC;
            public double OEABCJMIOPGOJLBMBHMJMONIAGOFNBKEJFLD;
            public List<double> OKAGGHPPFOHNNEFJLBGGIDLGDDEFEMJBMDBC;
            public AnchorBoltData OKNEBFAAMMFJPFADAJLEEJPNJHHFIGDPCOAA;
            public double OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH;
            public Material PBAEEENNNHAOJAOPADNCDCPDMBENCNDPJOEG;
            public double PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND;
            public double PFJIOJHPLPEKBBLGJDOMJGACGLHJOLOOLLJL;
            public double PKJFCMMBPKJKJPHHNOPLBKKJFLBGCMPNLAOM;
            public List<AnchorRow> POLMIDNILKCNEJCABODHFIHAPKIKKJOOEDHG;
            public bool POPHBNCCOONCIKDENFCMMONLPLAECENENGJE;
        }

        private struct SectionIncrease
        {
            public double ALGMNKLCAOFDCGPGNLFHFBMKNCENEJDDIBJB;
            public double HDPFBMNJGJPJHOPCCJJGINCLLANKGFPFKNIC;
            public double INLDDEEFMIGPBIBOFGDFGECIAGNHOOFNPONH;
            public double LGIJNFJJJMNJFCLOFGJGGKOMHKOAKBADFNIJ;
            public double NHBGMEINFKOHBKBBFFKLHGBFKPDNACFGAONM;
        }

        private struct AnchorRow
        {
            public double ACJBJGCJBMCHLCHPKEJAECAKNGLJBHKFAABC;
            public double CCBAEMBHOJBAPMDCANEJPPIBCLICDGGFOPGO;
            public AnchorTension TensionResistance;
            public double CLIFEDEEEAIGFOLDBKDFNFHOLFJLGAOAEAOD;
            public double CMKINEDMBDGALPBCEEMEJGEGPBBHKPIOGCJJ;
            public double DIONFMDCKPHEMOEPLKCMFKGMGFMBGGBJHJGA;
            public double DNPKNBFJPBHPIPOMHLBODEPLHJGPIJKPJHBL;
            public double GDCOABEHOIIDHJEKAOCEDAKCPNPDPEIBCMOB;
            public double JBAFEAJBKDEGDNBKBCIOGMCJDAHJPCOFKHFD;
            public double JIBJJAAINCJENAFCCJEHMGNJIKIHMHACKECE;
            public double KICJJBLOEFIDAGOMCJJAHMMNBHHHLPEPLOAL;
            public double PNMLDIIAGMPEABPHDDKHFGJONNOJFMKAKPDK;
        }

        private struct AnchorTension
        {
            public double GENOPJNPKLCMANEMFDCMADKBPOAENBNLKNGO;
            public double HHDMEGGPMCIFKAENOHEIDLKCPHCDPCKKFFEP;
            public double IPLABPIDKNCGLFIBIKCOAJLFDKBCNKLPKGJP;
            public double ODHNAECIDHEONCJKJOIIMGAPPDHGFGLPKFFL;
        }

        private struct CompressionCheck
        {
            public double BGGBHNELGGLIHFEFPEGIFLDHLEBNKPJFGKBO;
            public double DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML;
            public double FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK;
            public double GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED;
            public double GKGELILOBJPLBCOHEPOKLIKHKIFIPIDLJCNJ;
            public double HCCFOJGIDJOLEPEDDDKDGCFCMIOGDGENAJNJ;
            public double HJEALAPNDEEBANFGBJIPJFHLGEOECEPIHJFI;
            public double JINELMOLFGEEHPDIDNCAOBNGKDGNONEKPOPJ;
            public double NJOONIALEJDIIDINODDPPKJLIAEEABMCOINF;
            public double PGMPKEJIPCBAGCNACCFBFKGHJCBONGHLEKEI;
        }

        private struct BendingCheck
        {
            public double ALHFCHPGMAMIKCKMGJNEMFGDHFDFLMPJNJMP;
            public byte DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI;
            public double EFFENLFEKGICHGIBGNHJHAMGNDCIDDDDBEGK;
            public double FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;
            public double HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF;
            public double IEIOCDBLGJBHCKNIIADAJAHNPDHIBOGKALAJ;
            public double IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP;
            public double KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ;
            public double LNHBBOEJEELCHAKIKHCHAAFIAHHPEFJFGEFC;
            public double LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM;
            public double MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            public double NGCFAFIGFNKKFMAMPIJLHNHGAHCGDFJMIKJK;
            public double OGBNDLFCMENPIKHOCEJHFKOCKNJCMBJPHHCJ;
            public double OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB;
        }

        private struct ShearCheck
        {
            public double AELLBCKPDNEBLPBCFNJIHCPHEFGHLFJCKJPF;
            public double AKJHMMGHCDADOCDEOMEBIHKKMMHNHANICKCL;
            public double BAJJFEHJPBNKBHAJIMKNDMLKKIEEIFKJMFDF;
            public double CLJNEPKIFMIOICBDCLNOEGLBEDAEABECOBNK;
            public double DNJBHLHJMCPEFOGPAGIIMLHPNDKAIBEHPMFG;
            public double FMJOLPGOFJEDLBMGALAKPCPKGDKJAOIEMAMM;
            public double FNDEAONPCGBHIACKALJNGCNLKEOBFMLHCHAN;
            public double GAHKBMGADEJHBCGLDOGOOBDHCGCIBOAGEFBD;
            public double GKGELILOBJPLBCOHEPOKLIKHKIFIPIDLJCNJ;
            public double GPIKFHHHMJBAGBHOABFCEDEPNOBHHKFGGBMK;
            public double ICBENBAADPGIKHNJLADFGMAMLNHOOOBKPCCD;
            public double IIEGMMCIFBEPMNCGNHNLFAIFNGOHMMIDAMIL;
            public double IPNKHEDNAPCMIEDLMDOLFHAKMMBBEKBMDANN;
            public double JNKIAMMPAHEBEDNBHHKOODJGEEONKDJNFJAJ;
            public double KHEPKNKFFCLDCPMPLCIDPJKCEBOGLPNOFDIP;
            public double KKDKHJBOCHDLMOJMPEKCKHMKKJACILDGOOMG;
            public double KLBJFNNPJMBLLILCHHEDDLOBKNEIEHBLPFFM;
            public double LCCBBLFOADMEPEOKAMELBLHBDEILIMOADGPM;
            public double MDDAABFPHDAANCNFMEEHMLHAOGDFPLFAMMIK;
            public double MJCHFGPJHGKNIPJDCPJCJIOMJJHFKKGMMKOF;
            public double MOJCPGJEKAIFGNDPPJMOMKHAMONLFEMPDHMJ;
            public double NLLOBHHLFMMHDPNNMBPMDCLPLIMOLJHCNBHL;
            public double NNMLCFFBBGLPEKMLDHMPNMDEOBHOBLNMOOAD;
            public double PHLLHNCDBIMPGLDEBJECPIFFPCMPNDIIOFNA;
            public double PLBFDKIIJNANMLHCOHGKAPPDMNAJACLLJBEP;
        }

        private struct EBEFNDHABOKIIJALIFGFONDAECKILLCGDNAA
        {
        }

        /// <summary>
        /// A bolt layout along one direction: its outer and inner dimensions, offsets and
        /// spacings, as the bolt counting helpers read them.
        /// </summary>
        private sealed class BoltLayout
        {
            public double OuterVer;
            public double InnerVer;
            public double OffsetVer;
            public double OuterDia;
            public double InnerDia;
            public double OffsetDia;
            public bool IsHorizontal;
            public List<double> HorSpacings;
            public List<double> VerSpacings;
            public double BoltsPerColumn;
            public double BoltsPerRow;
            public int TotalBolts;
        }

        /// <summary>A bolt row's distance function, picked by the check direction.</summary>
        private delegate double RowDistanceFunction(CheckState data);
    }
}
