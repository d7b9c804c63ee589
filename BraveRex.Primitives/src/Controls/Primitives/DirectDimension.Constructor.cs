using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using BraveRex.Extensions;

namespace BraveRex.Controls.Primitives
{
    public partial class DirectDimension
    {
        /// <summary>
        /// A dimension straight between its pins when aligned, else along the orientation with an
        /// extension line out to the pin off the line; a direct one gets no extension line. The
        /// label shows the text.
        /// </summary>
        public DirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation, bool isAligned, bool isDirect)
        {
            Name = name;
            Text = text;
            Label = label;
            label.Text = text;
            label.Shifted += Label_Shifted;
            PinPoint1_ = pinPoint1;
            PinPoint2_ = pinPoint2;
            point1 = pinPoint1;
            point2 = pinPoint2;
            IsAligned = isAligned;
            IsSegmentInitialized = isDirect;
            Orientation = orientation ?? (pinPoint2.Point - pinPoint1.Point).Normalise();
            ExtensionGeometry = new LineGeometry();
            geometries = new List<KeyValuePair<string, Geometry>>();
            labels = new List<KeyValuePair<string, ILabel>> { new KeyValuePair<string, ILabel>(name, label) };
        }

        public DirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
            : this(name, name, label, pinPoint1, pinPoint2, isRotateable)
        {
        }

        public DirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
            : this(name, text, label, pinPoint1, pinPoint2, null, isRotateable, false)
        {
        }
    }
}
