using System;
using System.Resources;
using System.Runtime.CompilerServices;
using EC3.Data;
using BraveRex.Converters;
using BraveRex.Data;

namespace EC3.Calc
{
	public partial class BBClipCalc : BaseCalc
	{
		/// <summary>
		/// Fills result with the clip section properties for one connection. "loaded" chooses
		/// between two geometry branches, and every value after the branch is built from the fields
		/// that branch set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComputeClipSection(CheckState data, bool loaded, ref ClipWeld result)
		{
			// If this check fails, the method returns before the reset, so result keeps whatever
			// the caller passed in.
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(440))
			{
				return;
			}
			// Reset before any field is written, so that nothing from an earlier call remains. In
			// particular the field set only when !loaded stays zero on the loaded path.
			result = default(ClipWeld);
			double fullLeg = 0.0;
			double leg = 0.0;
			result.WeldLength = ToLength(data.IsAngle ? data.AngleHeight : data.PlateHeight);
			if (loaded)
			{
				result.Torsion = ForceFactor * ToKiloUnit(data.V) * ToLength(data.EccentricityX);
				result.Moment = ForceFactor * (ToKiloUnit(data.M) + ToLength(data.SecondEccentricityX) * ToKiloUnit(data.V));
				result.MomentArm = ToLength(data.MainHalfLength);
				result.Throat = ToLength(data.MainWeldThroat);
				result.LegLength = ToLength(data.IsAngle ? ((GetLongLeg(data) == default(LongLeg)) ? data.LongLegWidth : data.ShortLegWidth) : data.PlateThickness);
				// The offset is the leg length minus the value from EccentricityX plus half of
				// Beam2WebThickness. For example, 100 - 30 + 10/2 = 75.
				result.Offset = result.LegLength - ToLength(data.EccentricityX) + ToLength(data.Beam2WebThickness) / 2.0;
				// This overwrites the leg length set two lines above, but only after that length
				// has been used for the offset. Setting it to zero when the condition holds
				// removes the leg's own terms from the inertia sum below.
				result.LegLength = (GetUpperDistance(currentClip) > ToNumber(GetSectionHeight(currentClip.Beam1Section.Selected))) ? 0.0 : result.LegLength;
				// This is the parallel-axis sum: thickness³·width/12 + thickness·width·offset²,
				// plus the same pattern for the leg scaled by GAHON.... For example, with
				// thickness 10, width 8 and offset 5: 1000·8/12 + 10·8·25 ≈ 667 + 2000 = 2667.
				result.Ix = Math.Pow(result.Throat, 3.0) * result.WeldLength / 12.0 + result.Throat * result.WeldLength * Math.Pow(result.Offset, 2.0) + ClipCount * (Math.Pow(result.LegLength, 3.0) * result.Throat / 12.0 + Math.Pow(result.LegLength / 2.0 - result.Offset, 2.0) * result.LegLength * result.Throat);
			}
			else
			{
				result.Torsion = ForceFactor * (ToKiloUnit(data.M) + ToKiloUnit(data.V) * ToLength(data.SecondEccentricityX));
				result.Moment = 0.0;
				result.MomentArm = ToLength(data.SecondHalfLength);
				result.Throat = ToLength(data.SecondWeldThroat);
				// The leg-selection test is the reverse of the loaded branch. Here ToSecond picks
				// LongLegWidth, while the loaded branch picks LongLegWidth when GetLongLeg returns the default
				// LongLeg.
				leg = ToLength(data.IsAngle ? ((GetLongLeg(data) == LongLeg.ToSecond) ? data.LongLegWidth : data.ShortLegWidth) : data.PlateWidth);
				// This keeps the leg length before the deduction on the next line, because the
				// inertia term in the last line of this branch uses the full length.
				fullLeg = leg;
				// Unlike the other lengths, SecondEccentricityX is converted from millimetres directly
				// instead of going through ToLength.
				result.Offset = leg - BraveRex.Converters.Units.MilliToValue(data.SecondEccentricityX) + ToLength(data.MainWebThickness) / 2.0;
				leg -= ToLength(data.C);
				if (GetUpperDistance(currentClip) > GetUpperCopeDepth(currentClip))
				{
					// Each of the two checks can add the reduced leg. Both can hold, and then the
					// leg is counted twice.
					result.LegLength = result.LegLength + leg;
				}
				if (GetLowerDistance(currentClip) > GetLowerCopeDepth(currentClip))
				{
					result.LegLength = result.LegLength + leg;
				}
				result.Ix = Math.Pow(result.Throat, 3.0) * result.WeldLength / 12.0 + result.Throat * result.WeldLength * Math.Pow(result.Offset, 2.0) + ClipCount * (Math.Pow(result.LegLength, 3.0) * result.Throat / 12.0 + Math.Pow(result.LegLength / 2.0 - result.Offset, 2.0) * ToLength(fullLeg) * result.Throat);
			}
			// The values from here on are shared by both branches. Each divisor (Aw,
			// Io) is a sum that becomes zero only when the thickness or the lengths are
			// zero, and a zero divisor gives infinity or NaN because this is double division.
			result.Awz = ClipCount * result.WeldLength * result.Throat;
			result.Awx = ClipCount * result.LegLength * result.Throat;
			result.Aw = result.Awx + result.Awz;
			// This is the inertia about the other axis. Thickness and width swap roles compared
			// with the earlier term, and the leg's offset is half of the width.
			result.Iy = result.Throat * Math.Pow(result.WeldLength, 3.0) / 12.0 + ClipCount * (result.LegLength * Math.Pow(result.Throat, 3.0) / 12.0 + result.LegLength * result.Throat * Math.Pow(result.WeldLength / 2.0, 2.0));
			result.Io = result.Iy + result.Ix;
			result.SigmaN = ToKiloUnit(ForceFactor * ToKiloUnit(data.N) / result.Aw);
			result.SigmaM = ToKiloUnit(ForceFactor * result.Moment * result.MomentArm / result.Io);
			result.Sigma = result.SigmaM + result.SigmaN;
			if (!loaded)
			{
				// This value is set only when the leg is not loaded. On the loaded path it stays
				// at zero from the reset.
				result.TauN = ToKiloUnit(ForceFactor * ToKiloUnit(data.N) / result.Aw);
			}
			result.Tvz = ToKiloUnit(ForceFactor * ToKiloUnit(data.V) / result.Aw);
			result.HalfLength = ToLength(data.AngleHeight) / 2.0;
			// This eccentricity is the leg length minus the offset, and it becomes negative when
			// the offset is larger than the leg length.
			result.Eccentricity = result.LegLength - result.Offset;
			result.Tmz = ToLength(result.Torsion * result.Eccentricity / result.Io);
			result.Tmx = ToLength(result.Torsion * result.HalfLength / result.Io);
			result.WeldFu = Math.Min(Math.Abs(data.ClipFu), Math.Abs(data.BeamFu));
		}

		/// <summary>
		/// Computes the block tearing resistance of the angle's leg on the main beam (EN 1993-1-8,
		/// 3.10.2): its tension and shear planes, each less (n - 0.5) holes, which is why the counts
		/// below are taken minus 0.5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComputeClipEccentricity(CheckState data, ref AngleBlock result)
		{
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(444))
			{
				return;
			}
			result = default(AngleBlock);
			result.BoltColumns = data.MainBoltColumns;
			result.BoltRows = data.MainBoltRows;
			result.BoltDiameter = BraveRex.Converters.Units.MilliToValue(data.MainBoltDiameter);
			result.HoleDiameter = ToLength(data.MainHoleDiameter);
			result.Thickness = (GetLongLeg(data) == LongLeg.ToSecond) ? ToLength(data.ShortLegThickness) : ToLength(data.LongLegThickness);
			result.Fy = data.ClipFy;
			result.Fu = AsDouble(ToNumber(CountOf(data.ClipFu)));
			result.TensionLength = (GetLongLeg(data) == LongLeg.ToSecond) ? ToLength(data.ShortLegWidth - data.MainBoltDistSide) : ToLength(data.LongLegWidth - data.MainBoltDistSide);
			double width = data.AngleHeight;
			// The width is reduced by one of two edge distances, chosen by the sign of V.
			// Zero is treated as non-negative.
			width -= (data.V >= 0.0) ? data.MainBoltDistLower : data.MainBoltDistUpper;
			result.ShearLength = ToLength(width);
			// For example, with a distance of 80, a pitch of 20 and 3 rows: 80 - 20·2.5 = 30,
			// which is then multiplied by the factor from DOEOPC....
			result.Ant = (result.TensionLength - result.HoleDiameter * (result.BoltColumns - 0.5)) * result.Thickness;
			result.Anv = (result.ShearLength - result.HoleDiameter * (result.BoltRows - 0.5)) * result.Thickness;
			bool regular = false;
			// The spacing counts as regular only when both edge distances are equal and every
			// consecutive spacing entry matches. The loop compares indices up to MainBoltRows - 2, so
			// when there are two or fewer entries the test depends on the edge distances alone.
			if (data.MainBoltDistUpper == data.MainBoltDistLower)
			{
				regular = true;
				for (int index = 1; index < data.MainBoltRows - 1; index++)
				{
					if (data.MainBoltSpacings[index - 1] != data.MainBoltSpacings[index])
					{
						regular = false;
						break;
					}
				}
			}
			// The full first term applies only to a regular layout with zero M. In every
			// other case the first term is halved.
			if (regular && data.M == 0.0)
			{
				result.VeffRd = result.Fu * result.Ant / data.Ym2 + 1.0 / Factor(3.0) * result.Fy * result.Anv / data.Ym0;
			}
			else
			{
				result.VeffRd = 0.5 * result.Fu * result.Ant / data.Ym2 + 1.0 / Factor(3.0) * result.Fy * result.Anv / data.Ym0;
			}
			// The result goes through cge only after the branch has picked its formula, so both
			// formulas are post-processed the same way.
			result.VeffRd = ToForce(result.VeffRd);
		}
	}
}
