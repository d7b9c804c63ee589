using System.Collections;
using System.Collections.ObjectModel;
using BraveRex.Data;
using EC3.Calc.CalcHelper;
using EC3.Data;

namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// Checks the circular tube column base for the issue's forces, or for each of its load
        /// cases and once more for the governing one (EN 1993-1-8, 6.2.5 to 6.2.8): the base
        /// under compression (JBOBFBJ...), the anchor bolts and plate in tension
        /// (ComputeSectionRatio), the column wall in tension (ComputeBucklingRatio), the base
        /// under bending (Calc), the shear and the column section. Returns the result of the
        /// governing case; its ratio is set on the issue.
        /// </summary>
        public override BaseData Calculate(ProjectData data)
        {
            issueData = data.Issue;
            SetCTubeBaseRatio(issueData, 0d);
            this.data = (CTubeBaseData)GetCTubeBaseData(data.Element);
            CodeParametersData code = (CodeParametersData)GetCodeParameters(data.Element);
            Section column = ((Selector<Section>)GetColumnSection(this.data)).Selected;
            Material columnMaterial = ((Selector<Material>)GetColumnMaterial(this.data)).Selected;
            PlateData plate = (PlateData)GetEndPlate(this.data);
            Material plateMaterial = ((Selector<Material>)GetPlateMaterial(this.data)).Selected;
            AnchorBoltData anchors = (AnchorBoltData)GetAnchorBolts(this.data);
            StiffenerCutData stiffeners = (StiffenerCutData)GetWebStiffeners(this.data);
            BoxData foundation = (BoxData)GetFoundPlate(this.data);
            ForcesData issueForces = (ForcesData)GetForces(GetCTubeBaseForces(issueData));

            // The helper works out the column-to-plate welds.
            CalcHelperInputCTubeBase helperInput = new CalcHelperInputCTubeBase();
            helperInput.CodeParameters = new CodeParameters(code);
            helperInput.Profile = new Profile(column, columnMaterial);
            helperInput.Plate = new Plate(plate.Diameter, plate.Diameter, GetPlateThickness(plate), plateMaterial);
            helperInput.Welding = new Welding(GetWeldThickWeb(this.data));
            helperInput.Forces = new Forces(issueForces.Moment, 0d, issueForces.NBarForce, issueForces.VBarForce, 0d);
            helperInput.ColBaseStiffeners = new ColBaseStiffeners(GetIsWebStiffenersPresent(this.data), false, false,
                GetStiffenerCutEs(stiffeners), GetStiffenerThickness(stiffeners), 0d, 0d, GetWeldThickStiffHor(this.data),
                GetWeldThickStiffVer(this.data), GetStiffenerHeight(stiffeners), 0d, 0d, GetCountOrOne());
            CalcHelperCTubeBase helper = new CalcHelperCTubeBase(helperInput);

            CheckState d = new CheckState();
            // Partial factors.
            d.OCCDPLFNCLDODLLEOBBDDPMELNJEAJANDECG = GetEffectiveAreaOfBoltForShear(code);
            d.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE = GetPartialSafetyCoeffM0(code);
            d.DIKPGLCBPLPIDACABBHPKOLKHHOEHOHHNIFH = GetPartialSafetyCoeffM1(code);
            d.BMNBFCKIGICHAMJJJABPJNPALIOPGFJEILAC = GetPartialSafetyCoeffM2(code);
            d.GNHDJGCHAKCMAJCNELJEGOOBGPCMBFLELKDB = GetPartialSafetyCoeffM3(code);

            // Column (mm, mm², mm³, Pa): the tube's diameter, wall and section values.
            d.LFGKODPCBLCHAFBAHGJFBCONPDLCMMPNMHIO = column;
            d.MEONPCPPOBCKPHLCFHAGCBDICGCNODGIDGKG = columnMaterial;
            d.BGFNKBOGOHNDJNNJJEAALBDIGOMILFBECFMG = GetColumnRotated(this.data);
            d.GCGBIBEHBOECOIHMHKMGFDOJNPKEAPINBIJF = ValueToMilli(GetCellValue(GetSectionH(column)));
            d.BJILHNFBLHJBDMFFEGMKNGPGOBIBNADEFFIG = ValueToMilli(GetCellValue(GetSectionB(column)));
            d.DDLLBFMGFBDDPDKBBMMFHANMOICLLAGNNMFJ = ValueToMilli(GetColumnLength(this.data));
            d.MLJJKOELKJBIKDMBAIMHFGBDIGIAGLBANGDJ = ValueToMilli(GetCellValue(GetSectionRA(column)));
            d.CDIKGHHPOGCBLKHMIANMFKOCACDAOHCINIIH = ValueToMilli(GetCellValue(GetSectionES(column)));
            d.ADGPFCHDJNDIMPGOFBKLELMLLCIPCFKPJKLH = ValueToMilli(GetCellValue(GetSectionEA(column)));
            d.FBFGGBJDHJDMILAAKFJPCALGOGOGAMBNKGMI = GetSectionResistance(columnMaterial, column);
            d.NGOACKOOOHOCLPBMAPCEMHLNHDACCBLMMNNF = CalcUtils.GetSectionClass(column, columnMaterial, issueForces.ForcesWebFlange);
            // The web stiffeners (mm, Pa) and what they add to the column's section.
            d.PBAEEENNNHAOJAOPADNCDCPDMBENCNDPJOEG = ((Selector<Material>)GetStiffMaterial(this.data)).Selected;
            d.DGDAFMOGPNCDIECHALPBMBDNCOMHFGIFFDMH = GetIsWebStiffenersPresent(this.data);
            d.EMJILIIJMAKDKHOLDGENNKHBLBFLJGDMIDHI = ValueToMilli(GetStiffenerHeight(stiffeners));
            d.FBMLPHBHCMFMOONIECJKGNNNAMKNDNLCLPBG = ValueToMilli(stiffeners.H1);
            d.FFLIDMOBBMNHMFOEPGJMFMILJCEKJGEGHBEC = ValueToMilli(GetStiffenerCutEs(stiffeners));
            d.DGNMHKHJDOEHGHNPLEPLHBKIMNFDCHDPEONM = ValueToMilli(stiffeners.L1);
            d.BDPLHCFBOPGEPFPILOCNKKFEIICFNHGABGLM = ValueToMilli(GetStiffenerThickness(stiffeners));
            d.AJKCKDMDBJANLCCEMBBDCGJCJNAHGLDPDPII = GetThicknessResistance(d.PBAEEENNNHAOJAOPADNCDCPDMBENCNDPJOEG, GetStiffenerThickness(stiffeners));
            d.SectionIncrease = ComputeSectionIncrease(d);
            d.HLHKMLDBOPCKIABMHGALCFONJHLFIFOKIJPG = ValueToSquareMilli(GetCellValue(GetSectionSX(column)) + d.SectionIncrease.ALGMNKLCAOFDCGPGNLFHFBMKNCENEJDDIBJB);
            d.CFGDAPOLPMAFCMNCLONBOGGOAABCFBLCNHAP = ValueToSquareMilli(GetCellValue(GetSectionAvy(column)) + d.SectionIncrease.OKNELBMAKIFMPLPJNPBOAGCGFJPLDGNDDLGK);
            d.BMACBPAMGFLFKOLMKMFHHGFLENNJAIOENJIJ = ValueToCubicMilli(GetCellValue(GetSectionMSY(column)) + d.SectionIncrease.LGIJNFJJJMNJFCLOFGJGGKOMHKOAKBADFNIJ);

            // Shear key (wedge) under the plate (mm, Pa).
            d.POPHBNCCOONCIKDENFCMMONLPLAECENENGJE = GetIsWedgePresent(this.data);
            d.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF = ((Selector<Section>)GetWedgeSection(this.data)).Selected;
            d.LENAEDEOAMAJNEPFPDHIAMFAJFOJAHNJFHBB = this.data.WedgeMaterial.Selected;
            d.PFJIOJHPLPEKBBLGJDOMJGACGLHJOLOOLLJL = ValueToMilli(GetCellValue(GetSectionH(d.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF)));
            d.ADFBDGJBGDIHHCODNFLHHCJCIKFOIPOGPGII = ValueToMilli(GetCellValue(GetSectionB(d.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF)));
            d.FEMFLAAONDKMDFHKNFEOOHCCNDPLJPMAHPFH = ValueToMilli(GetWedgeLength(this.data));
            d.BMJJIFNFAMNLDFPHIDCDENPEEPEOOHAEFAJP = ValueToMilli(GetCellValue(GetSectionRA(d.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF)));
            d.JCPEPLOFCLJOHFCAFONEJOABCAPLMJIPFOCB = ValueToMilli(GetCellValue(GetSectionES(d.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF)));
            d.BOLGMLBMIDDBJIFLDOOANCEAFCHNODLBBMBB = ValueToMilli(GetCellValue(GetSectionEA(d.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF)));
            d.KPEMDJHNMEOGOBDKJFEMKDHCIOKFJFNHABME = GetSectionMaximum(d.LENAEDEOAMAJNEPFPDHIAMFAJFOJAHNJFHBB, d.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF);

            // Foundation and grout (mm, Pa).
            d.ECKIDKANCOOPDGGCGCJDKEFIEEBLGFBDKDIL = ValueToMilli(foundation.Thickness);
            d.KIFJEMPOPJFPBJFEGILHPOLHHABEEJECOKEE = ValueToMilli(GetBoxWidth(foundation));
            d.JDMEFOGENEAPOPEBHBGJAFHHOENLDFBKFCEB = ValueToMilli(GetBoxHeight(foundation));
            d.LIBNIOLOJPJMMPADCCJAIBAJKAMDIAJPAHOM = ValueToMilli(this.data.Tg);
            d.GDCLNJMAAFPMMKFJBPLBJDAOHKFPFPKFJDPB = GetCharResistFoot(this.data);
            d.CBPHANJBFEFNKMLNILDHLDOEHFJHPMIKKCMC = GetCharResistGrout(this.data);
            d.BKIMAAOLHGJCIPNFNNNHLAKHHKBLDFIFEFBJ = GetGamma(this.data);
            d.PKJFCMMBPKJKJPHHNOPLBKKJFLBGCMPNLAOM = this.data.FrictCoeffGrout;

            // Base plate (mm, Pa).
            d.GKCHDGBEKBAGGOBNIEOADAKLDCLENOOIDGAE = plateMaterial;
            d.PKDKEFMDKODOELCMPDGCJNINJNBFCOFBEJGP = ValueToMilli(GetPlateDiameter(plate));
            d.KHEGOAJGDNHOKPOHDKFIPAPHMOEKNCMELDKH = ValueToMilli(GetEndPlate1(this.data));
            d.KLNBICKPOADDHINIGPHCHKENLIMOODCHCOFM = ValueToMilli(this.data.EndPlate2);
            d.FNMIEFLNDABKMPHNPOFLLCCJNGFLHKMADKGM = ValueToMilli(GetPlateThickness(plate));
            d.AEGBEMGCKAHEDFLFHNCKBAGOKGCAECLCLIMP = GetThicknessResistance(plateMaterial, GetPlateThickness(plate));
            d.FELJLPDKKIAIOKLJDFCAOGLGEKKPDFELALFP = GetThicknessMaximum(plateMaterial, GetPlateThickness(plate));

            // Anchor bolts on a circle (mm, Pa): their number, the distances from the column face
            // to a bolt and from a bolt to the plate edge.
            Data.Bolt bolt = ((Selector<Data.Bolt>)GetBoltDiameter(anchors)).Selected;
            BoltClass boltClass = ((Selector<BoltClass>)GetBoltClass(anchors)).Selected;
            d.OKNEBFAAMMFJPFADAJLEEJPNJHHFIGDPCOAA = anchors;
            d.CFMGFGBMGIAGOANCAJDHBJNKIHGDCIMGKMHK = GetBoltRowsCount(anchors);
            d.BCDJNAMDAJFNGFGNOBJKAOIPMEPDONAJKEAE = anchors.Diameter;
            d.CIIDCKNPBEGKEABICAHDEGDHNMDIAOBLPDCM = GetBoltSectionEff(bolt);
            d.EHCOKCHPFNKGJMFIELHPIDIPABEHFGJGMEMI = GetBoltHoleDiameter(bolt);
            d.OEABCJMIOPGOJLBMBHMJMONIAGOFNBKEJFLD = MegaToValue(GetBoltClassTensRes(boltClass));
            d.KBIGOANAAPMIIHGOEICMLDFCFEKGAOPMBACH = MegaToValue(boltClass.PlastLim);
            d.DKFNDLGJCDLDGACFOFMPHKLCKJBAOHGDHOAE = GetReductCoeffBeta(this.data);
            d.KICIINCOAPLCNMENAKGHGIGPAAADNKPEKMDF = ValueToMilli(GetAnchorBoltHeightEffective(anchors));
            d.DHGHOKIFCLOAKKABLLKICKGJEICDIDENPGKJ = ValueToMilli(GetBoltDistanceUpper(anchors));
            d.DPMMHECLGJBBGANLNGKAIKFBAMPHEBMFDJBI = ValueToMilli(GetBoltDistanceLower(anchors));

            // Welds (mm).
            d.JPMHEPNBIEICNDLLCOPHDPHNAFCLIEIKGMCH = ValueToMilli(GetWeldThickWeb(this.data));
            d.AGGMONEMPIBMONFBOANFEOEDIHDNHNDGJHMC = ValueToMilli(GetWeldThickStiffVer(this.data));
            d.EGPCMLIIGCMLGICHHKMKEAKKAFOGBPPLOLOC = ValueToMilli(GetWeldThickStiffHor(this.data));
            d.LCDBGPOOCKDHKKHNOCHEPEAPAACEHJFBHHGN = ValueToMilli(GetWeldThickWedge(this.data));

            // With no load cases the issue's own forces are checked once (index -1); with cases,
            // one more pass after the last recomputes the governing case, so the result returned
            // holds its values.
            Collection<CTubeBaseForces> cases = ((CTubeBaseLoadCasesList)GetCTubeBaseCases(issueData)).Cases.Items;
            int first = -1;
            int end = GetForcesCount(cases);
            if (end > 0)
            {
                first = 0;
                end++;
            }
            int governingCase = 0;
            CTubeBaseResultData result = null;
            for (int caseIndex = first; caseIndex < end; caseIndex++)
            {
                object forcesCase = caseIndex == -1 ? GetCTubeBaseForces(issueData) : cases[caseIndex < GetForcesCount(cases) ? caseIndex : governingCase];
                object forces = GetForces(forcesCase);
                // As in the other connections' checks, only load cases give the result a name (a lone force set's default name is made from a hidden text).
                d.OCLCHHEOMOEEAGDCEKJHEEDDDPOLHCPIFJFC = caseIndex == -1 ? null : (string)GetForceName(forcesCase);
                d.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK = GetNBarForce(forces);
                d.NNENODHGHMADOIHABKBKMACALMHGDADFPNKA = GetVBarForce(forces);
                d.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP = GetMoment(forces);

                // Each case's resistances and ratios start from zero.
                d.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP = 0d;
                d.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB = 0d;
                d.OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH = 0d;
                d.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN = 0d;
                d.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF = 0d;
                d.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE = 0d;
                d.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED = 0d;
                d.LCCBBLFOADMEPEOKAMELBLHBDEILIMOADGPM = 0d;
                d.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE = 0d;

                // Compression first: the bearing width c it finds is read by the other checks.
                CheckCompression(d);
                ComputeSectionRatio(d);
                ComputeBucklingRatio(d);
                Calc(d);
                CalculateShearResistance(d);

                // The column section: tension, shear and bending resistances and their ratios.
                d.IHKMGBKLJLLGBMJJJHBMEJMIIOJELJNCHPEF = SquareMilliToValue(d.HLHKMLDBOPCKIABMHGALCFONJHLFIFOKIJPG) * ValueToKilo(d.FBFGGBJDHJDMILAAKFJPCALGOGOGAMBNKGMI) / d.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE;
                d.PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(d.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK) / d.IHKMGBKLJLLGBMJJJHBMEJMIIOJELJNCHPEF));
                d.FGCEPFMBMDPKNNPGODLLFAOMOCAEPOEHNELE = SquareMilliToValue(d.CFGDAPOLPMAFCMNCLONBOGGOAABCFBLCNHAP) * ValueToKilo(d.FBFGGBJDHJDMILAAKFJPCALGOGOGAMBNKGMI / Sqrt(3d)) / d.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE;
                d.HMCBHCOPJKACCHJDEKHHAIOBJEDCNGNFKMJM = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(d.NNENODHGHMADOIHABKBKMACALMHGDADFPNKA) / d.FGCEPFMBMDPKNNPGODLLFAOMOCAEPOEHNELE));
                d.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP = d.Bending.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP;
                d.EHDBIOEPDGMCLEIBNIAMALHHPEIOPIGIIFFO = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(d.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP) / d.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP));

                result = new CTubeBaseResultData();
                double ratio = FillResult(d, helper, result);
                // Only a real case can govern; ties keep the earlier case.
                if (caseIndex < GetForcesCount(cases) && GetCTubeBaseRatio(issueData) < ratio)
                {
                    SetCTubeBaseRatio(issueData, ratio);
                    governingCase = caseIndex;
                }
            }
            return result;
        }


        /// <summary>
        /// Writes one case's input, resistances and ratios into the result through its setters
        /// and returns the case's largest ratio.
        /// </summary>
        private double FillResult(CheckState d, CalcHelperCTubeBase helper, CTubeBaseResultData result)
        {
            // Geometry and materials.
            SetIsWedge(result, d.POPHBNCCOONCIKDENFCMMONLPLAECENENGJE);
            SetIsStiffWeb(result, d.DGDAFMOGPNCDIECHALPBMBDNCOMHFGIFFDMH);
            SetBeam(result, new ProfileResultData(d.LFGKODPCBLCHAFBAHGJFBCONPDLCMMPNMHIO, d.MEONPCPPOBCKPHLCFHAGCBDICGCNODGIDGKG, ForcesApply.Web));
            SetSectionClass(result, ToResultDouble(d.NGOACKOOOHOCLPBMAPCEMHLNHDACCBLMMNNF));
            if (d.POPHBNCCOONCIKDENFCMMONLPLAECENENGJE)
                SetWedge(result, new ProfileResultData(d.JNCDLMHEBJOMCKKKAAFMLNMNKBANBKBKHLMF, d.LENAEDEOAMAJNEPFPDHIAMFAJFOJAHNJFHBB, ForcesApply.Web));
            SetPlate(result, new PlateResultData((PlateData)GetEndPlate(data), d.GKCHDGBEKBAGGOBNIEOADAKLDCLENOOIDGAE));
            SetEp1(result, ToResultDouble(d.KHEGOAJGDNHOKPOHDKFIPAPHMOEKNCMELDKH));
            SetStiffMat(result, GetMaterialName(d.PBAEEENNNHAOJAOPADNCDCPDMBENCNDPJOEG));
            SetStiffH(result, ToResultDouble(d.EMJILIIJMAKDKHOLDGENNKHBLBFLJGDMIDHI));
            SetStiffH1(result, ToResultDouble(d.FBMLPHBHCMFMOONIECJKGNNNAMKNDNLCLPBG));
            SetStiffL1(result, ToResultDouble(d.DGNMHKHJDOEHGHNPLEPLHBKIMNFDCHDPEONM));
            SetStiffES(result, ToResultDouble(d.FFLIDMOBBMNHMFOEPGJMFMILJCEKJGEGHBEC));
            SetStiffWebThick(result, ToResultDouble(d.BDPLHCFBOPGEPFPILOCNKKFEIICFNHGABGLM));
            SetAnchBoltNum(result, d.CFMGFGBMGIAGOANCAJDHBJNKIHGDCIMGKMHK);
            // The anchors stand evenly on their circle (the bending and shear steps take half
            // their angle, 180/n degrees): the angle between two of them.
            SetAngelAnchBolt(result, ToResultDouble(360d / d.CFMGFGBMGIAGOANCAJDHBJNKIHGDCIMGKMHK));
            SetBolt(result, new AncBoltResultData(d.OKNEBFAAMMFJPFADAJLEEJPNJHHFIGDPCOAA));
            SetBoltMat(GetBolt(result), GetBoltClassName(((Selector<BoltClass>)GetBoltClass(d.OKNEBFAAMMFJPFADAJLEEJPNJHHFIGDPCOAA)).Selected));
            SetReductCoeffBeta(result, ToResultDouble(d.DKFNDLGJCDLDGACFOFMPHKLCKJBAOHGDHOAE));
            result.A = (ResultDouble)d.JPMHEPNBIEICNDLLCOPHDPHNAFCLIEIKGMCH;
            SetAsv(result, ToResultDouble(d.AGGMONEMPIBMONFBOANFEOEDIHDNHNDGJHMC));
            SetAsh(result, ToResultDouble(d.EGPCMLIIGCMLGICHHKMKEAKKAFOGBPPLOLOC));
            SetAwd(result, ToResultDouble(d.LCDBGPOOCKDHKKHNOCHEPEAPAACEHJFBHHGN));
            SetFundHf(result, ToResultDouble(d.ECKIDKANCOOPDGGCGCJDKEFIEEBLGFBDKDIL));
            SetFundWf(result, ToResultDouble(d.KIFJEMPOPJFPBJFEGILHPOLHHABEEJECOKEE));
            SetFundLf(result, ToResultDouble(d.JDMEFOGENEAPOPEBHBGJAFHHOENLDFBKFCEB));
            SetFundTg(result, ToResultDouble(d.LIBNIOLOJPJMMPADCCJAIBAJKAMDIAJPAHOM));
            result.FundResFoot = (ResultDouble)ValueToMega(d.GDCLNJMAAFPMMKFJBPLBJDAOHKFPFPKFJDPB);
            SetFundResGrout(result, ToResultDouble(ValueToMega(d.CBPHANJBFEFNKMLNILDHLDOEHFJHPMIKKCMC)));
            SetFundYc(result, ToResultDouble(d.BKIMAAOLHGJCIPNFNNNHLAKHHKBLDFIFEFBJ));
            SetFundCoeffGrout(result, ToResultDouble(d.PKJFCMMBPKJKJPHHNOPLBKKJFLBGCMPNLAOM));
            SetYm0(result, ToResultDouble(d.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE));
            SetYm1(result, ToResultDouble(d.DIKPGLCBPLPIDACABBHPKOLKHHOEHOHHNIFH));
            SetYm2(result, ToResultDouble(d.BMNBFCKIGICHAMJJJABPJNPALIOPGFJEILAC));
            SetYm3(result, ToResultDouble(d.GNHDJGCHAKCMAJCNELJEGOOBGPCMBFLELKDB));

            // Forces (kN, kNm).
            SetForceName(result, d.OCLCHHEOMOEEAGDCEKJHEEDDDPOLHCPIFJFC);
            SetN(result, ToResultDouble(ValueToKilo(d.NOFAFJBJKHPPNOEDGLEOGBGJGLKPEEFLCHCK)));
            SetM(result, ToResultDouble(ValueToKilo(d.LEIGKCCHGNHFFPFIDDEAKGKKBJLCCBPCHEHP)));
            SetV(result, ToResultDouble(ValueToKilo(d.NNENODHGHMADOIHABKBKMACALMHGDADFPNKA)));

            // Tension: the T-stub of the ring plate in its three modes and the anchor bolts.
            SetFtRd(result, ToResultDouble(d.Mode2.CGBCNLEABCMDMNDJNALIILLGAIDAADPMIDBH));
            SetFtRdp(result, ToResultDouble(d.Mode3.GLFMONFOOBJDFFIGKIGEBEHNBFONJHGMFGDD));
            SetF1TRd(result, ToResultDouble(d.Mode1.TensionResistance));
            SetF2TRd(result, ToResultDouble(d.Mode2.TensionResistance));
            SetF3TRd(result, ToResultDouble(d.Mode3.TensionResistance));
            SetF12TRd(result, ToResultDouble(d.TStub.TensionResistance));
            SetF3(result, ToResultDouble(d.Mode1.GDLGBNLBDMOPEEJODCJKALFJBGADNIGGENKK));
            SetK1(result, ToResultDouble(d.Mode1.AELLBCKPDNEBLPBCFNJIHCPHEFGHLFJCKJPF));
            SetK3(result, ToResultDouble(d.Mode1.CFBPLMCOJAOIIKGEJOPAPPOJPOFNIGFBMLJD));
            SetR1(result, ToResultDouble(d.Mode1.DAHHFOOJIPMCGNDEKMJJKLKGNOMMCIBPCKEI));
            SetR2(result, ToResultDouble(d.Mode2.CICIDDBKLODKPOIIDGLNOBGGGLAEHLPNHJBN));
            SetR3(result, ToResultDouble(d.Mode1.MDBJCKLLMLLDFJPHDKJNBIPCNCAOHOJLBLHL));
            SetEeff(result, ToResultDouble(d.Mode2.CIFJIHENOPOAMBLLKEOJMFPBHOPLPNHLOGDH));
            SetBpRd(result, ToResultDouble(d.Mode3.EHDHINPGGIACHLBLLKOMJELDGFFOPMIPEPBO));
            // The plate's plastic resistance over its anchor rows: the lesser of its two yield
            // modes (the stiffened ring's when it governs); NjRd is the lesser of it and mode 3.
            SetSumFtpln(result, ToResultDouble(Min(d.Mode1.TensionResistance, d.Mode2.TensionResistance)));
            SetNjRd(result, ToResultDouble(d.CAKLGEGKJPLIFEPIPCFOBPKKEIBKECAKFINP));
            SetTensionConditionProportion(result, ToResultDouble(d.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB));
            // The column wall in tension.
            SetIsFtwcRd(result, true);
            SetFtwcRd(result, ToResultDouble(d.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.CMKINEDMBDGALPBCEEMEJGEGPBBHKPIOGCJJ));
            SetBeff(result, ToResultDouble(d.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.MCGOBPEJALMCCDOABICAHACMGAGGOGHPFOGP));
            SetOmega(result, ToResultDouble(d.LJHNFCDIMDFLHNNHGOBBFDIHHBLMNANAJFNC.KICJJBLOEFIDAGOMCJJAHMMNBHHHLPEPLOAL));
            SetTensionConditionColumnWebProportion(result, ToResultDouble(d.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED));

            // Compression: the bearing width c, the joint coefficient, the bearing strengths and
            // the effective ring.
            SetC(result, ToResultDouble(d.Compression.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED));
            SetBj(result, ToResultDouble(d.Compression.HJEALAPNDEEBANFGBJIPJFHLGEOECEPIHJFI));
            SetFy(result, ToResultDouble(d.Compression.PGMPKEJIPCBAGCNACCFBFKGHJCBONGHLEKEI));
            SetFj(result, ToResultDouble(d.Compression.BGGBHNELGGLIHFEFPEGIFLDHLEBNKPJFGKBO));
            SetFjd(result, ToResultDouble(d.Compression.FHCNEENHGFNCJOBEFGJIKDIPCGAMFIJNHOCK));
            result.fcd = (ResultDouble)d.Compression.HCCFOJGIDJOLEPEDDDKDGCFCMIOGDGENAJNJ;
            // The bearing resistance FRdu (MN, in kN as the bending step gives its own).
            result.Frdu = (ResultDouble)KiloToValue(d.Compression.CPDAFMGEMEDMGKBDJHCGDOOALFOKCDOKHGON);
            SetAcn(result, ToResultDouble(d.Compression.DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML));
            SetDeffmin(result, ToResultDouble(d.Compression.JINELMOLFGEEHPDIDNCAOBNGKDGNONEKPOPJ));
            SetDp1eff(result, ToResultDouble(d.Compression.NJOONIALEJDIIDINODDPPKJLIAEEABMCOINF));
            // The ring's outer diameter d + 2c before the plate's diameter limits it to dp1eff.
            result.deffmax = (ResultDouble)(d.Compression.NIHHBPGOCLKEAECMMCDLFFHNOAMKACDGICPO + 2d * d.Compression.GECIMMPHEOGLFIPACKBKFNLMIDNGMGLGHGED);
            SetNcRd(result, ToResultDouble(d.OMEPPMNFDJKGNKDLIHAEGNKCPJOFOKBOLKJH));
            SetCompressionConditionProportion(result, ToResultDouble(d.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN));

            // Bending: the T-stubs on the tension side, the compressed parts, the lever arm and
            // the joint's moment resistance.
            SetFTlRd(result, ToResultDouble(d.Bending.IPPIFNNCDILIFDPAOBCLKANDDMCKKMKMNDCP));
            SetFTrRd(result, ToResultDouble(d.Bending.KFMOFNEKHIKJMHCIBJNNIHKKHFAIBEEBPELF));
            SetFClRd(result, ToResultDouble(d.Bending.HOGIEIBLNDADHIMLHFMDELHEKFLPHGGDHPNF));
            SetFCrRd(result, ToResultDouble(d.Bending.CGBGNOOLEMBLCJEMJILGLKKBPGNBDHPPFIEP));
            SetFCfcRd(result, ToResultDouble(d.Bending.LNHBBOEJEELCHAKIKHCHAAFIAHHPEFJFGEFC));
            SetMcRd(result, ToResultDouble(d.Bending.FBGAPPAIOGIFMIOHFHDPBMCBCDADOALIMPFP));
            SetMRd1(result, ToResultDouble(d.Bending.ALHFCHPGMAMIKCKMGJNEMFGDHFDFLMPJNJMP));
            SetMRd2(result, ToResultDouble(d.Bending.NGCFAFIGFNKKFMAMPIJLHNHGAHCGDFJMIKJK));
            SetZ(result, ToResultDouble(d.Bending.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM));
            SetE(result, ToResultDouble(d.Bending.KDJGCJHHKEGLKCNJBPCFFEOFCHLKJINGNAOJ));
            SetZc(result, ToResultDouble(d.Bending.BKLGEPKDBEGKNHIEAAPEILCOFINGNGPCCJMH));
            // The compressed half ring: its radii, first moment of area (mm, mm³), area and
            // bearing resistance.
            SetCapitalR(result, ToResultDouble(d.Bending.JOHGMDKLHAGPFHJGOOHKMHCOFHGPLKBLNCHF));
            SetSmallR(result, ToResultDouble(d.Bending.ONDOFKGFKAMMIAIFCHAOAAEFJOFOAEEODEHD));
            SetSx(result, ToResultDouble(d.Bending.HKDPNHCAMCLEGOHFNLNAIGIBNHHKCNBHNHOL));
            SetAcnb(result, ToResultDouble(d.Bending.DJLPPOANFEOMIHPAFIHNPJEGJFIFAHIMILML));
            SetFrdub(result, ToResultDouble(d.Bending.EEMEHOCNOHLKIAMIHJBDJAGHNMIJPGAIHONI));
            // The joint's moment resistance, the smaller of the tension and compression sides'.
            result.MRd = (ResultDouble)d.Bending.MMEBPPHCDELFDDCHLFIMLFJPLLMLFIKBPOHF;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(result, (byte)d.Bending.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI);
            SetBendingConditionProportion(result, ToResultDouble(d.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE));

            // Shear: friction, the anchor bolts in shear and bearing, the shear key's concrete
            // bearing, welds and resistance, and the joint's resistance.
            SetFvjRd1(result, ToResultDouble(d.Shear.PHLLHNCDBIMPGLDEBJECPIFFPCMPNDIIOFNA));
            SetFvjRd(result, ToResultDouble(d.Shear.PHLLHNCDBIMPGLDEBJECPIFFPCMPNDIIOFNA));
            SetFvRd(result, ToResultDouble(d.Shear.MJCHFGPJHGKNIPJDCPJCJIOMJJHFKKGMMKOF));
            SetFbRd(result, ToResultDouble(d.Shear.FMJOLPGOFJEDLBMGALAKPCPKGDKJAOIEMAMM));
            SetFfRd(result, ToResultDouble(d.Shear.GPIKFHHHMJBAGBHOABFCEDEPNOBHHKFGGBMK));
            SetFvRd1wgy(result, ToResultDouble(d.Shear.MDDAABFPHDAANCNFMEEHMLHAOGDFPLFAMMIK));
            result.FvRd2wgy = (ResultDouble)d.Shear.KHEPKNKFFCLDCPMPLCIDPJKCEBOGLPNOFDIP;
            SetFvRdwgy(result, ToResultDouble(d.Shear.IIEGMMCIFBEPMNCGNHNLFAIFNGOHMMIDAMIL));
            SetVjRd(result, ToResultDouble(d.LCCBBLFOADMEPEOKAMELBLHBDEILIMOADGPM));
            SetShearConditionProportion(result, ToResultDouble(d.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE));

            // Welds of the column to the plate, as the helper works them out. The helper gives
            // their utilisations in percent; the result holds ratios, as the note reads them (it
            // shows them times 100 and checks them against 1).
            object welds = GetResultWelding(helper);
            if (welds != null)
            {
                SetWAw(result, ToResultDouble(ValueToSquareCenti(GetWeldAw(welds))));
                SetWAwy(result, ToResultDouble(ValueToSquareCenti(GetWeldAwz(welds))));
                SetWIwy(result, ToResultDouble(GetWeldIy(welds)));
                SetWTpar(result, ToResultDouble(ValueToMega(((ResultWelding)welds).Tparz)));
                SetWTperp(result, ToResultDouble(ValueToMega(GetWeldTperpz(welds))));
                ((CTubeBaseResultData)result).WeldsConditionProportion1 = (ResultDouble)(GetWeldProp1z(welds) / 100d);
                SetWeldsConditionProportion2(result, ToResultDouble(GetWeldProp2z(welds) / 100d));
                SetWVarSqrt(result, ToResultDouble(ValueToMega(GetWeldSqz(welds))));
                SetWFuBwYm2(result, ToResultDouble(ValueToMega(GetWeldFuBwYm(welds))));
                SetWFuYm2(result, ToResultDouble(ValueToMega(GetWeldFu09Ym(welds))));
                ((CTubeBaseResultData)result).Bw = (ResultDouble)GetWeldBw(welds);
            }

            // The column section.
            SetNtRd(result, ToResultDouble(d.IHKMGBKLJLLGBMJJJHBMEJMIIOJELJNCHPEF));
            SetNNtRdProportion(result, ToResultDouble(d.PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND));
            SetNcRdAdd(result, ToResultDouble(d.IHKMGBKLJLLGBMJJJHBMEJMIIOJELJNCHPEF));
            SetNNcRdProportion(result, ToResultDouble(d.PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND));
            SetMMcRdProportion(result, ToResultDouble(d.EHDBIOEPDGMCLEIBNIAMALHHPEIOPIGIIFFO));
            SetVcRd(result, ToResultDouble(d.FGCEPFMBMDPKNNPGODLLFAOMOCAEPOEHNELE));
            SetVVcRdProportion(result, ToResultDouble(d.HMCBHCOPJKACCHJDEKHHAIOBJEDCNGNFKMJM));
            SetColWarning(result, new ArrayList());

            // The case's governing ratio.
            double ratio = 0d;
            foreach (double value in new double[] {
                d.DNMJMKMMIJDPAPIJOHPDBMPDJHEDDBGBFKPN, d.AABGCDPGFHAMPHHLGDFNEFHONPPJKDHPDFFB,
                d.BKFHNJMLFALHGIEGJFFOLKLAPEBGHHGJMLED, d.CGHAHBIJMLJBAJPCADDGPJIHGDALMHLEAAHE,
                d.BHKEMKBADANEDGIDBKKPKFHMODKHKMBGOLBE, d.PBGACBJKHEHICDKAMHCIKLGEFHAAHFPDEKND,
                d.HMCBHCOPJKACCHJDEKHHAIOBJEDCNGNFKMJM, d.EHDBIOEPDGMCLEIBNIAMALHHPEIOPIGIIFFO })
                ratio = Max(ratio, value);
            if (welds != null)
                ratio = Max(ratio, Max(ToDouble(GetWeldsConditionProportion1(result)), ToDouble(GetWeldsConditionProportion2(result))));
            return ratio;
        }
    }
}
