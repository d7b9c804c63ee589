/*
 * Lists the result figures that a base plate calculation fills in, so that one set of calculation
 * code can write to either implementing result type through this interface. The members fall into
 * three blocks: T-stubs in tension, concrete in bearing, and welds. Implementers must use these
 * exact names, case included, because the interface binds by name.
 */
namespace EC3.Data
{
    /// <summary>
    /// The results that a column base and a rectangular tube base keep alike (ColBaseResultData,
    /// RTubeBaseResultData) and that their calculations work out in one place
    /// (CalcUtils.BasePlate.cs): the base plate's T-stubs in tension, the concrete in compression
    /// under the plate and the column's welds to the plate.
    /// </summary>
    public interface IBasePlateResultData
    {
        /// <summary>
        /// The suffixes 1, 2 and 3 index three parallel sets of T-stub figures. An implementer
        /// keeps leff, m, Mpl, Ftpl, FT and SummFT with the same suffix together. sumFtpln stands
        /// apart from the three sets.
        /// </summary>
        ResultDouble leff1 { get; set; }
        ResultDouble leff2 { get; set; }
        ResultDouble leff3 { get; set; }
        ResultDouble m1 { get; set; }
        ResultDouble m2 { get; set; }
        ResultDouble m3 { get; set; }
        ResultDouble Mpl1Rd { get; set; }
        ResultDouble Mpl2Rd { get; set; }
        ResultDouble Mpl3Rd { get; set; }
        ResultDouble Ftpln1 { get; set; }
        ResultDouble Ftpln2 { get; set; }
        ResultDouble Ftpln3 { get; set; }
        ResultDouble FT1Rd { get; set; }
        ResultDouble FT2Rd { get; set; }
        ResultDouble FT3Rd { get; set; }
        ResultDouble SummFT1Rd { get; set; }
        ResultDouble SummFT2Rd { get; set; }
        ResultDouble SummFT3Rd { get; set; }
        ResultDouble sumFtpln { get; set; }

        /// <summary>
        /// This second block holds the concrete figures under the plate, from the design strength
        /// through to the bearing area Acn.
        /// </summary>
        ResultDouble fcd { get; set; }
        ResultDouble c { get; set; }
        ResultDouble bj { get; set; }
        ResultDouble fy { get; set; }
        ResultDouble fj { get; set; }
        ResultDouble fjd { get; set; }
        ResultDouble Frdu { get; set; }
        ResultDouble Acn { get; set; }

        /// <summary>
        /// In this weld block most figures come in pairs ending in y and z. The entries with
        /// ColStif repeat the weld stress and proportion figures under a second name set, again in
        /// y and z pairs.
        /// </summary>
        ResultDouble WAw { get; set; }
        ResultDouble WAwy { get; set; }
        ResultDouble WAwz { get; set; }
        ResultDouble WIwy { get; set; }
        ResultDouble WIwz { get; set; }
        ResultDouble WTperpy { get; set; }
        ResultDouble WTperpz { get; set; }
        ResultDouble WTpary { get; set; }
        ResultDouble WTparz { get; set; }
        ResultDouble WVarSqrty { get; set; }
        ResultDouble WVarSqrtz { get; set; }
        ResultDouble WFuBwYm2 { get; set; }
        ResultDouble WFuYm2 { get; set; }
        ResultDouble Bw { get; set; }
        ResultDouble WeldsConditionProportion1y { get; set; }
        ResultDouble WeldsConditionProportion1z { get; set; }
        ResultDouble WeldsConditionProportion2y { get; set; }
        ResultDouble WeldsConditionProportion2z { get; set; }
        ResultDouble WAvery { get; set; }
        ResultDouble WAverz { get; set; }
        ResultDouble WNfy { get; set; }
        ResultDouble WNfz { get; set; }
        ResultDouble WTperpColStify { get; set; }
        ResultDouble WTperpColStifz { get; set; }
        ResultDouble WTparColStify { get; set; }
        ResultDouble WTparColStifz { get; set; }
        ResultDouble WVarSqrtColStify { get; set; }
        ResultDouble WVarSqrtColStifz { get; set; }
        ResultDouble WeldsConditionProportionColStif1y { get; set; }
        ResultDouble WeldsConditionProportionColStif1z { get; set; }
        ResultDouble WeldsConditionProportionColStif2y { get; set; }
        ResultDouble WeldsConditionProportionColStif2z { get; set; }
    }
}
