using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Shapes;
using Window = System.Windows.Window;
using Rectangle = System.Windows.Shapes.Rectangle;
using DataTemplate = System.Windows.DataTemplate;
using CommunicationComponents;
using System.Xaml;
using System.Windows.Threading;
using System.Windows.Markup;
using System.Drawing;
using BraveRex;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    /// Implements a iddraw interface for profile and subPart segments
    /// </summary>
    public partial class Profile:IDraw
    {
        /// <summary>
        ///The diffrent profiles types
        /// </summary>
        public enum ProfileType
        {
            /// <summary>
            /// Members are numbered from 0 in declaration order, so inserting or reordering one
            /// shifts the values of those after it wherever they are stored as numbers.
            /// </summary>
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
        /// <summary>
        /// The diffrent directions of the profile(left & right)
        /// </summary>
        public enum Direction
        {
            Left,
            Right
        }
        /// <summary>
        /// view mode (side or section)
        /// </summary>
        public enum ViewType
        {
            /// <summary>
            /// Section is 0, so an unassigned ViewType field defaults to Section.
            /// </summary>
            Section,
            Side,
            Top
        }

        #region Event handler

        /// <summary>
        /// Handles the mouse entering the figure.
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Argument</param>
        private void outlinePath_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Highlighting applies only while IsSensitive is true; a non-interactive outline keeps
            // its current stroke, fill and thickness when the mouse enters.
            if (IsSensitive)
            {
                MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Stroke = NNBCCPHDHPALLMGOCMDJHMCHMCIJLPLPEKJB;
                MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.Fill = ODCAIOMHFMACNCMKLOIAODNHAJELDMMAKPAP;
                // The thickness is set to a fixed 2, whatever it was before.
                MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM.StrokeThickness = 2;
            }
        }
        /// <summary>
        /// Handles the mouse double click.
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Argument</param>
        private void OnMouseDoubleClick(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        #endregion
    }
}
