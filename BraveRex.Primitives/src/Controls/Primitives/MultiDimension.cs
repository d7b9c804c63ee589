/*
 * Dimension variant holding a start point, a figure collection and a list of named geometries,
 * which it exposes to the ExtendedDimension base through the Geometries override.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
    public partial class MultiDimension : ExtendedDimension
    {
        #region ExtendedDimension

        protected internal override IEnumerable<KeyValuePair<string, Geometry>> Geometries
        {
            get
            {
                return geometries;
            }
        }

        #endregion

        #region Properties

        public Point StartPoint { get; private set; }

        public DimensionFigureCollection Figures { get; set; }

        #endregion

        #region DevData

        /// <summary>
        /// Geometries returns this same list object, so anything added here is seen through the
        /// override without copying.
        /// </summary>
        protected readonly List<KeyValuePair<string, Geometry>> geometries;

        #endregion
    }
}
