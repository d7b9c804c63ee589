using System;
using System.Collections;
using EC3.Data;

namespace EC3.Calc
{
    // The checks of the rectangular tube base that Calculate runs for each direction and that no
    // piece of the class holds: the base in compression and in bending, the stiffeners' share of
    // the column section, the bolt rows' distance functions and the shear key's formulas, and
    // the result of a case. They follow CTubeBaseCalc's checks for the rectangular section.
    public partial class RTubeBaseCalc : BaseCalc
    {
        private static Func<double, double, double, double, double> GGMEGNBDIMEGHOPBLCKBDBHGHCJAJGHPGBFK;
        private static Func<double, double, double, double, double> LEBMGFNJJDFPCLMPLOIKKDKLCDDAIFDEFAGJ;
        private static Func<double, double, double, double, double> JCDPLGDNAMBMIBHKLJDDOKCHPODHFAEMADDM;

        /// <summary>The obfuscator's start-up call for a new calculation; it does nothing.</summary>
        private void InitElementData()
        {
            InitializeRuntime();
        }

        /// <summary>
        /// The smallest pitch between the anchor bolts, taken over the pitch list (the closure of
        /// the shear check's k1, EN 1993-1-8 table 3.4).
        /// </summary>
        private sealed class aa
        {
            public double p2;

            public void bz(double pitch)
            {
                p2 = Math.Min(p2, pitch);
            }
        }

        /// <summary>
        /// The dispersed width held between the loaded width (its lower bound) and the foundation's
        /// size (its upper bound).
        /// </summary>
        private static double PEIGGCJDAGOGIDNGNMIJNIMLPKDOHNPJGPGC(double limit, double value, double lower)
        {
            return Math.Min(limit, Math.Max(value, lower));
        }

        /// <summary>
        /// Bearing resistance of the concrete in front of the shear key: its embedded depth times
        /// its width times fck / gammaC (N).
        /// </summary>
        private static double MADKIAGNGDGLMMJFIOALDANOODGPCPPCNPJH(double depth, double width, double fck, double gammaC)
        {
            return depth * width * fck / gammaC;
        }

        /// <summary>
        /// Bearing resistance of the concrete in front of a profile key: the same bearing over the
        /// profile's width.
        /// </summary>
        private static double OELOBEPFBOGGBGECKEFGIAIDHCFABONIOOKE(double depth, double width, double fck, double gammaC)
        {
            return MADKIAGNGDGLMMJFIOALDANOODGPCPPCNPJH(depth, width, fck, gammaC);
        }

        /// <summary>
        /// Shear resistance of the key's welds: fu · a · L / (√3 · gammaM2) (N).
        /// </summary>
        private static double OEPGDFGEDBGKDOLEFPOMLPDHEHJMEDILLNPB(double fu, double throat, double length, double gammaM2)
        {
            return fu * throat * length / (Math.Sqrt(3d) * gammaM2);
        }

        /// <summary>The distance from the column face to the bolt rows along the major axis (mm).</summary>
        private static double DAMHNFFOIGABJAPFNPEOGELENGEBJLMJGIDF(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP c)
        {
            return (c.KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK - c.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF) / 2d - c.HIACCLDFGGPAIEDMOLHINOMHGJLHMDOBIKDA;
        }

        /// <summary>The distance from the column face to the bolt rows along the minor axis (mm).</summary>
        private static double MBHNGPJINEBOGEFDAJGHFIHKGPCDNKMFLJIN(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP c)
        {
            return (c.NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ - c.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG) / 2d - c.IAOJNJJDIEJEBFJHHHEIMCBIMIENHKBOPGDL;
        }

        /// <summary>
        /// What the web and trapezoidal stiffeners add to the column's section (m², m³): a pair of
        /// plates of each kind, standing out from the column to the plate edge less their offset.
        /// </summary>
        private KKOKNONADGNHEMOCAPDEMCFHFOAKAMPMKFGD HBHNOACDDCHCBLKOBOLMBHPDLGGFCJEJNGEO(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP data)
        {
            KKOKNONADGNHEMOCAPDEMCFHFOAKAMPMKFGD result = default(KKOKNONADGNHEMOCAPDEMCFHFOAKAMPMKFGD);
            double offset = MilliToValue(data.FFLIDMOBBMNHMFOEPGJMFMILJCEKJGEGHBEC);
            if (data.DGDAFMOGPNCDIECHALPBMBDNCOMHFGIFFDMH)
            {
                double length = Math.Max(0d, MilliToValue(data.KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK - data.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF) / 2d - offset);
                double thickness = MilliToValue(data.BDPLHCFBOPGEPFPILOCNKKFEIICFNHGABGLM);
                result.INLDDEEFMIGPBIBOFGDFGECIAGNHOOFNPONH = 2d * length * thickness;
                result.LGIJNFJJJMNJFCLOFGJGGKOMHKOAKBADFNIJ = 2d * thickness * length * length / 6d;
            }
            if (data.HEIJBOBDIEIINLELINAHECGCGDELHPAAACLP)
            {
                double length = Math.Max(0d, MilliToValue(data.NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ - data.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG) / 2d - offset);
                double thickness = MilliToValue(data.IIJHNHPBNKNGLGEKILBDGMDPBKGEEMGJOCHJ);
                result.HDPFBMNJGJPJHOPCCJJGINCLLANKGFPFKNIC = 2d * length * thickness;
                result.NHBGMEINFKOHBKBBFFKLHGBFKPDNACFGAONM = 2d * thickness * length * length / 6d;
            }
            result.ALGMNKLCAOFDCGPGNLFHFBMKNCENEJDDIBJB = result.INLDDEEFMIGPBIBOFGDFGECIAGNHOOFNPONH + result.HDPFBMNJGJPJHOPCCJJGINCLLANKGFPFKNIC;
            return result;
        }

        /// <summary>
        /// The base in compression (EN 1993-1-8, 6.2.5): the bearing strength fjd of the concrete
        /// and grout under the plate (ComputeBearingStrength), the additional bearing width
        /// c = tp·√(fy / (3 fjd γM0)) and the ring of T-stubs that c spreads around the tube's
        /// walls, held within the plate. Nc,Rd = Aeff · fjd; the ratio is |N| / Nc,Rd.
        /// </summary>
        private void JBOBFBJEBHBJDOHEALKCKOCNCACDNANLOOBP(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP data)
        {
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH = default(OCLNGAFPHHOPDGEALANGDLEBGFCPPJIDPOJA);
            double factor = ((CodeParametersData)cvz(mIssue.Element)).NadAnex == NadionalAnex.BS_Anex ? 0.85 : 1d;
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.HJEALAPNDEEBANFGBJIPJFHLGEOECEPIHJFI = 2d / 3d;
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.HCCFOJGIDJOLEPEDDDKDGCFCMIOGDGENAJNJ = factor * ValueToMega(dbx(data.CBPHANJBFEFNKMLNILDHLDOEHFJHPMIKKCMC, data.GDCLNJMAAFPMMKFJBPLBJDAOHKFPFPKFJDPB) / data.BKIMAAOLHGJCIPNFNNNHLAKHHKBLDFIFEFBJ);

            double plateLength = MilliToValue(data.KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK);
            double plateWidth = MilliToValue(data.NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ);
            double height = MilliToValue(data.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF);
            double width = MilliToValue(data.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG);
            double wall = MilliToValue(data.CDIKGHHPOGCBLKHMIANMFKOCACDAOHCINIIH);

            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.GKGELILOBJPLBCOHEPOKLIKHKIFIPIDLJCNJ = MilliToValue(data.FNMIEFLNDABKMPHNPOFLLCCJNGFLHKMADKGM);
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.PGMPKEJIPCBAGCNACCFBFKGHJCBONGHLEKEI = ValueToMega(data.AEGBEMGCKAHEDFLFHNCKBAGOKGCAECLCLIMP);
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.BGGBHNELGGLIHFEFPEGIFLDHLEBNKPJFGKBO = ComputeBearingStrength(data, plateWidth, plateLength);
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED = data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.GKGELILOBJPLBCOHEPOKLIKHKIFIPIDLJCNJ
                * Sqrt(data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.PGMPKEJIPCBAGCNACCFBFKGHJCBONGHLEKEI / (3d * data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.BGGBHNELGGLIHFEFPEGIFLDHLEBNKPJFGKBO * data.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE));
            double c = data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED;

            // The effective area: the outline of the tube widened by c, held within the plate,
            // less the inside that c does not reach.
            double outerLength = Min(height + 2d * c, plateLength);
            double outerWidth = Min(width + 2d * c, plateWidth);
            double innerLength = Math.Max(height - 2d * wall - 2d * c, 0d);
            double innerWidth = Math.Max(width - 2d * wall - 2d * c, 0d);
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.NJOONIALEJDIIDINODDPPKJLIAEEABMCOINF = outerLength;
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.JINELMOLFGEEHPDIDNCAOBNGKDGNONEKPOPJ = innerLength;
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML = outerLength * outerWidth - innerLength * innerWidth;
            data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK = ComputeBearingStrength(data, outerWidth, outerLength);
            data.OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH = KiloToValue(data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML * data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK);
            data.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN = ZeroIfNaN(Abs(ValueToKilo(data.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK) / data.OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH));
        }

        /// <summary>
        /// The base in bending about the direction's axis (EN 1993-1-8, 6.2.8 and table 6.7): the
        /// bolt rows in tension (FT,Rd, the rows' sum from the tension check) with the lever arm
        /// zT from the column's axis to the outer row, the flange in compression (FC,Rd, the
        /// flange widened by c on the bearing strength fjd) with zC at the flange's middle, and
        /// the eccentricity e = M / N. The column's own moment resistance Mc,Rd = W fy / γM0 is
        /// kept with it.
        /// </summary>
        private void BGJBPGKAFPMDCCPFOPLFJKPEKNLJDENEDDCJ(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP data)
        {
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO = default(JIEMLMGDGNHNCBCFNIGMNKEMLOPGIIMIJDMM);
            bool major = data.LMLHKLICMILFKEHLBCPMMAAOGGKLELMCGOIO;
            double height = MilliToValue(major ? data.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF : data.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG);
            double width = MilliToValue(major ? data.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG : data.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF);
            double plate = MilliToValue(major ? data.KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK : data.NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ);
            double edge = MilliToValue(major ? data.HIACCLDFGGPAIEDMOLHINOMHGJLHMDOBIKDA : data.IAOJNJJDIEJEBFJHHHEIMCBIMIENHKBOPGDL);
            double flange = MilliToValue(data.CDIKGHHPOGCBLKHMIANMFKOCACDAOHCINIIH);
            double c = data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED;

            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB = height;
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.EFFENLFEKGICHGIBGNHJHAMGNDCIDDDDBEGK = flange;
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.IEIOCDBLGJBHCKNIIADAJAHNPDHIBOGKALAJ = plate / 2d - edge;
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.OGBNDLFCMENPIKHOCEJHFKOCKNJCMBJPHHCJ = (height - flange) / 2d;
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.IEIOCDBLGJBHCKNIIADAJAHNPDHIBOGKALAJ + data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.OGBNDLFCMENPIKHOCEJHFKOCKNJCMBJPHHCJ;
            // A zero axial force leaves e infinite: pure bending.
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ = data.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP / data.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK;

            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP = data.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP;
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF = KiloToValue((width + 2d * c) * (flange + 2d * c) * data.EEBFPEFNPIHFMBHKBNKMKBMCMJCNPKBHHODH.FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK);
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP = CubicMilliToValue(major ? data.BMACBPAMGFLFKOLMKMFHHGFLENNJAIOENJIJ : data.MODMEAAANJBNJJNAHMHNHAELKINEHIDLIKNM) * ValueToKilo(data.FBFGGBJDHJDMILAAKFJPCALGOGOGAMBNKGMI) / data.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE;

            // Table 6.7: with the eccentricity e, the tension side gives FT,Rd z / (zC / |e| + 1)
            // and the compression side FC,Rd z / (1 - zT / |e|) once |e| passes zT; pure bending
            // gives FT,Rd z and FC,Rd z.
            double e = Abs(data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ);
            double z = data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM;
            double zT = data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.IEIOCDBLGJBHCKNIIADAJAHNPDHIBOGKALAJ;
            double zC = data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.OGBNDLFCMENPIKHOCEJHFKOCKNJCMBJPHHCJ;
            double tension = data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP * z / (IsNaN(zC / e) ? 1d : zC / e + 1d);
            double compression = e > zT ? data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF * z / (1d - zT / e) : data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF * z;
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.ALHFCHPGMAMIKCKMGJNEMFGDHFDFLMPJNJMP = tension;
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.NGCFAFIGFNKKFMAMPIJLHNHGAHCGDFJMIKJK = compression;
            data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF = Min(tension, compression);
            data.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF = data.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            data.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE = ZeroIfNaN(Abs(ValueToKilo(data.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP) / data.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF));
        }

        /// <summary>
        /// A ratio of no force to no resistance (NaN) is reported as 0; a force on a zero
        /// resistance stays infinite, so its check fails.
        /// </summary>
        private static double ZeroIfNaN(double ratio)
        {
            return IsNaN(ratio) ? 0d : ratio;
        }

        /// <summary>
        /// Writes one case into the result: the input, the major axis's resistances and ratios
        /// (primary) with their minor-axis twins (secondary, the members ending in y), and raises
        /// maxRatio to the case's largest ratio.
        /// </summary>
        private void MPGJEIAJBJBAHLMAJMPGPIHBDHKGILPMFLOP(JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP primary, JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP secondary, RTubeBaseResultData result, EBEFNDHABOKIIJALIFGFONDAECKILLCGDNAA state, ref double maxRatio)
        {
            SetIsWedge(result, primary.POPHBNCCOONCIKDENFCMMONLPLAECENENGJE);
            SetIsStiffWeb(result, primary.DGDAFMOGPNCDIECHALPBMBDNCOMHFGIFFDMH);
            SetIsStiffT(result, primary.HEIJBOBDIEIINLELINAHECGCGDELHPAAACLP);
            SetBeam(result, new ProfileResultData(primary.LFGKODPCBLCHAFBAHGJFBCONPDLCMMPNMHIO, primary.MEONPCPPOBCKPHLCFHAGCBDICGCNODGIDGKG, ForcesApply.Web));
            SetSectionClass(result, ToResultDouble(primary.NGOACKOOOHOCLPBMAPCEMHLNHDACCBLMMNNF));
            if (primary.POPHBNCCOONCIKDENFCMMONLPLAECENENGJE)
                SetWedge(result, new ProfileResultData(primary.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF, primary.LENAEDEOAMAJNEPFPDHIAMFAJFOJAHNJFHBB, ForcesApply.Web));
            SetPlate(result, new PlateResultData(mRTubeBase.EndPlate, primary.GKCHDGBEKBAGGOBNIEOADAKLDCLENOOIDGAE));
            SetEp1(result, ToResultDouble(primary.KHEGOAJGDNHOKPOHDKFIPAPHMOEKNCMELDKH));
            SetEp2(result, ToResultDouble(primary.KLNBICKPOADDHINIGPHCHKENLIMOODCHCOFM));
            SetStiffMat(result, GetMaterialName(primary.PBAEEENNNHAOJAOPADNCDCPDMBENCNDPJOEG));
            SetStiffH1(result, ToResultDouble(primary.FBMLPHBHCMFMOONIECJKGNNNAMKNDNLCLPBG));
            SetStiffL1(result, ToResultDouble(primary.DGNMHKHJDOEHGHNPLEPLHBKIMNFDCHDPEONM));
            SetStiffWebThick(result, ToResultDouble(primary.BDPLHCFBOPGEPFPILOCNKKFEIICFNHGABGLM));
            SetStiffTThick(result, ToResultDouble(primary.IIJHNHPBNKNGLGEKILBDGMDPBKGEEMGJOCHJ));
            SetAnchBoltNum(result, primary.CFMGFGBMGIAGOANCAJDHBJNKIHGDCIMGKMHK);
            SetBolt(result, new AncBoltResultData(primary.OKNEBFAAMMFJPFADAJLEEJPNJHHFIGDPCOAA));
            SetBoltMat(GetBolt(result), GetBoltClassName(primary.OKNEBFAAMMFJPFADAJLEEJPNJHHFIGDPCOAA.BoltClass.Selected));
            SetReductCoeffBeta(result, ToResultDouble(primary.DKFNDLGJCDLDGACFOFMPHKLCKJBAOHGDHOAE));
            SetA(result, ToResultDouble(primary.JPMHEPNBIEICNDLLCOPHDPHNAFCLIEIKGMCH));
            SetAsv(result, ToResultDouble(primary.AGGMONEMPIBMONFBOANFEOEDIHDNHNDGJHMC));
            SetAsh(result, ToResultDouble(primary.EGPCMLIIGCMLGICHHKMKEAKKAFOGBPPLOLOC));
            SetAwd(result, ToResultDouble(primary.LCDBGPOOCKDHKKHNOCHEPEAPAACEHJFBHHGN));
            SetFundHf(result, ToResultDouble(primary.ECKIDKANCOOPDGGCGCJDKEFIEEBLGFBDKDIL));
            SetFundWf(result, ToResultDouble(primary.KIFJEMPOPJFPBJFEGILHPOLHHABEEJECOKEE));
            SetFundLf(result, ToResultDouble(primary.JDMEFOGENEAPOPEBHBGJAFHHOENLDFBKFCEB));
            SetFundTg(result, ToResultDouble(primary.LIBNIOLOJPJMMPADCCJAIBAJKAMDIAJPAHOM));
            SetFundResFoot(result, ToResultDouble(ValueToMega(primary.GDCLNJMAAFPMMKFJBPLBJDAOHKFPFPKFJDPB)));
            SetFundResGrout(result, ToResultDouble(ValueToMega(primary.CBPHANJBFEFNKMLNILDHLDOEHFJHPMIKKCMC)));
            SetFundYc(result, ToResultDouble(primary.BKIMAAOLHGJCIPNFNNNHLAKHHKBLDFIFEFBJ));
            SetFundCoeffGrout(result, ToResultDouble(primary.PKJFCMMBPKJKJPHHNOPLBKKJFLBGCMPNLAOM));
            SetYm0(result, ToResultDouble(primary.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE));
            SetYm1(result, ToResultDouble(primary.DIKPGLCBPLPIDACABBHPKOLKHHOEHOHHNIFH));
            SetYm2(result, ToResultDouble(primary.BMNBFCKIGICHAMJJJABPJNPALIOPGFJEILAC));

            // Forces (kN, kNm): the major axis's, then the minor axis's.
            SetForceName(result, primary.OCLCHHEOMOEEAGDCEKJHEEDDDPOLHCPIFJFC);
            SetN(result, ToResultDouble(ValueToKilo(primary.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK)));
            SetM(result, ToResultDouble(ValueToKilo(primary.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP)));
            SetV(result, ToResultDouble(ValueToKilo(primary.NNENODHGHMADOIHABKBKMACALMHGDADFPNKA)));
            SetMY(result, ToResultDouble(ValueToKilo(secondary.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP)));
            SetVY(result, ToResultDouble(ValueToKilo(secondary.NNENODHGHMADOIHABKBKMACALMHGDADFPNKA)));

            // Tension of the bolt rows, and an anchor's own tension resistance 0.9 fub As / γM2
            // (each row's, from the tension check).
            SetFtRd(result, ToResultDouble(primary.POLMIDNILKCNEJCABODHFIHAPKIKKJOOEDHG[0].CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA.ODHNAECIDHEONCJKJOIIMGAPPDHGFGLPKFFL));
            SetNjRd(result, ToResultDouble(primary.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP));
            SetNjRdy(result, ToResultDouble(secondary.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP));
            SetTensionConditionProportion(result, ToResultDouble(primary.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB));
            SetTensionConditionProportiony(result, ToResultDouble(secondary.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB));
            result.TensionConditionColumnWebProportion = (ResultDouble)primary.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED;
            result.TensionConditionColumnWebProportiony = (ResultDouble)secondary.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED;

            // Compression, bending and shear of the base.
            result.NcRd = (ResultDouble)primary.OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH;
            result.CompressionConditionProportion = (ResultDouble)primary.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN;
            result.CompressionConditionProportiony = (ResultDouble)secondary.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN;
            result.MRd = (ResultDouble)primary.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            result.MRdy = (ResultDouble)secondary.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            result.McRd = (ResultDouble)primary.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;
            result.McRdy = (ResultDouble)secondary.CJLHCIKLMEBOGFDPCFBPCCPMHMEOLGOMGBJO.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;
            result.BendingConditionProportion = (ResultDouble)primary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE;
            result.BendingConditionProportiony = (ResultDouble)secondary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE;
            result.BiaxialBendingConditionProportion = (ResultDouble)(primary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE + secondary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE);
            result.VjRd = (ResultDouble)primary.LCCBBLFOADMEPEOKAMELBLHBDEILIMOADGPM;
            result.VjRdy = (ResultDouble)secondary.LCCBBLFOADMEPEOKAMELBLHBDEILIMOADGPM;
            result.ShearConditionProportion = (ResultDouble)primary.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE;
            result.ShearConditionProportiony = (ResultDouble)secondary.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE;
            result.BiaxialShearConditionProportion = (ResultDouble)(primary.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE + secondary.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE);

            // The column section.
            SetNtRd(result, ToResultDouble(primary.IHKMGBKLJLLGBMJJJHBMEJMIIOJELJNCHPEF));
            SetNNtRdProportion(result, ToResultDouble(primary.PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND));
            SetNcRdAdd(result, ToResultDouble(primary.IHKMGBKLJLLGBMJJJHBMEJMIIOJELJNCHPEF));
            SetNNcRdProportion(result, ToResultDouble(primary.PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND));
            SetVcRd(result, ToResultDouble(primary.FGCEPFMBMDPKNNPGODLLFAOMOCAEPOEHNELE));
            SetVVcRdProportion(result, ToResultDouble(primary.HMCBHCOPJKACCHJDEKHHAIOBJEDCNGNFKMJM));
            result.MMcRdProportion = (ResultDouble)primary.EHDBIOEPDGMCLEIBNIAMALHHPEIOPIGIIFFO;
            SetColumnWarnings(result, new ArrayList());

            foreach (double ratio in new double[] {
                primary.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN, primary.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB,
                primary.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED, primary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE,
                primary.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE, primary.PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND,
                primary.HMCBHCOPJKACCHJDEKHHAIOBJEDCNGNFKMJM, primary.EHDBIOEPDGMCLEIBNIAMALHHPEIOPIGIIFFO,
                secondary.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN, secondary.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB,
                secondary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE, secondary.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE })
                maxRatio = Math.Max(maxRatio, ratio);
        }
    }
}
