using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFImageGenerator : ImageGeneratorBase
    {
        // Clip width of the beam (CreateBeamClip).
        private double _clipWidth;

        public BCFImageGenerator()
        {
            // Unit zoom and stroke scales and 1000 drawing units to the metre, until the canvas is
            // sized (SetupCanvas).
            _textScale = 1d;
            _strokeThickness = 1d;
            _zoom = 1d;
            _unitFactor = 1000d;
        }

        /// <summary>
        /// The picture, from the joint's angles: the side view, the front view, the bolts and the
        /// dimensions (which place and clip the beam at their end).
        /// </summary>
        private void DrawConnection(Canvas canvas, BCFData bcf)
        {
            _alpha = GetAlpha(bcf);
            _gammaUp = GetGammaUp(bcf);
            _betaUp = GetBetaUp(bcf);
            _gammaLow = Abs(GetGammaLow(bcf));
            _betaLow = GetBetaLow(bcf);
            PlotSJ(canvas, bcf);
            DrawFrontView(canvas, bcf);
            if (bcf.IsEndPlate)
                DrawBolts(canvas, bcf);
            CreateDimmensions(canvas, bcf);
        }

        /// <summary>
        /// The front view at the second point: the end plate, the beam section and the stiffeners
        /// above and below it.
        /// </summary>
        private void DrawFrontView(Canvas canvas, BCFData bcf)
        {
            // Half the extra depth of the inclined cut, mirrored above 90 degrees.
            double haunchOffset = (bcf.BeamHeightAngle - bcf.Beam.Height) / 2d * _unitFactor;
            if (bcf.Angle > 90d)
                haunchOffset *= -1d;
            Point origin = new Point(GetPlateOrigin().X, GetPlateOrigin().Y + haunchOffset);
            _eighthPlate = null;
            if (bcf.IsEndPlate)
            {
                _eighthPlate = new Plate(new Point(_secondPoint.X, _secondPoint.Y - (bcf.EndPlateUpper - bcf.EndPlateLower) * _unitFactor / 2d + haunchOffset),
                    bcf.EndPlate.Height * _unitFactor, bcf.EndPlate.Width * _unitFactor, bcf.EndPlate.Thickness * _unitFactor, Plate.PlateType.Rectangle);
                FrontPlate(_eighthPlate, Plate.ViewType.Front, origin, canvas);
            }
            _thirdProfile = new Profile(new Point(_secondPoint.X, _secondPoint.Y + haunchOffset), Profile.ProfileType.H_Shape, bcf.BeamHeightAngle * _unitFactor,
                bcf.Beam.Width * _unitFactor, bcf.Beam.WebThickness * _unitFactor, bcf.Beam.FlangeThickness * _unitFactor);
            _thirdProfile.FillColor = System.Windows.Media.Brushes.Gray;
            _thirdProfile.ScaleTransOrigin = origin;
            _thirdProfile.StrockeThickness = _strokeThickness;
            _thirdProfile.Draw(canvas);

            // Upper stiffener above the section, lower one below it, each with its flange outside.
            _ninthPlate = _tenthPlate = _eleventhPlate = _twelfthPlate = null;
            for (int side = -1; side <= 1; side += 2)
            {
                StiffenerData stiffener = side < 0 ? bcf.StiffenerUpper : bcf.StiffenerLower;
                if (!stiffener.IsPresent)
                    continue;
                Point point = new Point(_secondPoint.X, _secondPoint.Y);
                if (bcf.Angle > 90d == side < 0)
                    point.Y += haunchOffset * 2d;
                double flange = stiffener.IsFalnge ? stiffener.FlangeThickness * _unitFactor : 0d;
                double height = stiffener.Height * _unitFactor - flange;
                point.Y += side * (_thirdProfile.Height + height) / 2d;
                Plate web = FrontPlate(new Plate(point, height, stiffener.Length * _unitFactor, stiffener.Thickness * _unitFactor, Plate.PlateType.Rectangle),
                    Plate.ViewType.Left, GetPlateOrigin(), canvas);
                Plate flangePlate = null;
                if (stiffener.IsFalnge)
                {
                    point.Y += side * stiffener.Height * _unitFactor / 2d;
                    flangePlate = FrontPlate(new Plate(point, flange, flange, stiffener.FlangeWidth * _unitFactor, Plate.PlateType.Rectangle),
                        Plate.ViewType.Left, GetPlateOrigin(), canvas);
                }
                if (side < 0)
                {
                    _ninthPlate = web;
                    _tenthPlate = flangePlate;
                }
                else
                {
                    _eleventhPlate = web;
                    _twelfthPlate = flangePlate;
                }
            }
        }

        private Plate FrontPlate(Plate plate, Plate.ViewType view, Point origin, Canvas canvas)
        {
            plate.View = view;
            plate.FillColor = System.Windows.Media.Brushes.Gray;
            plate.ScaleTransOrigin = origin;
            plate.StrockeThickness = _strokeThickness;
            plate.Draw(canvas);
            return plate;
        }
    }
}
