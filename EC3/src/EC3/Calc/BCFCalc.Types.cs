using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class BCFCalc
    {
        internal enum RowPosition
        {
            None,
            Auto,
            EndRow,
            EndRowAdjacentToStiffener,
            RowAdjacentToStiffener,
            InnerRow,
            Limited
        }

        /// <summary>A bolt row's place in the plate and its spacings to the rows below and above it.</summary>
        internal partial class BoltPitch
        {
            public double SpacingBelow;
            public double Position;
            public double SpacingAbove;

            public BoltPitch(double spacingBelow, double position, double spacingAbove)
            {
                SpacingBelow = spacingBelow;
                Position = position;
                SpacingAbove = spacingAbove;
            }
        }

        internal partial class CalcData
        {
            public double BendingArm;
            public double BendingFactor;
            public System.Collections.Generic.List<double> BoltPitches;
            public double ColumnFlangeWidth;
            public double ColumnWebThickness;
            public double ConnectionHeight;
            public double FlangeThickness;
            public double Height;
            public double LowerDistance;
            public double LowerEdge;
            public double LowerFlangeThickness;
            public double LowerStiffenerSize;
            public double LowerStiffenerThickness;
            public double LowerStiffenerWeld;
            public double Modulus;
            public double Moment;
            public double PlateWeld;
            public double PlateWidth;
            public double SectionRadius;
            public double SectionWidth;
            public double ShearArm;
            public double ShearFactor;
            public double UpperDistance;
            public double UpperEdge;
            public double UpperFlangeThickness;
            public double UpperStiffenerThickness;
            public double UpperStiffenerWeld;
            public double WebThickness;
            public double WebWeld;
        }

        internal partial struct RowGeometry
        {
            public double LowerRibDistance;
            public EC3.Calc.BCFCalc.RowPosition Position;
            public double UpperRibDistance;
            public double EffE;
            public double EffP;
            public double M2;
            public bool HBFBCMDCNHGBNPEDEMNNHNINCDCGDBFHMLPE;
            public double EffM;
            public double E1;
            public double EffEx;
            public bool IsActive;
            public double EffMx;
            public bool DACCFDNDELLCCCDNIGHPCFEHFOBGIIINCJHO;
            // Set by BoltRowSpacing for the row's geometry.
            public double RemainingDistance;
            public bool ResultByE3;
            public bool ResultByE1;
            public bool IsCloserToStart;
        }

        /// <summary>
        /// The column web checks at the beam's compression flanges (stiffeners): for each of the
        /// lower and upper flange the crushing, buckling and web resistances, the governing
        /// resistance, the flange force and its ratio (filled by CheckStiffeners).
        /// </summary>
        internal partial class StiffenerWebCheck
        {
            public double LowerRd1;
            public double LowerRd2;
            public double LowerRd3;
            public double LowerRd;
            public double LowerRatio;
            public double LowerEd;
            public double UpperRd1;
            public double UpperRd2;
            public double UpperRd3;
            public double UpperRd;
            public double UpperRatio;
            public double UpperEd;

            public double GetLowerRd1() { return LowerRd1; }
            public double GetLowerRd2() { return LowerRd2; }
            public double GetLowerRd3() { return LowerRd3; }
            public double GetLowerRd() { return LowerRd; }
            public double GetLowerRatio() { return LowerRatio; }
            public double GetLowerEd() { return LowerEd; }
            public double GetUpperRd2() { return UpperRd2; }
            public double GetUpperRd3() { return UpperRd3; }
            public double GetUpperRd() { return UpperRd; }

            public void SetLowerRd1(double value) { LowerRd1 = value; }
            public void SetLowerRd2(double value) { LowerRd2 = value; }
            public void SetLowerRd3(double value) { LowerRd3 = value; }
            public void SetLowerRd(double value) { LowerRd = value; }
            public void SetLowerRatio(double value) { LowerRatio = value; }
            public void SetLowerEd(double value) { LowerEd = value; }
            public void SetUpperRd1(double value) { UpperRd1 = value; }
            public void SetUpperRd2(double value) { UpperRd2 = value; }
            public void SetUpperRd3(double value) { UpperRd3 = value; }
            public void SetUpperRd(double value) { UpperRd = value; }
            public void SetUpperRatio(double value) { UpperRatio = value; }
            public void SetUpperEd(double value) { UpperEd = value; }
        }

        internal partial struct EffectiveLengthSet
        {
            public double LEffCp;
            public double LEff1G;
            public double LEffNcG;
            public double LEffNc;
            public double LEff2;
            public double LEff2G;
            public double LEff1;
            public double LEffCpG;
        }

        internal partial class RowResistances
        {
            public double FlangeMode2;
            public double GroupFlangeResistance;
            public double Mode3;
            public double PlateMode2;
            public double PlateMode1;
            public double FlangeMode1;
            public double Mpl2epRd;
            public double BoltPairResistance;
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> FlangeGroups = new System.Collections.Generic.List<EC3.Data.GroupCapacityRow>();
            public double GroupWebResistance;
            public double Mpl1fcRd;
            public double FtwcRd;
            public double Mpl2fcRd;
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> PlateGroups = new System.Collections.Generic.List<EC3.Data.GroupCapacityRow>();
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> WebGroups = new System.Collections.Generic.List<EC3.Data.GroupCapacityRow>();
            public double Ft1Rd;
            public double GroupPlateResistance;
            public double FtRd;
            public double Mpl1Rd;
        }

        /// <summary>
        /// The values the bolt rows' T-stub checks read (CalculateRowsResistance): lengths in mm,
        /// the bolts' strength in MPa and area in mm2 (their product in N), the column web's yield
        /// strength in Pa as the data holds it, the plates' in MPa.
        /// </summary>
        internal partial class CheckState
        {
            /// <summary>Column web thickness (mm).</summary>
            public double ColumnWebThickness;
            /// <summary>Partial factor of the bolts (gamma M2).</summary>
            public double Ym2;
            /// <summary>Tensile stress area of a bolt (mm2).</summary>
            public double BoltAs;
            /// <summary>Partial factor of the plates and sections (gamma M0).</summary>
            public double Ym0;
            /// <summary>Yield strength of the column web (Pa).</summary>
            public double ColumnWebFy;
            /// <summary>Ultimate strength of the bolts (MPa).</summary>
            public double BoltFub;
            public double PlateThickness;
            public double PlateYieldStrength;
            public double FlangeThickness;
            public double FlangeYieldStrength;
        }

        /// <summary>
        /// Plastic moment of the end plate's T-stub flange over the given effective length (EN
        /// 1993-1-8, table 6.2: 0.25 leff tp2 fy / gamma M0), in kN mm.
        /// </summary>
        private double PlatePlasticMoment(double effectiveLength, CheckState data)
        {
            return 0.25 * effectiveLength * Power(data.PlateThickness, 2.0) * data.PlateYieldStrength / data.Ym0 / 1000.0;
        }

        /// <summary>The same for the column flange's T-stub, in kN mm.</summary>
        private double FlangePlasticMoment(double effectiveLength, CheckState data)
        {
            return 0.25 * effectiveLength * Power(data.FlangeThickness, 2.0) * data.FlangeYieldStrength / data.Ym0 / 1000.0;
        }

        /// <summary>The factor of a stress as given.</summary>
        private static double GetFactor(double factor)
        {
            return factor;
        }

        /// <summary>A stress as computed.</summary>
        private static double ToResult(double stress)
        {
            return stress;
        }

        internal partial class Acceptance
        {
            public double Ft1Rd;
        }

        internal partial class BoltRowCheck
        {
            public EC3.Calc.BCFCalc.RowGeometry FlangeGeometry;
            public RowGeometry RowGeometry;
            public EC3.Calc.BCFCalc.EffectiveLengthSet EffectiveLengthSet;
            public EC3.Calc.BCFCalc.RowResistances RowResistances;
            public Acceptance Acceptance;
            public EC3.Calc.BCFCalc.EffectiveLengthSet FlangeLengths;

            public BoltRowCheck()
            {
                RowResistances = new RowResistances();
                Acceptance = new Acceptance();
            }
        }

        internal partial class GroupRow
        {
            public double EdgeN;
            public double CircularLength;
            public double Resistance;
            public double EffM;
            public double NonCircularLength;
            public bool IsActive;
            public int Index;

            /// <summary>
            /// A row taken into the group checks: its flag, index, accepted resistance, circular and
            /// non-circular lengths, lever arm m and edge distance n.
            /// </summary>
            public GroupRow(bool isActive, int index, double resistance, double circularLength, double nonCircularLength, double m, double n)
            {
                IsActive = isActive;
                Index = index;
                Resistance = resistance;
                CircularLength = circularLength;
                NonCircularLength = nonCircularLength;
                EffM = m;
                EdgeN = n;
            }
        }

        internal partial class ResistanceSet
        {
            public double Rd1;
            public double Rd2;
            public double Rd3;
            public double Rd4;
            public double Rd5;
            public double Rd6;
        }


    }
}
