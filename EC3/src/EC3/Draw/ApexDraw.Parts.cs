using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    //Apex View
    public partial class ApexDraw
    {
        // Clip width and sloped canvas height of the beams (PlaceAndClipBeams).
        private double clipWidth;
        private double slopedCanvasHeight;

        /// <summary>
        /// Draws the joint (beams and plates) on a canvas; under the forces its parts don't react
        /// to the mouse.
        /// </summary>
        private void DrawJoint(Canvas canvas, bool forces)
        {
            DrawMembers(canvas, !forces);
            DrawPlates(canvas, !forces);
        }

        /// <summary>
        /// The two beams in side view, each running from its end plate away from the joint; each
        /// drawing places and clips them at its end (PlaceAndClipBeams).
        /// </summary>
        private void DrawMembers(Canvas canvas, bool sensitive = true)
        {
            profile1 = SideBeam(apexData.Beam1, -1.0, canvas, sensitive);
            profile2 = SideBeam(apexData.Beam2, 1.0, canvas, sensitive);
        }

        private Profile SideBeam(ProfileData beam, double side, Canvas canvas, bool sensitive)
        {
            Profile profile = new Profile(new Point(jointX + side * GetPlateThickness(GetPlate1(apexData)) * unitFactor, JointPosition.Y + offset), Profile.ProfileType.H_Shape,
                beam.Height * unitFactor, beam.Width * unitFactor, beam.WebThickness * unitFactor, beam.FlangeThickness * unitFactor);
            profile.View = Profile.ViewType.Side;
            profile.SideDirection = side < 0.0 ? Profile.Direction.Left : Profile.Direction.Right;
            profile.Length = stiffenerExtent + 120.0;
            // The side sign mirrors the slope, so the two beams fall away symmetrically from the
            // joint.
            profile.RotationAngle = side * alpha;
            profile.IsSensitive = sensitive;
            profile.ScaleTransOrigin = JointPosition;
            profile.StrockeThickness = forceScale;
            profile.Draw(canvas);
            return profile;
        }

        /// <summary>
        /// The end plates in side view at the joint, and at the axis the front view: end plate,
        /// beam section and the stiffeners above and below it.
        /// </summary>
        private void DrawPlates(Canvas canvas, bool sensitive = true)
        {
            // A zero sloped height is written back as the beam height, so haunchOffset then comes
            // out zero.
            if (GetBeam1HeightAngle(apexData) == 0.0)
                SetBeam1HeightAngle(apexData, apexData.Beam1.Height);
            // Half the extra depth of the sloped cut; above 180° the haunch grows the other way.
            double haunchOffset = (GetBeam1HeightAngle(apexData) - apexData.Beam1.Height) / 2.0 * unitFactor;
            if (GetAngle(apexData) > 180.0)
                haunchOffset *= -1.0;
            // End plates sit half the difference of the upper and lower overhangs off the haunch
            // centre; upper 30 and lower 10 give -10 * unitFactor, raising the plate on a canvas
            // whose Y grows downward.
            double shift = haunchOffset - (apexData.EndPlateUpper - apexData.EndPlateLower) * unitFactor / 2.0;
            double plateThickness = GetPlateThickness(GetPlate1(apexData)) * unitFactor;
            // The two plates sit half a thickness either side of jointX so they meet there; the
            // beams in SideBeam start a full thickness out, at each plate's outer face.
            plate1 = EndPlate(new Point(jointX - plateThickness / 2.0, JointPosition.Y + shift), Plate.ViewType.Left, canvas, sensitive);
            plate2 = EndPlate(new Point(jointX + plateThickness / 2.0, JointPosition.Y + shift), Plate.ViewType.Left, canvas, sensitive);
            plate11 = EndPlate(new Point(axisPoint.X, axisPoint.Y + shift), Plate.ViewType.Front, canvas, sensitive);

            ProfileData beam = apexData.Beam1;
            profile3 = new Profile(new Point(axisPoint.X, axisPoint.Y + haunchOffset), Profile.ProfileType.H_Shape,
                GetBeam1HeightAngle(apexData) * unitFactor, beam.Width * unitFactor, beam.WebThickness * unitFactor, beam.FlangeThickness * unitFactor);
            profile3.FillColor = System.Windows.Media.Brushes.LightGray;
            profile3.IsSensitive = sensitive;
            profile3.ScaleTransOrigin = JointPosition;
            profile3.StrockeThickness = forceScale;
            profile3.Draw(canvas);

            // Upper stiffener above the section, lower one below it, each with its flange outside.
            plate3 = plate4 = plate5 = plate6 = null;
            for (int side = -1; side <= 1; side += 2)
            {
                StiffenerData stiffener = side < 0 ? apexData.StiffenerUpper : apexData.StiffenerLower;
                if (!stiffener.IsPresent)
                    continue;
                Point point = new Point(axisPoint.X, axisPoint.Y);
                // Comparison binds tighter than ==, so this tests whether the slope is above 180°
                // exactly when this is the upper stiffener; only the stiffener on the side the
                // haunch grows is moved by the full haunchOffset times two.
                if (GetAngle(apexData) > 180.0 == side < 0)
                    point.Y += haunchOffset * 2.0;
                double flange = stiffener.IsFalnge ? stiffener.FlangeThickness * unitFactor : 0.0;
                // The flange is taken out of the stiffener height so web plus flange equal Height.
                double height = stiffener.Height * unitFactor - flange;
                // The web centre sits half the section plus half the web outside the section
                // centre.
                point.Y += side * (profile3.Height + height) / 2.0;
                Plate web = StiffenerPlate(point, height, stiffener.Length * unitFactor, stiffener.Thickness * unitFactor, canvas, sensitive);
                Plate flangePlate = null;
                if (stiffener.IsFalnge)
                {
                    // Moving another half Height puts the flange centre half a flange thickness
                    // inside the outer end; Height 100 and flange 10 give a web centred 45 out and
                    // a flange spanning 90 to 100.
                    point.Y += side * stiffener.Height * unitFactor / 2.0;
                    flangePlate = StiffenerPlate(point, flange, flange, stiffener.FlangeWidth * unitFactor, canvas, sensitive);
                }
                if (side < 0)
                {
                    plate3 = web;
                    plate4 = flangePlate;
                }
                else
                {
                    plate5 = web;
                    plate6 = flangePlate;
                }
            }
        }

        private Plate EndPlate(Point center, Plate.ViewType view, Canvas canvas, bool sensitive)
        {
            PlateData data = apexData.Plate1;
            Plate plate = new Plate(center, data.Height * unitFactor, data.Width * unitFactor, data.Thickness * unitFactor, Plate.PlateType.Rectangle);
            plate.View = view;
            plate.FillColor = System.Windows.Media.Brushes.Gray;
            plate.IsSensitive = sensitive;
            plate.ScaleTransOrigin = JointPosition;
            plate.StrockeThickness = forceScale;
            plate.Draw(canvas);
            return plate;
        }

        private Plate StiffenerPlate(Point center, double height, double width, double thick, Canvas canvas, bool sensitive)
        {
            Plate plate = new Plate(center, height, width, thick, Plate.PlateType.Rectangle);
            plate.View = Plate.ViewType.Left;
            plate.IsSensitive = sensitive;
            plate.ScaleTransOrigin = JointPosition;
            plate.StrockeThickness = forceScale;
            plate.Draw(canvas);
            return plate;
        }

        /// <summary>
        /// The connectors canvas: the joint with the bolts in side view (through both end plates)
        /// and in front view (on the front end plate).
        /// </summary>
        private void DrawBoltmap()
        {
            // The joint must be redrawn before plate1 and plate11 are read below, since they are
            // reassigned here.
            ClearChildren(GetChildren(connectionCanvas));
            DrawJoint(connectionCanvas, false);
            BoltData bolt = apexData.Bolt;
            EC3Collection<double> rows = new EC3Collection<double>();
            double rowsLength = 0.0;
            // With no spaces the rows stay empty and rowsLength stays 0.
            foreach (double space in bolt.ListSpaces)
            {
                rows.Add(space * unitFactor);
                rowsLength += space * unitFactor;
            }
            EC3Collection<double> columns = new EC3Collection<double>();
            columns.Add(bolt.Width * unitFactor);
            Point side = new Point(plate1.PathPoints[1].X, plate1.PathPoints[1].Y + bolt.DistanceUpper * unitFactor);
            // The front view is inserted at the centre of the bolt group: half the column width
            // and half the summed row spacings past the edge distances.
            Point front = new Point(plate11.PathPoints[1].X + bolt.DistanceSide * unitFactor + bolt.Width * unitFactor / 2.0,
                plate11.PathPoints[1].Y + bolt.DistanceUpper * unitFactor + rowsLength / 2.0);
            // In side view the bolts run through both end plates; the front view has no length.
            boltmap1 = BoltView(side, Boltmap.ViewType.Left, rows, columns, (GetPlateThickness(GetPlate1(apexData)) + GetPlateThickness(GetPlate2(apexData))) * unitFactor);
            boltmap2 = BoltView(front, Boltmap.ViewType.Front, rows, columns, 0.0);
            // Beams are placed and clipped only after the joint and bolts are drawn.
            PlaceAndClipBeams();
        }

        private Boltmap BoltView(Point insertion, Boltmap.ViewType view, EC3Collection<double> rows, EC3Collection<double> columns, double length)
        {
            Boltmap boltmap = new Boltmap(insertion, Boltmap.BoltmapType.IrregularMap, rows, columns, GetBoltDiameter(GetBolt(apexData)));
            SetBoltmapHoleDiam(boltmap, GetBoltDiameter(GetBolt(apexData)));
            SetBoltmapHeadDiam(boltmap, GetBoltHeadDiameter(GetBolt(apexData)));
            SetBoltmapHeadHeight(boltmap, GetBoltHeadHeight(GetBolt(apexData)));
            boltmap.Length = length;
            SetBoltmapView(boltmap, view);
            SetBoltmapScaleTransOrigin(boltmap, JointPosition);
            SetBoltmapStrokeThickness(boltmap, forceScale);
            DrawBoltmapOnCanvas(boltmap, connectionCanvas);
            return boltmap;
        }
    }
}
