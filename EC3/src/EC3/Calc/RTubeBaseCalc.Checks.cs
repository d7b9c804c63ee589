using System;
using System.Collections;
using System.Collections.Generic;
using BraveRex.Converters;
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
        private static double DAMHNFFOIGABJAPFNPEOGELENGEBJLMJGIDF(CheckState c)
        {
            return (c.KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK - c.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF) / 2d - c.HIACCLDFGGPAIEDMOLHINOMHGJLHMDOBIKDA;
        }

        /// <summary>The distance from the column face to the bolt rows along the minor axis (mm).</summary>
        private static double MBHNGPJINEBOGEFDAJGHFIHKGPCDNKMFLJIN(CheckState c)
        {
            return (c.NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ - c.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG) / 2d - c.IAOJNJJDIEJEBFJHHHEIMCBIMIENHKBOPGDL;
        }

        /// <summary>
        /// What the web and trapezoidal stiffeners add to the column's section (m², m³): a pair of
        /// plates of each kind, standing out from the column to the plate edge less their offset.
        /// </summary>
        private SectionIncrease ComputeSectionIncrease(CheckState data)
        {
            SectionIncrease result = default(SectionIncrease);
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
        private void CheckCompression(CheckState data)
        {
            data.Compression = default(CompressionCheck);
            double factor = ((CodeParametersData)GetCodeParameters(mIssue.Element)).NadAnex == NadionalAnex.BS_Anex ? 0.85 : 1d;
            data.Compression.HJEALAPNDEEBANFGBJIPJFHLGEOECEPIHJFI = 2d / 3d;
            data.Compression.HCCFOJGIDJOLEPEDDDKDGCFCMIOGDGENAJNJ = factor * ValueToMega(Max(data.CBPHANJBFEFNKMLNILDHLDOEHFJHPMIKKCMC, data.GDCLNJMAAFPMMKFJBPLBJDAOHKFPFPKFJDPB) / data.BKIMAAOLHGJCIPNFNNNHLAKHHKBLDFIFEFBJ);

            double plateLength = MilliToValue(data.KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK);
            double plateWidth = MilliToValue(data.NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ);
            double height = MilliToValue(data.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF);
            double width = MilliToValue(data.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG);
            double wall = MilliToValue(data.CDIKGHHPOGCBLKHMIANMFKOCACDAOHCINIIH);

            data.Compression.GKGELILOBJPLBCOHEPOKLIKHKIFIPIDLJCNJ = MilliToValue(data.FNMIEFLNDABKMPHNPOFLLCCJNGFLHKMADKGM);
            data.Compression.PGMPKEJIPCBAGCNACCFBFKGHJCBONGHLEKEI = ValueToMega(data.AEGBEMGCKAHEDFLFHNCKBAGOKGCAECLCLIMP);
            data.Compression.BGGBHNELGGLIHFEFPEGIFLDHLEBNKPJFGKBO = ComputeBearingStrength(data, plateWidth, plateLength);
            data.Compression.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED = data.Compression.GKGELILOBJPLBCOHEPOKLIKHKIFIPIDLJCNJ
                * Sqrt(data.Compression.PGMPKEJIPCBAGCNACCFBFKGHJCBONGHLEKEI / (3d * data.Compression.BGGBHNELGGLIHFEFPEGIFLDHLEBNKPJFGKBO * data.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE));
            double c = data.Compression.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED;

            // The effective area: the outline of the tube widened by c, held within the plate,
            // less the inside that c does not reach.
            double outerLength = Min(height + 2d * c, plateLength);
            double outerWidth = Min(width + 2d * c, plateWidth);
            double innerLength = Math.Max(height - 2d * wall - 2d * c, 0d);
            double innerWidth = Math.Max(width - 2d * wall - 2d * c, 0d);
            data.Compression.NJOONIALEJDIIDINODDPPKJLIAEEABMCOINF = outerLength;
            data.Compression.JINELMOLFGEEHPDIDNCAOBNGKDGNONEKPOPJ = innerLength;
            data.Compression.DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML = outerLength * outerWidth - innerLength * innerWidth;
            data.Compression.FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK = ComputeBearingStrength(data, outerWidth, outerLength);
            data.OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH = KiloToValue(data.Compression.DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML * data.Compression.FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK);
            data.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(data.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK) / data.OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH));
        }

        /// <summary>
        /// The base in bending about the direction's axis (EN 1993-1-8, 6.2.8 and table 6.7): the
        /// bolt rows in tension (FT,Rd, the sum of the rows on the tension side alone, as the
        /// tension check sums them all) with the lever arm zT from the column's axis to the outer
        /// row, the flange in compression (FC,Rd, the flange widened by c on the bearing strength
        /// fjd, no more than the column's flange and web in compression Mc,Rd / (h - t), 6.2.8.3
        /// (3)) with zC at the flange's middle, the eccentricity e = M / N and the table's case.
        /// The column's own moment resistance Mc,Rd = W fy / γM0 is kept with it.
        /// </summary>
        private void BGJBPGKAFPMDCCPFOPLFJKPEKNLJDENEDDCJ(CheckState data)
        {
            data.Bending = default(BendingCheck);
            bool major = data.LMLHKLICMILFKEHLBCPMMAAOGGKLELMCGOIO;
            double height = MilliToValue(major ? data.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF : data.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG);
            double width = MilliToValue(major ? data.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG : data.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF);
            double plate = MilliToValue(major ? data.KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK : data.NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ);
            double edge = MilliToValue(major ? data.HIACCLDFGGPAIEDMOLHINOMHGJLHMDOBIKDA : data.IAOJNJJDIEJEBFJHHHEIMCBIMIENHKBOPGDL);
            double flange = MilliToValue(data.CDIKGHHPOGCBLKHMIANMFKOCACDAOHCINIIH);
            double c = data.Compression.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED;

            data.Bending.OIBEKLJDBFPPBLDICKNNCEADMHLFBCEGEHCB = height;
            data.Bending.EFFENLFEKGICHGIBGNHJHAMGNDCIDDDDBEGK = flange;
            data.Bending.IEIOCDBLGJBHCKNIIADAJAHNPDHIBOGKALAJ = plate / 2d - edge;
            data.Bending.OGBNDLFCMENPIKHOCEJHFKOCKNJCMBJPHHCJ = (height - flange) / 2d;
            data.Bending.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = data.Bending.IEIOCDBLGJBHCKNIIADAJAHNPDHIBOGKALAJ + data.Bending.OGBNDLFCMENPIKHOCEJHFKOCKNJCMBJPHHCJ;
            // A zero axial force leaves e infinite: pure bending.
            data.Bending.KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ = data.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP / data.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK;

            foreach (AnchorRow row in FillDetailStatus(data, mCalcHelper.FillBaseTensionCapacitySide(!major)))
                data.Bending.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP += row.JIBJJAAINCJENAFCCJEHMGNJIKIHMHACKECE;
            data.Bending.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP = CubicMilliToValue(major ? data.BMACBPAMGFLFKOLMKMFHHGFLENNJAIOENJIJ : data.MODMEAAANJBNJJNAHMHNHAELKINEHIDLIKNM) * ValueToKilo(data.FBFGGBJDHJDMILAAKFJPCALGOGOGAMBNKGMI) / data.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE;
            data.Bending.LNHBBOEJEELCHAKIKHCHAAFIAHHPEFJFGEFC = CalcUtils.FlangeInCompression(data.Bending.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP, height, flange);
            data.Bending.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF = Min(KiloToValue((width + 2d * c) * (flange + 2d * c) * data.Compression.FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK), data.Bending.LNHBBOEJEELCHAKIKHCHAAFIAHHPEFJFGEFC);

            // Table 6.7: the case that the axial force and e give, and its two sides' moments.
            double e = data.Bending.KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ, zT = data.Bending.IEIOCDBLGJBHCKNIIADAJAHNPDHIBOGKALAJ, zC = data.Bending.OGBNDLFCMENPIKHOCEJHFKOCKNJCMBJPHHCJ;
            data.Bending.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI = CalcUtils.BendingCase(data.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK, e, zT, zC);
            double[] moments = CalcUtils.MomentResistances(data.Bending.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI, e, zT, zC, data.Bending.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP, data.Bending.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF);
            data.Bending.ALHFCHPGMAMIKCKMGJNEMFGDHFDFLMPJNJMP = moments[0];
            data.Bending.NGCFAFIGFNKKFMAMPIJLHNHGAHCGDFJMIKJK = moments[1];
            data.Bending.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF = Min(moments[0], moments[1]);
            data.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF = data.Bending.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            data.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(data.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP) / data.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF));
        }


        /// <summary>
        /// Writes one case into the result: the input, the major axis's resistances and ratios
        /// (primary) with their minor-axis twins (secondary, the members ending in y), and raises
        /// maxRatio to the case's largest ratio, of all the checks its note prints (both axes',
        /// their biaxial sums and the welds').
        /// </summary>
        private void MPGJEIAJBJBAHLMAJMPGPIHBDHKGILPMFLOP(CheckState primary, CheckState secondary, RTubeBaseResultData result, EBEFNDHABOKIIJALIFGFONDAECKILLCGDNAA state, ref double maxRatio)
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
            result.StiffH = (ResultDouble)primary.EMJILIIJMAKDKHOLDGENNKHBLBFLJGDMIDHI;
            result.StiffES = (ResultDouble)primary.FFLIDMOBBMNHMFOEPGJMFMILJCEKJGEGHBEC;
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
            result.ym3 = (ResultDouble)primary.GNHDJGCHAKCMAJCNELJEGOOBGPCMBFLELKDB;
            result.ym3ser = (ResultDouble)mIssue.Element.CodeParameters.PartialSafetyCoeffM3ser;

            // Forces (kN, kNm): the major axis's, then the minor axis's.
            SetForceName(result, primary.OCLCHHEOMOEEAGDCEKJHEEDDDPOLHCPIFJFC);
            SetN(result, ToResultDouble(ValueToKilo(primary.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK)));
            SetM(result, ToResultDouble(ValueToKilo(primary.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP)));
            SetV(result, ToResultDouble(ValueToKilo(primary.NNENODHGHMADOIHABKBKMACALMHGDADFPNKA)));
            SetMY(result, ToResultDouble(ValueToKilo(secondary.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP)));
            SetVY(result, ToResultDouble(ValueToKilo(secondary.NNENODHGHMADOIHABKBKMACALMHGDADFPNKA)));

            // Tension of the bolt rows' T-stubs, and an anchor's own tension resistance
            // 0.9 fub As / γM2 and its pull-out (bond) resistance (each row's, from the tension
            // check).
            List<AnchorRow> rows = primary.POLMIDNILKCNEJCABODHFIHAPKIKKJOOEDHG, rowsy = secondary.POLMIDNILKCNEJCABODHFIHAPKIKKJOOEDHG;
            CalcUtils.SetTStubs(result, mCalcHelper.FillBaseTensionCapacity(), rows.ConvertAll(row => row.JIBJJAAINCJENAFCCJEHMGNJIKIHMHACKECE));
            SetFtRd(result, ToResultDouble(rows[0].TensionResistance.ODHNAECIDHEONCJKJOIIMGAPPDHGFGLPKFFL));
            SetFtRdp(result, ToResultDouble(rows[0].TensionResistance.HHDMEGGPMCIFKAENOHEIDLKCPHCDPCKKFFEP));
            result.FTRd = (ResultDouble)primary.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP;
            SetNjRd(result, ToResultDouble(primary.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP));
            SetNjRdy(result, ToResultDouble(secondary.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP));
            SetTensionConditionProportion(result, ToResultDouble(primary.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB));
            SetTensionConditionProportiony(result, ToResultDouble(secondary.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB));
            result.TensionConditionColumnWebProportion = (ResultDouble)primary.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED;
            result.TensionConditionColumnWebProportiony = (ResultDouble)secondary.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED;

            // Compression, bending and shear of the base: the concrete's strengths over the plate
            // and under the walls' T-stubs, whose area is Acn.
            CompressionCheck bearing = primary.Compression;
            CalcUtils.SetBearing(result, bearing.HCCFOJGIDJOLEPEDDDKDGCFCMIOGDGENAJNJ, Units.ValueToMilli(bearing.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED), bearing.HJEALAPNDEEBANFGBJIPJFHLGEOECEPIHJFI, bearing.PGMPKEJIPCBAGCNACCFBFKGHJCBONGHLEKEI,
                bearing.BGGBHNELGGLIHFEFPEGIFLDHLEBNKPJFGKBO, bearing.FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK, MilliToValue(primary.KGELIOCELMIDIFEJHNDLDBADDKELNMCHCECK) * MilliToValue(primary.NGNFGKKNKMKDJGEAHCKDJNNDOEGGBLEBGJDJ), bearing.DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML);
            result.NcRd = (ResultDouble)primary.OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH;
            result.CompressionConditionProportion = (ResultDouble)primary.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN;
            result.CompressionConditionProportiony = (ResultDouble)secondary.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN;
            result.MRd = (ResultDouble)primary.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            result.MRdy = (ResultDouble)secondary.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            result.McRd = (ResultDouble)primary.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;
            result.McRdy = (ResultDouble)secondary.Bending.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;
            result.BendingConditionProportion = (ResultDouble)primary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE;
            result.BendingConditionProportiony = (ResultDouble)secondary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE;
            result.BiaxialBendingConditionProportion = (ResultDouble)(primary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE + secondary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE);
            // The bending cases of table 6.7 with their e and z (mm), the two sides' moments, the
            // rows in tension and the compressed walls, the flanges' T-stubs (the first and the
            // last row group: the base plate in bending with its anchors), and the web's rows with
            // the wall in tension, its beff (mm) and ω.
            BendingCheck bending = primary.Bending, bendingy = secondary.Bending;
            result.bendingCase = bending.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI;
            result.bendingCasey = bendingy.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI;
            result.e = (ResultDouble)Units.ValueToMilli(bending.KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ);
            result.ey = (ResultDouble)Units.ValueToMilli(bendingy.KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ);
            result.Z = (ResultDouble)Units.ValueToMilli(bending.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM);
            result.Zy = (ResultDouble)Units.ValueToMilli(bendingy.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM);
            result.MRd1 = (ResultDouble)bending.ALHFCHPGMAMIKCKMGJNEMFGDHFDFLMPJNJMP;
            result.MRd1y = (ResultDouble)bendingy.ALHFCHPGMAMIKCKMGJNEMFGDHFDFLMPJNJMP;
            result.MRd2 = (ResultDouble)bending.NGCFAFIGFNKKFMAMPIJLHNHGAHCGDFJMIKJK;
            result.MRd2y = (ResultDouble)bendingy.NGCFAFIGFNKKFMAMPIJLHNHGAHCGDFJMIKJK;
            result.FTlRd = (ResultDouble)bending.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP;
            result.FTlRdy = (ResultDouble)bendingy.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP;
            result.FTrRd = (ResultDouble)bending.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP;
            result.FTrRdy = (ResultDouble)bendingy.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP;
            result.Ftpl1 = (ResultDouble)rows[0].JIBJJAAINCJENAFCCJEHMGNJIKIHMHACKECE;
            result.Ftpl1y = (ResultDouble)rowsy[0].JIBJJAAINCJENAFCCJEHMGNJIKIHMHACKECE;
            result.Ftpl3 = (ResultDouble)rows[2].JIBJJAAINCJENAFCCJEHMGNJIKIHMHACKECE;
            result.Ftpl3y = (ResultDouble)rowsy[2].JIBJJAAINCJENAFCCJEHMGNJIKIHMHACKECE;
            result.FClRd = (ResultDouble)bending.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF;
            result.FCrRd = (ResultDouble)bending.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF;
            result.FClRdy = (ResultDouble)bendingy.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF;
            result.FCrRdy = (ResultDouble)bendingy.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF;
            result.FCfcRd = (ResultDouble)bending.LNHBBOEJEELCHAKIKHCHAAFIAHHPEFJFGEFC;
            result.FCfcRdy = (ResultDouble)bendingy.LNHBBOEJEELCHAKIKHCHAAFIAHHPEFJFGEFC;
            result.FtwcRd = (ResultDouble)rows[1].CMKINEDMBDGALPBCEEMEJGEGPBBHKPIOGCJJ;
            result.FtwcRdy = (ResultDouble)rowsy[1].CMKINEDMBDGALPBCEEMEJGEGPBBHKPIOGCJJ;
            result.beff = (ResultDouble)Units.ValueToMilli(rows[1].DNPKNBFJPBHPIPOMHLBODEPLHJGPIJKPJHBL);
            result.beffy = (ResultDouble)Units.ValueToMilli(rowsy[1].DNPKNBFJPBHPIPOMHLBODEPLHJGPIJKPJHBL);
            result.omega = (ResultDouble)rows[1].KICJJBLOEFIDAGOMCJJAHMMNBHHHLPEPLOAL;
            result.omegay = (ResultDouble)rowsy[1].KICJJBLOEFIDAGOMCJJAHMMNBHHHLPEPLOAL;
            // Shear: an anchor in shear, in bearing and the lesser, friction, the shear key (the
            // concrete in front of it, its welds, the lesser) and the joint.
            ShearCheck shear = primary.Shear, sheary = secondary.Shear;
            result.FvRd = (ResultDouble)shear.PHLLHNCDBIMPGLDEBJECPIFFPCMPNDIIOFNA;
            result.FvRdy = (ResultDouble)sheary.PHLLHNCDBIMPGLDEBJECPIFFPCMPNDIIOFNA;
            result.FbRd = (ResultDouble)shear.FMJOLPGOFJEDLBMGALAKPCPKGDKJAOIEMAMM;
            result.FbRdy = (ResultDouble)sheary.FMJOLPGOFJEDLBMGALAKPCPKGDKJAOIEMAMM;
            SetFvjRd(result, ToResultDouble(shear.DNJBHLHJMCPEFOGPAGIIMLHPNDKAIBEHPMFG));
            result.FvjRd1y = (ResultDouble)sheary.DNJBHLHJMCPEFOGPAGIIMLHPNDKAIBEHPMFG;
            result.FfRd = (ResultDouble)shear.GPIKFHHHMJBAGBHOABFCEDEPNOBHHKFGGBMK;
            result.FfRdy = (ResultDouble)sheary.GPIKFHHHMJBAGBHOABFCEDEPNOBHHKFGGBMK;
            result.FvRd1wgy = (ResultDouble)shear.MDDAABFPHDAANCNFMEEHMLHAOGDFPLFAMMIK;
            result.FvRd1wgyy = (ResultDouble)sheary.MDDAABFPHDAANCNFMEEHMLHAOGDFPLFAMMIK;
            result.FvRd2wgy = (ResultDouble)shear.KHEPKNKFFCLDCPMPLCIDPJKCEBOGLPNOFDIP;
            result.FvRd2wgyy = (ResultDouble)sheary.KHEPKNKFFCLDCPMPLCIDPJKCEBOGLPNOFDIP;
            result.FvRdwgy = (ResultDouble)shear.IIEGMMCIFBEPMNCGNHNLFAIFNGOHMMIDAMIL;
            result.FvRdwgyy = (ResultDouble)sheary.IIEGMMCIFBEPMNCGNHNLFAIFNGOHMMIDAMIL;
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

            // The tube's welds to the plate (and its stiffeners').
            double weldRatio = CalcUtils.ZeroIfNaN(CalcUtils.SetWelds(result, mCalcHelper.getResultWelding(), primary.DGDAFMOGPNCDIECHALPBMBDNCOMHFGIFFDMH || primary.HEIJBOBDIEIINLELINAHECGCGDELHPAAACLP));

            foreach (double ratio in new double[] {
                primary.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN, primary.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB,
                primary.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED, primary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE,
                primary.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE, primary.PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND,
                primary.HMCBHCOPJKACCHJDEKHHAIOBJEDCNGNFKMJM, primary.EHDBIOEPDGMCLEIBNIAMALHHPEIOPIGIIFFO,
                secondary.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN, secondary.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB,
                secondary.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED, secondary.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE,
                secondary.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE, result.BiaxialBendingConditionProportion, result.BiaxialShearConditionProportion, weldRatio })
                maxRatio = Math.Max(maxRatio, ratio);
        }
    }
}
