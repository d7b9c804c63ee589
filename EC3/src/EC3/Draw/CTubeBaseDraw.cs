using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using D = BraveRex.Data;
using EC3.Data;
using static EC3.App;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;
using Forces = BraveRex.OldControls.Forces;
namespace EC3.Draw
{
    internal partial class CTubeBaseDraw : ColumnBaseDrawBase
    {
        public CTubeBaseDraw(System.Windows.Controls.Canvas geometry, System.Windows.Controls.Canvas stiffeners, System.Windows.Controls.Canvas connectors, System.Windows.Controls.Canvas foundation, System.Windows.Controls.Canvas forces)
            : base(geometry, stiffeners, connectors, foundation, forces)
        {
        }

        /// <summary>
        /// Scale factor of the design data (metres) to the drawing units.
        /// </summary>
        protected const double JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN = 1000.0;

            protected CTubeBaseData BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA;

            protected Point DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI;
            protected Point BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK;
            protected Point KNDIGAIIEIGDFFAECLLOMAKMOHFKHLGGJCFC;
            protected Point NILBGHBGOPLADMOGPKDEOEPJKNENPIHCJDNP;

            protected double ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP;
            protected double IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF;
            protected double OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;
            protected double CJPMEKPAJDCLGPIHJCPNCLBANPCJBNLPLEMJ;
            protected double NAILCOFOMICLAEPGJMOMPKKCIDKONMDJCBHG;
            protected double LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            protected double BPNGCEKLFMPNKDNFADDCFLKGHIFNIMPMGHFE;

            protected EC3.Draw.Plate AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE;
            protected EC3.Draw.Plate BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ;
            protected EC3.Draw.Plate IFFBCGPKOMGEPGALFEAEGDPMIHCLHOKDHMMD;
            protected EC3.Draw.Plate HIKMAGHDLFJCGJLEFAHAHPBABIKKBHCBNIIP;
            protected EC3.Draw.Plate OPCPCBEEPMOBCJAKHOLGMJAPFPNNLNINDCEN;
            protected EC3.Draw.Plate GAKCDGKPJMDNIFGGFLJJEJPMLLADOKIIBLJO;
            protected EC3.Draw.Plate APCDDMCMKFOPFKGEEIJFAKCNJFLHBAACPACH;
            protected EC3.Draw.Plate JGMLBIIDIOOEIFFAADFALGKMENFBADPBOGCH;
            protected EC3.Draw.Plate DMLMBFLLODAJKKJLPOOKAFHNDNJAPDHEANJO;
            protected EC3.Draw.Plate LBIOFDPEJEPJHPKAHPLDLJHKOLJGEBLCCCLA;
            protected EC3.Draw.Plate FLAAEIALHBDDFBDLEGHOBBIJOJFPOONNFOJA;
            protected EC3.Draw.Plate JFHEFLFGGNEFLJIFGIPHGKHLFOAPKINHNNFA;
            protected EC3.Draw.Plate MAALJGKJAHGIOJPLEBGKAKIFCANFHKHGBCHN;
            protected EC3.Draw.Plate GFNLNCDIPHJBMGCODGOFDOKLEAPBLPKGMKBH;
            protected EC3.Draw.Plate BAJAHMPAIJCPGJHJPALEOFEHFCKOMBHNMIAE;
            protected EC3.Draw.Plate KLGFNEDKELADOKPHDPKDHPCDHKEGCBBLOJEA;

            protected BraveRex.OldControls.Profile OGBLKJNCDIPMMIAKFPHNEEJJPIPKAMFFCGDM;
            protected BraveRex.OldControls.Profile MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI;
            protected BraveRex.OldControls.Profile BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG;
            protected BraveRex.OldControls.Profile HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC;

            protected EC3.Draw.Dimension HHPMAPPMDBAHCBPNMDLFGDHOPLKHBCDKNKAO;
            protected EC3.Draw.Dimension POFIIPMPNEEEEDOIOJCLEGHOGDEHEMCHNJEF;
            protected EC3.Draw.Dimension BCOPAHFPEMJHFCBEIEGEKODEHDJIKMNLCODG;
            protected EC3.Draw.Dimension CDPGILAPBLJFODPNFEFEFABDPONCFAAFOCAD;
            protected EC3.Draw.Dimension HMBDOFHNIFDPFJPKFOBLLJEOADILPBLMMAHC;
            protected EC3.Draw.Dimension IJMALECAIKDKFFPJDHGJANIMDHBCALHEIJNA;
            protected EC3.Draw.Dimension GPKCPLJGAFEGLJIAADFLHECMDKBOOGMNNLBK;
            protected EC3.Draw.Dimension HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC;
            protected EC3.Draw.Dimension LABOCEJMMGPEAIHJPLLOGLMICOJAGKKMKHOB;
            protected EC3.Draw.Dimension DENNMKDIFLOCKHLFOGCBLMLKFDAPPPKACKNA;
            protected EC3.Draw.Dimension CEPPBHLKKEEPEDBKOOKHMOJHMGEIEOFKLNLK;
            protected EC3.Draw.Dimension FKKJJJEDBNLPAJBNLLEDHFMNDINFOOOJAFLP;
            protected EC3.Draw.Dimension ACNFDADFGOFKEKDPKJMEGGHCADJOPPJHEMHA;
            protected EC3.Draw.Dimension ENIEKAGNEFICNBJEAEAEBBEBMICMLGKDKGCA;
            protected EC3.Draw.Dimension HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP;
            protected EC3.Draw.Dimension DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP;
            protected EC3.Draw.Dimension BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN;
            protected EC3.Draw.Dimension KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE;
            protected EC3.Draw.Dimension KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB;
            protected EC3.Draw.Dimension GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO;
            protected EC3.Draw.Dimension FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH;

            protected BraveRex.OldControls.Marks GNGHKNJKGJGHHBFBNIMCEEEDDKNGOEODGDLA;
            protected BraveRex.OldControls.Marks EOOGFCMCMICMOGEJFBKOMOCMBOCBHBCHBPJA;
            protected BraveRex.OldControls.Marks EGAJIBFDKAFAKOANLBFKPFMFIKCJPLPPIDBP;
            protected BraveRex.OldControls.Marks LNNFABFPDJKDLCKGLOCONKALKOOGLPLINHDC;

            protected System.Windows.Shapes.Line PEBLKFFNHOEEONCBHCGIDFCKNPFPJDLBNNIN;
            protected System.Windows.Shapes.Line EOAKBHCPLOPFCPABGEBCNIHLJLIBDKNBKBKN;
            protected System.Windows.Shapes.Line CFOGIIJPBAMAGEJONOJAPFLMINBNOHGBCADE;
            protected System.Windows.Shapes.Line JJOILBNBBKFHDJHFIHAHCPLPGCKKJMMFFMBE;
            protected System.Windows.Shapes.Line JJHFOIHIEFBEOCOBAJKOFDNAPBONINDLLIPA;

            protected System.Collections.Generic.List<System.Windows.Shapes.Line> HABKHBMCEMBLBOHOAJMFGEHELBKEPMKJADNL;

            private double DDLANNBFIFNFOKLKKHFAIMKDCMKLEJPMMLLP;
            private double HCLKIAEKALFLAGACDNCLLNKENCKPCLMEFOGB;
            private double OKLDJEINCLNJNBCGCKFENOKJEDLOBKCABHPB;
            private double CHOFLJBCEGODCKNKAFIIJJJFJGKFKGDPAGJD;

        protected override Point InsertPoint
        {
            get { return new Point(DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.X, DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.Y); }
        }

        /// <summary>
        /// Keeps the data only when it is a CTubeBaseData, as the other column-base drawings do.
        /// </summary>
        public override void ApplyEdata(ColBaseParentData colBaseParentData, ForcesApply forcesApply)
        {
            BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA = colBaseParentData as CTubeBaseData;
            if (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA != null)
            {
                base.ApplyEdata(colBaseParentData, forcesApply);
            }
        }

        /// <summary>
        /// Sizes the five canvases and places the insertion points and scales, as the column-base
        /// drawing does, with the round end plate's diameter for its height and width.
        /// </summary>
        protected override void PrepareDrawing()
        {
            CTubeBaseData data = BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA;
            double k = JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN;
            double plate = data.EndPlate.Diameter;
            double height, planHeight, stiffenerHeight, width, offset;

            if (data.IsWedgePresent)
            {
                D.Section wedge = data.WedgeSection == null ? null : data.WedgeSection.Selected;
                BPNGCEKLFMPNKDNFADDCFLKGHIFNIMPMGHFE = wedge != null && wedge.Type >= 1 && wedge.Type <= 4 ? (double)wedge.H : data.WedgeLength;
            }

            height = 50;
            height += (data.IsWedgePresent ? Math.Max(BPNGCEKLFMPNKDNFADDCFLKGHIFNIMPMGHFE, data.AnchorBolts.Height) : data.AnchorBolts.Height) * k;
            height += Math.Max(200, data.WebStiffeners.Height * k);
            height += data.EndPlate.Thickness * k;
            IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF = Math.Max(height, plate * k + 100) + 100;
            stiffenerHeight = Math.Max(data.WebStiffeners.Height * k * 3 + data.EndPlate.Thickness * k * 3, plate * k) + 100;
            firstCanvas.Height = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF;
            secondCanvas.Height = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF;
            fifthCanvas.Height = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF;
            fourthCanvas.Height = stiffenerHeight;

            height += data.FoundPlate.Thickness * k + data.Tg * k;
            planHeight = Math.Max(Math.Max(height, data.FoundPlate.Height * k + 150), plate * k + 150);
            thirdCanvas.Height = planHeight + 100;

            HCLKIAEKALFLAGACDNCLLNKENCKPCLMEFOGB = Math.Max(Math.Max(data.Column.Height, data.Wedge.Height), plate) * k;
            width = 100 + HCLKIAEKALFLAGACDNCLLNKENCKPCLMEFOGB + 100 + plate * k;
            offset = width;
            width += Math.Max(data.Column.Height, plate) * k + 100;
            ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP = width;
            firstCanvas.Width = width;
            secondCanvas.Width = width;
            fifthCanvas.Width = width;
            fourthCanvas.Width = width;

            planHeight = Math.Max(HCLKIAEKALFLAGACDNCLLNKENCKPCLMEFOGB, data.FoundPlate.Width * k) + 100 + plate * k;
            OKLDJEINCLNJNBCGCKFENOKJEDLOBKCABHPB = planHeight;
            planHeight += Math.Max(plate, data.FoundPlate.Width) * k + 100;
            thirdCanvas.Width = planHeight;
            DDLANNBFIFNFOKLKKHFAIMKDCMKLEJPMMLLP = HCLKIAEKALFLAGACDNCLLNKENCKPCLMEFOGB + 150;
            offset += Math.Max(data.Column.Height, plate) * k / 2;
            OKLDJEINCLNJNBCGCKFENOKJEDLOBKCABHPB += Math.Max(data.FoundPlate.Width, plate) * k / 2;
            CHOFLJBCEGODCKNKAFIIJJJFJGKFKGDPAGJD = Math.Max(HCLKIAEKALFLAGACDNCLLNKENCKPCLMEFOGB + 50, data.FoundPlate.Width * k / 2 + 150);

            DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI = new Point(DDLANNBFIFNFOKLKKHFAIMKDCMKLEJPMMLLP, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK = new Point(offset, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            KNDIGAIIEIGDFFAECLLOMAKMOHFKHLGGJCFC = new Point(DDLANNBFIFNFOKLKKHFAIMKDCMKLEJPMMLLP + 50, thirdCanvas.Height / 2);
            NILBGHBGOPLADMOGPKDEOEPJKNENPIHCJDNP = new Point(offset, thirdCanvas.Height / 2);

            OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB = Math.Max(Math.Round(ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / ReferenceWidth, 2), Math.Round(IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / ReferenceHeight, 2));
            LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;
            CJPMEKPAJDCLGPIHJCPNCLBANPCJBNLPLEMJ = Math.Max(Math.Round(fourthCanvas.Width / ReferenceWidth, 2), Math.Round(fourthCanvas.Height / ReferenceHeight, 2));
            NAILCOFOMICLAEPGJMOMPKKCIDKONMDJCBHG = CJPMEKPAJDCLGPIHJCPNCLBANPCJBNLPLEMJ;
        }

        protected override void DrawFifthView()
        {
            // Skips all force drawing when the check fails, leaving only the geometry.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1236))
            {
                return;
            }
            ClearChildren(GetChildren(fifthCanvas));
            if (forces == ForcesApply.Flange)
            {
                // The flag is raised only for the duration of the next call so that DrawColumn
                // picks the top view and the wedge height; it is cleared right after, so later
                // redraws fall back to the side view.
                drawFlag = true;
            }
            InvokeDrawColumn(this, fifthCanvas, false, GetBlackBrush(), fifthCanvas.Width / 2 - DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.X, 0, 1);
            // Must be reset after the draw call, otherwise a later draw with a different force
            // setting would still use the top view.
            drawFlag = false;
            Point point = GetProfileInsertionPoint(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG);
            double x = point.X;
            Point point2 = GetProfileInsertionPoint(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG);
            // Force arrows are anchored to the column's centre X, and vertically to half its
            // height above its centre plus 50, so the column must already be drawn before this
            // point.
            Point location = new Point(x, point2.Y - GetProfileLength(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG) / 2 + 50);
            // The two moment arrows sit 30 left of the tension arrow, one 30 below and one 50
            // above it, so the labels do not overlap.
            Forces forces1 = new Forces(new Point(location.X - 30, location.Y + 30), Forces.Direction.Up, Forces.FType.Moment, (string)GetAllVText());
            AttachForcesControl(forces1, CTubeBaseForcesPage.txtVb);
            DrawForces(forces1, fifthCanvas);
            Forces forces2 = new Forces(new Point(location.X, location.Y), Forces.Direction.Up, Forces.FType.LineForce, (string)GetAllNText());
            AttachForcesControl(forces2, CTubeBaseForcesPage.txtNb);
            DrawForces(forces2, fifthCanvas);
            Forces forces3 = new Forces(new Point(location.X - 30, location.Y - 50), Forces.Direction.Left, Forces.FType.Moment, (string)GetAllMText());
            // This arrow takes its text through its own method instead of the shared helper used
            // for the other two arrows.
            forces3.TextBoxControl = CTubeBaseForcesPage.txtMb;
            DrawForces(forces3, fifthCanvas);
        }
        protected override void DrawColumn(Canvas canvas, bool designBuckleY, bool flipX, SolidColorBrush color, double heightColumn, double heightProfile, double scale)
        {
            // Unlike the force method, this returns when the check passes.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1240))
            {
                return;
            }
            Point startPoint = DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI;
            // A flipped drawing mirrors about the alternative start point, and the plate and
            // column are offset from it too.
            if (flipX)
            {
                startPoint = KNDIGAIIEIGDFFAECLLOMAKMOHFKHLGGJCFC;
            }
            Point location;
            if (IsWedgePresent(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
            {
                // Centres the drawing vertically when the scaled size exceeds 200; the result is
                // halved, so a scaled size of 300 lifts the start point by 50, and anything at or
                // under 200 leaves it in place.
                double offset = (BPNGCEKLFMPNKDNFADDCFLKGHIFNIMPMGHFE * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 200) / 2;
                if (offset < 0)
                {
                    offset = 0;
                }
                location = new Point(startPoint.X - ((ProfileData)GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2, startPoint.Y - offset);
            }
            else
            {
                location = new Point(startPoint.X - ((ProfileData)GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2, startPoint.Y + 100);
            }
            location.X += heightColumn;
            location.Y += heightProfile;
            // The plate is centred half its scaled thickness below the column location.
            Point platePoint = new Point(location.X, location.Y + ((PlateData)GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale / 2);
            Point sectionPoint = new Point(location.X, location.Y + GetPlateThickness(GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
            BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG = new Profile(location, GetSectionType(((D.Selector<D.Section>)GetColumnSection(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), GetProfileHeight(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionWidth(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionWebThickness(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionFlangeThickness(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
            // The drawn column length is capped at 0.2 before scaling; shorter columns keep their
            // own length, so a value of 0.5 draws as 0.2 and 0.15 draws as 0.15.
            BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.Length = ((GetColumnLength(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) <= 0.2) ? GetColumnLength(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) : 0.2) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            SetProfileSideDirection(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, Profile.Direction.Left);
            if (drawFlag)
            {
                SetProfileView(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, Profile.ViewType.Top);
            }
            else
            {
                SetProfileView(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, Profile.ViewType.Side);
            }
            SetProfileStrokeColor(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, color);
            SetProfileScaleOrigin(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, startPoint);
            BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            // Pairs with the cap above: at 0.2 or more the column is cut short, so its end is
            // drawn with a gap to show it continues.
            BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.IsEndGaped = GetColumnLength(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) >= 0.2;
            DrawProfile(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, canvas);
            SetProfileRotationAngle(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, 90);
            // Offset to the inner face: the section height minus two wall thicknesses, halved and
            // scaled, so a height of 100 with walls of 10 gives 40 before scaling.
            double offsetX = (GetProfileHeight(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - 2 * GetSectionFlangeThickness(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column)) / 2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(platePoint.X - offsetX, platePoint.Y - GetSectionLength(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale + 30), new Point(platePoint.X - offsetX, platePoint.Y - ((ProfileData)GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Length * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - 40), (string)GetAllColumnText());
            AttachDimensionControl(label, CTubeBaseGeometryPage.cmbSectionBeam1);
            ColBaseDraw.DrawAnnotation(label, canvas);
            AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE = new Plate(platePoint, GetPlateDiameter(GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetPlateDiameter(GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, ((PlateData)GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, Plate.PlateType.Circle);
            SetPlateView(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, Plate.ViewType.Left);
            SetPlateStrokeColor(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, color);
            SetPlateScaleTransOrigin(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, startPoint);
            SetPlateStrokeThickness(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.Draw(canvas);
            // The rotation is set after the plate is drawn.
            AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.RotationAngle = 90;
            // With no second member the previous section profile is cleared so a stale one is not
            // kept for the next drawing.
            if (!IsWedgePresent(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
            {
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = null;
                return;
            }
            // A buckling design along Y draws no section or wedge caption.
            if (designBuckleY)
            {
                return;
            }
            // Both operands are always evaluated because a non-short-circuit '&' is used, so
            // Selected must be non-null here.
            if (GetSectionType(((D.Selector<D.Section>)GetWedgeSection(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected) >= 1 & (int)((D.Selector<D.Section>)GetWedgeSection(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected.Type <= 4)
            {
                // In this branch the height and width arguments are swapped compared with the else
                // branch, matching the sectional view drawn here.
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = new Profile(sectionPoint, GetSectionType(((D.Selector<D.Section>)GetWedgeSection(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), GetSectionWidth(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetProfileHeight(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionWebThickness(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionFlangeThickness(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
                SetProfileView(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, Profile.ViewType.Section);
                SetProfileRotationAngle(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, 90);
                Profile profile = MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI;
                Point point = GetProfileInsertionPoint(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI);
                // Shifts the section by half its width less half its wall thickness so it lines up
                // with the column face.
                double x = point.X + GetSectionWidth(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2 - GetSectionFlangeThickness(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2;
                Point point2 = GetProfileInsertionPoint(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI);
                // In the top view the wedge height replaces the section height in the vertical
                // shift.
                SetProfileInsertionPoint(profile, new Point(x, point2.Y + (drawFlag ? GetSectionWidth(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge) : GetProfileHeight(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2));
            }
            else
            {
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = new Profile(sectionPoint, GetSectionType(((D.Selector<D.Section>)GetWedgeSection(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), GetProfileHeight(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionWidth(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionWebThickness(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionFlangeThickness(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
                SetProfileView(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, Profile.ViewType.Side);
                SetProfileRotationAngle(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, 90);
            }
            SetProfileSideDirection(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, Profile.Direction.Right);
            SetProfileLength(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, GetWedgeLength(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN);
            SetProfileStrokeColor(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, color);
            SetProfileScaleOrigin(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, InsertPoint);
            SetProfileStrokeThickness(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            SetProfileEndGaped(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, false);
            DrawProfile(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, canvas);
            // Same inner-face offset as for the column, now taken from the second member.
            offsetX = (GetProfileHeight(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - 2 * GetSectionFlangeThickness(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) / 2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            label = new BraveRex.OldControls.Marks(new Point(platePoint.X - offsetX, platePoint.Y + GetSectionWidth(GetWedge(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - 30), new Point(platePoint.X - offsetX - 40, platePoint.Y + GetSectionLength(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - 30), (string)GetColBaseWedgeText());
            AttachDimensionControl(label, ColBaseGeometryPage.cmbSectionWedge);
            ColBaseDraw.DrawAnnotation(label, canvas);
        }
    }
}
