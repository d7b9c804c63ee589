/*
 * Holds one material record with change-notifying properties for its kind, source database, name,
 * description and six numeric values, and derives further values from them whenever they are read.
 * For concrete, read-only properties look up strain limits, the mean modulus and strength values
 * in ladders keyed on Resistance; for other kinds they return zero. GetResistance and GetMaximum,
 * which do not check Type, return either the stored value or a reduced value from
 * GetThickResistance or GetThickMaximum, depending on thickness. Those two methods branch on
 * whether Database marks the record as Eurocode and on grade and condition substrings in Name.
 * Name is also parsed to recognise concrete class strings and the reinforcement steel class.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace BraveRex.Data
{
    /// <summary>
    /// Marks the class for runtime serialization. XmlSerializer separately reads its public
    /// read-write properties and public fields.
    /// </summary>
    [Serializable]
    public class Material : BaseData
    {
        /// <summary>
        /// Returns the constant 1 on every call. Because it is static, XmlSerializer does not write
        /// it per instance.
        /// </summary>
        public static uint CurrentVersion
        {
            get { return 1; }
        }

        /// <summary>
        /// This field is public and has no XmlIgnore, so XmlSerializer writes it along with the
        /// record.
        /// </summary>
        public ClassVersion<Material> _MaterialVersion;

        #region Fields

        /// <summary>
        /// Stays zero until Type is set, and zero matches no MaterialType member. A fresh instance
        /// therefore counts as none of the kinds, and every concrete-only property below returns
        /// zero or false for it.
        /// </summary>
        private MaterialType type;             // Type of material
        private string database;               // Name of database
        private string name;                   // Name of material
        private string description;            // Description of material

        // Define basic effects
        private DataCell young;                // E
        private DataCell poissons;             // v
        private DataCell kirchoffs;            // G
        private DataCell selfWeight;           // Selfweight

        // Define limastates further
        private DataCell resistance;           // Elasticity limit
        private DataCell maximum;              // Maximum

        #endregion

        #region Properties

        /// <summary>
        /// Returns whatever Name holds, including null.
        /// </summary>
        public override string ToString() => 
            Name;

        public MaterialType Type
        {
            get => type;
            set
            {
                // Returns early on an equal value, so listeners get a change notification only on
                // a real change. The other text setters follow the same pattern.
                if (type == value)
                    return;

                type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// IsEurocode, and through it both thick-section methods, read this value. Changing it can
        /// switch a record between the fixed-step reduction and the grade tables.
        /// </summary>
        public string Database
        {
            get => database;
            set
            {
                if (database == value)
                    return;

                database = value;
                OnPropertyChanged("Database");
            }
        }

        /// <summary>
        /// Name drives IsEuroConcrete, SteelType and the Eurocode grade lookup, so renaming a
        /// record can change all of their results.
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                if (name == value)
                    return;

                name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Description
        {
            get => description;
            set
            {
                if (description == value)
                    return;

                description = value;
                OnPropertyChanged("Description");
            }
        }

        public DataCell Young
        {
            get => young;
            set
            {
                // A negative value is rejected and the old value is kept. OnPropertyChanged below
                // still runs in every case, including rejection and no change. The five setters
                // that follow apply the same rule.
                if (young != value && (double)value >= 0.0)
                    young = value;

                OnPropertyChanged("Young");
            }
        }

        public DataCell Poissons
        {
            get => poissons;
            set
            {
                if (poissons != value && (double)value >= 0.0)
                    poissons = value;

                OnPropertyChanged("Poissons");
            }
        }

        public DataCell Kirchoffs
        {
            get => kirchoffs;
            set
            {
                if (kirchoffs != value && (double)value >= 0.0)
                    kirchoffs = value;

                OnPropertyChanged("Kirchoffs");
            }
        }

        public DataCell SelfWeight
        {
            get => selfWeight;
            set
            {
                if (selfWeight != value && (double)value >= 0.0)
                    selfWeight = value;

                OnPropertyChanged("SelfWeight");
            }
        }

        public DataCell Resistance
        {
            get => resistance;
            set
            {
                if (resistance != value && (double)value >= 0.0)
                    resistance = value;

                OnPropertyChanged("Resistance");
            }
        }

        public DataCell Maximum
        {
            get => maximum;
            set
            {
                if (maximum != value && (double)value >= 0.0)
                    maximum = value;

                OnPropertyChanged("Maximum");
            }
        }

        #endregion

        #region Calculated properties
        #region standard reinforced concrete curves (Eurocode 2)

        /// <summary>
        /// XmlIgnore keeps this and the other derived ladders out of the serialized XML, since each
        /// is recomputed from Type and Resistance on every read.
        /// </summary>
        [XmlIgnore]
        public DataCell MaxAllowableStrain1
        {
            get
            {
                if (type != MaterialType.Concrete)
                    return (DataCell)0d;

                DataCell result;

                // Bands are tested from the lowest upward, and the first upper limit that
                // Resistance does not exceed decides the result. Example: 60e6 passes 54e6 and
                // 59e6 and stops at 69e6, giving -0.003. Anything above 69e6 gives -0.0028.
                if ((double)Resistance <= 54000000)
                    result = (DataCell)(-0.0035);
                else if ((double)Resistance <= 59000000)
                    result = (DataCell)(-0.0032);
                else if ((double)Resistance <= 69000000)
                    result = (DataCell)(-0.003);
                else
                    result = (DataCell)(-0.0028);

                return result;
            }
        }

        [XmlIgnore]
        public DataCell MaxAllowableStrain2
        {
            get
            {
                if (type != MaterialType.Concrete)
                    return (DataCell)0d;

                DataCell result;

                // Uses six bands instead of four, because the limits 79e6 and 89e6 split the
                // strongest values further. Example: Resistance 85e6 passes 79e6 and gives
                // -0.0025.
                if ((double)Resistance <= 54000000)
                    result = (DataCell)(-0.002);
                else if ((double)Resistance <= 59000000)
                    result = (DataCell)(-0.0022);
                else if ((double)Resistance <= 69000000)
                    result = (DataCell)(-0.0023);
                else if ((double)Resistance <= 79000000)
                    result = (DataCell)(-0.0024);
                else if ((double)Resistance <= 89000000)
                    result = (DataCell)(-0.0025);
                else
                    result = (DataCell)(-0.0026);

                return result;
            }
        }

        [XmlIgnore]
        public DataCell StrainInConcrete2
        {
            get
            {
                if (type != MaterialType.Concrete)
                    return (DataCell)0d;

                DataCell result;

                // Uses the same limits as MaxAllowableStrain2. The top two bands both yield
                // -0.0026, so any Resistance above 79e6 returns that value.
                if ((double)Resistance <= 54000000)
                    result = (DataCell)(-0.0035);
                else if ((double)Resistance <= 59000000)
                    result = (DataCell)(-0.0031);
                else if ((double)Resistance <= 69000000)
                    result = (DataCell)(-0.0029);
                else if ((double)Resistance <= 79000000)
                    result = (DataCell)(-0.0027);
                else if ((double)Resistance <= 89000000)
                    result = (DataCell)(-0.0026);
                else
                    result = (DataCell)(-0.0026);

                return result;
            }
        }

        [XmlIgnore]
        public DataCell E_cm // E_cm Table 3.1
        {
            get
            {
                // Om betong
                if (type == MaterialType.Concrete)
                {
                    // The ladder runs from the smallest limit upward, so the first limit that is
                    // at least Resistance decides the result. For example, 30e6 passes 29e6 and
                    // stops at 34e6, giving 33e9 Pa. Anything above 89e6 falls through to 44e9.
                    if ((double)Resistance <= 15000000)
                        return (DataCell)27000000000d;
                    if ((double)Resistance <= 19000000)
                        return (DataCell)29000000000d;
                    if ((double)Resistance <= 24000000)
                        return (DataCell)30000000000d;
                    if ((double)Resistance <= 29000000)
                        return (DataCell)31000000000d;
                    if ((double)Resistance <= 34000000)
                        return (DataCell)33000000000d;
                    if ((double)Resistance <= 39000000)
                        return (DataCell)34000000000d;
                    if ((double)Resistance <= 44000000)
                        return (DataCell)35000000000d;
                    if ((double)Resistance <= 49000000)
                        return (DataCell)36000000000d;
                    if ((double)Resistance <= 54000000)
                        return (DataCell)37000000000d;
                    if ((double)Resistance <= 59000000)
                        return (DataCell)38000000000d;
                    if ((double)Resistance <= 69000000)
                        return (DataCell)39000000000d;
                    if ((double)Resistance <= 79000000)
                        return (DataCell)41000000000d;
                    if ((double)Resistance <= 89000000)
                        return (DataCell)42000000000d;

                    return (DataCell)44000000000d;
                }

                // Every non-concrete type, and an unset type, gets zero from this and the other
                // Table 3.1 properties.
                return (DataCell)0d;
            }
        }

        [XmlIgnore]
        public DataCell f_ctm // f_ctm Table 3.1
        {
            get
            {
                // Om betong
                if (type == MaterialType.Concrete)
                {
                    // Uses the same thirteen limits as E_cm, so a given Resistance selects the
                    // same row in all four Table 3.1 properties. Example: 30e6 stops at 34e6 and
                    // gives 2.9e6 here.
                    if ((double)Resistance <= 15000000)
                        return (DataCell)1600000d;
                    if ((double)Resistance <= 19000000)
                        return (DataCell)1900000d;
                    if ((double)Resistance <= 24000000)
                        return (DataCell)2200000d;
                    if ((double)Resistance <= 29000000)
                        return (DataCell)2600000d;
                    if ((double)Resistance <= 34000000)
                        return (DataCell)2900000d;
                    if ((double)Resistance <= 39000000)
                        return (DataCell)3200000d;
                    if ((double)Resistance <= 44000000)
                        return (DataCell)3500000d;
                    if ((double)Resistance <= 49000000)
                        return (DataCell)3800000d;
                    if ((double)Resistance <= 54000000)
                        return (DataCell)4100000d;
                    if ((double)Resistance <= 59000000)
                        return (DataCell)4200000d;
                    if ((double)Resistance <= 69000000)
                        return (DataCell)4400000d;
                    if ((double)Resistance <= 79000000)
                        return (DataCell)4600000d;
                    if ((double)Resistance <= 89000000)
                        return (DataCell)4800000d;

                    return (DataCell)5000000d;
                }

                return (DataCell)0d;
            }
        }

        [XmlIgnore]
        public DataCell f_cm // f_cm Table 3.1
        {
            get
            {
                // Om betong
                if (type == MaterialType.Concrete)
                {
                    // Example: Resistance 25e6 passes 24e6, stops at 29e6 and gives 33e6. Values
                    // above 89e6 give 98e6.
                    if ((double)Resistance <= 15000000)
                        return (DataCell)20000000d;
                    if ((double)Resistance <= 19000000)
                        return (DataCell)24000000d;
                    if ((double)Resistance <= 24000000)
                        return (DataCell)28000000d;
                    if ((double)Resistance <= 29000000)
                        return (DataCell)33000000d;
                    if ((double)Resistance <= 34000000)
                        return (DataCell)38000000d;
                    if ((double)Resistance <= 39000000)
                        return (DataCell)43000000d;
                    if ((double)Resistance <= 44000000)
                        return (DataCell)48000000d;
                    if ((double)Resistance <= 49000000)
                        return (DataCell)53000000d;
                    if ((double)Resistance <= 54000000)
                        return (DataCell)58000000d;
                    if ((double)Resistance <= 59000000)
                        return (DataCell)63000000d;
                    if ((double)Resistance <= 69000000)
                        return (DataCell)68000000d;
                    if ((double)Resistance <= 79000000)
                        return (DataCell)78000000d;
                    if ((double)Resistance <= 89000000)
                        return (DataCell)88000000d;

                    return (DataCell)98000000d;
                }

                return (DataCell)0d;
            }
        }

        [XmlIgnore]
        public DataCell f_ctk005 // f_ctk,0.05 Table 3.1
        {
            get
            {
                // Om betong
                if (type == MaterialType.Concrete)
                {
                    // Results rise with each band, and anything above 89e6 gives 3.5e6. Example:
                    // Resistance 45e6 passes 44e6, stops at 49e6 and gives 2.7e6.
                    if ((double)Resistance <= 15000000)
                        return (DataCell)1100000d;
                    if ((double)Resistance <= 19000000)
                        return (DataCell)1300000d;
                    if ((double)Resistance <= 24000000)
                        return (DataCell)1500000d;
                    if ((double)Resistance <= 29000000)
                        return (DataCell)1800000d;
                    if ((double)Resistance <= 34000000)
                        return (DataCell)2000000d;
                    if ((double)Resistance <= 39000000)
                        return (DataCell)2200000d;
                    if ((double)Resistance <= 44000000)
                        return (DataCell)2500000d;
                    if ((double)Resistance <= 49000000)
                        return (DataCell)2700000d;
                    if ((double)Resistance <= 54000000)
                        return (DataCell)2900000d;
                    if ((double)Resistance <= 59000000)
                        return (DataCell)3000000d;
                    if ((double)Resistance <= 69000000)
                        return (DataCell)3100000d;
                    if ((double)Resistance <= 79000000)
                        return (DataCell)3200000d;
                    if ((double)Resistance <= 89000000)
                        return (DataCell)3400000d;

                    return (DataCell)3500000d;
                }

                return (DataCell)0d;
            }
        }
        #endregion
        
        /// <summary>
        /// True when Database contains "-EC" anywhere, using an ordinal, case-sensitive match.
        /// Database must not be null, or the Contains call throws.
        /// </summary>
        public bool IsEurocode =>
            Database.Contains(_EuroCodeIdentifier);
        #endregion

        #region General calculated properties

        #region Eupocode specific calculations

        /// <summary>
        /// General resistance based on the type of rods and thickness
        /// </summary>
        public double GetResistance(Section section)
        {
            // Either thickness above 0.04 is enough to switch to the reduced value, and there is
            // no upper bound. Example: ES 0.03 with EA 0.05 returns GetThickResistance().
            return (double)section.ES > 0.04 || (double)section.EA > 0.04 ? 
                GetThickResistance() : 
                Resistance.Value;
        }

        /// <summary>
        /// General resistance based on the type of rods and thickness
        /// </summary>
        public double GetResistance(double thickeness)
        {
            // Only the open band 0.04 < t < 0.063 uses the reduced value; 0.04 itself, and
            // anything from 0.063 up, return the stored Resistance. Example: 0.05 gives
            // GetThickResistance(), while 0.08 gives Resistance.Value.
            return thickeness > 0.04 && thickeness < 0.063 ? 
                GetThickResistance() :
                Resistance.Value;
        }

        #endregion
        #region krypande tjocklek

        /// <summary>
        /// Method for calculating the resistance for thikenss rods
        /// </summary>
        double GetThickResistance()
        {
            // Non-Eurocode records lose a fixed step of 2e7 up to 4e8 and 3e7 above it, so 3.55e8
            // becomes 3.35e8 and 4.6e8 becomes 4.3e8. Eurocode records are matched by substrings
            // of Name, and the first branch whose tests hold wins, so grade-plus-condition pairs
            // come before the plain grades. Example: "S355N" meets the S355 and N test and yields
            // 3.35e8. A name that matches no branch keeps Resistance.Value.
            double result = 0;

            // Not Eurocode
            if (!IsEurocode)
                result = Resistance.Value - (Resistance.Value <= 4E+08 ? 2E+07 : 3E+07);
            // Normalized
            else if (Name.Contains(_S275Identifier) && Name.Contains(_NormalizedIdentifier))
                result = 2.55E+08;
            else if (Name.Contains(_S355Identifier) && Name.Contains(_NormalizedIdentifier))
                result = 3.35E+08;
            else if (Name.Contains(_S420Identifier) && Name.Contains(_NormalizedIdentifier))
                result = 3.9E+08;
            else if (Name.Contains(_S460Identifier) && Name.Contains(_NormalizedIdentifier))
                result = 4.3E+08;
            // Thermomechanical
            else if (Name.Contains(_S275Identifier) && Name.Contains(_ThermomechanicalIdentifier))
                result = 2.55E+08;
            else if (Name.Contains(_S355Identifier) && Name.Contains(_ThermomechanicalIdentifier))
                result = 3.35E+08;
            else if (Name.Contains(_S420Identifier) && Name.Contains(_ThermomechanicalIdentifier))
                result = 3.9E+08;
            else if (Name.Contains(_S460Identifier) && Name.Contains(_ThermomechanicalIdentifier))
                result = 4.3E+08;
            // Quenched
            else if (Name.Contains(_S460Identifier) && Name.Contains(_QuenchedIdentifier))
                result = 4.4E+08;
            // Weathering
            else if (Name.Contains(_S235Identifier) && Name.Contains(_WeatheringIdentifier))
                result = 2.15E+08;
            else if (Name.Contains(_S355Identifier) && Name.Contains(_WeatheringIdentifier))
                result = 3.35E+08;
            // Plain grades
            else if (Name.Contains(_S235Identifier))
                result = 2.15E+08;
            else if (Name.Contains(_S275Identifier))
                result = 2.55E+08;
            else if (Name.Contains(_S355Identifier))
                result = 3.35E+08;
            // Else
            else
                result = Resistance.Value;

            return result;
        }

        /// <summary>
        /// Method for calculating the maximum resistance for thikenss rods
        /// </summary>
        public double GetMaximum(Section section)
        {
            // Uses the same switch as GetResistance(Section): either ES or EA above 0.04 selects
            // the reduced maximum.
            return (double)section.ES > 0.04 || (double)section.EA > 0.04 ? 
                GetThickMaximum():
                Maximum.Value;
        }

        /// <summary>
        /// Method for calculating the maximum resistance for thikenss rods
        /// </summary>
        public double GetMaximum(double thickeness)
        {
            // Uses the same open band as GetResistance(double), so the resistance and the maximum
            // for a given thickness are either both reduced or both left as stored.
            return thickeness > 0.04 && thickeness < 0.063 ? 
                GetThickMaximum() : 
                Maximum.Value;
        }

        /// <summary>
        /// Method for calculating the maximum resistance for thikenss rods
        /// </summary>
        public double GetThickMaximum()
        {
            // Follows GetThickResistance branch for branch with its own values, but the
            // non-Eurocode step is 2e7 at every size, so Maximum 5.1e8 gives 4.9e8. Example:
            // "S275M" gives 3.6e8, while "S275", which has no condition letter, reaches the
            // plain-grade branch and gives 4.1e8.
            double result = 0;

            // Not Eurocode
            if (!IsEurocode)
                result = Maximum.Value - 2E+07;
            // Normalized
            else if (Name.Contains(_S275Identifier) && Name.Contains(_NormalizedIdentifier))
                result = 3.7E+08;
            else if (Name.Contains(_S355Identifier) && Name.Contains(_NormalizedIdentifier))
                result = 4.7E+08;
            else if (Name.Contains(_S420Identifier) && Name.Contains(_NormalizedIdentifier))
                result = 5.2E+08;
            else if (Name.Contains(_S460Identifier) && Name.Contains(_NormalizedIdentifier))
                result = 5.5E+08;
            // Thermomechanical
            else if (Name.Contains(_S275Identifier) && Name.Contains(_ThermomechanicalIdentifier))
                result = 3.6E+08;
            else if (Name.Contains(_S355Identifier) && Name.Contains(_ThermomechanicalIdentifier))
                result = 4.5E+08;
            else if (Name.Contains(_S420Identifier) && Name.Contains(_ThermomechanicalIdentifier))
                result = 5E+08;
            else if (Name.Contains(_S460Identifier) && Name.Contains(_ThermomechanicalIdentifier))
                result = 5.3E+08;
            // Quenched
            else if (Name.Contains(_S460Identifier) && Name.Contains(_QuenchedIdentifier))
                result = 5.5E+08;
            // Weathering
            else if (Name.Contains(_S235Identifier) && Name.Contains(_WeatheringIdentifier))
                result = 3.4E+08;
            else if (Name.Contains(_S355Identifier) && Name.Contains(_WeatheringIdentifier))
                result = 4.9E+08;
            // Plain grades
            else if (Name.Contains(_S235Identifier))
                result = 3.4E+08;
            else if (Name.Contains(_S275Identifier))
                result = 4.1E+08;
            else if (Name.Contains(_S355Identifier))
                result = 4.9E+08;
            // Else
            else
                result = Maximum.Value;

            return result;
        }
        #endregion

        #endregion

        #region Types

        /// <summary>
        /// Each identifier is matched with ordinal, case-sensitive Contains. The condition codes
        /// are single letters, so each matches wherever that letter appears in Name.
        /// </summary>
        private static readonly string _EuroCodeIdentifier = "-EC";
        private static readonly string _S235Identifier = "S235";
        private static readonly string _S275Identifier = "S275";
        private static readonly string _S355Identifier = "S355";
        private static readonly string _S420Identifier = "S420";
        private static readonly string _S460Identifier = "S460";
        private static readonly string _ThermomechanicalIdentifier = "M";
        private static readonly string _NormalizedIdentifier = "N";
        private static readonly string _QuenchedIdentifier = "Q";
        private static readonly string _WeatheringIdentifier = "W";

        /// <summary>
        /// Stored as arrays so that Split can take the separator directly. Only the first element
        /// of _ConcretePrefix is read.
        /// </summary>
        private static char[] _ConcretePrefix = new char[] { 'C' };
        private static char[] _ClassSeparator = new char[] { '/' };

        public bool IsEuroConcrete
        {
            get
            {
                if (type != MaterialType.Concrete)
                    return false;

                // Checks run in order and any failure returns false; Name must not be null.
                // Example: "C30/37" has six characters, starts with 'C' and splits into "C30" and
                // "37", giving min 30 and max 37, so the result is true. "C8/10" has five
                // characters and fails here.
                if (Name.Length < 6)
                    return false;

                if (Name[0] != _ConcretePrefix[0])
                    return false;

                var items = Name.Split(_ClassSeparator, StringSplitOptions.None);
                // Exactly one '/' is allowed, with at least one character after the 'C' and after
                // the separator. "C30/37/45" splits into three items and is rejected.
                if (items.Length != 2 || items[0].Length < 2 || items[1].Length < 1)
                    return false;

                var prefix = items[0].Substring(1);
                if (!int.TryParse(prefix, out int min))
                    return false;

                if (!int.TryParse(items[1], out int max))
                    return false;

                // A zero or negative lower value is refused. An upper value below the lower one,
                // as in "C37/30", is refused by the final comparison.
                if (min <= 0)
                    return false;

                return max >= min;
            }
        }

        /// <summary>
        /// No member has the value 0, so the default value of a MaterialType field names none of
        /// these kinds.
        /// </summary>
        public enum MaterialType : int
        {
            Steel = 1,
            Concrete = 2,
            Aluminium = 3,
            Wood = 4,
            Others = 5,
            Reinforcement = 6
        }

        /// <summary>
        /// Unknown is 0, and SteelType returns it whenever no class can be read.
        /// </summary>
        public enum SteelClass : int
        {
            Unknown = 0,
            A = 1,
            B = 2,
            C = 3,
        }

        public SteelClass SteelType
        {
            get
            {
                var result = SteelClass.Unknown;

                // Only reinforcement records have a class; every other type yields Unknown.
                if (Type != MaterialType.Reinforcement)
                    return result;

                if (string.IsNullOrEmpty(Name))
                    return result;

                // Reads only the last character of Name, case-sensitively. "B500B" gives B, while
                // a lowercase letter or any other ending leaves Unknown.
                switch (Name[Name.Length - 1])
                {
                    case 'A': result = SteelClass.A; break;
                    case 'B': result = SteelClass.B; break;
                    case 'C': result = SteelClass.C; break;
                }

                return result;
            }
        }

        #endregion
    }
}
