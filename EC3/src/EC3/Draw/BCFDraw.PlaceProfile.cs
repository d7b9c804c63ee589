using EC3.Data;
using System;
using System.Windows;

using GTPointWPF = System.Windows.Point;

namespace EC3.Draw
{
    public partial class BCFDraw
    {
        void PlaceProfile()
        {
            GTPointWPF position;

            double inclinationOffset;
            if (data.IsEndPlate)
            {
                inclinationOffset = data.EndPlate.Thickness;
            }
            else
            {
                inclinationOffset = 0;
            }
            // With an end plate the beam starts one plate thickness, times both drawing factors,
            // from the insertion point; without one it keeps the insertion point's X.
            double positionX = FirstOriginPoint.X + inclinationOffset * zoom * unitFactor;
            // Point is a struct, so later Y changes alter only this local copy until it is passed
            // on.
            position = new GTPointWPF(positionX, FirstOriginPoint.Y);

            // Half the scaled section height is subtracted at or below the converted quarter-turn
            // angle and added above it, so the profile shifts one way or the other about the
            // insertion point.
            if (data.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
            {
                position.Y -= data.Beam.Height * unitFactor / 2 * zoom;
            }
            else if (data.Angle > Utils.ConvertAngle(Math.PI / 2, true))
            {
                position.Y += data.Beam.Height * unitFactor / 2 * zoom;
            }
            else
            {
                position.Y -= data.Beam.Height * unitFactor / 2;
            }

            profile1.TransformOrigin = position;
            profile1.CutObject = Clipping(position);
        }
    }
}
