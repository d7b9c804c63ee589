/*
 * Holds a dimension's start point, its figure collection and two ordered lists of name-keyed
 * geometries and labels. These lists back the Geometries and Labels members declared by
 * ExtendedDimension. Anyone in the assembly or a subclass can read them, but only derived classes
 * can replace them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// Represents a dimension that can have multiple shapes.
    /// </summary>
    public class MultiDimension : ExtendedDimension {
        private Point startPoint;
        private DimensionFigureCollection figures;
        /// <summary>
        /// Kept as a list of pairs rather than a dictionary, so insertion order is preserved and
        /// duplicate names are allowed.
        /// </summary>
        private List<KeyValuePair<string, Geometry>> geometries;
        private List<KeyValuePair<string, LabelDescription>> labels;
        public Point StartPoint {//NODOC
            get { return startPoint; } private set { startPoint = value; }
        }
        public DimensionFigureCollection Figures//NODOC
        {
            get { return figures; } set { figures = value; }
        }
        protected internal override List<KeyValuePair<string, Geometry>> Geometries {
            get { return geometries; }
            protected set { geometries = value; }
        }
        protected internal override List<KeyValuePair<string, LabelDescription>> Labels {
            get { return labels; }
            protected set { labels = value; }
        }
    }
}
