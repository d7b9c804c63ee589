using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

using BraveRex.Extensions;
using BraveRex.Controls.Factories;
using BraveRex.Common;

namespace BraveRex.Controls.OldPrimitives
{
    public class ExtensionLine : IEquatable<ExtensionLine>
    {
        private LineGeometry _dimensionLine;

        private SortedSet<Panel> _panels;
        private Dictionary<Panel, LineGeometry> _connectionLines;


        public double padding { get; set; }

        public bool UseCustomPadding { get; set; }

        public List<KeyValuePair<string, Geometry>> Geometries { get; private set; }
        public List<KeyValuePair<string, LineGeometry>> Labels { get; protected set; }


        public Dictionary<string, GeometryDrawing> ConnectionLines { get; set; }

        
        internal SortedSet<Panel> Panels
        {
            get { return _panels; }

            private set { _panels = value; }
        }

        internal Dictionary<Panel, LineGeometry> ConnectionGeometries
        {
            get { return _connectionLines; }

            set { _connectionLines = value; }
        }

        public PinPoint PinPoint { get; private set; }

        public Vector Direction { get; private set; }

        public Geometry Geometry { get; private set; }


        public ExtensionLine(PinPoint pinPoint, Vector direction, double padding = 0)
        {
            PinPoint = pinPoint;
            Direction = direction;

            Panels = new SortedSet<Panel>(new PanelComparer());
            ConnectionLines = new Dictionary<string, GeometryDrawing>();
            ConnectionGeometries = new Dictionary<Panel, LineGeometry>();
            Geometries = new List<KeyValuePair<string, Geometry>>(1);

            // A padding of 0 means no custom padding, so EditPadding will then store its own
            // value.
            if (padding == 0) {
                UseCustomPadding = false;
            }
            else
            {
                UseCustomPadding = true;
                this.padding = padding;
            }
        }


        public void InitializeGeometries(double protuberance, double exPadding = 0)
        {
            Point start = PinPoint.Point;

            // Cleared because Add throws on a duplicate key when this runs again.
            ConnectionGeometries.Clear();

            var panels = Panels.ToList();

            for (int i = 0; i < panels.Count; i++)
            {
                var element = panels[i];

                element.CreateExtensionLine(protuberance);

                var connectionLine = new LineGeometry(start, element.Point);
                ConnectionGeometries.Add(element, connectionLine);

                // Each shape is filed under the name of every element linked to the panel, so one
                // shape can appear under two names.
                if (element.PrecedingElement != null)
                {
                    Geometries.Add(new KeyValuePair<string, Geometry>(element.PrecedingElement.Name, connectionLine));
                    Geometries.Add(new KeyValuePair<string, Geometry>(element.PrecedingElement.Name, element.ExtensionLineGeometry()));
                }

                if (element.FollowingElement != null)
                {
                    Geometries.Add(new KeyValuePair<string, Geometry>(element.FollowingElement.Name, connectionLine));
                    Geometries.Add(new KeyValuePair<string, Geometry>(element.FollowingElement.Name, element.ExtensionLineGeometry()));
                }

                // The next connection line starts at this panel, chaining pin to panel to panel.
                start = element.Point;
            }

            // Throws if Panels is empty. Only the first line is shifted, so it starts exPadding
            // along Direction from the pin, e.g. pin (0,0), Direction (1,0), exPadding 4 gives
            // start (4,0).
            var extensionLine = ConnectionGeometries[panels.First()];
            extensionLine.StartPoint = extensionLine.StartPoint + Direction * exPadding;

            // The dimension line sticks out from the last panel by protuberance along Direction.
            var protuberanceEnd = start + Direction * protuberance;
            _dimensionLine = new LineGeometry(start, protuberanceEnd);

            var lastElement = panels.Last();

            if (lastElement.PrecedingElement != null)
            {
                Geometries.Add(new KeyValuePair<string, Geometry>(lastElement.PrecedingElement.Name, _dimensionLine));
            }

            if (lastElement.FollowingElement != null)
            {
                Geometries.Add(new KeyValuePair<string, Geometry>(lastElement.FollowingElement.Name, _dimensionLine));
            }
        }

        public void EditGeometries(Duration duration, double protuberance, double exPadding = 0)
        {
            Panel previous = null;

            // Expects InitializeGeometries to have run first, so that every panel has a connection
            // shape and _dimensionLine exists.
            foreach (Panel element in Panels)
            {
                if (previous == null)
                {
                    ConnectionGeometries[element].Edit(
                        PinPoint.Point + Direction * exPadding,
                        element.Point, duration, null);
                }
                else
                {
                    ConnectionGeometries[element].Edit(
                        previous.Point,
                        element.Point, duration, null);
                }

                element.CreateExtensionLine(duration, protuberance);

                previous = element;
            }

            // Only an empty set leaves previous null, and there is then nothing to animate.
            if (previous == null) return;

            var protuberanceEnd = previous.Point + Direction * protuberance;
            _dimensionLine.Edit(previous.Point, protuberanceEnd, duration, null);
        }

        internal void CalculateEndpoints()
        {
            // Both lists are built before the loop, so the removals below do not change them. The
            // i-th open start is paired with the i-th open end, and extra unmatched ends stay as
            // they are.
            var openStarts = SortPanelsPinToB();
            var openEnds = SortPanelsAToPin();

            int count = Math.Min(openStarts.Count, openEnds.Count);

            for (int i = 0; i < count; i++)
            {
                var openStart = openStarts[i];
                var openEnd = openEnds[i];

                Panels.Remove(openStart);
                Panels.Remove(openEnd);

                var merged = new Panel(openStart.Point, 3.0);
                merged.PrecedingElement = openEnd.PrecedingElement;
                merged.FollowingElement = openStart.FollowingElement;

                Panels.Add(merged);

                // The neighbours are repointed to the merged panel so that neither still refers to
                // a removed one.
                merged.PrecedingElement.ConnectionPoint2 = merged;
                merged.FollowingElement.ConnectionPoint1 = merged;
            }
        }

        internal bool EditPadding(double padding)
        {
            if (UseCustomPadding == false)
            {
                this.padding = padding;
            }
            else
            {
                // With custom padding the incoming value is offset, not replaced, and the stored
                // padding is kept: an incoming 5 with custom 2 spaces by 7.
                padding += this.padding;
            }

            bool shouldMove = false;
            Panel previous = null;

            // Each point is checked against the previous point after that one may have moved, so
            // spacing builds outward from the pin in set order.
            foreach (var element in Panels)
            {
                if (previous == null)
                {
                    var diff = VectorExtensions.Round((element.Point - PinPoint.Point) + Direction * padding, 12);

                    if (diff.LengthSquared < (2 * (padding * padding)))
                    {
                        element.Point = PinPoint.Point + Direction * padding;
                        shouldMove = true;
                    }
                }
                else
                {
                    var diff = VectorExtensions.Round((element.Point - previous.Point) + Direction * padding, DimensionBase.RoundingDigits);

                    if (diff.LengthSquared < (2 * (padding * padding)))
                    {
                        element.Point = previous.Point + Direction * padding;
                        shouldMove = true;
                    }
                }

                previous = element;
            }

            // True if at least one point was moved.
            return shouldMove;
        }

        /// <summary>
        /// Collapses every panel onto the pin, and EditPadding can space them out again.
        /// </summary>
        internal void MoveExtensionLinesRelativeToPin()
        {
            foreach (var panel in Panels)
            {
                panel.Point = PinPoint.Point;
            }
        }

        private List<Panel> SortPanelsPinToB()
        {
            return Panels
                .Where(panel => panel.PrecedingElement == null)
                .Reverse()
                .ToList();
        }

        private List<Panel> SortPanelsAToPin()
        {
            return Panels
                .Where(panel => panel.FollowingElement == null)
                .Reverse()
                .ToList();
        }

        /// <summary>
        /// This routine calculates the hashcode DIRECTLY from the vectors that identify this DimensionLine uniquely.
        /// </summary>
        /// <returns>Hashcode identifying this DimensionLine.</returns>
        public override int GetHashCode()
        {
            ulong l = 0;
            l = (ulong)Direction.X.GetHashCode();
            l <<= 32;
            l |= (uint)Direction.Y.GetHashCode();

            // Direction.X's hash fills the high 32 bits and Direction.Y's the low 32, so a swapped
            // pair such as (1,0) and (0,1) packs to different values before folding and XOR with
            // the pin's hash.
            return l.GetHashCode() ^ PinPoint.GetHashCode();
        }

        /// <summary>
        /// This routine determines if two instances of this class are equal.
        /// </summary>
        /// <param name="obj">The object to be compared with.</param>
        /// <returns>True = instances are the same.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;

            return Equals(obj as ExtensionLine);
        }

        /// <summary>
        /// Overloaded version of Equals that takes a typed parameter.
        /// </summary>
        /// <param name="other">The object to compare with.</param>
        /// <returns>True = instances are the same.</returns>
        public bool Equals(ExtensionLine other)
        {
            // PinPoint is compared by reference and Direction by value, so two lines on equal but
            // distinct pin objects are not equal.
            return (object)PinPoint == (object)other.PinPoint && Direction == other.Direction;
        }
    }
}
