/*
 * Thin static accessors that let the ColBaseReport code read values from the report factory, the
 * column-base result data, the profile, plate and anchor-bolt result records, the issue data and
 * the project resources. They also forward writes to a StringReplacer and to a few result fields.
 * Every method here is a single statement that reads, assigns or forwards one member. No fields
 * are declared in this part, so these helpers keep no state of their own and need no call order.
 * Most getters return object, so callers must cast or format the value. Only flags, counts, the
 * bolt type and the ratio come back typed.
 */
using System;
using EC3.Data;
using BraveRex.Reporting;
using EC3.Properties;

namespace EC3.Reports
{
  public partial class ColBaseReport
  {
    /// <summary>
    /// The page comes back as object, so it must be cast to CalculationNotePage before it can be
    /// handed to GetIsFullMode.
    /// </summary>
    internal static object GetCalcNotePage(ReportFactory factory)
    {
      return factory.CalcNotePage;
    }

    /// <summary>
    /// Takes the typed page rather than the factory, so whatever object GetCalcNotePage returned
    /// has to be cast first.
    /// </summary>
    internal static bool GetIsFullMode(CalculationNotePage page)
    {
      return page.IsFullMode;
    }

    /// <summary>
    /// This setter and the two after it only assign a property on the replacer passed in. Whether
    /// the value affects output depends on when that replacer is later used.
    /// </summary>
    internal static void SetIsSimpleReport(StringReplacer replacer, bool value)
    {
      replacer.IsSimpleReport = value;
    }

    internal static void SetName(StringReplacer replacer, string name)
    {
      replacer.Name = name;
    }

    internal static void SetPathToTemplate(StringReplacer replacer, string path)
    {
      replacer.PathToTemplate = path;
    }

    /// <summary>
    /// Hands the raw bytes to ImageStore.PutImage and returns its result unchanged, typed as
    /// object.
    /// </summary>
    internal static object PutImage(byte[] image)
    {
      return ImageStore.PutImage(image);
    }

    /// <summary>
    /// Beam is returned as object. The profile getters below take a ProfileResultData, so the
    /// caller must cast this value to use them.
    /// </summary>
    internal static object GetBeam(ColBaseResultData data)
    {
      return data.Beam;
    }

    internal static object GetSectionName(ProfileResultData profile)
    {
      return profile.SectionName;
    }

    /// <summary>
    /// Forwards to the AddReplacementString overload that takes a UnitsConverter.
    /// AddReplacementWithDigits further down uses the overload that takes a digit count instead.
    /// </summary>
    internal static void AddReplacement(StringReplacer replacer, string key, string value, UnitsConverter converter)
    {
      replacer.AddReplacementString(key, value, converter);
    }

    internal static object GetProfileMaterialName(ProfileResultData profile)
    {
      return profile.MaterialName;
    }

    /// <summary>
    /// Like the other profile getters, this returns the property boxed or referenced as object,
    /// leaving formatting to the replacement call.
    /// </summary>
    internal static object GetHb1(ProfileResultData profile)
    {
      return profile.Hb1;
    }

    internal static object GetWb1(ProfileResultData profile)
    {
      return profile.Wb1;
    }

    internal static object GetTfb1(ProfileResultData profile)
    {
      return profile.Tfb1;
    }

    internal static object GetAb(ProfileResultData profile)
    {
      return profile.Ab;
    }

    internal static object GetLby(ProfileResultData profile)
    {
      return profile.Lby;
    }

    internal static object GetWyMin(ProfileResultData profile)
    {
      return profile.WyMin;
    }

    internal static object GetWplyMin(ProfileResultData profile)
    {
      return profile.WplyMin;
    }

    /// <summary>
    /// Reads the lowercase member isWedge and returns it as bool, so it can drive a condition
    /// directly without unboxing.
    /// </summary>
    internal static bool GetIsWedge(ColBaseResultData data)
    {
      return data.isWedge;
    }

    /// <summary>
    /// Returns the Wedge member as object, whatever its declared type.
    /// </summary>
    internal static object GetWedge(ColBaseResultData data)
    {
      return data.Wedge;
    }

    internal static object GetFyb(ProfileResultData profile)
    {
      return profile.Fyb;
    }

    /// <summary>
    /// Adds a block to the replacer without a name. AddNamedDynamicBlock passes a name as well,
    /// choosing the other AddDynamicBlock overload.
    /// </summary>
    internal static void AddDynamicBlock(StringReplacer replacer, StringReplacer block)
    {
      replacer.AddDynamicBlock(block);
    }

    internal static object GetAwd(ColBaseResultData data)
    {
      return data.Awd;
    }

    /// <summary>
    /// Plate comes back as object. Cast it to PlateResultData before calling the plate getters that
    /// follow.
    /// </summary>
    internal static object GetPlate(ColBaseResultData data)
    {
      return data.Plate;
    }

    internal static object GetPlateMaterialName(PlateResultData plate)
    {
      return plate.MaterialName;
    }

    internal static object GetHp(PlateResultData plate)
    {
      return plate.Hp;
    }

    internal static object GetBp(PlateResultData plate)
    {
      return plate.Bp;
    }

    internal static object GetTp(PlateResultData plate)
    {
      return plate.Tp;
    }

    internal static object GetFyp(PlateResultData plate)
    {
      return plate.Fyp;
    }

    /// <summary>
    /// This flag and the next two are typed bool, so they can gate stiffener sections directly,
    /// unlike the object-typed stiffener dimensions after them.
    /// </summary>
    internal static bool GetIsStiffFla(ColBaseResultData data)
    {
      return data.isStiffFla;
    }

    internal static bool GetIsStiffWeb(ColBaseResultData data)
    {
      return data.isStiffWeb;
    }

    internal static bool GetIsStiffT(ColBaseResultData data)
    {
      return data.isStiffT;
    }

    internal static object GetStiffMat(ColBaseResultData data)
    {
      return data.StiffMat;
    }

    internal static object GetStiffH1(ColBaseResultData data)
    {
      return data.StiffH1;
    }

    internal static object GetStiffL1(ColBaseResultData data)
    {
      return data.StiffL1;
    }

    internal static object GetStiffES(ColBaseResultData data)
    {
      return data.StiffES;
    }

    internal static object GetStiffFlaThick(ColBaseResultData data)
    {
      return data.StiffFlaThick;
    }

    /// <summary>
    /// Named counterpart of AddDynamicBlock, forwarding both the name and the block to the
    /// replacer.
    /// </summary>
    internal static void AddNamedDynamicBlock(StringReplacer replacer, string name, StringReplacer block)
    {
      replacer.AddDynamicBlock(name, block);
    }

    internal static object GetStiffWebThick(ColBaseResultData data)
    {
      return data.StiffWebThick;
    }

    internal static object GetStiffTThick(ColBaseResultData data)
    {
      return data.StiffTThick;
    }

    internal static object GetAsv(ColBaseResultData data)
    {
      return data.Asv;
    }

    internal static object GetAsh(ColBaseResultData data)
    {
      return data.Ash;
    }

    /// <summary>
    /// Bolt is returned as object. The bolt getters take AncBoltResultData, so a cast is needed
    /// first.
    /// </summary>
    internal static object GetBolt(ColBaseResultData data)
    {
      return data.Bolt;
    }

    internal static object GetBoltMat(AncBoltResultData bolt)
    {
      return bolt.Mat;
    }

    /// <summary>
    /// The only getter here typed as the AnchorBoltType enum. It reads the member T, so callers can
    /// compare or switch on it without a cast.
    /// </summary>
    internal static AnchorBoltType GetBoltType(AncBoltResultData bolt)
    {
      return bolt.T;
    }

    /// <summary>
    /// This getter and the next two return fixed images from the project Resources. They take no
    /// arguments and do not depend on the result data.
    /// </summary>
    internal static object GetStraightImage()
    {
      return Resources.ColBase_Straight;
    }

    internal static object GetHookImage()
    {
      return Resources.ColBase_Hook;
    }

    internal static object GetPlateImage()
    {
      return Resources.ColBase_Plate;
    }

    internal static object GetBoltD(AncBoltResultData bolt)
    {
      return bolt.D;
    }

    internal static object GetBoltHeff(AncBoltResultData bolt)
    {
      return bolt.Heff;
    }

    /// <summary>
    /// Typed int, like GetAnchBoltNum below, so the value can be used in arithmetic or loops
    /// without unboxing.
    /// </summary>
    internal static int GetBoltN1(AncBoltResultData bolt)
    {
      return bolt.N1;
    }

    internal static int GetAnchBoltNum(ColBaseResultData data)
    {
      return data.AnchBoltNum;
    }

    internal static object GetBoltD1(AncBoltResultData bolt)
    {
      return bolt.D1;
    }

    internal static object GetBoltD2(AncBoltResultData bolt)
    {
      return bolt.D2;
    }

    internal static object GetBoltAbc1(AncBoltResultData bolt)
    {
      return bolt.Abc1;
    }

    /// <summary>
    /// Assigns a string to the bolt's Abc1 member, while GetBoltAbc1 returns that member as object.
    /// The writer and reader therefore use different static types for the same member.
    /// </summary>
    internal static void SetBoltAbc1(AncBoltResultData bolt, string value)
    {
      bolt.Abc1 = value;
    }

    internal static object GetBoltAbc2(AncBoltResultData bolt)
    {
      return bolt.Abc2;
    }

    internal static object GetAw(ColBaseResultData data)
    {
      return data.Aw;
    }

    internal static object GetAf(ColBaseResultData data)
    {
      return data.Af;
    }

    internal static object GetFundHf(ColBaseResultData data)
    {
      return data.FundHf;
    }

    internal static object GetFundWf(ColBaseResultData data)
    {
      return data.FundWf;
    }

    internal static object GetFundLf(ColBaseResultData data)
    {
      return data.FundLf;
    }

    internal static object GetFundTg(ColBaseResultData data)
    {
      return data.FundTg;
    }

    internal static object GetFundResFoot(ColBaseResultData data)
    {
      return data.FundResFoot;
    }

    internal static object GetFundResGrout(ColBaseResultData data)
    {
      return data.FundResGrout;
    }

    internal static object GetFundYc(ColBaseResultData data)
    {
      return data.FundYc;
    }

    internal static object GetFundCoeffGrout(ColBaseResultData data)
    {
      return data.FundCoeffGrout;
    }

    /// <summary>
    /// This getter and the three after it read lowercase members ym0 to ym3, returning each as
    /// object.
    /// </summary>
    internal static object GetYm0(ColBaseResultData data)
    {
      return data.ym0;
    }

    internal static object GetYm1(ColBaseResultData data)
    {
      return data.ym1;
    }

    internal static object GetYm2(ColBaseResultData data)
    {
      return data.ym2;
    }

    internal static object GetYm3(ColBaseResultData data)
    {
      return data.ym3;
    }

    /// <summary>
    /// The force getters that follow return their members as object. GetIsForcesApply is the typed
    /// bool in the group.
    /// </summary>
    internal static object GetForceName(ColBaseResultData data)
    {
      return data.ForceName;
    }

    internal static object GetN(ColBaseResultData data)
    {
      return data.N;
    }

    internal static object GetM(ColBaseResultData data)
    {
      return data.M;
    }

    internal static object GetV(ColBaseResultData data)
    {
      return data.V;
    }

    internal static object GetMY(ColBaseResultData data)
    {
      return data.MY;
    }

    internal static object GetVY(ColBaseResultData data)
    {
      return data.VY;
    }

    /// <summary>
    /// Typed bool, so it can be tested directly to decide whether the force values are reported.
    /// </summary>
    internal static bool GetIsForcesApply(ColBaseResultData data)
    {
      return data.IsForcesApply;
    }

    internal static object GetFtRd(ColBaseResultData data)
    {
      return data.FtRd;
    }

    internal static object GetFvjRd(ColBaseResultData data)
    {
      return data.FvjRd;
    }

    internal static object GetFtRdp(ColBaseResultData data)
    {
      return data.FtRdp;
    }

    internal static object GetMcRd(ColBaseResultData data)
    {
      return data.McRd;
    }

    internal static object GetSectionClass(ColBaseResultData data)
    {
      return data.SectionClass;
    }

    /// <summary>
    /// The cast calls the explicit conversion that ResultDouble defines to double. This turns a
    /// result value into a plain double that Round can accept.
    /// </summary>
    internal static double ToDouble(ResultDouble value)
    {
      return (double)value;
    }

    internal static object GetFTRd(ColBaseResultData data)
    {
      return data.FTRd;
    }

    internal static object GetFT1Rd(ColBaseResultData data)
    {
      return data.FT1Rd;
    }

    internal static object GetFT2Rd(ColBaseResultData data)
    {
      return data.FT2Rd;
    }

    internal static object GetSummFT1Rd(ColBaseResultData data)
    {
      return data.SummFT1Rd;
    }

    internal static object GetSummFT2Rd(ColBaseResultData data)
    {
      return data.SummFT2Rd;
    }

    internal static object GetMpl1Rd(ColBaseResultData data)
    {
      return data.Mpl1Rd;
    }

    internal static object GetMpl2Rd(ColBaseResultData data)
    {
      return data.Mpl2Rd;
    }

    /// <summary>
    /// Reads lowercase members such as leff1 and leff2. The names are used exactly as the data
    /// class spells them.
    /// </summary>
    internal static object GetLeff1(ColBaseResultData data)
    {
      return data.leff1;
    }

    internal static object GetLeff2(ColBaseResultData data)
    {
      return data.leff2;
    }

    internal static object GetM2(ColBaseResultData data)
    {
      return data.m2;
    }

    internal static object GetFtpln2(ColBaseResultData data)
    {
      return data.Ftpln2;
    }

    internal static object GetFT1Rdy(ColBaseResultData data)
    {
      return data.FT1Rdy;
    }

    internal static object GetFT2Rdy(ColBaseResultData data)
    {
      return data.FT2Rdy;
    }

    internal static object GetSummFT1Rdy(ColBaseResultData data)
    {
      return data.SummFT1Rdy;
    }

    internal static object GetSummFT2Rdy(ColBaseResultData data)
    {
      return data.SummFT2Rdy;
    }

    internal static object GetReductCoeffBeta(ColBaseResultData data)
    {
      return data.ReductCoeffBeta;
    }

    internal static object GetMpl1Rdy(ColBaseResultData data)
    {
      return data.Mpl1Rdy;
    }

    internal static object GetMpl2Rdy(ColBaseResultData data)
    {
      return data.Mpl2Rdy;
    }

    internal static object GetLeff1y(ColBaseResultData data)
    {
      return data.leff1y;
    }

    internal static object GetLeff2y(ColBaseResultData data)
    {
      return data.leff2y;
    }

    internal static object GetM1y(ColBaseResultData data)
    {
      return data.m1y;
    }

    internal static object GetM2y(ColBaseResultData data)
    {
      return data.m2y;
    }

    internal static object GetFtpln1y(ColBaseResultData data)
    {
      return data.Ftpln1y;
    }

    internal static object GetFtpln2y(ColBaseResultData data)
    {
      return data.Ftpln2y;
    }

    internal static object GetFT3Rd(ColBaseResultData data)
    {
      return data.FT3Rd;
    }

    internal static object GetMpl3Rd(ColBaseResultData data)
    {
      return data.Mpl3Rd;
    }

    internal static object GetLeff3(ColBaseResultData data)
    {
      return data.leff3;
    }

    internal static object GetSummFT3Rd(ColBaseResultData data)
    {
      return data.SummFT3Rd;
    }

    internal static object GetFtpln3(ColBaseResultData data)
    {
      return data.Ftpln3;
    }

    internal static object GetFT3Rdy(ColBaseResultData data)
    {
      return data.FT3Rdy;
    }

    internal static object GetMpl3Rdy(ColBaseResultData data)
    {
      return data.Mpl3Rdy;
    }

    internal static object GetLeff3y(ColBaseResultData data)
    {
      return data.leff3y;
    }

    internal static object GetM3y(ColBaseResultData data)
    {
      return data.m3y;
    }

    internal static object GetSummFT3Rdy(ColBaseResultData data)
    {
      return data.SummFT3Rdy;
    }

    internal static object GetFtpln3y(ColBaseResultData data)
    {
      return data.Ftpln3y;
    }

    /// <summary>
    /// Reads the lowercase member sumFtpln, unlike the capitalised Ftpln getters around it.
    /// </summary>
    internal static object GetSumFtpln(ColBaseResultData data)
    {
      return data.sumFtpln;
    }

    internal static object GetNjRdy(ColBaseResultData data)
    {
      return data.NjRdy;
    }

    internal static object GetTensionConditionProportion(ColBaseResultData data)
    {
      return data.TensionConditionProportion;
    }

    /// <summary>
    /// Uses Math.Round with its default midpoint rule, which rounds halves to the even neighbour.
    /// So Round(2.5, 0) gives 2, Round(3.5, 0) gives 4, and Round(0.125, 2) gives 0.12. Math.Round
    /// throws ArgumentOutOfRangeException if digits is below 0 or above 15.
    /// </summary>
    internal static double Round(double value, int digits)
    {
      return Math.Round(value, digits);
    }

    /// <summary>
    /// Returns the ConditionNotSatisfied entry from Resources as object. Its content comes from the
    /// resource file.
    /// </summary>
    internal static object GetConditionNotSatisfied()
    {
      return Resources.ConditionNotSatisfied;
    }

    /// <summary>
    /// Uses the AddReplacementString overload that takes a digit count rather than a
    /// UnitsConverter.
    /// </summary>
    internal static void AddReplacementWithDigits(StringReplacer replacer, string key, string value, int digits)
    {
      replacer.AddReplacementString(key, value, digits);
    }

    /// <summary>
    /// GetColBaseRatio and SetColBaseRatio read and write the same double member on the issue, with
    /// no checks or conversion.
    /// </summary>
    internal static double GetColBaseRatio(IssueData issue)
    {
      return issue.ColBaseRatio;
    }

    internal static void SetColBaseRatio(IssueData issue, double value)
    {
      issue.ColBaseRatio = value;
    }

    /// <summary>
    /// Reads the lowercase member fcd and returns it as object, like most getters in this class.
    /// </summary>
    internal static object GetFcd(ColBaseResultData data)
    {
      return data.fcd;
    }
  }
}
