/*
 * Computes chord shear and chord side-wall resistances of tube truss joints for the given node
 * type, writing results into per-brace TubeVariable arrays indexed by the slot from
 * GetBraceSlotForNode. Both methods loop over GetBraceCount(pos) braces, read the shared chord
 * geometry, yield strength, partial factors, brace angles and axial forces, and return how many
 * braces received a result, so 0 means the check did not apply. Side-wall checks run only for X, Y
 * and T nodes, when HasSideWallCheck allows them and beta exceeds 0.85.
 */
using System;
using EC3.Data;

namespace EC3.Calc
{

	public partial class TubeTrussCalc: BaseCalc
	{
		/// <summary>
		/// Overlapping K and N joints return 0, as do KT joints for slots 0 and 1; Y and T joints
		/// with beta below 0.85, or an X brace steeper than 90 degrees, return the count reached so
		/// far.
		/// </summary>
		private byte CalcChordShear(TubeTrussData.NodeType pos, TubeVariable beta, TubeVariable overlap, TubeVariable[] shearLoad, TubeVariable alpha, TubeVariable[] shearArea, TubeVariable[] shearResistance, TubeVariable[] chordResistance, TubeVariable[] braceResistance)
		{
			byte ret = 0;
			double sinphi = 0.0;
			double load = 0.0;
			alpha.Value = 0.0;
			switch (pos)
			{
				case TubeTrussData.NodeType.NodeK:
					// Each diagonal contributes the component of its axial force normal to the
					// chord, e.g. 100 at 30 degrees gives 50. Node types without a case, such as
					// NodeX, leave the load at 0.
					load = MathMax(diagAxialForces[0] * Math.Sin(Deg2Rad * diagAngles[0]), diagAxialForces[1] * Math.Sin(Deg2Rad * diagAngles[1]));
					break;
				case TubeTrussData.NodeType.NodeN:
					load = MathMax(diagAxialForces[2], diagAxialForces[0] * Math.Sin(Deg2Rad * diagAngles[0]));
					break;
				case TubeTrussData.NodeType.NodeKT:
					load = MathMax(MathMax(diagAxialForces[0] * Math.Sin(Deg2Rad * diagAngles[0]), diagAxialForces[1] * Math.Sin(Deg2Rad * diagAngles[1])), diagAxialForces[2]);
					break;
				case TubeTrussData.NodeType.NodeY:
					load = diagAxialForces[0] * Math.Sin(Deg2Rad * diagAngles[0]);
					break;
				case TubeTrussData.NodeType.NodeT:
					load = diagAxialForces[2];
					break;
			}
			// Every brace slot gets the same chord shear load; the second loop writes it again per
			// brace.
			for (byte count = 0; count < GetBraceCount(pos); count++)
			{
				shearLoad[GetBraceSlotForNode(count)].Value = load;
			}
			for (byte count = 0; count < GetBraceCount(pos); count++)
			{
				byte index = GetBraceSlotForNode(count);
				sinphi = Math.Sin(diagAngles[index] * Deg2Rad);
				switch (pos)
				{
					case TubeTrussData.NodeType.NodeKT:
						if (index < 2 && overlap.Value > Tolerance)
							return 0;
						if (IsCircular(index))
							alpha.Value = 0.0;
						else
							alpha.Value = Math.Sqrt(1.0 / (1.0 + 4.0 * (gapG1 + diagHeights[2] + gapG2) * (gapG1 + diagHeights[2] + gapG2) / (3.0 * (chordThickness + verticalPlateThickness) * (chordThickness + verticalPlateThickness))));
						shearArea[index].Value = (2.0 * chordHeight + alpha.Value * chordWidth) * (chordThickness + verticalPlateThickness);
						break;
					case TubeTrussData.NodeType.NodeK:
					case TubeTrussData.NodeType.NodeN:
						if (overlap.Value > Tolerance)
							return 0;
						if (IsCircular(index))
							alpha.Value = 0.0;
						else if (pos == TubeTrussData.NodeType.NodeK)
							alpha.Value = Math.Sqrt(1.0 / (1.0 + 4.0 * gapG * gapG / (3.0 * (chordThickness + verticalPlateThickness) * (chordThickness + verticalPlateThickness))));
						else
							alpha.Value = Math.Sqrt(1.0 / (1.0 + 4.0 * gapG2 * gapG2 / (3.0 * (chordThickness + verticalPlateThickness) * (chordThickness + verticalPlateThickness))));
						shearArea[index].Value = (2.0 * chordHeight + alpha.Value * chordWidth) * (chordThickness + verticalPlateThickness);
						break;
					case TubeTrussData.NodeType.NodeX:
					case TubeTrussData.NodeType.NodeY:
					case TubeTrussData.NodeType.NodeT:
						if (pos != TubeTrussData.NodeType.NodeX)
						{
							if (beta.Value < 0.85)
								return ret;
						}
						else if (diagAngles[index] > 90.0)
						{
							return ret;
						}
						// X, Y and T joints count only the two chord side walls as shear area.
						shearArea[index].Value = 2.0 * chordHeight * (chordThickness + verticalPlateThickness);
						break;
				}
				braceResistance[index].Exist = true;
				// Dividing by sin of the brace angle raises the resistance of shallow braces; at
				// 30 degrees it doubles compared with 90 degrees.
				braceResistance[index].Value = chordYieldStrength * shearArea[index].Value / (Math.Sqrt(3.0) * sinphi) / gammaM5;
				// Plastic shear resistance of the chord, e.g. 2000 * 355 / 1.732 ≈ 409900 before
				// gammaM0.
				shearResistance[index].Value = shearArea[index].Value * (chordYieldStrength / Math.Sqrt(3.0)) / gammaM0;
				braceResistance[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127816);
				shearLoad[index].Value = load;
				chordResistance[index].Exist = true;
				chordResistance[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127832);
				// Below full shear, the shear area keeps sqrt(1 - (V/Vpl)^2) of its yield
				// strength; V/Vpl = 0.6 keeps 0.8. Otherwise only the remaining area counts,
				// floored at 1E-05 so the result stays positive.
				if (Math.Abs(shearLoad[index].Value) < shearResistance[index].Value)
				{
					chordResistance[index].Value = ((chordArea - shearArea[index].Value) * chordYieldStrength + shearArea[index].Value * chordYieldStrength * Math.Sqrt(1.0 - shearLoad[index].Value / shearResistance[index].Value * (shearLoad[index].Value / shearResistance[index].Value))) / gammaM5;
				}
				else
				{
					chordResistance[index].Value = Math.Max((chordArea - shearArea[index].Value) * chordYieldStrength / gammaM5, 1E-05);
				}
				ret++;
			}
			return ret;
		}
		private byte CalcChordSideWall(TubeTrussData.NodeType pos, TubeVariable beta, TubeVariable[] phi, TubeVariable[] chi, TubeVariable[] lambda, TubeVariable[] fb, TubeVariable[] resistance)
		{
			byte count = 0;
			double sinphi = 0.0;
			double height = 0.0;
			double reduction = 0.0;
			double[] alphas = new double[2];
			switch (pos)
			{
				case TubeTrussData.NodeType.NodeX:
				case TubeTrussData.NodeType.NodeY:
				case TubeTrussData.NodeType.NodeT:
					break;
				default:
					return count;
			}
			if (!HasSideWallCheck())
				return count;
			for (byte brace = 0; brace < GetBraceCount(pos); brace++)
			{
				byte index = GetBraceSlotForNode(brace);
				// These defaults remain for tension braces, so their resistance uses the full
				// yield strength.
				phi[index].Value = 0.0;
				lambda[index].Value = 1.0;
				chi[index].Value = 1.0;
				fb[index].Value = chordYieldStrength;
				height = diagHeights[index];
				// Braces with beta at most 0.85 get no resistance and are not counted.
				if (!(beta.Value > 0.85))
					continue;
				sinphi = Math.Sin(Deg2Rad * diagAngles[index]);
				// Compression is negative; only compressed braces get a buckling reduction of the
				// side wall.
				if (diagAxialForces[index] < -Epsilon)
				{
					if (hasVerticalPlate)
						lambda[index].Value = 3.46 * (chordHeight / (chordThickness + verticalPlateThickness) - 2.0) * Math.Sqrt(1.0 / sinphi) / (Math.PI * Math.Sqrt(chordYoung / chordYieldStrength));
					else
						lambda[index].Value = 3.46 * (chordHeight / chordThickness - 2.0) * Math.Sqrt(1.0 / sinphi) / (Math.PI * Math.Sqrt(chordYoung / chordYieldStrength));
					lambda[index].Exist = true;
					// A 460 yield strength uses imperfection 0.13, others 0.21; 0.49 is also tried
					// and the smaller chi kept. At lambda 1.0: 0.21 gives chi ≈ 0.666, 0.49 gives
					// ≈ 0.540, so 0.540 is kept.
					if (Math.Abs(chordYieldStrength - 460.0) < Tolerance)
						alphas[0] = 0.13;
					else
						alphas[0] = 0.21;
					alphas[1] = 0.49;
					for (int curve = 0; curve <= 1; curve++)
					{
						phi[index].Value = 0.5 * (1.0 + alphas[curve] * (lambda[index].Value - 0.2) + lambda[index].Value * lambda[index].Value);
						phi[index].Exist = true;
						reduction = 1.0 / (phi[index].Value + Math.Sqrt(phi[index].Value * phi[index].Value - lambda[index].Value * lambda[index].Value));
						if (chi[index].Value > reduction)
						{
							chi[index].Value = reduction;
							chi[index].Exist = true;
						}
					}
					if (chi[index].Value > 1.0)
						chi[index].Value = 1.0;
					fb[index].Value = chi[index].Value * fb[index].Value;
					// X joints further scale the buckling stress by 0.8 * sin of the brace angle.
					if (pos == TubeTrussData.NodeType.NodeX)
						fb[index].Value *= 0.8 * sinphi;
				}
				// The effective wall length is 2h/sin + 10t, with t including the vertical plate
				// when present.
				if (hasVerticalPlate)
					resistance[index].Value = fb[index].Value * (chordThickness + verticalPlateThickness) / sinphi * (2.0 * height / sinphi + 10.0 * (chordThickness + verticalPlateThickness)) / gammaM5;
				else
					resistance[index].Value = fb[index].Value * chordThickness / sinphi * (2.0 * height / sinphi + 10.0 * chordThickness) / gammaM5;
				resistance[index].Exist = true;
				resistance[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127848);
				count++;
				// Circular braces take pi/4 of the rectangular value.
				if (IsCircular(index))
					resistance[index].Value = Math.PI / 4.0 * resistance[index].Value;
			}
			return count;
		}
	}
}
