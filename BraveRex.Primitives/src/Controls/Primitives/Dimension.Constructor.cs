using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using BraveRex.Extensions;

namespace BraveRex.Controls.Primitives
{
    public partial class Dimension
    {
        /// <summary>
        /// A dimension from pinPoint1 to pinPoint2 along the orientation (the direction between the
        /// pins when none is given); with a free orientation it follows the pins as they move. The
        /// label shows the text.
        /// </summary>
        public Dimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation, bool freeOrientation)
        {
            Name = name;
            Text = text;
            Label = label;
            label.Text = text;
            label.Shifted += label_LabelShifted;
            dimPinPoint1 = pinPoint1;
            dimPinPoint2 = pinPoint2;
            this.freeOrientation = freeOrientation;
            Orientation = orientation ?? (pinPoint2.Point - pinPoint1.Point).Normalise();
            dimensionLine = new LineGeometry();
            geometries = new List<KeyValuePair<string, Geometry>>();
            labels = new List<KeyValuePair<string, ILabel>> { new KeyValuePair<string, ILabel>(name, label) };
        }

        public Dimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
            : this(name, name, label, pinPoint1, pinPoint2, isRotateable)
        {
        }

        public Dimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
            : this(name, text, label, pinPoint1, pinPoint2, null, isRotateable)
        {
        }
    }
}
