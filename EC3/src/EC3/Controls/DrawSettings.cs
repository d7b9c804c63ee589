/*
 * Holds one shared set of drawing defaults: stroke thicknesses, text sizes, stroke brushes and
 * text brushes, all as public static fields. A static constructor fills every field once, before
 * any of them is first read. Because the fields are static and writable, assigning one changes the
 * value for every later reader in the process.
 */
using System.Windows;
using System.Windows.Media;

namespace EC3.Controls
{
    /// <summary>
    /// The struct declares no instance fields, so an instance carries no state and all values live
    /// in the static fields.
    /// </summary>
    public struct DrawSettings
    {
        //Stroke thickness 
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
        //Text size
        public static double OtherTextSize;
        public static double DimTextSize;
        public static double SecTextSize;
        public static double DescriptionTextSize;
        public static double ForceTextSize;
        public static double WeldTextSize;

        //Brush 
        public static Brush OtherBrush;
        public static Brush ProfileBrush;
        public static Brush PlateBrush;
        public static Brush DimLineBrush;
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
        // Text color
        public static Brush DimTextBrush;
        public static Brush SecTextBrush;
        public static Brush DescriptionTextBrush;
        public static Brush ForceTextBrush;
        public static Brush WeldTextBrush;

        /// <summary>
        /// The runtime runs this once, on the first access to any static field, so no field is read
        /// before it holds its default.
        /// </summary>
        static DrawSettings()
        {
            // Stroke thickness
            OtherThickness = 2.5;
            // Most strokes share 0.5. The wider values set apart other items, section lines and
            // forces (1.0), weld paths (1.5) and the other category (2.5).
            ProfileThickness = 0.5;
            PlateThickness = 0.5;
            DimLineThickness = 0.5;
            WeldPathThickness = 1.5;
            WeldMarkThickness = 0.5;
            DescriptionThickness = 0.5;
            GapLineThickness = 0.5;
            AxisLineThickness = 0.5;
            SecLineThickness = 1.0;
            StiffenerThickness = 0.5;
            BoltThickness = 0.5;
            ForceThickness = 1.0;
            HiddenThickness = 0.5;
            // Text size
            OtherTextSize = 20;
            // Every text size is 8 except OtherTextSize, which the line above sets to 20.
            DimTextSize = 8;
            SecTextSize = 8;
            DescriptionTextSize = 8;
            ForceTextSize = 8;
            WeldTextSize = 8;

            // Brushes
            OtherBrush = Brushes.Yellow;
            ProfileBrush = Brushes.Black;
            PlateBrush = Brushes.Black;
            DimLineBrush = Brushes.Gray;
            // Dimension lines have two brushes, gray and red, so a caller can switch between them
            // without changing DimLineBrush.
            DimLineBrushActive = Brushes.Red;
            WeldPathBrush = Brushes.Black;
            WeldMarkBrush = Brushes.Black;
            // The fully qualified name refers to the same Brushes class that the using directive
            // makes available, so this value matches the other black brushes.
            DescriptionBrush = System.Windows.Media.Brushes.Black;
            GapLineBrush = Brushes.Black;
            AxisLineBrush = Brushes.Gray; 
            SecLineBrush = Brushes.Black;
            StiffenerBrush = Brushes.Black;
            BoltBrush = Brushes.Black;
            ForceBrush = Brushes.Black;
            // Predefined WPF brushes are frozen shared instances. To change a color, assign a new
            // brush here rather than changing the properties of this one.
            HiddenBrush = Brushes.LightGray;
            //Text color 
            DimTextBrush = Brushes.Black;
            // This is the same frozen Black instance as DimTextBrush.
            SecTextBrush = System.Windows.Media.Brushes.Black;
            DescriptionTextBrush = Brushes.Black;
            ForceTextBrush = Brushes.Black;
            WeldTextBrush = Brushes.Black;
        }
    }
}
