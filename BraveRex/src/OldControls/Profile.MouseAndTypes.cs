/*
 * Gives the profile path a hover highlight when IsSensitive is set, using the class's stroke and
 * fill brushes at thickness 2, and declares nested enums for view, shape and direction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BraveRex.OldControls
{
    public partial class Profile : IDraw
    {
        void NormalPath_MouseEnter(object sender, MouseEventArgs e)
        {
            // When IsSensitive is false, the path keeps its current stroke, thickness and fill.
            if (!IsSensitive) return;

            profilePath.Stroke = strokeBrush;
            profilePath.StrokeThickness = 2;
            profilePath.Fill = fillBrush;
        }

        /// <summary>
        /// Changes nothing on leave, so the entry look stays in place.
        /// </summary>
        void NormalPath_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsSensitive) return;
        }

        public enum ViewType
        {
            Section,
            Side,
            Top,
        }

        public enum ProfileType
        {
            H_Shape,
            HH_Shape,
            L_Shape,
            LL_Shape,
            T_Shape,
            C_Shape,
            JC_Shape,
            CJ_Shape,
            O_Shape,
            D_Shape,
            G_Shape
        }

        public enum Direction
        {
            Left,
            Right
        }
    }
}
