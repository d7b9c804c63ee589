/*
 * Lays out and draws a tube truss node on three canvases. ComputeLayout turns the data into scaled
 * sizes, angle functions and a centre point, and sizes every canvas. DrawNode then draws the chord
 * side view, the diagonals, the chord section and the plates from those fields. DrawForcesView
 * draws the node again, with sensitive false, and adds force marks at the member ends.
 * ComputeLayout has to run before the other two, because they only read the fields it sets.
 */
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
        private void ComputeLayout()
        {
            TubeTrussData data = tubeTrussData;
            // Every size taken from the data is multiplied by UnitFactor, so a chord height of 0.1
            // becomes a chordHeight of 100.
            double k = UnitFactor;
            chordHeight = data.Chord.Height * k;
            chordWidth = data.Chord.Width * k;
            diag1Height = data.Diag1.Height * k;
            diag2Height = data.Diag2.Height * k;
            diag3Height = data.Diag3.Height * k;
            cos1 = Cosine(data.Q1 * DegreesToRadians);
            sin1 = Sine(data.Q1 * DegreesToRadians);
            tan1 = Tangent(data.Q1 * DegreesToRadians);
            cos2 = Cosine(data.Q2 * DegreesToRadians);
            sin2 = Sine(data.Q2 * DegreesToRadians);
            tan2 = Tangent(data.Q2 * DegreesToRadians);
            // Each drawn diagonal is twice the chord height plus its own height long, so
            // chordHeight 100 and diag1Height 80 give a diag1Length of 280. The third diagonal has
            // no height term.
            diag1Length = 2 * chordHeight + diag1Height;
            diag2Length = 2 * chordHeight + diag2Height;
            diag3Length = 2 * chordHeight;
            e0Length = data.e0 * k;
            gap1Length = data.g1 * k;
            gapLength = data.g * k;
            gap2Length = data.g2 * k;
            // The plate thicknesses are zero when the plate is absent, so they drop out of the
            // width, height and position sums below. The plate heights and widths are read either
            // way.
            hPlateThickness = data.IsHorizontalPlateExist ? data.HorizontalPlate.Thickness * k : 0;
            hPlateHeight = data.HorizontalPlate.Height * k;
            hPlateWidth = data.HorizontalPlate.Width * k;
            vPlateThickness = data.IsVerticalPlateExist ? data.VerticalPlate.Thickness * k : 0;
            vPlateHeight = data.VerticalPlate.Height * k;
            vPlateWidth = data.VerticalPlate.Width * k;
            // Zero offsets centre both plates on the node's x.
            hPlateOffset = 0;
            vPlateOffset = 0;

            // halfWidth is the larger of the diagonals' horizontal reach and half the longer
            // plate, plus 100. For example, diag1Length 280 at 45 degrees reaches about 198 and a
            // 300 plate gives 150, so halfWidth is about 298.
            halfWidth = Max(Max(diag1Length * cos1, diag2Length * cos2), Max(hPlateHeight, vPlateHeight) / 2) + 100;
            double rise = Max(Max(diag1Length * sin1, diag2Length * sin2), diag3Length);
            // The chord side view spans halfWidth either side of nodePoint, which sits at
            // halfWidth + 100, so the 200 term leaves a margin of 100 at each end. In between come
            // SectionGap, two vertical plate thicknesses and the wider of the chord and horizontal
            // plate for the section.
            double width = 2 * halfWidth + SectionGap + 2 * vPlateThickness + Max(chordWidth, hPlateWidth) + 200;
            // The height is symmetric about nodePoint: the highest diagonal rise, the chord and
            // the horizontal plate count on both halves, plus a margin of 100 at the top and at
            // the bottom.
            double height = 2 * (rise + chordHeight + hPlateThickness) + 200;
            // All three canvases get the same size, so the same nodePoint serves each view.
            foreach (Canvas canvas in new[] { geometryCanvas, diagonalsCanvas, forcesCanvas })
            {
                SetWidth(canvas, width);
                SetHeight(canvas, height);
            }
            nodePoint = new Point(halfWidth + 100, height / 2);
            // Both scales follow the larger ratio to the reference size, rounded to two places. A
            // 1680 by 300 canvas gives ratios of 2 and 1, so textScale is 2.
            textScale = Max(Round(width / ReferenceWidth, 2), Round(height / ReferenceHeight, 2));
            strokeScale = textScale;
        }

        /// <summary>
        /// Draws the chord along the node, the diagonals from its upper face at their angles
        /// (shifted by the eccentricity e0), the plates on it and, beside it, the chord's section
        /// with its plates.
        /// </summary>
        private void DrawNode(Canvas canvas, bool sensitive)
        {
            TubeTrussData data = tubeTrussData;
            Point node = nodePoint;
            double top = node.Y - 0.5 * chordHeight;
            // The chord side view starts halfWidth left of the node and runs 2 * halfWidth, so it
            // is centred on the node.
            chordProfile = DrawMember(canvas, data.ChordSection, data.Chord, new Point(node.X - halfWidth, node.Y), 0, 2 * halfWidth, Profile.ViewType.Side, sensitive);
            // Each diagonal starts on the chord's top face. The first shifts left by (e0Length +
            // half chordHeight) / tan1 and the second right by the matching tan2 term. With
            // e0Length 0, chordHeight 100 and a 45 degree angle, the shift is 50. A missing
            // diagonal leaves its profile null.
            diag1Profile = !GetIsDiag1Exist(data) ? null : DrawMember(canvas, data.Diag1Section, data.Diag1, new Point(node.X - (e0Length + 0.5 * chordHeight) / tan1, top), data.Q1 - 180, diag1Length, Profile.ViewType.Side, sensitive);
            diag2Profile = !GetIsDiag2Exist(data) ? null : DrawMember(canvas, data.Diag2Section, data.Diag2, new Point(node.X + (e0Length + 0.5 * chordHeight) / tan2, top), -data.Q2, diag2Length, Profile.ViewType.Side, sensitive);
            // The third diagonal stands straight up from the top face at the node's x.
            diag3Profile = !GetIsDiag3Exist(data) ? null : DrawMember(canvas, data.Diag3Section, data.Diag3, new Point(node.X, top), -90, diag3Length, Profile.ViewType.Side, sensitive);

            // The section's x centre lies past the chord end by SectionGap and one vertical plate
            // thickness, then half the wider of the chord and horizontal plate.
            double section = node.X + halfWidth + SectionGap + vPlateThickness + 0.5 * Max(chordWidth, hPlateWidth);
            chordSectionProfile = DrawMember(canvas, data.ChordSection, data.Chord, new Point(section, node.Y), 0, 0, Profile.ViewType.Section, sensitive);
            if (data.IsHorizontalPlateExist)
            {
                // The horizontal plate is centred half its thickness above the top face, so it
                // lies on the face. It spans hPlateHeight in side view and hPlateWidth in section.
                hPlate = DrawNodePlate(canvas, new Point(node.X + hPlateOffset, top - 0.5 * hPlateThickness), hPlateThickness, hPlateHeight, sensitive);
                hPlateSection = DrawNodePlate(canvas, new Point(section, top - 0.5 * hPlateThickness), hPlateThickness, hPlateWidth, sensitive);
            }
            if (data.IsVerticalPlateExist)
            {
                vPlate = DrawNodePlate(canvas, new Point(node.X + vPlateOffset, node.Y), vPlateWidth, vPlateHeight, sensitive);
                // The vertical plate's section sits against the right edge of the wider of chord
                // and horizontal plate, with its centre half its thickness further right.
                vPlateSection = DrawNodePlate(canvas, new Point(section + 0.5 * Max(chordWidth, hPlateWidth) + 0.5 * vPlateThickness, node.Y), vPlateWidth, vPlateThickness, sensitive);
            }
        }

        private Profile DrawMember(Canvas canvas, BraveRex.Data.ProfileSelector selector, ProfileData member, Point start, double angle, double length, Profile.ViewType view, bool sensitive)
        {
            // With no section selected this returns null without drawing, so a profile field can
            // be null even for a member that exists.
            if (selector.Selected == null)
            {
                return null;
            }
            double k = UnitFactor;
            // Member sizes are scaled by UnitFactor as in the layout, and the outline width
            // follows strokeScale.
            Profile profile = new Profile(start, selector.Selected.Type, member.Height * k, member.Width * k, member.WebThickness * k, member.FlangeThickness * k);
            SetProfileView(profile, view);
            SetProfileSideDirection(profile, Profile.Direction.Right);
            SetProfileLength(profile, length);
            SetProfileRotationAngle(profile, angle);
            SetProfileIsSensitive(profile, sensitive);
            SetProfileStrokeThickness(profile, strokeScale);
            DrawProfile(profile, canvas);
            return profile;
        }

        private Plate DrawNodePlate(Canvas canvas, Point center, double height, double width, bool sensitive)
        {
            Plate plate = new Plate(center, height, width, height, Plate.PlateType.Rectangle);
            SetPlateView(plate, Plate.ViewType.Front);
            SetPlateIsSensitive(plate, sensitive);
            SetPlateFillColor(plate, GetLightGrayBrush());
            plate.StrockeThickness = strokeScale;
            DrawPlate(plate, canvas);
            return plate;
        }

        /// <summary>
        /// The force view: the members with the axial force and moment of each end, the chord's
        /// on both sides and each diagonal's, tied to the fields of the forces page.
        /// </summary>
        private void DrawForcesView()
        {
            TubeTrussData data = tubeTrussData;
            Canvas canvas = forcesCanvas;
            Point node = nodePoint;
            // The canvas is cleared and the node redrawn with sensitive false before the force
            // marks are added on top.
            ClearChildren(GetChildren(canvas));
            DrawNode(canvas, false);
            DrawMemberForces(canvas, new Point(node.X - halfWidth, node.Y), Forces.Direction.Left, GetTubeN01Text(), GetTubeM01Text(), EC3.App.TubeTrussForcesPage.txtN01, EC3.App.TubeTrussForcesPage.txtM01);
            DrawMemberForces(canvas, new Point(node.X + halfWidth, node.Y), Forces.Direction.Right, GetTubeN02Text(), GetTubeM02Text(), EC3.App.TubeTrussForcesPage.txtN02, EC3.App.TubeTrussForcesPage.txtM02);
            // Diagonal ends are found from nodePoint along each angle by the member length. The
            // third diagonal's end lies straight above the top face, diag3Length up.
            if (GetIsDiag1Exist(data))
                DrawMemberForces(canvas, new Point(node.X - diag1Length * cos1, node.Y - diag1Length * sin1), Forces.Direction.Up, GetTubeN1Text(), GetTubeM1Text(), EC3.App.TubeTrussForcesPage.txtN1, EC3.App.TubeTrussForcesPage.txtM1);
            if (GetIsDiag2Exist(data))
                DrawMemberForces(canvas, new Point(node.X + diag2Length * cos2, node.Y - diag2Length * sin2), Forces.Direction.Up, GetTubeN2Text(), GetTubeM2Text(), EC3.App.TubeTrussForcesPage.txtN2, EC3.App.TubeTrussForcesPage.txtM2);
            if (GetIsDiag3Exist(data))
                DrawMemberForces(canvas, new Point(node.X, node.Y - 0.5 * chordHeight - diag3Length), Forces.Direction.Up, GetTubeN3Text(), GetTubeM3Text(), EC3.App.TubeTrussForcesPage.txtN3, EC3.App.TubeTrussForcesPage.txtM3);
        }

        private void DrawMemberForces(Canvas canvas, Point end, Forces.Direction direction, object axialText, object momentText, Control axial, Control moment)
        {
            // memberForces keeps only the axial mark of the latest call. The texts are cast to
            // string, so a value of any other type throws InvalidCastException, while null passes.
            memberForces = new Forces(end, direction, Forces.FType.LineForce, (string)axialText);
            SetForcesTextBoxControl(memberForces, axial);
            DrawForces(memberForces, canvas);
            // The moment mark sits 30 above the axial mark at the same end and points the same
            // way.
            Forces bending = new Forces(new Point(end.X, end.Y - 30), direction, Forces.FType.Moment, (string)momentText);
            SetForcesTextBoxControl(bending, moment);
            DrawForces(bending, canvas);
        }
    }
}
