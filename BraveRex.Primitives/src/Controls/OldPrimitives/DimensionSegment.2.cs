/*
 * Declares ShiftOffset and a dimension segment that keeps two connection points, two extension
 * lines and a direction vector in private fields. Outside the class those fields are reached only
 * through explicit IDimensionSegment members. RearrangeConnectionPoints checks the connection
 * points against the direction vector and reports whether it went on to rearrange. The Geometry,
 * ShiftAlignment, LineStartPoint and LineEndPoint members throw NotSupportedException.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.OldPrimitives
{
	public enum ShiftOffset { LeftOrTop, RightOrBottom }

	/// <summary> Composition element of a Dimension, containing an extension line </summary>
	public class DimensionSegment : IDimensionSegment
	{
		public string Name { get; private set; }
		public string Text { get; private set; }
        public PinPoint Point { get; set; }

		/// <summary>
		/// Reading this through the interface throws NotSupportedException, so callers cannot get a
		/// line geometry from this class.
		/// </summary>
		LineGeometry IDimensionSegment.Geometry
		{
			get
			{
				throw new NotSupportedException();
			}
		}

        public Vector Orientation { get; private set; }

        /// <summary>
        /// Each explicit property reads and replaces its private field, so a value set through the
        /// interface is the one later used by RearrangeConnectionPoints.
        /// </summary>
        KeyConnectingPoint IDimensionSegment.ConnectionPoint1 { get { return ConnectionPoint1; } set { ConnectionPoint1 = value; } }
        KeyConnectingPoint ConnectionPoint1;

        KeyConnectingPoint IDimensionSegment.ConnectionPoint2 { get { return ConnectionPoint2; } set { ConnectionPoint2 = value; } }
        KeyConnectingPoint ConnectionPoint2;

        ExtensionLine IDimensionSegment.ExtensionLine1 { get { return ExtensionLine1; } set { ExtensionLine1 = value; } }
        ExtensionLine ExtensionLine1;

        ExtensionLine IDimensionSegment.ExtensionLine2 { get { return ExtensionLine2; } set { ExtensionLine2 = value; } }
        ExtensionLine ExtensionLine2;

        
        Vector IDimensionSegment.Vector { get { return DirectionalVector; } }
        Vector DirectionalVector;

        /// <summary>
        /// Returns false when point 1 already lies exactly one DirectionalVector before point 2;
        /// e.g. points (0,0) and (5,0) with vector (5,0) give (5,0)-(5,0) = (0,0), a match, so
        /// false. Because the comparison is exact, any floating-point drift makes it fail and the
        /// method returns true.
        /// </summary>
        bool IDimensionSegment.RearrangeConnectionPoints(double distance)
        {
            if (ConnectionPoint1.Location == ConnectionPoint2.Location - DirectionalVector)
                return false;

            doStuff(distance);
            return true;
		}

        private void doStuff(double distance)
        {
            
        }

		ShiftOffset IDimensionSegment.ShiftAlignment
		{
			get
			{
				throw new NotSupportedException();
			}
		}

        Point IDimensionSegment.LineStartPoint
		{
			get
			{
				throw new NotSupportedException();
			}
		}
        Point IDimensionSegment.LineEndPoint
		{
			get
			{
				throw new NotSupportedException();
			}
		}

        /// <summary>
        /// The parameterless constructor leaves Name, Text, Point and Orientation at their
        /// defaults.
        /// </summary>
        public DimensionSegment()
        {
        }
	}
}
