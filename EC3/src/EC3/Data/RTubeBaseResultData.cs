/*
 * Holds the results of one base-plate check as a flat set of auto-properties that other code fills
 * in and later reads back; nothing here computes or checks a value. Most values are ResultDouble
 * objects grouped into regions, and many come in parallel sets where a name ending in y (or, for
 * welds, in y and z) sits beside the same name without it. The constructor creates only thirteen
 * of those objects and sets three value fields, so every other reference property stays null until
 * a caller assigns it. Readers must check for null or assign before dereferencing anything the
 * constructor leaves out.
 */
using BraveRex.Data;
using System;
using System.Collections;

namespace EC3.Data
{
    /// <summary>
    /// With runtime serialization, the hidden backing field of every auto-property is written, so
    /// each type reachable from here (the nested result objects, TensionCapacityRow, the ArrayList
    /// and whatever it holds) must itself be serializable, and so must BaseData for the whole
    /// object to be stored. Renaming or removing a property changes the stored field set and can
    /// stop earlier saved data from loading.
    /// </summary>
    [Serializable]
    public class RTubeBaseResultData : BaseData, IBasePlateResultData
    {
        /// <summary>
        /// Beam, Wedge, Plate and Bolt are not created by the constructor and are null until
        /// assigned.
        /// </summary>
        public ProfileResultData Beam
        {
            get;
            set;
        }
        /// <summary>
        /// Nothing in this class links this flag to Wedge: setting one neither sets nor clears the
        /// other, so the code that fills the result has to keep them consistent.
        /// </summary>
        public bool isWedge
        {
            get;
            set;
        }
        public ProfileResultData Wedge
        {
            get;
            set;
        }
        public PlateResultData Plate
        {
            get;
            set;
        }
        public AncBoltResultData Bolt
        {
            get;
            set;
        }
        #region Hollo resultat a cote dx
        /// <summary>
        /// Ep1 and Ep2 sit in separate regions but are both left null by the constructor.
        /// </summary>
        public ResultDouble Ep1
        {
            get;
            set;
        }

        #endregion

        #region Hollo resultat a cote sx
        public ResultDouble Ep2
        {
            get;
            set;
        }
        #endregion

        #region Hollo Stiffner

        /// <summary>
        /// Held as a ResultDouble rather than an integer, and one of the few values the constructor
        /// creates, so it can be read straight after construction without a null check.
        /// </summary>
        public ResultDouble SectionClass
        {
            get;
            set;
        }

        /// <summary>
        /// Starts false; nothing here ties it to FtwcRd or FtwcRdy, which stay null until assigned
        /// whatever this flag holds.
        /// </summary>
        public bool isFtwcRd
        {
            get;
            set;
        }

        /// <summary>
        /// isStiffWeb and isStiffT are independent, so both may be true at once; StiffWebThick and
        /// StiffTThick are not cleared when the matching flag is false.
        /// </summary>
        public bool isStiffWeb
        {
            get;
            set;
        }
        public bool isStiffT
        {
            get;
            set;
        }
        public ResultDouble StiffH
        {
            get;
            set;
        }
        public ResultDouble StiffH1
        {
            get;
            set;
        }
        public ResultDouble StiffES
        {
            get;
            set;
        }
        public ResultDouble StiffL1
        {
            get;
            set;
        }
        /// <summary>
        /// A plain string that stays null until assigned, unlike the numeric stiffener values,
        /// which are ResultDouble objects.
        /// </summary>
        public string StiffMat
        {
            get;
            set;
        }
        public ResultDouble StiffWebThick
        {
            get;
            set;
        }
        public ResultDouble StiffTThick
        {
            get;
            set;
        }
        /// <summary>
        /// Plain int that starts at 0; no range is enforced, so any value, negative included, is
        /// accepted.
        /// </summary>
        public int AnchBoltNum
        {
            get;
            set;
        }
        public ResultDouble ReductCoeffBeta
        {
            get;
            set;
        }
        public ResultDouble A
        {
            get;
            set;
        }
        public ResultDouble Asv
        {
            get;
            set;
        }
        public ResultDouble Ash
        {
            get;
            set;
        }
        public ResultDouble Awd
        {
            get;
            set;
        }
        public ResultDouble FundHf
        {
            get;
            set;
        }
        public ResultDouble FundWf
        {
            get;
            set;
        }
        public ResultDouble FundLf
        {
            get;
            set;
        }
        public ResultDouble FundTg
        {
            get;
            set;
        }
        public ResultDouble FundResFoot
        {
            get;
            set;
        }
        public ResultDouble FundResGrout
        {
            get;
            set;
        }
        public ResultDouble FundYc
        {
            get;
            set;
        }
        public ResultDouble FundCoeffGrout
        {
            get;
            set;
        }
        /// <summary>
        /// ym0 to ym3 and ym3ser are five separate objects, none created here.
        /// </summary>
        public ResultDouble ym0
        {
            get;
            set;
        }
        public ResultDouble ym1
        {
            get;
            set;
        }
        public ResultDouble ym2
        {
            get;
            set;
        }
        public ResultDouble ym3
        {
            get;
            set;
        }
        public ResultDouble ym3ser
        {
            get;
            set;
        }
        #endregion

        #region Hollo Reaction

        /// <summary>
        /// Null until set; it is stored apart from the values below and nothing keeps the two in
        /// step.
        /// </summary>
        public string ForceName
        {
            get;
            set;
        }
        /// <summary>
        /// N, M, V, MY and VY are all left null by the constructor, so code that formats or
        /// compares them must handle null.
        /// </summary>
        public ResultDouble N
        {
            get;
            set;
        }
        public ResultDouble M
        {
            get;
            set;
        }
        public ResultDouble V
        {
            get;
            set;
        }
        public ResultDouble MY
        {
            get;
            set;
        }
        public ResultDouble VY
        {
            get;
            set;
        }
        /// <summary>
        /// Set to false by the constructor; assigning N, M or V does not change it, so whoever
        /// stores the forces must set this flag as well.
        /// </summary>
        public bool IsForcesApply
        {
            get;
            set;
        }
        #endregion
        #region greafico

        public ResultDouble Bw
        {
            get;
            set;
        }
        /// <summary>
        /// FtRd and FTRd differ only in letter case and, since C# names are case-sensitive, are two
        /// separate properties; only FTRd is created by the constructor, so FtRd stays null until
        /// assigned, and mixing the two up still compiles.
        /// </summary>
        public ResultDouble FtRd
        {
            get;
            set;
        }
        public ResultDouble FTRd
        {
            get;
            set;
        }
        public ResultDouble FvjRd
        {
            get;
            set;
        }
        /// <summary>
        /// A third separate value beside FtRd and FTRd, also null until assigned.
        /// </summary>
        public ResultDouble FtRdp
        {
            get;
            set;
        }
        /// <summary>
        /// Rows 1 to 3 repeat across the FT, SummFT, Mpl, Ftpln, leff and m sets, and the y block
        /// further down has the same layout.
        /// </summary>
        public ResultDouble FT1Rd
        {
            get;
            set;
        }
        public ResultDouble FT2Rd
        {
            get;
            set;
        }
        public ResultDouble FT3Rd
        {
            get;
            set;
        }
        public ResultDouble SummFT1Rd
        {
            get;
            set;
        }
        public ResultDouble SummFT2Rd
        {
            get;
            set;
        }
        public ResultDouble SummFT3Rd
        {
            get;
            set;
        }
        public ResultDouble Mpl1Rd
        {
            get;
            set;
        }
        public ResultDouble Mpl2Rd
        {
            get;
            set;
        }
        public ResultDouble Mpl3Rd
        {
            get;
            set;
        }
        public ResultDouble Ftpln1
        {
            get;
            set;
        }
        public ResultDouble Ftpln2
        {
            get;
            set;
        }
        public ResultDouble Ftpln3
        {
            get;
            set;
        }
        /// <summary>
        /// leff1 to leff3 and m1 to m3 are created by the constructor, unlike the FT, SummFT, Mpl
        /// and Ftpln rows beside them, so only these six rows of the set are readable straight
        /// away.
        /// </summary>
        public ResultDouble leff1
        {
            get;
            set;
        }
        public ResultDouble leff2
        {
            get;
            set;
        }
        public ResultDouble leff3
        {
            get;
            set;
        }
        public ResultDouble m1
        {
            get;
            set;
        }
        public ResultDouble m2
        {
            get;
            set;
        }
        public ResultDouble m3
        {
            get;
            set;
        }
        /// <summary>
        /// A single value with no index; sumFtplny is its y partner.
        /// </summary>
        public ResultDouble sumFtpln
        {
            get;
            set;
        }
        public ResultDouble NjRd
        {
            get;
            set;
        }
        /// <summary>
        /// Of type TensionCapacityRow and not created here; it has no y partner in this class.
        /// </summary>
        public TensionCapacityRow TensionCapR
        {
            get;
            set;
        }
        public ResultDouble TensionConditionProportion
        {
            get;
            set;
        }
        /// <summary>
        /// Starts the y copy of the set running from FT1Rd to TensionConditionProportion, apart
        /// from TensionCapR, which has no y counterpart; unlike leff1 to m3, none of leff1y to m3y
        /// is created by the constructor.
        /// </summary>
        public ResultDouble FT1Rdy
        {
            get;
            set;
        }
        public ResultDouble FT2Rdy
        {
            get;
            set;
        }
        public ResultDouble FT3Rdy
        {
            get;
            set;
        }
        public ResultDouble SummFT1Rdy
        {
            get;
            set;
        }
        public ResultDouble SummFT2Rdy
        {
            get;
            set;
        }
        public ResultDouble SummFT3Rdy
        {
            get;
            set;
        }
        public ResultDouble Mpl1Rdy
        {
            get;
            set;
        }
        public ResultDouble Mpl2Rdy
        {
            get;
            set;
        }
        public ResultDouble Mpl3Rdy
        {
            get;
            set;
        }
        public ResultDouble Ftpln1y
        {
            get;
            set;
        }
        public ResultDouble Ftpln2y
        {
            get;
            set;
        }
        public ResultDouble Ftpln3y
        {
            get;
            set;
        }
        public ResultDouble leff1y
        {
            get;
            set;
        }
        public ResultDouble leff2y
        {
            get;
            set;
        }
        public ResultDouble leff3y
        {
            get;
            set;
        }
        public ResultDouble m1y
        {
            get;
            set;
        }
        public ResultDouble m2y
        {
            get;
            set;
        }
        public ResultDouble m3y
        {
            get;
            set;
        }
        public ResultDouble sumFtplny
        {
            get;
            set;
        }
        public ResultDouble NjRdy
        {
            get;
            set;
        }
        public ResultDouble TensionConditionProportiony
        {
            get;
            set;
        }
        /// <summary>
        /// fcd to CompressionConditionProportion and fcdy to CompressionConditionProportiony form
        /// two parallel sets of ten each; none of their members is created here.
        /// </summary>
        public ResultDouble fcd
        {
            get;
            set;
        }
        public ResultDouble c
        {
            get;
            set;
        }
        public ResultDouble bj
        {
            get;
            set;
        }
        public ResultDouble fy
        {
            get;
            set;
        }
        public ResultDouble fj
        {
            get;
            set;
        }
        public ResultDouble Frdu
        {
            get;
            set;
        }
        public ResultDouble fjd
        {
            get;
            set;
        }
        public ResultDouble Acn
        {
            get;
            set;
        }
        public ResultDouble NcRd
        {
            get;
            set;
        }
        public ResultDouble CompressionConditionProportion
        {
            get;
            set;
        }
        public ResultDouble fcdy
        {
            get;
            set;
        }
        public ResultDouble cy
        {
            get;
            set;
        }
        public ResultDouble bjy
        {
            get;
            set;
        }
        /// <summary>
        /// fyy is the y partner of fy; the doubled y comes from adding the suffix to a name that
        /// already ends in y.
        /// </summary>
        public ResultDouble fyy
        {
            get;
            set;
        }
        public ResultDouble fjy
        {
            get;
            set;
        }
        public ResultDouble Frduy
        {
            get;
            set;
        }
        public ResultDouble fjdy
        {
            get;
            set;
        }
        public ResultDouble Acny
        {
            get;
            set;
        }
        public ResultDouble NcRdy
        {
            get;
            set;
        }
        public ResultDouble CompressionConditionProportiony
        {
            get;
            set;
        }
        /// <summary>
        /// The left/right tension and compression values open the bending set that ends with
        /// BendingConditionProportion; FTlRdy onward repeats it for y.
        /// </summary>
        public ResultDouble FTlRd
        {
            get;
            set;
        }
        public ResultDouble FTrRd
        {
            get;
            set;
        }
        public ResultDouble FClRd
        {
            get;
            set;
        }
        public ResultDouble FCrRd
        {
            get;
            set;
        }
        /// <summary>
        /// Only indexes 1 and 3 exist for Ftpl, with no Ftpl2 property, unlike the Ftpln set, which
        /// has three.
        /// </summary>
        public ResultDouble Ftpl1
        {
            get;
            set;
        }
        public ResultDouble Ftpl3
        {
            get;
            set;
        }
        public ResultDouble FCfcRd
        {
            get;
            set;
        }
        public ResultDouble McRd
        {
            get;
            set;
        }
        public ResultDouble MRd
        {
            get;
            set;
        }
        public ResultDouble MRd1
        {
            get;
            set;
        }
        public ResultDouble MRd2
        {
            get;
            set;
        }
        public ResultDouble Z
        {
            get;
            set;
        }
        public ResultDouble e
        {
            get;
            set;
        }
        public ResultDouble beff
        {
            get;
            set;
        }
        public ResultDouble omega
        {
            get;
            set;
        }
        public ResultDouble FtwcRd
        {
            get;
            set;
        }
        public ResultDouble TensionConditionColumnWebProportion
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as a byte, so it holds 0 to 255, and the constructor sets it to 0. No value is
        /// checked against a list of cases here, and an int cast to byte wraps silently in an
        /// unchecked context, for example 256 becomes 0.
        /// </summary>
        public byte bendingCase
        {
            get;
            set;
        }
        public ResultDouble BendingConditionProportion
        {
            get;
            set;
        }

        public ResultDouble FTlRdy
        {
            get;
            set;
        }
        public ResultDouble FTrRdy
        {
            get;
            set;
        }
        public ResultDouble FClRdy
        {
            get;
            set;
        }
        public ResultDouble FCrRdy
        {
            get;
            set;
        }
        public ResultDouble Ftpl1y
        {
            get;
            set;
        }
        public ResultDouble Ftpl3y
        {
            get;
            set;
        }
        public ResultDouble FCfcRdy
        {
            get;
            set;
        }
        public ResultDouble McRdy
        {
            get;
            set;
        }
        public ResultDouble MRdy
        {
            get;
            set;
        }
        public ResultDouble MRd1y
        {
            get;
            set;
        }
        public ResultDouble MRd2y
        {
            get;
            set;
        }
        public ResultDouble Zy
        {
            get;
            set;
        }
        public ResultDouble ey
        {
            get;
            set;
        }
        public ResultDouble beffy
        {
            get;
            set;
        }
        public ResultDouble omegay
        {
            get;
            set;
        }
        public ResultDouble FtwcRdy
        {
            get;
            set;
        }
        public ResultDouble TensionConditionColumnWebProportiony
        {
            get;
            set;
        }
        /// <summary>
        /// Not set by the constructor but still 0 as the byte default, so both case fields begin
        /// equal.
        /// </summary>
        public byte bendingCasey
        {
            get;
            set;
        }
        public ResultDouble BendingConditionProportiony
        {
            get;
            set;
        }

        /// <summary>
        /// A single property with no y partner, unlike the bending proportions just above it.
        /// </summary>
        public ResultDouble BiaxialBendingConditionProportion
        {
            get;
            set;
        }
        /// <summary>
        /// FvjRd1 to ShearConditionProportion forms the shear set, and FvjRd1y onward repeats it
        /// for y.
        /// </summary>
        public ResultDouble FvjRd1
        {
            get;
            set;
        }
        public ResultDouble FvjRd2
        {
            get;
            set;
        }
        public ResultDouble FvjRd3
        {
            get;
            set;
        }
        public ResultDouble FvRd
        {
            get;
            set;
        }
        public ResultDouble FbRd
        {
            get;
            set;
        }
        public ResultDouble FfRd
        {
            get;
            set;
        }
        /// <summary>
        /// FvRd1wgy and FvRd2wgy are created by the constructor, while FvRdwgy beside them and
        /// FvRd1wgyy, FvRd2wgyy and FvRdwgyy are not.
        /// </summary>
        public ResultDouble FvRd1wgy
        {
            get;
            set;
        }
        public ResultDouble FvRd2wgy
        {
            get;
            set;
        }
        public ResultDouble FvRdwgy
        {
            get;
            set;
        }
        public ResultDouble VjRd
        {
            get;
            set;
        }
        public ResultDouble ShearConditionProportion
        {
            get;
            set;
        }
        public ResultDouble FvjRd1y
        {
            get;
            set;
        }
        public ResultDouble FvjRd2y
        {
            get;
            set;
        }
        public ResultDouble FvjRd3y
        {
            get;
            set;
        }
        public ResultDouble FvRdy
        {
            get;
            set;
        }
        public ResultDouble FbRdy
        {
            get;
            set;
        }
        public ResultDouble FfRdy
        {
            get;
            set;
        }
        /// <summary>
        /// The doubled y again comes from adding the y suffix to a name that already ends in y.
        /// </summary>
        public ResultDouble FvRd1wgyy
        {
            get;
            set;
        }
        public ResultDouble FvRd2wgyy
        {
            get;
            set;
        }
        public ResultDouble FvRdwgyy
        {
            get;
            set;
        }
        public ResultDouble VjRdy
        {
            get;
            set;
        }
        public ResultDouble ShearConditionProportiony
        {
            get;
            set;
        }

        /// <summary>
        /// A single property with no y partner, like BiaxialBendingConditionProportion.
        /// </summary>
        public ResultDouble BiaxialShearConditionProportion
        {
            get;
            set;
        }
        /// <summary>
        /// Weld values come in y and z pairs rather than the bare-and-y pairs used above, while
        /// WAw, WFuBwYm2 and WFuYm2 further down carry no direction suffix; none of the W-prefixed
        /// values is created by the constructor.
        /// </summary>
        public ResultDouble WAwy
        {
            get;
            set;
        }
        public ResultDouble WAwz
        {
            get;
            set;
        }
        public ResultDouble WIwy
        {
            get;
            set;
        }
        public ResultDouble WIwz
        {
            get;
            set;
        }
        public ResultDouble WTperpy
        {
            get;
            set;
        }
        public ResultDouble WTperpz
        {
            get;
            set;
        }
        public ResultDouble WTpary
        {
            get;
            set;
        }
        public ResultDouble WTparz
        {
            get;
            set;
        }
        public ResultDouble WVarSqrty
        {
            get;
            set;
        }
        public ResultDouble WVarSqrtz
        {
            get;
            set;
        }
        /// <summary>
        /// Each direction has two weld proportions, numbered 1 and 2, which gives four values
        /// across y and z.
        /// </summary>
        public ResultDouble WeldsConditionProportion1y
        {
            get;
            set;
        }
        public ResultDouble WeldsConditionProportion2y
        {
            get;
            set;
        }
        public ResultDouble WeldsConditionProportion1z
        {
            get;
            set;
        }
        public ResultDouble WeldsConditionProportion2z
        {
            get;
            set;
        }
        public ResultDouble WAvery
        {
            get;
            set;
        }
        public ResultDouble WAverz
        {
            get;
            set;
        }
        public ResultDouble WNfy
        {
            get;
            set;
        }
        public ResultDouble WNfz
        {
            get;
            set;
        }
        /// <summary>
        /// The ColStif values mirror the Tperp, Tpar, proportion and VarSqrt values above them,
        /// with the same y and z pairing.
        /// </summary>
        public ResultDouble WTperpColStify
        {
            get;
            set;
        }
        public ResultDouble WTperpColStifz
        {
            get;
            set;
        }
        public ResultDouble WTparColStify
        {
            get;
            set;
        }
        public ResultDouble WTparColStifz
        {
            get;
            set;
        }
        public ResultDouble WeldsConditionProportionColStif1y
        {
            get;
            set;
        }
        public ResultDouble WeldsConditionProportionColStif2y
        {
            get;
            set;
        }
        public ResultDouble WeldsConditionProportionColStif1z
        {
            get;
            set;
        }
        public ResultDouble WeldsConditionProportionColStif2z
        {
            get;
            set;
        }
        public ResultDouble WVarSqrtColStify
        {
            get;
            set;
        }
        public ResultDouble WVarSqrtColStifz
        {
            get;
            set;
        }
        /// <summary>
        /// These three have no direction suffix and are shared by neither the y nor the z set in
        /// any way this class enforces.
        /// </summary>
        public ResultDouble WAw
        {
            get;
            set;
        }
        public ResultDouble WFuBwYm2
        {
            get;
            set;
        }
        public ResultDouble WFuYm2
        {
            get;
            set;
        }
        #endregion

        #region "Anchor Bolts"

        /// <summary>
        /// The four proportions below are left null by the constructor, unlike NtRd, NcRdAdd and
        /// VcRd in the same region.
        /// </summary>
        public ResultDouble NNtRdProportion
        {
            get;
            set;
        }
        public ResultDouble NNcRdProportion
        {
            get;
            set;
        }
        public ResultDouble MMcRdProportion
        {
            get;
            set;
        }
        public ResultDouble VVcRdProportion
        {
            get;
            set;
        }
        /// <summary>
        /// An untyped ArrayList, so any object can be added and readers must cast each element. It
        /// is null after construction, so code must create the list before the first Add, and every
        /// element must be serializable for the object to be saved.
        /// </summary>
        public ArrayList colWarning
        {
            get;
            set;
        }
        /// <summary>
        /// NtRd, NcRdAdd and VcRd are the only values in this region the constructor creates.
        /// </summary>
        public ResultDouble NtRd
        {
            get;
            set;
        }
        public ResultDouble NcRdAdd
        {
            get;
            set;
        }
        public ResultDouble VcRd
        {
            get;
            set;
        }


        #endregion

        /// <summary>
        /// Gives each new instance its own thirteen ResultDouble objects, so two results never
        /// share them. With runtime deserialization this constructor does not run, and values come
        /// from the stored fields instead.
        /// </summary>
        public RTubeBaseResultData()
        {
            // The order of these assignments does not matter: each creates an independent object
            // and none reads another property.
            NtRd = new ResultDouble();
            NcRdAdd = new ResultDouble();
            VcRd = new ResultDouble();
            leff1 = new ResultDouble();
            leff2 = new ResultDouble();
            leff3 = new ResultDouble();
            m1 = new ResultDouble();
            m2 = new ResultDouble();
            m3 = new ResultDouble();
            FTRd = new ResultDouble();
            // bendingCase, IsForcesApply and isFtwcRd get the values they would hold by default
            // anyway, which makes the starting state explicit.
            bendingCase = 0;
            IsForcesApply = false;
            FvRd1wgy = new ResultDouble();
            FvRd2wgy = new ResultDouble();
            SectionClass = new ResultDouble();
            isFtwcRd = false;
        }
    }
}
