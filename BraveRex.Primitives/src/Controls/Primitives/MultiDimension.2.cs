/*
 * Declares a dimension type derived from ExtendedDimension that keeps its drawing geometries as a
 * list of named Geometry entries and also carries a start point and a settable figure collection.
 */
namespace BraveRex.Controls.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using BraveRex.Dimensions;
    using BraveRex.Tools;
    using System.Windows.Ink;
    using BraveRex.Figures;
    using netDxf.Entities;
    using netDxf;
    using netDxf.Tables;

    public class MultiDimension : ExtendedDimension
    {
        /// <summary>
        /// Each entry pairs a name with a geometry, and because this is a list rather than a
        /// dictionary, the same name can appear more than once.
        /// </summary>
        protected readonly List<KeyValuePair<string, Geometry>> geometries;

        public Point StartPoint { get; private set; }

        public DimensionFigureCollection Figures { get; set; }

        protected internal override IEnumerable<KeyValuePair<string, Geometry>> Geometries
        {
            // Returns the list itself, so callers enumerating it see any later additions or
            // removals made by this class or its subclasses.
            get { return geometries; }
        }

        protected internal override IEnumerable<KeyValuePair<string, ILabel>> Labels
        {
            get { throw new NotImplementedException(); }
        }

        internal override bool RearrangeConnectionPoints(double distance, double protuberance)
        {
            throw new NotImplementedException();
        }

        internal override bool PerformOperation(double distance)
        {
            throw new NotImplementedException();
        }

        protected internal override void InitializeGeometries(double protuberance, double padding)
        {
            throw new NotImplementedException();
        }

        protected internal override void EditGeometries(double protuberance, double padding, bool ProhibitAnibation = false)
        {
            throw new NotImplementedException();
        }
    }
}
