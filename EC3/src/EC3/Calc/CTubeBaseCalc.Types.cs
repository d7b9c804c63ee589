namespace EC3.Calc
{
    public partial class CTubeBaseCalc
    {
        /// <summary>The obfuscator's start-up call for a new working state; it does nothing.</summary>
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        // The cached delegates of the calculation's formulas (each made on first use).
        private static System.Func<double, double, double, double, double, double> HBMAEPJAHENEDDOHBNINHFMJEBDCKCGMDKIA;
        private static System.Func<double, double, double, double, double> BIODKAMEMEDCCPOONFJOKBEFPPHKBECGONGD;
        private static System.Func<double, double, double, double, double> IFHNEPIJOGMNFDIEGLDNMIJEIGKLBEMJAKEA;
        private static System.Func<double, double, double, double, double> MCAFLJDPKEAFPMHPLHGOJNMHJPNPHCGFLLJO;
        private static System.Func<double, double, double, double> APGNHEOBODECKFLAHLMJKBPPCNNLEKFKOCEA;
        private static System.Func<double, double, double, double> CABKFCIPNKEHCGPICNFCCMPKHBGPDHJHGICG;
        private static System.Func<double, double, double, double> FOMPPNCHFMDONIHDBEAMNLANBMDBKAAOFIOG;
        private static System.Func<double, double, double, double> GGFGIPOIMDJCANKMBMNELHHOBCPGAOOLMFPE;
        private static System.Func<double, double, double, double> HIEEBLCCNAOLIFAEFMDPEKEEBLNMEOFMLODG;
        private static System.Func<double, double, double, double> IIJHOFGKPNDMJPEBPHKLGFIIILGGMIPCGJNF;
        private static System.Func<double, double, double, double> JGEIJEJHJOFMLIPJNABKONLGPAHBAAAJNOFE;
        private static System.Func<double, double, double, double> MGBKJPAAAGMAAIJCHDPMCJJDOIJIJBOONMFA;
        private static System.Func<double, double, double> EFNHNKMKHHAGOLKAANIFIKCDGBIIDCEOIKKN;
        private static System.Func<double, double, double> EKCHAHPGPKIALMBHFFDLLCDJABDGILGNIFIO;
        private static System.Func<double, double, double> GECKKKGCHDEAPLJGHPOHFHOLJHINGFPMNDHD;
        private static System.Func<double, double, double> GLPACDCPLNCMLBOFOFKANNGNFIFDBPACCJKP;
        private static System.Func<double, double, double> HCNHPPBIOCCBDGIGDAIHJBILEKOPEIJLFJBF;
        private static System.Func<double, double, double> NLBCNDEKABKJLDIHFNBKEHKJODHMBCHGNGNL;
        private static System.Func<double, double, double> PECIMGKJFJFEGBAOGFCDOBOACECNFCJPOHOI;
        private static System.Func<double, double> DMNPJFKHINNAADEHEHHIPMOIMMPAFGBEDLHD;
        private static System.Func<double, double> FBJGNJJIIOMJFOGGOFAGLBAKKDBJENCCLELN;
        private static System.Func<double, double> IHJJMCFMDPFFKGKLFBKLMOKMMMNIFLAOIPAF;
        private static System.Func<double, double> JFJFDCGFCPNJHGAFLLLABNHAMIMLNAAGBIJM;

        private struct SectionIncrease
        {
            public double ALGMNKLCAOFDCGPGNLFHFBMKNCENEJDDIBJB;
            public double LGIJNFJJJMNJFCLOFGJGGKOMHKOAKBADFNIJ;
            public double OKNELBMAKIFMPLPJNPBOAGCGFJPLDGNDDLGK;
        }

        private struct TensionMode1
        {
            public double AELLBCKPDNEBLPBCFNJIHCPHEFGHLFJCKJPF;
            public double CFBPLMCOJAOIIKGEJOPAPPOJPOFNIGFBMLJD;
            public double TensionResistance;
            public double DAHHFOOJIPMCGNDEKMJJKLKGNOMMCIBPCKEI;
            public double DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC;
            public double EPHEDMGOHLIEGGBNCDHMAMJOAGIFPBIALCGF;
            public double GDLGBNLBDMOPEEJODCJKALFJBGADNIGGENKK;
            public double MDBJCKLLMLLDFJPHDKJNBIPCNCAOHOJLBLHL;
            public double MKBHKIOPOOLGKEPOEPILGJJMGBJMABMIOADK;
            public double MLKNOMFJLOMFALCBJAAAFIIAKCFOKEECBNAE;
            public double OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB;
            public double OKLNDIIKOBDAHFAMCPCHINBOLLIMPKAPCGEN;
        }

        private struct TensionMode2
        {
            public double APIMJEJMLMLDGDKJFCICFEDBLEBANPEJCKDF;
            public double CGBCNLEABCMDMNDJNALIILLGAIDAADPMIDBH;
            public double TensionResistance;
            public double CICIDDBKLODKPOIIDGLNOBGGGLAEHLPNHJBN;
            public double CIFJIHENOPOAMBLLKEOJMFPBHOPLPNHLOGDH;
            public double DAHHFOOJIPMCGNDEKMJJKLKGNOMMCIBPCKEI;
            public double DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC;
            public double GDLGBNLBDMOPEEJODCJKALFJBGADNIGGENKK;
            public double HMCEEIAIIHGBGJLJMLJCPDMDDDCOOHABPDFH;
            public double OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB;
        }

        private struct TensionMode3
        {
            public double AIPFDOAGIHNMLIDCBOMKDNEHEKEICJLJFBBI;
            public double APIMJEJMLMLDGDKJFCICFEDBLEBANPEJCKDF;
            public double BAJJFEHJPBNKBHAJIMKNDMLKKIEEIFKJMFDF;
            public double BOGPLMAJLOBLANPICAHMPEPLCJPIPOGPOMEJ;
            public double CGBCNLEABCMDMNDJNALIILLGAIDAADPMIDBH;
            public double TensionResistance;
            public double CLJNEPKIFMIOICBDCLNOEGLBEDAEABECOBNK;
            public double DJBFPGCBFDIONMNFKPHIMEOAAOELOBHDJFGK;
            public double EHDHINPGGIACHLBLLKOMJELDGFFOPMIPEPBO;
            public double FNDEAONPCGBHIACKALJNGCNLKEOBFMLHCHAN;
            public double GKFILAMNGEIHBLGALIPIJMMFMNPENNCPLPBM;
            public double GLFMONFOOBJDFFIGKIGEBEHNBFONJHGMFGDD;
            public double IPLABPIDKNCGLFIBIKCOAJLFDKBCNKLPKGJP;
            public double KLBJFNNPJMBLLILCHHEDDLOBKNEIEHBLPFFM;
            public double MLKNOMFJLOMFALCBJAAAFIIAKCFOKEECBNAE;
            public double MMGIGPKIDPFOIFJLHMGOGKFCJMHEPJOFLNKP;
            public double MOJCPGJEKAIFGNDPPJMOMKHAMONLFEMPDHMJ;
            public double OLFJFFMPKLAADFACOOEJJHMMPNGHCFGMNPOC;
        }

        private struct TStub
        {
            public double AFOPBMKGPGGBMHJEMOGNLINEIAPHHBNHDPHP;
            public double APIMJEJMLMLDGDKJFCICFEDBLEBANPEJCKDF;
            public double CFFCLPHKCNGMDJPACKEHLICBKMCBOBHOBOMK;
            public double TensionResistance;
            public double DPJGIDEMEHLMDCMLBIOAJKGJJKKKHAHMGANE;
            public double EBEEOBJFPEGNOHIKDGCDNKHDGENAEPBBBECF;
            public double ECKDCFEEIDFJLPLNGLGLFFCJAADKBHKLJJBA;
            public double EPHEDMGOHLIEGGBNCDHMAMJOAGIFPBIALCGF;
            public double GPHGIBEKGIIPHIJANPIPHIFECFCCFIGJCNLA;
            public double HIBABDHECJJMNMINKINHGHJJJPFINDHCAIHP;
            public double HMCEEIAIIHGBGJLJMLJCPDMDDDCOOHABPDFH;
            public double JENEIAIACJFMINMPGFANOFCEFPCGNNDFJPGG;
            public double MLKNOMFJLOMFALCBJAAAFIIAKCFOKEECBNAE;
            public double OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB;
            public double OKLNDIIKOBDAHFAMCPCHINBOLLIMPKAPCGEN;
            public double PLDCFDONEKDBPADKNGBBAICCDOJCPGPLCKFC;
            public double PNMLDIIAGMPEABPHDDKHFGJONNOJFMKAKPDK;
        }

        private struct CompressionCheck
        {
            public double BAFAIGHHABNPNPFNHCAHCPFFDDGEGOEKDLOG;
            public double BGGBHNELGGLIHFEFPEGIFLDHLEBNKPJFGKBO;
            public double CHCGCEKPPAEGPCKPECDOLLGKFFEAHMFPHICD;
            public double CPDAFMGEMEDMGKBDJHCGDOOALFOKCDOKHGON;
            public double DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML;
            public double EFFENLFEKGICHGIBGNHJHAMGNDCIDDDDBEGK;
            public double EIDOIIGMGDKHDANJLEAOHDIMKOPHMGLFFNPJ;
            public double FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK;
            public double GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED;
            public double GKGELILOBJPLBCOHEPOKLIKHKIFIPIDLJCNJ;
            public double HCCFOJGIDJOLEPEDDDKDGCFCMIOGDGENAJNJ;
            public double HJEALAPNDEEBANFGBJIPJFHLGEOECEPIHJFI;
            public double JINELMOLFGEEHPDIDNCAOBNGKDGNONEKPOPJ;
            public double JLMLBNLGMDDOEMHCJEKDDKHCOJLEGANIPOPA;
            public double KBLOKKBKFAGFEAKJMGJHMAJNHKBFFMFKJNCH;
            public double NIGPEELHHOMFAAEAIJKMAOEMPIHNENALLKBP;
            public double NIHHBPGOCLKEAECMMCDLFFHNOAMKACDGICPO;
            public double NJOONIALEJDIIDINODDPPKJLIAEEABMCOINF;
            public double NLHPAKIHKMOJOJJEAIHMKLCEDJGGNIOBAKNF;
            public double OKLNDIIKOBDAHFAMCPCHINBOLLIMPKAPCGEN;
            public double PGMPKEJIPCBAGCNACCFBFKGHJCBONGHLEKEI;
            public double PIBGPIJOCDKNHNKGFEIBELDDCOMJACDNBEDG;
        }

        private struct BendingCheck
        {
            public double ALHFCHPGMAMIKCKMGJNEMFGDHFDFLMPJNJMP;
            public double AOAOOMMKADMAOEKPIELMIMFPIGPHNOJAIBED;
            public double BKLGEPKDBEGKNHIEAAPEILCOFINGNGPCCJMH;
            public double CGBGNOOLEMBLCJEMJILGLKKBPGNBDHPPFIEP;
            public int DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI;
            public double DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML;
            public double EEMEHOCNOHLKIAMIHJBDJAGHNMIJPGAIHONI;
            public double EFFENLFEKGICHGIBGNHJHAMGNDCIDDDDBEGK;
            public double FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;
            public double HKDPNHCAMCLEGOHFNLNAIGIBNHHKCNBHNHOL;
            public double HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF;
            public double IEIOCDBLGJBHCKNIIADAJAHNPDHIBOGKALAJ;
            public double IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP;
            public double JOHGMDKLHAGPFHJGOOHKMHCOFHGPLKBLNCHF;
            public double KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ;
            public double KFMOFNEKHIKJMHCIBJNNIHKKHFAIBEEBPELF;
            public double LNHBBOEJEELCHAKIKHCHAAFIAHHPEFJFGEFC;
            public double LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM;
            public double MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            public double NGCFAFIGFNKKFMAMPIJLHNHGAHCGDFJMIKJK;
            public double OGBNDLFCMENPIKHOCEJHFKOCKNJCMBJPHHCJ;
            public double OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB;
            public double OKLNDIIKOBDAHFAMCPCHINBOLLIMPKAPCGEN;
            public double ONDOFKGFKAMMIAIFCHAOAAEFJOFOAEEODEHD;
            public double PDKKPPBNBCAECLOIDBELGDHPEOEJLMLLPNGD;
        }

        private struct JEHNGOOHLDDMFGCDLKDIBEPNAILKKKMIBFHF
        {
            public double CMKINEDMBDGALPBCEEMEJGEGPBBHKPIOGCJJ;
            public double IPLABPIDKNCGLFIBIKCOAJLFDKBCNKLPKGJP;
            public double KICJJBLOEFIDAGOMCJJAHMMNBHHHLPEPLOAL;
            public double LNDKNEGEKCGMBJADOBDPHELIIGOICPHAJLLN;
            public double MCGOBPEJALMCCDOABICAHACMGAGGOGHPFOGP;
        }

        private struct ShearCheck
        {
            public double GAHKBMGADEJHBCGLDOGOOBDHCGCIBOAGEFBD;
            public double IPNKHEDNAPCMIEDLMDOLFHAKMMBBEKBMDANN;
            public double GPIKFHHHMJBAGBHOABFCEDEPNOBHHKFGGBMK;
            public double BAJJFEHJPBNKBHAJIMKNDMLKKIEEIFKJMFDF;
            public double ICBENBAADPGIKHNJLADFGMAMLNHOOOBKPCCD;
            public double PLBFDKIIJNANMLHCOHGKAPPDMNAJACLLJBEP;
            public double JNKIAMMPAHEBEDNBHHKOODJGEEONKDJNFJAJ;
            public double AKJHMMGHCDADOCDEOMEBIHKKMMHNHANICKCL;
            public double MJCHFGPJHGKNIPJDCPJCJIOMJJHFKKGMMKOF;
            public double PHLLHNCDBIMPGLDEBJECPIFFPCMPNDIIOFNA;
            public double AELLBCKPDNEBLPBCFNJIHCPHEFGHLFJCKJPF;
            public double FNDEAONPCGBHIACKALJNGCNLKEOBFMLHCHAN;
            public double CLJNEPKIFMIOICBDCLNOEGLBEDAEABECOBNK;
            public double GKGELILOBJPLBCOHEPOKLIKHKIFIPIDLJCNJ;
            public double KKDKHJBOCHDLMOJMPEKCKHMKKJACILDGOOMG;
            public double FMJOLPGOFJEDLBMGALAKPCPKGDKJAOIEMAMM;
            public double DNJBHLHJMCPEFOGPAGIIMLHPNDKAIBEHPMFG;
            public double LCCBBLFOADMEPEOKAMELBLHBDEILIMOADGPM;
            public double MDDAABFPHDAANCNFMEEHMLHAOGDFPLFAMMIK;
            public double KHEPKNKFFCLDCPMPLCIDPJKCEBOGLPNOFDIP;
            public double IIEGMMCIFBEPMNCGNHNLFAIFNGOHMMIDAMIL;
        }

        /// <summary>
        /// The bending check's working state: the stiffener term reads the data of the case
        /// being checked.
        /// </summary>
        private sealed class u
        {
            public CheckState IDat;
            public CTubeBaseCalc bt;

            /// <summary>Bearing area of one stiffener on the compressed side.</summary>
            public double bu()
            {
                return StiffenerBearingArea(IDat);
            }
        }

        /// <summary>
        /// The compression check's working state: the stiffener term reads the data of the case
        /// being checked.
        /// </summary>
        private sealed class z
        {
            public CheckState IDat;
            public CTubeBaseCalc bv;

            /// <summary>Bearing area of one stiffener.</summary>
            public double bx()
            {
                return StiffenerBearingArea(IDat);
            }
        }

        /// <summary>
        /// Bearing area that one stiffener adds beyond the tube's effective ring: the stiffener
        /// thickness widened by the additional bearing width c on each side, over the length that
        /// runs from the ring's outer edge to the stiffener end (plate radius less its offset),
        /// plus c. A stiffener that ends inside the ring adds nothing.
        /// </summary>
        private static double StiffenerBearingArea(CheckState data)
        {
            double c = data.Compression.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED;
            double length = Max(0.0, MilliToValue(data.PKDKEFMDKODOELCMPDGCJNINJNBFCOFBEJGP) / 2.0 - MilliToValue(data.FFLIDMOBBMNHMFOEPGJMFMILJCEKJGEGHBEC) + c - data.Compression.NJOONIALEJDIIDINODDPPKJLIAEEABMCOINF / 2.0);
            return (MilliToValue(data.BDPLHCFBOPGEPFPILOCNKKFEIICFNHGABGLM) + 2.0 * c) * length;
        }
    }
}
