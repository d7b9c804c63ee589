/*
 * Computes per-brace side-wall and beta-transition resistances for tube truss nodes, plus
 * section-property and interpolation helpers. Results go into TubeVariable arrays at the slot
 * GetBraceSlotForNode gives each brace, with Exist set and a table reference attached.
 * CalculateTransitionValues reads face values and two side-wall arrays, so those must be filled
 * before it runs.
 */
using EC3.Data;
using System;

namespace EC3.Calc
{
	public partial class TubeTrussCalc : BaseCalc
	{
		private byte CalculateSideWallMoments(TubeTrussData.NodeType nodeType, TubeVariable beta, TubeVariable[] results)
		{
			byte count = 0;
			switch (nodeType)
			{
			case TubeTrussData.NodeType.NodeX:
			case TubeTrussData.NodeType.NodeT:
				for (byte i = 0; i < this.GetBraceCount(nodeType); i++)
				{
					byte index = this.GetBraceSlotForNode(i);
					// Side-wall moments apply only for beta from 0.85 to 1.0, widened by Tolerance
					// on each side; outside that range no slot is written or counted.
					if (beta.Value < 0.85 - Tolerance || beta.Value > 1.0 + Tolerance)
					{
						continue;
					}
					// X nodes use 80% of the chord yield strength.
					double strength = (nodeType == TubeTrussData.NodeType.NodeX) ? 0.8 * this.chordYieldStrength : this.chordYieldStrength;
					double height = this.diagHeights[index];
					// Moment is 0.5·fy·t·(h+5t)² divided by gammaM5, then scaled by KnmmToKnm; for
					// example h = 100 and t = 10 give (150)² = 22500.
					results[index].Value = KnmmToKnm * (0.5 * strength * this.chordThickness * (height + 5.0 * this.chordThickness) * (height + 5.0 * this.chordThickness)) / this.gammaM5;
					results[index].Exist = true;
					results[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127864);
					count++;
				}
				break;
			}
			// Number of slots filled; zero for any node type other than X or T.
			return count;
		}

		/// <summary>
		/// Straight line in beta from valueAtLowerBeta at 0.85 to valueAtUpperBeta at 1.0, and both
		/// branches give that same line. For example, beta 0.925 with values 10 and 20 gives 15.
		/// </summary>
		private double InterpolateBeta(double beta, double valueAtLowerBeta, double valueAtUpperBeta)
		{
			if (valueAtUpperBeta > valueAtLowerBeta)
			{
				return (beta - 0.85) * (valueAtUpperBeta - valueAtLowerBeta) / 0.15 + valueAtLowerBeta;
			}
			return valueAtUpperBeta + (valueAtLowerBeta - valueAtUpperBeta) * (1.0 - beta) / 0.15;
		}

		private void CalculateTransitionValues(TubeVariable beta, TubeVariable[] faceValues, TubeVariable[] firstWallValues, TubeVariable[] secondWallValues, TubeVariable[] results)
		{
			if (this.nodeType != TubeTrussData.NodeType.NodeT && this.nodeType != TubeTrussData.NodeType.NodeY && this.nodeType != TubeTrussData.NodeType.NodeX)
			{
				return;
			}
			for (byte i = 0; i < this.GetBraceCount(this.nodeType); i++)
			{
				byte index = this.GetBraceSlotForNode(i);
				// The value at beta 1.0 is the larger of the two side-wall values.
				results[index].Value = this.InterpolateBeta(beta.Value, faceValues[index].Value, MathMax(firstWallValues[index].Value, secondWallValues[index].Value));
				results[index].Exist = true;
				results[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127880);
			}
		}

		private void CalculateSectionProperties(double thickness, double[] lengths, out double neutralAxis, out double lowerModulus, out double upperModulus)
		{
			// Area-weighted centroid: plates 0 and 1 stand upright from zero, plate 2 is centred
			// at -t/2, and two plates of length lengths[3] are centred at lengths[0]+t/2.
			neutralAxis = thickness * (lengths[0] * 0.5 * lengths[0] + lengths[1] * 0.5 * lengths[1] + lengths[2] * (-thickness / 2.0) + 2.0 * lengths[3] * (lengths[0] + thickness / 2.0));
			neutralAxis = neutralAxis / (thickness * (lengths[0] + lengths[1] + lengths[2] + 2.0 * lengths[3]));
			// Parallel-axis theorem: each plate's own inertia plus area times its squared offset
			// from the neutral axis.
			double inertia = MathPow(lengths[0], 3.0) * thickness / 12.0 + lengths[0] * thickness * (0.5 * lengths[0] - neutralAxis) * (0.5 * lengths[0] - neutralAxis) + MathPow(lengths[1], 3.0) * thickness / 12.0 + lengths[1] * thickness * (0.5 * lengths[1] - neutralAxis) * (0.5 * lengths[1] - neutralAxis) + lengths[2] * thickness * thickness * thickness / 12.0 + lengths[2] * thickness * (0.5 * thickness + neutralAxis) * (0.5 * thickness + neutralAxis) + 2.0 * (lengths[3] * thickness * thickness * thickness / 12.0 + lengths[3] * thickness * (lengths[0] + 0.5 * thickness - neutralAxis) * (lengths[0] + 0.5 * thickness - neutralAxis));
			// Each modulus divides by the distance from the neutral axis to the outer fibre on
			// that side.
			lowerModulus = inertia / (neutralAxis + 0.5 * thickness);
			upperModulus = inertia / (lengths[0] + 0.5 * thickness - neutralAxis);
		}

		private double Interpolate(double lowerValue, double upperValue, double lowerKey, double upperKey, double key)
		{
			// Coincident keys would divide by zero, so the two values are averaged instead.
			if (Math.Abs(upperKey - lowerKey) < Tolerance)
			{
				return (lowerValue + upperValue) / 2.0;
			}
			if (lowerValue < upperValue)
			{
				return lowerValue + (key - lowerKey) * (upperValue - lowerValue) / (upperKey - lowerKey);
			}
			return upperValue + (upperKey - key) * (lowerValue - upperValue) / (upperKey - lowerKey);
		}

		/// <summary>
		/// Piecewise factor: for example, ratio 0.395 gives 0.8 + 0.035·0.05/0.07 = 0.825; any
		/// ratio above 0.51 gives 1.0.
		/// </summary>
		private double GetReductionFactor(double ratio)
		{
			if (ratio <= 0.36)
			{
				return 0.8;
			}
			if (ratio <= 0.43)
			{
				return this.Interpolate(0.8, 0.85, 0.36, 0.43, ratio);
			}
			if (ratio <= 0.51)
			{
				return this.Interpolate(0.85, 0.9, 0.43, 0.51, ratio);
			}
			return 1.0;
		}
	}
}
