/*
 * Works out the bearing capacity of a column base plate on concrete and the utilization of the
 * column's axial force against it. CalculateBearingCapacity resets and fills data.Bearing step by
 * step. It first finds a design strength for the whole plate and from it the bearing width c. It
 * then builds flange, web and extension stub areas around the column from c. GetBearingStrength
 * supplies each stub's strength from its own dimensions and reads ConcreteDesignStrength and
 * JointCoefficient from data.Bearing, so those two must be set before it is called.
 */
using System;
using System.Runtime.CompilerServices;
using CommunicationComponents;
using EC3.Data;
using BraveRex;
using BraveRex.Converters;

namespace EC3.Calc
{
	public partial class ColBaseCalc : BaseCalc
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateBearingCapacity(ColBaseCalc.ColumnBaseData data)
		{
			// When this check with 416 fails, the method returns before anything is written, so
			// data keeps its previous Bearing, BearingCapacity and Utilization.
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(416))
			{
				return;
			}
			data.Bearing = default(ColBaseCalc.BearingData);
			double concreteFactor = 1.0;
			// Under the BS annex the concrete strength is scaled by 0.85; every other annex keeps
			// 1.0.
			if (GetNationalAnnex(App.mainProject.Data.Element.CodeParameters) == NadionalAnex.BS_Anex)
			{
				concreteFactor = 0.85;
			}
			data.Bearing.PlateWidth = ToLength(data.BasePlateWidth);
			data.Bearing.PlateLength = ToLength(data.BasePlateLength);
			data.Bearing.ConcreteDesignStrength = concreteFactor * ToStress(Resolve(data.ConcreteStrength, data.GroutStrength) / data.ConcreteSafetyFactor);
			// Set before any GetBearingStrength call, because that method multiplies every stub's
			// resistance by this 2/3.
			data.Bearing.JointCoefficient = 0.6666666666666666;
			// Bearing strength of the full plate, used only to derive the bearing width c below.
			data.Bearing.BearingStrength = this.GetBearingStrength(data, data.Bearing.PlateWidth, data.Bearing.PlateLength);
			data.Bearing.YieldStrength = ToStress(data.PlateYieldStrength);
			// In mm, as the lengths that the bearing width c below is added to.
			data.Bearing.PlateThickness = data.PlateThicknessInput;
			// A zero strength would divide by zero in the square root, so c falls back to 0 and
			// each stub shrinks to the bare steel outline.
			if (data.Bearing.BearingStrength != 0.0)
			{
				data.Bearing.BearingWidth = Resolve(data.Bearing.PlateThickness * SquareRoot(data.Bearing.YieldStrength / (3.0 * data.Bearing.BearingStrength * data.SteelSafetyFactor)));
			}
			else
			{
				data.Bearing.BearingWidth = 0.0;
			}
			if (data.HasStiffeners)
			{
				data.Bearing.StubWidth = data.BasePlateWidth - 2.0 * data.EdgeOffset;
				data.Bearing.WebLength = data.WebSpacing + data.WebThickness;
			}
			else
			{
				data.Bearing.StubWidth = data.ColumnWidth;
				data.Bearing.WebLength = data.WebSpacing;
			}
			// The stub runs c past each side of the stub width but never beyond the plate, e.g.
			// 200 + 2·30 = 260 against a 300 plate gives 260.
			data.Bearing.FlangeStubLength = ToLength(Lesser(data.Bearing.StubWidth + 2.0 * data.Bearing.BearingWidth, data.BasePlateWidth));
			// Spreads outward by c, capped by the plate overhang, and inward by c, capped by half
			// the column depth, either side of the flange thickness.
			data.Bearing.FlangeStubWidth = ToLength(Lesser((data.BasePlateLength - data.ColumnDepth) / 2.0, data.Bearing.BearingWidth) + data.FlangeThickness + Lesser(data.ColumnDepth / 2.0, data.Bearing.BearingWidth));
			data.Bearing.WebStubLength = ToLength(Resolve(data.ColumnDepth - 2.0 * data.Bearing.BearingWidth, 0.0));
			data.Bearing.WebStubWidth = Units.MilliToValue(Lesser((data.BasePlateWidth - data.ColumnWidth) / 2.0, data.Bearing.BearingWidth) + data.Bearing.WebLength + Lesser(data.ColumnWidth / 2.0, data.Bearing.BearingWidth));
			data.Bearing.ExtensionLength = ToLength(Resolve(data.BasePlateLength - data.ColumnDepth - 2.0 * data.Bearing.BearingWidth - 2.0 * data.EdgeOffset + 2.0 * Lesser(data.EdgeOffset, data.Bearing.BearingWidth), 0.0)) / 2.0;
			data.Bearing.ExtensionWidth = ToLength(Lesser((data.BasePlateWidth - data.ColumnWidth) / 2.0, data.Bearing.BearingWidth) + data.WebThickness + Math.Min(data.ColumnWidth / 2.0, data.Bearing.BearingWidth));
			data.Bearing.FlangeArea = data.Bearing.FlangeStubWidth * data.Bearing.FlangeStubLength;
			data.Bearing.WebArea = data.Bearing.WebStubWidth * data.Bearing.WebStubLength;
			// The second flange is taken as identical to the first, so it reuses the same width
			// and length.
			data.Bearing.SecondFlangeArea = data.Bearing.FlangeStubWidth * data.Bearing.FlangeStubLength;
			data.Bearing.ExtraArea = 0.0;
			data.Bearing.ExtensionArea = 0.0;
			if (data.HasSingleExtension)
			{
				data.Bearing.ExtensionArea += data.Bearing.ExtensionWidth * data.Bearing.ExtensionLength;
			}
			// With extensions, a second web stub area is added and two extension areas are
			// counted.
			if (data.HasExtensions)
			{
				data.Bearing.WebArea += data.Bearing.WebStubWidth * data.Bearing.WebStubLength;
				data.Bearing.ExtensionArea += 2.0 * data.Bearing.ExtensionWidth * data.Bearing.ExtensionLength;
			}
			data.Bearing.TotalArea = data.Bearing.FlangeArea + data.Bearing.WebArea + data.Bearing.SecondFlangeArea + data.Bearing.ExtraArea + 2.0 * data.Bearing.ExtensionArea;
			data.Bearing.FlangeBearingStrength = this.GetBearingStrength(data, data.Bearing.FlangeStubLength, data.Bearing.FlangeStubWidth);
			data.Bearing.WebBearingStrength = this.GetBearingStrength(data, data.Bearing.WebStubWidth, data.Bearing.WebStubLength);
			data.Bearing.SecondFlangeBearingStrength = data.Bearing.FlangeBearingStrength;
			data.Bearing.ExtraBearingStrength = 0.0;
			data.Bearing.ExtensionBearingStrength = this.GetBearingStrength(data, data.Bearing.ExtensionWidth, data.Bearing.ExtensionLength);
			data.Bearing.BearingStrengthSum = data.Bearing.FlangeBearingStrength + data.Bearing.WebBearingStrength + data.Bearing.SecondFlangeBearingStrength + data.Bearing.ExtraBearingStrength + data.Bearing.ExtensionBearingStrength;
			// Capacity is the sum over stubs of area times that stub's own bearing strength.
			data.BearingCapacity = ToForce(data.Bearing.FlangeArea * data.Bearing.FlangeBearingStrength + data.Bearing.WebArea * data.Bearing.WebBearingStrength + data.Bearing.SecondFlangeArea * data.Bearing.SecondFlangeBearingStrength + data.Bearing.ExtraArea * data.Bearing.ExtraBearingStrength + data.Bearing.ExtensionArea * data.Bearing.ExtensionBearingStrength);
			data.Utilization = ToRatio(Magnitude(data.AxialForce) / data.BearingCapacity);
			// A zero capacity makes the ratio infinite or NaN, which is reported as zero
			// utilization.
			if (IsUndefined(data.Utilization) || IsUnbounded(data.Utilization))
			{
				data.Utilization = 0.0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double GetBearingStrength(ColBaseCalc.ColumnBaseData data, double width, double length)
		{
			double spreadWidth = 0.0;
			double spreadLength = 0.0;
			double loadedArea = 0.0;
			// When this check with 420 passes, loadedArea stays 0 and the method returns 0.
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(420))
			{
				loadedArea = width * length;
				spreadWidth = width + 2.0 * ToLength(data.FoundationDepth) / AngleFactor(Resolve(45.0, false));
				spreadWidth = Limit(ToLength(data.FoundationWidth), spreadWidth, width);
				spreadLength = length + 2.0 * ToLength(data.FoundationDepth) / AngleFactor(Resolve(45.0, false));
				spreadLength = Limit(ToLength(data.FoundationLength), spreadLength, length);
			}
			double spreadArea = spreadWidth * spreadLength;
			if (loadedArea == 0.0)
			{
				return 0.0;
			}
			// The spread area raises strength by sqrt(spread/loaded) but by no more than 3; e.g. a
			// spread four times the loaded area gives a factor of 2.
			double resistance = Lesser(loadedArea * data.Bearing.ConcreteDesignStrength * SquareRoot(spreadArea / loadedArea), 3.0 * loadedArea * data.Bearing.ConcreteDesignStrength);
			// Dividing by the loaded area turns the resistance back into a stress, e.g. 2/3 · 2 ·
			// fcd ≈ 1.33 fcd.
			return data.Bearing.JointCoefficient * resistance / loadedArea;
		}
	}
}
