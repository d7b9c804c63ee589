/*
 * Static helpers that read and write fields of BBClipData, IssueData, plates, bolts, sections and
 * materials, for a beam-to-beam clip calculation. Unit conversions go through Units, and
 * connection types and the long leg are stored and read back on a CheckState object through paired
 * setters and getters. Small static formulas give design resistances from a strength, an area and
 * a safety coefficient. SumOfSquaredDistances uses only a BoltData's two spacing lists to build a
 * sum of squared bolt distances.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Windows.Forms;
 
 
using BraveRex.Converters;
using BraveRex.Data;
using EC3.Data;
using BraveRex;
 
namespace EC3.Calc
{
    public partial class BBClipCalc : BaseCalc   
    {
        /// <summary>
        /// Builds one list of distances from the row spacings (listA) and one from the column
        /// spacings (listN). It then adds a² + n² for every pair of entries.
        /// </summary>
        private double SumOfSquaredDistances(BoltData bolt)
        {
            // listMmaxConsti is scratch space: it holds the row half-spacings first and is then
            // replaced for the column half-spacings.
            List<double> listMmaxConsti = new List<double>();
            List<double> listA;
            List<double> listN;
            double firstA = 0;
            double lastA = 0;
            double firstN = 0;
            double lastN = 0;
            double SumA = 0;
            double SumN = 0;
            double sum = 0;
            int i;
            int x;
            int c;
            int j;
            int k;
 
            // Each row spacing is halved, so spacings 60 and 60 give 30 and 30.
            for (i = 0; i < bolt.ListSpaces.Count; i++)
            {
                listMmaxConsti.Add(bolt.ListSpaces[i] / 2);
            }
            // With no row spacings this block is skipped, so firstA and lastA stay 0.
            if (listMmaxConsti.Count != 0)
            {
                // The first and last half-spacings seed the two ref values. ReduceToMidpoints is
                // then called until it returns false, and it may rewrite the list and both values.
                // In this call lastA is passed before firstA.
                firstA += listMmaxConsti[0];
                lastA += listMmaxConsti[listMmaxConsti.Count - 1];
                while (ReduceToMidpoints(ref listMmaxConsti, ref lastA, ref firstA)) ;
            }
 
            // A new list is used, so the column halves are not mixed with the row halves left by
            // the previous loop.
            listMmaxConsti = new List<double>();
            for (x = 0; x < bolt.ListSpacesColumn.Count; x++)
            {
                listMmaxConsti.Add(bolt.ListSpacesColumn[x] / 2);
            }
            if (listMmaxConsti.Count != 0)
            {
                // Same seeding for the columns, but here firstN is passed before lastN. The loop
                // repeats until ReduceToMidpoints returns false.
                firstN += listMmaxConsti[0];
                lastN += listMmaxConsti[listMmaxConsti.Count - 1];
 
                do { }
                while (ReduceToMidpoints(ref listMmaxConsti, ref firstN, ref lastN));
            }
 
            // Each list is seeded with one value before the loops, so both lists always have at
            // least one entry, even when a spacing list is empty.
            listA = new List<double>();
            listN = new List<double>();
            listA.Add(lastA);
            listN.Add(firstN);
 
            // Each added entry is the absolute gap between lastA and the running sum of row
            // spacings. With lastA at 60 and spacings 60, 60, listA becomes 60, 0, 60.
            for (c = 0; c < bolt.ListSpaces.Count; c++)//Sum A
            {
                SumA += bolt.ListSpaces[c];
                listA.Add(Math.Abs(lastA - SumA));
            }
            // Same for the columns, measured from firstN. With no column spacings, listN is just
            // [firstN].
            for (c = 0; c < bolt.ListSpacesColumn.Count; c++)//Sum N
            {
                SumN += bolt.ListSpacesColumn[c];
                listN.Add(Math.Abs(firstN - SumN));
            }
 
            // Every (j, k) pair adds both squares, so the total equals listN.Count × Σa² +
            // listA.Count × Σn². With listA 60, 0, 60 and listN [0], the sum is 3600 + 0 + 3600 =
            // 7200.
            if (listA.Count > 0 && listN.Count > 0)
            {
                for (j = 0; j < listA.Count; j++)
                {
                    for (k = 0; k < listN.Count; k++)
                    {
                        sum += Math.Pow(listA[j], 2) + Math.Pow(listN[k], 2);
                    }
                }
            }
            else if (listA.Count > 0)
            {
                for (j = 0; j < listA.Count; j++)
                {
                    sum += Math.Pow(listA[j], 2);
                }
            }
            else if (listN.Count > 0)
            {
                for (k = 0; k < listN.Count; k++)
                {
                    sum += Math.Pow(listN[k], 2);
                }
            }
            // The result is in the squared unit of the spacings.
            return sum;
        }
 
        /// <summary>
        /// Construction runs one static call and sets no fields of this class.
        /// </summary>
        public BBClipCalc()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
 
        private static double Difference(double value, double subtrahend)
        {
            return value - subtrahend;
        }
 
        /// <summary>
        /// Scales value less coefficient × multiplier: with factor 2, value 10, coefficient 3 and
        /// multiplier 2, the result is 2 × (10 − 6) = 8.
        /// </summary>
        private static double ReducedProduct(double factor, double value, double coefficient, double multiplier)
        {
            return factor * (value - coefficient * multiplier);
        }
 
        /// <summary>
        /// Applies a fixed 0.9 factor: strength 800, area 245 and coefficient 1.25 give 0.9 × 800 ×
        /// 245 / 1.25 = 141120.
        /// </summary>
        private static double TensionResistance(double strength, double area, double safetyCoeff)
        {
            return 0.9 * strength * area / safetyCoeff;
        }
 
        /// <summary>
        /// The divisor combines Math.Sqrt(3) with the safety coefficient, so the coefficient must be
        /// nonzero.
        /// </summary>
        private static double ShearResistance(double strength, double area, double safetyCoeff)
        {
            // With strength 355, area 1000 and coefficient 1.0, the result is 355000 / 1.732… ≈
            // 204959.
            return strength * area / (Math.Sqrt(3) * safetyCoeff);
        }
 
        /// <summary>
        /// The length less a distance at each end (a beam's depth less its two copes). With length
        /// 200 and distances 40 and 30, the result is 130.
        /// </summary>
        private static double NetLength(double length, double distance, double other)
        {
            return length - distance - other;
        }
 
        /// <summary>
        /// Uses the same formula as ShearResistance, so both return equal results for equal inputs.
        /// </summary>
        private static double SecondShearResistance(double strength, double area, double safetyCoeff)
        {
            return strength * area / (Math.Sqrt(3) * safetyCoeff);
        }
 
        /// <summary>
        /// With strength 235, area 1000 and coefficient 1.0, the result is 235000. A zero
        /// coefficient gives an infinite or NaN double rather than an exception.
        /// </summary>
        private static double DesignResistance(double strength, double area, double safetyCoeff)
        {
            return strength * area / safetyCoeff;
        }
 
        private static double ReducedByShear(double strength, double shearForce, double shearResistance)
        {
            // The factor peaks at 1 when shearForce is half of shearResistance. At shearForce =
            // 0.75 × shearResistance, (1.5 − 1)² = 0.25, so the result is 0.75 × strength. At 0 or
            // at the full resistance the factor is 0. A zero shearResistance gives a non-finite
            // ratio.
            return strength * (1 - Math.Pow(2 * shearForce / shearResistance - 1, 2));
        }
 
        /// <summary>
        /// From here to the end, each accessor reads or writes a single member, or passes a call
        /// on, so the calculation has one named call per input. A null argument throws
        /// NullReferenceException on the member access.
        /// </summary>
        internal static BBClipData GetBBClipData(ElementData element)
        {
            return element.BBClipData;
        }
 
        internal static void SetBBClipRatio(IssueData issue, double value)
        {
            issue.BBClipRatio = value;
        }
 
        internal static CodeParametersData GetCodeParameters(ElementData element)
        {
            return element.CodeParameters;
        }
 
        internal static double GetGammaM0(CodeParametersData parameters)
        {
            return parameters.PartialSafetyCoeffM0;
        }
 
        internal static double GetGammaM1(CodeParametersData parameters)
        {
            return parameters.PartialSafetyCoeffM1;
        }
 
        internal static double GetGammaM2(CodeParametersData parameters)
        {
            return parameters.PartialSafetyCoeffM2;
        }
 
        internal static double GetGammaM3(CodeParametersData parameters)
        {
            return parameters.PartialSafetyCoeffM3;
        }
 
        internal static Section GetBeam1Section(BBClipData data)
        {
            return data.Beam1Section.Selected;
        }
 
        internal static Material GetBeam1Material(BBClipData data)
        {
            return data.Beam1Material.Selected;
        }
 
        internal static double ToDouble(DataCell cell)
        {
            // Relies on DataCell's explicit conversion operator to double.
            return (double)cell;
        }
 
        internal static double ToMilli(double value)
        {
            // Delegates to Units.ValueToMilli; ToSquareMilli and ToMega below likewise delegate to
            // their Units counterparts.
            return Units.ValueToMilli(value);
        }
 
        internal static DataCell GetSectionB(Section section)
        {
            return section.B;
        }
 
        internal static DataCell GetSectionRS(Section section)
        {
            return section.RS;
        }
 
        internal static DataCell GetSectionES(Section section)
        {
            return section.ES;
        }
 
        internal static DataCell GetSectionEA(Section section)
        {
            return section.EA;
        }
 
        internal static DataCell GetSectionMSY(Section section)
        {
            return section.MSY;
        }
 
        internal static DataCell GetSectionSY(Section section)
        {
            return section.SY;
        }
 
        internal static double ToSquareMilli(double value)
        {
            return Units.ValueToSquareMilli(value);
        }
 
        internal static DataCell GetSectionSX(Section section)
        {
            return section.SX;
        }
 
        /// <summary>
        /// Both the resistance and the maximum here come from the material, looked up by section;
        /// the GetMaximum overload further down looks up by thickness instead.
        /// </summary>
        internal static double GetResistance(Material material, Section section)
        {
            return material.GetResistance(section);
        }
 
        internal static double ToMega(double value)
        {
            return Units.ValueToMega(value);
        }
 
        internal static double GetMaximum(Material material, Section section)
        {
            return material.GetMaximum(section);
        }
 
        internal static Section GetBeam2Section(BBClipData data)
        {
            return data.Beam2Section.Selected;
        }
 
        internal static Material GetBeam2Material(BBClipData data)
        {
            return data.Beam2Material.Selected;
        }
 
        internal static DataCell GetSectionH(Section section)
        {
            return section.H;
        }
 
        internal static Section GetClipSection(BBClipData data)
        {
            return data.ClipSection.Selected;
        }
 
        internal static Material GetClipMaterial(BBClipData data)
        {
            return data.ClipMaterial.Selected;
        }
 
        /// <summary>
        /// Returns the clip length L as stored, with no unit conversion.
        /// </summary>
        internal static double GetClipLength(BBClipData data)
        {
            return data.L;
        }
 
        internal static ClipAngelPlateType GetToClipAngelPlate(BBClipData data)
        {
            return data.ToClipAngelPlate;
        }
 
        internal static PlateData GetPlate1(BBClipData data)
        {
            return data.Plate1;
        }
 
        internal static PlateData GetStiffener(BBClipData data)
        {
            return data.Stiffener;
        }
 
        internal static double GetPlateHeight(PlateData plate)
        {
            return plate.Height;
        }
 
        /// <summary>
        /// The height, thickness and width setters write the given value onto the PlateData passed
        /// in and return nothing.
        /// </summary>
        internal static void SetPlateHeight(PlateData plate, double value)
        {
            plate.Height = value;
        }
 
        internal static double GetPlateThickness(PlateData plate)
        {
            return plate.Thickness;
        }
 
        internal static void SetPlateThickness(PlateData plate, double value)
        {
            plate.Thickness = value;
        }
 
        internal static double GetPlateWidth(PlateData plate)
        {
            return plate.Width;
        }
 
        internal static void SetPlateWidth(PlateData plate, double value)
        {
            plate.Width = value;
        }
 
        /// <summary>
        /// Overload of GetMaximum that passes a thickness to the material instead of a section.
        /// </summary>
        internal static double GetMaximum(Material material, double thickness)
        {
            return material.GetMaximum(thickness);
        }
 
        internal static BoltData GetBoltMain(BBClipData data)
        {
            return data.BoltMain;
        }
 
        internal static double GetBoltDiameter(BoltData bolt)
        {
            return bolt.Diameter;
        }
 
        /// <summary>
        /// Returns the selected Bolt entry, which carries SectionEff and HoleDiameter.
        /// GetBoltDiameter above returns a plain double instead.
        /// </summary>
        internal static Bolt GetBoltSize(BoltData bolt)
        {
            return bolt.BoltDiameter.Selected;
        }
 
        internal static double GetSectionEff(Bolt bolt)
        {
            return bolt.SectionEff;
        }
 
        internal static double GetHoleDiameter(Bolt bolt)
        {
            return bolt.HoleDiameter;
        }
 
        internal static BoltClass GetBoltClass(BoltData bolt)
        {
            return bolt.BoltClass.Selected;
        }
 
        /// <summary>
        /// PlastLim and TensRes are read from the selected BoltClass that GetBoltClass returns.
        /// </summary>
        internal static double GetPlastLim(BoltClass boltClass)
        {
            return boltClass.PlastLim;
        }
 
        internal static double GetTensRes(BoltClass boltClass)
        {
            return boltClass.TensRes;
        }
 
        internal static double GetDistanceUpper(BoltData bolt)
        {
            return bolt.DistanceUpper;
        }
 
        internal static double GetDistanceLower(BoltData bolt)
        {
            return bolt.DistanceLower;
        }
 
        internal static double GetDistanceSide(BoltData bolt)
        {
            return bolt.DistanceSide;
        }
 
        internal static double GetDistanceSideRight(BoltData bolt)
        {
            return bolt.DistanceSideRight;
        }
 
        internal static double GetBoltWidth(BoltData bolt)
        {
            return bolt.Width;
        }
 
        internal static int GetColumnCount(BoltData bolt)
        {
            return bolt.ColumnCount;
        }
 
        internal static int GetRowsCount(BoltData bolt)
        {
            return bolt.RowsCount;
        }
 
        /// <summary>
        /// Count of any double list, such as a BoltData spacing list.
        /// </summary>
        internal static int GetCount(List<double> list)
        {
            return list.Count;
        }
 
        internal static BoltData GetBoltSecond(BBClipData data)
        {
            return data.BoltSecond;
        }
 
        internal static double GetWeldThickMain(BBClipData data)
        {
            return data.WeldThickMain;
        }
 
        internal static double GetWeldThickSecond(BBClipData data)
        {
            return data.WeldThickSecond;
        }
 
        internal static ConectType GetToMainBeam(BBClipData data)
        {
            return data.ToMainBeam;
        }
 
        /// <summary>
        /// Stores the type on the CheckState; GetFirstConnectionType reads it back through
        /// GetMainConnection.
        /// </summary>
        internal static void SetMainConnection(CheckState connection, ConectType type)
        {
            connection.SetMainConnection(type);
        }
 
        internal static ConectType GetToSecondBeam(BBClipData data)
        {
            return data.ToSecondBeam;
        }
 
        /// <summary>
        /// Paired with GetSecondConnectionType, which reads the value back through
        /// GetSecondConnection.
        /// </summary>
        internal static void SetSecondConnection(CheckState connection, ConectType type)
        {
            connection.SetSecondConnection(type);
        }
 
        internal static LongLeg GetLongLegTo(BBClipData data)
        {
            return data.LongLegTo;
        }
 
        /// <summary>
        /// Paired with GetLongLeg, which reads the stored value from the same CheckState.
        /// </summary>
        internal static void SetLongLeg(CheckState connection, LongLeg longLeg)
        {
            connection.SetLongLeg(longLeg);
        }
 
        internal static ConectType GetFirstConnectionType(CheckState connection)
        {
            return connection.GetMainConnection();
        }
 
        internal static LongLeg GetLongLeg(CheckState connection)
        {
            return connection.GetLongLeg();
        }
 
        internal static double GetEccentricityX(double length, double width)
        {
            // Delegates to CalcUtils.GetEccentricityX with the length and width unchanged.
            return CalcUtils.GetEccentricityX(length, width);
        }
 
        internal static ConectType GetSecondConnectionType(CheckState connection)
        {
            return connection.GetSecondConnection();
        }
 
        internal static double GetDu(BBClipData data)
        {
            return data.Du;
        }
 
        internal static double GetDl(BBClipData data)
        {
            return data.Dl;
        }
 
        internal static double GetAu(BBClipData data)
        {
            return data.Au;
        }
 
        internal static double GetAl(BBClipData data)
        {
            return data.Al;
        }
 
        internal static double GetBu(BBClipData data)
        {
            return data.Bu;
        }
 
        internal static double GetBl(BBClipData data)
        {
            return data.Bl;
        }
 
        internal static double GetC(BBClipData data)
        {
            return data.C;
        }
 
        internal static bool IsTwoSideClip(BBClipData data)
        {
            // True when TwoSideClip is set on the data.
            return data.TwoSideClip;
        }
 
        internal static Collection<BBClipForces> GetBBClipCases(IssueData issue)
        {
            // Reads through three members in turn (BBClipCases, Cases, Items); a null at any of
            // them throws NullReferenceException.
            return issue.BBClipCases.Cases.Items;
        }
 
        internal static int GetCaseCount(Collection<BBClipForces> cases)
        {
            return cases.Count;
        }
 
        internal static object GetBBClipForces(IssueData issue)
        {
            // Typed as object, so callers must cast the result; GetForceName and GetForces below
            // are typed the same way.
            return issue.BBClipForces;
        }
 
        internal static object GetForceName(ForceData force)
        {
            return force.Name;
        }
 
        internal static object GetForces(BBClipForces clipForces)
        {
            return clipForces.Forces;
        }
    }
}
