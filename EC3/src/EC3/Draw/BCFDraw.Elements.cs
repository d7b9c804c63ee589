using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFDraw
    {
        // Clip width of the beam (Clipping).
        private double clipWidth;

        /// <summary>
        /// Draws the joint on a canvas: in side view the column, the end plate, the beam and the
        /// column's ribs, and the front view (Draw). Under the forces its parts don't react to the
        /// mouse.
        /// </summary>
        private void DrawElements(Canvas canvas, bool forces)
        {
            double column = data.Column.Height * unitFactor;
            profile2 = SideProfile(data.Column, new Point(FirstOriginPoint.X - column / 2.0, 50.0), drawingHeight - 100.0, 90.0, canvas, forces);
            if (GetBeamHeightAngle(data) == 0.0)
                SetBeamHeightAngle(data, data.Beam.Height);
            // Half the extra depth of the inclined cut, mirrored above 90 degrees (as in Draw).
            double offset = (GetBeamHeightAngle(data) - data.Beam.Height) / 2.0 * unitFactor;
            if (data.Angle > 90)
                offset *= -1.0;
            double thickness = data.IsEndPlate ? data.EndPlate.Thickness * unitFactor : 0.0;
            plate1 = null;
            if (data.IsEndPlate)
            {
                plate1 = new Plate(new Point(FirstOriginPoint.X + thickness / 2.0, FirstOriginPoint.Y - (data.EndPlateUpper - data.EndPlateLower) * unitFactor / 2.0 + offset),
                    data.EndPlate.Height * unitFactor, data.EndPlate.Width * unitFactor, thickness, Plate.PlateType.Rectangle);
                SidePlate(plate1, GetGrayBrush(), canvas, forces);
            }
            profile1 = SideProfile(data.Beam, new Point(FirstOriginPoint.X + thickness, FirstOriginPoint.Y + shiftValue), sideMargin + 120.0,
                data.Angle <= 90 ? alphaAngle : -alphaAngle, canvas, forces);
            // Ribs across the column web at the beam's flanges, seen edge on.
            double beam = GetBeamHeightAngle(data) * unitFactor;
            plate2 = data.IsRibUpper ? Rib(FirstOriginPoint.Y + offset - beam / 2.0, canvas, forces) : null;
            plate3 = data.IsRibLower ? Rib(FirstOriginPoint.Y + offset + beam / 2.0, canvas, forces) : null;
            Draw(canvas);
        }

        private Profile SideProfile(ProfileData section, Point insertion, double length, double angle, Canvas canvas, bool forces)
        {
            Profile profile = new Profile(insertion, Profile.ProfileType.H_Shape, section.Height * unitFactor, section.Width * unitFactor,
                section.WebThickness * unitFactor, section.FlangeThickness * unitFactor);
            SetProfileView(profile, Profile.ViewType.Side);
            SetProfileStrokeColor(profile, GetBlackBrush());
            SetProfileSelectedColor(profile, GetBlueBrush());
            SetProfileIsSensitive(profile, !forces);
            SetProfileLength(profile, length);
            SetProfileRotationAngle(profile, angle);
            SetProfileScaleTransOrigin(profile, FirstOriginPoint);
            SetProfileStrokeThickness(profile, scale);
            DrawProfile(profile, canvas);
            return profile;
        }

        private Plate Rib(double y, Canvas canvas, bool forces)
        {
            double flange = data.Column.FlangeThickness * unitFactor;
            double length = data.Column.Height * unitFactor - 2.0 * flange;
            Plate rib = new Plate(new Point(FirstOriginPoint.X - flange - length / 2.0, y), length, data.Rib.Width * unitFactor, data.Rib.Thickness * unitFactor, Plate.PlateType.Rectangle);
            SetPlateRotationAngle(rib, 90.0);
            SidePlate(rib, GetGrayBrush(), canvas, forces);
            return rib;
        }

        private void SidePlate(Plate plate, object fill, Canvas canvas, bool forces)
        {
            SetPlateView(plate, Plate.ViewType.Left);
            SetPlateFillColor(plate, fill);
            SetPlateIsSensitive(plate, !forces);
            SetPlateScaleTransOrigin(plate, FirstOriginPoint);
            SetPlateStrokeThickness(plate, scale);
            DrawPlate(plate, canvas);
        }

        /// <summary>
        /// The axis of the end plate (the beam's end) in side view, reaching three fifths of the
        /// plate height above and below its middle.
        /// </summary>
        private void DrawAxisLines(Canvas canvas)
        {
            double x = FirstOriginPoint.X + (data.IsEndPlate ? data.EndPlate.Thickness * unitFactor : 0.0);
            double y = FirstOriginPoint.Y - (data.EndPlateUpper - data.EndPlateLower) * unitFactor / 2.0;
            double reach = data.EndPlate.Height * unitFactor / 5.0 * 3.0;
            canvas.Children.Add(new DashedLine(new Point(x, y - reach), new Point(x, y + reach)));
        }

        /// <summary>
        /// The connectors canvas: the joint with the bolts in side view (through the end plate) and
        /// in front view (on the end plate).
        /// </summary>
        private void DrawBoltmap()
        {
            connectionCanvas.Children.Clear();
            DrawElements(connectionCanvas, false);
            if (data.IsEndPlate)
            {
                BoltData bolt = data.Bolt;
                EC3Collection<double> rows = new EC3Collection<double>();
                double rowsLength = 0.0;
                foreach (double space in bolt.ListSpaces)
                {
                    rows.Add(space * unitFactor);
                    rowsLength += space * unitFactor;
                }
                EC3Collection<double> columns = new EC3Collection<double>();
                columns.Add(bolt.Width * unitFactor);
                boltmap1 = BoltView(new Point(plate1.PathPoints[1].X, plate1.PathPoints[1].Y + bolt.DistanceUpper * unitFactor), Boltmap.ViewType.Left, rows, columns,
                    (data.EndPlate.Thickness + data.Column.FlangeThickness) * unitFactor);
                boltmap2 = BoltView(new Point(plate9.PathPoints[1].X + (bolt.DistanceSide + bolt.Width / 2.0) * unitFactor, plate9.PathPoints[1].Y + bolt.DistanceUpper * unitFactor + rowsLength / 2.0),
                    Boltmap.ViewType.Front, rows, columns, 0.0);
            }
            PlaceProfile();
        }

        private Boltmap BoltView(Point insertion, Boltmap.ViewType view, EC3Collection<double> rows, EC3Collection<double> columns, double length)
        {
            Boltmap boltmap = new Boltmap(insertion, Boltmap.BoltmapType.IrregularMap, rows, columns, data.Bolt.Diameter);
            boltmap.HoleDiam = data.Bolt.Diameter;
            boltmap.HeadDiam = data.Bolt.HeadDiameter;
            boltmap.HeadHeight = data.Bolt.HeadHeight;
            boltmap.Length = length;
            boltmap.View = view;
            boltmap.ScaleTransOrigin = FirstOriginPoint;
            boltmap.StrockeThickness = scale;
            boltmap.Draw(connectionCanvas);
            return boltmap;
        }

        /// <summary>
        /// The forces canvas: the joint, which doesn't react to the mouse there.
        /// </summary>
        private void DrawForces()
        {
            forcesCanvas.Children.Clear();
            DrawElements(forcesCanvas, true);
            PlaceProfile();
        }

        /// <summary>
        /// The point where two line segments cross; false when they are parallel or don't meet.
        /// </summary>
        internal static bool GetIntersection(Line first, Line second, out Point point)
        {
            Vector r = new Vector(first.X2 - first.X1, first.Y2 - first.Y1);
            Vector s = new Vector(second.X2 - second.X1, second.Y2 - second.Y1);
            Vector q = new Vector(second.X1 - first.X1, second.Y1 - first.Y1);
            double cross = Vector.CrossProduct(r, s);
            double t = cross == 0.0 ? -1.0 : Vector.CrossProduct(q, s) / cross;
            double u = cross == 0.0 ? -1.0 : Vector.CrossProduct(q, r) / cross;
            point = new Point(first.X1 + t * r.X, first.Y1 + t * r.Y);
            return t >= 0.0 && t <= 1.0 && u >= 0.0 && u <= 1.0;
        }
    }
}
