/*
 * Holds the calculated values of a column base check as one mutable object that other code reads
 * and writes through public properties and the IBasePlateResultData interface. The constructor
 * gives each property except StiffMat a starting value. Numeric results get a fresh ResultDouble,
 * the beam, wedge, plate and bolt parts get nested result objects, flags get false, counts and
 * cases get zero, and the force name and warning list get an empty string and an empty ArrayList.
 * As its last step the constructor passes the finished object to FillCol, which forwards it to
 * ReflectiveProtectionAgainstNull. No property computes anything; values change only when callers
 * assign them.
 */
using System.Collections;
using EC3.Reports;

namespace EC3.Data
{
    /// <summary>
    /// Derives from BraveRex.Data.BaseData and implements IBasePlateResultData. Each member below
    /// is a plain auto-property with a public getter and setter, so the class adds no checks or
    /// logic of its own to any value.
    /// </summary>
    public class ColBaseResultData : BraveRex.Data.BaseData, IBasePlateResultData
    {
        /// <summary>
        /// Builds the object so that reading a nested result or ResultDouble property straight
        /// after construction gives an object instead of null. Each assignment creates its own
        /// instance, so no two properties share one ResultDouble at the start. Writing into one
        /// therefore leaves the others as constructed.
        /// </summary>
        public ColBaseResultData()
        {
            // Beam and Wedge each get their own ProfileResultData even while isWedge is false.
            // Code that reads Wedge does not need to test the flag first to avoid a null.
            this.Beam = new ProfileResultData();
            // This and the other bool assignments repeat the default value false of a bool. They
            // write out the starting state beside the objects the flags sit with.
            this.isWedge = false;
            this.Wedge = new ProfileResultData();
            this.Plate = new PlateResultData();
            // Bolt holds an AncBoltResultData object, while AnchBoltNum further down is a plain
            // int starting at zero. Nothing in this class keeps the two in step.
            this.Bolt = new AncBoltResultData();
            this.Ep1 = new ResultDouble();
            this.Ep2 = new ResultDouble();
            this.SectionClass = new ResultDouble();
            this.isFtwcRd = false;
            this.isStiffWeb = false;
            this.isStiffFla = false;
            this.isStiffT = false;
            // The stiffener sizes are created here whatever isStiffWeb, isStiffFla and isStiffT
            // say, so they exist as objects even while those flags stay false.
            this.StiffH = new ResultDouble();
            this.StiffH1 = new ResultDouble();
            this.StiffES = new ResultDouble();
            this.StiffL1 = new ResultDouble();
            this.StiffWebThick = new ResultDouble();
            this.StiffFlaThick = new ResultDouble();
            this.StiffTThick = new ResultDouble();
            this.AnchBoltNum = 0;
            this.ReductCoeffBeta = new ResultDouble();
            this.Aw = new ResultDouble();
            this.Af = new ResultDouble();
            this.Asv = new ResultDouble();
            this.Ash = new ResultDouble();
            this.Awd = new ResultDouble();
            this.FundHf = new ResultDouble();
            this.FundWf = new ResultDouble();
            this.FundLf = new ResultDouble();
            this.FundTg = new ResultDouble();
            this.FundResFoot = new ResultDouble();
            this.FundResGrout = new ResultDouble();
            this.FundYc = new ResultDouble();
            this.FundCoeffGrout = new ResultDouble();
            // ym0 through ym3ser are five separate ResultDouble objects, named as they stand.
            this.ym0 = new ResultDouble();
            this.ym1 = new ResultDouble();
            this.ym2 = new ResultDouble();
            this.ym3 = new ResultDouble();
            this.ym3ser = new ResultDouble();
            // ForceName starts as an empty string rather than null, so string calls on it work
            // straight after construction; StiffMat gets no such assignment.
            this.ForceName = "";
            // N, M and V, and the MY and VY pair after them, are objects of their own, apart from
            // the capacity values further down.
            this.N = new ResultDouble();
            this.M = new ResultDouble();
            this.V = new ResultDouble();
            this.MY = new ResultDouble();
            this.VY = new ResultDouble();
            this.IsForcesApply = false;
            this.Bw = new ResultDouble();
            this.FtRd = new ResultDouble();
            this.FTRd = new ResultDouble();
            this.FvjRd = new ResultDouble();
            this.FtRdp = new ResultDouble();
            this.FT1Rd = new ResultDouble();
            this.FT2Rd = new ResultDouble();
            this.FT3Rd = new ResultDouble();
            this.SummFT1Rd = new ResultDouble();
            this.SummFT2Rd = new ResultDouble();
            this.SummFT3Rd = new ResultDouble();
            this.Mpl1Rd = new ResultDouble();
            this.Mpl2Rd = new ResultDouble();
            this.Mpl3Rd = new ResultDouble();
            this.Ftpln1 = new ResultDouble();
            this.Ftpln2 = new ResultDouble();
            this.Ftpln3 = new ResultDouble();
            this.leff1 = new ResultDouble();
            this.leff2 = new ResultDouble();
            this.leff3 = new ResultDouble();
            this.m1 = new ResultDouble();
            this.m2 = new ResultDouble();
            this.m3 = new ResultDouble();
            this.sumFtpln = new ResultDouble();
            this.NjRd = new ResultDouble();
            // TensionCapR is the only TensionCapacityRow in the class. It is created here like its
            // ResultDouble neighbours, so it is never null at the start.
            this.TensionCapR = new TensionCapacityRow();
            this.TensionConditionProportion = new ResultDouble();
            // From here the tension block repeats with a trailing y on each name: FT1Rd pairs with
            // FT1Rdy, leff1 with leff1y, NjRd with NjRdy. Each copy is a distinct ResultDouble, so
            // filling one side of a pair leaves its partner as constructed.
            this.FT1Rdy = new ResultDouble();
            this.FT2Rdy = new ResultDouble();
            this.FT3Rdy = new ResultDouble();
            this.SummFT1Rdy = new ResultDouble();
            this.SummFT2Rdy = new ResultDouble();
            this.SummFT3Rdy = new ResultDouble();
            this.Mpl1Rdy = new ResultDouble();
            this.Mpl2Rdy = new ResultDouble();
            this.Mpl3Rdy = new ResultDouble();
            this.Ftpln1y = new ResultDouble();
            this.Ftpln2y = new ResultDouble();
            this.Ftpln3y = new ResultDouble();
            this.leff1y = new ResultDouble();
            this.leff2y = new ResultDouble();
            this.leff3y = new ResultDouble();
            this.m1y = new ResultDouble();
            this.m2y = new ResultDouble();
            this.m3y = new ResultDouble();
            this.sumFtplny = new ResultDouble();
            this.NjRdy = new ResultDouble();
            this.TensionConditionProportiony = new ResultDouble();
            this.fcd = new ResultDouble();
            this.c = new ResultDouble();
            this.bj = new ResultDouble();
            this.fy = new ResultDouble();
            this.fj = new ResultDouble();
            this.Frdu = new ResultDouble();
            this.fjd = new ResultDouble();
            this.Acn = new ResultDouble();
            this.NcRd = new ResultDouble();
            this.CompressionConditionProportion = new ResultDouble();
            // The compression values repeat the same way, from fcd paired with fcdy through to
            // CompressionConditionProportion paired with CompressionConditionProportiony.
            this.fcdy = new ResultDouble();
            this.cy = new ResultDouble();
            this.bjy = new ResultDouble();
            this.fyy = new ResultDouble();
            this.fjy = new ResultDouble();
            this.Frduy = new ResultDouble();
            this.fjdy = new ResultDouble();
            this.Acny = new ResultDouble();
            this.NcRdy = new ResultDouble();
            this.CompressionConditionProportiony = new ResultDouble();
            this.FTlRd = new ResultDouble();
            this.FTrRd = new ResultDouble();
            this.FClRd = new ResultDouble();
            this.FCrRd = new ResultDouble();
            this.Ftpl1 = new ResultDouble();
            this.Ftpl3 = new ResultDouble();
            this.FCfcRd = new ResultDouble();
            this.McRd = new ResultDouble();
            this.MRd = new ResultDouble();
            this.MRd1 = new ResultDouble();
            this.MRd2 = new ResultDouble();
            this.Z = new ResultDouble();
            this.e = new ResultDouble();
            this.beff = new ResultDouble();
            this.omega = new ResultDouble();
            this.FtwcRd = new ResultDouble();
            this.TensionConditionColumnWebProportion = new ResultDouble();
            // bendingCase is a byte, so zero is both its default and the lowest value it can hold.
            // Its partner bendingCasey below starts the same way.
            this.bendingCase = 0;
            this.BendingConditionProportion = new ResultDouble();
            this.FTlRdy = new ResultDouble();
            this.FTrRdy = new ResultDouble();
            this.FClRdy = new ResultDouble();
            this.FCrRdy = new ResultDouble();
            this.Ftpl1y = new ResultDouble();
            this.Ftpl3y = new ResultDouble();
            this.FCfcRdy = new ResultDouble();
            this.McRdy = new ResultDouble();
            this.MRdy = new ResultDouble();
            this.MRd1y = new ResultDouble();
            this.MRd2y = new ResultDouble();
            this.Zy = new ResultDouble();
            this.ey = new ResultDouble();
            this.beffy = new ResultDouble();
            this.omegay = new ResultDouble();
            this.FtwcRdy = new ResultDouble();
            this.TensionConditionColumnWebProportiony = new ResultDouble();
            this.bendingCasey = 0;
            this.BendingConditionProportiony = new ResultDouble();
            // BiaxialBendingConditionProportion has no y partner. It comes after both the plain
            // and the y bending blocks.
            this.BiaxialBendingConditionProportion = new ResultDouble();
            this.FvjRd1 = new ResultDouble();
            this.FvjRd2 = new ResultDouble();
            this.FvjRd3 = new ResultDouble();
            this.FvRd = new ResultDouble();
            this.FbRd = new ResultDouble();
            this.FfRd = new ResultDouble();
            this.FvRd1wgy = new ResultDouble();
            this.FvRd2wgy = new ResultDouble();
            this.FvRdwgy = new ResultDouble();
            this.VjRd = new ResultDouble();
            this.ShearConditionProportion = new ResultDouble();
            this.FvjRd1y = new ResultDouble();
            this.FvjRd2y = new ResultDouble();
            this.FvjRd3y = new ResultDouble();
            this.FvRdy = new ResultDouble();
            this.FbRdy = new ResultDouble();
            this.FfRdy = new ResultDouble();
            this.FvRd1wgyy = new ResultDouble();
            this.FvRd2wgyy = new ResultDouble();
            this.FvRdwgyy = new ResultDouble();
            this.VjRdy = new ResultDouble();
            this.ShearConditionProportiony = new ResultDouble();
            // BiaxialShearConditionProportion likewise has no y partner and follows both shear
            // blocks.
            this.BiaxialShearConditionProportion = new ResultDouble();
            // The weld values pair a y suffix with a z suffix, such as WAwy with WAwz, rather than
            // a plain name with a y name as the blocks above do.
            this.WAwy = new ResultDouble();
            this.WAwz = new ResultDouble();
            this.WIwy = new ResultDouble();
            this.WIwz = new ResultDouble();
            this.WTperpy = new ResultDouble();
            this.WTperpz = new ResultDouble();
            this.WTpary = new ResultDouble();
            this.WTparz = new ResultDouble();
            this.WVarSqrty = new ResultDouble();
            this.WVarSqrtz = new ResultDouble();
            this.WeldsConditionProportion1y = new ResultDouble();
            this.WeldsConditionProportion2y = new ResultDouble();
            this.WeldsConditionProportion1z = new ResultDouble();
            this.WeldsConditionProportion2z = new ResultDouble();
            this.WAvery = new ResultDouble();
            this.WAverz = new ResultDouble();
            this.WNfy = new ResultDouble();
            this.WNfz = new ResultDouble();
            // The ColStif weld values follow the same y and z pairing as the weld values before
            // them, each with its own instance.
            this.WTperpColStify = new ResultDouble();
            this.WTperpColStifz = new ResultDouble();
            this.WTparColStify = new ResultDouble();
            this.WTparColStifz = new ResultDouble();
            this.WeldsConditionProportionColStif1y = new ResultDouble();
            this.WeldsConditionProportionColStif2y = new ResultDouble();
            this.WeldsConditionProportionColStif1z = new ResultDouble();
            this.WeldsConditionProportionColStif2z = new ResultDouble();
            this.WVarSqrtColStify = new ResultDouble();
            this.WVarSqrtColStifz = new ResultDouble();
            this.WAw = new ResultDouble();
            this.WFuBwYm2 = new ResultDouble();
            this.WFuYm2 = new ResultDouble();
            this.NNtRdProportion = new ResultDouble();
            this.NNcRdProportion = new ResultDouble();
            this.MMcRdProportion = new ResultDouble();
            this.VVcRdProportion = new ResultDouble();
            // colWarning is the non-generic ArrayList from System.Collections, so any object can
            // be added to it and readers get items back as object, to be cast. It starts empty,
            // not null.
            this.colWarning = new ArrayList();
            this.NtRd = new ResultDouble();
            this.NcRdAdd = new ResultDouble();
            this.VcRd = new ResultDouble();

            // FillCol runs only after every assignment above, so the helper it calls sees the
            // fully constructed object. Moving the call earlier would hand that helper a partly
            // built object. StiffMat, which is never assigned above, is still null when this call
            // runs.
            FillCol(this);
            return;
        }
        /// <summary>
        /// Every property has a public setter, so after construction any caller can swap in a
        /// different instance or null. The constructor's values are only starting points, and the
        /// class does not restore them.
        /// </summary>
        public ProfileResultData Beam { get; set; }
        public bool isWedge { get; set; }
        public ProfileResultData Wedge { get; set; }
        public PlateResultData Plate { get; set; }
        public AncBoltResultData Bolt { get; set; }
        public ResultDouble Ep1 { get; set; }
        public ResultDouble Ep2 { get; set; }
        public ResultDouble SectionClass { get; set; }
        public bool isFtwcRd { get; set; }
        public bool isStiffWeb { get; set; }
        public bool isStiffFla { get; set; }
        public bool isStiffT { get; set; }
        public ResultDouble StiffH { get; set; }
        public ResultDouble StiffH1 { get; set; }
        public ResultDouble StiffES { get; set; }
        public ResultDouble StiffL1 { get; set; }
        /// <summary>
        /// StiffMat is the one property the constructor does not assign, so it starts as null
        /// rather than as an empty string like ForceName.
        /// </summary>
        public string StiffMat { get; set; }
        public ResultDouble StiffWebThick { get; set; }
        public ResultDouble StiffFlaThick { get; set; }
        public ResultDouble StiffTThick { get; set; }
        /// <summary>
        /// AnchBoltNum is a plain int, unlike the ResultDouble values around it, and starts at
        /// zero.
        /// </summary>
        public int AnchBoltNum { get; set; }
        public ResultDouble ReductCoeffBeta { get; set; }
        public ResultDouble Aw { get; set; }
        public ResultDouble Af { get; set; }
        public ResultDouble Asv { get; set; }
        public ResultDouble Ash { get; set; }
        public ResultDouble Awd { get; set; }
        public ResultDouble FundHf { get; set; }
        public ResultDouble FundWf { get; set; }
        public ResultDouble FundLf { get; set; }
        public ResultDouble FundTg { get; set; }
        public ResultDouble FundResFoot { get; set; }
        public ResultDouble FundResGrout { get; set; }
        public ResultDouble FundYc { get; set; }
        public ResultDouble FundCoeffGrout { get; set; }
        public ResultDouble ym0 { get; set; }
        public ResultDouble ym1 { get; set; }
        public ResultDouble ym2 { get; set; }
        public ResultDouble ym3 { get; set; }
        public ResultDouble ym3ser { get; set; }
        /// <summary>
        /// ForceName is a plain string and does not go through ResultDouble like the force values
        /// after it.
        /// </summary>
        public string ForceName { get; set; }
        public ResultDouble N { get; set; }
        public ResultDouble M { get; set; }
        public ResultDouble V { get; set; }
        public ResultDouble MY { get; set; } 
        public ResultDouble VY { get; set; }
        /// <summary>
        /// IsForcesApply starts false, and nothing in this class changes it.
        /// </summary>
        public bool IsForcesApply { get; set; }
        public ResultDouble Bw { get; set; }
        public ResultDouble FtRd { get; set; }
        public ResultDouble FTRd { get; set; }
        public ResultDouble FvjRd { get; set; }
        public ResultDouble FtRdp { get; set; }
        public ResultDouble FT1Rd { get; set; }
        public ResultDouble FT2Rd { get; set; }
        public ResultDouble FT3Rd { get; set; }
        /// <summary>
        /// The SummFT values are separate objects from the FT values before them. Nothing here
        /// derives one from the other; any sum is assigned by other code.
        /// </summary>
        public ResultDouble SummFT1Rd { get; set; }
        public ResultDouble SummFT2Rd { get; set; }
        public ResultDouble SummFT3Rd { get; set; }
        public ResultDouble Mpl1Rd { get; set; }
        public ResultDouble Mpl2Rd { get; set; }
        public ResultDouble Mpl3Rd { get; set; }
        public ResultDouble Ftpln1 { get; set; }
        public ResultDouble Ftpln2 { get; set; }
        public ResultDouble Ftpln3 { get; set; }
        public ResultDouble leff1 { get; set; }
        public ResultDouble leff2 { get; set; }
        public ResultDouble leff3 { get; set; }
        public ResultDouble m1 { get; set; }
        public ResultDouble m2 { get; set; }
        public ResultDouble m3 { get; set; }
        public ResultDouble sumFtpln { get; set; }
        public ResultDouble NjRd { get; set; }
        /// <summary>
        /// TensionCapR is typed TensionCapacityRow, unlike the ResultDouble values on either side
        /// of it.
        /// </summary>
        public TensionCapacityRow TensionCapR { get; set; }
        public ResultDouble TensionConditionProportion { get; set; }
        /// <summary>
        /// First of the y-suffixed tension values. Each mirrors a plain property above and starts
        /// as its own ResultDouble.
        /// </summary>
        public ResultDouble FT1Rdy { get; set; }
        public ResultDouble FT2Rdy { get; set; }
        public ResultDouble FT3Rdy { get; set; }
        public ResultDouble SummFT1Rdy { get; set; }
        public ResultDouble SummFT2Rdy { get; set; }
        public ResultDouble SummFT3Rdy { get; set; }
        public ResultDouble Mpl1Rdy { get; set; }
        public ResultDouble Mpl2Rdy { get; set; }
        public ResultDouble Mpl3Rdy { get; set; }
        public ResultDouble Ftpln1y { get; set; }
        public ResultDouble Ftpln2y { get; set; }
        public ResultDouble Ftpln3y { get; set; }
        public ResultDouble leff1y { get; set; }
        public ResultDouble leff2y { get; set; }
        public ResultDouble leff3y { get; set; }
        public ResultDouble m1y { get; set; }
        public ResultDouble m2y { get; set; }
        public ResultDouble m3y { get; set; }
        public ResultDouble sumFtplny { get; set; }
        public ResultDouble NjRdy { get; set; }
        public ResultDouble TensionConditionProportiony { get; set; } 
        public ResultDouble fcd { get; set; }
        public ResultDouble c { get; set; }
        public ResultDouble bj { get; set; }
        public ResultDouble fy { get; set; }
        public ResultDouble fj { get; set; }
        public ResultDouble Frdu { get; set; }
        public ResultDouble fjd { get; set; }
        public ResultDouble Acn { get; set; }
        public ResultDouble NcRd { get; set; }
        public ResultDouble CompressionConditionProportion { get; set; }
        public ResultDouble fcdy { get; set; }
        public ResultDouble cy { get; set; }
        public ResultDouble bjy { get; set; }
        public ResultDouble fyy { get; set; }
        public ResultDouble fjy  { get; set; }
        public ResultDouble Frduy { get; set; }
        public ResultDouble fjdy { get; set; }
        public ResultDouble Acny { get; set; }
        public ResultDouble NcRdy { get; set; }
        public ResultDouble CompressionConditionProportiony { get; set; }
        public ResultDouble FTlRd { get; set; }
        public ResultDouble FTrRd { get; set; }
        public ResultDouble FClRd { get; set; }
        public ResultDouble FCrRd { get; set; }
        public ResultDouble Ftpl1 { get; set; }
        public ResultDouble Ftpl3 { get; set; }
        public ResultDouble FCfcRd { get; set; }
        public ResultDouble McRd { get; set; }
        public ResultDouble MRd { get; set; }
        public ResultDouble MRd1 { get; set; }
        public ResultDouble MRd2 { get; set; }
        public ResultDouble Z { get; set; }
        public ResultDouble e { get; set; }
        public ResultDouble beff { get; set; }
        public ResultDouble omega { get; set; }
        public ResultDouble FtwcRd { get; set; }
        public ResultDouble TensionConditionColumnWebProportion { get; set; }
        /// <summary>
        /// bendingCase is a byte rather than a ResultDouble, so it can only hold whole numbers from
        /// 0 to 255.
        /// </summary>
        public byte bendingCase { get; set; }
        public ResultDouble BendingConditionProportion { get; set; }
        public ResultDouble FTlRdy { get; set; }
        public ResultDouble FTrRdy { get; set; }
        public ResultDouble FClRdy { get; set; }
        public ResultDouble FCrRdy { get; set; }
        public ResultDouble Ftpl1y { get; set; }
        public ResultDouble Ftpl3y { get; set; }
        public ResultDouble FCfcRdy { get; set; }
        public ResultDouble McRdy { get; set; }
        public ResultDouble MRdy { get; set; }
        public ResultDouble MRd1y { get; set; }
        public ResultDouble MRd2y { get; set; }
        public ResultDouble Zy { get; set; }
        public ResultDouble ey { get; set; }
        public ResultDouble beffy { get; set; }
        public ResultDouble omegay { get; set; }
        public ResultDouble FtwcRdy { get; set; }
        public ResultDouble TensionConditionColumnWebProportiony { get; set; }
        /// <summary>
        /// bendingCasey is the y partner of bendingCase and has the same byte range.
        /// </summary>
        public byte bendingCasey { get; set; }
        public ResultDouble BendingConditionProportiony { get; set; }
        /// <summary>
        /// BiaxialBendingConditionProportion stands alone after both bending blocks, with no y
        /// twin.
        /// </summary>
        public ResultDouble BiaxialBendingConditionProportion { get; set; }
        public ResultDouble FvjRd1 { get; set; }
        public ResultDouble FvjRd2 { get; set; }
        public ResultDouble FvjRd3 { get; set; }
        public ResultDouble FvRd { get; set; }
        public ResultDouble FbRd { get; set; }
        public ResultDouble FfRd { get; set; }
        public ResultDouble FvRd1wgy { get; set; }
        public ResultDouble FvRd2wgy { get; set; }
        public ResultDouble FvRdwgy { get; set; }
        public ResultDouble VjRd { get; set; }
        public ResultDouble ShearConditionProportion { get; set; }
        public ResultDouble FvjRd1y { get; set; }
        public ResultDouble FvjRd2y { get; set; }
        public ResultDouble FvjRd3y { get; set; }
        public ResultDouble FvRdy { get; set; }
        public ResultDouble FbRdy { get; set; }
        public ResultDouble FfRdy { get; set; }
        public ResultDouble FvRd1wgyy { get; set; }
        public ResultDouble FvRd2wgyy { get; set; }
        public ResultDouble FvRdwgyy { get; set; }
        public ResultDouble VjRdy { get; set; }
        public ResultDouble ShearConditionProportiony { get; set; }
        public ResultDouble BiaxialShearConditionProportion { get; set; }
        /// <summary>
        /// The weld section starts here, with y and z pairs in place of plain and y pairs.
        /// </summary>
        public ResultDouble WAwy { get; set; }
        public ResultDouble WAwz { get; set; }
        public ResultDouble WIwy { get; set; }
        public ResultDouble WIwz { get; set; }
        public ResultDouble WTperpy { get; set; }
        public ResultDouble WTperpz { get; set; }
        public ResultDouble WTpary { get; set; }
        public ResultDouble WTparz { get; set; }
        public ResultDouble WVarSqrty { get; set; }
        public ResultDouble WVarSqrtz { get; set; }
        public ResultDouble WeldsConditionProportion1y { get; set; }
        public ResultDouble WeldsConditionProportion2y { get; set; }
        public ResultDouble WeldsConditionProportion1z { get; set; }
        public ResultDouble WeldsConditionProportion2z { get; set; }
        public ResultDouble WAvery { get; set; }
        public ResultDouble WAverz { get; set; }
        public ResultDouble WNfy { get; set; }
        public ResultDouble WNfz { get; set; }
        public ResultDouble WTperpColStify { get; set; }
        public ResultDouble WTperpColStifz { get; set; }
        public ResultDouble WTparColStify { get; set; }
        public ResultDouble WTparColStifz { get; set; }
        public ResultDouble WeldsConditionProportionColStif1y { get; set; }
        public ResultDouble WeldsConditionProportionColStif2y { get; set; }
        public ResultDouble WeldsConditionProportionColStif1z { get; set; }
        public ResultDouble WeldsConditionProportionColStif2z { get; set; }
        public ResultDouble WVarSqrtColStify { get; set; }
        public ResultDouble WVarSqrtColStifz { get; set; }
        public ResultDouble WAw { get; set; }
        public ResultDouble WFuBwYm2 { get; set; }
        public ResultDouble WFuYm2 { get; set; }
        public ResultDouble NNtRdProportion { get; set; }
        public ResultDouble NNcRdProportion { get; set; }
        public ResultDouble MMcRdProportion { get; set; }
        public ResultDouble VVcRdProportion { get; set; }
        /// <summary>
        /// colWarning is the only property that needs the System.Collections using directive.
        /// Element types are not checked when items are added.
        /// </summary>
        public ArrayList colWarning { get; set; }
        public ResultDouble NtRd { get; set; }
        public ResultDouble NcRdAdd { get; set; }
        public ResultDouble VcRd { get; set; }
        /// <summary>
        /// FillCol takes object rather than ColBaseResultData, so the compiler accepts any
        /// argument. It adds nothing of its own and only forwards the object. Being internal and
        /// static, it can be called from elsewhere in the same assembly on an existing instance as
        /// well as from the constructor.
        /// </summary>
        internal static void FillCol(object result)
        {

          // This one call is the whole effect of FillCol. What it changes on the object is decided
          // inside ReflectiveProtectionAgainstNull, not here.
          ReflectiveProtectionAgainstNull.ExchangeNullPropertiesToDefaultResultDouble(result);

        }
    }
}
