using System.Xml.Serialization;
using BraveRex.Data;

namespace EC3.Data
{
    /// <summary>
    /// Box data
    /// </summary>
    public class BoxData : BaseData
    {
        double height;
        double width;
        double thickness;
        /// <summary>
        /// Gets or sets the height
        /// </summary>
        public double Height
        {
            get { return height; }
            set
            {
                // Any value is accepted, including zero or negative, and OnPropertyChanged runs on
                // every assignment.
                height = value;
                OnPropertyChanged(DataStrings.Height);
            }
        }
        /// <summary>
        /// Gets or sets the width
        /// </summary>
        public double Width
        {
            get { return width; }
            set
            {
                width = value;
                OnPropertyChanged(DataStrings.Width);
            }
        }
        /// <summary>
        /// Gets or sets the thickness
        /// </summary>
        public double Thickness
        {
            get { return thickness; }
            set
            {
                thickness = value;
                OnPropertyChanged(DataStrings.Thickness);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoxData"/> class.
        /// </summary>
        public BoxData()
        {
            // Goes through the property setters, so each default raises a change notification
            // during construction, before any handler can be attached by outside code.
            CreateDefault();
        }
        /// <summary>
        /// Creates the default.
        /// </summary>
        void CreateDefault()
        {
            // Defaults give a 0.3 by 0.2 box with thickness 0.2; the values are stored
            // unvalidated.
            Height = 0.3;
            Width = 0.2;
            Thickness = 0.2;
        }
    }
}
