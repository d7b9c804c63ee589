/*
 * Holds the drawing's global line thicknesses, text sizes and brushes as public static fields, and
 * the static constructor fills each one with its default once. Because every field is public,
 * static and writable, any code can change a setting at run time, and that change is seen by every
 * reader that comes after it. The struct has no instance state, so creating a DrawSettings value
 * carries no settings of its own.
 */
using System.Windows.Media;

namespace BraveRex.OldControls
{
    // Class that holds the global settings of the drawing
    public struct DrawSettings
    {

        // The thickness of the different types of lines
        public static double OtherThickness;
        public static double ProfileThickness;
        public static double PlateThickness;
        public static double DimLineThickness;
        public static double WeldPathThickness;
        public static double WeldMarkThickness;
        public static double DescriptionThickness;
        public static double GapLineThickness;
        public static double AxisLineThickness;
        public static double SecLineThickness;
        public static double StiffenerThickness;
        public static double BoltThickness;
        public static double ForceThickness;
        public static double HiddenThickness;

        // The size of the text of the different types of text
        public static double OtherTextSize;
        public static double DimTextSize;
        public static double SecTextSize;
        public static double DescriptionTextSize;
        public static double ForceTextSize;
        public static double WeldTextSize;

        // The brush of the different types of lines
        public static Brush OtherBrush;
        public static Brush ProfileBrush;
        public static Brush PlateBrush;
        public static Brush DimLineBrush;
        /// <summary>
        /// This is the only line type with a second brush. It lets a dimension line switch from the
        /// gray default to red without changing its thickness.
        /// </summary>
        public static Brush DimLineBrushActive;
        public static Brush WeldPathBrush;
        public static Brush WeldMarkBrush;
        public static Brush DescriptionBrush;
        public static Brush GapLineBrush;
        public static Brush AxisLineBrush;
        public static Brush SecLineBrush;
        public static Brush StiffenerBrush;
        public static Brush BoltBrush;
        public static Brush ForceBrush;
        public static Brush HiddenBrush;

        // the brush of the different types of text
        public static Brush DimTextBrush;
        public static Brush SecTextBrush;
        public static Brush DescriptionTextBrush;
        public static Brush ForceTextBrush;
        public static Brush WeldTextBrush;


        /// <summary>
        /// The runtime runs this constructor once, before any static field is first used. Because
        /// of that, readers never see the default values of 0 and null in place of the settings
        /// below.
        /// </summary>
        static DrawSettings()
        {
            // Initialise the different settings (lines and text: brush, thickness and size

            OtherThickness = 2.5;
            ProfileThickness = 0.5;
            PlateThickness = 0.5;
            DimLineThickness = 0.5;
            WeldPathThickness = 1.5;
            WeldMarkThickness = 0.5;
            DescriptionThickness = 0.5;
            GapLineThickness = 0.5;
            AxisLineThickness = 0.5;
            SecLineThickness = 1;
            StiffenerThickness = 0.5;
            BoltThickness = 0.5;
            ForceThickness = 1;
            HiddenThickness = 0.5;
            #region Sizes of texts
            // This evaluates to 20, which is two and a half times the 8 used for every other text
            // size.
            OtherTextSize = 10 * 2;
            DimTextSize = 8;
            SecTextSize = 8;
            DescriptionTextSize = 8;
            ForceTextSize = 8;
            WeldTextSize = 8;
            #endregion
            // The WPF Brushes properties return shared, frozen brushes that cannot be modified. To
            // change a colour, assign a different brush to the field instead of editing the
            // existing brush.
            OtherBrush = Brushes.Yellow;
            ProfileBrush = Brushes.Black;
            PlateBrush = Brushes.Black;
            DimLineBrush = Brushes.Gray;
            DimLineBrushActive = Brushes.Red;
            WeldPathBrush = Brushes.Black;
            WeldMarkBrush = Brushes.Black;
            DescriptionBrush = Brushes.Black;
            GapLineBrush = Brushes.Black;
            AxisLineBrush = Brushes.Gray;
            SecLineBrush = Brushes.Black;
            StiffenerBrush = Brushes.Black;
            BoltBrush = Brushes.Black;
            ForceBrush = Brushes.Black;
            // Light gray keeps hidden lines fainter than the gray used for axis and dimension
            // lines.
            HiddenBrush = Brushes.LightGray;

            DimTextBrush = Brushes.Black;
            SecTextBrush = Brushes.Black;
            DescriptionTextBrush = Brushes.Black;
            ForceTextBrush = Brushes.Black;
            WeldTextBrush = Brushes.Black;
        }
    }
}
