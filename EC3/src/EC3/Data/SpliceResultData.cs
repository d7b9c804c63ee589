using System.Linq;
using EC3.Data;

namespace EC3.Data
{
    /// <summary>
    /// Result data for splices.
    /// </summary>
    public class SpliceResultData : BraveRex.Data.BaseData
    {
        // General
        private ProfileResultData _beams;

        // Web splice
        private PlateResultData _webSplices;
        /// <summary>
        /// Br and Bl hold the right and left connection types independently. Each keeps the enum's
        /// default value until it is assigned.
        /// </summary>
        private SpliceData.ConnectType _webSpliceConTypeBr;
        private SpliceData.ConnectType _webSpliceConTypeBl;
        private PlateWitHolesResults _plateWebHolesLeft;
        private PlateWitHolesResults _plateWebHolesRight;

        // Flange splice
        private TensionPlateWithHolesResults _plateFlangeUpperHolesLeft;
        private TensionPlateWithHolesResults _plateFlangeUpperHolesRight;
        private TensionPlateWithHolesResults _plateFlangeLowerHolesLeft;
        private TensionPlateWithHolesResults _plateFlangeLowerHolesRight;
        private PlateResultData _flangeSplices;
        /// <summary>
        /// Starts false, so a new result reads as "no flange splice" until the calculation sets it.
        /// Code that reads the flange members should check this first, since those members may
        /// still be null.
        /// </summary>
        private bool _isFlangeSplice = false;
        /// <summary>
        /// Each of the four flange connection types is set on its own. A value is meaningful only
        /// when isFlangeSplice is true, as set by the caller.
        /// </summary>
        private SpliceData.ConnectType _flangeUpSpliceConTypeBr;
        private SpliceData.ConnectType _flangeUpSpliceConTypeBl;
        private SpliceData.ConnectType _flangeLowSpliceConTypeBr;
        private SpliceData.ConnectType _flangeLowSpliceConTypeBl;

        // Bolt Web
        private BoltResultData _boltWeb;
        /// <summary>
        /// Starts at 0 until set. Any average per bolt computed from this count must guard against
        /// dividing by zero.
        /// </summary>
        private int _webBoltsCount;
        private ResultDouble _wBoltd2u;
        private ResultDouble _wBoltd2l;

        // Bolt flange
        private BoltResultData _boltFlange;
        /// <summary>
        /// Starts at 0 until set, the same as the web bolt count, so guard any division by it.
        /// </summary>
        private int _flangeBoltCount;
        private ResultDouble _fBoltd4u;
        private ResultDouble _fBoltd2l;

        // Internal forces
        private ResultDouble _asf;
        private ResultDouble _asw;
        private ResultDouble _ym0;
        private ResultDouble _ym1;
        private ResultDouble _ym2;
        private ResultDouble _ym3;
        private ResultDouble _ym3ser;
        /// <summary>
        /// This is a plain string with no default, so it is null until set.
        /// </summary>
        private string _forceName;
        private ResultDouble _n;
        private ResultDouble _m;
        private ResultDouble _v;
        private ResultDouble _bww;
        private ResultDouble _bwf;

        // Web right
        private ResultDouble _fvRd_BWR;
        private ResultDouble _fvb2xRd_BWR;
        private ResultDouble _fvb1zRd_BWR;
        private ResultDouble _fx_BWR;
        private ResultDouble _fz_BWR;
        private ResultDouble _e_BWR;
        private ResultDouble _m0_BWR;
        private ResultDouble _fMx_BWR;
        private ResultDouble _fvz_BWR;
        private ResultDouble _fvx_BWR;
        private ResultDouble _fxRd_BWR;
        private ResultDouble _fzRd_BWR;
        private ResultDouble _conditionFxFxRd_BWR;
        private ResultDouble _conditionFzFzRd_BWR;
        private ResultDouble _aw_WWR;
        private ResultDouble _awx_WWR;
        private ResultDouble _awz_WWR;
        private ResultDouble _tMz_WWR;
        private ResultDouble _tMx_WWR;
        private ResultDouble _tNx_WWR;
        private ResultDouble _tvz_WWR;
        private ResultDouble _conditionWeld1_WWR;
        private ResultDouble _conditionWeld2_WWR;
        private ResultDouble _proportionWeld_WWR;

        // Web left
        private ResultDouble _fvRd_BWL;
        private ResultDouble _fvb2xRd_BWL;
        private ResultDouble _fvb1zRd_BWL;
        private ResultDouble _fx_BWL;
        private ResultDouble _fz_BWL;
        private ResultDouble _e_BWL;
        private ResultDouble _m0_BWL;
        private ResultDouble _fMx_BWL;
        private ResultDouble _fvx_BWL;
        private ResultDouble _fvz_BWL;
        private ResultDouble _fxRd_BWL;
        private ResultDouble _fzRd_BWL;
        private ResultDouble _conditionFxFxRd_BWL;
        private ResultDouble _conditionFzFzRd_BWL;
        private ResultDouble _aw_WWL;
        private ResultDouble _awx_WWL;
        private ResultDouble _awz_WWL;
        private ResultDouble _tMz_WWL;
        private ResultDouble _tMx_WWL;
        private ResultDouble _tNx_WWL;
        private ResultDouble _tvz_WWL;
        private ResultDouble _conditionWeld1_WWL;
        private ResultDouble _conditionWeld2_WWL;
        private ResultDouble _proportionWeld_WWL;

        // Bolt group upper right
        private ResultDouble _fvRd_BUR;
        private ResultDouble _fvb1xRd_BUR;
        private ResultDouble _fvb2xRd_BUR;
        private ResultDouble _fx_BUR;
        private ResultDouble _e_BUR;
        private ResultDouble _m0_BUR;
        private ResultDouble _fMx_BUR;
        private ResultDouble _fvx_BUR;
        private ResultDouble _fxRd_BUR;
        private ResultDouble _conditionFxFxRd_BUR;
        private ResultDouble _aw_BUR;
        private ResultDouble _tpar_BUR;
        private ResultDouble _conditionWeld1_BUR;
        /// <summary>
        /// The upper-right group is the only bolt group that keeps this second weld condition.
        /// </summary>
        private ResultDouble _conditionWeld2_BUR;
        private ResultDouble _proportionWeld_BUR;

        // Bolt group lower right
        private ResultDouble _fvRd_BLR;
        private ResultDouble _fvb1xRd_BLR;
        private ResultDouble _fvb2xRd_BLR;
        private ResultDouble _fx_BLR;
        private ResultDouble _e_BLR;
        private ResultDouble _m0_BLR;
        private ResultDouble _fMx_BLR;
        private ResultDouble _fvx_BLR;
        private ResultDouble _fxRd_BLR;
        private ResultDouble _conditionFxFxRd_BLR;
        private ResultDouble _aw_BLR;
        private ResultDouble _tpar_BLR;
        private ResultDouble _conditionWeld1_BLR;
        /// <summary>
        /// The lower-right group has no second weld-condition member, unlike the upper-right group.
        /// The lower-left and upper-left groups also keep only one.
        /// </summary>
        private ResultDouble _proportionWeld_BLR;

        // Bolt group upper left
        private ResultDouble _fvRd_BUL;
        private ResultDouble _fvb1xRd_BUL;
        private ResultDouble _fvb2xRd_BUL;
        private ResultDouble _fx_BUL;
        private ResultDouble _e_BUL;
        private ResultDouble _m0_BUL;
        private ResultDouble _fMx_BUL;
        private ResultDouble _fvx_BUL;
        private ResultDouble _fxRd_BUL;
        private ResultDouble _conditionFxFxRd_BUL;
        private ResultDouble _aw_BUL;
        private ResultDouble _tpar_BUL;
        private ResultDouble _conditionWeld1_BUL;
        private ResultDouble _proportionWeld_BUL;

        // Bolt group lower left
        private ResultDouble _fvRd_BLL;
        private ResultDouble _fvb1xRd_BLL;
        private ResultDouble _fvb2xRd_BLL;
        private ResultDouble _fx_BLL;
        private ResultDouble _e_BLL;
        private ResultDouble _m0_BLL;
        private ResultDouble _fMx_BLL;
        private ResultDouble _fvx_BLL;
        private ResultDouble _fxRd_BLL;
        private ResultDouble _conditionFxFxRd_BLL;
        private ResultDouble _aw_BLL;
        private ResultDouble _tpar_BLL;
        private ResultDouble _conditionWeld1_BLL;
        private ResultDouble _proportionWeld_BLL;

        // Web tear out
        private ResultDouble _ant_BTL;
        private ResultDouble _anv_BTL;
        private ResultDouble _veffRd_BTL;
        private ResultDouble _v2effRd_BTL;
        private ResultDouble _conditionTtear_BTL;

        private ResultDouble _ant_BTR;
        private ResultDouble _anv_BTR;
        private ResultDouble _veffRd_BTR;
        private ResultDouble _v2effRd_BTR;
        private ResultDouble _conditionTtear_BTR;

        /// <summary>
        /// The _RBT and _LBT members hold the same five tear-out values for the right and left
        /// plates, with the same member names as the web sets.
        /// </summary>
        private ResultDouble _ant_RBT;
        private ResultDouble _anv_RBT;
        private ResultDouble _veffRd_RBT;
        private ResultDouble _v2effRd_RBT;
        private ResultDouble _conditionTtear_RBT;

        private ResultDouble _ant_LBT;
        private ResultDouble _anv_LBT;
        private ResultDouble _veffRd_LBT;
        private ResultDouble _v2effRd_LBT;
        private ResultDouble _conditionTtear_LBT;

        // Block tear out (web) - right
        private ResultDouble _fvb1xRd_BWR;
        private ResultDouble _fvb2zRd_BWR;
        private ResultDouble _fMz_BWR;
        private ResultDouble _ix_WWR;
        private ResultDouble _iy_WWR;
        private ResultDouble _io_WWR;

        // Block tear out (web) - left
        private ResultDouble _fvb1xRd_BWL;
        private ResultDouble _fvb2zRd_BWL;
        private ResultDouble _fMz_BWL;
        private ResultDouble _ix_WWL;
        private ResultDouble _iy_WWL;
        private ResultDouble _io_WWL;

        /// <summary>
        /// This list is never created in this class, so colWarning is null until a caller assigns a
        /// list. Check for null before adding warnings or enumerating them. Being a non-generic
        /// ArrayList, it accepts any element type, so readers must cast each item.
        /// </summary>
        private System.Collections.ArrayList _colWarning;

        /// <summary>
        /// Only the six plate-with-holes results are created here, so they are non-null on a fresh
        /// instance. Every other reference member stays null until a caller assigns it, and the
        /// value members keep their defaults (false, 0).
        /// </summary>
        public SpliceResultData()
        {
            // The web sides use PlateWitHolesResults while the four flange plates use
            // TensionPlateWithHolesResults, so the two groups cannot be swapped or stored in each
            // other's members.
            PlateWebHolesLeft = new PlateWitHolesResults();
            PlateWebHolesRight = new PlateWitHolesResults();
            // Upper and lower flange plates each get a left and a right instance, four objects in
            // all. Each is separate, so a result written to one never shows up in another.
            PlateFlangeUpperHolesLeft = new TensionPlateWithHolesResults();
            PlateFlangeUpperHolesRight = new TensionPlateWithHolesResults();
            PlateFlangeLowerHolesLeft = new TensionPlateWithHolesResults();
            PlateFlangeLowerHolesRight = new TensionPlateWithHolesResults();
        }

        #region Beams Result

        /// <summary>
        /// Result in beams.
        /// </summary>
        public ProfileResultData Beams
        {
            get { return _beams; }
            set { _beams = value; }
        }

        #endregion

        #region Plates Result

        #region Web Splice

        /// <summary>
        /// Result in plates.
        /// </summary>
        public PlateResultData WebSplices
        {
            get { return _webSplices; }
            set { _webSplices = value; }
        }

        /// <summary>
        /// Web splice beam connection type (right).
        /// </summary>
        public SpliceData.ConnectType WebSpliceConTypeBr
        {
            get { return _webSpliceConTypeBr; }
            set { _webSpliceConTypeBr = value; }
        }

        /// <summary>
        /// Web splice beam connection type (left).
        /// </summary>
        public SpliceData.ConnectType WebSpliceConTypeBl
        {
            get { return _webSpliceConTypeBl; }
            set { _webSpliceConTypeBl = value; }
        }

        /// <summary>
        /// Web splice result plate with holes (left).
        /// </summary>
        public PlateWitHolesResults PlateWebHolesLeft
        {
            get { return _plateWebHolesLeft; }
            // The setter accepts null and replaces the instance made in the constructor, so
            // callers cannot rely on this being non-null after someone else has set it.
            set { _plateWebHolesLeft = value; }
        }

        /// <summary>
        /// Web splice result plate with holes (right).
        /// </summary>
        public PlateWitHolesResults PlateWebHolesRight
        {
            get { return _plateWebHolesRight; }
            set { _plateWebHolesRight = value; }
        }

        #endregion

        #region Flange Splice

        /// <summary>
        /// Flange splice result upper left tension plate with holes.
        /// </summary>
        public TensionPlateWithHolesResults PlateFlangeUpperHolesLeft
        {
            get { return _plateFlangeUpperHolesLeft; }
            set { _plateFlangeUpperHolesLeft = value; }
        }

        /// <summary>
        /// Flange splice result upper right tension plate with holes.
        /// </summary>
        public TensionPlateWithHolesResults PlateFlangeUpperHolesRight
        {
            get { return _plateFlangeUpperHolesRight; }
            set { _plateFlangeUpperHolesRight = value; }
        }

        /// <summary>
        /// Flange splice result lower left tension plate with holes.
        /// </summary>
        public TensionPlateWithHolesResults PlateFlangeLowerHolesLeft
        {
            get { return _plateFlangeLowerHolesLeft; }
            set { _plateFlangeLowerHolesLeft = value; }
        }

        /// <summary>
        /// Flange splice result lower right tension plate with holes.
        /// </summary>
        public TensionPlateWithHolesResults PlateFlangeLowerHolesRight
        {
            get { return _plateFlangeLowerHolesRight; }
            set { _plateFlangeLowerHolesRight = value; }
        }

        /// <summary>
        /// Result in flange splice plates.
        /// </summary>
        public PlateResultData FlangeSplices
        {
            get { return _flangeSplices; }
            set { _flangeSplices = value; }
        }

        /// <summary>
        /// Is flange splice?
        /// </summary>
        public bool isFlangeSplice
        {
            get { return _isFlangeSplice; }
            set { _isFlangeSplice = value; }
        }

        /// <summary>
        /// Flange upper splice connection type (right).
        /// </summary>
        public SpliceData.ConnectType FlangeUpSpliceConTypeBr
        {
            get { return _flangeUpSpliceConTypeBr; }
            set { _flangeUpSpliceConTypeBr = value; }
        }

        /// <summary>
        /// Flange upper splice connection type (left).
        /// </summary>
        public SpliceData.ConnectType FlangeUpSpliceConTypeBl
        {
            get { return _flangeUpSpliceConTypeBl; }
            set { _flangeUpSpliceConTypeBl = value; }
        }

        /// <summary>
        /// Flange lower splice connection type (right).
        /// </summary>
        public SpliceData.ConnectType FlangeLowSpliceConTypeBr
        {
            get { return _flangeLowSpliceConTypeBr; }
            set { _flangeLowSpliceConTypeBr = value; }
        }

        /// <summary>
        /// Flange lower splice connection type (left).
        /// </summary>
        public SpliceData.ConnectType FlangeLowSpliceConTypeBl
        {
            get { return _flangeLowSpliceConTypeBl; }
            set { _flangeLowSpliceConTypeBl = value; }
        }

        #endregion

        #endregion

        #region Bolts results               

        #region Web bolt results        

        /// <summary>
        /// Data for Web bolts Result.
        /// </summary>
        public BoltResultData BoltWeb
        {
            get { return _boltWeb; }
            set { _boltWeb = value; }
        }

        /// <summary>
        /// Bolt web count.
        /// </summary>
        public int WebBoltsCount
        {
            get { return _webBoltsCount; }
            set { _webBoltsCount = value; }
        }

        /// <summary>
        /// Web splice result.
        /// </summary>
        public ResultDouble WBoltd2u
        {
            get { return _wBoltd2u; }
            set { _wBoltd2u = value; }
        }

        /// <summary>
        /// Web splice result.
        /// </summary>
        public ResultDouble WBoltd2l
        {
            get { return _wBoltd2l; }
            set { _wBoltd2l = value; }
        }

        #endregion

        #region Flange bolt results     

        /// <summary>
        /// Data for flange bolts result.
        /// </summary>
        public BoltResultData BoltFlange
        {
            get { return _boltFlange; }
            set { _boltFlange = value; }
        }

        /// <summary>
        /// Flange bolts count.
        /// </summary>
        public int FlangeBoltCount
        {
            get { return _flangeBoltCount; }
            set { _flangeBoltCount = value; }
        }

        /// <summary>
        /// Flange splice result.
        /// </summary>
        public ResultDouble FBoltd4u
        {
            get { return _fBoltd4u; }
            set { _fBoltd4u = value; }
        }

        /// <summary>
        /// Flange splice result.
        /// </summary>
        public ResultDouble FBoltd2l
        {
            get { return _fBoltd2l; }
            set { _fBoltd2l = value; }
        }

        #endregion

        #endregion

        #region Internal forces

        /// <summary>
        /// Total bolt tension force.
        /// </summary>
        public ResultDouble Asf
        {
            get { return _asf; }
            set { _asf = value; }
        }

        /// <summary>
        /// Web splice result.
        /// </summary>
        public ResultDouble Asw
        {
            get { return _asw; }
            set { _asw = value; }
        }

        /// <summary>
        /// Ym0. Web splice result.
        /// </summary>
        public ResultDouble ym0
        {
            get { return _ym0; }
            set { _ym0 = value; }
        }

        /// <summary>
        /// Ym1. Web splice result.
        /// </summary>
        public ResultDouble ym1
        {
            get { return _ym1; }
            set { _ym1 = value; }
        }

        /// <summary>
        /// Ym2. Web splice result.
        /// </summary>
        public ResultDouble ym2
        {
            get { return _ym2; }
            set { _ym2 = value; }
        }

        /// <summary>
        /// Ym3. Web splice result.
        /// </summary>
        public ResultDouble ym3
        {
            get { return _ym3; }
            set { _ym3 = value; }
        }

        /// <summary>
        /// Ym3 -ser. Web splice result.
        /// </summary>
        public ResultDouble ym3ser
        {
            get { return _ym3ser; }
            set { _ym3ser = value; }
        }

        /// <summary>
        /// Force name.
        /// </summary>
        public string ForceName
        {
            get { return _forceName; }
            set { _forceName = value; }
        }

        /// <summary>
        /// N. Web splice result.
        /// </summary>
        public ResultDouble N
        {
            get { return _n; }
            set { _n = value; }
        }

        /// <summary>
        /// M. Web splice result.
        /// </summary>
        public ResultDouble M
        {
            get { return _m; }
            set { _m = value; }
        }

        /// <summary>
        /// V. Web splice result.
        /// </summary>
        public ResultDouble V
        {
            get { return _v; }
            set { _v = value; }
        }

        /// <summary>
        /// Table G-0.7. Bww from Tension in Web Results.
        /// </summary>
        public ResultDouble Bww
        {
            get { return _bww; }
            set { _bww = value; }
        }

        /// <summary>
        /// Table G-0.7. Bwf from tension in flange results.
        /// </summary>
        public ResultDouble Bwf
        {
            get { return _bwf; }
            set { _bwf = value; }
        }

        #region Web right   

        /// <summary>
        /// Web Right. Total bolt resistance (y, z).
        /// </summary>
        public ResultDouble FvRd_BWR
        {
            get { return _fvRd_BWR; }
            set { _fvRd_BWR = value; }
        }

        /// <summary>
        /// Web Right. Vertical component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb2xRd_BWR
        {
            get { return _fvb2xRd_BWR; }
            set { _fvb2xRd_BWR = value; }
        }

        /// <summary>
        /// Web Right. Horizontal component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb1zRd_BWR
        {
            get { return _fvb1zRd_BWR; }
            set { _fvb1zRd_BWR = value; }
        }

        /// <summary>
        /// Web Right. 
        /// </summary>
        public ResultDouble Fx_BWR
        {
            get { return _fx_BWR; }
            set { _fx_BWR = value; }
        }
        /// <summary>
        /// Web Right. Horizontal Component of Fv (z).
        /// </summary>
        public ResultDouble Fz_BWR
        {
            get { return _fz_BWR; }
            set { _fz_BWR = value; }
        }
        /// <summary>
        /// Web Right. Eccentricity e.
        /// </summary>
        public ResultDouble e_BWR
        {
            get { return _e_BWR; }
            set { _e_BWR = value; }
        }

        /// <summary>
        /// Web Right. Bolt group eccentricity moment - M0.
        /// </summary>
        public ResultDouble M0_BWR
        {
            get { return _m0_BWR; }
            set { _m0_BWR = value; }
        }

        /// <summary>
        /// Web Right. Moment
        /// </summary>
        public ResultDouble FMx_BWR
        {
            get { return _fMx_BWR; }
            set { _fMx_BWR = value; }
        }

        /// <summary>
        /// Web Right. Moment.
        /// </summary>
        public ResultDouble Fvz_BWR
        {
            get { return _fvz_BWR; }
            set { _fvz_BWR = value; }
        }

        /// <summary>
        /// Web Right. Moment.
        /// </summary>
        public ResultDouble Fvx_BWR
        {
            get { return _fvx_BWR; }
            set { _fvx_BWR = value; }
        }

        /// <summary>
        /// Web Right. MxRd.
        /// </summary>
        public ResultDouble FxRd_BWR
        {
            get { return _fxRd_BWR; }
            set { _fxRd_BWR = value; }
        }

        /// <summary>
        ///  Web Right. MzRd.
        /// </summary>
        public ResultDouble FzRd_BWR
        {
            get { return _fzRd_BWR; }
            set { _fzRd_BWR = value; }
        }

        /// <summary>
        /// Web Right. Condition Fx/FxRd &lt;= 1.0.
        /// </summary>
        public ResultDouble ConditionFxFxRd_BWR
        {
            // This is a utilisation ratio, where at most 1.0 passes. For example, Fx = 80 and FxRd
            // = 100 give 0.8. The class itself does not check that limit.
            get { return _conditionFxFxRd_BWR; }
            set { _conditionFxFxRd_BWR = value; }
        }

        /// <summary>
        /// Web Right. Condition Fz/FzRd &lt;= 1.0
        /// </summary>
        public ResultDouble ConditionFzFzRd_BWR
        {
            get { return _conditionFzFzRd_BWR; }
            set { _conditionFzFzRd_BWR = value; }
        }

        /// <summary>
        /// Web Right.  leg weld throat thickness due to bending moment.
        /// </summary>
        public ResultDouble Aw_WWR
        {
            get { return _aw_WWR; }
            set { _aw_WWR = value; }
        }

        /// <summary>
        /// Web Right. 2 leg weld throat thickness due to axial load.
        /// </summary>
        public ResultDouble Awx_WWR
        {
            get { return _awx_WWR; }
            set { _awx_WWR = value; }
        }

        /// <summary>
        /// Web Right. 2 leg weld throat thickness due to bending moment.
        /// </summary>
        public ResultDouble Awz_WWR
        {
            get { return _awz_WWR; }
            set { _awz_WWR = value; }
        }

        /// <summary>
        ///  Web Right. 2 leg weld length due to moment.
        /// </summary>
        public ResultDouble TMz_WWR
        {
            get { return _tMz_WWR; }
            set { _tMz_WWR = value; }
        }

        /// <summary>
        /// Web Right. 1 leg weld length due to moment.
        /// </summary>
        public ResultDouble TMx_WWR
        {
            get { return _tMx_WWR; }
            set { _tMx_WWR = value; }
        }

        /// <summary>
        /// Web Right. 2 leg weld length due to axial force.
        /// </summary>
        public ResultDouble TNx_WWR
        {
            get { return _tNx_WWR; }
            set { _tNx_WWR = value; }
        }

        /// <summary>
        /// Web Right. 2 leg weld length due to bending moment.
        /// </summary>
        public ResultDouble Tvz_WWR
        {
            get { return _tvz_WWR; }
            set { _tvz_WWR = value; }
        }

        /// <summary>
        /// Web Right.  Condition Weld, max 3 mm.
        /// </summary>
        public ResultDouble ConditionWeld1_WWR
        {
            get { return _conditionWeld1_WWR; }
            set { _conditionWeld1_WWR = value; }
        }

        /// <summary>
        /// Web Right. Weld length &lt; 50.O*max (y , z , x ) e, min e.
        /// </summary>
        public ResultDouble ConditionWeld2_WWR
        {
            // This class only stores the value. The limit described in the summary is applied, if
            // at all, by the code that fills it.
            get { return _conditionWeld2_WWR; }
            set { _conditionWeld2_WWR = value; }
        }

        /// <summary>
        /// Web Right. Proportion Web, Trib / Hcenter &lt; 0.15.
        /// </summary>
        public ResultDouble ProportionWeld_WWR
        {
            get { return _proportionWeld_WWR; }
            set { _proportionWeld_WWR = value; }
        }

        #endregion

        #region Web left    

        /// <summary>
        /// Web Left. Total bolt resistance (y ,z).
        /// </summary>
        public ResultDouble FvRd_BWL
        {
            get { return _fvRd_BWL; }
            set { _fvRd_BWL = value; }
        }

        /// <summary>
        /// Web Left. Vertical component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb2xRd_BWL
        {
            get { return _fvb2xRd_BWL; }
            set { _fvb2xRd_BWL = value; }
        }

        /// <summary>
        /// Web Left. Horizontal component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb1zRd_BWL
        {
            get { return _fvb1zRd_BWL; }
            set { _fvb1zRd_BWL = value; }
        }

        /// <summary>
        /// Web Left. Force in x
        /// </summary>
        public ResultDouble Fx_BWL
        {
            get { return _fx_BWL; }
            set { _fx_BWL = value; }
        }
        /// <summary>
        /// Web Left. Force in z.
        /// </summary>
        public ResultDouble Fz_BWL
        {
            get { return _fz_BWL; }
            set { _fz_BWL = value; }
        }
        /// <summary>
        /// Web Left. Eccentricity e.
        /// </summary>
        public ResultDouble e_BWL
        {
            get { return _e_BWL; }
            set { _e_BWL = value; }
        }

        /// <summary>
        /// Web Left. D=0.7; M0 = Fv * e * D.
        /// </summary>
        public ResultDouble M0_BWL
        {
            // Following the summary's formula, M0 = Fv * e * 0.7. For example, Fv = 100 and e = 50
            // give M0 = 100 * 50 * 0.7 = 3500, in whatever units Fv and e carry. Other groups
            // describe M0 without the 0.7 factor, so do not assume one formula holds for every
            // group.
            get { return _m0_BWL; }
            set { _m0_BWL = value; }
        }
        /// <summary>
        /// Web Left. Moment x.
        /// </summary>
        public ResultDouble FMx_BWL
        {
            get { return _fMx_BWL; }
            set { _fMx_BWL = value; }
        }
        /// <summary>
        /// Web Left. Moment x.
        /// </summary>
        public ResultDouble Fvx_BWL
        {
            get { return _fvx_BWL; }
            set { _fvx_BWL = value; }
        }
        /// <summary>
        /// Web Left. Moment z.
        /// </summary>
        public ResultDouble Fvz_BWL
        {
            get { return _fvz_BWL; }
            set { _fvz_BWL = value; }
        }
        /// <summary>
        /// Web Left. Mx.
        /// </summary>
        public ResultDouble FxRd_BWL
        {
            get { return _fxRd_BWL; }
            set { _fxRd_BWL = value; }
        }

        /// <summary>
        /// Web Left. Mz.
        /// </summary>
        public ResultDouble FzRd_BWL
        {
            get { return _fzRd_BWL; }
            set { _fzRd_BWL = value; }
        }

        /// <summary>
        /// Web Left. Condition Fx/FxRd &lt;= 1.0.
        /// </summary>
        public ResultDouble ConditionFxFxRd_BWL
        {
            get { return _conditionFxFxRd_BWL; }
            set { _conditionFxFxRd_BWL = value; }
        }

        /// <summary>
        /// Web left. Condition Fz/FzRd &lt;= 1.0.
        /// </summary>
        public ResultDouble ConditionFzFzRd_BWL
        {
            get { return _conditionFzFzRd_BWL; }
            set { _conditionFzFzRd_BWL = value; }
        }

        /// <summary>
        /// Web left. 2 leg weld throat thickness due to moment.
        /// </summary>
        public ResultDouble Aw_WWL
        {
            get { return _aw_WWL; }
            set { _aw_WWL = value; }
        }
        /// <summary>
        /// Web left. leg weld throat thickness due to axial force.
        /// </summary>
        public ResultDouble Awx_WWL
        {
            get { return _awx_WWL; }
            set { _awx_WWL = value; }
        }
        /// <summary>
        /// Web left. leg weld throat thickness due to bending.
        /// </summary>
        public ResultDouble Awz_WWL
        {
            get { return _awz_WWL; }
            set { _awz_WWL = value; }
        }
        /// <summary>
        /// Web left. 2 leg weld length due to moment.
        /// </summary>
        public ResultDouble TMz_WWL
        {
            get { return _tMz_WWL; }
            set { _tMz_WWL = value; }
        }

        /// <summary>
        /// Web left. 1 leg weld length due to moment.
        /// </summary>
        public ResultDouble TMx_WWL
        {
            get { return _tMx_WWL; }
            set { _tMx_WWL = value; }
        }

        /// <summary>
        /// Web left. 2 leg weld length due to axial force.
        /// </summary>
        public ResultDouble TNx_WWL
        {
            get { return _tNx_WWL; }
            set { _tNx_WWL = value; }
        }

        /// <summary>
        /// Web left. 2 leg weld length due to moment.
        /// </summary>
        public ResultDouble Tvz_WWL
        {
            get { return _tvz_WWL; }
            set { _tvz_WWL = value; }
        }

        /// <summary>
        /// Web left.  Condition Weld, max 3 mm.
        /// </summary>
        public ResultDouble ConditionWeld1_WWL
        {
            get { return _conditionWeld1_WWL; }
            set { _conditionWeld1_WWL = value; }
        }

        /// <summary>
        /// Web left. Weld length &lt; 50.O*max (y , z , x ) e, min e.
        /// </summary>
        public ResultDouble ConditionWeld2_WWL
        {
            get { return _conditionWeld2_WWL; }
            set { _conditionWeld2_WWL = value; }
        }

        /// <summary>
        /// Web left. Proportion Web, Trib / Hcenter &lt; 0.15.
        /// </summary>
        public ResultDouble ProportionWeld_WWL
        {
            get { return _proportionWeld_WWL; }
            set { _proportionWeld_WWL = value; }
        }

        #endregion 
        #region Bolt group (upper right)    

        /// <summary>
        /// Bolt group upper right. Total bolt resistance (y , z).
        /// </summary>
        public ResultDouble FvRd_BUR
        {
            get { return _fvRd_BUR; }
            set { _fvRd_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Vertical component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb1xRd_BUR
        {
            get { return _fvb1xRd_BUR; }
            set { _fvb1xRd_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Horizontal component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb2xRd_BUR
        {
            get { return _fvb2xRd_BUR; }
            set { _fvb2xRd_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Force in x.
        /// </summary>
        public ResultDouble Fx_BUR
        {
            get { return _fx_BUR; }
            set { _fx_BUR = value; }
        }
        /// <summary>
        /// Bolt group upper right. Eccentricity e.
        /// </summary>
        public ResultDouble e_BUR
        {
            get { return _e_BUR; }
            set { _e_BUR = value; }
        }
        /// <summary>
        /// Bolt group upper right. D = 0.7; M0 = Fvb1d * e * D.
        /// </summary>
        public ResultDouble M0_BUR
        {
            get { return _m0_BUR; }
            set { _m0_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Moment x.
        /// </summary>
        public ResultDouble FMx_BUR
        {
            get { return _fMx_BUR; }
            set { _fMx_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. (sensor)
        /// </summary>
        public ResultDouble Fvx_BUR
        {
            get { return _fvx_BUR; }
            set { _fvx_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Mx.
        /// </summary>
        public ResultDouble FxRd_BUR
        {
            get { return _fxRd_BUR; }
            set { _fxRd_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Condition Fx/FxRd &lt;= 1.0.
        /// </summary>
        public ResultDouble ConditionFxFxRd_BUR
        {
            get { return _conditionFxFxRd_BUR; }
            set { _conditionFxFxRd_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right.
        /// </summary>
        public ResultDouble Aw_BUR
        {
            get { return _aw_BUR; }
            set { _aw_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. tear resistance of plate for block tearing.
        /// </summary>
        public ResultDouble Tpar_BUR
        {
            get { return _tpar_BUR; }
            set { _tpar_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Condition Weld, max 3 mm.
        /// </summary>
        public ResultDouble ConditionWeld1_BUR
        {
            get { return _conditionWeld1_BUR; }
            set { _conditionWeld1_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Weld length &lt; 50.O*max (y , z , x ) e, min e.
        /// </summary>
        public ResultDouble ConditionWeld2_BUR
        {
            get { return _conditionWeld2_BUR; }
            set { _conditionWeld2_BUR = value; }
        }

        /// <summary>
        /// Bolt group upper right. Proportion Web, Trib / Hcenter &lt; 0.15.
        /// </summary>
        public ResultDouble ProportionWeld_BUR
        {
            get { return _proportionWeld_BUR; }
            set { _proportionWeld_BUR = value; }
        }

        #endregion
        #region Bolt group (lower right)    

        /// <summary>
        /// Bolt group lower right. Total bolt resistance (y , z).
        /// </summary>
        public ResultDouble FvRd_BLR
        {
            get { return _fvRd_BLR; }
            set { _fvRd_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right. Vertical component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb1xRd_BLR
        {
            get { return _fvb1xRd_BLR; }
            set { _fvb1xRd_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right. Horizontal component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb2xRd_BLR
        {
            get { return _fvb2xRd_BLR; }
            set { _fvb2xRd_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right. Force in x.
        /// </summary>
        public ResultDouble Fx_BLR
        {
            get { return _fx_BLR; }
            set { _fx_BLR = value; }
        }
        /// <summary>
        /// Bolt group lower right. Eccentricity e.
        /// </summary>
        public ResultDouble e_BLR
        {
            get { return _e_BLR; }
            set { _e_BLR = value; }
        }
        /// <summary>
        /// Bolt group lower right. M0 = Fv * e.
        /// </summary>
        public ResultDouble M0_BLR
        {
            // This summary gives M0 = Fv * e with no 0.7 factor, unlike the left-side and
            // upper-right groups. For example, Fv = 100 and e = 50 give 5000.
            get { return _m0_BLR; }
            set { _m0_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right.
        /// </summary>
        public ResultDouble FMx_BLR
        {
            get { return _fMx_BLR; }
            set { _fMx_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right. (sensor)
        /// </summary>
        public ResultDouble Fvx_BLR
        {
            get { return _fvx_BLR; }
            set { _fvx_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right.
        /// </summary>
        public ResultDouble FxRd_BLR
        {
            get { return _fxRd_BLR; }
            set { _fxRd_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right. Condition Fx/FxRd &lt;= 1.0.
        /// </summary>
        public ResultDouble ConditionFxFxRd_BLR
        {
            get { return _conditionFxFxRd_BLR; }
            set { _conditionFxFxRd_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right.
        /// </summary>
        public ResultDouble Aw_BLR
        {
            get { return _aw_BLR; }
            set { _aw_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right. tear resistance of plate for block tearing.
        /// </summary>
        public ResultDouble Tpar_BLR
        {
            get { return _tpar_BLR; }
            set { _tpar_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right. Condition Weld, max 3 mm.
        /// </summary>
        public ResultDouble ConditionWeld1_BLR
        {
            get { return _conditionWeld1_BLR; }
            set { _conditionWeld1_BLR = value; }
        }

        /// <summary>
        /// Bolt group lower right. Proportion Web, Trib / Hcenter &lt; 0.15.
        /// </summary>
        public ResultDouble ProportionWeld_BLR
        {
            get { return _proportionWeld_BLR; }
            set { _proportionWeld_BLR = value; }
        }

        #endregion
        #region Bolt group (upper left)    

        /// <summary>
        /// Bolt group upper left. Total bolt resistance (y , z).
        /// </summary>
        public ResultDouble FvRd_BUL
        {
            get { return _fvRd_BUL; }
            set { _fvRd_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. Vertical component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb1xRd_BUL
        {
            get { return _fvb1xRd_BUL; }
            set { _fvb1xRd_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. Horizontal component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb2xRd_BUL
        {
            get { return _fvb2xRd_BUL; }
            set { _fvb2xRd_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. Force in x.
        /// </summary>
        public ResultDouble Fx_BUL
        {
            get { return _fx_BUL; }
            set { _fx_BUL = value; }
        }
        /// <summary>
        /// Bolt group upper left. Eccentricity e.
        /// </summary>
        public ResultDouble e_BUL
        {
            get { return _e_BUL; }
            set { _e_BUL = value; }
        }
        /// <summary>
        /// Bolt group upper left. M0 = Fv * e.
        /// </summary>
        public ResultDouble M0_BUL
        {
            get { return _m0_BUL; }
            set { _m0_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. Moment x.
        /// </summary>
        public ResultDouble FMx_BUL
        {
            get { return _fMx_BUL; }
            set { _fMx_BUL = value; }
        }
        /// <summary>
        /// Bolt group upper left (sensor).
        /// </summary>
        public ResultDouble Fvx_BUL
        {
            get { return _fvx_BUL; }
            set { _fvx_BUL = value; }
        }
        /// <summary>
        /// Bolt group upper left. Mx.
        /// </summary>
        public ResultDouble FxRd_BUL
        {
            get { return _fxRd_BUL; }
            set { _fxRd_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. Condition Fx/FxRd &lt;= 1.0.
        /// </summary>
        public ResultDouble ConditionFxFxRd_BUL
        {
            get { return _conditionFxFxRd_BUL; }
            set { _conditionFxFxRd_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. Aw required for LEP, ak, TSF or Transition Place.
        /// </summary>
        public ResultDouble Aw_BUL
        {
            get { return _aw_BUL; }
            set { _aw_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. tear resistance of plate for block tearing.
        /// </summary>
        public ResultDouble Tpar_BUL
        {
            get { return _tpar_BUL; }
            set { _tpar_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. Condition Weld, max 3 mm.
        /// </summary>
        public ResultDouble ConditionWeld1_BUL
        {
            get { return _conditionWeld1_BUL; }
            set { _conditionWeld1_BUL = value; }
        }

        /// <summary>
        /// Bolt group upper left. Proportion Web, Trib / Hcenter &lt; 0.15.
        /// </summary>
        public ResultDouble ProportionWeld_BUL
        {
            get { return _proportionWeld_BUL; }
            set { _proportionWeld_BUL = value; }
        }

        #endregion
        #region Bolt group (lower left)    

        /// <summary>
        /// Bolt group lower left. Total bolt resistance (y , z).
        /// </summary>
        public ResultDouble FvRd_BLL
        {
            get { return _fvRd_BLL; }
            set { _fvRd_BLL = value; }
        }

        /// <summary>
        /// Bolt group lower left. Vertical component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb1xRd_BLL
        {
            get { return _fvb1xRd_BLL; }
            set { _fvb1xRd_BLL = value; }
        }

        /// <summary>
        /// Bolt group lower left. Horizontal component of bolt resistance (y).
        /// </summary>
        public ResultDouble Fvb2xRd_BLL
        {
            get { return _fvb2xRd_BLL; }
            set { _fvb2xRd_BLL = value; }
        }

        /// <summary>
        /// Bolt group lower left. Fx.
        /// </summary>
        public ResultDouble Fx_BLL
        {
            get { return _fx_BLL; }
            set { _fx_BLL = value; }
        }
        /// <summary>
        /// Bolt group lower left. Eccentricity e.
        /// </summary>
        public ResultDouble e_BLL
        {
            get { return _e_BLL; }
            set { _e_BLL = value; }
        }
        /// <summary>
        /// Bolt group lower left. D=0.7; M0 = Fv * e * D.
        /// </summary>
        public ResultDouble M0_BLL
        {
            get { return _m0_BLL; }
            set { _m0_BLL = value; }
        }
        /// <summary>
        /// Bolt group lower left. Moment x.
        /// </summary>
        public ResultDouble FMx_BLL
        {
            get { return _fMx_BLL; }
            set { _fMx_BLL = value; }
        }
        /// <summary>
        /// Bolt group lower left. Moment x (sensor).
        /// </summary>
        public ResultDouble Fvx_BLL
        {
            get { return _fvx_BLL; }
            set { _fvx_BLL = value; }
        }

        /// <summary>
        /// Bolt group lower left. Mx.
        /// </summary>
        public ResultDouble FxRd_BLL
        {
            get { return _fxRd_BLL; }
            set { _fxRd_BLL = value; }
        }
        /// <summary>
        /// Bolt group lower left. Condition Fx/FxRd &lt;= 1.0.
        /// </summary>
        public ResultDouble ConditionFxFxRd_BLL
        {
            get { return _conditionFxFxRd_BLL; }
            set { _conditionFxFxRd_BLL = value; }
        }

        /// <summary>
        /// Bolt group lower left.
        /// </summary>
        public ResultDouble Aw_BLL
        {
            get { return _aw_BLL; }
            set { _aw_BLL = value; }
        }

        /// <summary>
        /// Bolt group lower left.
        /// </summary>
        public ResultDouble Tpar_BLL
        {
            get { return _tpar_BLL; }
            set { _tpar_BLL = value; }
        }

        /// <summary>
        /// Bolt group lower left. Condition Weld, max 3 mm.
        /// </summary>
        public ResultDouble ConditionWeld1_BLL
        {
            get { return _conditionWeld1_BLL; }
            set { _conditionWeld1_BLL = value; }
        }

        /// <summary>
        /// Bolt group lower left. Proportion Web, Trib / Hcenter &lt; 0.15.
        /// </summary>
        public ResultDouble ProportionWeld_BLL
        {
            get { return _proportionWeld_BLL; }
            set { _proportionWeld_BLL = value; }
        }

        #endregion

        #region Webs tear out

        #region Right

        /// <summary>
        /// Right Web. Ant result.
        /// </summary>
        public ResultDouble Ant_BTL
        {
            get { return _ant_BTL; }
            set { _ant_BTL = value; }
        }

        /// <summary>
        /// Right Web. Anv result.
        /// </summary>
        public ResultDouble Anv_BTL
        {
            get { return _anv_BTL; }
            set { _anv_BTL = value; }
        }

        /// <summary>
        /// Right Web. VeffRd result.
        /// </summary>
        public ResultDouble VeffRd_BTL
        {
            get { return _veffRd_BTL; }
            set { _veffRd_BTL = value; }
        }

        /// <summary>
        /// Right Web. V2effRd result.
        /// </summary>
        public ResultDouble V2effRd_BTL
        {
            get { return _v2effRd_BTL; }
            set { _v2effRd_BTL = value; }
        }

        /// <summary>
        /// Right Web. Condition Ttear result.
        /// </summary>
        public ResultDouble ConditionTtear_BTL
        {
            get { return _conditionTtear_BTL; }
            set { _conditionTtear_BTL = value; }
        }

        #endregion

        #region Left    

        /// <summary>
        /// Left Web. Ant result.
        /// </summary>
        public ResultDouble Ant_BTR
        {
            get { return _ant_BTR; }
            set { _ant_BTR = value; }
        }

        /// <summary>
        /// Left Web. Anv result.
        /// </summary>
        public ResultDouble Anv_BTR
        {
            get { return _anv_BTR; }
            set { _anv_BTR = value; }
        }

        /// <summary>
        /// Left Web. VeffRd result.
        /// </summary>
        public ResultDouble VeffRd_BTR
        {
            get { return _veffRd_BTR; }
            set { _veffRd_BTR = value; }
        }

        /// <summary>
        /// Left Web. V2effRd result.
        /// </summary>
        public ResultDouble V2effRd_BTR
        {
            get { return _v2effRd_BTR; }
            set { _v2effRd_BTR = value; }
        }

        /// <summary>
        /// Left Web. Condition Ttear result.
        /// </summary>
        public ResultDouble ConditionTtear_BTR
        {
            get { return _conditionTtear_BTR; }
            set { _conditionTtear_BTR = value; }
        }

        #endregion

        #region Right pl    

        /// <summary>
        /// Right Plate. Ant result.
        /// </summary>
        public ResultDouble Ant_RBT
        {
            get { return _ant_RBT; }
            set { _ant_RBT = value; }
        }

        /// <summary>
        /// Right Plate. Anv result.
        /// </summary>
        public ResultDouble Anv_RBT
        {
            get { return _anv_RBT; }
            set { _anv_RBT = value; }
        }

        /// <summary>
        /// Right Plate. VeffRd resut.
        /// </summary>
        public ResultDouble VeffRd_RBT
        {
            get { return _veffRd_RBT; }
            set { _veffRd_RBT = value; }
        }

        /// <summary>
        /// Right Plate. V2effRd result.
        /// </summary>
        public ResultDouble V2effRd_RBT
        {
            get { return _v2effRd_RBT; }
            set { _v2effRd_RBT = value; }
        }

        /// <summary>
        /// Right Plate. Condition Ttear result.
        /// </summary>
        public ResultDouble ConditionTtear_RBT
        {
            get { return _conditionTtear_RBT; }
            set { _conditionTtear_RBT = value; }
        }

        #endregion        

        #region Left pl        

        /// <summary>
        /// Left Plate. Ant result.
        /// </summary>
        public ResultDouble Ant_LBT
        {
            get { return _ant_LBT; }
            set { _ant_LBT = value; }
        }

        /// <summary>
        /// Left Plate. Anv result.
        /// </summary>
        public ResultDouble Anv_LBT
        {
            get { return _anv_LBT; }
            set { _anv_LBT = value; }
        }

        /// <summary>
        /// Left Plate. VeffRd result.
        /// </summary>
        public ResultDouble VeffRd_LBT
        {
            get { return _veffRd_LBT; }
            set { _veffRd_LBT = value; }
        }

        /// <summary>
        /// Left Plate. V2effRd result.
        /// </summary>
        public ResultDouble V2effRd_LBT
        {
            get { return _v2effRd_LBT; }
            set { _v2effRd_LBT = value; }
        }

        /// <summary>
        /// Left Plate. Condition Ttear result.
        /// </summary>
        public ResultDouble ConditionTtear_LBT
        {
            get { return _conditionTtear_LBT; }
            set { _conditionTtear_LBT = value; }
        }

        #endregion

        #region Block Tear Out Bolt Resistance (Web)

        #region Right   
        /// <summary>
        /// Right Web. Fvb1xRd_BWR result.
        /// </summary>
        public ResultDouble Fvb1xRd_BWR
        {
            get { return _fvb1xRd_BWR; }
            set { _fvb1xRd_BWR = value; }
        }
        /// <summary>
        /// Right Web. Fvb2zRd_BWR result.
        /// </summary>
        public ResultDouble Fvb2zRd_BWR
        {
            get { return _fvb2zRd_BWR; }
            set { _fvb2zRd_BWR = value; }
        }
        /// <summary>
        /// Right Web. FMz_BWR result.
        /// </summary>
        public ResultDouble FMz_BWR
        {
            get { return _fMz_BWR; }
            set { _fMz_BWR = value; }
        }

        /// <summary>
        /// Right Web. Ix_WWR result.
        /// </summary>
        public ResultDouble Ix_WWR
        {
            get { return _ix_WWR; }
            set { _ix_WWR = value; }
        }
        /// <summary>
        /// Right Web. Iy_WWR result.
        /// </summary>
        public ResultDouble Iy_WWR
        {
            get { return _iy_WWR; }
            set { _iy_WWR = value; }
        }
        /// <summary>
        /// Right Web. Io_WWR result.
        /// </summary>
        public ResultDouble Io_WWR
        {
            get { return _io_WWR; }
            set { _io_WWR = value; }
        }

        #endregion        

        #region Left    

        /// <summary>
        /// Left Web. Fvb1xRd_BWL result.
        /// </summary>
        public ResultDouble Fvb1xRd_BWL
        {
            get { return _fvb1xRd_BWL; }
            set { _fvb1xRd_BWL = value; }
        }

        /// <summary>
        /// Left Web. Fvb2zRd_BWL result.
        /// </summary>
        public ResultDouble Fvb2zRd_BWL
        {
            get { return _fvb2zRd_BWL; }
            set { _fvb2zRd_BWL = value; }
        }

        /// <summary>
        /// Left Web. FMz_BWL result.
        /// </summary>
        public ResultDouble FMz_BWL
        {
            get { return _fMz_BWL; }
            set { _fMz_BWL = value; }
        }

        /// <summary>
        /// Left Web. Ix_WWL result.
        /// </summary>
        public ResultDouble Ix_WWL
        {
            get { return _ix_WWL; }
            set { _ix_WWL = value; }
        }

        /// <summary>
        /// Left Web. Iy_WWL result .
        /// </summary>
        public ResultDouble Iy_WWL
        {
            get { return _iy_WWL; }
            set { _iy_WWL = value; }
        }

        /// <summary>
        /// Left Web. Io_WWL result.
        /// </summary>
        public ResultDouble Io_WWL
        {
            get { return _io_WWL; }
            set { _io_WWL = value; }
        }
        #endregion
        #endregion	

        #endregion

        #endregion

        /// <summary>
        /// Warnings.
        /// </summary>
        public System.Collections.ArrayList colWarning
        {
            get { return _colWarning; }
            set { _colWarning = value; }
        }
    }
}
