/*
 * Stores a named bolt class with two numeric values and turns a bolt diameter into a tightening
 * torque. Each property setter writes only when the value actually changes and then raises a
 * change notification through the inherited OnPropertyChanged. GetTorgue compares Name against
 * resource strings in a fixed order and hands the diameter to one private table method. Each table
 * method builds its own diameter-to-torque dictionary and returns the exact match or 0. Name is
 * the only state the torque lookup reads.
 */
using EC3.Properties;
using BraveRex.Data;
using System.Collections.Generic;
using System.Windows;

namespace EC3.Data
{
    public class BoltClass : BaseData
    {
        #region privates
        /// <summary>
        /// Starts as an empty string rather than null, so ToString and the comparisons in GetTorgue
        /// see null only if a caller assigns it.
        /// </summary>
        private string _Name = string.Empty;
        /// <summary>
        /// Stays 0 until the setter is called.
        /// </summary>
        private double _TensRes;
        private double _PlastLim; 
        #endregion
        #region methods
        /// <summary>
        /// Anything that turns the object into text shows its Name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #endregion
        #region properties
        public string Name {
            get {
                return this._Name;
            }
            set
            {
                // Ordinal string equality, so assigning the current name again raises no
                // notification.
                if (value != this._Name)
                {
                    this._Name = value;
                    // The key passed from DataStrings names the property for listeners of the
                    // inherited change event.
                    OnPropertyChanged(DataStrings.Name);
                }
            } 
        }
        public double TensRes {
            get {
                return this._TensRes;
            }
            set
            {
                // Exact double comparison: assigning the same number is silent, but assigning NaN
                // always notifies, because NaN never equals itself.
                if (this._TensRes != value)
                {
                    this._TensRes = value;
                    OnPropertyChanged(DataStrings.TensRes);
                }
            }
        }
        public double PlastLim
        {
            get
            {
                return this._PlastLim;
            }
            set
            {
                // Same change guard as TensRes, so repeated NaN assignments each raise a
                // notification.
                if (this._PlastLim != value)
                {
                    this._PlastLim = value;
                    OnPropertyChanged(DataStrings.PlastLim);
                }
            }
        } 
        #endregion

        #region torque methods

        /// <summary>
        /// Returns the tightening torque of the bolt depending on the class of the bolt
        /// </summary>
        /// <param name="diameter">Diameter of the bolt</param>
        /// <returns></returns>
        public double GetTorgue(double diameter)
        {
            // Set by every branch below, so this initial 0 is never returned as is.
            double torgue = 0;
            // The branches run in order and the first match wins, so two resource strings with the
            // same text would always take the earlier branch.
            if (this.Name == Resources.All_36)
            {
                torgue = Get36(diameter);
            }
            else if (this.Name == Resources.All_46)
            {
                torgue = Get46(diameter);
            }
            else if (this.Name == Resources.All_48)
            {
                torgue = Get48(diameter);
            }
            else if (this.Name == Resources.All_56)
            {
                torgue = Get48(diameter);
            }
            else if (this.Name == Resources.All_58)
            {
                torgue = Get58(diameter);
            }
            else if (this.Name == Resources.All_66)
            {
                torgue = Get66(diameter);
            }
            else if (this.Name == Resources.All_68)
            {
                torgue = Get68(diameter);
            }
            else if (this.Name == Resources.All_88)
            {
                torgue = Get88(diameter);
            }
            else if (this.Name == Resources.All_109)
            {
                torgue = Get109(diameter);
            }
            else
            {
                // Any Name matching none of the resource strings above, including the empty
                // default, ends up in this last table.
                torgue = Get129(diameter);
            }


            // A result of 0 means the diameter is not a key in the chosen table, since no table
            // entry is 0.
            return torgue;
        }

        /// <summary>
        /// A new dictionary is built on every call, so edits here change only later lookups. Keys
        /// are exact doubles with no interpolation: 10 returns 15.2, while 10.5 or 3 returns 0.
        /// </summary>
        private double Get36(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 1.05},
                {5, 1.96},
                {6, 3.5},
                {8, 7.9},
                {10, 15.2},
                {12, 25.9},
                {14, 40.7},
                {16, 55.4},
                {18, 84.7},
                {20, 108.9},
                {22, 136.4},
                {24, 188.4}
            };
            // Checking ContainsKey before the indexer turns a missing diameter into 0 instead of a
            // KeyNotFoundException.
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }

        /// <summary>
        /// Same lookup as Get36 over its own twelve diameters, 4 through 24; for example, 16
        /// returns 74.
        /// </summary>
        private double Get46(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 1.4},
                {5, 2.62},
                {6, 4.6},
                {8, 10.6},
                {10, 20.2},
                {12, 34.6},
                {14, 54},
                {16, 74},
                {18, 112.9},
                {20, 145.2},
                {22, 181.5},
                {24, 252.1}
            };
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }

        /// <summary>
        /// Same exact-key lookup; for example, 12 returns 39.3, and 7 returns 0 because 7 is not a
        /// key.
        /// </summary>
        private double Get48(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 1.6},
                {5, 3},
                {6, 5.2},
                {8, 12.1},
                {10, 23.2},
                {12, 39.3},
                {14, 61.8},
                {16, 84.9},
                {18, 130.5},
                {20, 166.8},
                {22, 208},
                {24, 287.4}
            };
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }

        /// <summary>
        /// Same lookup shape; for example, 20 returns 186.4.
        /// </summary>
        private double Get58(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 1.8},
                {5, 3.4},
                {6, 5.9},
                {8, 13.7},
                {10, 26.1},
                {12, 44.2},
                {14, 69.7},
                {16, 95.7},
                {18, 145.2},
                {20, 186.4},
                {22, 233.5},
                {24, 323.7}
            };
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }

        /// <summary>
        /// Same lookup shape; for example, 8 returns 15.2.
        /// </summary>
        private double Get66(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 2},
                {5, 3.75},
                {6, 6.6},
                {8, 15.2},
                {10, 29},
                {12, 49},
                {14, 77.5},
                {16, 105},
                {18, 161.4},
                {20, 208},
                {22, 259},
                {24, 359}
            };
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }

        /// <summary>
        /// Same lookup shape; for example, 24 returns 431.6.
        /// </summary>
        private double Get68(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 2.4},
                {5, 4.46},
                {6, 7.9},
                {8, 18.2},
                {10, 34.8},
                {12, 58.9},
                {14, 92.2},
                {16, 127},
                {18, 193.8},
                {20, 249.8},
                {22, 307},
                {24, 431.6}
            };
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }

        /// <summary>
        /// Same lookup shape; for example, 14 returns 123.6.
        /// </summary>
        private double Get88(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 3.2},
                {5, 5.98},
                {6, 10.6},
                {8, 26.9},
                {10, 46.3},
                {12, 79},
                {14, 123.6},
                {16, 169.7},
                {18, 258},
                {20, 331.6},
                {22, 415},
                {24, 575.9}
            };
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }

        /// <summary>
        /// Same lookup shape; for example, 5 returns 8.44.
        /// </summary>
        private double Get109(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 4.51},
                {5, 8.44},
                {6, 14.7},
                {8, 34},
                {10, 65.2},
                {12, 110.9},
                {14, 173.7},
                {16, 237.4},
                {18, 363},
                {20, 468.9},
                {22, 583.6},
                {24, 809.3}
            };
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }

        /// <summary>
        /// Reached for any unmatched Name as well as for its own resource string; for example, 10
        /// returns 76.
        /// </summary>
        private double Get129(double diameter)
        {
            Dictionary<double, double> Res;
            Res =
            new Dictionary<double, double>()
            {
                {4, 5.2},
                {5, 9.8},
                {6, 17.3},
                {8, 39.7},
                {10, 76},
                {12, 129.5},
                {14, 203},
                {16, 276.6},
                {18, 421.8},
                {20, 546.4},
                {22, 681.8},
                {24, 941.8}
            };
            // A diameter like 4.0000001 from rounding is not equal to the key 4, so it returns 0.
            if (Res.ContainsKey(diameter))
                return Res[diameter];
            else
                return 0;
        }
        #endregion
    }
}
