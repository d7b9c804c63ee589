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
            if (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.IsInclined)
            {
                inclinationOffset = Math.Sin(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.InclinationAngle);
            }
            else
            {
                inclinationOffset = 0;
            }
            // Math.Sin takes radians; with an angle of π/6 the shift is 0.5 times both drawing
            // factors. A non-inclined member keeps the insertion point's X.
            double positionX = GetInsertionPoint().X + inclinationOffset * PBECMDFDFFPPFIIGLFIAEPINMEGLAONEOCOD * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM;
            // Point is a struct, so later Y changes alter only this local copy until it is passed
            // on.
            position = new GTPointWPF(positionX, GetInsertionPoint().Y);

            // Half the scaled section height is subtracted at or below the converted quarter-turn
            // angle and added above it, so the profile shifts one way or the other about the
            // insertion point.
            if (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.RotationAngle <= Utils.ConvertAngle(Math.PI / 2, true))
            {
                position.Y -= BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Section.GetBounds().Height * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM / 2 * PBECMDFDFFPPFIIGLFIAEPINMEGLAONEOCOD;
            }
            else if (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.RotationAngle > Utils.ConvertAngle(Math.PI / 2, true))
            {
                position.Y += BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Section.GetBounds().Height * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM / 2 * PBECMDFDFFPPFIIGLFIAEPINMEGLAONEOCOD;
            }
            else
            {
                position.Y -= BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Section.GetBounds().Height * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM / 2;
            }

            ProfilePlacement.SetPosition(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB, position);
        }
    }
}
