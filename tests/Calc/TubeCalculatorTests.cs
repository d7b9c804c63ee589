using System;
using BraveRex.Data;
using EC3.Calc;
using EC3.Data;
using EC3.Validations;
using Xunit;

namespace EC3.Tests.Calc
{
    /// <summary>
    /// The check of each tube connection type as ProjectData.Calculate runs it (Calculator picks
    /// the type's calculation), on the program's project with a CHS 219.1x10, an SHS 200x10 and
    /// an SHS 100x5 in S235; the connections' data is set with their recalculation off, as the
    /// imports set it.
    /// </summary>
    [Collection("App")]
    public class TubeCalculatorTests
    {
        private const double Fy = 235.0, Fub = 1000.0, As16 = 157.0, GammaM2 = 1.25;
        private const double ChsArea = Math.PI * (219.1 - 10.0) * 10.0, ShsArea = 2.0 * (200.0 + 200.0 - 20.0) * 10.0;
        private const double ChsModulus = Math.PI / 32 * (219.1 * 219.1 * 219.1 * 219.1 - 199.1 * 199.1 * 199.1 * 199.1) / 219.1;

        [Fact]
        public void CircularTubeBaseRatioGrowsWithTheForces()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = CircularTubeBase(factor);

                var result = (CTubeBaseResultData)new Calculator().Calculate(data).CTubeBaseResultData;

                // The column's tension resistance A fy / γM0 (kN), and its ratio to N.
                Assert.Equal(ChsArea * Fy / 1000.0, (double)result.NtRd, 1);
                Assert.Equal(100.0 * factor / (ChsArea * Fy / 1000.0), (double)result.NNtRdProportion, 2);
                return data.Issue.CTubeBaseRatio;
            };

            CalculatorTests.AssertRatioGrows(ratio);
        }

        [Fact]
        public void RectangularTubeBaseTensionIsTakenByItsAnchorRows()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = NewProject(ConnectionType.RTubeBase);
                RTubeBaseData tubeBase = data.Element.RTubeBaseData;
                tubeBase.ColumnSection.Index = 1;
                tubeBase.WedgeSection.Index = 1;
                tubeBase.EndPlate.Width = 0.4;
                tubeBase.EndPlate.Height = 0.4;
                tubeBase.EndPlate.Thickness = 0.025;
                Foundation(tubeBase);
                AnchorBoltData anchors = tubeBase.AnchorBolts;
                anchors.ListSpaces.Clear();
                anchors.ListSpaces.Add(0.3);
                anchors.ListSpacesColumn.Clear();
                anchors.ListSpacesColumn.Add(0.3);
                anchors.RowsCount = 2;
                anchors.ColumnCount = 2;
                anchors.DistanceUpper = 0.05;
                anchors.DistanceLower = 0.05;
                anchors.DistanceSide = 0.05;
                anchors.DistanceSideRight = 0.05;
                data.Issue.RTubeBaseForces.Forces.NBarForce = 100e3 * factor;
                data.Issue.RTubeBaseForces.Forces.Moment = 20e3 * factor;
                data.Issue.RTubeBaseForces.Forces.VBarForce = 30e3 * factor;

                var result = (RTubeBaseResultData)new Calculator().Calculate(data).RTubeBaseResultData;

                // The plate's T-stubs over the two anchor rows outside the tube take the tension;
                // the joint's moment resistance is the tension side's row's alone (FT,l,Rd) over
                // the lever arm z = zT + zC from the outer row (150 mm) to the middle of the
                // compressed wall (95 mm), at e = M / N (EN 1993-1-8 table 6.7); its compressed
                // wall is held to the tube's Mc,Rd / (h - t).
                Assert.True((double)result.NjRd > 0);
                Assert.Equal(100.0 * factor / (double)result.NjRd, (double)result.TensionConditionProportion, 2);
                Assert.Equal(ShsArea * Fy / 1000.0, (double)result.NtRd, 1);
                Assert.Equal((double)result.FT1Rd * 0.245 / (0.095 / 0.2 + 1), (double)result.MRd, 3);
                Assert.Equal((double)result.McRd / 0.19, (double)result.FCfcRd, 3);
                // The column's own Mc,Rd is kept with its ratio |M| / Mc,Rd.
                Assert.Equal(20.0 * factor / (double)result.McRd, (double)result.MMcRdProportion, 3);
                return data.Issue.RTubeBaseRatio;
            };

            CalculatorTests.AssertRatioGrows(ratio);
        }

        [Fact]
        public void CircularTubeEndPlateRatioGrowsWithTheForces()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = CircularTubeEndPlate(factor, 8);

                var result = (CTubeEndplateResultData)new Calculator().Calculate(data).CTubeEndplateResultData;

                // A bolt's tension resistance 0.9 fub As / γM2, the tube's A fy / γM0 (kN).
                Assert.Equal(0.9 * Fub * As16 / GammaM2 / 1000.0, (double)result.FtRd, 2);
                Assert.Equal(ChsArea * Fy / 1000.0, (double)result.NtRd, 1);
                // The lower tube's side (the same CHS): its ring plate takes the least of its three
                // modes (EN 1993-1-8 table 6.2), under Neff = N + M A / W (kN).
                Assert.Equal(Math.Min(result.FT1RdLow.Value, Math.Min(result.FT2RdLow.Value, result.FT3RdLow.Value)), result.NjRdLow.Value, 6);
                Assert.Equal((300.0 + 20e3 * ChsArea / ChsModulus) * factor / result.NjRdLow.Value, result.TensionConditionProportionLow.Value, 2);
                return data.Issue.CTubeEndplateRatio;
            };

            CalculatorTests.AssertRatioGrows(ratio);

            // Without bolts the plate takes no tension (NjRd = 0): the loaded joint fails.
            ProjectData unbolted = CircularTubeEndPlate(1, 0);
            new Calculator().Calculate(unbolted);
            Assert.True(unbolted.Issue.CTubeEndplateRatio >= 1, unbolted.Issue.CTubeEndplateRatio.ToString());

            // Edited as the pages edit it (the drawing reads the columns), the columns' length
            // follows the web stiffeners' height.
            App.ReportFactory.PreviewPage = new BraveRex.Reporting.PreviewPage(null);
            Assert.NotNull(unbolted.Element.CTubeEndplateData.ColumnUp);
            unbolted.Element.CTubeEndplateData.IsReCalc = true;
            unbolted.Element.CTubeEndplateData.WebStiffeners.Height = 0.1;
            Assert.Equal(0.12, unbolted.Element.CTubeEndplateData.ColumnLarge.Length, 9);
        }

        [Fact]
        public void RectangularTubeEndPlateRatioGrowsWithTheForces()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = RectangularTubeEndPlate(factor);

                var result = (RTubeEndplateResultData)new Calculator().Calculate(data).RTubeEndplateResultData;

                // Two bolt rows outside the tube, each of two bolts of 0.9 fub As / γM2.
                Assert.Equal(2, result.TensionCapacityRows.Count);
                Assert.Equal(0.9 * Fub * As16 / GammaM2 / 1000.0, (double)result.FtRd, 2);
                Assert.True((double)result.NjRd > 0 && (double)result.NjRd <= 4 * (double)result.FtRd + 1e-6);
                // The slip resistance the note shows: its four bolts' ks μ 0.7 fub As / γM3.
                CodeParametersData code = data.Element.CodeParameters;
                Assert.Equal(4 * code.KsCoeff * code.FricttionCoeff * 0.7 * Fub * As16 / code.PartialSafetyCoeffM3 / 1000.0, (double)result.SlVsRdSer, 2);
                return data.Issue.RTubeEndplateRatio;
            };

            CalculatorTests.AssertRatioGrows(ratio);

            // One bolt row (no spacing) is laid out and checked too.
            ProjectData oneRow = RectangularTubeEndPlate(1);
            oneRow.Element.RTubeEndplateData.Bolts.ListSpaces.Clear();
            oneRow.Element.RTubeEndplateData.Bolts.RowsCount = 1;
            Assert.Single(((RTubeEndplateResultData)new Calculator().Calculate(oneRow).RTubeEndplateResultData).TensionCapacityRows);
        }

        [Fact]
        public void RectangularTubeEndPlateStiffenersTakeTheirOwnMaterial()
        {
            // The stiffeners' page picks their steel; the plate keeps its own.
            ProjectData data = RectangularTubeEndPlate(1);
            var s355 = new Material();
            s355.Name = "S355";
            s355.Type = Material.MaterialType.Steel;
            s355.Resistance = 355e6;
            s355.Maximum = 490e6;
            s355.Young = 210e9;
            data.General.Materials.Items.Add(s355);
            RTubeEndplateData splice = data.Element.RTubeEndplateData;
            splice.StiffMaterial.Index = data.General.Materials.Items.Count - 1;

            var result = (RTubeEndplateResultData)new Calculator().Calculate(data).RTubeEndplateResultData;

            Assert.Equal("S355", result.StiffMat);
            Assert.Equal("S235", splice.PlateMaterial.Selected.Name);
        }

        [Fact]
        public void RectangularTubeEndPlateBoltsBearOnThePlate()
        {
            // Three rows of two M16 (d0 18) on a 10 mm plate, without N or M: the bolts' shear
            // resistance is the rows' bearing 2 Fb,Rd (EN 1993-1-8 table 3.4, under their shear
            // 2 Fv,Rd here), Fb,Rd = k1 αb fu d t / γM2; the outer rows' k1 = 2.8 e2 / d0 - 1.7 is
            // held to 2.5, αb = 30 / (3 d0); the middle row's k1 = 1.4 · 30 / d0 - 1.7, αb = 1.
            ProjectData data = RectangularTubeEndPlate(1);
            data.Issue.RTubeEndplateForces.Forces.Moment = 0;
            data.Issue.RTubeEndplateForces.Forces.NBarForce = 0;
            RTubeEndplateData splice = data.Element.RTubeEndplateData;
            splice.EndPlate.Thickness = 0.01;
            splice.Bolts.ListSpaces.Clear();
            splice.Bolts.ListSpaces.Add(0.13);
            splice.Bolts.ListSpaces.Add(0.13);
            splice.Bolts.RowsCount = 3;

            var result = (RTubeEndplateResultData)new Calculator().Calculate(data).RTubeEndplateResultData;

            Func<double, double, double> bearing = (k1, alpha) => k1 * alpha * 360.0 * 16.0 * 10.0 / GammaM2 / 1000.0;
            double rows = 2 * bearing(2.5, 30.0 / 54.0) + bearing(1.4 * 30.0 / 18.0 - 1.7, 1.0);
            Assert.Equal(2 * rows * (double)result.BLf, (double)result.VjRd, 1);
        }

        [Fact]
        public void RectangularTubeEndPlateShearFallsWithTheBoltRowsTension()
        {
            // Under N alone each of the two rows takes half of it (its FtjRd over NjRd): the
            // bolts' shear resistance falls by the rows' tension share over 1.4 times their
            // tension resistance 2 FtRd, and is gone once the share passes it (700 / 2 > 2.8 FtRd).
            Func<double, double> shear = axial =>
            {
                ProjectData data = RectangularTubeEndPlate(1);
                data.Issue.RTubeEndplateForces.Forces.Moment = 0;
                data.Issue.RTubeEndplateForces.Forces.NBarForce = axial * 1e3;
                return (double)((RTubeEndplateResultData)new Calculator().Calculate(data).RTubeEndplateResultData).VjRd;
            };
            double ftRd = 0.9 * Fub * As16 / GammaM2 / 1000.0;

            Assert.Equal(shear(0) * (1 - 0.5 * 100.0 / (2.8 * ftRd)), shear(100), 1);
            Assert.Equal(0.0, shear(700), 6);
        }

        [Fact]
        public void TubeTrussBraceIsCheckedAgainstTheChordFace()
        {
            Func<double, double> ratio = factor =>
            {
                ProjectData data = TubeTruss(factor);

                var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

                // EN 1993-1-8 table 7.11, a Y joint of square hollow sections (β = b1/b0 = 0.5,
                // η = h1/b0): the chord face fails at kn fy0 t0² / ((1 - β) sin θ1)
                // (2η / sin θ1 + 4 √(1 - β)) / γM5, kn = 1 for this chord stress.
                double beta = 100.0 / 200.0, sin = Math.Sin(Math.PI / 4);
                double chordFace = Fy * 10.0 * 10.0 / ((1 - beta) * sin) * (2 * beta / sin + 4 * Math.Sqrt(1 - beta)) / 1000.0;
                Assert.Equal(beta, result.Beta.Value, 6);
                Assert.Equal(chordFace, result.NRdCHFF[0].Value, 1);
                Assert.Equal(100.0 * factor / chordFace, result.ratNEdNRdCHFF[0].Value, 3);
                return data.Issue.TubeTrussRatio;
            };

            CalculatorTests.AssertRatioGrows(ratio);
        }

        [Fact]
        public void TubeTrussChordKeepsItsResistanceUnderABraceBeyondItsShear()
        {
            // A Y joint whose brace is as wide as the chord (β = 1) checks the chord in shear:
            // 1000 kN of compression at 45° passes its Vpl,Rd = Av fy0 / √3 (Av = 2 h0 t0), so
            // the shear area carries nothing: N0,Rd = (A0 - Av) fy0 / γM5 (1.0), not NaN.
            ProjectData data = TubeTruss(1);
            data.Element.TubeTrussData.Diag2Section.Index = 1;
            data.Issue.TubeTrussForces.Diag2Forces.NBarForce = -1000e3;

            var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            Assert.Equal(2.0 * 200.0 * 10.0, result.Av[0].Value, 6);
            Assert.Equal((ShsArea - result.Av[0].Value) * Fy / 1000.0, result.N0Rd[0].Value, 3);
        }

        [Fact]
        public void TubeTrussGapJointBraceCountsItsOwnWidth()
        {
            // EN 1993-1-8 table 7.12, a K gap joint whose brace is an RHS (b1 = 100 across the
            // chord face, h1 = 150; only its sides count here): the brace fails at
            // fy1 t1 (2 h1 - 4 t1 + b1 + beff) / γM5, beff = 10 / (b0 / t0) fy0 t0 / (fy1 t1) b1 = b1.
            ProjectData data = TubeTruss(1);
            Section rhs = Tube("RHS 150x100x5", 31, 0.15, 0.005);
            rhs.H = 0.1;
            data.General.Sections.Items.Add(rhs);
            TubeTrussData truss = data.Element.TubeTrussData;
            truss.Node = TubeTrussData.NodeType.NodeK;
            truss.Diag1Section.Index = 2;
            truss.Diag2Section.Index = 3;
            truss.Q1 = 45;
            truss.g = 0.02;

            var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            Assert.Equal(100.0, result.beff[0].Value, 6);
            Assert.Equal(Fy * 5.0 * (2 * 150.0 - 4 * 5.0 + 100.0 + 100.0) / 1000.0, result.NRdBF[0].Value, 3);
        }

        [Fact]
        public void TubeTrussOverlappedBraceWeldsItsWidthBeyondTheOther()
        {
            // A K joint whose SHS 100x5 (Diag2) overlaps an SHS 200x10 (Diag1) by 30 mm: Diag1's
            // welds are its two sides h1 / sin θ (θ taken at 50° at least), the end across the
            // 100 mm of its width beyond Diag2 and two ends of half its width; the axial force's
            // share along them, N cos θ / (a Σl), is the side welds' τ∥ (MPa).
            ProjectData data = TubeTruss(1);
            TubeTrussData truss = data.Element.TubeTrussData;
            truss.Node = TubeTrussData.NodeType.NodeK;
            truss.DiagOverlap = TubeTrussData.DiagOverlapType.Diag2_Overlap;
            truss.Diag1Section.Index = 1;
            truss.Q1 = 45;
            truss.g = -0.03;
            truss.WeldThickDiag1 = 0.008;
            data.Issue.TubeTrussForces.Diag1Forces.NBarForce = 100e3;

            var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            double angle = 50 * Math.PI / 180, length = 2 * 200.0 / Math.Sin(angle) + 100.0 + 200.0;
            Assert.Equal(1000.0 * 100.0 * Math.Cos(angle) / (8.0 * length), result.Welds[1].TauII[0].Value, 3);

            // The same in an N joint without a gap: its SHS 200x10 vertical (Diag3, θ taken at 60°
            // at most) welds the 100 mm of its width beyond the SHS 100x5 diagonal; the CHS of
            // Diag1, which an N joint has not, plays no part.
            truss.Node = TubeTrussData.NodeType.NodeN;
            truss.Diag1Section.Index = 0;
            truss.Diag3Section.Index = 1;
            truss.WeldThickDiag3 = 0.008;
            data.Issue.TubeTrussForces.Diag3Forces.NBarForce = 100e3;

            result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            angle = 60 * Math.PI / 180;
            length = 2 * 200.0 / Math.Sin(angle) + 100.0 + 200.0;
            Assert.Equal(1000.0 * 100.0 * Math.Cos(angle) / (8.0 * length), result.Welds[2].TauII[0].Value, 3);
        }

        [Fact]
        public void TubeTrussOverlappingBraceWeldsRunOnAlongTheBraceItOverlaps()
        {
            // A K joint whose SHS 100x5 Diag1 (45°) overlaps the SHS 100x5 Diag2 (45°) by 30 mm:
            // Diag1's sides reach the chord over h1 / sin θ - 30 (θ taken at 50°) and run on across
            // the rest of its depth along Diag2, at 90° - θ1 - θ2 = 0° to it.
            ProjectData data = TubeTruss(1);
            TubeTrussData truss = data.Element.TubeTrussData;
            truss.Node = TubeTrussData.NodeType.NodeK;
            truss.DiagOverlap = TubeTrussData.DiagOverlapType.Diag1_Overlap;
            truss.Diag1Section.Index = 2;
            truss.Q1 = 45;
            truss.g = -0.03;
            truss.WeldThickDiag1 = 0.008;
            data.Issue.TubeTrussForces.Diag1Forces.NBarForce = 100e3;

            var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            double angle = 50 * Math.PI / 180, onChord = 100.0 / Math.Sin(angle) - 30.0;
            double length = 2 * (onChord + 100.0 - onChord * Math.Sin(angle)) + 100.0 + 100.0;
            Assert.Equal(1000.0 * 100.0 * Math.Cos(angle) / (8.0 * length), result.Welds[1].TauII[0].Value, 3);
        }

        [Fact]
        public void TubeTrussOverlappedBraceFailsOnItsOwnSection()
        {
            // A KT joint whose SHS 100x5 diagonals (45°) overlap its SHS 200x10 middle brace by
            // 60 mm, λov = 60 / (h1 / sin θ1) = 42 % (EN 1993-1-8 table 7.10): the middle brace
            // fails at fy t (beff + be,ov + 2 h λov / 50 - 4 t) / γM5 with its own h and t.
            ProjectData data = TubeTruss(1);
            TubeTrussData truss = data.Element.TubeTrussData;
            truss.Node = TubeTrussData.NodeType.NodeKT;
            truss.Diag1Section.Index = 2;
            truss.Diag3Section.Index = 1;
            truss.Q1 = 45;
            truss.g1 = -0.06;
            truss.g2 = -0.06;
            data.Issue.TubeTrussForces.Diag1Forces.NBarForce = 100e3;
            data.Issue.TubeTrussForces.Diag3Forces.NBarForce = 100e3;

            var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            double overlap = 100.0 * 60.0 / (100.0 / Math.Sin(Math.PI / 4));
            double width = result.beff[2].Value + result.beov[2].Value;
            Assert.Equal(Fy * 10.0 * (width + 2 * 200.0 * overlap / 50 - 40.0) / 1000.0, result.NRdBF[2].Value, 3);
        }

        [Fact]
        public void TubeTrussOverlapJointBracesFailOnTheOverlapRule()
        {
            // A K joint whose SHS 100x5 Diag1 (45°) overlaps the SHS 100x5 Diag2 by 60 mm,
            // λov = 42 % (EN 1993-1-8 table 7.10): Diag1 fails at
            // fy t (beff + be,ov + 2 h λov / 50 - 4 t) / γM5, beff = b1 = 100,
            // be,ov = 10 / (bj / tj) fyj tj / (fyi ti) bi = 50, and not as a gap joint.
            ProjectData data = TubeTruss(1);
            TubeTrussData truss = data.Element.TubeTrussData;
            truss.Node = TubeTrussData.NodeType.NodeK;
            truss.DiagOverlap = TubeTrussData.DiagOverlapType.Diag1_Overlap;
            truss.Diag1Section.Index = 2;
            truss.Q1 = 45;
            truss.g = -0.06;
            data.Issue.TubeTrussForces.Diag1Forces.NBarForce = 100e3;

            var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            double overlap = 100.0 * 60.0 / (100.0 / Math.Sin(Math.PI / 4));
            Assert.Equal(overlap, result.lambdaOv.Value, 6);
            Assert.Equal(Fy * 5.0 * (100.0 + 50.0 + 2 * 100.0 * overlap / 50 - 20.0) / 1000.0, result.NRdBF[1].Value, 3);

            // The same in an N joint whose diagonal overlaps its SHS 200x10 vertical (Diag3) by
            // 60 mm: the vertical, not Diag1 that an N joint has not, fails on its own h and t.
            truss.Node = TubeTrussData.NodeType.NodeN;
            truss.Diag3Section.Index = 1;
            truss.g2 = -0.06;
            data.Issue.TubeTrussForces.Diag3Forces.NBarForce = 100e3;

            result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            double width = result.beff[2].Value + result.beov[2].Value;
            Assert.Equal(Fy * 10.0 * (width + 2 * 200.0 * overlap / 50 - 40.0) / 1000.0, result.NRdBF[2].Value, 3);
        }

        [Fact]
        public void TubeTrussWideBraceIsCheckedInBendingAgainstItsOwnFailure()
        {
            // A T joint whose SHS 200x10 brace (Diag3) is as wide as the chord (β = 1, EN 1993-1-8
            // table 7.14): its moment of 10 kNm is checked against the brace failure
            // Mip,1,Rd = fy1 (W1 - (1 - beff / b1) b1 (h1 - t1) t1) / γM5, beff = 100, on the
            // brace's own modulus as the program takes it (the section's Wyp, as for Diag2).
            ProjectData data = TubeTruss(1);
            TubeTrussData truss = data.Element.TubeTrussData;
            truss.Node = TubeTrussData.NodeType.NodeT;
            truss.Diag3Section.Index = 1;
            truss.WeldThickDiag3 = 0.008;
            data.Issue.TubeTrussForces.Diag3Forces.Moment = 10e3;

            var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            double modulus = (double)data.General.Sections.Items[1].Wyp * 1e9;
            Assert.Equal(Fy * (modulus - 0.5 * 200.0 * 190.0 * 10.0) / 1e6, result.MRdBF[2].Value, 3);
            Assert.Equal(10.0 / result.MRdBF[2].Value, result.ratMEdMRdBF[2].Value, 6);
        }

        [Fact]
        public void TubeTrussWideBraceAt55DegreesWeldsItsEnds()
        {
            // A Y joint whose SHS 200x10 brace is as wide as the chord, at 55°: its welds are the
            // two sides h1 / sin θ, the end across its width and two ends sharing half its width
            // as θ goes from 50° to 60°; the axial force's share along them, N cos θ / (a Σl),
            // is the side welds' τ∥ (MPa).
            ProjectData data = TubeTruss(1);
            data.Element.TubeTrussData.Diag2Section.Index = 1;
            data.Element.TubeTrussData.Q2 = 55;

            var result = (TubeTrussResultData)new Calculator().Calculate(data).TubeTrussResultData;

            double angle = 55 * Math.PI / 180, length = 2 * 200.0 / Math.Sin(angle) + 200.0 + 2 * 0.5 * 200.0 * 5 / 10;
            Assert.Equal(-1000.0 * 100.0 * Math.Cos(angle) / (5.0 * length), result.Welds[0].TauII[0].Value, 3);
        }

        [Fact]
        public void TubeBaseAnchorLongerThanItsFoundationIsRejected()
        {
            // The input check of a typed value asks the rule registered for its page and
            // control; the data keeps the effective height's limit at the foundation's depth.
            ProjectData data = NewProject(ConnectionType.CTubeBase);
            data.Element.CTubeBaseData.FoundPlate.Thickness = 0.8;

            Assert.False(CustomRuleBase.CheckValue(DataStrings.CTubeBaseFoundation, "txtheff", "900"));
            Assert.True(CustomRuleBase.CheckValue(DataStrings.CTubeBaseFoundation, "txtheff", "500"));
        }

        /// <summary>
        /// A CHS 219.1x10 on a 450 mm, 25 mm thick ring plate with six anchors on their circle,
        /// under N, M and V times the factor.
        /// </summary>
        internal static ProjectData CircularTubeBase(double factor)
        {
            ProjectData data = NewProject(ConnectionType.CTubeBase);
            CTubeBaseData tubeBase = data.Element.CTubeBaseData;
            tubeBase.ColumnSection.Index = 0;
            tubeBase.WedgeSection.Index = 0;
            tubeBase.EndPlate.Diameter = 0.45;
            tubeBase.EndPlate.Thickness = 0.025;
            Foundation(tubeBase);
            tubeBase.AnchorBolts.RowsCount = 6;
            tubeBase.AnchorBolts.DistanceUpper = 0.06;
            tubeBase.AnchorBolts.DistanceLower = 0.055;
            data.Issue.CTubeBaseForces.Forces.NBarForce = 100e3 * factor;
            data.Issue.CTubeBaseForces.Forces.Moment = 20e3 * factor;
            data.Issue.CTubeBaseForces.Forces.VBarForce = 30e3 * factor;
            return data;
        }

        /// <summary>
        /// Two CHS 219.1x10 on a 380 mm, 20 mm thick ring plate with the given number of M16 10.9
        /// bolts, under N, M and V times the factor.
        /// </summary>
        private static ProjectData CircularTubeEndPlate(double factor, int bolts)
        {
            ProjectData data = NewProject(ConnectionType.CTubeEndplate);
            CTubeEndplateData splice = data.Element.CTubeEndplateData;
            splice.ColumnUpSection.Index = 0;
            splice.ColumnLowSection.Index = 0;
            splice.EndPlate.Diameter = 0.38;
            splice.EndPlate.Thickness = 0.02;
            splice.E1 = 0.04;
            splice.E2 = 0.04;
            Bolts(splice.Bolts);
            splice.BoltCount = bolts;
            splice.WeldThick = 0.006;
            data.Issue.CTubeEndplateForces.Forces.NBarForce = 300e3 * factor;
            data.Issue.CTubeEndplateForces.Forces.Moment = 20e3 * factor;
            data.Issue.CTubeEndplateForces.Forces.VBarForce = 40e3 * factor;
            return data;
        }

        /// <summary>
        /// A Y joint: an SHS 100x5 brace at 45° on an SHS 200x10 chord, the brace under 100 kN and
        /// the chord under 300 kN of compression times the factor.
        /// </summary>
        internal static ProjectData TubeTruss(double factor)
        {
            ProjectData data = NewProject(ConnectionType.TubeTruss);
            TubeTrussData truss = data.Element.TubeTrussData;
            truss.Node = TubeTrussData.NodeType.NodeY;
            truss.ChordSection.Index = 1;
            truss.Diag2Section.Index = 2;
            truss.Q2 = 45;
            truss.WeldThickDiag2 = 0.005;
            data.Issue.TubeTrussForces.Diag2Forces.NBarForce = -100e3 * factor;
            data.Issue.TubeTrussForces.Chord1Forces.NBarForce = -300e3 * factor;
            return data;
        }

        /// <summary>
        /// Two SHS 200x10 on a 320 x 320 x 20 plate with four M16 10.9 bolts outside the tubes,
        /// under N, M and V times the factor.
        /// </summary>
        internal static ProjectData RectangularTubeEndPlate(double factor)
        {
            ProjectData data = NewProject(ConnectionType.RTubeEndplate);
            RTubeEndplateData splice = data.Element.RTubeEndplateData;
            splice.ColumnUpSection.Index = 1;
            splice.ColumnLowSection.Index = 1;
            splice.EndPlate.Width = 0.32;
            splice.EndPlate.Height = 0.32;
            splice.EndPlate.Thickness = 0.02;
            BoltData bolts = splice.Bolts;
            Bolts(bolts);
            bolts.ListSpaces.Clear();
            bolts.ListSpaces.Add(0.26);
            bolts.ListSpacesColumn.Clear();
            bolts.ListSpacesColumn.Add(0.26);
            bolts.RowsCount = 2;
            bolts.ColumnCount = 2;
            bolts.DistanceUpper = 0.03;
            bolts.DistanceLower = 0.03;
            bolts.DistanceSide = 0.03;
            bolts.DistanceSideRight = 0.03;
            splice.WeldThick = 0.006;
            data.Issue.RTubeEndplateForces.Forces.NBarForce = 100e3 * factor;
            data.Issue.RTubeEndplateForces.Forces.Moment = 20e3 * factor;
            data.Issue.RTubeEndplateForces.Forces.VBarForce = 40e3 * factor;
            return data;
        }

        /// <summary>A concrete block under the plate and M24 10.9 anchors 0.5 m deep.</summary>
        internal static void Foundation(ColBaseParentData tubeBase)
        {
            tubeBase.CharResistFoot = 25e6;
            tubeBase.CharResistGrout = 25e6;
            tubeBase.Gamma = 1.5;
            tubeBase.FrictCoeffGrout = 0.2;
            tubeBase.FoundPlate.Width = 1.2;
            tubeBase.FoundPlate.Height = 1.2;
            tubeBase.FoundPlate.Thickness = 0.8;
            tubeBase.AnchorBolts.BoltDiameter.Index = 7;
            tubeBase.AnchorBolts.BoltClass.Index = 8;
            tubeBase.AnchorBolts.HeightEffective = 0.5;
            tubeBase.ReductCoeffBeta = 0.85;
            tubeBase.WeldThickWeb = 0.006;
        }

        /// <summary>M16 bolts of class 10.9.</summary>
        private static void Bolts(BoltData bolts)
        {
            bolts.BoltDiameter.Index = 5;
            bolts.BoltClass.Index = 8;
        }

        /// <summary>
        /// A new program project of the given type to calculate, with the three tubes.
        /// </summary>
        internal static ProjectData NewProject(ConnectionType type)
        {
            return Projects.NewCalculable(type, Tube("CHS 219.1x10", 36, 0.2191, 0.01), Tube("SHS 200x10", 31, 0.2, 0.01), Tube("SHS 100x5", 31, 0.1, 0.005));
        }

        /// <summary>A circular (type 36) or square (31) hollow section of width h and wall t (m).</summary>
        private static Section Tube(string name, int type, double h, double t)
        {
            bool circular = type == 36;
            double inner = h - 2 * t;
            var section = new Section();
            section.Name = name;
            section.Type = type;
            section.H = h;
            section.B = h;
            section.EA = t;
            section.ES = t;
            section.RA = 0;
            section.SX = circular ? Math.PI * (h - t) * t : h * h - inner * inner;
            section.IY = circular ? Math.PI / 64 * (Math.Pow(h, 4) - Math.Pow(inner, 4)) : (Math.Pow(h, 4) - Math.Pow(inner, 4)) / 12;
            section.IZ = (double)section.IY;
            section.IX = 2 * (double)section.IY;
            section.SY = (double)section.IY / (h / 2);
            section.SZ = (double)section.SY;
            section.VY = h / 2;
            section.VPY = h / 2;
            section.VZ = h / 2;
            section.VPZ = h / 2;
            // Zero plastic moduli: the section works them out from its dimensions.
            section.MSY = 0;
            section.MSZ = 0;
            section.SURF = 1;
            section.MASS = 50;
            section.GAMMA = 0;
            section.TORS = 0;
            section.IOMEGA = 0;
            return section;
        }
    }
}
