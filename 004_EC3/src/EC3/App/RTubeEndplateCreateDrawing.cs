using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
namespace EC3.Sketches
{
    internal partial class RTubeEndplateCreateDrawing
    {
        /// <summary>
        /// Draws the upper and lower end plates back to back around X0, with the upper column above
        /// and the beam below, then two dimension lines linked to the beam section selectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateColumnSupDraw(Point X0, Canvas can, bool creawingback)
        {
            // When creawingback is set, width and height of each profile and length and height of
            // the plate swap, so the same code draws the view turned a quarter turn.
            double columnHeight = creawingback ? _endplate.ColumnUp.Width * _MultiplyToMM : _endplate.ColumnUp.Height * _MultiplyToMM;
            double columnWidth = creawingback ? _endplate.ColumnUp.Height * _MultiplyToMM : _endplate.ColumnUp.Width * _MultiplyToMM;
            double beamHeight = creawingback ? _endplate.Beam.Width * _MultiplyToMM : _endplate.Beam.Height * _MultiplyToMM;
            double beamWidth = creawingback ? _endplate.Beam.Height * _MultiplyToMM : _endplate.Beam.Width * _MultiplyToMM;
            double plateLength = creawingback ? _endplate.EndPlate.Height * _MultiplyToMM : _endplate.EndPlate.Length * _MultiplyToMM;
            double plateHeight = creawingback ? _endplate.EndPlate.Length * _MultiplyToMM : _endplate.EndPlate.Height * _MultiplyToMM;

            // The upper plate's centre sits half a plate thickness above X0, so the two plates
            // meet exactly at X0.Y.
            Point centerCanvas = new Point(X0.X, X0.Y - _endplate.EndPlate.Thickness / 2 * _MultiplyToMM);
            _dEndplateUpP = new Draw.Plate(centerCanvas, plateLength, plateHeight, _endplate.EndPlate.Thickness * _MultiplyToMM, Draw.Plate.PlateType.Rectangle);
            _dEndplateUpP.SetView(Draw.Plate.ViewType.Top);
            _dEndplateUpP.ChangeWorkplane(_LeftMarginP);
            _dEndplateUpP.Rotate(90);
            _dEndplateUpP.Draw(can);

            // Moves up another half thickness to the plate's outer face, where the column profile
            // starts.
            centerCanvas.Y -= _endplate.EndPlate.Thickness / 2 * _MultiplyToMM;
            _dColumnSupP = new Draw.Profile(centerCanvas, Draw.Profile.ProfileType.D_Shape, columnHeight, columnWidth, _endplate.ColumnUp.WebThickness * _MultiplyToMM, _endplate.ColumnUp.FlangeThickness * _MultiplyToMM);
            _dColumnSupP.SetView(_endplate.IsMono ? Draw.Profile.ViewType.Front : Draw.Profile.ViewType.Side);
            _dColumnSupP.SetDirection(Draw.Profile.Direction.Right);
            // The column length is taken from BeamUp.Length, the same value the beam below and
            // both dimension lines use.
            _dColumnSupP.Length = _endplate.BeamUp.Length * _MultiplyToMM;
            // The column is turned -90 and the beam +90, so the two profiles point away from the
            // plates in opposite directions.
            _dColumnSupP.Rotate(-90);
            _dColumnSupP.Changeworkplane(_LeftMarginP);
            _dColumnSupP.Draw(can);

            // Mirror of the upper plate: its centre is half a thickness below X0.
            centerCanvas = new Point(X0.X, X0.Y + _endplate.EndPlate.Thickness / 2 * _MultiplyToMM);
            _dEndplateLowP = new Draw.Plate(centerCanvas, plateLength, plateHeight, _endplate.EndPlate.Thickness * _MultiplyToMM, Draw.Plate.PlateType.Rectangle);
            _dEndplateLowP.SetView(Draw.Plate.ViewType.Top);
            _dEndplateLowP.ChangeWorkplane(_LeftMarginP);
            _dEndplateLowP.Rotate(90);
            _dEndplateLowP.Draw(can);

            centerCanvas.Y += _endplate.EndPlate.Thickness / 2 * _MultiplyToMM;
            _dBeamSupMidP = new Draw.Profile(centerCanvas, Draw.Profile.ProfileType.D_Shape, beamHeight, beamWidth, _endplate.Beam.WebThickness * _MultiplyToMM, _endplate.Beam.FlangeThickness * _MultiplyToMM);
            _dBeamSupMidP.SetView(_endplate.IsMono ? Draw.Profile.ViewType.Front : Draw.Profile.ViewType.Side);
            _dBeamSupMidP.SetDirection(Draw.Profile.Direction.Right);
            _dBeamSupMidP.Length = _endplate.BeamUp.Length * _MultiplyToMM;
            _dBeamSupMidP.Rotate(90);
            _dBeamSupMidP.Changeworkplane(_LeftMarginP);
            _dBeamSupMidP.Draw(can);

            // 0.8333333333333333 is 5/6; for a 120 mm wide column the upper line starts 50 mm and
            // ends 100 mm left of X0.
            double dimensionRatio = 0.8333333333333333;
            // The end point lies 1.1 times the member length from X0, so the line leans outward
            // past the column end.
            DimensionLine upperDimension = new DimensionLine(new Point(X0.X - columnWidth / 2 * dimensionRatio, X0.Y - _endplate.BeamUp.Length * _MultiplyToMM), new Point(X0.X - columnWidth * dimensionRatio, X0.Y - _endplate.BeamUp.Length * _MultiplyToMM * 1.1), "");
            upperDimension.SetLinkedControl(App.RTubeEndplateGeometryPage.cmbSectionBeamUp);
            upperDimension.Draw(can);

            DimensionLine lowerDimension = new DimensionLine(new Point(X0.X - beamWidth / 2 * dimensionRatio, X0.Y + _endplate.BeamUp.Length * _MultiplyToMM), new Point(X0.X - beamWidth * dimensionRatio, X0.Y + _endplate.BeamUp.Length * _MultiplyToMM * 1.1), "");
            lowerDimension.SetLinkedControl(App.RTubeEndplateGeometryPage.cmbSectionBeamLow);
            lowerDimension.Draw(can);
        }
        /// <summary>
        /// Draws the front of the end plate with the beam sections over it; creawingback defaults
        /// to true, which also adds the lower beam section.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateBackColumnSupDraw(Point X0, Canvas can, bool creawingback = true)
        {
            Point centerCanvas = new Point(X0.X, X0.Y);
            _dMidPlateUpBeamP = new Draw.Plate(centerCanvas, _endplate.EndPlate.Length * _MultiplyToMM, _endplate.EndPlate.Height * _MultiplyToMM, _endplate.EndPlate.Thickness * _MultiplyToMM, Draw.Plate.PlateType.Rectangle);
            _dMidPlateUpBeamP.SetView(Draw.Plate.ViewType.Front);
            _dMidPlateUpBeamP.ChangeWorkplane(_LeftMarginP);
            _dMidPlateUpBeamP.Draw(can);

            if (creawingback)
            {
                _dBeamSupLowP = new Draw.Profile(centerCanvas, Draw.Profile.ProfileType.D_Shape, _endplate.BeamLow.Height * _MultiplyToMM, _endplate.BeamLow.Width * _MultiplyToMM, _endplate.BeamLow.WebThickness * _MultiplyToMM, _endplate.BeamLow.FlangeThickness * _MultiplyToMM);
                _dBeamSupLowP.SetView(Draw.Profile.ViewType.Section);
                _dBeamSupLowP.SetDirection(Draw.Profile.Direction.Right);
                // A section view only needs a token length; 20 is a fixed canvas value, not scaled
                // by _MultiplyToMM.
                _dBeamSupLowP.Length = 20;
                // Mono layouts turn the section a quarter turn so it matches the Front view used
                // for mono profiles in the other method.
                _dBeamSupLowP.Rotate(_endplate.IsMono ? 90 : 0);
                _dBeamSupLowP.Changeworkplane(_LeftMarginP);
                // The lower beam lies behind the upper one in this view, so it is drawn in the
                // hidden style.
                _dBeamSupLowP.SetShapeStyle(Data.ShapeNames.HiddenShape);
                _dBeamSupLowP.Draw(can);
            }

            _dBeamSupUpP = new Draw.Profile(centerCanvas, Draw.Profile.ProfileType.D_Shape, _endplate.BeamUp.Height * _MultiplyToMM, _endplate.BeamUp.Width * _MultiplyToMM, _endplate.BeamUp.WebThickness * _MultiplyToMM, _endplate.BeamUp.FlangeThickness * _MultiplyToMM);
            _dBeamSupUpP.View = Draw.Profile.ViewType.Section;
            _dBeamSupUpP.SetDirection(Draw.Profile.Direction.Right);
            _dBeamSupUpP.Length = 20;
            _dBeamSupUpP.Rotate(_endplate.IsMono ? 90 : 0);
            _dBeamSupUpP.Changeworkplane(_LeftMarginP);
            _dBeamSupUpP.SetLabel("");
            _dBeamSupUpP.Draw(can);

            double dimensionRatio = 0.8333333333333333;
            DimensionLine plateDimension = new DimensionLine(new Point(X0.X + _endplate.EndPlate.Height * _MultiplyToMM / 2 * dimensionRatio, X0.Y - _endplate.EndPlate.Length * _MultiplyToMM / 2 * dimensionRatio), new Point(X0.X + _endplate.EndPlate.Height * _MultiplyToMM * dimensionRatio, X0.Y - _endplate.EndPlate.Length * _MultiplyToMM / 2 * dimensionRatio), "");
            // This plate dimension is drawn disabled and has no linked selector, unlike the two in
            // the other method.
            plateDimension.SetEnabled(false);
            plateDimension.Draw(can);
        }
    }
}
