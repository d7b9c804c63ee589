using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    public sealed partial class DirectDimension
    {
        /// <summary>
        /// A dimension drawn straight between its pins when no orientation is given; with one, the
        /// pin that lies off the measured line gets an extension line out to it.
        /// </summary>
        public DirectDimension(string name, string text, PinPoint pinPoint1, PinPoint pinPoint2,
                               ShiftOffset shiftAlignment = ShiftOffset.Auto, Vector? orientation = null)
        {
            Name = name;
            Text = text ?? name;
            ShiftAlignment = shiftAlignment;
            Geometries = new List<KeyValuePair<string, Geometry>>();
            Labels = new List<KeyValuePair<string, LabelDescription>>();
            _lineGeometry = new LineGeometry();
            PinPoint1 = pinPoint1;
            PinPoint2 = pinPoint2;

            Vector = GetVector(pinPoint1, pinPoint2, orientation);
            Orientation = Vector.Normalise();

            ConnectionPoint1 = new ConnectionPoint(pinPoint1.Point, 3.0) { FollowingElement = this };
            ConnectionPoint2 = new ConnectionPoint(pinPoint2.Point, 3.0) { PrecedingElement = this };

            if (!orientation.HasValue)
                return;

            // For unit vectors |a+b|² is below 2 when they are more than 90 degrees apart: then
            // the first pin is the one off the line.
            var extensionLineVector = GetExtensionLineVector(Vector);
            var direction = pinPoint1.Point - (pinPoint2.Point - Vector);
            direction.Normalize();
            if ((extensionLineVector + direction).Round(decimals).LengthSquared < 2.0)
            {
                ExtensionLine1 = new ExtensionLine(pinPoint1, extensionLineVector);
                ExtensionLine1.ConnectionPoints.Add(ConnectionPoint1);
            }
            else
            {
                ExtensionLine2 = new ExtensionLine(pinPoint2, extensionLineVector);
                ExtensionLine2.ConnectionPoints.Add(ConnectionPoint2);
            }
        }
    }
}
