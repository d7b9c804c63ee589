/*
 * Holds the closed-form helpers that the column-base calculation uses for areas, centroids, bolt
 * spacing and resistance terms, together with thin static accessors that read fields from the data
 * model. Each accessor takes an untyped Object, casts it to one concrete data class and returns a
 * single property. Most of these return Object again, so a caller can pass one accessor's result
 * into the next, for example a section taken from the parent data into a section property reader.
 * Nearly all members are static and keep no state; only GetCountOrOne reads the instance's data
 * field, and ClampLength and LimitedResistance branch on the result of IsFalse.
 */
using System;
using System.Windows;

using EC3.Data;

namespace EC3.Calc
{
	public partial class CTubeBaseCalc: BaseCalc
	{
#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		double ClampLength(double b, double c, double d)
		{
			// The length c is capped at 3.3·d and then at b. For example, b = 200, c = 150 and d =
			// 40 give a cap of 132, so c becomes 132; that is below 200, so 132 is returned.
			if (c > 3.3 * d)
			{
				// When IsFalse returns true here, the method returns b at once, even if b is
				// larger than 3.3·d, and the second cap below never runs.
				if (IsFalse())
				{
					c = b;
					return c;
				}
				c = 3.3 * d;
			}
			// This check also runs when c was at or below 3.3·d from the start, so the result
			// never exceeds b on this path.
			if (c > b)
			{
				c = b;
			}
			return c;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		double GetCountOrOne()
		{
		     // The stiffener count is truncated by the int cast and then widened back to double,
		     // so a fractional count loses its fraction. When no stiffeners are present the result
		     // is 1, which keeps any product or division by it neutral.
		     return ( IsStiffenersPresent(this.data) ) ? (int)GetStiffenersNumber(this.data) : 1;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double CubeTerm(double b, double c)
		{
			// This is two thirds of the difference of cubes. For example, b = 3 and c = 0 give
			// 2·27/3 = 18.
			return 2 * (Pow(b, 3) - Pow(c, 3)) / 3;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double HalfRingArea(double b, double c)
		{
			// This is half the area between circles of radii b and c. For example, b = 2 and c = 1
			// give π·3/2 ≈ 4.71.
			return Math.PI * (Pow(b, 2) - Pow(c, 2)) / 2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double HalfRingCentroid(double b, double c)
		{
			// This matches the centroid distance of a half annulus with outer radius b and inner
			// radius c. When the radii are equal the denominator would be zero, so 0 is returned
			// instead. For example, b = 2 and c = 0 give 32/(12π) ≈ 0.849.
			return (Pow(b, 2) - Pow(c, 2)) == 0 ? 0 : 4 * (Pow(b, 3) - Pow(c, 3)) / (3 * Math.PI * (Pow(b, 2) - Math.Pow(c, 2)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double RatioToLeverArm(double b, double c, double d, double e)
		{
			// The divisor is half of c − d plus e, and a zero divisor returns 0 instead of
			// dividing. For example, b = 1000, c = 300, d = 100 and e = 50 give a divisor of 150
			// and a result of about 6.67.
			return ((c - d) / 2 + e == 0) ? 0 : b / ((c - d) / 2 + e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double ChordLength(double b, double c, double d)
		{
			// The angle π/b is worked out before the branch, but it is used only when b is greater
			// than 2.
			double value = Math.PI / b;
			// With at most two items, the distance is the straight span c + 2·d. With more items,
			// it is the chord between neighbours spaced evenly on a circle of radius c + d. For
			// example, b = 4, c = 100 and d = 20 give 2·120·sin(π/4) ≈ 169.7.
			return b <= 2 ? c + 2 * d : 2 * (c + d) * Sin(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double HalfPlusOffset(double b, double c)
		{
			// This returns the offset c plus half of b. For example, b = 300 and c = 40 give 190.
			return c + b / 2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double HalfDifference(double b, double c)
		{
			// For example, b = 300 and c = 100 give 100. The result is negative when c exceeds b.
			return (b - c) / 2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double ApplyToRatio(double b, double c)
		{
			// The ratio b/c is passed to Log, so c must be nonzero and the ratio must be positive
			// for a finite result.
			return Log(b / c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double IncrementByTwo(double b)
		{
			return b + 2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double QuadraticRoot(double b, double c)
		{
			// This has the form (c + root of c² − 4·b)/(2·b), the larger root of b·x² − c·x + 1 =
			// 0. It needs b to be nonzero and c² to be at least 4·b. For example, b = 1 and c = 5
			// give (5 + √21)/2 ≈ 4.79.
			return 1 / (2 * b) * (c + Pow(Pow(c, 2) - 4 * b, 0.5));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double BoltMomentTerm(double b, double c, double d, double e)
		{
			// The result is b²·c·π·d divided by 2·e, so e must be nonzero. For example, b = 2, c =
			// 3, d = 1 and e = 1 give 12π/2 ≈ 18.85.
			return Pow(b, 2) * c * Math.PI * d / (2 * e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double HalfPlusSum(double b, double c, double d)
		{
			// This returns half of b plus the two offsets c and d. For example, b = 100, c = 20
			// and d = 30 give 100.
			return b / 2 + c + d;
		}

		#region ANCHOR bolt
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double ReducedProduct(double b, double c, double d)
		{
			// This is 0.9 of the product b·c, divided by d. For example, b = 800, c = 245 and d =
			// 1.25 give 141120.
			return 0.9 * b * c / d; 
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double ReducedResistance(double b, double c, double d, double e, double g)
		{
		    // The denominator is 1 − 1/d + 1/(d·Log(e / g)). d and g must be nonzero, and the
		    // result becomes unbounded if that sum reaches zero.
		    return b * c / (1 - 1 / d + 1 / (d * Log(e / g)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double DiameterReductionFactor(double b)
		{
			// The factor is 1 up to b = 32 and then falls by 0.01 for each unit above that,
			// reaching 1 exactly at the boundary so there is no jump. For example, b = 36 gives
			// 0.96. Above b = 132 the factor turns negative.
			return (b <= 32) ? 1 : (132 - b) / 100;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double CircularProduct(double b, double c, double d, double e)
		{
			// For example, b = 2, c = 3, d = 4 and e = 1 give 0.6·π·24 ≈ 45.24.
			return 0.6 * Math.PI * b * c * d / e;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double TensileStrengthTerm(double b, double c)
		{
			// b is raised to the two-thirds power, scaled by 0.21 and divided by c. For example, b
			// = 27 and c = 1 give 0.21·9 = 1.89.
			return 0.21 * Pow(b, 2.0 / 3.0) / c;
		}
		#endregion ANCHOR bolt

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double CylinderTerm(double b, double c, double d)
		{
			// This returns the product of π, b, c and d. For example, b = 1, c = 2 and d = 3 give
			// 6π ≈ 18.85.
			return Math.PI * b * c * d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double SpreadWidth(double b, double c)
		{
		    // The spread adds 2·c divided by Tan of 45 degrees. The angle is passed through
		    // ConvertAngle with flag false before use.
		    double value = b + 2 * c / Tan(ConvertAngle(45, false));
		    
		    // The widened value is capped at three times the base width b. A spread that would
		    // exceed 3·b comes back as exactly 3·b.
		    return value < 3 * b ? value : 3 * b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double CircleArea(double b)
		{
			// This is the area of a circle from its diameter. For example, b = 20 gives 100π ≈
			// 314.16.
			return Math.PI * Pow(b, 2) / 4;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double BoltArea(double b)
		{
			// This uses the same diameter-based circle area as CircleArea. For example, b = 16
			// gives 64π ≈ 201.06.
			return Math.PI * Pow(b, 2) / 4;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double StressOnCircle(double b, double c, double d)
		{
			// The product b·c is divided by the area of a circle of diameter d, so d must be
			// nonzero. For example, b = 2, c = 100π and d = 10 give 200π/(25π) = 8.
			return b * c / (Math.PI * Pow(d, 2) / 4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double RootTerm(double b, double c, double d, double e)
		{
			// b is scaled by Sqrt of c/(3·d·e), so d and e must be nonzero.
			return b * Sqrt(c / (3 * d * e));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double ReducedWidth(double b, double c, double d)
		{
			// Twice c and twice d are taken off the width b. For example, b = 300, c = 10 and d =
			// 20 give 240. The result can go negative.
			return b - 2 * c - 2 * d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double SumFunction(double b, double c, double d)
		{
			// b widened by 2·c is capped at d. For example, b = 100, c = 30 and d = 150 give 150.
			return Min(b + 2 * c, d);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double RingArea(double b, double c)
		{
			// This is the area between two circles given by their diameters b and c. For example,
			// b = 60 and c = 40 give π·2000/4 ≈ 1570.8.
			return Math.PI * (Pow(b, 2) - Pow(c, 2)) / 4;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double ProductRatio(double b, double c, double d)
		{
			// This returns b·c divided by d, so a zero d gives no finite result.
			return b * c / d;
		}

		/// <summary>
		/// With the flag method false on entry, the result is the smaller of b·c·Sqrt(d / b) and
		/// 3·c·b. For example, b = 2 and c = 10 give a limit of 60, so any larger product comes
		/// back as 60.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static double LimitedResistance(double b, double c, double d)
		{
			// result starts at 0, so if IsFalse returns true on entry, the first check returns 0
			// whenever the limit is nonnegative.
			double result = 0;
			double limit;
			if (!IsFalse())
			{
				result = b * c * Sqrt(d / b);
			}
			while (true)
			{
				// The limit is recomputed on each pass, but it depends only on b and c, so it is
				// the same value every time.
				limit = 3 * c * b;
				if (result <= limit)
				{
					return result;
				}
				if (!IsFalse())
				{
					return limit;
				}
				// The product is computed here only after the limit check, when the earlier
				// IsFalse call returned true.
				result = b * c * Sqrt(d / b);
			}
		}

		#endregion Methods

		#region Calculation
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCTubeBaseRatio(Object data, double value) {
			((IssueData)data).CTubeBaseRatio = value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetCTubeBaseData(Object data) {
			// Each of these readers casts its argument with an explicit cast, so a wrong type
			// throws InvalidCastException. A null argument passes the cast and then fails when the
			// property is read.
			return ((ElementData)data).CTubeBaseData;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetCodeParameters(Object data) {
			return ((ElementData)data).CodeParameters;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetColumnSection(Object data) {
			// The section comes back as Object, ready to pass to the section readers below, such
			// as GetSectionH or GetSectionType.
			return ((ColBaseParentData)data).ColumnSection;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetColumnMaterial(Object data) {
			return ((ColBaseParentData)data).ColumnMaterial;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPlateWidth(Object data) {
			// This reads the width from a PlateData, not from the parent data, so the caller must
			// pass in a plate object first.
			return ((PlateData)data).Width;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetEndPlate(Object data) {
			return ((ColBaseParentData)data).EndPlate;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetPlateMaterial(Object data) {
			return ((ColBaseParentData)data).PlateMaterial;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWeldThickWeb(Object data) {
			return ((ColBaseParentData)data).WeldThickWeb;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetIsWebStiffenersPresent(Object data) {
			return ((ColBaseParentData)data).IsWebStiffenersPresent;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetWebStiffeners(Object data) {
			// The stiffener object comes back untyped. Its height, thickness and presence are read
			// later through the StiffenerData readers.
			return ((ColBaseParentData)data).WebStiffeners;
		}
			 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetStiffenerCutEs(Object data) {
			// The argument must be a StiffenerCutData, not a StiffenerData, even though both
			// describe stiffeners.
			return ((StiffenerCutData)data).Es;
		}
			 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWeldThickStiffHor(Object data) {
			return ((ColBaseParentData)data).WeldThickStiffHor;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWeldThickStiffVer(Object data) {
			return ((ColBaseParentData)data).WeldThickStiffVer;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static EffectiveAreaOfBoltForShear GetEffectiveAreaOfBoltForShear(Object data) {
			// The code parameters object comes from GetCodeParameters, and this reader and the
			// four safety coefficient readers below all cast it to CodeParametersData.
			return ((CodeParametersData)data).EffectiveAreaOfBoltForShear;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPartialSafetyCoeffM0(Object data) {
			return ((CodeParametersData)data).PartialSafetyCoeffM0;
		}	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPartialSafetyCoeffM1(Object data) {
			return ((CodeParametersData)data).PartialSafetyCoeffM1;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPartialSafetyCoeffM2(Object data) {
			return ((CodeParametersData)data).PartialSafetyCoeffM2;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPartialSafetyCoeffM3(Object data) {
			return ((CodeParametersData)data).PartialSafetyCoeffM3;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetColumnRotated(Object data) {
			return ((ColBaseParentData)data).ColumnRotated;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSectionH(Object data) {
			// The section properties come back as Object. Where a caller needs a number, it passes
			// the result to GetCellValue.
			return ((BraveRex.Data.Section)data).H;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ValueToMilli(double value) {
			// This hands the value to the unit converter and adds no logic of its own.
			// ValueToSquareMilli and ValueToCubicMilli below work the same way.
			return BraveRex.Converters.Units.ValueToMilli(value);
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSectionB(Object data) {
			return ((BraveRex.Data.Section)data).B;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetCellValue(Object cell) {
			// The Object is first cast to DataCell and then converted to double through that
			// type's explicit conversion, so a boxed double passed in directly would fail the
			// first cast.
			return (double)(BraveRex.Data.DataCell)cell;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetColumnLength(Object data) {
			return ((ColBaseParentData)data).ColumnLength;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSectionES(Object data) {
			return ((BraveRex.Data.Section)data).ES;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSectionMSY(Object data) {
			return ((BraveRex.Data.Section)data).MSY;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSectionSX(Object data) {
			return ((BraveRex.Data.Section)data).SX;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ValueToSquareMilli(double value) {
			return BraveRex.Converters.Units.ValueToSquareMilli(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSectionAvy(Object data) {
			return ((BraveRex.Data.Section)data).Avy;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetSectionResistance(Object material, Object section) {
			// The material decides the resistance from the whole section. The overload
			// GetThicknessResistance further down takes a plate thickness instead.
			return ((BraveRex.Data.Material)material).GetResistance((BraveRex.Data.Section)section);
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetWedgeSection(Object data) {
			return ((ColBaseParentData)data).WedgeSection;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetSectionType(Object data) {
			// This returns the section type as a raw int; any meaning the values carry is defined
			// elsewhere.
			return ((BraveRex.Data.Section)data).Type;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWedgeLength(Object data) {
			return ((ColBaseParentData)data).WedgeLength;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSectionRA(Object data) {
			return ((BraveRex.Data.Section)data).RA;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetSectionEA(Object data) {
			return ((BraveRex.Data.Section)data).EA;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetSectionMaximum(Object material, Object section) {
			// Like GetSectionResistance, this passes the section to the material, but it calls
			// GetMaximum instead of GetResistance.
			return ((BraveRex.Data.Material)material).GetMaximum((BraveRex.Data.Section)section);
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetIsWedgePresent(Object data) {
			return ((ColBaseParentData)data).IsWedgePresent;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetFoundPlate(Object data) {
			return ((ColBaseParentData)data).FoundPlate;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoxWidth(Object data) {
			// Width and height come from a BoxData, which is a separate object from the parent
			// column-base data.
			return ((BoxData)data).Width;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoxHeight(Object data) {
			return ((BoxData)data).Height;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetCharResistFoot(Object data) {
			return ((ColBaseParentData)data).CharResistFoot;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetCharResistGrout(Object data) {
			return ((ColBaseParentData)data).CharResistGrout;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetGamma(Object data) {
			// Gamma is read from the parent column-base data, apart from the partial safety
			// coefficients on CodeParametersData.
			return ((ColBaseParentData)data).Gamma;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPlateDiameter(Object data) {
			return ((PlateData)data).Diameter;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetEndPlate1(Object data) {
			return ((ColBaseParentData)data).EndPlate1;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPlateThickness(Object data) {
			return ((PlateData)data).Thickness;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetThicknessResistance(Object material, double thickness) {
			// The material gives a thickness-based resistance, here for a plate thickness read
			// through GetPlateThickness.
			return ((BraveRex.Data.Material)material).GetResistance(thickness);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetThicknessMaximum(Object material, double thickness) {
			return ((BraveRex.Data.Material)material).GetMaximum(thickness);
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetStiffMaterial(Object data) {
			return ((ColBaseParentData)data).StiffMaterial;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetStiffenerHeight(Object data) {
			return ((StiffenerData)data).Height;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetStiffenerThickness(Object data) {
			return ((StiffenerData)data).Thickness;
		} 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ConvertAngle(double angle, bool flag) {
			// The angle and flag are passed straight to the data utilities' ConvertAngle.
			// SpreadWidth calls this with 45 and false.
			return EC3.Data.Utils.ConvertAngle(angle, flag);
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetStiffenerIsPresent(Object data) {
			return ((StiffenerData)data).IsPresent;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ValueToCubicMilli(double value) {
			return BraveRex.Converters.Units.ValueToCubicMilli(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetAnchorBolts(Object data) {
			return ((ColBaseParentData)data).AnchorBolts;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoltSectionEff(Object data) {
			// The section and hole diameter are read from a Bolt, while diameter, rows and
			// distances are read from a BoltData, so the two kinds of readers need different
			// objects.
			return ((Bolt)data).SectionEff;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetBoltDiameter(Object data) {
			// The bolt diameter comes back as Object, not as a number.
			return ((BoltData)data).BoltDiameter;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoltHoleDiameter(Object data) {
			return ((Bolt)data).HoleDiameter;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetBoltRowsCount(Object data) {
			return ((BoltData)data).RowsCount;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoltDistanceUpper(Object data) {
			return ((BoltData)data).DistanceUpper;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoltDistanceLower(Object data) {
			return ((BoltData)data).DistanceLower;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetBoltClass(Object data) {
			return ((BoltData)data).BoltClass;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoltClassTensRes(Object data) {
			// The argument must be the BoltClass object returned by GetBoltClass, not the BoltData
			// it came from.
			return ((BoltClass)data).TensRes;
		} 
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double MegaToValue(double value)
		{
		    // This calls the converter's MegaToValue in the opposite direction from the ValueTo
		    // readers above.
		    return BraveRex.Converters.Units.MegaToValue(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetReductCoeffBeta(Object data) {
			return ((ColBaseParentData)data).ReductCoeffBeta;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetAnchorBoltHeightEffective(Object data) {
			// This reads the effective height from an AnchorBoltData, the type that the anchor
			// bolt members need.
			return ((AnchorBoltData)data).HeightEffective;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWeldThickWedge(Object data) {
			return ((ColBaseParentData)data).WeldThickWedge;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetCTubeBaseCases(Object data) {
			// The cases are read from IssueData, the same type that SetCTubeBaseRatio writes to,
			// so one issue object serves as both input and output.
			return ((IssueData)data).CTubeBaseCases;
		} 
		#endregion Calculation
	}
}
