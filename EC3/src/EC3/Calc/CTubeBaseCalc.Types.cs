/*
 * Holds the working state of the circular tube base check. Each check step has its own value
 * struct: section increase, three tension modes and the T-stub, compression, bending, column wall
 * in tension, and shear. Each struct is a field of the CheckState that Calculate builds once and
 * reuses across load cases. A step fills its struct, the later steps read it, and FillResult
 * copies the values into the result. The two closure classes keep a reference to that CheckState
 * and share StiffenerBearingArea, so their stiffener term reads the current case's values and
 * needs the compression step's bearing width c already set.
 */
namespace EC3.Calc
{
    public partial class CTubeBaseCalc
    {
        /// <summary>The obfuscator's start-up call for a new working state; it does nothing.</summary>
        private static void InitializeInstance(object instance)
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        // The cached delegates of the calculation's formulas (each made on first use).
        private static System.Func<double, double, double, double, double, double> cachedReducedResistance;
        private static System.Func<double, double, double, double, double> cachedRootTerm;
        private static System.Func<double, double, double, double, double> cachedCircularProduct;
        private static System.Func<double, double, double, double, double> cachedBoltMomentTerm;
        private static System.Func<double, double, double, double> cachedSumFunction;
        private static System.Func<double, double, double, double> cachedCylinderTerm;
        private static System.Func<double, double, double, double> cachedHalfPlusSum;
        private static System.Func<double, double, double, double> cachedProductRatio;
        private static System.Func<double, double, double, double> cachedStressOnCircle;
        private static System.Func<double, double, double, double> cachedReducedProduct;
        private static System.Func<double, double, double, double> cachedChordLength;
        private static System.Func<double, double, double, double> cachedReducedWidth;
        private static System.Func<double, double, double> cachedQuadraticRoot;
        private static System.Func<double, double, double> cachedApplyToRatio;
        private static System.Func<double, double, double> cachedRingArea;
        private static System.Func<double, double, double> cachedSpreadWidth;
        private static System.Func<double, double, double> cachedTensileStrengthTerm;
        private static System.Func<double, double, double> cachedHalfDifference;
        private static System.Func<double, double, double> cachedHalfPlusOffset;
        private static System.Func<double, double> cachedDiameterReductionFactor;
        private static System.Func<double, double> cachedIncrementByTwo;
        private static System.Func<double, double> cachedBoltArea;
        private static System.Func<double, double> cachedCircleArea;

        /// <summary>
        /// Calculate computes this once, before the load case loop. Each member is added to the
        /// section table value in the table's own unit before ValueToSquareMilli or
        /// ValueToCubicMilli converts the sum, so the stiffeners enlarge the column's area, shear
        /// area and modulus for every case.
        /// </summary>
        private struct SectionIncrease
        {
            public double Area;
            public double ModulusY;
            public double ShearAreaY;
        }

        /// <summary>
        /// FillResult reports this mode's TensionResistance as F1TRd, and the smaller of it and
        /// mode 2's as the plate's plastic resistance; K1, K3, R1, R3 and F3 go to the result
        /// unchanged.
        /// </summary>
        private struct TensionMode1
        {
            public double K1;
            public double K3;
            public double TensionResistance;
            public double R1;
            public double DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC;
            public double Fy;
            public double F3;
            public double R3;
            public double WallThickness;
            public double Thickness;
            public double Height;
            public double Ym0;
        }

        /// <summary>
        /// FillResult reads FtRd, TensionResistance, R2 and Eeff from this mode.
        /// </summary>
        private struct TensionMode2
        {
            public double BoltCount;
            public double FtRd;
            public double TensionResistance;
            public double R2;
            public double Eeff;
            public double R1;
            public double DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC;
            public double F3;
            public double EdgeDistance;
            public double Height;
        }

        /// <summary>
        /// Mode 3 supplies F3TRd, FtRdp and BpRd to the result.
        /// </summary>
        private struct TensionMode3
        {
            public double Hef;
            public double BoltCount;
            public double Ym2;
            public double BOGPLMAJLOBLANPICAHMPEPLCJPIPOGPOMEJ;
            public double FtRd;
            public double TensionResistance;
            public double BoltDiameter;
            public double HoleDiameter;
            public double BpRd;
            public double Fu;
            public double GKFILAMNGEIHBLGALIPIJMMFMNPENNCPLPBM;
            public double FtRdp;
            public double ReductCoeffBeta;
            public double GammaC;
            public double Thickness;
            public double Fbd;
            public double Fck;
            public double OLFJFFMPKLAADFACOOEJJHMMPNGHCFGMNPOC;
        }

        /// <summary>
        /// FillResult reports this T-stub's TensionResistance as F12TRd.
        /// </summary>
        private struct TStub
        {
            public double LEffCp;
            public double BoltCount;
            public double HalfPitch;
            public double TensionResistance;
            public double ColumnDiameter;
            public double Throat;
            public double LEffNc;
            public double Fy;
            public double M2;
            public double LEff1;
            public double EdgeDistance;
            public double EffM;
            public double Thickness;
            public double Height;
            public double Ym0;
            public double EffMx;
            public double Mpl1Rd;
        }

        /// <summary>
        /// Calculate runs this step before every other check, because its bearing width C is read
        /// afterwards, including by StiffenerBearingArea.
        /// </summary>
        private struct CompressionCheck
        {
            public double BAFAIGHHABNPNPFNHCAHCPFFDDGEGOEKDLOG;
            public double Fj;
            public double LimitedFoundationSize;
            /// <summary>
            /// FillResult passes this through KiloToValue before storing it, so its unit is a
            /// thousand times the result's.
            /// </summary>
            public double Frdu;
            public double Acn;
            public double FlangeThickness;
            public double FoundationLength;
            public double Fjd;
            /// <summary>
            /// It is added to values converted by MilliToValue in StiffenerBearingArea, so C is
            /// kept in base units and not in mm; FillResult adds 2 C to ColumnDiameter in the same
            /// unit.
            /// </summary>
            public double C;
            public double PlateThickness;
            public double Fcd;
            public double Bj;
            public double Deffmin;
            public double RingWidth;
            public double SpreadDiameter;
            public double PlateDiameter;
            public double ColumnDiameter;
            /// <summary>
            /// Kept in base units as well: StiffenerBearingArea halves it and subtracts it from the
            /// converted plate radius.
            /// </summary>
            public double Dp1eff;
            public double Ac1;
            public double Ym0;
            public double Fy;
            public double FoundationWidth;
        }

        private struct BendingCheck
        {
            public double MRd1;
            public double ZCompressionLeft;
            public double Zc;
            public double FCrRd;
            /// <summary>
            /// FillResult casts this to byte, so only values from 0 to 255 reach the result intact.
            /// </summary>
            public int BendingCase;
            public double Acn;
            public double Frdub;
            public double FlangeThickness;
            public double McRd;
            public double Sx;
            public double FClRd;
            public double ZTension;
            public double FTlRd;
            public double CapitalR;
            public double E;
            public double FTrRd;
            public double FCfcRd;
            public double Z;
            public double MRd;
            public double MRd2;
            public double ZCompression;
            public double Height;
            public double Ym0;
            public double SmallR;
            public double ZCompressionRight;
        }

        /// <summary>
        /// FillResult writes FtwcRd, Beff and Omega from this struct into the result.
        /// </summary>
        private struct WebTension
        {
            public double FtwcRd;
            public double ReductCoeffBeta;
            public double Omega;
            public double LNDKNEGEKCGMBJADOBDPHELIIGOICPHAJLLN;
            public double Beff;
        }

        /// <summary>
        /// CalculateShearResistance resets this struct to default at its start, so no value carries
        /// over from the previous load case.
        /// </summary>
        private struct ShearCheck
        {
            public double FrictionCoefficient;
            public double CompressionForce;
            public double FfRd;
            public double Ym2;
            public double BoltArea;
            public double BoltFub;
            /// <summary>
            /// This first holds alpha_bc while F2vbRd is computed and is then overwritten with
            /// alpha_v (0.5 or 0.6), so after the step it shows alpha_v.
            /// </summary>
            public double AlphaB;
            public double F2vbRd;
            public double FvRd;
            public double BoltShearResistance;
            public double K1;
            public double Fu;
            public double BoltDiameter;
            public double PlateThickness;
            public double BearingAlpha;
            public double FbRd;
            public double FvjRd;
            public double VjRd;
            /// <summary>
            /// Without a shear key these three stay 0 from the reset, so the total VjRd adds
            /// nothing for the key.
            /// </summary>
            public double FvRd1wgy;
            public double FvRd2wgy;
            public double FvRdwgy;
        }

        /// <summary>
        /// The bending check's working state: the stiffener term reads the data of the case
        /// being checked.
        /// </summary>
        private sealed class BendingClosure
        {
            /// <summary>
            /// This is a reference to the shared state, so a call reads the fields as they stand at
            /// call time and not as they were when the closure was made.
            /// </summary>
            public CheckState IDat;
            public CTubeBaseCalc Calc;

            /// <summary>Bearing area of one stiffener on the compressed side.</summary>
            public double StiffenerArea()
            {
                return StiffenerBearingArea(IDat);
            }
        }

        /// <summary>
        /// The compression check's working state: the stiffener term reads the data of the case
        /// being checked.
        /// </summary>
        private sealed class CompressionClosure
        {
            /// <summary>
            /// As in the bending closure, this refers to the state Calculate reuses across cases.
            /// </summary>
            public CheckState IDat;
            public CTubeBaseCalc Calc;

            /// <summary>Bearing area of one stiffener.</summary>
            public double StiffenerArea()
            {
                return StiffenerBearingArea(IDat);
            }
        }

        /// <summary>
        /// Bearing area that one stiffener adds beyond the tube's effective ring: the stiffener
        /// thickness widened by the additional bearing width c on each side, over the length that
        /// runs from the ring's outer edge to the stiffener end (plate radius less its offset),
        /// plus c. A stiffener that ends inside the ring adds nothing.
        /// </summary>
        private static double StiffenerBearingArea(CheckState data)
        {
            double c = data.Compression.C;
            // Example in metres: plate diameter 600 mm gives 0.3, the offset StiffES of 50 mm
            // gives 0.05, c is 0.04 and Dp1eff 0.5 gives 0.25, so the length is 0.3 − 0.05 + 0.04
            // − 0.25 = 0.04. A negative result is clamped to 0.
            double length = Max(0.0, MilliToValue(data.PlateDiameter) / 2.0 - MilliToValue(data.StiffES) + c - data.Compression.Dp1eff / 2.0);
            // Continuing the example, a 10 mm stiffener gives a width of 0.01 + 2 × 0.04 = 0.09,
            // so the area is 0.09 × 0.04 = 0.0036 m².
            return (MilliToValue(data.StiffWebThick) + 2.0 * c) * length;
        }
    }
}
