/*
 * Models a straight guide line that starts at a pin point, runs along a direction and passes
 * through a sorted chain of connection nodes, and builds the WPF line geometries that draw it. The
 * order that ConnectionNodeComparer gives the nodes decides how segments chain: each connector
 * runs from the pin point or the previous node to the next node, and a final segment sticks out
 * beyond the last node. InitializeGeometries must run before EditGeometries, because
 * EditGeometries looks up the connectors and end segment it created and animates them over a
 * duration. UpdateLength, ReorientGeometry and AdjustStartPointToCoverLines move, merge or reset
 * nodes in place, and equality is keyed on the pin point instance and the direction.
 */
using BraveRex.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.Controls.OldPrimitives
{
    public class ExtensionLine : IEquatable<ExtensionLine>
    {
        /// <summary>
        /// Segment from the last node outward by the protuberance; it stays null until
        /// InitializeGeometries runs, and EditGeometries then reuses it.
        /// </summary>
        private LineGeometry ExtensionGeometry;
        /// <summary>
        /// Holds either a custom padding that is added to every requested length or, when custom
        /// padding is off, the last length passed to UpdateLength.
        /// </summary>
        private double _padding;
        private bool _useCustomPadding;
        private List<KeyValuePair<string, Geometry>> _geometries;
        private List<KeyValuePair<string, LineGeometry>> _labels;
        private Dictionary<string, GeometryDrawing> _connectionLines;
        /// <summary>
        /// Kept in the order of ConnectionNodeComparer; every method walks nodes in this order, so
        /// the comparer decides which node each connector starts from.
        /// </summary>
        private SortedSet<ConnectionNode> _nodes;
        private Dictionary<ConnectionNode, LineGeometry> _connectors; 
        private PinPoint _pinPoint;
        private Vector _direction;
        private Geometry _geometry;

        public double padding
        {
            get { return _padding; }
            set { _padding = value; }
        }

        public bool UseCustomPadding
        {
            get { return _useCustomPadding; }
            set { _useCustomPadding = value; }
        }

        /// <summary>
        /// A list rather than a dictionary because one line name is paired with several geometries,
        /// and the same geometry can appear under both an incoming and an outgoing name.
        /// </summary>
        public List<KeyValuePair<string, Geometry>> Geometries
        {
            get { return _geometries; }
            private set { _geometries = value; }
        }

        public List<KeyValuePair<string, LineGeometry>> Labels
        {
            get { return _labels; }
            protected set { _labels = value; }
        }

        public Dictionary<string, GeometryDrawing> ConnectionLines
        {
            get { return _connectionLines; }
            set { _connectionLines = value; }
        }

        internal SortedSet<ConnectionNode> Nodes
        {
            get { return _nodes; }
            private set { _nodes = value; }
        }

        /// <summary>
        /// Maps each node to the segment ending at it, which starts at the previous node or, for
        /// the first node, at the pin point shifted by exPadding.
        /// </summary>
        internal Dictionary<ConnectionNode, LineGeometry> Connectors
        {
            get { return _connectors; }
            set { _connectors = value; }
        }

        public PinPoint PinPoint
        {
            get { return _pinPoint; }
            private set { _pinPoint = value; }
        }

        public Vector Direction
        {
            get { return _direction; }
            private set { _direction = value; }
        }

        public Geometry Geometry
        {
            get { return _geometry; }
            private set { _geometry = value; }
        }

        /// <summary>
        /// Construct a new extension line from a given pin point and direction
        /// </summary>
        /// <param name="pinPoint">Point at which the extension line originates</param>
        /// <param name="direction">Direction along which the extension line points</param>
        /// <param name="padding">Length of the extension line</param>
        public ExtensionLine(PinPoint pinPoint, Vector direction, double padding = 0.0)
        {
            Nodes = new SortedSet<ConnectionNode>(new ConnectionNodeComparer());
            Geometries = new List<KeyValuePair<string, Geometry>>(1);
            Direction = direction;
            PinPoint = pinPoint;
            // A non-zero padding turns on custom padding, so UpdateLength adds it to each length;
            // zero leaves padding at 0 and lets UpdateLength overwrite it.
            if (padding != 0)
            {
                UseCustomPadding = true;
                this.padding = padding;
            }
            else
            {
                UseCustomPadding = false;
            }

            ConnectionLines = new Dictionary<string, GeometryDrawing>();

            Connectors = new Dictionary<ConnectionNode, LineGeometry>();
        }

        /// <summary>
        /// Initializes the geometries that display the line between its nodes
        /// </summary>
        /// <param name="protuberance">Length by which the line sticks out beyond the last node</param>
        /// <param name="exPadding">Offset of the first connector from the pin point</param>
        public void InitializeGeometries(double protuberance, double exPadding = 0.0)
        {
            // start tracks where the next connector begins: the pin point for the first node, then
            // each node's point in turn, so after the loop it holds the last node's point.
            Point start = PinPoint.Point;
            // Connectors and Geometries are rebuilt from scratch here, so old shapes do not pile up.
            Connectors.Clear();
            Geometries.Clear();

            var nodes = Nodes.ToList();
            int i;
            for (i = 0; i < nodes.Count; i++)
            {
                var node = nodes[i];
                node.Protuberance = protuberance;
                LineGeometry partialExtensionGeometry = new LineGeometry(start, node.Point);
                Connectors.Add(node, partialExtensionGeometry);

                if (node.IncomingLine != null)
                {
                    Geometries.Add(new KeyValuePair<string, Geometry>(node.IncomingLine.Name, partialExtensionGeometry));
                    Geometries.Add(new KeyValuePair<string, Geometry>(node.IncomingLine.Name, node.GetConnectorLineGeometry()));
                }

                if (node.OutgoingLine != null)
                {
                    Geometries.Add(new KeyValuePair<string, Geometry>(node.OutgoingLine.Name, partialExtensionGeometry));
                    Geometries.Add(new KeyValuePair<string, Geometry>(node.OutgoingLine.Name, node.GetConnectorLineGeometry()));
                }

                for (int ic = i; ic < nodes.Count; ic++)
                {
                    if (node.IncomingLine != null)
                    {
                        Geometries.Add(new KeyValuePair<string, Geometry>(node.IncomingLine.Name, node.GetConnectorLineGeometry()));
                    }

                    if (node.OutgoingLine != null)
                    {
                        Geometries.Add(new KeyValuePair<string, Geometry>(node.OutgoingLine.Name, node.GetConnectorLineGeometry()));
                    }
                }

                for (int ic = 0; ic < nodes.Count; ic++)
                {
                    if (node.IncomingLine != null)
                    {
                        Geometries.Add(new KeyValuePair<string, Geometry>(node.IncomingLine.Name, partialExtensionGeometry));
                    }

                    if (node.OutgoingLine != null)
                    {
                        Geometries.Add(new KeyValuePair<string, Geometry>(node.OutgoingLine.Name, partialExtensionGeometry));
                    }
                }

                start = node.Point;
            }

            // Needs at least one node: with an empty set, First throws InvalidOperationException
            // after Connectors and Geometries have already been cleared. Example: pin (0,0),
            // direction (0,1) and exPadding 5 move the first connector's start to (0,5), leaving a
            // 5-unit gap before it.
            var firstConnector = Connectors[nodes.First()];
            firstConnector.StartPoint = firstConnector.StartPoint + (Direction * exPadding);

            // With the last node at (0,20), direction (0,1) and protuberance 3, the end segment
            // runs from (0,20) to (0,23).
            Point end = start + (Direction * protuberance);
            ExtensionGeometry = new LineGeometry(start, end);

            var lastNode = nodes.Last();

            // The end segment is filed only under the last node's line names, so only those lines
            // are drawn past the chain.
            if (lastNode.IncomingLine != null)
            {
                Geometries.Add(new KeyValuePair<string, Geometry>(lastNode.IncomingLine.Name, ExtensionGeometry));
            }

            if (lastNode.OutgoingLine != null)
            {
                Geometries.Add(new KeyValuePair<string, Geometry>(lastNode.OutgoingLine.Name, ExtensionGeometry));
            }
        }

        /// <summary>
        /// Edit the extension lines based on the animation duration
        /// </summary>
        /// <param name="duration">
        /// Duration in which the animation is supposed to be done
        /// </param>
        public void EditGeometries(Duration duration, double protuberance, double exPadding = 0.0)
        {
            // Walks nodes in sort order and re-targets each connector; every node must already
            // have a connector from InitializeGeometries or the indexer throws
            // KeyNotFoundException, and an empty set returns without touching anything.
            using (var enumerator = Nodes.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return;
                }

                var previous = enumerator.Current;
                // The first connector starts at the pin point shifted by exPadding, matching the
                // start set by InitializeGeometries.
                Connectors[previous].Edit(PinPoint.Point + (Direction * exPadding), previous.Point, duration, null);
                previous.UpdatePosition(duration, protuberance);

                while (enumerator.MoveNext())
                {
                    var node = enumerator.Current;
                    Connectors[node].Edit(previous.Point, node.Point, duration, null);
                    node.UpdatePosition(duration, protuberance);
                    previous = node;
                }

                // previous now holds the last node, so the end segment follows it outward by
                // protuberance.
                var end = previous.Point + (Direction * protuberance);

                ExtensionGeometry.Edit(previous.Point, end, duration, null);
            }
        }

        /// <summary>
        /// Merges nodes that only start a line with nodes that only end a line
        /// </summary>
        internal void ReorientGeometry()
        {
            // Both lists come from a snapshot taken before any removal and are reversed, so
            // pairing starts from the nodes last in sort order. Example: if A has only an outgoing
            // line and B only an incoming one, both are replaced by one node at A's point carrying
            // B's incoming line and A's outgoing line.
            var startingNodes = GetNodesWithoutIncomingLine();
            var endingNodes = GetNodesWithoutOutgoingLine();
            // Surplus nodes on the longer list are left unchanged.
            int count = Math.Min(startingNodes.Count, endingNodes.Count);

            for (int i = 0; i < count; i++)
            {
                var startingNode = startingNodes[i];
                var endingNode = endingNodes[i];

                Nodes.Remove(startingNode);
                Nodes.Remove(endingNode);

                var node = new ConnectionNode(startingNode.Point, 3);
                node.IncomingLine = endingNode.IncomingLine;
                node.OutgoingLine = startingNode.OutgoingLine;

                // The comparer decides where the merged node sits in the set; both lines are then
                // repointed so they end and start at it instead of at the removed nodes.
                Nodes.Add(node);
                node.IncomingLine.ConnectionPoint2 = node;
                node.OutgoingLine.ConnectionPoint1 = node;
            }
        }

        /// <summary>
        /// Explicitly update the length of the line
        /// </summary>
        /// <param name="length">Requested length of the line</param>
        /// <returns>True when at least one node was moved</returns>
        internal bool UpdateLength(double length)
        {
            // Example: custom padding 4 turns a request of 10 into 14; without custom padding,
            // padding becomes 10 and the length stays 10.
            if (UseCustomPadding)
            {
                length += padding;
            }
            else
            {
                padding = length;
            }

            bool result = false;
            using (var enumerator = Nodes.GetEnumerator())
            {
                // padding has already changed by this point, even though an empty set returns
                // false.
                if (!enumerator.MoveNext())
                {
                    return false;
                }

                var previous = enumerator.Current;
                // The test adds Direction*length rather than subtracting it. Traced with pin
                // (0,0), unit direction (1,0) and length 10: a node at (0,0) gives offset (10,0),
                // and 100 < 200, so it moves to (10,0); a node already at (10,0) gives (20,0), and
                // 400 is not below 200, so it stays. With length 0 the bound is 0 and no node
                // moves.
                var offset = VectorExtensions.Round((previous.Point - PinPoint.Point) + (Direction * length), 12);
                if (offset.LengthSquared < 2 * (length * length))
                {
                    previous.Point = PinPoint.Point + (Direction * length);
                    result = true;
                }

                while (enumerator.MoveNext())
                {
                    var node = enumerator.Current;
                    // Each later node is measured against the previous node's possibly just-moved
                    // point and, if it passes, placed one length further along, so moved nodes end
                    // up evenly spaced; this step rounds to DimensionBase.RoundingDigits instead
                    // of 12 digits.
                    var delta = VectorExtensions.Round((node.Point - previous.Point) + (Direction * length), DimensionBase.RoundingDigits);
                    if (delta.LengthSquared < 2 * (length * length))
                    {
                        node.Point = previous.Point + (Direction * length);
                        result = true;
                    }
                    previous = node;
                }
            }
            return result;
        }

        internal void AdjustStartPointToCoverLines()
        {
            // Moves every node onto the pin point; for a unit direction and a positive length, a
            // later UpdateLength moves each of them again, stepping them out along the direction.
            foreach(var node in Nodes)
            {
                node.Point = PinPoint.Point;
            }
        }

        private List<ConnectionNode> GetNodesWithoutIncomingLine()
        {
            return Nodes.Where(node => node.IncomingLine == null).Reverse().ToList();
        }

        private List<ConnectionNode> GetNodesWithoutOutgoingLine()
        {
            return Nodes.Where(node => node.OutgoingLine == null).Reverse().ToList();
        }

        /// <summary>
        /// Packs the hash of Direction.X into the upper 32 bits and that of Direction.Y into the
        /// lower 32 bits of one ulong, then folds it and XORs in the pin point's hash; lines that
        /// are equal share the PinPoint instance and the direction, so they get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            ulong hashCode;

            var d = Direction;

            {
                hashCode = (ulong)d.X.GetHashCode();
                hashCode <<= 32;
                // The uint cast stops a negative hash from being sign-extended to 64 bits, which
                // would overwrite the X bits already shifted into the upper half.
                hashCode |= (uint)d.Y.GetHashCode();
            }

            return hashCode.GetHashCode() ^ PinPoint.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (Object.ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            
            // The exact runtime type must match, so an instance of a derived class never equals a
            // plain ExtensionLine.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            return Equals(obj as ExtensionLine);
        }

        /// <summary>
        /// Determine if the provided ExtensionLine has the same PinPoint and Direction as the current instance.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ExtensionLine other)
        {
            // PinPoint is compared by reference, so two lines pinned to distinct PinPoint objects
            // at the same spot are not equal; Direction is compared component by component with
            // ==.
            return ReferenceEquals(this.PinPoint, other.PinPoint) && this.Direction == other.Direction;
        }
    }
}
