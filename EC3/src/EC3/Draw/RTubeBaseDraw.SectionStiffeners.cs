namespace EC3.Draw
{
    using System.Windows.Controls;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Media3D;
    using System.Windows.Markup;
    using System.Windows.Ink;


    using EC3;
    using EC3.Data;
    using EC3.Draw;


    internal partial class RTubeBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// The stiffeners in plan round the tube's section, as the RTubeBase picture has them. Flange
        /// stiffeners: a side stiffener along each side of the tube, the plate's height less Es at
        /// each end, and at each corner a flange stiffener from it to Es short of the plate's edge.
        /// Web stiffeners: a diagonal stiffener from each corner of the tube towards the plate's
        /// corner, Es short of it.
        /// </summary>
        protected override void DrawSectionStiffeners(Canvas canvas)
        {
            double thickness = GetStiffenerThickness(baseData.WebStiffeners) * UnitFactor;
            double height = baseData.WebStiffeners.Height * UnitFactor;
            double es = GetStiffenerCutEs(baseData.WebStiffeners) * UnitFactor;
            Point origin = sectionColumnProfile.PathPoints[0];
            double width = GetProfileWidth(sectionColumnProfile);
            double depth = GetProfileHeight(sectionColumnProfile);

            if (GetStiffenerIsPresent(GetTrapezStiffeners(baseData)))
            {
                leftSideStiffener = DrawStiffenerPlate(new Point(origin.X - (width + thickness) / 2, origin.Y), height, baseData.EndPlate.Height * UnitFactor - 2 * es, thickness, 0, canvas);
                rightSideStiffener = DrawStiffenerPlate(new Point(origin.X + (width + thickness) / 2, origin.Y), height, baseData.EndPlate.Height * UnitFactor - 2 * es, thickness, 0, canvas);

                // The flange stiffeners lie across the side stiffeners' ends: top left, then down,
                // across the tube and both side stiffeners, and back up.
                double flangeLength = baseData.EndPlate2 * UnitFactor - es - thickness;
                Point point = new Point(origin.X - thickness - (width + flangeLength) / 2, origin.Y - (depth - GetProfileTf(sectionColumnProfile)) / 2);
                topLeftCrossStiffener = DrawStiffenerPlate(point, height, flangeLength, thickness, 90, canvas);
                point.Y += depth - thickness;
                bottomLeftCrossStiffener = DrawStiffenerPlate(point, height, flangeLength, thickness, 90, canvas);
                point.X += width + flangeLength + thickness * 2;
                bottomRightCrossStiffener = DrawStiffenerPlate(point, height, flangeLength, thickness, 90, canvas);
                point.Y -= depth - thickness;
                topRightCrossStiffener = DrawStiffenerPlate(point, height, flangeLength, thickness, 90, canvas);
            }
            else
            {
                leftSideStiffener = null;
                rightSideStiffener = null;
                topLeftCrossStiffener = null;
                bottomLeftCrossStiffener = null;
                bottomRightCrossStiffener = null;
                topRightCrossStiffener = null;
            }

            if (!GetStiffenerIsPresent(baseData.WebStiffeners))
                return;
            // The diagonal runs along ep2 against ep1 from the tube's corner; its long edges lie
            // half a thickness either side of that line.
            double angle = Atan(baseData.EndPlate2 / baseData.EndPlate1);
            double length = Sqrt(Pow(baseData.EndPlate2 * UnitFactor, 2) + Pow(baseData.EndPlate1 * UnitFactor, 2)) - es;
            foreach (Vector sign in new[] { new Vector(1, -1), new Vector(1, 1), new Vector(-1, 1), new Vector(-1, -1) })
            {
                Point corner = new Point(origin.X + sign.X * width / 2, origin.Y + sign.Y * depth / 2);
                Point end = new Point(corner.X + sign.X * length * Sin(angle), corner.Y + sign.Y * length * Cos(angle));
                Vector side = new Vector(thickness / 2 * Cos(angle), -sign.X * sign.Y * thickness / 2 * Sin(angle));
                Plate diagonal = new Plate(corner - side, height, length, thickness, Plate.PlateType.FreeShape);
                diagonal.FreeShapePoints.Add(corner - side);
                diagonal.FreeShapePoints.Add(end - side);
                diagonal.FreeShapePoints.Add(end + side);
                diagonal.FreeShapePoints.Add(corner + side);
                SetPlateFillColor(diagonal, Brushes.Black);
                SetPlateView(diagonal, Plate.ViewType.Front);
                SetPlateScaleTransOrigin(diagonal, InsertPoint);
                SetPlateStrokeThickness(diagonal, sideStrokeScale);
                DrawPlate(diagonal, canvas);
            }
        }

        private Plate DrawStiffenerPlate(Point insert, double height, double length, double thickness, double angle, Canvas canvas)
        {
            Plate plate = new Plate(insert, height, length, thickness, Plate.PlateType.Rectangle);
            SetPlateFillColor(plate, Brushes.Black);
            SetPlateView(plate, Plate.ViewType.Top);
            SetPlateRotationAngle(plate, angle);
            SetPlateScaleTransOrigin(plate, InsertPoint);
            SetPlateStrokeThickness(plate, sideStrokeScale);
            DrawPlate(plate, canvas);
            return plate;
        }
    }
}
