using System;
using BraveRex.Data;
using EC3.Calc;
using EC3.Data;
using EC3.Validations;
using Xunit;

namespace EC3.Tests.Calc
{
    /// <summary>
    /// The check of each connection type as ProjectData.Calculate runs it (Calculator picks the
    /// type's calculation and gives it the project), on the program's project (App.mainProject,
    /// whose data the column base reads its national annex from). The connections' data is set
    /// with their recalculation off, as the imports set it.
    /// </summary>
    [Collection("App")]
    public class CalculatorTests
    {
        [Fact]
        public void BeamToColumnEndPlateRatioGrowsWithTheMoment()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = BeamToColumn(factor);
                var s355 = new Material();
                s355.Name = "S355";
                s355.Type = Material.MaterialType.Steel;
                s355.Resistance = 355e6;
                s355.Maximum = 490e6;
                s355.Young = 210e9;
                data.General.Materials.Items.Add(s355);
                data.Element.BCFData.ColumnMaterial.Index = 1;

                var result = (BCFResultData)new Calculator().Calculate(data).BCFResultData;

                // An extended end plate of an IPE 300 on an HEB 300 of S355 with M24 10.9 bolts:
                // four rows, the beam's flange in compression, Wpl fy / (h - tf), limiting their
                // sum, so that the joint stays below the beam's plastic moment McRdBeam (635 cm³ x
                // 235 MPa = 149.3 kN m).
                Assert.Equal(4, result.TensionCapacityRows.Count);
                Assert.InRange((double)result.MjRd, 50.0, 149.3);
                Assert.Equal(149.3, (double)result.McRdBeam, 1);
                // The beam's own A fy / γM0 (kN), IPE 300 in S235, that the note checks it against.
                Assert.Equal((2 * 0.15 * 0.0107 + (0.3 - 2 * 0.0107) * 0.0071) * 235e3, (double)result.NtRd, 1);
                // The welds' shear area for the shear (cm²): the web's two 4 mm welds between the
                // root radii, h - 2 tf - 2 r long, each at half its area, not the flanges' welds.
                Assert.Equal(0.4 * (30 - 2 * 1.07 - 2 * 1.5), (double)result.WAwy, 6);
                return data.Issue.BCFRatio;
            };

            AssertRatioGrows(ratio);

            // A lower stiffener of its default 50 mm over 100 mm on the beam at 45° leans past the
            // normal (gammaLow < 0); under a negative shear the web at its flange keeps a positive
            // resistance, that of its buckling (its crushing spreads over 5 (tf + r), with ω over
            // the web's shear area, and ρ < 1 here), no longer a negative one that its ratio
            // dropped out with.
            ProjectData haunched = BeamToColumn(-1);
            haunched.Element.BCFData.StiffenerLower.IsPresent = true;
            haunched.Element.BCFData.StiffenerLower.Thickness = 0.01;
            var haunch = (BCFResultData)new Calculator().Calculate(haunched).BCFResultData;
            Assert.Equal((double)haunch.FcWbRd2Low, (double)haunch.FcwbRdlow);
            Assert.True((double)haunch.FcwbRdlow > 0);

            // Ribs in the column at both the beam's flanges, the bolts 150 mm apart across: the
            // second and third rows stand as far from the nearer rib (m2 66.8 mm), so their column
            // flange T-stubs (α m, table 6.6) are alike.
            ProjectData ribbed = BeamToColumn(1);
            ribbed.Element.BCFData.IsRibUpper = ribbed.Element.BCFData.IsRibLower = true;
            ribbed.Element.BCFData.EndPlate.Width = 0.25;
            ribbed.Element.BCFData.Bolt.Width = 0.15;
            var ribs = (BCFResultData)new Calculator().Calculate(ribbed).BCFResultData;
            Assert.Equal((double)ribs.EffLengthRowsColumn[1].LEffNc, (double)ribs.EffLengthRowsColumn[2].LEffNc, 6);

            // A 10 mm stiffener on one side only: the end row beside it takes its arm m to that
            // stiffener, alike on either side, and the end row on the other side keeps the plain
            // arm to the beam's web.
            Func<bool, BCFResultData> stiffened = upper =>
            {
                ProjectData one = BeamToColumn(1);
                StiffenerData stiffener = upper ? one.Element.BCFData.StiffenerUpper : one.Element.BCFData.StiffenerLower;
                stiffener.IsPresent = true;
                stiffener.Thickness = 0.01;
                one.Element.BCFData.WeldThickStiffUpper = one.Element.BCFData.WeldThickStiffLower = 0.004;
                return (BCFResultData)new Calculator().Calculate(one).BCFResultData;
            };
            var plain = (BCFResultData)new Calculator().Calculate(BeamToColumn(1)).BCFResultData;
            BCFResultData above = stiffened(true), below = stiffened(false);
            Assert.Equal((double)plain.EffLengthRows[3].M, (double)above.EffLengthRows[3].M, 6);
            Assert.Equal((double)above.EffLengthRows[0].M, (double)below.EffLengthRows[3].M, 6);
        }

        [Fact]
        public void BeamToColumnStiffenerFlangeSpreadsThroughTheBeamFlangeAndRootRadius()
        {
            // EN 1993-1-8 6.2.6.2, as at the apex: each 10 mm stiffener's force spreads into the
            // IPE 300's web over beff = ts + 2√2 as + 5 (tf + r); the web crushes at
            // ω beff tw fy / γM0 cos β / cos(|β - α|), β = 90° - γ of the stiffener, with
            // ω = 1 / √(1 + 5.2 (beff tw / Avc)²) over the web's shear area A - 2 b tf + (tw + 2 r) tf.
            ProjectData data = BeamToColumn(-1);
            BCFData bcf = data.Element.BCFData;
            foreach (StiffenerData stiffener in new[] { bcf.StiffenerLower, bcf.StiffenerUpper })
            {
                stiffener.IsPresent = true;
                stiffener.Thickness = 0.01;
            }
            bcf.WeldThickStiffUpper = bcf.WeldThickStiffLower = 0.004;

            var result = (BCFResultData)new Calculator().Calculate(data).BCFResultData;

            double bEff = 0.01 + 2 * Math.Sqrt(2) * 0.004 + 5 * (0.0107 + 0.015), alpha = bcf.alpha * Math.PI / 180;
            double avc = (0.3 - 2 * 0.0107) * 0.0071 + (0.0071 + 2 * 0.015) * 0.0107;
            double omega = 1 / Math.Sqrt(1 + 5.2 * Math.Pow(bEff * 0.0071 / avc, 2));
            Func<double, double> crushing = gamma =>
                Math.Abs(omega * bEff * 0.0071 * 235e3 * Math.Sin(gamma * Math.PI / 180) / Math.Cos(Math.Abs((90 - gamma) * Math.PI / 180 - alpha)));
            Assert.Equal(1.0, (double)result.FcWbRd1Low / crushing(bcf.gammaLow), 6);
            Assert.Equal(1.0, (double)result.FcWbRd1Up / crushing(bcf.gammaUp), 6);
        }

        /// <summary>
        /// An IPE 300 on an HEB 300 with an extended 420 x 150 x 20 end plate and four rows of
        /// M24 bolts, under a moment of 60 kNm and a shear of 50 kN times the factor.
        /// </summary>
        internal static ProjectData BeamToColumn(double factor)
        {
            ProjectData data = NewProject(ConnectionType.BCF);
            BCFData bcf = data.Element.BCFData;
            bcf.BeamSection.Index = 0;
            bcf.ColumnSection.Index = 1;
            bcf.EndPlate.Width = 0.15;
            bcf.EndPlate.Height = 0.42;
            bcf.EndPlate.Thickness = 0.02;
            bcf.EndPlateUpper = 0.06;
            bcf.EndPlateLower = 0.06;
            Bolts(bcf.Bolt, 7, 0.09, 0.18, 0.09);
            bcf.Bolt.Width = 0.09;
            bcf.Bolt.DistanceUpper = 0.03;
            bcf.Bolt.DistanceLower = 0.03;
            bcf.WeldThickFlange = 0.006;
            bcf.WeldThickWeb = 0.004;
            data.Issue.BCFForces.BeamForces.Moment = 60e3 * factor;
            data.Issue.BCFForces.BeamForces.VBarForce = 50e3 * factor;
            return data;
        }

        [Fact]
        public void ColumnBaseRatioGrowsWithTheForces()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = ColumnBase(factor);

                var result = (ColBaseResultData)new Calculator().Calculate(data).ColBaseResultData;

                Assert.True((double)result.MRd > 0);
                Assert.True((double)result.FTRd > 0);
                // The column's A fy / γM0 (kN), HEB 300 in S235.
                Assert.Equal((2 * 0.3 * 0.019 + (0.3 - 2 * 0.019) * 0.011) * 235e3, (double)result.NtRd, 1);
                // Its member check under the moment: |M| / Mc,Rd.
                Assert.Equal(50.0 * factor / (double)result.McRd, (double)result.MMcRdProportion, 3);
                // The concrete (6.2.5): the block spreads the plate's load to its 1.5 x 1.5 m, so
                // fj = βj 3 fcd, and the plate's 30 mm add c = tp √(fy / (3 fj γM0)) (mm) round
                // the column; the tension flange's T-stub has Mpl,Rd = leff tp² fy / (4 γM0).
                Assert.Equal(2.0 / 3.0 * 3.0 * 25.0 / 1.5, (double)result.fj, 6);
                Assert.Equal(30.0 * Math.Sqrt(235.0 / (3.0 * (double)result.fj)), (double)result.c, 6);
                Assert.Equal((double)result.leff1 * 0.03 * 0.03 * 235e3 / 4000.0, (double)result.Mpl1Rd, 6);
                return data.Issue.ColBaseRatio;
            };

            AssertRatioGrows(ratio);

            // Under a moment alone (e infinite: case 3 of table 6.7) the base resists the lesser
            // of FC,Rd z and FT,Rd z, no longer an infinite moment.
            ProjectData bent = ColumnBase(1);
            bent.Issue.ColBaseForces.Forces.NBarForce = 0;
            var bending = (ColBaseResultData)new Calculator().Calculate(bent).ColBaseResultData;
            Assert.Equal(Math.Min((double)bending.FClRd, (double)bending.FTrRd) * (double)bending.Z / 1000.0, (double)bending.MRd, 6);

            // With web stiffeners the anchors beside them are the web's T-stubs (the flanges' groups
            // stay empty): the tension side's rows still resist, so the ratio is finite.
            ProjectData stiffened = ColumnBase(1);
            stiffened.Element.ColBaseData.IsWebStiffenersPresent = true;
            new Calculator().Calculate(stiffened);
            Assert.False(double.IsInfinity(stiffened.Issue.ColBaseRatio));

            // The anchors' tension is taken with the typed reduction β: at 0.1 the tension
            // flange's two anchors give 2 β FtRd, below their pull-out resistance.
            ProjectData reduced = ColumnBase(1);
            reduced.Element.ColBaseData.ReductCoeffBeta = 0.1;
            var anchored = (ColBaseResultData)new Calculator().Calculate(reduced).ColBaseResultData;
            Assert.Equal(2 * 0.1 * (double)anchored.FtRd, (double)anchored.FT1Rd, 6);

            // An angle column (section type 1) under forces on its flange: its leg, an outstand,
            // (b - r) / t = (200 - 18) / 16 = 11.4, passes 10 ε but not 14 ε: class 3 (table 5.2).
            ProjectData angle = ColumnBase(1);
            Section leg = ISection("L 200x200x16", 0.2, 0.2, 0.016, 0.016, 0.018, 2.341e-5);
            leg.Type = 1;
            angle.General.Sections.Items.Add(leg);
            angle.Element.ColBaseData.ColumnSection.Index = 2;
            angle.Issue.ColBaseForces.Forces.ForcesWebFlange = ForcesApply.Flange;
            var angled = (ColBaseResultData)new Calculator().Calculate(angle).ColBaseResultData;
            Assert.Equal(3, (double)angled.SectionClass);
        }

        /// <summary>
        /// Edited as its pages edit it, a column base spreads its anchor rows over what a new
        /// upper edge distance leaves of its plate: the lower one ends where the rows do.
        /// </summary>
        [Fact]
        public void ColumnBaseAnchorRowsFillThePlateAfterAnEdgeDistanceEdit()
        {
            ColBaseData colBase = ColumnBase(1).Element.ColBaseData;
            App.ReportFactory.PreviewPage = new BraveRex.Reporting.PreviewPage(null);
            colBase.IsReCalc = true;

            colBase.AnchorBolts.DistanceUpper = 0.1;

            Assert.Equal(new[] { 0.3 }, colBase.AnchorBolts.ListSpaces);
            Assert.Equal(0.1, colBase.AnchorBolts.DistanceLower, 9);
        }

        /// <summary>
        /// Edited as its pages edit it, a column base takes no edge distance too large for its
        /// plate, and still spreads its anchor rows at the next edit.
        /// </summary>
        [Fact]
        public void ColumnBaseAnchorsFollowAnEditAfterOneTooLargeForThePlate()
        {
            ColBaseData colBase = ColumnBase(1).Element.ColBaseData;
            App.ReportFactory.PreviewPage = new BraveRex.Reporting.PreviewPage(null);
            colBase.IsReCalc = true;

            colBase.AnchorBolts.DistanceLower = 0.3;
            colBase.AnchorBolts.DistanceUpper = 0.1;

            Assert.Equal(new[] { 0.3 }, colBase.AnchorBolts.ListSpaces);
        }

        /// <summary>
        /// An HEB 300 on a 500 x 500 x 30 plate with four M24 anchors in a concrete block, under an
        /// axial force of 100 kN, a shear of 30 kN and a moment of 50 kNm times the factor.
        /// </summary>
        internal static ProjectData ColumnBase(double factor)
        {
            ProjectData data = NewProject(ConnectionType.ColBase);
            ColBaseData colBase = data.Element.ColBaseData;
            colBase.CharResistFoot = 25e6;
            colBase.CharResistGrout = 25e6;
            colBase.Gamma = 1.5;
            colBase.FrictCoeffGrout = 0.2;
            colBase.ColumnSection.Index = 1;
            colBase.EndPlate.Width = 0.5;
            colBase.EndPlate.Height = 0.5;
            colBase.EndPlate.Thickness = 0.03;
            colBase.FoundPlate.Width = 1.5;
            colBase.FoundPlate.Height = 1.5;
            colBase.FoundPlate.Thickness = 1.0;
            AnchorBoltData anchors = colBase.AnchorBolts;
            Bolts(anchors, 7, 0.4);
            anchors.ListSpacesColumn.Clear();
            anchors.ListSpacesColumn.Add(0.4);
            anchors.RowsCount = 2;
            anchors.ColumnCount = 2;
            anchors.DistanceUpper = 0.05;
            anchors.DistanceLower = 0.05;
            anchors.DistanceSide = 0.05;
            anchors.DistanceSideRight = 0.05;
            anchors.HeightEffective = 0.5;
            colBase.ReductCoeffBeta = 0.85;
            colBase.WeldThickWeb = 0.006;
            colBase.WeldThickFlange = 0.008;
            data.Issue.ColBaseForces.Forces.NBarForce = 100e3 * factor;
            data.Issue.ColBaseForces.Forces.VBarForce = 30e3 * factor;
            data.Issue.ColBaseForces.Forces.Moment = 50e3 * factor;
            return data;
        }

        [Fact]
        public void BeamToBeamClipRatioGrowsWithTheShear()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = BeamToBeamClip(factor);

                var result = (BBClipResultData)new Calculator().Calculate(data).BBClipResultData;

                // Three bolts share the shear on each side.
                Assert.Equal(80.0 * factor / 3, (double)result.Fz_m, 6);
                // The second beam's web tears as a block at the second bolts (a regular group
                // without moment, Veff,1): its tension plane from the beam's end past the bolts,
                // 35 - 10 mm less half an 18 mm hole, its shear plane up to the cope, 140 + 40 + 10
                // mm less 2.5 holes, 7.1 mm thick, S235.
                double ant = 7.1 * (35 - 10 - 0.5 * 18), anv = 7.1 * (140 + 40 + 10 - 2.5 * 18);
                Assert.Equal((360 * ant / 1.25 + 235 * anv / Math.Sqrt(3)) / 1000, (double)result.VeffRd_b, 6);
                // The notched end's moment, the shear at the clearance and the cope's length.
                Assert.Equal(80 * factor * 0.11, (double)result.MEd, 6);
                return data.Issue.BBClipRatio;
            };

            AssertRatioGrows(ratio);
        }

        /// <summary>
        /// An IPE 300 on an HEB 300 with a 220 mm clip (an IPE 300's legs), 40 mm below the IPE's
        /// top, 10 mm off the HEB's web, the IPE coped 100 mm long and 30 mm deep at the top, bolted
        /// on both sides with three M16 each, under a shear of 80 kN and an axial force of 5 kN
        /// times the factor.
        /// </summary>
        internal static ProjectData BeamToBeamClip(double factor)
        {
            ProjectData data = NewProject(ConnectionType.BBClip);
            BBClipData clip = data.Element.BBClipData;
            foreach (BoltData bolts in new[] { clip.BoltMain, clip.BoltSecond })
            {
                Bolts(bolts, 5, 0.07, 0.07);
                bolts.ListSpacesColumn.Clear();
                bolts.ColumnCount = 1;
                bolts.RowsCount = 3;
                bolts.DistanceUpper = 0.04;
                bolts.DistanceLower = 0.04;
                bolts.DistanceSide = 0.035;
                bolts.DistanceSideRight = 0.035;
            }
            clip.Beam1Section.Index = 1;
            clip.Beam2Section.Index = 0;
            clip.ClipSection.Index = 0;
            clip.Plate1.Thickness = 0.01;
            clip.L = 0.22;
            clip.Du = 0.04;
            clip.Dl = 0.04;
            clip.C = 0.01;
            clip.Au = 0.1;
            clip.Bu = 0.03;
            data.Issue.BBClipForces.Forces.VBarForce = 80e3 * factor;
            data.Issue.BBClipForces.Forces.NBarForce = 5e3 * factor;
            return data;
        }

        [Fact]
        public void ApexRatioGrowsWithTheCompression()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = Apex(factor);

                var result = (ApexResultData)new Calculator().Calculate(data).ApexResultData;

                // The joint's tension resistance NjRd: its four rows of two of the first bolts (As 14.2
                // mm², fub 300 MPa), each row limited by its bolts' 0.9 fub As / γM2.
                Assert.Equal(4 * 2 * 0.9 * 300 * 14.2 / 1.25 / 1000, (double)result.NjRd, 2);
                return data.Issue.ApexRatio;
            };

            AssertRatioGrows(ratio);
        }

        [Fact]
        public void ApexStiffenerFlangeSpreadsThroughTheBeamFlangeAndRootRadius()
        {
            // EN 1993-1-8 6.2.6.2: each stiffener's flange force spreads into the IPE 300's web
            // over beff = tfb + 2√2 ab + 5 (tf + r); the web crushes at
            // ω beff tw fy / γM0 sin β / cos(β - α), β = 90° - γ of the stiffener, with
            // ω = 1 / √(1 + 5.2 (beff tw / Avc)²) over the web's shear area A - 2 b tf + (tw + 2 r) tf.
            ProjectData data = Apex(1);

            var result = (ApexResultData)new Calculator().Calculate(data).ApexResultData;

            ApexData apex = data.Element.ApexData;
            double bEff = 0.012 + 2 * Math.Sqrt(2) * 0.006 + 5 * (0.0107 + 0.015), alpha = apex.alpha * Math.PI / 180;
            double avc = (0.3 - 2 * 0.0107) * 0.0071 + (0.0071 + 2 * 0.015) * 0.0107;
            double omega = 1 / Math.Sqrt(1 + 5.2 * Math.Pow(bEff * 0.0071 / avc, 2));
            Func<double, double> crushing = gamma =>
                omega * bEff * 0.0071 * 235e6 * Math.Cos(gamma * Math.PI / 180) / Math.Cos((90 - gamma) * Math.PI / 180 - alpha);
            Assert.Equal(1.0, (double)result.FcWbRd1Low / crushing(apex.gammaLow), 6);
            Assert.Equal(1.0, (double)result.FcWbRd1Up / crushing(apex.gammaUp), 6);
        }

        /// <summary>
        /// Two IPE 300 at an apex, their end plates with four rows of the first bolts, stiffened
        /// above and below with flanges, under a moment of 80 kNm, a shear of 40 kN and a
        /// compression of 200 kN times the factor.
        /// </summary>
        internal static ProjectData Apex(double factor)
        {
            ProjectData data = NewProject(ConnectionType.Apex);
            ApexData apex = data.Element.ApexData;
            apex.Beam1Section.Index = 0;
            apex.Beam2Section.Index = 0;
            foreach (StiffenerData stiffener in new[] { apex.StiffenerLower, apex.StiffenerUpper })
            {
                stiffener.IsPresent = true;
                stiffener.IsFalnge = true;
                stiffener.FlangeThickness = 0.012;
                stiffener.Thickness = 0.01;
                stiffener.Height = 0.1;
            }
            // Welds with a throat: one of none under a force fails its check.
            apex.WeldThickWeb = apex.WeldThickFlange = apex.WeldThickStiffUpper = apex.WeldThickStiffLower = 0.006;
            data.Issue.ApexForces.Forces.Moment = 80e3 * factor;
            data.Issue.ApexForces.Forces.VBarForce = -40e3 * factor;
            data.Issue.ApexForces.Forces.NBarForce = -200e3 * factor;
            return data;
        }

        [Fact]
        public void SpliceRatioGrowsWithTheMoment()
        {
            ProjectData data = null;
            Func<double, double> ratio = factor =>
            {
                data = Splice(factor);
                var result = (SpliceResultData)new Calculator().Calculate(data).SpliceResultData;

                // The web plate's holes 20 mm from its upper edge: its net section in bending
                // governs; the flange plates' checks count only where the flanges are spliced (not
                // here).
                Assert.Equal(data.Issue.SpliceRatio, (double)result.PlateWebHolesLeft.ratioMcRdnet, 9);
                // Its net modulus is the net inertia over the farther fibre, over half its 200 mm.
                Assert.InRange((double)result.PlateWebHolesLeft.Wynet, 0, (double)result.PlateWebHolesLeft.Iynet / 100);
                // Its section is its depth across the beam (its Height, 200 mm), not its length
                // along it (its Width, 300 mm): Wy = t h² / 6.
                Assert.Equal(8 * 200 * 200 / 6d, (double)result.PlateWebHolesLeft.Wy, 6);
                // Its tension resistance A fy / γM0 in kN, as the forces: 200 x 8 mm², 235 MPa.
                Assert.Equal(200 * 8 * 0.235, (double)result.PlateWebHolesLeft.NplRd, 6);
                // Without flange plates it takes the whole moment, 50 kN m times the factor.
                Assert.Equal(50e3 * factor / (double)result.PlateWebHolesLeft.McRd, (double)result.PlateWebHolesLeft.ratioMcRd, 9);
                // The right beam's side of the web plate, bolted alike, is the left's mirror.
                Assert.Equal((double)result.PlateWebHolesLeft.ratioMcRdnet, (double)result.PlateWebHolesRight.ratioMcRdnet);
                // Its 4 x 4 bolts at 50 mm: their moment, the web's and the shear's at their
                // centre, goes to the farthest one, 75 mm off, by Ip = Σ (x² + z²) = 100000 mm²; the
                // two plates' block, 20 mm from their upper edge past the three spaces, shears on
                // 2 x 8 (20 + 150 - 3.5 x 18) mm².
                Assert.Equal((double)result.M0_BWL * 1e3 * 75 / 1e5, (double)result.FMx_BWL, 9);
                Assert.Equal(2 * 8 * (20 + 150 - 3.5 * 18), (double)result.Anv_BTL, 6);
                // Their bearing on the two plates along the beam: k1 from the edge distance across,
                // 2.8 x 20 / 18 - 1.7 (DistanceUpper, not the 75 mm DistanceSide along the beam), αb
                // from the columns' 50 mm, 50 / (3 x 18) - 1/4; fu 360 MPa, d 16, t 8, γM2 1.25, in
                // kN. On the beam's 7.1 mm web, whose edges lie farther, k1 comes from the rows'
                // 50 mm, 1.4 x 50 / 18 - 1.7, and αb alike.
                Assert.Equal(2 * (2.8 * 20 / 18 - 1.7) * (50 / 54d - 0.25) * 0.36 * 16 * 8 / 1.25, (double)result.Fvb1xRd_BWL, 6);
                Assert.Equal((1.4 * 50 / 18 - 1.7) * (50 / 54d - 0.25) * 0.36 * 16 * 7.1 / 1.25, (double)result.Fvb2xRd_BWL, 6);
                return data.Issue.SpliceRatio;
            };

            AssertRatioGrows(ratio);

            // With the flanges spliced, the lower flange plate on the right beam is the upper-left
            // one's mirror; the web plate welded to the right beam has no holes on that side.
            data.Element.SpliceData.IsFlangeSlices = true;
            data.Element.SpliceData.SplToWeb2 = SpliceData.ConnectType.Welded;
            var spliced = (SpliceResultData)new Calculator().Calculate(data).SpliceResultData;
            Assert.Equal((double)spliced.PlateFlangeUpperHolesLeft.ratioNuRd, (double)spliced.PlateFlangeLowerHolesRight.ratioNuRd);
            // A flange plate's section is its Height across the flange (150 mm) less its two rows'
            // holes, not its 400 mm Width along the beam less four columns' holes.
            Assert.Equal((150 - 2 * 18) * 12, (double)spliced.PlateFlangeUpperHolesLeft.Atnet, 6);
            Assert.Equal((double)spliced.PlateWebHolesRight.At, (double)spliced.PlateWebHolesRight.Atnet);

            // Under the axial force alone (400 kN) the web plate and the two flange plates share
            // it once, and the web plate's gross area is its own 200 x 8 mm², no longer 0.
            data.Issue.SpliceForces.Forces.Moment = 0;
            var axial = (SpliceResultData)new Calculator().Calculate(data).SpliceResultData;
            Assert.Equal(400, (double)axial.PlateWebHolesLeft.FEd + (double)axial.PlateFlangeUpperHolesLeft.FEd + (double)axial.PlateFlangeLowerHolesLeft.FEd, 1);
            Assert.Equal(200 * 8, (double)axial.PlateWebHolesLeft.At);

            // A web plate of a steel without strength: the forces on its zero resistances fail.
            data.Element.SpliceData.WebSpliceMaterial.Selected.Resistance = 0;
            new Calculator().Calculate(data);
            Assert.True(double.IsPositiveInfinity(data.Issue.SpliceRatio), data.Issue.SpliceRatio.ToString());
        }

        [Fact]
        public void SpliceWebDistancesFollowAnEditAfterAFlangeEditWithoutFlangePlates()
        {
            // Edited as the pages edit it, the flanges not spliced: after an edge distance typed
            // on the flange, an upper web distance of 30 mm still leaves 300 - 200 - 30 below.
            App.ReportFactory.PreviewPage = new BraveRex.Reporting.PreviewPage(null);
            SpliceData splice = Splice(1).Element.SpliceData;
            splice.IsReCalc = true;
            splice.Esf1 = 0.02;
            splice.Eswu = 0.03;
            Assert.Equal(0.07, splice.Eswl, 9);
        }

        [Fact]
        public void SpliceFlangeBoltRowsFollowTheFlangePlateHeight()
        {
            // Edited as the pages edit it, the flanges spliced: a flange plate 170 mm across
            // spreads its two rows 90 mm apart evenly, 40 mm from each edge.
            App.ReportFactory.PreviewPage = new BraveRex.Reporting.PreviewPage(null);
            SpliceData splice = Splice(1).Element.SpliceData;
            splice.IsFlangeSlices = true;
            splice.IsReCalc = true;
            splice.SplicesFlange.Height = 0.17;
            Assert.Equal(0.04, splice.BoltFlange.DistanceUpper, 9);
            Assert.Equal(0.04, splice.BoltFlange.DistanceLower, 9);
        }

        [Fact]
        public void SpliceWebPlateShearTakesGammaM0()
        {
            // With γM0 1.1 the web plate's shear resistance is Av,net fy / (√3 γM0), in kN.
            ProjectData data = Splice(1);
            data.Element.CodeParameters.PartialSafetyCoeffM0 = 1.1;
            var result = (SpliceResultData)new Calculator().Calculate(data).SpliceResultData;
            Assert.Equal((double)result.PlateWebHolesLeft.Avnet * 0.235 / (Math.Sqrt(3) * 1.1), (double)result.PlateWebHolesLeft.VplRd, 6);
        }

        /// <summary>
        /// Two IPE 300 spliced with a web plate 200 deep, 300 long and 8 thick, its 4 x 4 M16 bolts
        /// at 50 mm, 20 mm from its upper edge and 75 mm from its sides, and flange plates 150
        /// across (the flange's width), 400 long and 12 thick, their 2 rows of 4 M16 bolts 90 mm
        /// apart across and 50 mm along, under a moment of 50 kNm, a shear of 40 kN and an axial
        /// force of 200 kN times the factor.
        /// </summary>
        internal static ProjectData Splice(double factor)
        {
            ProjectData data = NewProject(ConnectionType.Splice);
            SpliceData splice = data.Element.SpliceData;
            splice.BeamSection.Index = 0;
            Bolts(splice.BoltWeb, 5, 0.05, 0.05, 0.05);
            Bolts(splice.BoltFlange, 5, 0.09);
            splice.BoltFlange.RowsCount = 2;
            splice.BoltFlange.DistanceUpper = splice.BoltFlange.DistanceLower = 0.03;
            splice.BoltFlange.DistanceSide = splice.BoltFlange.DistanceSideRight = 0.025;
            splice.SplicesWeb.Thickness = 0.008;
            splice.SplicesWeb.Height = 0.2;
            splice.SplicesWeb.Width = 0.3;
            splice.SplicesFlange.Thickness = 0.012;
            splice.SplicesFlange.Width = 0.4;
            splice.SplicesFlange.Height = 0.15;
            splice.BoltWeb.DistanceUpper = 0.02;
            splice.BoltWeb.DistanceLower = 0.03;
            data.Issue.SpliceForces.Forces.Moment = 50e3 * factor;
            data.Issue.SpliceForces.Forces.VBarForce = 40e3 * factor;
            data.Issue.SpliceForces.Forces.NBarForce = 200e3 * factor;
            return data;
        }

        [Fact]
        public void InputBelowItsRulesMinimumIsRejected()
        {
            // A rule registered for a page's control holds that control's limits; the validation
            // of a typed value asks the rules of its page and control.
            var rule = new CustomRule("CalculatorTestsPage", "PlateThickness");
            rule.Min = 10;
            rule.Max = double.NaN; // a rule's limits start at 0; NaN lifts the upper one

            Assert.False(CustomRuleBase.CheckValue("CalculatorTestsPage", "PlateThickness", "8"));
            Assert.True(CustomRuleBase.CheckValue("CalculatorTestsPage", "PlateThickness", "12"));
        }

        /// <summary>
        /// The check's ratio is above 0 and grows when the forces double.
        /// </summary>
        internal static void AssertRatioGrows(Func<double, double> ratio)
        {
            double once = ratio(1);
            double twice = ratio(2);

            Assert.True(once > 0);
            Assert.True(twice > once, twice + " should be larger than " + once);
        }

        /// <summary>
        /// A new program project of the given type to calculate, with an IPE 300 and an HEB 300.
        /// </summary>
        internal static ProjectData NewProject(ConnectionType type)
        {
            return Projects.NewCalculable(type,
                ISection("IPE 300", 0.3, 0.15, 0.0071, 0.0107, 0.015, 8.36e-5),
                ISection("HEB 300", 0.3, 0.3, 0.011, 0.019, 0.027, 2.517e-4));
        }

        private static Section ISection(string name, double h, double b, double tw, double tf, double r, double iy)
        {
            var section = new Section();
            section.Name = name;
            section.Type = 10;
            section.H = h;
            section.B = b;
            section.EA = tw;
            section.ES = tf;
            section.RA = r;
            section.SX = 2 * b * tf + (h - 2 * tf) * tw;
            section.IY = iy;
            section.IZ = 2 * tf * b * b * b / 12;
            section.IX = 1e-7;
            section.MSY = iy / (h / 2) * 1.14;
            section.MSZ = tf * b * b / 2;
            section.SY = iy / (h / 2);
            section.SZ = tf * b * b / 3;
            section.VY = b / 2;
            section.VPY = b / 2;
            section.VZ = h / 2;
            section.VPZ = h / 2;
            section.SURF = 1;
            section.MASS = 40;
            section.GAMMA = 0;
            section.TORS = 0;
            section.IOMEGA = 0;
            return section;
        }

        /// <summary>M16 (size 5) or M24 (7) bolts of class 10.9, with the given row spacings.</summary>
        internal static void Bolts(BoltData bolts, int size, params double[] spacings)
        {
            bolts.BoltDiameter.Index = size;
            bolts.BoltClass.Index = 8;
            bolts.ListSpaces.Clear();
            foreach (double spacing in spacings)
                bolts.ListSpaces.Add(spacing);
        }
    }
}
