using BraveRex.Data;

namespace EC3.Data
{
    /// <summary>
    /// Bolt generale: diametro (M) 
    /// </summary>
    public class Bolt : BaseData
    {
        #region Private Properties
        #region Required to serialize
        /// <summary>
        /// These seven fields are the ones needed to serialize a bolt. The optional fields below
        /// may stay 0, and 0 in headDiagH or keyH means not set.
        /// </summary>
        private string name;
        private double diameter;
        private double headDiag;
        private double headHeight;
        private double sectionEff;
        private double key;
        private double threadPitch;
        #endregion

        #region Optional properties
        private double headDiagH;
        private double keyH;
        private double nutHeight;
        private double cleatThick;
        #endregion
        #endregion

        public override string ToString()
        {
            // The list display shows the bare diameter, not the name.
            return this.diameter.ToString();
        }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Bolt"/> class.
        /// </summary>
        public Bolt()
        {
            // The name starts empty rather than null, so the Name setter's comparison and any
            // consumers get a string. The numeric fields stay 0.
            this.name = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Bolt"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="diameter">The diameter.</param>
        /// <param name="headDiag">The head diag.</param>
        /// <param name="headHeight">Height of the head.</param>
        /// <param name="sectionEff">The section eff.</param>
        /// <param name="key">The key.</param>
        /// <param name="threadPitch">The thread pitch.</param>
        public Bolt(
            string name,
            double diameter,
            double headDiag,
            double headHeight,
            double sectionEff,
            double key,
            double threadPitch)
        {
            this.name = name;
            this.diameter = diameter;
            this.headDiag = headDiag;
            this.headHeight = headHeight;
            this.sectionEff = sectionEff;
            this.key = key;
            this.threadPitch = threadPitch;
            // The double-head values are zeroed so that GetHeadDiag and GetKey fall back to the
            // single-head values. nutHeight and cleatThick stay 0 until they are set or until
            // SetNutHeightAndCleatThick is called.
            this.keyH = 0;
            this.headDiagH = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Bolt"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="diameter">The diameter.</param>
        /// <param name="headDiag">The head diag.</param>
        /// <param name="headHeight">Height of the head.</param>
        /// <param name="sectionEff">The section eff.</param>
        /// <param name="key">The key.</param>
        /// <param name="threadPitch">The thread pitch.</param>
        /// <param name="headDiagH">The head diag height.</param>
        /// <param name="keyH">The key height.</param>
        /// <param name="nutHeight">The nut Height.</param>
        /// <param name="cleatThick">The cleatThick.</param>
        public Bolt(
            string name,
            double diameter,
            double headDiag,
            double headHeight,
            double sectionEff,
            double key,
            double threadPitch, double headDiagH, double keyH, double nutHeight, double cleatThick)
        {
            this.name = name;
            this.diameter = diameter;
            this.headDiag = headDiag;            
            this.headHeight = headHeight;
            this.sectionEff = sectionEff;
            this.key = key;
            this.threadPitch = threadPitch;
            this.headDiagH = headDiagH;
            this.keyH = keyH;
            this.nutHeight = nutHeight;
            this.cleatThick = cleatThick;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set
            {
                // The event is raised only on a real change. Setting the same value again notifies
                // no one. Doubles are compared exactly, so a tiny rounding difference still counts
                // as a change.
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged(DataStrings.Name);
                }
            }
        }

        /// <summary>
        /// Hole diameter
        /// </summary>
        public double HoleDiameter
        {
            get
            {
                // Clearance over the shank grows in steps: +1 up to 14, +2 up to 24, +3 above. For
                // example, M12 gives 13, M20 gives 22 and M30 gives 33. The 14 and 24 bounds are
                // inclusive, so M14 gets 15 and M24 gets 26.
                if (diameter <= 14)
                    { return diameter + 1; }
                if (diameter <= 24)
                    { return diameter + 2; }
                // Every finite diameter is caught by one of the three branches. Only NaN falls
                // through to the else, and it returns the diameter unchanged.
                if (diameter > 24)
                    { return diameter + 3; }
                else
                    { return diameter;}           
            }
        }

        /// <summary>
        /// Head Mid Diameter
        /// </summary>
        public double HeadMidDiameter
        {
            get
            {
                // This is the plain average of the head diagonal and the key, taken from the
                // single-head values. For a double-head class, use GetHeadMidDiameter instead. For
                // example, with a head diagonal of 20 and a key of 18 this gives 19.
                return (headDiag + key) / 2;
            }
        }

        /// <summary>
        /// Diameter
        /// </summary>
        public double Diameter
        {
            get { return this.diameter; }
            set
            {
                if (this.diameter != value)
                {
                    this.diameter = value;
                    this.OnPropertyChanged(DataStrings.Diameter);
                }
            }
        }

        /// <summary>
        /// Head Diameter
        /// </summary>
        public double HeadDiag
        {
            get { return this.headDiag; }
            set
            {
                if (this.headDiag != value)
                {
                    this.headDiag = value;
                    this.OnPropertyChanged(DataStrings.HeadDiag);
                }
            }
        }

        /// <summary>
        /// Head height
        /// </summary>
        public double HeadHeight
        {
            get { return this.headHeight; }
            set
            {
                if (this.headHeight != value)
                {
                    this.headHeight = value;
                    this.OnPropertyChanged(DataStrings.HeadHeight);
                }
            }
        }

        /// <summary>
        /// Key
        /// </summary>
        public double Key
        {
            get { return this.key; }
             set
            {
                if(this.key != value)
                {
                    this.key = value;
                    this.OnPropertyChanged(DataStrings.Key);
                }
            }
        }

        /// <summary>
        /// Thread pitch
        /// </summary>
        public double ThreadPitch
        {
            get { return this.threadPitch; }
            set 
            {
                if (this.threadPitch != value)
                {
                    this.threadPitch = value;
                    this.OnPropertyChanged(DataStrings.ThreadPitch);
                }
            }
        }

        /// <summary>
        /// Section eff
        /// </summary>
        public double SectionEff
        {
            get { return this.sectionEff; }
            set {
                if (this.sectionEff != value)
                {
                    this.sectionEff = value;
                    this.OnPropertyChanged(DataStrings.SectionEff);
                }
            }
        }

        /// <summary>
        /// height part of the shank exposed after the bolt assembly
        /// </summary>
        public double NutHeight
        {
            get { return this.nutHeight; }
            set
            {
                if (this.nutHeight != value)
                {
                    this.nutHeight = value;
                    this.OnPropertyChanged(DataStrings.NutHeight);
                }
            }
        }

        /// <summary>
        /// Cleat thickness
        /// </summary>
        public double CleatThick
        {
            get { return this.cleatThick; }
            set
            {
                if (this.cleatThick != value)
                {
                    this.cleatThick = value;
                    this.OnPropertyChanged(DataStrings.CleatThick);
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the effective head diag.
        /// </summary>
        /// <param name="boltClass">The bolt class property object</param>
        public double GetHeadDiag(BoltClass boltClass)
        {
            // The double-head value applies only when the class name contains the double-head
            // marker and a positive headDiagH was set. A zero or negative headDiagH falls back to
            // headDiag, so bolts built without the optional values still work. A class whose
            // name is a hidden text (null) reads it as empty; a null boltClass throws.
            if ((boltClass.Name ?? string.Empty).Contains(DataStrings.DoubleHead) && this.headDiagH > 0)
            {
                return headDiagH;
            }
            else
            {
                return this.headDiag;
            }
        }

        /// <summary>
        /// Gets The effective Head Mid Diameter.
        /// </summary>
        /// <param name="boltClass">The bolt class property object</param>
        public double GetHeadMidDiameter(BoltClass boltClass)
        {
            // Both terms go through the class-aware getters, so a double-head class averages
            // headDiagH and keyH where they are set. If only one of them is set, a double-head
            // value is mixed with a single-head one.
            return (this.GetHeadDiag(boltClass) + this.GetKey(boltClass)) / 2;
        }

        /// <summary>
        /// Gets the effective key.
        /// </summary>
        /// <param name="boltClass">The bolt class property object</param>
        public double GetKey(BoltClass boltClass)
        {
            // This follows the same rule as GetHeadDiag: keyH is used only for a double-head class
            // and only when it is positive, otherwise key.
            if ((boltClass.Name ?? string.Empty).Contains(DataStrings.DoubleHead) && this.keyH > 0)
            {
                return this.keyH;
            }
            else
            {
                return this.key;
            }
        }

        /// <summary>
        /// Sets the default nut height and cleat thickness for the given diameter
        /// </summary>
        public void SetNutHeightAndCleatThick(double diam)
        {
            // The diameter is matched within 0.00001 rather than with ==, so values that went
            // through floating-point arithmetic still hit a table row. Only 12, 16, 20, 24, 30 and
            // 36 are listed. Any other diameter leaves nutHeight and cleatThick unchanged, so they
            // keep whatever was set before, or 0 on a new bolt.
            if (System.Math.Abs(diam - 16) < 0.00001)
            {
                // The fields are written directly, so no PropertyChanged is raised for NutHeight
                // or CleatThick. Bound views will not refresh from this call.
                this.nutHeight = 13;
                this.cleatThick = 3;
            }

            else if (System.Math.Abs(diam - 20) < 0.00001)
            {
                this.nutHeight = 16;
                this.cleatThick = 3;
            }
            else if (System.Math.Abs(diam - 24) < 0.00001)
            {
                this.nutHeight = 19;
                this.cleatThick = 4;
            }
            else if (System.Math.Abs(diam - 30) < 0.00001)
            {
                this.nutHeight = 24;
                this.cleatThick = 4;
            }
            else if (System.Math.Abs(diam - 36) < 0.00001)
            {
                this.nutHeight = 29;
                this.cleatThick = 5;
            }
            else if (System.Math.Abs(diam - 12) < 0.00001) 
            {
                this.nutHeight = 10;
                this.cleatThick = 2.5;
            }
        }

    }
}
