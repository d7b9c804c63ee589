/*
 * Declares the data holders that the tube base calculation works with. CheckState gathers one
 * direction's inputs and intermediate results as public fields. Small structs carry the values of
 * the compression, bending, shear and anchor-row checks, and a section's added properties. Because
 * these structs are held in fields and lists, reading one gives a copy, and that decides how each
 * must be updated. BoltLayout describes bolt dimensions, counts and spacings, and
 * RowDistanceFunction lets a bolt row distance be computed from any CheckState.
 */
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class RTubeBaseCalc
    {
        /// <summary>The working state of one check direction (the column's two axes).</summary>
        private partial class CheckState
        {
            public double TensionConditionProportion;
            public double WedgeB;
            public double ColumnEA;
            public double PlateFy;
            public double Asv;
            public double StiffFy;
            public double BoltDiameter;
            public double StiffWebThick;
            /// <summary>
            /// SectionIncrease is a struct field, so state.SectionIncrease.Area = x changes the
            /// state's own value. Assigning it to a local first and changing the local leaves the
            /// state untouched.
            /// </summary>
            public SectionIncrease SectionIncrease;
            public bool ColumnRotated;
            public double ShearConditionProportion;
            public double ColumnB;
            public double TensionConditionColumnWebProportion;
            public double FundYc;
            public double ColumnMSY;
            public double WedgeRA;
            public double Ym2;
            public double WedgeEA;
            public double FTRd;
            public double FundResGrout;
            public double ColumnES;
            public double ColumnAvy;
            /// <summary>
            /// The anchor count is an int while BoltRows and BoltColumns are doubles, so a product
            /// of rows and columns is a double and needs an explicit cast before it can be stored
            /// here.
            /// </summary>
            public int AnchBoltNum;
            public double BendingConditionProportion;
            public double BoltAs;
            /// <summary>
            /// Bending, Compression and Shear are struct fields of a class, so their members can be
            /// set in place on the state, e.g. state.Bending.MRd = value. A copy taken into a local
            /// must be written back, or its changes are lost.
            /// </summary>
            public BendingCheck Bending;
            public double ColumnLength;
            public bool IsStiffWeb;
            public double StiffL1;
            public double Ym1;
            public double ReductCoeffBeta;
            public double CompressionConditionProportion;
            public double FundHf;
            public CompressionCheck Compression;
            public double Ash;
            public double HoleDiameter;
            public double MMcRdProportion;
            public double StiffH;
            public double ColumnFy;
            public double McRd;
            public double StiffH1;
            public double PlateFu;
            public double WedgeLength;
            public double StiffES;
            public double VcRd;
            public double PlateThickness;
            public double ColumnH;
            public double FundResFoot;
            public Material PlateMat;
            public double Ym3;
            public bool IsStiffT;
            public double BoltDistUpper;
            public double ColumnArea;
            public double VVcRdProportion;
            public double BoltDistSide;
            public double NRd;
            public double StiffTThick;
            public ShearCheck Shear;
            public double WedgeES;
            public double ColumnAvz;
            public double FundLf;
            public Section Wedge;
            public double A;
            public double BoltRows;
            public double BoltFyb;
            public double PlateHeight;
            public double Ep1;
            public double AnchorHef;
            public double FundWf;
            public double Ep2;
            public double WedgeFu;
            public double VjRd;
            public double Awd;
            /// <summary>
            /// The spacing lists are reference fields and start as null, so they must be assigned
            /// before they are read or enumerated. A list shared between two states is changed for
            /// both.
            /// </summary>
            public List<double> RowSpacings;
            public double M;
            public Material WedgeMat;
            public Section Column;
            public double FundTg;
            public bool IsMajorAxis;
            public double Ym0;
            public Material ColumnMat;
            public double ColumnRA;
            public double MRd;
            public double ColumnMSZ;
            public double PlateWidth;
            public int SectionClass;
            public double BoltColumns;
            public double V;
            public double N;
            public EffectiveAreaOfBoltForShear ShearPlane;
            public string ForceName;
            public double BoltFub;
            public List<double> ColumnSpacings;
            public AnchorBoltData Anchors;
            public double NcRd;
            public Material StiffMat;
            public double NNRdProportion;
            public double WedgeH;
            public double FundCoeffGrout;
            /// <summary>
            /// This is a list of AnchorRow structs, so rows[i] returns a copy and rows[i].Nb = x
            /// does not compile. Change a local copy and store it back with rows[i] = row.
            /// </summary>
            public List<AnchorRow> AnchorRows;
            public bool IsWedge;
        }

        /// <summary>
        /// Holds a section's added area, two shear areas and two moduli. A default instance has all
        /// five at zero.
        /// </summary>
        private struct SectionIncrease
        {
            public double Area;
            public double ShearAreaZ;
            public double ShearAreaY;
            public double ModulusY;
            public double ModulusZ;
        }

        private struct AnchorRow
        {
            public double Nb;
            public double LeffTstub;
            /// <summary>
            /// This struct is nested inside a struct. Through a list element it can only be changed
            /// by copying the whole AnchorRow, editing its TensionResistance and storing the row
            /// back.
            /// </summary>
            public AnchorTension TensionResistance;
            public double Ft12Rd;
            public double FtwcRd;
            public double Meff;
            public double BeffWc;
            public double Mode3;
            public double Ym0;
            public double Ftpl1;
            public double Omega;
            public double Mpl1Rd;
        }

        private struct AnchorTension
        {
            public double BoltResistance;
            public double FtRdp;
            public double ReductCoeffBeta;
            public double FtRd;
        }

        private struct CompressionCheck
        {
            public double Fj;
            public double Acn;
            public double Fjd;
            public double C;
            public double PlateThickness;
            public double Fcd;
            public double Bj;
            public double Deffmin;
            public double Dp1eff;
            public double Fy;
        }

        private struct BendingCheck
        {
            public double MRd1;
            /// <summary>
            /// BendingCase is a byte, so it holds a case number from 0 to 255 and is 0 in a new
            /// struct.
            /// </summary>
            public byte BendingCase;
            public double FlangeThickness;
            public double McRd;
            public double FClRd;
            public double ZTension;
            public double FTlRd;
            public double E;
            public double FCfcRd;
            public double Z;
            public double MRd;
            public double MRd2;
            public double ZCompression;
            public double Height;
        }

        private struct ShearCheck
        {
            public double K1;
            public double F2vbRd;
            public double Ym2;
            public double BoltDiameter;
            public double FvjRd;
            public double FbRd;
            public double Fu;
            public double FrictionCoefficient;
            public double PlateThickness;
            public double FfRd;
            public double BoltArea;
            public double FvRdwgy;
            public double CompressionForce;
            public double AlphaB;
            public double FvRd2wgy;
            public double BearingAlpha;
            public double GammaC;
            public double VjRd;
            public double FvRd1wgy;
            public double FvRd;
            public double Fck;
            public double KeyWidth;
            public double KeyDepth;
            public double BoltShearResistance;
            public double BoltFub;
        }

        private struct EBEFNDHABOKIIJALIFGFONDAECKILLCGDNAA
        {
        }

        /// <summary>
        /// A bolt layout along one direction: its outer and inner dimensions, offsets and
        /// spacings, as the bolt counting helpers read them.
        /// </summary>
        private sealed class BoltLayout
        {
            public double OuterVer;
            public double InnerVer;
            public double OffsetVer;
            public double OuterDia;
            public double InnerDia;
            public double OffsetDia;
            public bool IsHorizontal;
            /// <summary>
            /// Both spacing lists are null until assigned. A new BoltLayout has zero dimensions,
            /// IsHorizontal false and no lists.
            /// </summary>
            public List<double> HorSpacings;
            public List<double> VerSpacings;
            /// <summary>
            /// The per-column and per-row counts are doubles while TotalBolts is an int, so a total
            /// built from them needs a cast, e.g. 2.0 × 3.0 = 6.0 becomes 6.
            /// </summary>
            public double BoltsPerColumn;
            public double BoltsPerRow;
            public int TotalBolts;
        }

        /// <summary>A bolt row's distance function, picked by the check direction.</summary>
        private delegate double RowDistanceFunction(CheckState data);
    }
}
