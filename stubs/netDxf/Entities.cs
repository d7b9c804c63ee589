// Stand-in for netDxf's entities (see DxfDocument.cs): each writes itself as a DXF R12 entity.
using System.Collections.Generic;
using netDxf.Tables;

namespace netDxf.Entities
{
    public abstract class EntityObject
    {
        protected EntityObject()
        {
            Color = AciColor.ByLayer;
        }

        public Layer Layer { get; set; }

        public AciColor Color { get; set; }

        /// <summary>
        /// Null: the entity takes its layer's line type.
        /// </summary>
        public LineType LineType { get; set; }

        public double Thickness { get; set; }

        protected abstract string Name { get; }

        /// <summary>
        /// Writing is this stub's own: in netDxf an entity does not write itself, because the
        /// document's writer does it.
        /// </summary>
        internal void Write(DxfWriter dxf)
        {
            // Layer starts as null here, while netDxf's entities start on layer 0. A null layer is
            // written as layer 0.
            dxf.Pair(0, Name).Pair(8, (Layer ?? Layer.Default).Name).Pair(6, LineType != null ? LineType.Name : "BYLAYER").Pair(62, Color.Index);
            if (Thickness != 0)
                dxf.Pair(39, Thickness);
            WriteData(dxf);
        }

        protected abstract void WriteData(DxfWriter dxf);
    }

    public class Line : EntityObject
    {
        public Line(Vector3f startPoint, Vector3f endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public Vector3f StartPoint { get; set; }

        public Vector3f EndPoint { get; set; }

        protected override string Name
        {
            get { return "LINE"; }
        }

        protected override void WriteData(DxfWriter dxf)
        {
            dxf.Point(10, StartPoint).Point(11, EndPoint);
        }
    }

    public class Circle : EntityObject
    {
        public Circle(Vector3f center, double radius)
        {
            Center = center;
            Radius = radius;
        }

        public Vector3f Center { get; set; }

        public double Radius { get; set; }

        protected override string Name
        {
            get { return "CIRCLE"; }
        }

        protected override void WriteData(DxfWriter dxf)
        {
            dxf.Point(10, Center).Pair(40, Radius);
        }
    }

    public class PolylineVertex
    {
        public PolylineVertex(double x, double y)
        {
            Location = new Vector3f(x, y, 0);
        }

        public Vector3f Location { get; set; }
    }

    public class Polyline : EntityObject
    {
        private readonly List<PolylineVertex> vertexes = new List<PolylineVertex>();

        public List<PolylineVertex> Vertexes
        {
            get { return vertexes; }
        }

        public bool IsClosed { get; set; }

        protected override string Name
        {
            get { return "POLYLINE"; }
        }

        protected override void WriteData(DxfWriter dxf)
        {
            var layerName = (Layer ?? Layer.Default).Name;
            dxf.Pair(66, 1).Point(10, new Vector3f(0, 0, 0)).Pair(70, IsClosed ? 1 : 0);
            foreach (var vertex in vertexes)
                dxf.Pair(0, "VERTEX").Pair(8, layerName).Point(10, vertex.Location);
            dxf.Pair(0, "SEQEND").Pair(8, layerName);
        }
    }

    public class Text : EntityObject
    {
        public Text(string value, Vector3f basePoint, double height)
        {
            Value = value;
            BasePoint = basePoint;
            Height = height;
            Alignment = TextAlignment.BaselineLeft;
        }

        public string Value { get; set; }

        public Vector3f BasePoint { get; set; }

        public double Height { get; set; }

        public TextAlignment Alignment { get; set; }

        protected override string Name
        {
            get { return "TEXT"; }
        }

        protected override void WriteData(DxfWriter dxf)
        {
            // Group 72 is the horizontal justification (left, center, right), 73 the vertical one
            // (baseline, bottom, middle, top); an aligned text takes its place from point 11.
            int horizontal = (int)Alignment % 3;
            int vertical;
            switch ((int)Alignment / 3)
            {
                case 0: vertical = 3; break;
                case 1: vertical = 2; break;
                case 2: vertical = 1; break;
                default: vertical = 0; break;
            }
            dxf.Point(10, BasePoint).Pair(40, Height).Pair(1, Value);
            if (horizontal != 0 || vertical != 0)
                dxf.Pair(72, horizontal).Point(11, BasePoint).Pair(73, vertical);
        }
    }
}
