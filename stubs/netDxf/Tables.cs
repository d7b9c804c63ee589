// Stand-in for netDxf's tables (see DxfDocument.cs): named layers and line types.
namespace netDxf.Tables
{
    public class Layer
    {
        public Layer(string name)
        {
            Name = name;
            Color = new AciColor(7);
            LineType = LineType.Continuous;
        }

        /// <summary>
        /// This is internal here, while netDxf's Layer.Default is public; both give a new layer "0"
        /// on each get.
        /// </summary>
        internal static Layer Default
        {
            get { return new Layer("0"); }
        }

        public string Name { get; private set; }

        public AciColor Color { get; set; }

        public LineType LineType { get; set; }
    }

    public class LineType
    {
        public LineType(string name, string description, params double[] segments)
        {
            Name = name;
            Description = description;
            Segments = segments;
        }

        public string Name { get; private set; }

        public string Description { get; private set; }

        /// <summary>
        /// Dash lengths (positive), gaps (negative) and dots (zero) of one pattern.
        /// </summary>
        public double[] Segments { get; private set; }

        public static LineType Continuous
        {
            get { return new LineType("CONTINUOUS", "Solid line"); }
        }

        public static LineType DashDot
        {
            get { return new LineType("DASHDOT", "Dash dot __ . __ . __", 12.7, -6.35, 0.0, -6.35); }
        }
    }
}
