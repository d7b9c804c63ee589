using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    public partial class Dimension
    {
        /// <summary>
        /// A dimension measuring from pinPoint1 to pinPoint2 along the orientation (the direction
        /// between the pins when none is given), with an extension line at each pin; text null
        /// labels it with its name.
        /// </summary>
        public Dimension(string name, string text, PinPoint pinPoint1, PinPoint pinPoint2,
                         ShiftOffset shiftAlignment = ShiftOffset.Auto, Vector? orientation = null, double padding = 0.0)
        {
            Name = name;
            Text = text ?? name;
            ShiftAlignment = shiftAlignment;
            Geometries = new List<KeyValuePair<string, Geometry>>();
            Labels = new List<KeyValuePair<string, LabelDescription>>();
            _lineGeometry = new LineGeometry();

            // Orientation and the extension-line direction both follow from Vector.
            Vector = GetVector(pinPoint1, pinPoint2, orientation);
            Orientation = Vector.Normalise();
            var extensionLineVector = GetExtensionLineVector(Vector);

            // The dimension starts at its first connection point and ends at its second.
            ExtensionLine1 = new ExtensionLine(pinPoint1, extensionLineVector, padding);
            ConnectionPoint1 = new ConnectionPoint(pinPoint1.Point, 3.0) { FollowingElement = this };
            ExtensionLine1.ConnectionPoints.Add(ConnectionPoint1);

            ExtensionLine2 = new ExtensionLine(pinPoint2, extensionLineVector, padding);
            ConnectionPoint2 = new ConnectionPoint(pinPoint2.Point, 3.0) { PrecedingElement = this };
            ExtensionLine2.ConnectionPoints.Add(ConnectionPoint2);
        }
    }
}
