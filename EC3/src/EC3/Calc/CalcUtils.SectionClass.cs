/*
 * Classifies steel cross-sections into classes 1 to 4 by width-to-thickness ratios, and picks the
 * matching section modulus for a bending resistance. It also holds small accessors that cast
 * object arguments to data types or forward to math and resource calls. GetSectionClass looks up
 * or computes epsilon from the material resistance, then applies a rule set chosen by section type
 * id. GetMcRdClass calls it and uses the class to choose a plastic or elastic modulus. The bool
 * overload maps onto ForcesApply before delegating, and the static constructor fills the shared
 * partial-factor fields before any static member runs.
 */
using System;
using System.Collections.Generic;
using EC3.Data;
using BraveRex.Data;

namespace EC3.Calc
{
    public partial class CalcUtils
    {
        /// <summary>
        /// Sets the shared factors _yM0, _yM1 and _yM2 once for the type; GetMcRdClass does not
        /// read them and takes its own yM0 argument instead.
        /// </summary>
        static CalcUtils()
        {
            _yM0 = 1.1;
            _yM1 = 1d;
            _yM2 = 1.25;
        }

        #region Vertical section classify

        /// <summary>
        /// Returns 4 when the type id is in none of the four lists, since no branch then overwrites
        /// the initial value; the lists are disjoint, so at most one branch assigns. A zero
        /// thickness makes a ratio infinite, or NaN when width is also zero; every comparison then
        /// fails and the branch yields class 4.
        /// </summary>
        public static int GetSectionClass(BraveRex.Data.Section section, BraveRex.Data.Material material, ForcesApply forcesApply = ForcesApply.Web)
        {
            //returning variable
            int sectionClass = 4;

            //epsilon by steel grade (set by key, so grade texts that read alike, such as hidden
            //ones, make one entry instead of failing)
            Dictionary<string, double> epsilonTable = new Dictionary<string, double>
            {
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2794)] = 1.0,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2804)] = 1.0,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2814)] = 0.92,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2824)] = 0.81,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2834)] = 0.75,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2844)] = 0.71
            };

            //epsilon squared by steel grade
            Dictionary<string, double> epsilonSquaredTable = new Dictionary<string, double>
            {
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2854)] = 1.0,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2864)] = 1.0,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2874)] = 0.85,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2884)] = 0.66,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2894)] = 0.56,
                [OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2904)] = 0.51
            };

            // Type ids that choose the rule set below; -1 is grouped with the web-and-flange
            // shapes.
            List<int> webAndFlangeTypes = new List<int> { -1, 10, 11, 12, 13, 14, 15, 20, 21, 22, 23, 24, 25, 30 };
            List<int> singlePartTypes = new List<int> { 1, 2, 3, 4 };
            List<int> boxTypes = new List<int> { 31, 35, 47 };
            List<int> tubeTypes = new List<int> { 36 };

            // Resistance is converted with ValueToMega, so the table keys and the 235 in the
            // fallbacks are compared against this converted figure.
            double resistance = BraveRex.Converters.Units.ValueToMega(ToDouble(material.Resistance));
            // grade is the default ToString of the converted double, so the table is hit only when
            // a key equals that exact text.
            string grade = resistance.ToString();

            double epsilon = 0d;
            if (epsilonTable.ContainsKey(grade))
            {
                epsilon = epsilonTable[grade];
            }
            else
            {
                // Example: a converted resistance of 300 gives sqrt(235/300) ≈ 0.885.
                epsilon = Math.Sqrt(235d / BraveRex.Converters.Units.ValueToMega(ToDouble(material.Resistance)));
            }

            // width and thickness are reused across branches; each branch sets both before
            // comparing.
            double width = 0d;
            double thickness = 0d;

            if (webAndFlangeTypes.Contains(GetSectionTypeId(section)))
            {
                int webClass;
                int flangeClass;

                // Web depth is height minus two flange thicknesses and two root radii. Example:
                // height 300, flange 10.7, radius 15 and web 7.1 give 248.6/7.1 ≈ 35.0, which is
                // class 1 with epsilon 1.
                width = ToDouble(GetSectionHeight(section)) - ToDouble(GetSectionFlangeThickness(section)) * 2d - ToDouble(GetSectionRootRadius(section)) * 2d;
                thickness = ToDouble(GetSectionWebThickness(section));
                if (width / thickness <= 72d * epsilon)
                {
                    webClass = 1;
                }
                else if (width / thickness <= 83d * epsilon)
                {
                    webClass = 2;
                }
                else if (width / thickness <= 124d * epsilon)
                {
                    webClass = 3;
                }
                else
                {
                    webClass = 4;
                }

                // Flange outstand is half of section.B less the web, minus one root radius.
                // Example with section.B 150 and the values above: (150 − 7.1)/2 − 15 = 56.45,
                // over 10.7 ≈ 5.28, which is class 1.
                width = ((double)section.B - ToDouble(GetSectionWebThickness(section))) / 2d - ToDouble(GetSectionRootRadius(section));
                thickness = ToDouble(GetSectionFlangeThickness(section));
                if (width / thickness <= 9d * epsilon)
                {
                    flangeClass = 1;
                }
                else if (width / thickness <= 10d * epsilon)
                {
                    flangeClass = 2;
                }
                else if (width / thickness <= 14d * epsilon)
                {
                    flangeClass = 3;
                }
                else
                {
                    flangeClass = 4;
                }

                // The higher of the two part classes governs the whole section.
                sectionClass = Math.Max(webClass, flangeClass);
            }

            if (singlePartTypes.Contains(GetSectionTypeId(section)))
            {
                // Any setting other than Web measures the flange part: its width less the root
                // radius, over the flange thickness, an outstand with the limits 9/10/14 times
                // epsilon. Web measures the clear height: H minus the flange thickness and the root
                // radius, over the web thickness, with the limits 72/83/124 times epsilon.
                double[] limits = { 72d, 83d, 124d };
                // Any value other than Web, not only Flange, takes the outstand rule.
                if (forcesApply != ForcesApply.Web)
                {
                    width = ToDouble(GetSectionWidth(section)) - ToDouble(GetSectionRootRadius(section));
                    thickness = ToDouble(GetSectionFlangeThickness(section));
                    limits = new[] { 9d, 10d, 14d };
                }
                else
                {
                    // Reads section.H and section.RA directly and subtracts one flange thickness
                    // and one radius, unlike the two-sided deduction in the web-and-flange branch.
                    width = ToDouble(section.H) - ToDouble(GetSectionFlangeThickness(section)) - ToDouble(section.RA);
                    thickness = ToDouble(GetSectionWebThickness(section));
                }

                // Example: with epsilon 0.92 and the Web limits, a ratio of 70 exceeds 66.24 but
                // not 76.36, so the section is class 2.
                if (width / thickness <= limits[0] * epsilon)
                {
                    sectionClass = 1;
                }
                else if (width / thickness <= limits[1] * epsilon)
                {
                    sectionClass = 2;
                }
                else if (width / thickness <= limits[2] * epsilon)
                {
                    sectionClass = 3;
                }
                else
                {
                    sectionClass = 4;
                }
            }

            if (boxTypes.Contains(GetSectionTypeId(section)))
            {
                // Both orientations keep the 72/83/124 limits; only the measured part changes. The
                // non-Web path takes width minus two web thicknesses and two radii, over flange
                // thickness.
                if (forcesApply != ForcesApply.Web)
                {
                    width = ToDouble(GetSectionWidth(section)) - ToDouble(GetSectionWebThickness(section)) * 2d - ToDouble(GetSectionRootRadius(section)) * 2d;
                    thickness = ToDouble(GetSectionFlangeThickness(section));
                }
                else
                {
                    width = ToDouble(GetSectionHeight(section)) - ToDouble(GetSectionFlangeThickness(section)) * 2d - ToDouble(GetSectionRootRadius(section)) * 2d;
                    thickness = ToDouble(GetSectionWebThickness(section));
                }

                if (width / thickness <= 72d * epsilon)
                {
                    sectionClass = 1;
                }
                else if (width / thickness <= 83d * epsilon)
                {
                    sectionClass = 2;
                }
                else if (width / thickness <= 124d * epsilon)
                {
                    sectionClass = 3;
                }
                else
                {
                    sectionClass = 4;
                }
            }

            if (tubeTypes.Contains(GetSectionTypeId(section)))
            {
                // Tube limits scale by epsilon squared rather than epsilon, and the fallback is
                // 235 over the converted resistance with no square root.
                double epsilonSquared;
                if (epsilonSquaredTable.ContainsKey(grade))
                {
                    epsilonSquared = epsilonSquaredTable[grade];
                }
                else
                {
                    epsilonSquared = 235d / BraveRex.Converters.Units.ValueToMega(ToDouble(material.Resistance));
                }

                // Ratio is height over web thickness. Example: 168.3/5 ≈ 33.7 is class 1 when
                // epsilon squared is 1; with 0.66 the limits become 33, 46.2 and 59.4, giving
                // class 2.
                width = ToDouble(GetSectionHeight(section));
                thickness = ToDouble(GetSectionWebThickness(section));
                if (width / thickness <= 50d * epsilonSquared)
                {
                    sectionClass = 1;
                }
                else if (width / thickness <= 70d * epsilonSquared)
                {
                    sectionClass = 2;
                }
                else if (width / thickness <= 90d * epsilonSquared)
                {
                    sectionClass = 3;
                }
                else
                {
                    sectionClass = 4;
                }
            }

            return sectionClass;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetMcRdClass(BraveRex.Data.Section section, BraveRex.Data.Material material, double yM0, ForcesApply forcesApply = ForcesApply.Web)
        {
            double value = 0d;
            // The class is computed with the same forcesApply, so the classified part and the
            // chosen modulus share one orientation.
            int sectionClass = GetSectionClass(section, material, forcesApply);

            //Calculate Mc,Rd (modulus * fy / yM0)
            if (sectionClass == 1 || sectionClass == 2)
            {
                // Classes 1 and 2 use a plastic modulus: Web reads section.MSY, and any other
                // setting reads GetSectionPlasticModulusZ.
                if (forcesApply != ForcesApply.Web)
                {
                    value = ToDouble(GetSectionPlasticModulusZ(section)) * ToDouble(material.Resistance) / yM0;
                }
                else
                {
                    value = ToDouble(section.MSY) * ToDouble(material.Resistance) / yM0;
                }
            }
            else
            {
                // Classes 3 and 4 both use the elastic modulus (section.Wym for Web). Resistance
                // here is not passed through ValueToMega, so the result carries the stored units;
                // e.g. modulus 500, resistance 235 and yM0 1.1 give about 106,818.
                if (forcesApply != ForcesApply.Web)
                {
                    value = ToDouble(GetSectionElasticModulusZ(section)) * ToDouble(material.Resistance) / yM0;
                }
                else
                {
                    value = ToDouble(section.Wym) * ToDouble(material.Resistance) / yM0;
                }
            }

            return value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetMcRdClass(BraveRex.Data.Section section, BraveRex.Data.Material material, double yM0, bool isForceWeb)
        {
            ForcesApply forcesApply;
            // true maps to Web and false to Flange; false then follows the non-Web path of the
            // main overload.
            if (isForceWeb)
            {
                forcesApply = ForcesApply.Web;
            }
            else
            {
                forcesApply = ForcesApply.Flange;
            }

            return CalcUtils.GetMcRdClass(section, material, yM0, forcesApply);
        }
        #endregion Vertical section classify

        /// <summary>
        /// These accessors cast the object argument to the named data type; a different runtime
        /// type throws InvalidCastException.
        /// </summary>
        internal static object GetCodeParameters(object element)
        {
            return ((ElementData)element).CodeParameters;
        }

        internal static CorrosiveCondition GetCorrosiveCondition(object codeParameters)
        {
            return ((CodeParametersData)codeParameters).CorrosiveCondition;
        }

        /// <summary>
        /// Passes the four arguments to CheckDistance in the same order and returns its result
        /// unchanged.
        /// </summary>
        internal static bool EvaluateCondition(double b, double c, double d, double e)
        {
            return CheckDistance(b, c, d, e);
        }

        /// <summary>
        /// Only a List&lt;double&gt; passes the cast; a list of any other element type throws.
        /// </summary>
        internal static int GetCount(object list)
        {
            return ((List<double>)list).Count;
        }

        internal static object GetBoltClass(object bolt)
        {
            return ((BoltData)bolt).Class;
        }

        /// <summary>
        /// double.Parse follows the current culture's number format; null throws
        /// ArgumentNullException and unparsable text throws FormatException.
        /// </summary>
        internal static double ParseValue(object text)
        {
            return double.Parse((string)text);
        }

        internal static double GetBoltDm(object bolt)
        {
            return ((BoltData)bolt).Dm;
        }

        internal static double GetPlateThickness(object plate)
        {
            return ((PlateData)plate).Thickness;
        }

        internal static object GetMaterialMaximum(object material)
        {
            return ((BraveRex.Data.Material)material).Maximum;
        }

        /// <summary>
        /// Casts first to DataCell and then applies its explicit conversion to double; a boxed
        /// double is not a DataCell and fails the first cast.
        /// </summary>
        internal static double ToDouble(object value)
        {
            return (double)(BraveRex.Data.DataCell)value;
        }

        internal static double GetProfileArea(object profile)
        {
            return ((ProfileData)profile).A;
        }

        internal static object GetMaterialResistance(object material)
        {
            return ((BraveRex.Data.Material)material).Resistance;
        }

        internal static double GetProfileWyPL(object profile)
        {
            return ((ProfileData)profile).WyPL;
        }

        /// <summary>
        /// Returns the resource entry as object; the caller must cast it to the entry's actual
        /// type.
        /// </summary>
        internal static object GetResourceAll46()
        {
            return EC3.Properties.Resources.All_46;
        }

        /// <summary>
        /// string.Equals(string) compares ordinally and case-sensitively; a null first argument
        /// throws NullReferenceException, while a null second argument returns false.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return ((string)first).Equals((string)second);
        }

        internal static object GetResourceAll56()
        {
            return EC3.Properties.Resources.All_56;
        }

        internal static object GetResourceAll109()
        {
            return EC3.Properties.Resources.All_109;
        }

        internal static object GetResourceAll68()
        {
            return EC3.Properties.Resources.All_68;
        }

        internal static object GetResourceAll88()
        {
            return EC3.Properties.Resources.All_88;
        }

        internal static double SquareRoot(double value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Forwards the five arguments to AlphaCurve in order and returns its result.
        /// </summary>
        internal static double EvaluateFunction(double b, double c, double d, double e, double g)
        {
            return AlphaCurve(b, c, d, e, g);
        }

        internal static double Absolute(double value)
        {
            return Math.Abs(value);
        }

        /// <summary>
        /// Follows Math.Pow, so a negative value with a fractional exponent returns NaN.
        /// </summary>
        internal static double Power(double value, double exponent)
        {
            return Math.Pow(value, exponent);
        }

        /// <summary>
        /// The apex accessors read Beam1, Beam2 and Beam2Section straight from ApexData without
        /// further checks.
        /// </summary>
        internal static object GetApexBeam1(object apex)
        {
            return ((ApexData)apex).Beam1;
        }

        internal static double GetProfileHeight(object profile)
        {
            return ((ProfileData)profile).Height;
        }

        internal static object GetApexBeam2(object apex)
        {
            return ((ApexData)apex).Beam2;
        }

        internal static object GetApexBeam2Section(object apex)
        {
            return ((ApexData)apex).Beam2Section;
        }
    }
}
