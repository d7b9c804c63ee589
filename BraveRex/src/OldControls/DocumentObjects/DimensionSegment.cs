/*
 * Stores the state of one dimension segment: name, text, pin point, orientation, two connection
 * points, two extension lines and a vector. It exposes that state through IEchoDimensionSegment by
 * explicit interface members. Most of these forward to internal auto-properties, so interface
 * users and code in the same assembly read and write the same values. The geometry-related
 * interface members throw NotSupportedException. RearrangeConnectionPoints tests whether the
 * connection points agree with the vector and hands a distance to ShiftToOffset when they do not.
 */
using System;
using System.Windows;
using System.Windows.Media;

using BraveRex.OldControls.Primitives;

namespace BraveRex.OldControls.DocumentObjects
{
    public class DimensionSegment : IEchoDimensionSegment
    {
        /// <summary>
        /// The name of the dimension segment.
        /// </summary>
        public string Name
        {
            get; private set;
        }

        /// <summary>
        /// The texts to display in the center of the dimension anchor.
        /// </summary>
        public string Text
        {
            get; private set;
        }

        /// <summary>
        /// The cardinal point which this dimension segment is bound to.
        /// </summary>
        public PinPoint Point
        {
            get; set;
        }

        /// <summary>
        /// Reading this through the interface throws NotSupportedException, so callers holding an
        /// IEchoDimensionSegment must not ask this class for its geometry.
        /// </summary>
        LineGeometry IEchoDimensionSegment.Geometry
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public Vector Orientation
        {
            get; private set;
        }

        /// <summary>
        /// The connection point and extension line interface accessors all forward to the internal
        /// properties below, so each pair shares one stored value.
        /// </summary>
        ConnectionPoint IEchoDimensionSegment.ConnectionPoint1
        {
            get
            {
                return ConnectionPoint1;
            }

            set
            {
                ConnectionPoint1 = value;
            }
        }

        ConnectionPoint IEchoDimensionSegment.ConnectionPoint2
        {
            get
            {
                return ConnectionPoint2;
            }

            set
            {
                ConnectionPoint2 = value;
            }
        }

        ExtensionLine IEchoDimensionSegment.ExtensionLine1
        {
            get
            {
                return ExtensionLine1;
            }

            set
            {
                ExtensionLine1 = value;
            }
        }

        ExtensionLine IEchoDimensionSegment.ExtensionLine2
        {
            get
            {
                return ExtensionLine2;
            }

            set
            {
                ExtensionLine2 = value;
            }
        }

        internal ConnectionPoint ConnectionPoint1
        {
            get; set;
        }

        internal ConnectionPoint ConnectionPoint2
        {
            get; set;
        }

        internal ExtensionLine ExtensionLine1
        {
            get; set;
        }

        internal ExtensionLine ExtensionLine2
        {
            get; set;
        }

        /// <summary>
        /// The offset expected from ConnectionPoint1 to ConnectionPoint2. It can be set only within
        /// the assembly and is read-only through the interface.
        /// </summary>
        internal System.Windows.Vector Vector
        {
            get; set;
        }

        System.Windows.Vector IEchoDimensionSegment.Vector
        {
            get
            {
                return Vector;
            }
        }

        /// <summary>
        /// Rearrange connection points, if required.
        /// </summary>
        bool IEchoDimensionSegment.RearrangeConnectionPoints(double distance)
        {
            // Forwards to the internal overload, so the interface and assembly callers share one
            // check.
            return RearrangeConnectionPoints(distance);
        }

        /// <summary>
        /// Checks whether the connection points are out of place relative to the
        ///  segment vector and, if so, shifts the dimension segment to the offset.
        /// </summary>
        internal bool RearrangeConnectionPoints(double distance)
        {
            // Out of place means ConnectionPoint1 is not exactly at ConnectionPoint2 minus Vector.
            // For example, with ConnectionPoint2 at (10,0) and Vector (10,0), ConnectionPoint1 is
            // expected at (0,0): at (0,0) the result is false, and at (0,1) it is true. Both
            // connection points must be set before calling. Point comparison is exact, so any
            // rounding difference also counts as out of place.
            bool required = ConnectionPoint1.GetPosition() != ConnectionPoint2.GetPosition() - Vector;

            if (required)
            {
                ShiftToOffset(distance);
            }

            // The returned flag tells the caller whether ShiftToOffset was called.
            return required;
        }

        private void ShiftToOffset(double offset)
        {
        }

        /// <summary>
        /// ShiftAlignment, LineStartPoint and LineEndPoint all throw NotSupportedException through
        /// the interface, like Geometry.
        /// </summary>
        ShiftOffset IEchoDimensionSegment.ShiftAlignment
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        System.Windows.Point IEchoDimensionSegment.LineStartPoint
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        System.Windows.Point IEchoDimensionSegment.LineEndPoint
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Construct a new DimensionSegment object.
        /// </summary>
        public DimensionSegment() : base()
        {
        }
    }
}
