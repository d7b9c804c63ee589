/*
 * Fills the TStub record of a CheckState from the plate, column and bolt inputs. It then derives
 * effective lengths, the plate's plastic moment and the tension resistance. Each value is written
 * before a later line reads it, so the assignments must keep their order.
 */
using System;

using System.Windows.Controls;

namespace EC3.Calc
{
	public partial class CTubeBaseCalc : BaseCalc
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ComputeStiffenedTStub(CTubeBaseCalc.CheckState calcData)
		{
			// Returns before any TStub field is set when this call with 520 is true.
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(520))
			{
				return;
			}

			calcData.TStub.Height = MilliToValue(calcData.PlateDiameter);

			while (true)
			{
				calcData.TStub.ColumnDiameter = MilliToValue(calcData.ColumnH);
				calcData.TStub.Throat = MilliToValue(calcData.A);

				if (!IsFalse())
				{
					calcData.TStub.EdgeDistance = MilliToValue(calcData.BoltDistUpper);
					if (!IsTrue())
					{
						return;
					}

					calcData.TStub.Thickness = MilliToValue(calcData.PlateThickness);
					calcData.TStub.Fy = ValueToKilo(calcData.PlateFy);
					calcData.TStub.Ym0 = calcData.Ym0;
					calcData.TStub.BoltCount = calcData.AnchBoltNum;
					// Bolt-circle circumference over twice the bolt count; e.g. Height 400 and
					// EdgeDistance 50 give 2π·150 ≈ 942.5, and 4 bolts give about 117.8.
					calcData.TStub.HalfPitch = 6.283185307179586 * (calcData.TStub.Height / 2.0 - calcData.TStub.EdgeDistance) / (2.0 * calcData.AnchBoltNum);
					calcData.TStub.M2 = calcData.TStub.HalfPitch;
					// This half-difference, less the wall value and half of the third field, is
					// combined with the value above by Min.
					calcData.TStub.EffMx = Min((calcData.TStub.Height - calcData.TStub.ColumnDiameter) / 2.0 - calcData.TStub.EdgeDistance - calcData.TStub.Throat / 2.0, calcData.TStub.M2);
					calcData.TStub.EffM = Min(calcData.TStub.M2, calcData.TStub.EffMx);
					calcData.TStub.LEffNc = calcData.TStub.EffM * CalcUtils.GetCoefficient_a(calcData.TStub.EffM, calcData.TStub.EdgeDistance, calcData.TStub.M2);
					// Takes the smaller of 2π·EffM and π·EffM plus twice the edge distance.
					calcData.TStub.LEffCp = Min(6.283185307179586 * calcData.TStub.EffM, Math.PI * calcData.TStub.EffM + 2.0 * calcData.TStub.EdgeDistance);
					calcData.TStub.LEff1 = Min(calcData.TStub.LEffCp, calcData.TStub.LEffNc);
				}

				// The divisor is the field copied from Ym0; zero there yields infinity or
				// NaN, not an exception.
				calcData.TStub.Mpl1Rd = 0.25 * calcData.TStub.LEff1 * Math.Pow(calcData.TStub.Thickness, 2.0) * calcData.TStub.Fy / calcData.TStub.Ym0;
				if (IsTrue())
				{
					break;
				}
			}

			// Divides by EffM, so a zero EffM yields infinity or NaN rather than an exception.
			calcData.TStub.TensionResistance = calcData.TStub.BoltCount * 2.0 * calcData.TStub.Mpl1Rd / calcData.TStub.EffM;
		}
	}
}
