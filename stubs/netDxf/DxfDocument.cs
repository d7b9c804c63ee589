// Stand-in for the netDxf library (DXF export), which no registry serves: a drawing that keeps the
// entities its callers add (lines, circles, polylines, texts on named layers) and saves them as an
// ASCII DXF file (R12 form: LTYPE and LAYER tables, then the ENTITIES section). Written from its
// callers (BraveRex.Primitives DimensionableShape), with only the members they use.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        private readonly List<EntityObject> entities = new List<EntityObject>();

        public IList<EntityObject> Entities
        {
            get { return entities; }
        }

        public void AddEntity(EntityObject entity)
        {
            entities.Add(entity);
        }

        /// <summary>
        /// This overload returns nothing, whereas netDxf's Save(string) returns a bool that reports
        /// whether the file was written.
        /// </summary>
        public void Save(string file)
        {
            using (var writer = new StreamWriter(file))
            {
                Save(writer);
            }
        }

        public void Save(TextWriter writer)
        {
            var dxf = new DxfWriter(writer);
            var layers = entities.Select(e => e.Layer ?? Layer.Default).GroupBy(l => l.Name).Select(g => g.First()).ToList();
            var lineTypes = new[] { LineType.Continuous }.Concat(layers.Select(l => l.LineType)).Concat(entities.Select(e => e.LineType))
                .Where(t => t != null).GroupBy(t => t.Name).Select(g => g.First()).ToList();

            // The header always names AC1009, so the file comes out in R12 form, which netDxf does
            // not write: it saves only AutoCAD 2000 and later versions.
            dxf.Pair(0, "SECTION").Pair(2, "HEADER").Pair(9, "$ACADVER").Pair(1, "AC1009").Pair(0, "ENDSEC");
            dxf.Pair(0, "SECTION").Pair(2, "TABLES");
            dxf.Pair(0, "TABLE").Pair(2, "LTYPE").Pair(70, lineTypes.Count);
            foreach (var lineType in lineTypes)
            {
                dxf.Pair(0, "LTYPE").Pair(2, lineType.Name).Pair(70, 0).Pair(3, lineType.Description).Pair(72, 65)
                   .Pair(73, lineType.Segments.Length).Pair(40, lineType.Segments.Sum(s => System.Math.Abs(s)));
                foreach (var segment in lineType.Segments)
                    dxf.Pair(49, segment);
            }
            dxf.Pair(0, "ENDTAB");
            dxf.Pair(0, "TABLE").Pair(2, "LAYER").Pair(70, layers.Count);
            foreach (var layer in layers)
                dxf.Pair(0, "LAYER").Pair(2, layer.Name).Pair(70, 0).Pair(62, layer.Color.Index).Pair(6, (layer.LineType ?? LineType.Continuous).Name);
            dxf.Pair(0, "ENDTAB");
            dxf.Pair(0, "ENDSEC");
            dxf.Pair(0, "SECTION").Pair(2, "ENTITIES");
            foreach (var entity in entities)
                entity.Write(dxf);
            dxf.Pair(0, "ENDSEC").Pair(0, "EOF");
        }
    }

    /// <summary>
    /// Writes DXF group code / value pairs, numbers in the invariant culture.
    /// </summary>
    public class DxfWriter
    {
        private readonly TextWriter writer;

        public DxfWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        public DxfWriter Pair(int code, string value)
        {
            writer.WriteLine(code.ToString(CultureInfo.InvariantCulture).PadLeft(3));
            writer.WriteLine(value ?? string.Empty);
            return this;
        }

        public DxfWriter Pair(int code, int value)
        {
            return Pair(code, value.ToString(CultureInfo.InvariantCulture));
        }

        public DxfWriter Pair(int code, double value)
        {
            return Pair(code, value.ToString("0.0###########", CultureInfo.InvariantCulture));
        }

        public DxfWriter Point(int code, Vector3f point)
        {
            return Pair(code, point.X).Pair(code + 10, point.Y).Pair(code + 20, point.Z);
        }
    }

    public struct Vector3f
    {
        public Vector3f(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }

    /// <summary>
    /// A colour of the AutoCAD colour index; made from RGB it takes the nearest of the standard
    /// colours 1 to 9 (7 stands for black as well as white).
    /// </summary>
    public class AciColor
    {
        private static readonly byte[][] Standard =
        {
            new byte[] { 255, 0, 0 }, new byte[] { 255, 255, 0 }, new byte[] { 0, 255, 0 }, new byte[] { 0, 255, 255 },
            new byte[] { 0, 0, 255 }, new byte[] { 255, 0, 255 }, new byte[] { 255, 255, 255 }, new byte[] { 128, 128, 128 },
            new byte[] { 192, 192, 192 }
        };

        public AciColor(short index)
        {
            Index = index;
        }

        public AciColor(byte r, byte g, byte b)
        {
            if (r == g && g == b && (r < 64 || r > 224))
            {
                Index = 7;
                return;
            }
            var best = 0;
            var bestDistance = int.MaxValue;
            for (var i = 0; i < Standard.Length; i++)
            {
                int dr = r - Standard[i][0], dg = g - Standard[i][1], db = b - Standard[i][2];
                var distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    best = i;
                    bestDistance = distance;
                }
            }
            Index = (short)(best + 1);
        }

        public short Index { get; private set; }

        /// <summary>
        /// The entity takes its layer's colour.
        /// </summary>
        public static AciColor ByLayer
        {
            get { return new AciColor(256); }
        }
    }

    public enum TextAlignment
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        BaselineLeft,
        BaselineCenter,
        BaselineRight
    }
}
