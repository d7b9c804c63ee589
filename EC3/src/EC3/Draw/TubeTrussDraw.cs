using static EC3.Shape.TubeTrussAccessors;
namespace EC3.Draw
{
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using EC3.Data;
    using EC3.Draw;
    using Profile = BraveRex.OldControls.Profile;
    using Forces = BraveRex.OldControls.Forces;

    internal partial class TubeTrussDraw
    {
        // Fields
        private Point HALJMEHEFEGCBPACGFNFAJEAIJINIBKDNNFE;
        private TubeTrussData FBMCPCLOKABHMKHNKCMDGBBDCMGCFGNINPLK;
        private const double PGDPLGBEPAHJFEHKGJGGNFONFONDHPOCDFKM = 840.0;
        private const double GCJKPPIKJEACJJGHFFNPPDHHAOKJLIENFDLN = 300.0;
        /// <summary>
        /// Degrees-to-radians factor (pi / 180), so an angle of 30 degrees becomes about 0.5236
        /// radians.
        /// </summary>
        private const double MJJGGODHJOACBDKOHBGFMAOFDPIMALNLPKEP = 0.017453292519943295;
        private const double DFONLNDEPJAPKHFOOFJPAFBOIBFILOOADIJL = 1000.0;
        private const double LDKJPDLGIEMFNGJHEIEDNICBNELHPIANLONI = 30.0;
        private Canvas GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE;
        private Canvas KGJEMDGFKGHIGEIIELMDEHEDFMFFHONPJIPG;
        private Canvas NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE;
        private Profile DNMMMLEBDDNCCIPOPGPPDMCDIAJPHNCFENPA;
        private Profile CEFKGMDGFHLJPOCLDOEMIIJABLJPDDHBFOGH;
        private Profile LEFNOGALCOECPBBEKENOIEAMMMAOIOILLNFF;
        private Profile DNBMNDGEOKGODNEOBFIALPHDBIOKCEBLHCOE;
        private Profile DHHIIIEKMILKKGGOPPJLFDCFLDKBMJPEDHIL;
        private Profile MNDFCMPNMPKDPJMGFAEMKKHFPOFEDPBIHDOF;
        private Profile NEMGEOEPGMHFEEDMBGJEFNFCKNANHEJHAGCN;
        private Profile GANLKIAEEBGEKDNBNIHODPPPPOCBMOAINFGK;
        private Plate JBDLCNHBODCNBEJAPIEJOIONHBBJADOLJEAC;
        private Plate LLNKCKAPNKLCCABJDHCBFDFJKIEIHHCMGBID;
        private Plate MDILAMKENFJKPKIHAFLMAAKDMDGBMCIGAJON;
        private Plate DKACGMCDBFPKHIHJMNKGACKBCLOCHJLDPMGM;
        private Dimension GNPMADFNFCEIJKCNLJMMFMABODJNKMGCMDBL;
        private Dimension EMNLBHIKALNEEEJPCLOKJDGMGPLJFPIIAFAM;
        private Dimension KIMBEDBGAABPHGDIHGGJAEGPJLIOHPDFKGIM;
        private Dimension FDNLGNKNPCMIDCPKAIOEJNLAPHHFDOKFLPDL;
        private Dimension BMOGKEKMBEKGKADLCEOGMPKNJNEDAKMAHJCM;
        private Dimension AGFAEOGANKJHBPOLOPACFLLBNCMNONJPNKKM;
        private Dimension AOEHOHPGEJILIOPFOCMNEKOHNPLAMDNGJNNK;
        private Dimension ANBEHNHDIAFEHKELJIBNNEOOMKCBKEAKJJPB;
        private Dimension ADONKHPBENCPGDELJEOCNLOBLLIFPLFPMEAE;
        private Dimension FIBFFCJFBCPKGHGOOJFJHJNCJPBDKEIMJHFB;
        private double OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;
        private double LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
        private double HNBPJLHBJNPLDKPINKKDFMDLJMPNEPEINLIN;
        private double JDPOBKDFMJNIONHCGADEPHCNNAFEBBEEBNJK;
        private double KJABBDJJMLPLALDKBMPJMGBOLCFEDHIKLOBK;
        private double APLPIHBFJMHMJONDNFCACAJHAKPJFMADKHKN;
        private double AJGCAIALOEBBPJCDMLNPPAOPBENADJHNGBLK;
        private double LPPOMJBAJKCDAHPLNCCDELLEILPLFOJKMCDK;
        private double DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN;
        private double BOPLNDAAMJKNAEDMGGCKCFCJKPBBNFGOOPDF;
        private double OMDGDKHPLNFDINFEOIMJNGGJKJHFFIHHNBAJ;
        private double FDNHEFLMCJJLIJNHOGFCIDGDIIMGLIKJHFGO;
        private double FJIJOLFKOABIJLEAJHIKPGMNLHHHFPOHNOAG;
        private double MKBHKIOPOOLGKEPOEPILGJJMGBJMABMIOADK;
        private double KJLHEHIIGPNMKDFNJONFPHNFBOPHPLKEMKJD;
        private double DPKMMLDDGCDHJPHBMCMIMBLLMNKEIEIICGDL;
        private double ILFICPIEGMHNAIKLFOJEBPHHLAAJDAGDINFD;
        private double MOBKGJBDBAFNMDJMENIHLBPLMGBHJMHOLDGP;
        private double JJPEBAOCEAJFEMNCPNBHCCPMALOCHLNNJJMG;
        private double APPFDACJCMMEAFHKFKMMMBHODPCFPLLEBHAI;
        private double LPBGOJNIAKDEJFJJJDOIOEJHIHAGFFEILMGA;
        private double LFJGFBEMNAKOEHCMPNBJNHGDFEODFMAHICFM;
        private double IPJDPEPKMEFDDFNNFMABFLHPJEOIEKOLKIPF;
        private double IAGNLBOOGNNIEMHOGOFAFGDDNJNBPLLBOLLB;
        private double NNBAPGIHCCPKLHPHEOIHBOFIGIOACNNHLIOE;
        private double BHDIPBAAIMBIJIGDOIAODJNFMNFIEIAFMCGE;
        private double BDHFHOAPLHBJBFODIFOPKENMJNBOAIPNLCIP;
        private double BHGPNEALKHILKCPFFDFMJLBGFEBCPPJJJLLK;
        private double NEKMKMEOAMKBJGDAJAOPDNOEFFOABINDMIOP;
        private double FKAOBCEHEBNCMFGOLNPHOJKLHBHFBCLPHGLD;
        private double KLPFINNEMGHKLKOFMOMEJBHDEIBBOJLKCFOG;
        private double AGFCILCEEJDALLHOPPIKOEIFPAOHGAJOAFOE;
        private double AOIGOHGAGHCGNEALOBHIDMINCKONHOGJJPKE;
        private double IAABDDJGKNNGGIOFDCFBJIKDEBKJGNNPFGLB;
        private double AGIAAPFFJKLPJHPOEOAFPCGHCNMJOMJGMMPB;
        private Forces AJHGLPIJKMOFGAGAABOAPILKDBAKHKJHOGHF;
        private double EEKPHOHOABLMCKBGCMNEFENGILKLBIICKOHF;
        private double GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA;
        private double PKBIKLGKAJHGDGJEJLEDKKMLPEPGIBKKMDDL;
        private double HGLKMKEFFBCAEOIEEOPCIPFJKDOALCGBOEAG;
        private double HHPICPPKNABPOBKMPEJJMFJGMAJGDBCHLPBL;
        private double CMODILEEHCFLIFONICFOFKFKBKMFHBPGIAGC;
        
        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TubeTrussDraw(Canvas firstCanvas, Canvas secondCanvas, Canvas thirdCanvas)
        {
            // The first call is made only for its side effect. Its result is discarded, and the
            // branch below calls it again.
            HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL();
            if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
                OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB = 1.0;
                if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
                {
                    LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK = 1.0;
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
                }
            }
            else
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            }
            // The first two canvases are assigned before the loop, and the loop body assigns them
            // again. Either way, both fields hold the passed canvases once construction ends.
            GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE = firstCanvas;
            KGJEMDGFKGHIGEIIELMDEHEDFMFFHONPJIPG = secondCanvas;
            while (!DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
                GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE = firstCanvas;
                KGJEMDGFKGHIGEIIELMDEHEDFMFFHONPJIPG = secondCanvas;
            }
            // The third canvas is assigned only after the loop exits, so nothing inside the loop
            // can reach it.
            NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE = thirdCanvas;
        }
        
        // Public Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyEdata(TubeTrussData trussData)
        {
            // The argument is stored before the null check. Passing null therefore replaces any
            // earlier truss data with null, and the method returns without redrawing, so the
            // canvases keep their last drawing.
            FBMCPCLOKABHMKHNKCMDGBBDCMGCFGNINPLK = trussData;
            if (FBMCPCLOKABHMKHNKCMDGBBDCMGCFGNINPLK == null)
            {
                return;
            }
            while (true)
            {
                // These three steps run in this order on every pass. They all work from the truss
                // data just stored.
                KNIFOAKMFKOEMCHPFALNJPKMMEHDKCPMNLHM();
                PICBNNBFNDALHHIKELLFNGAEAPOANHFJDBCG();
                IKOGNHBGADDIHKJIEMBPFHPADLJKIOICNMPA();
                // Its return value is ignored here. Only the call itself matters at this point.
                DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM();
                // Breaking out here skips the first canvas entirely and goes straight to redrawing
                // the second one.
                if (HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
                {
                    break;
                }
                FLNIAPIJJIICCOMPIELAPBJNPHGHBFMLLAOG();
                if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
                {
                    // The first canvas is redrawn only on this path. Control still falls through
                    // to redraw the second canvas after the loop.
                    myb(GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE);
                    break;
                }
                // This is re-checked each pass because the steps above run again while the stored
                // data is null.
                if (FBMCPCLOKABHMKHNKCMDGBBDCMGCFGNINPLK == null)
                {
                    return;
                }
            }
            // Every exit from the loop that does not return reaches this line, so the second
            // canvas is always redrawn once valid data has been drawn.
            myb(KGJEMDGFKGHIGEIIELMDEHEDFMFFHONPJIPG);
            if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
            {
                // The third canvas is refreshed through the draw manager only when the check above
                // is false. Otherwise it keeps its previous content.
                EC3.Draw.DrawManager.UpdateCanvas(NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE);
            }
        }
    }
}
