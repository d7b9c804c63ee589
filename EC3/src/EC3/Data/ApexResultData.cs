using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using BraveRex.Data;
using System.Runtime.CompilerServices;

namespace EC3.Data
{
  /// <summary>
  /// Data hold resulting data from the node analysis (CHS)
  /// </summary>
  public class ApexResultData : BaseData
  {
    // variables for general resulting data values

    public ResultDouble MjRd;

    #region Private Fields

    // profiles font and back chord
    private ProfileResultData _beam1;
    /// <summary>
    /// The second beam of the apex pair. It has the same type as _beam1 and stays null until
    /// assigned.
    /// </summary>
    private ProfileResultData _beam2;

    // plate
    private PlateResultData _plates;

    // stiffener upper and lower
    private StiffenersResultData _upperStiffener;
    /// <summary>
    /// Upper and lower stiffener data are held apart so that their compression checks (the Up and
    /// Low fields below) can be reported per side.
    /// </summary>
    private StiffenersResultData _lowerStiffener;

    // bolts
    private BoltResultData _bolts;

    // calculated geometric values
    private ResultDouble _aw;
    /// <summary>
    /// The flange throat pairs with _aw for the web. Both are plain results set from outside this
    /// class.
    /// </summary>
    private ResultDouble _af;
    private ResultDouble _asl;
    /// <summary>
    /// _asl comes from the plate geometry and _asu from the stiffener geometry. Keep the two areas
    /// distinct when filling them.
    /// </summary>
    private ResultDouble _asu;

    //2d class of cross section
    private ResultDouble _sectionClass;

    // moment resistance of component
    private ResultDouble _ym0;
    /// <summary>
    /// One resistance is kept per check point, m0 to m3. The ser variant at m3 is the value taken
    /// without axial tension.
    /// </summary>
    private ResultDouble _ym1;
    private ResultDouble _ym2;
    private ResultDouble _ym3;
    /// <summary>
    /// This is the only moment value stored without the axial tension interaction.
    /// </summary>
    private ResultDouble _ym3ser;

    // top point name
    private string _forceName;

    // tension resistance of component
    private ResultDouble _n;
    /// <summary>
    /// _n and _t carry the same property description. Check how each is filled before treating them
    /// as interchangeable.
    /// </summary>
    private ResultDouble _m;
    private ResultDouble _t;

    // compression resistance of component
    private ResultDouble _nb;
    /// <summary>
    /// The b-suffixed values are the forces acting on the bent column axis, not resistances,
    /// despite the comment above them.
    /// </summary>
    private ResultDouble _mb;
    private ResultDouble _vb;
    /// <summary>
    /// Bw has no description. It is kept as given.
    /// </summary>
    private ResultDouble _bw;

    // moment and force utilization
    private ResultDouble _ntRd;
    /// <summary>
    /// Mbpl is the beam bending resistance over the stiffeners with axial force included. It is the
    /// M denominator in BendingConditionProportion.
    /// </summary>
    private ResultDouble _mbplRd;
    private ResultDouble _vcRd;

    // bolt resistance
    private ResultDouble _ftRd;
    /// <summary>
    /// These are per-connector bolt resistances in tension, shear and bearing.
    /// </summary>
    private ResultDouble _fvRd;
    private ResultDouble _fbRd;
    /// <summary>
    /// The Ext tension value is used only where concrete is neglected.
    /// </summary>
    private ResultDouble _ftRdExt;

    // weld resistance
    private ResultDouble _bpRd;

    // plate resistance
    private ResultDouble _mcRd;
    /// <summary>
    /// The b and c suffixes pick out which flange weld each resistance refers to.
    /// </summary>
    private ResultDouble _fsRdB;
    private ResultDouble _fsRdC;

    // collection of effective length values
    private List<EffLengthRow> _effLengthRows;

    // collection of tension resistance values
    private List<TensionCapacityRow> _tensionCapacityRows;

    // tension concrete capacity
    private ResultDouble _njRd;
    /// <summary>
    /// Each ConditionProportion field holds a utilisation ratio. Values above 1 mean the check
    /// fails.
    /// </summary>
    private ResultDouble _tensionConditionProportion;

    // compression resistance values
    private ResultDouble _ncRd;
    /// <summary>
    /// This is the compression ratio for the whole beam. The upper and lower ratios below are
    /// separate.
    /// </summary>
    private ResultDouble _compressionConditionProportion;

    // compression resistance of stiffener
    private ResultDouble _ncUpperRd;
    /// <summary>
    /// This is the resistance of a plate strip as wide as the lower stiffener, mirroring
    /// _ncUpperRd.
    /// </summary>
    private ResultDouble _ncLowerRd;
    /// <summary>
    /// The value without a digit is the governing resistance. Digits 1 and 2 are the along and
    /// across values, and 3 is the calculated one.
    /// </summary>
    private ResultDouble _fcWbRdUp;
    private ResultDouble _fcWbRd1Up;
    private ResultDouble _fcWbRd2Up;
    private ResultDouble _fcWbRd3Up;
    /// <summary>
    /// The lower set mirrors the upper set and uses the same digit meaning.
    /// </summary>
    private ResultDouble _fcWbRdLow;
    private ResultDouble _fcWbRd1Low;
    private ResultDouble _fcWbRd2Low;
    private ResultDouble _fcWbRd3Low;
    /// <summary>
    /// This ratio is checked against the upper resistances, while the next one is checked against
    /// the lower ones.
    /// </summary>
    private ResultDouble _compressionUpperConditionProportion;
    private ResultDouble _compressionLowerConditionProportion;

    //combined utilization
    private bool _isUpperStiffener;
    /// <summary>
    /// These flags record whether each stiffener exists. The upper and lower results are only
    /// meaningful when the flag is true.
    /// </summary>
    private bool _isLowerStiffener;

    /// <summary>
    /// There is one row per bolt row, and each row holds the bending values for the combined check.
    /// </summary>
    private List<BendingCapacityRow> _bendingCapacityRows;
    /// <summary>
    /// This is set once MbplRd has been found, meaning computation has moved on to the next row.
    /// </summary>
    private bool _isNextRow;
    /// <summary>
    /// This list holds the tension forces FtRd and FtRdExt per row.
    /// </summary>
    private List<TensionForcesInRow> _tensionForcesInRows;

    /// <summary>
    /// The ratio is (N/NtRd + M/MbplRd)/1.4. For example, N/NtRd = 0.6 and M/MbplRd = 0.8 give
    /// 1.4/1.4 = 1.0, which is exactly at the limit.
    /// </summary>
    private ResultDouble _bendingConditionProportion;
    /// <summary>
    /// This ratio holds M/MbplRd alone.
    /// </summary>
    private ResultDouble _nmConditionProportion;
    /// <summary>
    /// BLf is the sum of Lf times Fb over the upper and lower parts. For example, 100·2 + 50·3
    /// gives 350.
    /// </summary>
    private ResultDouble _bLf;

    // shear resistance of edge panel at service limit state
    private List<ShearCapacityOfRow> _shearCapacityOfRows;

    /// <summary>
    /// This is the shear resistance of the edge panel. It is the denominator of
    /// _shearConditionProportion, which is VSd/VjRd.
    /// </summary>
    private ResultDouble _vjRd;
    private ResultDouble _shearConditionProportion;

    /// shear resistance of friction connection between beam profile and plate, needed inputs
    private ResultDouble _slKs;
    /// <summary>
    /// This is the slip friction coefficient. The public property exposing it is named SlΜ.
    /// </summary>
    private ResultDouble _slMu;
    private ResultDouble _slFpC;
    private ResultDouble _slVsRdSer;
    private ResultDouble _slNnetRd;
    /// <summary>
    /// There are two slip ratios. The one with the C suffix goes with the connection shear category
    /// held in _conCat.
    /// </summary>
    private ResultDouble _slipControlConditionProportion;
    private ResultDouble _slipControlConditionProportionC;
    private ConnectionShearCategory _conCat;
    /// <summary>
    /// WAw is the weld area that carries normal stress, where the stress is NSd divided by this
    /// value.
    /// </summary>
    private ResultDouble _wAw;

    // weld stress resisiting combination
    private ResultDouble _wAwy;
    /// <summary>
    /// This is the weld section modulus about y, used for the bending part of the weld stress.
    /// </summary>
    private ResultDouble _wIwy;
    private ResultDouble _wTperp;
    private ResultDouble _wTpar;
    /// <summary>
    /// This is the combined stress √(σ² + 3(τ⊥² + τ∥²)). For example, σ=100, τ⊥=30 and τ∥=40 give
    /// √(10000 + 7500) ≈ 132.
    /// </summary>
    private ResultDouble _wVarSqrt;
    private ResultDouble _wFuBwYm2;
    private ResultDouble _wFuYm2;
    /// <summary>
    /// There are two weld ratios. Ratio 1 uses the correlation-factor form, and ratio 2 compares
    /// the combined stress of _wVarSqrt with fu,w/γM2.
    /// </summary>
    private ResultDouble _weldsConditionProportion1;
    private ResultDouble _weldsConditionProportion2;

    // rigid non linear components coefficients
    private RigidCoefficients _rigidCoeffs;

    // rigid nonlinear equations result values
    private ResultDouble _zeq;
    /// <summary>
    /// These are the equivalent lever arm and stiffness feeding the joint stiffness values below.
    /// </summary>
    private ResultDouble _keq;
    private ResultDouble _mikro;
    /// <summary>
    /// Sjini is the initial stiffness. Sj is the secant stiffness reduced from it. Sjpinn and Sjrig
    /// are the bounds used to classify the joint as pinned, semi-rigid or rigid.
    /// </summary>
    private ResultDouble _sjini;
    private ResultDouble _sj;
    private ResultDouble _sjpinn;
    private ResultDouble _sjrig;

    // control of combined check utilizations
    private ResultDouble _nNtRdProportion;
    /// <summary>
    /// Each of these is a single-action ratio, for example N/NtRd. They are kept alongside the
    /// combined ratios for reporting.
    /// </summary>
    private ResultDouble _nNcRdProportion;
    private ResultDouble _mMcRdProportion;
    /// <summary>
    /// This ratio holds V/VcRd.
    /// </summary>
    private ResultDouble _vVcRdProportion;

    // exception messages
    private System.Collections.ArrayList _colWarning;
    #endregion Private Fields

    // constructor set up default values

    /// <summary>
        /// Constructor for ApexResultData class
        /// </summary>
    public ApexResultData()
    {
      // MjRd is given a plain double, so ResultDouble must convert implicitly from double. This
      // makes MjRd start as a zero-valued result rather than null, unlike most other result fields
      // here.
      MjRd = 0.0d;

      // Only McRd and SectionClass get an instance here. Every other ResultDouble property, the
      // lists, the stiffener, bolt and plate data and colWarning stay null until a caller assigns
      // them, so readers must check for null before use.
      this.McRd = new ResultDouble();
      // SectionClass is created empty, not set to a class number, so a reader cannot tell from its
      // presence alone that the section was classified.
      this.SectionClass = new ResultDouble();
    }

    #region Public Properties General Data

    /// <summary>
        /// Geometrical properties and results for profiles of beams (SHS)
        /// </summary>
    public ProfileResultData Beam1 { get => _beam1; set => _beam1 = value; }//beam1

    /// <summary>
        /// Geometrical properties and results for profiles of beams (SHS)
        /// </summary>
    public ProfileResultData Beam2 { get => _beam2; set => _beam2 = value; }//beam2

    /// <summary>
        /// Geometrical properties and results for plate
        /// </summary>
    public PlateResultData Plates { get => _plates; set => _plates = value; }

    /// <summary>
        /// Geometrical properties and results for upper stiffener
        /// </summary>
    public StiffenersResultData UpperStiffener { get => _upperStiffener; set => _upperStiffener = value; }

    /// <summary>
        /// Geometrical properties and results for lower stiffener
        /// </summary>
    public StiffenersResultData LowerStiffener { get => _lowerStiffener; set => _lowerStiffener = value; }

    /// <summary>
        /// Geometrical properties and results for bolts
        /// </summary>
    public BoltResultData Bolts { get => _bolts; set => _bolts = value; }

    /// <summary>
        /// Fillet weld throat value for canting beam wib (0.7*tw)
        /// </summary>
    public ResultDouble Aw { get => _aw; set => _aw = value; }

    /// <summary>
        /// Fillet weld throat value for flange (0.7.tf)
        /// </summary>
    public ResultDouble Af { get => _af; set => _af = value; }

    /// <summary>
        /// Shear stress resisting weld area using plate geometry
        /// </summary>
    public ResultDouble Asl { get => _asl; set => _asl = value; }

    /// <summary>
        /// Shear stress resisting weld area using stiffener geometry  
        /// </summary>
    public ResultDouble Asu { get => _asu; set => _asu = value; }

    /// <summary>
        /// 2D class of section 
        /// </summary>
    public ResultDouble SectionClass { get => _sectionClass; set => _sectionClass = value; }

    #endregion Public Properties General Data

    #region Public Properties Moment Resistance

    /// <summary>
        /// Bending moment resistance in point m0 (left beam centerline) in combination with axial tension force
        /// </summary>
    public ResultDouble ym0 { get => _ym0; set => _ym0 = value; }

    /// <summary>
        /// Bending moment resistance in point m1 (upper stiffener level) in combination with axial tension force
        /// </summary>
    public ResultDouble ym1 { get => _ym1; set => _ym1 = value; }

    /// <summary>
        /// Bending moment resistance in point m2 (under stiffeners level) in combination with axial tension force
        /// </summary>
    public ResultDouble ym2 { get => _ym2; set => _ym2 = value; }

    /// <summary>
        /// Bending moment resistance in point m3 (column flange level) in combination with axial tension force
        /// </summary>
    public ResultDouble ym3 { get => _ym3; set => _ym3 = value; }

    /// <summary>
        /// Bending moment resistance in point m3 (column flange level) in combination without axial tension force (MRd~ in section 5.1.1(9))
        /// </summary>
    public ResultDouble ym3ser { get => _ym3ser; set => _ym3ser = value; }

    #endregion Public Properties Moment

    #region Public Properties Tension

    /// <summary>
        /// Name of the point which design forces are acting at and for which is the section checked
        /// </summary>
    public string ForceName { get => _forceName; set => _forceName = value; }

    /// <summary>
        /// Tension force in most stressed connector in design model step 6
        /// </summary>
    public ResultDouble N { get => _n; set => _n = value; }

    /// <summary>
        /// Bending moment about any axis in CHS
        /// </summary>
    public ResultDouble M { get => _m; set => _m = value; }

    /// <summary>
        /// Tension force in most stressed connector in design model step 6
        /// </summary>
    public ResultDouble T { get => _t; set => _t = value; }

    /// <summary>
        /// normal force on bent axis of column
        /// </summary>
    public ResultDouble Nb { get => _nb; set => _nb = value; }

    /// <summary>
        /// normal moment on bent axis of column
        /// </summary>
    public ResultDouble Mb { get => _mb; set => _mb = value; }

    /// <summary>
        /// Shear force of  column
        /// </summary>
    public ResultDouble Vb { get => _vb; set => _vb = value; }

    /// <summary>
    /// This value is kept without a description, as given.
    /// </summary>
    public ResultDouble Bw { get => _bw; set => _bw = value; }

    /// <summary>
        /// Design resistance of the weakest component with respect to tension forces by unconcreted connection
        /// </summary>
    public ResultDouble NtRd { get => _ntRd; set => _ntRd = value; }

    /// <summary>
        /// Bending resistance of beam over stiffeners considering axial force
        /// </summary>
    public ResultDouble MbplRd { get => _mbplRd; set => _mbplRd = value; }

    /// <summary>
        /// Design resistance of the weakest component with respect to shear forces by unconcreted connection
        /// </summary>
    public ResultDouble VcRd { get => _vcRd; set => _vcRd = value; }

    /// <summary>
        /// Design tension resistance of connector
        /// </summary>
    public ResultDouble FtRd { get => _ftRd; set => _ftRd = value; }

    /// <summary>
        /// Design shear resistance of connector
        /// </summary>
    public ResultDouble FvRd { get => _fvRd; set => _fvRd = value; }

    /// <summary>
        /// Design bearing resistance of connector
        /// </summary>
    public ResultDouble FbRd { get => _fbRd; set => _fbRd = value; }

    /// <summary>
        /// Resisting tension force of connector for component 3.8 (only for neglecting concrete)
        /// </summary>
    public ResultDouble FtRdExt { get => _ftRdExt; set => _ftRdExt = value; }

    /// <summary>
        /// Resistance of column web to transverse forces
        /// </summary>
    public ResultDouble BpRd { get => _bpRd; set => _bpRd = value; }

    /// <summary>
        /// Bending resistance of steel plate in bending
        /// </summary>
    public ResultDouble McRd { get => _mcRd; set => _mcRd = value; }

    /// <summary>
        /// Fillet weld resisting stress of the flange (number in index means which weld is considered)
        /// </summary>
    public ResultDouble FsRd_b { get => _fsRdB; set => _fsRdB = value; }

    /// <summary>
        /// Fillet weld resisting stress of the flange (number in index means which weld is considered)
        /// </summary>
    public ResultDouble FsRd_c { get => _fsRdC; set => _fsRdC = value; }

    /// <summary>
        /// Collection of effective length values
        /// </summary>
    public List<EffLengthRow> EffLengthRows { get => _effLengthRows; set => _effLengthRows = value; }

    /// <summary>
        /// Collection of tension resistance values
        /// </summary>
    public List<TensionCapacityRow> TensionCapacityRows { get => _tensionCapacityRows; set => _tensionCapacityRows = value; }

    /// <summary>
        /// Folding definition of resisting area of concreted beam to tension force N
        /// </summary>
    public ResultDouble NjRd { get => _njRd; set => _njRd = value; }

    /// <summary>
        /// Design resistance of concreted beam flange to tension force N
        /// </summary>
    public ResultDouble TensionConditionProportion { get => _tensionConditionProportion; set => _tensionConditionProportion = value; }
    #endregion Public Properties Tension

    #region Public Properties Compression

    /// <summary>
        /// Design compression resistance of steel beam
        /// </summary>
    public ResultDouble NcRd { get => _ncRd; set => _ncRd = value; }

    /// <summary>
        /// Design resistance of concreted beam in compression
        /// </summary>
    public ResultDouble CompressionConditionProportion { get => _compressionConditionProportion; set => _compressionConditionProportion = value; }
    #endregion Public Properties Compression

    #region Public Properties Upper Compression

    /// <summary>
        /// Design compression resistance of upper stiffener strip of plate with the width of upper stiffener
        /// </summary>
    public ResultDouble NcUpperRd { get => _ncUpperRd; set => _ncUpperRd = value; }

    /// <summary>
        /// Design compression resistance of lower stiffener strip of plate with the width of lower stiffener
        /// </summary>
    public ResultDouble NcLowerRd { get => _ncLowerRd; set => _ncLowerRd = value; }

    /// <summary>
        /// Design resistance of concrete block under the beam flange (1 and 2 are along and accross respectively, 3 caluclated value in Apex 1.use)
        /// </summary>
    public ResultDouble FcWbRdUp { get => _fcWbRdUp; set => _fcWbRdUp = value; }
    /// <summary>
    /// These are the partial resistances whose governing value is held in FcWbRdUp.
    /// </summary>
    public ResultDouble FcWbRd1Up { get => _fcWbRd1Up; set => _fcWbRd1Up = value; }
    public ResultDouble FcWbRd2Up { get => _fcWbRd2Up; set => _fcWbRd2Up = value; }
    public ResultDouble FcWbRd3Up { get => _fcWbRd3Up; set => _fcWbRd3Up = value; }

    /// <summary>
        /// Design resistance of concrete block under the stiffener flange  (1 and 2 are along and accross respectively)
        /// </summary>
    public ResultDouble FcWbRdLow { get => _fcWbRdLow; set => _fcWbRdLow = value; }
    /// <summary>
    /// These are the partial resistances whose governing value is held in FcWbRdLow.
    /// </summary>
    public ResultDouble FcWbRd1Low { get => _fcWbRd1Low; set => _fcWbRd1Low = value; }
    public ResultDouble FcWbRd2Low { get => _fcWbRd2Low; set => _fcWbRd2Low = value; }
    public ResultDouble FcWbRd3Low { get => _fcWbRd3Low; set => _fcWbRd3Low = value; }


    /// <summary>
        /// Ratio N/N_Rd in condition under the beam
        /// </summary>
    public ResultDouble CompressionUpperConditionProportion { get => _compressionUpperConditionProportion; set => _compressionUpperConditionProportion = value; }

    /// <summary>
        /// Ratio N/N_Rd in condition under the stiffener
        /// </summary>
    public ResultDouble CompressionLowerConditionProportion { get => _compressionLowerConditionProportion; set => _compressionLowerConditionProportion = value; }

    /// <summary>
        /// Design resistance of upper stiffener flange for local yielding and web bending
        /// </summary>
    public bool IsUpperStiffener { get => _isUpperStiffener; set => _isUpperStiffener = value; }

    /// <summary>
        /// Design resistance of lower stiffener flange for local yielding and web bending
        /// </summary>
    public bool IsLowerStiffener { get => _isLowerStiffener; set => _isLowerStiffener = value; }

    #endregion Public Properties Upper Compression

    #region Public Properties Combined Check

    /// <summary>
        /// Collection of bending resistance values for combined check
        /// </summary>
    public List<BendingCapacityRow> BendingCapacityRows { get => _bendingCapacityRows; set => _bendingCapacityRows = value; }

    /// <summary>
        /// State if MbplRd value was found and computation is in next row
        /// </summary>
    public bool isNextRow { get => _isNextRow; set => _isNextRow = value; }

    /// <summary>
        /// Collection of tension forces FtRd and FtRdExt in rows (Th 1.2 - 4)
        /// </summary>
    public List<TensionForcesInRow> TensionForcesInRows { get => _tensionForcesInRows; set => _tensionForcesInRows = value; }

    /// <summary>
        /// Ratio (N/NtRd + M/MbplRd)/1,4
        /// </summary>
    public ResultDouble BendingConditionProportion { get => _bendingConditionProportion; set => _bendingConditionProportion = value; }

    /// <summary>
        ///  Ratio M/MbplRd  (not SW nor on member diagram)
        /// </summary>
    public ResultDouble NMConditionProportion { get => _nmConditionProportion; set => _nmConditionProportion = value; }

    /// <summary>
        /// Sum of the product FbRd.Lf = Lf1.Fb1 + Lf2.Fb2 in upper and lower part of column
        /// </summary>
    public ResultDouble BLf { get => _bLf; set => _bLf = value; }
    #endregion Public Properties Combined Check

    #region Public Properties Shear

    /// <summary>
        /// Collection of shear resistance values for edge panel, JE? component
        /// </summary>
    public List<ShearCapacityOfRow> ShearCapacityOfRows { get => _shearCapacityOfRows; set => _shearCapacityOfRows = value; }

    /// <summary>
        /// shear resistance of edge panel at in serviceability or uLS limit state
        /// </summary>
    public ResultDouble VjRd { get => _vjRd; set => _vjRd = value; }

    /// <summary>
        /// Ratio VSd/VjRd
        /// </summary>
    public ResultDouble ShearConditionProportion { get => _shearConditionProportion; set => _shearConditionProportion = value; }

    /// <summary>
        /// shear resistance of friction connection between beam profile and plate, needed inputs
        /// </summary>
    public ResultDouble SlKs { get => _slKs; set => _slKs = value; }
    /// <summary>
    /// The property name uses a Greek capital Mu, so any code or binding that looks it up by name
    /// must use that exact character.
    /// </summary>
    public ResultDouble SlΜ { get => _slMu; set => _slMu = value; }
    /// <summary>
    /// These are the inputs to the friction slip check. The ser resistance applies at the service
    /// limit state.
    /// </summary>
    public ResultDouble SlFpC { get => _slFpC; set => _slFpC = value; }
    public ResultDouble SlVsRdSer { get => _slVsRdSer; set => _slVsRdSer = value; }
    public ResultDouble SlNnetRd { get => _slNnetRd; set => _slNnetRd = value; }
    /// <summary>
    /// This ratio is the slip check for the service limit state category.
    /// </summary>
    public ResultDouble SlipControlConditionProportion { get => _slipControlConditionProportion; set => _slipControlConditionProportion = value; }
    public ResultDouble SlipControlConditionProportionC { get => _slipControlConditionProportionC; set => _slipControlConditionProportionC = value; }
    /// <summary>
    /// This shear category decides which slip ratio applies. It is an enum, so it defaults to its
    /// zero member rather than null.
    /// </summary>
    public ConnectionShearCategory ConCat { get => _conCat; set => _conCat = value; }
    #endregion Public Properties Shear

    #region Public Properties Weld

    // Weld resistance of wib

    /// <summary>
        /// Normal weld stress on wib
        /// </summary>
    public ResultDouble WAw { get => _wAw; set => _wAw = value; }//normal weld stress = NSd/wAw all in y axis
    /// <summary>
        /// In-plane normal weld stress on wib
        /// </summary>
    public ResultDouble WAwy { get => _wAwy; set => _wAwy = value; }
    // weld properties canting
    /// <summary>
        /// Weld unit modulus of resistance referring to y axis for canting beam wib
        /// </summary>
    public ResultDouble WIwy { get => _wIwy; set => _wIwy = value; }
    /// <summary>
        /// Perpendicular shear stress on wib
        /// </summary>
    public ResultDouble WTperp { get => _wTperp; set => _wTperp = value; }//vorbedzne = vztlak na konzole/wAw vyjadrit virtualni silu ze znmych rovinnych silovych m
    /// <summary>
        /// Parrallel shear stress on wib
        /// </summary>
    public ResultDouble WTpar { get => _wTpar; set => _wTpar = value; }//rovnobezne = vo + toq
    /// <summary>
        /// Square of sum of squares of stress on weld axies, X = perpendicular, Y = parallel
        /// </summary>
    public ResultDouble WVarSqrt { get => _wVarSqrt; set => _wVarSqrt = value; }// v((ox*beta)+(3*(xty+zty))
    /// <summary>
        /// Same as Apex worksheet for velocity check(Bw * FuwBw/γm2) only with WAwy/Ss*̷WFuw
        /// </summary>
    public ResultDouble WFuBwYm2 { get => _wFuBwYm2; set => _wFuBwYm2 = value; }
    /// <summary>
        ///  Same as Apex worksheet for velocity check(Bw * FuwBw/γm2)
        /// </summary>
    public ResultDouble WFuYm2 { get => _wFuYm2; set => _wFuYm2 = value; }
    /// <summary>
        /// Ratio (vax/(WFuw/ym2))*(Bw1*ym2)
        /// </summary>
    public ResultDouble WeldsConditionProportion1 { get => _weldsConditionProportion1; set => _weldsConditionProportion1 = value; }
    /// <summary>
        /// Ratio√(σx2+3(τx∥ 2+τx⊥ 2)) / fu,w / ym2
        /// </summary>
    public ResultDouble WeldsConditionProportion2 { get => _weldsConditionProportion2; set => _weldsConditionProportion2 = value; }
    #endregion Public Properties Weld

    #region Public Properties Rigid NonLinear Components

    /// <summary>
        /// Sum of coefficients k, z, keq, zeq, Kkinit, Kk, Kkfin
        /// </summary>
    public RigidCoefficients RigidCoeffs { get => _rigidCoeffs; set => _rigidCoeffs = value; }

    /// <summary>
        /// Sum of coefficients  zeq is an elbow moment arm or lever arm fo the beam resistance to compression under the bottom flange of needed beam profile
        /// </summary>
    public ResultDouble zeq { get => _zeq; set => _zeq = value; }

    /// <summary>
        ///  tkeq is equivalent thickness of the element
        /// </summary>
    public ResultDouble keq { get => _keq; set => _keq = value; }

    /// <summary>
        ///  tkeq is equivalent thickness of the element
        /// </summary>
    public ResultDouble mikro { get => _mikro; set => _mikro = value; }
    // Stiffness

    /// <summary>
        ///Stiffness coefficient for a joint in bending
        /// </summary>
    public ResultDouble Sjini { get => _sjini; set => _sjini = value; }

    /// <summary>
        /// Secant stiffness coefficient for a joint in bending
        /// </summary>
    public ResultDouble Sj { get => _sj; set => _sj = value; }
    /// <summary>
        ///  Elastic limit stiffness coefficient for a joint with moment below 2/3 MjRd
        /// </summary>
    public ResultDouble Sjpinn { get => _sjpinn; set => _sjpinn = value; }

    /// <summary>
        /// Calculated stiffness of a rigid joint
        /// </summary>
    public ResultDouble Sjrig { get => _sjrig; set => _sjrig = value; }

    /// <summary>
        /// Additional collections of ratios
        /// </summary>
    public ResultDouble NNtRdProportion { get => _nNtRdProportion; set => _nNtRdProportion = value; }
    /// <summary>
        /// Additional collections of ratios
        /// </summary>
    public ResultDouble NNcRdProportion { get => _nNcRdProportion; set => _nNcRdProportion = value; }
    /// <summary>
        ///Additional collections of ratios 
        /// </summary>
    public ResultDouble MMcRdProportion { get => _mMcRdProportion; set => _mMcRdProportion = value; }

    /// <summary>
        ///Additional collections of ratios 
        /// </summary>
    public ResultDouble VVcRdProportion { get => _vVcRdProportion; set => _vVcRdProportion = value; }

    #endregion Public Properties Rigid NonLinear Components

    #region Public Properies Warure Message

    /// <summary>
        ///  Collection of exception messages for ExceptionEditor
        /// </summary>
    public System.Collections.ArrayList colWarning { get => _colWarning; set => _colWarning = value; }

    #endregion Public Properies Warure Message
  }
}
