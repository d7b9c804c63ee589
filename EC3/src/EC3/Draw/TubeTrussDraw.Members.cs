using static EC3.Shape.TubeTrussAccessors;
namespace EC3.Draw
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using EC3.Data;
    using EC3.Draw;
    using Profile = BraveRex.OldControls.Profile;
    using Forces = BraveRex.OldControls.Forces;

    // The steps of the node drawing that its views call and no piece holds: the layout, the
    // members and plates, and the force view.
    internal partial class TubeTrussDraw
    {
        /// <summary>
        /// Works out the sizes and positions the views draw with: the chord along the middle of
        /// the canvases, the diagonals at their angles above it, the plates, the section beside
        /// the chord, and the scales of the texts and lines.
        /// </summary>
        private void KNIFOAKMFKOEMCHPFALNJPKMMEHDKCPMNLHM()
        {
            TubeTrussData data = FBMCPCLOKABHMKHNKCMDGBBDCMGCFGNINPLK;
            double k = DFONLNDEPJAPKHFOOFJPAFBOIBFILOOADIJL;
            DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN = data.Chord.Height * k;
            BOPLNDAAMJKNAEDMGGCKCFCJKPBBNFGOOPDF = data.Chord.Width * k;
            FDNHEFLMCJJLIJNHOGFCIDGDIIMGLIKJHFGO = data.Diag1.Height * k;
            DPKMMLDDGCDHJPHBMCMIMBLLMNKEIEIICGDL = data.Diag2.Height * k;
            APPFDACJCMMEAFHKFKMMMBHODPCFPLLEBHAI = data.Diag3.Height * k;
            AGIAAPFFJKLPJHPOEOAFPCGHCNMJOMJGMMPB = mzi(data.Q1 * MJJGGODHJOACBDKOHBGFMAOFDPIMALNLPKEP);
            IAABDDJGKNNGGIOFDCFBJIKDEBKJGNNPFGLB = mzh(data.Q1 * MJJGGODHJOACBDKOHBGFMAOFDPIMALNLPKEP);
            FKAOBCEHEBNCMFGOLNPHOJKLHBHFBCLPHGLD = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(data.Q1 * MJJGGODHJOACBDKOHBGFMAOFDPIMALNLPKEP);
            AOIGOHGAGHCGNEALOBHIDMINCKONHOGJJPKE = mzi(data.Q2 * MJJGGODHJOACBDKOHBGFMAOFDPIMALNLPKEP);
            AGFCILCEEJDALLHOPPIKOEIFPAOHGAJOAFOE = mzh(data.Q2 * MJJGGODHJOACBDKOHBGFMAOFDPIMALNLPKEP);
            KLPFINNEMGHKLKOFMOMEJBHDEIBBOJLKCFOG = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(data.Q2 * MJJGGODHJOACBDKOHBGFMAOFDPIMALNLPKEP);
            KJLHEHIIGPNMKDFNJONFPHNFBOPHPLKEMKJD = 2 * DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN + FDNHEFLMCJJLIJNHOGFCIDGDIIMGLIKJHFGO;
            JJPEBAOCEAJFEMNCPNBHCCPMALOCHLNNJJMG = 2 * DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN + DPKMMLDDGCDHJPHBMCMIMBLLMNKEIEIICGDL;
            IPJDPEPKMEFDDFNNFMABFLHPJEOIEKOLKIPF = 2 * DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN;
            BHDIPBAAIMBIJIGDOIAODJNFMNFIEIAFMCGE = data.e0 * k;
            BHGPNEALKHILKCPFFDFMJLBGFEBCPPJJJLLK = data.g1 * k;
            BDHFHOAPLHBJBFODIFOPKENMJNBOAIPNLCIP = data.g * k;
            NEKMKMEOAMKBJGDAJAOPDNOEFFOABINDMIOP = data.g2 * k;
            HNBPJLHBJNPLDKPINKKDFMDLJMPNEPEINLIN = data.IsHorizontalPlateExist ? data.HorizontalPlate.Thickness * k : 0;
            JDPOBKDFMJNIONHCGADEPHCNNAFEBBEEBNJK = data.HorizontalPlate.Height * k;
            KJABBDJJMLPLALDKBMPJMGBOLCFEDHIKLOBK = data.HorizontalPlate.Width * k;
            APLPIHBFJMHMJONDNFCACAJHAKPJFMADKHKN = data.IsVerticalPlateExist ? data.VerticalPlate.Thickness * k : 0;
            AJGCAIALOEBBPJCDMLNPPAOPBENADJHNGBLK = data.VerticalPlate.Height * k;
            LPPOMJBAJKCDAHPLNCCDELLEILPLFOJKMCDK = data.VerticalPlate.Width * k;
            PKBIKLGKAJHGDGJEJLEDKKMLPEPGIBKKMDDL = 0;
            HHPICPPKNABPOBKMPEJJMFJGMAJGDBCHLPBL = 0;

            GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA = Max(Max(KJLHEHIIGPNMKDFNJONFPHNFBOPHPLKEMKJD * AGIAAPFFJKLPJHPOEOAFPCGHCNMJOMJGMMPB, JJPEBAOCEAJFEMNCPNBHCCPMALOCHLNNJJMG * AOIGOHGAGHCGNEALOBHIDMINCKONHOGJJPKE), Max(JDPOBKDFMJNIONHCGADEPHCNNAFEBBEEBNJK, AJGCAIALOEBBPJCDMLNPPAOPBENADJHNGBLK) / 2) + 100;
            double rise = Max(Max(KJLHEHIIGPNMKDFNJONFPHNFBOPHPLKEMKJD * IAABDDJGKNNGGIOFDCFBJIKDEBKJGNNPFGLB, JJPEBAOCEAJFEMNCPNBHCCPMALOCHLNNJJMG * AGFCILCEEJDALLHOPPIKOEIFPAOHGAJOAFOE), IPJDPEPKMEFDDFNNFMABFLHPJEOIEKOLKIPF);
            double width = 2 * GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA + LDKJPDLGIEMFNGJHEIEDNICBNELHPIANLONI + 2 * APLPIHBFJMHMJONDNFCACAJHAKPJFMADKHKN + Max(BOPLNDAAMJKNAEDMGGCKCFCJKPBBNFGOOPDF, KJABBDJJMLPLALDKBMPJMGBOLCFEDHIKLOBK) + 200;
            double height = 2 * (rise + DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN + HNBPJLHBJNPLDKPINKKDFMDLJMPNEPEINLIN) + 200;
            foreach (Canvas canvas in new[] { GADPAHPFEOPEGBMNPHGKBJCFNGOKDGJONODE, KGJEMDGFKGHIGEIIELMDEHEDFMFFHONPJIPG, NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE })
            {
                SetWidth(canvas, width);
                SetHeight(canvas, height);
            }
            HALJMEHEFEGCBPACGFNFAJEAIJINIBKDNNFE = new Point(GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA + 100, height / 2);
            OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB = Max(Round(width / PGDPLGBEPAHJFEHKGJGGNFONFONDHPOCDFKM, 2), Round(height / GCJKPPIKJEACJJGHFFNPPDHHAOKJLIENFDLN, 2));
            LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;
        }

        /// <summary>
        /// Draws the chord along the node, the diagonals from its upper face at their angles
        /// (shifted by the eccentricity e0), the plates on it and, beside it, the chord's section
        /// with its plates.
        /// </summary>
        private void CPLABEIKLDFDFOBMMPNGFDPPKFOPDENFNFLI(Canvas canvas, bool sensitive)
        {
            TubeTrussData data = FBMCPCLOKABHMKHNKCMDGBBDCMGCFGNINPLK;
            Point node = HALJMEHEFEGCBPACGFNFAJEAIJINIBKDNNFE;
            double top = node.Y - 0.5 * DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN;
            DNMMMLEBDDNCCIPOPGPPDMCDIAJPHNCFENPA = DrawMember(canvas, data.ChordSection, data.Chord, new Point(node.X - GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA, node.Y), 0, 2 * GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA, Profile.ViewType.Side, sensitive);
            CEFKGMDGFHLJPOCLDOEMIIJABLJPDDHBFOGH = !GetIsDiag1Exist(data) ? null : DrawMember(canvas, data.Diag1Section, data.Diag1, new Point(node.X - (BHDIPBAAIMBIJIGDOIAODJNFMNFIEIAFMCGE + 0.5 * DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN) / FKAOBCEHEBNCMFGOLNPHOJKLHBHFBCLPHGLD, top), data.Q1 - 180, KJLHEHIIGPNMKDFNJONFPHNFBOPHPLKEMKJD, Profile.ViewType.Side, sensitive);
            LEFNOGALCOECPBBEKENOIEAMMMAOIOILLNFF = !GetIsDiag2Exist(data) ? null : DrawMember(canvas, data.Diag2Section, data.Diag2, new Point(node.X + (BHDIPBAAIMBIJIGDOIAODJNFMNFIEIAFMCGE + 0.5 * DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN) / KLPFINNEMGHKLKOFMOMEJBHDEIBBOJLKCFOG, top), -data.Q2, JJPEBAOCEAJFEMNCPNBHCCPMALOCHLNNJJMG, Profile.ViewType.Side, sensitive);
            DNBMNDGEOKGODNEOBFIALPHDBIOKCEBLHCOE = !GetIsDiag3Exist(data) ? null : DrawMember(canvas, data.Diag3Section, data.Diag3, new Point(node.X, top), -90, IPJDPEPKMEFDDFNNFMABFLHPJEOIEKOLKIPF, Profile.ViewType.Side, sensitive);

            double section = node.X + GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA + LDKJPDLGIEMFNGJHEIEDNICBNELHPIANLONI + APLPIHBFJMHMJONDNFCACAJHAKPJFMADKHKN + 0.5 * Max(BOPLNDAAMJKNAEDMGGCKCFCJKPBBNFGOOPDF, KJABBDJJMLPLALDKBMPJMGBOLCFEDHIKLOBK);
            DHHIIIEKMILKKGGOPPJLFDCFLDKBMJPEDHIL = DrawMember(canvas, data.ChordSection, data.Chord, new Point(section, node.Y), 0, 0, Profile.ViewType.Section, sensitive);
            if (data.IsHorizontalPlateExist)
            {
                JBDLCNHBODCNBEJAPIEJOIONHBBJADOLJEAC = DrawNodePlate(canvas, new Point(node.X + PKBIKLGKAJHGDGJEJLEDKKMLPEPGIBKKMDDL, top - 0.5 * HNBPJLHBJNPLDKPINKKDFMDLJMPNEPEINLIN), HNBPJLHBJNPLDKPINKKDFMDLJMPNEPEINLIN, JDPOBKDFMJNIONHCGADEPHCNNAFEBBEEBNJK, sensitive);
                MDILAMKENFJKPKIHAFLMAAKDMDGBMCIGAJON = DrawNodePlate(canvas, new Point(section, top - 0.5 * HNBPJLHBJNPLDKPINKKDFMDLJMPNEPEINLIN), HNBPJLHBJNPLDKPINKKDFMDLJMPNEPEINLIN, KJABBDJJMLPLALDKBMPJMGBOLCFEDHIKLOBK, sensitive);
            }
            if (data.IsVerticalPlateExist)
            {
                LLNKCKAPNKLCCABJDHCBFDFJKIEIHHCMGBID = DrawNodePlate(canvas, new Point(node.X + HHPICPPKNABPOBKMPEJJMFJGMAJGDBCHLPBL, node.Y), LPPOMJBAJKCDAHPLNCCDELLEILPLFOJKMCDK, AJGCAIALOEBBPJCDMLNPPAOPBENADJHNGBLK, sensitive);
                DKACGMCDBFPKHIHJMNKGACKBCLOCHJLDPMGM = DrawNodePlate(canvas, new Point(section + 0.5 * Max(BOPLNDAAMJKNAEDMGGCKCFCJKPBBNFGOOPDF, KJABBDJJMLPLALDKBMPJMGBOLCFEDHIKLOBK) + 0.5 * APLPIHBFJMHMJONDNFCACAJHAKPJFMADKHKN, node.Y), LPPOMJBAJKCDAHPLNCCDELLEILPLFOJKMCDK, APLPIHBFJMHMJONDNFCACAJHAKPJFMADKHKN, sensitive);
            }
        }

        private Profile DrawMember(Canvas canvas, BraveRex.Data.ProfileSelector selector, ProfileData member, Point start, double angle, double length, Profile.ViewType view, bool sensitive)
        {
            if (selector.Selected == null)
            {
                return null;
            }
            double k = DFONLNDEPJAPKHFOOFJPAFBOIBFILOOADIJL;
            Profile profile = new Profile(start, selector.Selected.Type, member.Height * k, member.Width * k, member.WebThickness * k, member.FlangeThickness * k);
            SetProfileView(profile, view);
            SetProfileSideDirection(profile, Profile.Direction.Right);
            SetProfileLength(profile, length);
            SetProfileRotationAngle(profile, angle);
            SetProfileIsSensitive(profile, sensitive);
            SetProfileStrokeThickness(profile, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            DrawProfile(profile, canvas);
            return profile;
        }

        private Plate DrawNodePlate(Canvas canvas, Point center, double height, double width, bool sensitive)
        {
            Plate plate = new Plate(center, height, width, height, Plate.PlateType.Rectangle);
            SetPlateView(plate, Plate.ViewType.Front);
            SetPlateIsSensitive(plate, sensitive);
            SetPlateFillColor(plate, GetLightGrayBrush());
            plate.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            DrawPlate(plate, canvas);
            return plate;
        }

        /// <summary>
        /// The force view: the members with the axial force and moment of each end, the chord's
        /// on both sides and each diagonal's, tied to the fields of the forces page.
        /// </summary>
        private void FLNIAPIJJIICCOMPIELAPBJNPHGHBFMLLAOG()
        {
            TubeTrussData data = FBMCPCLOKABHMKHNKCMDGBBDCMGCFGNINPLK;
            Canvas canvas = NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE;
            Point node = HALJMEHEFEGCBPACGFNFAJEAIJINIBKDNNFE;
            ClearChildren(GetChildren(canvas));
            CPLABEIKLDFDFOBMMPNGFDPPKFOPDENFNFLI(canvas, false);
            DrawMemberForces(canvas, new Point(node.X - GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA, node.Y), Forces.Direction.Left, GetTubeN01Text(), GetTubeM01Text(), EC3.App.TubeTrussForcesPage.txtN01, EC3.App.TubeTrussForcesPage.txtM01);
            DrawMemberForces(canvas, new Point(node.X + GMHJLLILNBCJCDHCPGMEMOCHLIJAJHOPPNCA, node.Y), Forces.Direction.Right, GetTubeN02Text(), GetTubeM02Text(), EC3.App.TubeTrussForcesPage.txtN02, EC3.App.TubeTrussForcesPage.txtM02);
            if (GetIsDiag1Exist(data))
                DrawMemberForces(canvas, new Point(node.X - KJLHEHIIGPNMKDFNJONFPHNFBOPHPLKEMKJD * AGIAAPFFJKLPJHPOEOAFPCGHCNMJOMJGMMPB, node.Y - KJLHEHIIGPNMKDFNJONFPHNFBOPHPLKEMKJD * IAABDDJGKNNGGIOFDCFBJIKDEBKJGNNPFGLB), Forces.Direction.Up, GetTubeN1Text(), GetTubeM1Text(), EC3.App.TubeTrussForcesPage.txtN1, EC3.App.TubeTrussForcesPage.txtM1);
            if (GetIsDiag2Exist(data))
                DrawMemberForces(canvas, new Point(node.X + JJPEBAOCEAJFEMNCPNBHCCPMALOCHLNNJJMG * AOIGOHGAGHCGNEALOBHIDMINCKONHOGJJPKE, node.Y - JJPEBAOCEAJFEMNCPNBHCCPMALOCHLNNJJMG * AGFCILCEEJDALLHOPPIKOEIFPAOHGAJOAFOE), Forces.Direction.Up, GetTubeN2Text(), GetTubeM2Text(), EC3.App.TubeTrussForcesPage.txtN2, EC3.App.TubeTrussForcesPage.txtM2);
            if (GetIsDiag3Exist(data))
                DrawMemberForces(canvas, new Point(node.X, node.Y - 0.5 * DGALENJBGDMMCEIFJHEJDALEKPEKKGCAEEFN - IPJDPEPKMEFDDFNNFMABFLHPJEOIEKOLKIPF), Forces.Direction.Up, GetTubeN3Text(), GetTubeM3Text(), EC3.App.TubeTrussForcesPage.txtN3, EC3.App.TubeTrussForcesPage.txtM3);
        }

        private void DrawMemberForces(Canvas canvas, Point end, Forces.Direction direction, object axialText, object momentText, Control axial, Control moment)
        {
            AJHGLPIJKMOFGAGAABOAPILKDBAKHKJHOGHF = new Forces(end, direction, Forces.FType.LineForce, (string)axialText);
            SetForcesTextBoxControl(AJHGLPIJKMOFGAGAABOAPILKDBAKHKJHOGHF, axial);
            DrawForces(AJHGLPIJKMOFGAGAABOAPILKDBAKHKJHOGHF, canvas);
            Forces bending = new Forces(new Point(end.X, end.Y - 30), direction, Forces.FType.Moment, (string)momentText);
            SetForcesTextBoxControl(bending, moment);
            DrawForces(bending, canvas);
        }
    }
}
