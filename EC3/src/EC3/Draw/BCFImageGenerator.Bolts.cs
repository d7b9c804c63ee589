/*
 * Draws a side view and a front view of a bolt group onto the given canvas, placing each from a
 * corner point of an already built plate shape and scaling every BCFData length by _unitFactor.
 * Both views are irregular Boltmaps built from the same scaled spacing and width lists. Each is
 * kept in a field before it draws itself.
 */
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Runtime.CompilerServices;
using EC3.Data;

namespace EC3.Draw
{
    public partial class BCFImageGenerator : ImageGeneratorBase
    {            
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DrawBolts(Canvas Canvas1, EC3.Data.BCFData BCFData)
        {
            // side view of the bolts
            Point Position = new Point();

            // The side view starts one cleat thickness left of the first plate's second path point
            // and DistanceUpper below it.
            Position.X = _firstPlate.PathPoints[1].X - BCFData.Bolt.CleatThick * _unitFactor;
            Position.Y = _firstPlate.PathPoints[1].Y + BCFData.Bolt.DistanceUpper * _unitFactor;

            // There is one scaled entry per listed spacing, while the width list gets a single
            // entry.
            EC3Collection<double> boltSpaces = new EC3Collection<double>();
            EC3Collection<double> boltWidths = new EC3Collection<double>();
            for (int i = 0; i < BCFData.Bolt.ListSpaces.Count; i++)
                boltSpaces.Add(BCFData.Bolt.ListSpaces[i] * _unitFactor);
            boltWidths.Add(BCFData.Bolt.Width * _unitFactor);

            _firstBoltmap = new Boltmap(Position, Boltmap.BoltmapType.IrregularMap, boltSpaces, boltWidths, BCFData.Bolt.Diameter);
            _firstBoltmap.HoleDiam = BCFData.Bolt.Diameter;
            _firstBoltmap.HeadDiam = BCFData.Bolt.HeadDiameter;
            // The drawn bolt length spans end plate, column flange and cleat; for example 20, 15
            // and 10 with a factor of 1 give 45.
            _firstBoltmap.Length = (BCFData.EndPlate.Thickness + BCFData.Column.FlangeThickness) * _unitFactor + BCFData.Bolt.CleatThick * _unitFactor;
            _firstBoltmap.View = Boltmap.ViewType.Left;
            // Both views turn about the same plate origin and take the same stroke, so they stay
            // aligned with the plate.
            _firstBoltmap.TransformOrigin = GetPlateOrigin();
            _firstBoltmap.StrockeThickness = _strokeThickness;
            _firstBoltmap.Draw(Canvas1);

            // front view of the bolts
            Point BoltCirclePosition = new Point(_eighthPlate.PathPoints[1].X, _eighthPlate.PathPoints[1].Y);
            double iBoltWidth = BCFData.Bolt.Width * _unitFactor;

            double iBoltSpacing = 0.0;
            for (int k = 0; k < BCFData.Bolt.ListSpaces.Count; k++)
                iBoltSpacing += BCFData.Bolt.ListSpaces[k] * _unitFactor;

            // Adding half the width and half the summed spacing centres the point on the group;
            // for example spacings 60 and 70 move Y by DistanceUpper plus 65.
            BoltCirclePosition.X += BCFData.Bolt.DistanceSide * _unitFactor + iBoltWidth / 2d;
            BoltCirclePosition.Y += BCFData.Bolt.DistanceUpper * _unitFactor + iBoltSpacing / 2d;

            // Only the hole diameter is set here; head diameter and length are left unset in this
            // view.
            _secondBoltmap = new Boltmap(BoltCirclePosition, Boltmap.BoltmapType.IrregularMap, boltSpaces, boltWidths, BCFData.Bolt.Diameter);
            _secondBoltmap.HoleDiam = BCFData.Bolt.Diameter;
            _secondBoltmap.View = Boltmap.ViewType.Front;
            _secondBoltmap.TransformOrigin = GetPlateOrigin();
            _secondBoltmap.StrockeThickness = _strokeThickness;
            _secondBoltmap.Draw(Canvas1);
        }
       [MethodImpl(MethodImplOptions.NoInlining)]
        Point GetPlateOrigin() // get plate origin
        {
            return new Point(_firstPoint.X, _firstPoint.Y);
        }
    }
}
