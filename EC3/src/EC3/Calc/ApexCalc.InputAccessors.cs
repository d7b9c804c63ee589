/*
 * Gives ApexCalc one small static entry point for each value it reads from or writes to the apex
 * input, force and result objects, and for each math, unit or resource call it makes. Methods that
 * work on model objects take them as object and cast them inside, so a mismatched argument shows
 * up only at run time as an InvalidCastException, and a null reference reaching a member access
 * raises a NullReferenceException. Getters read from ApexData, PlateData, StiffenerData, BoltData,
 * Bolt, BoltClass, ForcesData, CodeParametersData and IssueData, and from BraveRex material and
 * section objects. Setters store ResultDouble values, made by ToResultDouble, into ApexResultData,
 * BoltResultData, RigidCoefficients and EffLengthRow. Every method is marked NoInlining, so the
 * JIT keeps it as a real call that appears as its own frame in stack traces, and no method keeps
 * state of its own.
 */
namespace EC3.Calc
{
    public partial class ApexCalc : BaseCalc
    {
        /// <summary>
        /// Casts material to BraveRex.Data.Material and section to BraveRex.Data.Section, then asks
        /// the material for its resistance for that section. The argument order matters: passing
        /// the section first fails at the first cast with InvalidCastException before GetResistance
        /// runs. Whatever GetResistance returns is handed back unchanged, with no unit conversion
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMaterialResistance(object material, object section)
        {
            return ((BraveRex.Data.Material)(material)).GetResistance((BraveRex.Data.Section)(section));
        }

        /// <summary>
        /// Reads Plate1 from an EC3.Data.ApexData and returns it as object. The plate getters below
        /// for height, width and thickness cast to EC3.Data.PlateData, so they need a PlateData
        /// object and not the ApexData itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlate1(object source)
        {
            return ((EC3.Data.ApexData)(source)).Plate1;
        }

        /// <summary>
        /// Reads Height of a PlateData with no conversion, so the value stays in whatever unit
        /// PlateData stores.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object source)
        {
            return ((EC3.Data.PlateData)(source)).Height;
        }

        /// <summary>
        /// Width of a PlateData; GetBoltWidth reads a member with the same name on BoltData, so the
        /// getter has to match the object passed in or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object source)
        {
            return ((EC3.Data.PlateData)(source)).Width;
        }

        /// <summary>
        /// Returns the PlateData Thickness unchanged; a thickness passed on to GetMaterialMaximum
        /// reaches Material.GetMaximum exactly as given, since neither wrapper converts it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object source)
        {
            return ((EC3.Data.PlateData)(source)).Thickness;
        }

        /// <summary>
        /// Reads PlateMaterial from ApexData as object; GetMaterialMaximum and
        /// GetMaterialResistance cast their material argument to BraveRex.Data.Material, so
        /// anything else passed to them throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateMaterial(object source)
        {
            return ((EC3.Data.ApexData)(source)).PlateMaterial;
        }

        /// <summary>
        /// Casts material to BraveRex.Data.Material and calls GetMaximum with the thickness
        /// unchanged. Only the first argument is cast, so a wrong material object throws
        /// InvalidCastException, while any double, including zero, a negative number or NaN, passes
        /// straight through to GetMaximum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMaterialMaximum(object material, double thickness)
        {
            return ((BraveRex.Data.Material)(material)).GetMaximum(thickness);
        }

        /// <summary>
        /// Reads StiffenerUpper from ApexData. The stiffener getters for flange thickness,
        /// thickness, flange width, IsPresent and IsFalnge cast to EC3.Data.StiffenerData, so they
        /// expect a StiffenerData object rather than the ApexData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerUpper(object source)
        {
            return ((EC3.Data.ApexData)(source)).StiffenerUpper;
        }

        /// <summary>
        /// FlangeThickness of a StiffenerData, read without conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerFlangeThickness(object source)
        {
            return ((EC3.Data.StiffenerData)(source)).FlangeThickness;
        }

        /// <summary>
        /// Reads StiffenerLower from ApexData; upper and lower are separate members, so code
        /// handling both calls each getter and then the StiffenerData getters on each result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerLower(object source)
        {
            return ((EC3.Data.ApexData)(source)).StiffenerLower;
        }

        /// <summary>
        /// Thickness of a StiffenerData; GetStiffenerFlangeThickness reads a separate member,
        /// FlangeThickness, of the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object source)
        {
            return ((EC3.Data.StiffenerData)(source)).Thickness;
        }

        /// <summary>
        /// FlangeWidth of a StiffenerData, returned as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerFlangeWidth(object source)
        {
            return ((EC3.Data.StiffenerData)(source)).FlangeWidth;
        }

        /// <summary>
        /// Reads WeldThickStiffUpper from ApexData; the lower counterpart, WeldThickStiffLower, has
        /// its own getter further down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffUpper(object source)
        {
            return ((EC3.Data.ApexData)(source)).WeldThickStiffUpper;
        }

        /// <summary>
        /// WeldThickFlange of an ApexData, returned as stored with no unit scaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickFlange(object source)
        {
            return ((EC3.Data.ApexData)(source)).WeldThickFlange;
        }

        /// <summary>
        /// WeldThickWeb of an ApexData, returned as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickWeb(object source)
        {
            return ((EC3.Data.ApexData)(source)).WeldThickWeb;
        }

        /// <summary>
        /// Reads Bolt from ApexData and returns it as object. The BoltData getters below cast to
        /// EC3.Data.BoltData, while GetHoleDiameter, GetSectionEff and GetHeadMidDiameter cast to
        /// EC3.Data.Bolt, a different type, so each group needs its own kind of object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBolt(object source)
        {
            return ((EC3.Data.ApexData)(source)).Bolt;
        }

        /// <summary>
        /// Diameter is a double held directly on BoltData, unlike BoltDiameter below, which is
        /// returned as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDataDiameter(object source)
        {
            return ((EC3.Data.BoltData)(source)).Diameter;
        }

        /// <summary>
        /// Returns BoltData.BoltDiameter as object; it is a different member from the double
        /// Diameter above, and the caller must cast it to its real type before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltDiameter(object source)
        {
            return ((EC3.Data.BoltData)(source)).BoltDiameter;
        }

        /// <summary>
        /// Casts to EC3.Data.Bolt, not BoltData, and reads HoleDiameter; handing this method a
        /// BoltData object throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetHoleDiameter(object source)
        {
            return ((EC3.Data.Bolt)(source)).HoleDiameter;
        }

        /// <summary>
        /// Returns BoltData.BoltClass as object; GetPlastLim, GetTensRes, GetBoltClassName and the
        /// second argument of GetHeadMidDiameter all cast to EC3.Data.BoltClass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltClass(object source)
        {
            return ((EC3.Data.BoltData)(source)).BoltClass;
        }

        /// <summary>
        /// Casts bolt to EC3.Data.Bolt and boltClass to EC3.Data.BoltClass, then asks the bolt for
        /// its head mid diameter for that class. The casts run left to right, so a wrong first
        /// argument throws before the second is checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetHeadMidDiameter(object bolt, object boltClass)
        {
            return ((EC3.Data.Bolt)(bolt)).GetHeadMidDiameter((EC3.Data.BoltClass)(boltClass));
        }

        /// <summary>
        /// PlastLim of a BoltClass, read without conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlastLim(object source)
        {
            return ((EC3.Data.BoltClass)(source)).PlastLim;
        }

        /// <summary>
        /// SectionEff of a Bolt, not of BoltData, returned as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionEff(object source)
        {
            return ((EC3.Data.Bolt)(source)).SectionEff;
        }

        /// <summary>
        /// Forwards to Math.Pow. Power(2, 0.5) gives about 1.4142 and Power(10, -3) gives 0.001. A
        /// negative value with a non-integer exponent, such as Power(-8, 1.0 / 3), gives NaN rather
        /// than -2, and Power(0, -1) gives positive infinity; IsNaN and IsInfinity below can detect
        /// both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Power(double value, double exponent)
        {
            return System.Math.Pow(value, exponent);
        }

        /// <summary>
        /// TensRes of a BoltClass, returned as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetTensRes(object source)
        {
            return ((EC3.Data.BoltClass)(source)).TensRes;
        }

        /// <summary>
        /// DistanceUpper of a BoltData; the lower and side distances come from the next two
        /// getters, and all three are read as stored, without unit conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceUpper(object source)
        {
            return ((EC3.Data.BoltData)(source)).DistanceUpper;
        }

        /// <summary>
        /// DistanceLower of a BoltData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceLower(object source)
        {
            return ((EC3.Data.BoltData)(source)).DistanceLower;
        }

        /// <summary>
        /// DistanceSide of a BoltData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDistanceSide(object source)
        {
            return ((EC3.Data.BoltData)(source)).DistanceSide;
        }

        /// <summary>
        /// Width of a BoltData, distinct from the PlateData Width that GetPlateWidth reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltWidth(object source)
        {
            return ((EC3.Data.BoltData)(source)).Width;
        }

        /// <summary>
        /// BoltClass Name returned as object; ReplaceText and StringEquals take object arguments
        /// and cast them to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBoltClassName(object source)
        {
            return ((EC3.Data.BoltClass)(source)).Name;
        }

        /// <summary>
        /// Casts all three arguments to string and calls string.Replace, which replaces every
        /// occurrence using ordinal comparison and returns a new string, leaving text itself
        /// unchanged. Example: text "a-b-c", oldValue "-", newValue "+" gives "a+b+c". A null or
        /// empty oldValue throws, a null newValue removes each match, and a null text throws
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)(text)).Replace((string)(oldValue), (string)(newValue));
        }

        /// <summary>
        /// Count of a List&lt;double&gt;; the cast is exact on the element type, so a
        /// List&lt;int&gt; or a double array throws InvalidCastException, and an empty list gives
        /// 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDoubleListCount(object source)
        {
            return ((System.Collections.Generic.List<double>)(source)).Count;
        }

        /// <summary>
        /// Reads H of an EC3.Calc.CalcHelper.Profile; SetProfileH writes the same member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileH(object source)
        {
            return ((EC3.Calc.CalcHelper.Profile)(source)).H;
        }

        /// <summary>
        /// Forwards to Math.Sin, which takes radians: Sin(Math.PI / 6) is 0.5, while Sin(30) treats
        /// 30 as radians and gives about -0.988. Infinite or NaN input gives NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sin(double angle)
        {
            return System.Math.Sin(angle);
        }

        /// <summary>
        /// Writes value into H of the Profile passed in. The member is assigned through the cast
        /// reference, so the caller's own Profile object is changed in place and every holder of
        /// that reference sees the new H. No check is made on the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileH(object target, double value)
        {
            ((EC3.Calc.CalcHelper.Profile)(target)).H = value;
        }

        /// <summary>
        /// Reads Tf of the same Profile type; SetProfileTf below writes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileTf(object source)
        {
            return ((EC3.Calc.CalcHelper.Profile)(source)).Tf;
        }

        /// <summary>
        /// Writes Tf of the Profile in place, as SetProfileH does for H; zero or negative numbers
        /// are stored as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileTf(object target, double value)
        {
            ((EC3.Calc.CalcHelper.Profile)(target)).Tf = value;
        }

        /// <summary>
        /// WeldThickStiffLower of an ApexData, the lower counterpart of GetWeldThickStiffUpper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffLower(object source)
        {
            return ((EC3.Data.ApexData)(source)).WeldThickStiffLower;
        }

        /// <summary>
        /// Reads ApexCases from EC3.Data.IssueData and returns it as object; IssueData is also the
        /// source GetApexForces reads from.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexCases(object source)
        {
            return ((EC3.Data.IssueData)(source)).ApexCases;
        }

        /// <summary>
        /// Count of a Collection&lt;EC3.Data.ApexForces&gt;. An instance of a class deriving from
        /// that collection type also passes the cast, and an empty collection gives 0, so a loop
        /// bounded by it runs no times.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetApexForcesCount(object source)
        {
            return ((System.Collections.ObjectModel.Collection<EC3.Data.ApexForces>)(source)).Count;
        }

        /// <summary>
        /// Reads ApexForces from IssueData as object; GetApexForcesCount casts its argument to
        /// Collection&lt;EC3.Data.ApexForces&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexForces(object source)
        {
            return ((EC3.Data.IssueData)(source)).ApexForces;
        }

        /// <summary>
        /// Name of an EC3.Data.ForceData, returned as object; ForceData is a different type from
        /// ForcesData, which the force getters below read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetForceName(object source)
        {
            return ((EC3.Data.ForceData)(source)).Name;
        }

        /// <summary>
        /// Reads Forces from one EC3.Data.ApexForces item. GetNNodalForce, GetVNodalForce,
        /// GetMoment, GetNBarForce and GetVBarForce cast to EC3.Data.ForcesData, so they need an
        /// object of that type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetForces(object source)
        {
            return ((EC3.Data.ApexForces)(source)).Forces;
        }

        /// <summary>
        /// NNodalForce of a ForcesData, returned without unit conversion; ValueToKilo and
        /// ValueToMega are separate calls the caller applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetNNodalForce(object source)
        {
            return ((EC3.Data.ForcesData)(source)).NNodalForce;
        }

        /// <summary>
        /// VNodalForce of a ForcesData, read as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetVNodalForce(object source)
        {
            return ((EC3.Data.ForcesData)(source)).VNodalForce;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ValueToKilo(double value)
        {
            // The unit scaling happens in BraveRex.Converters.Units. Values must be converted once
            // only, because converting twice scales them twice.
            return BraveRex.Converters.Units.ValueToKilo(value);
        }

        /// <summary>
        /// Moment of a ForcesData, read as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMoment(object source)
        {
            return ((EC3.Data.ForcesData)(source)).Moment;
        }

        /// <summary>
        /// Casts value to string and stores it as ForceName on the ApexResultData; a non-string
        /// value throws InvalidCastException, while a null value is stored as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForceName(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).ForceName = (string)(value);
        }

        /// <summary>
        /// Applies the conversion ResultDouble defines from double and returns the result as
        /// object. The setters that take a ResultDouble cast their value argument back to
        /// ResultDouble, so they need what this method returns; a plain boxed double would fail
        /// that cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToResultDouble(double value)
        {
            return (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores a ResultDouble as N of an ApexResultData; value should come from ToResultDouble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetN(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).N = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores M of the ApexResultData from a ResultDouble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetM(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).M = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores T; the target is changed in place, so the result object the caller passed in
        /// holds the new value afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetT(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).T = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// NBarForce of a ForcesData; it is a separate member from NNodalForce, so the bar and
        /// nodal values of one ForcesData come from two different getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetNBarForce(object source)
        {
            return ((EC3.Data.ForcesData)(source)).NBarForce;
        }

        /// <summary>
        /// Stores Nb of the ApexResultData from a ResultDouble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNb(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Nb = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores Mb of the ApexResultData, cast from object to ResultDouble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMb(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Mb = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// VBarForce of a ForcesData, read as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetVBarForce(object source)
        {
            return ((EC3.Data.ForcesData)(source)).VBarForce;
        }

        /// <summary>
        /// Stores Vb of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVb(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Vb = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Returns Avy of a BraveRex.Data.Section as object, so the caller must cast it to that
        /// property's real type; if the property is a value type, the cast has to name that exact
        /// type to unbox it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAvy(object source)
        {
            return ((BraveRex.Data.Section)(source)).Avy;
        }

        /// <summary>
        /// Forwards to Math.Sqrt: Sqrt(16) is 4 and Sqrt(0) is 0, while any negative input gives
        /// NaN instead of throwing, so a negative radicand shows up later only through IsNaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sqrt(double value)
        {
            return System.Math.Sqrt(value);
        }

        /// <summary>
        /// MSY of a Section as object, under the same cast rules as GetAvy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMSY(object source)
        {
            return ((BraveRex.Data.Section)(source)).MSY;
        }

        /// <summary>
        /// Reads All_46 from EC3.Properties.Resources and returns it as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceAll46()
        {
            return EC3.Properties.Resources.All_46;
        }

        /// <summary>
        /// All_56 from the same resource class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceAll56()
        {
            return EC3.Properties.Resources.All_56;
        }

        /// <summary>
        /// Casts both arguments to string and calls string.Equals(string), which is ordinal and
        /// case-sensitive, so "Abc" and "abc" are not equal. A null second argument gives false,
        /// while a null first argument throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return ((string)(first)).Equals((string)(second));
        }

        /// <summary>
        /// All_88 from the same resource class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceAll88()
        {
            return EC3.Properties.Resources.All_88;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ValueToMega(double value)
        {
            // This scaling is also done in BraveRex.Converters.Units, and the same once-only rule
            // applies.
            return BraveRex.Converters.Units.ValueToMega(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowListCount(object source)
        {
            // The argument must be a List of ApexCalc.BoltRowCheck. An
            // empty list gives 0.
            return ((System.Collections.Generic.List<ApexCalc.BoltRowCheck>)(source)).Count;
        }

        /// <summary>
        /// Forwards to Math.Min: Min(3, 5) is 3; if either argument is NaN the result is NaN, so a
        /// NaN from Sqrt or Power is not filtered out here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Min(double first, double second)
        {
            return System.Math.Min(first, second);
        }

        /// <summary>
        /// Math.Abs: Abs(-2.5) is 2.5, Abs(NaN) is NaN, and negative infinity becomes positive
        /// infinity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Abs(double value)
        {
            return System.Math.Abs(value);
        }

        /// <summary>
        /// Math.Cos in radians: Cos(0) is 1 and Cos(Math.PI / 3) is 0.5; infinite or NaN input
        /// gives NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Cos(double angle)
        {
            return System.Math.Cos(angle);
        }

        /// <summary>
        /// IsPresent flag of a StiffenerData, returned as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStiffenerPresent(object source)
        {
            return ((EC3.Data.StiffenerData)(source)).IsPresent;
        }

        /// <summary>
        /// IsFalnge flag of a StiffenerData; it is separate from IsPresent, so both can be read
        /// from the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStiffenerFlange(object source)
        {
            return ((EC3.Data.StiffenerData)(source)).IsFalnge;
        }

        /// <summary>
        /// Math.Max: Max(3, 5) is 5, and, as with Min, a NaN argument gives NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Max(double first, double second)
        {
            return System.Math.Max(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MilliToValue(double value)
        {
            // This converts from milli units to base units through BraveRex.Converters.Units.
            return BraveRex.Converters.Units.MilliToValue(value);
        }

        /// <summary>
        /// gammaUp of an ApexData, returned as stored; gammaLow has its own getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetGammaUp(object source)
        {
            return ((EC3.Data.ApexData)(source)).gammaUp;
        }

        /// <summary>
        /// gammaLow of an ApexData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetGammaLow(object source)
        {
            return ((EC3.Data.ApexData)(source)).gammaLow;
        }

        /// <summary>
        /// Passes ang and flg unchanged to EC3.Data.Utils.ConvertAngle and returns its result. Sin
        /// and Cos above take radians, so an angle held in another unit has to be converted before
        /// it reaches them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ConvertAngle(double ang, bool flg)
        {
            return EC3.Data.Utils.ConvertAngle(ang, flg);
        }

        /// <summary>
        /// alpha of an ApexData, returned as stored, without any angle conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAlpha(object source)
        {
            return ((EC3.Data.ApexData)(source)).alpha;
        }

        /// <summary>
        /// Young of a BraveRex.Data.Material as object; the caller casts it back to the property's
        /// own type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetYoung(object source)
        {
            return ((BraveRex.Data.Material)(source)).Young;
        }

        /// <summary>
        /// Casts c to CalcHelper.CSection and calls AddRectangle(h, b, z0) on it, changing that
        /// object. Nothing is returned, so any value wanted afterwards is read from the same
        /// CSection through GetWpl, GetJy0 or GetZ0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRectangle(object c, double h, double b, double z0)
        {
            ((EC3.Calc.CalcHelper.CSection)(c)).AddRectangle(h, b, z0);
        }

        /// <summary>
        /// Calls GetWpl() on the CSection and returns its double result as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWpl(object source)
        {
            return ((EC3.Calc.CalcHelper.CSection)(source)).GetWpl();
        }

        /// <summary>
        /// Wym of a Section, returned as object like GetAvy and GetMSY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWym(object source)
        {
            return ((BraveRex.Data.Section)(source)).Wym;
        }

        /// <summary>
        /// Calls GetJy0() on the CSection and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetJy0(object source)
        {
            return ((EC3.Calc.CalcHelper.CSection)(source)).GetJy0();
        }

        /// <summary>
        /// Calls Getz0() on the CSection; the CSection method name uses a lower-case z.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetZ0(object source)
        {
            return ((EC3.Calc.CalcHelper.CSection)(source)).Getz0();
        }

        /// <summary>
        /// double.IsInfinity is true for both positive and negative infinity and false for NaN and
        /// finite values. Example: 1.0 / 0 gives positive infinity and is caught here, while 0.0 /
        /// 0 gives NaN and is not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInfinity(double value)
        {
            return double.IsInfinity(value);
        }

        /// <summary>
        /// double.IsNaN is true only for NaN, such as Sqrt(-1) or 0.0 / 0; it is needed because
        /// comparing with double.NaN never works, as NaN == NaN is false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNaN(double value)
        {
            return double.IsNaN(value);
        }

        /// <summary>
        /// RowsCount of a BoltData, already an int, so no rounding is involved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowsCount(object source)
        {
            return ((EC3.Data.BoltData)(source)).RowsCount;
        }

        /// <summary>
        /// KsCoeff of an EC3.Data.CodeParametersData, an object separate from ApexData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetKsCoeff(object source)
        {
            return ((EC3.Data.CodeParametersData)(source)).KsCoeff;
        }

        /// <summary>
        /// Reads the member FricttionCoeff of CodeParametersData under the method name
        /// GetFrictionCoeff.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFrictionCoeff(object source)
        {
            return ((EC3.Data.CodeParametersData)(source)).FricttionCoeff;
        }

        /// <summary>
        /// Stores a ProfileResultData as Beam1 of the ApexResultData; SetBeam2 fills the second
        /// beam member the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBeam1(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Beam1 = (EC3.Data.ProfileResultData)(value);
        }

        /// <summary>
        /// Beam2 counterpart of SetBeam1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBeam2(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Beam2 = (EC3.Data.ProfileResultData)(value);
        }

        /// <summary>
        /// SectionClass is stored as a ResultDouble, not an int, so its value goes through
        /// ToResultDouble like the other numeric results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSectionClass(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).SectionClass = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores a PlateResultData as Plates of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlates(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Plates = (EC3.Data.PlateResultData)(value);
        }

        /// <summary>
        /// Stores a BoltResultData as Bolts. GetBolts reads the same member back, and
        /// BoltResultData is changed in place by SetBoltsNh, so calling SetBoltsNh on what GetBolts
        /// returns changes the object stored here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBolts(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Bolts = (EC3.Data.BoltResultData)(value);
        }

        /// <summary>
        /// Returns the Bolts member of an ApexResultData as object, for use as the target of
        /// SetBoltsNh.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBolts(object source)
        {
            return ((EC3.Data.ApexResultData)(source)).Bolts;
        }

        /// <summary>
        /// Writes Nh of a BoltResultData in place; the int is stored as given, with no range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltsNh(object target, int value)
        {
            ((EC3.Data.BoltResultData)(target)).Nh = value;
        }

        /// <summary>
        /// betaUp of an ApexData, returned as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBetaUp(object source)
        {
            return ((EC3.Data.ApexData)(source)).betaUp;
        }

        /// <summary>
        /// Stores an EC3.Data.StiffenersResultData as UpperStiffener of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUpperStiffener(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).UpperStiffener = (EC3.Data.StiffenersResultData)(value);
        }

        /// <summary>
        /// betaLow of an ApexData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBetaLow(object source)
        {
            return ((EC3.Data.ApexData)(source)).betaLow;
        }

        /// <summary>
        /// Stores Aw of the ApexResultData from a ResultDouble; Af, Asl and Asu below follow the
        /// same pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAw(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Aw = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores Af of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAf(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Af = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores Asl of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAsl(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Asl = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores Asu of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAsu(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).Asu = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores ym0; ym1, ym3 and ym3ser are separate members of the same result object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetYm0(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).ym0 = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores ym1 of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetYm1(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).ym1 = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores ym3 of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetYm3(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).ym3 = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores ym3ser, which is a separate member from ym3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetYm3Ser(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).ym3ser = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores NtRd; the setters from here to SetMcRd each write a ResultDouble into a different
        /// member of ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNtRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).NtRd = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores MbplRd of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMbplRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).MbplRd = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores VcRd of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVcRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).VcRd = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores FtRd of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFtRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).FtRd = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores FvRd of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFvRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).FvRd = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores FbRd of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFbRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).FbRd = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores BpRd of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBpRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).BpRd = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores McRd of the ApexResultData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMcRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)(target)).McRd = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// CleatThick of a BoltData, as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetCleatThick(object source)
        {
            return ((EC3.Data.BoltData)(source)).CleatThick;
        }

        /// <summary>
        /// HeadHeight of a BoltData, as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetHeadHeight(object source)
        {
            return ((EC3.Data.BoltData)(source)).HeadHeight;
        }

        /// <summary>
        /// NutHeight of a BoltData, as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetNutHeight(object source)
        {
            return ((EC3.Data.BoltData)(source)).NutHeight;
        }

        /// <summary>
        /// Returns RigidCoeffs of an ApexResultData as object; SetK10 casts its target to
        /// EC3.Data.RigidCoefficients.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRigidCoeffs(object source)
        {
            return ((EC3.Data.ApexResultData)(source)).RigidCoeffs;
        }

        /// <summary>
        /// Stores k10 of a RigidCoefficients in place from a ResultDouble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetK10(object target, object value)
        {
            ((EC3.Data.RigidCoefficients)(target)).k10 = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// The SetRow methods from here to the end each write one ResultDouble member of an
        /// EC3.Data.EffLengthRow; the M written here belongs to EffLengthRow and is a different
        /// member from the ApexResultData M that SetM writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowM(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).M = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores E of an EffLengthRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowE(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).E = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores Ex of an EffLengthRow, a separate member from E.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowEx(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).Ex = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores P of an EffLengthRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowP(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).P = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores LEffCp of an EffLengthRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowLEffCp(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).LEffCp = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores LEffNc of an EffLengthRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowLEffNc(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).LEffNc = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores LEff1 of an EffLengthRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowLEff1(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).LEff1 = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores LEff2 of an EffLengthRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowLEff2(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).LEff2 = (EC3.Data.ResultDouble)(value);
        }

        /// <summary>
        /// Stores LEffCpG of an EffLengthRow, a separate member from LEffCp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowLEffCpG(object target, object value)
        {
            ((EC3.Data.EffLengthRow)(target)).LEffCpG = (EC3.Data.ResultDouble)(value);
        }
    }
}
