/*
 * Holds the dimensions and cross-section properties of a beam profile. Each geometry setter stores
 * its value and raises a change notification keyed by a DataStrings name, while the section
 * properties are read-only fields and some values are computed on each read. The parameterless
 * constructor fills fixed defaults through Initialize. The other constructor copies values from a
 * Section object, or leaves every dimension at zero when given null.
 */
using BraveRex.Data;
using System;
using System.Linq;
using System.Windows;

namespace EC3.Data
{
    /// <summary>
    /// Class representing the data of a beam generic profile
    /// </summary>
    public partial class ProfileData : BaseData
    {
        /// <summary>
        /// Note : dimensions are defined in this order (but don't need to follow it):
        /// Height, Width, FlangeThickness, WebThickness, Radius, Length
        /// </summary>
        #region constants

        private double height;
        private double width;
        private double flangeThickness;
        private double webThickness;
        private double radius;

        private string section;
        private double length;

        private double area;
        private double ly;
        private double lz;
        private double lt;
        private double vpy;
        private double vy;
        private double vpz;
        private double vz;
        private double wyPL;
        private double wzPL;
        #endregion constants

        #region geometry
        // h = Highth
        // b = Width

        public double Height { get { return height; } set { height = value; OnPropertyChanged(DataStrings.Height); } }  // d
        public double Width { get { return width; } set { width = value; OnPropertyChanged(DataStrings.Width); } }  // b
        public double FlangeThickness { get { return flangeThickness; } set { flangeThickness = value; OnPropertyChanged(DataStrings.FlangeThickness); } }  // tf
        public double WebThickness { get { return webThickness; } set { webThickness = value; OnPropertyChanged(DataStrings.WebThickness); } }  // tw
        public double Radius { get { return radius; } set { radius = value; OnPropertyChanged(DataStrings.Radius); } }  // r

        public string Section { get { return section; } set { section = value; OnPropertyChanged(DataStrings.Section); } }
        public double Length { get { return length; } set { length = value; OnPropertyChanged(DataStrings.Length); } }

        public double A { get { return area; } }
        /// <summary>
        /// Computed from the stored area and the current dimensions, so it follows later Width or
        /// thickness edits while A does not; for example A 0.0048, b 0.05, tf 0.01, tw 0.01 and r
        /// 0.01 give 0.0048 - 0.001 + 0.0003 = 0.0041.
        /// </summary>
        public double Avy { get { return area - 2 * Width * FlangeThickness + (WebThickness + 2 * Radius) * FlangeThickness; } }  // IPE only
        public double Vy { get { return vy; } }
        public double Vz { get { return vz; } }
        public double VPy { get { return vpy; } }
        public double VPz { get { return vpz; } }
        public double Lt { get { return lt; } }
        /// <summary>
        /// Dividing the inertia by the larger of the two distances gives the smaller modulus, and
        /// by the smaller distance the larger one. With inertia and distances all 0, as after
        /// Initialize, the result is NaN, and a zero distance alone gives infinity.
        /// </summary>
        public double WzMin { get { return ly / Math.Max(vpy, vy); } }
        public double WzMax { get { return ly / Math.Min(vpy, vy); } }
        public double WyMin { get { return lz / Math.Max(vpz, vz); } }
        public double WyMax { get { return lz / Math.Min(vpz, vz); } }

        // Local yz
        //  y : along depth --> h
        //  z : along width --> b
        public double Lz { get { return lz; } }  // y
        public double Ly { get { return ly; } }  // z

        // Inertia and section modulus
        public double WzPL
        {
            // Both constructors leave wzPL at 0, so this reads 0 until the field is assigned.
            get { 
                return wzPL; 
            }
        }  //y
        /// <summary>
        /// Like WzPL, both constructors leave this backing field at 0.
        /// </summary>
        public double WyPL
        {
            get { 
                return wyPL; 
            }
        }  // z

        #endregion geometry

        #region constructor

        public ProfileData()
        {
            section = string.Empty;
            length = 20;
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            Initialize();
        }

        public ProfileData(BraveRex.Data.Section section)
        {
            this.section = string.Empty;
            length = 20;
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();

            // A null section keeps an empty name, length 20 and every dimension and property at 0,
            // unlike the non-null path, which ends with length 0.2.
            if (section == null)
            {
                return;
            }

            this.section = section.Name;
            // Each value is cast to double from the section's own member; ES feeds the flange
            // thickness and EA the web thickness.
            height = (double)section.H;
            width = (double)section.B;
            flangeThickness = (double)section.ES;
            webThickness = (double)section.EA;
            radius = (double)section.RA;
            // The area field is the section's gross area (SX), from which Avy is derived.
            area = (double)section.SX;
            ly = (double)section.IY;
            lz = (double)section.IZ;
            lt = 0;
            vpy = (double)section.VPY;
            vy = (double)section.VY;
            vpz = (double)section.VPZ;
            vz = (double)section.VZ;
            wyPL = 0;
            wzPL = 0;
            // Replaces the 20 set at the top of this constructor.
            length = 0.2;
        }

        #endregion constructor

        /// <summary>
        /// Geometry goes through the property setters so each raises its change notification, while
        /// area, inertias, distances and moduli are written straight to fields and raise none. Area
        /// 0.0048 is a fixed value, not derived from these dimensions.
        /// </summary>
        private void Initialize()
        {
            Section = EC3.Properties.Resources.All_IPE200;
            Height = 0.1;
            Width = 0.05;
            FlangeThickness = 0.01;
            WebThickness = 0.01;
            Radius = 5;
            area = 0.0048;
            ly = 0;
            lz = 0;
            lt = 0;
            vpy = 0;
            vy = 0;
            vpz = 0;
            vz = 0;
            wyPL = 0;
            wzPL = 0;
            length = 0.2;
        }
    }
}
