using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BraveRex;

using Converters = BraveRex.Converters;

namespace EC3.Calc.CalcHelper
{
	public abstract partial class CalcHelperBase<T> where T : BaseCalHelperInput
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double GetMinValue(double first, double second, double third, double fourth, bool useSecond)
		{
			double num = first;
			num = Math.Min(num, third);
			num = Math.Min(num, fourth);
			if (useSecond)
			{
				num = Math.Min(num, second);
			}
			return num;
		}

		/// <summary>Sums Ftj,Rd,M of the rows before the given row</summary>
		/// <param name="count">Number of rows to sum</param>
		/// <param name="capacity">capacity</param>
		/// <returns>Sum of Ftj,Rd,M</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double SumFtjRdM(int count, List<BoltRowCapacity> capacity)
		{
			double num = 0.0;
			for (int i = 0; i < count; i++)
			{
				num += capacity[i].FtjRdM;
			}
			return num;
		}

		/// <summary>
		/// Calculates Mj,Rd
		/// </summary>
		/// <param name="capacity">capacity</param>
		/// <param name="table">The table.</param>
		/// <param name="profile">The profile.</param>
		/// <param name="cp">The cp.</param>
		/// <returns>Mj,Rd</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetMjRd(ref List<BoltRowCapacity> capacity, List<BoltRowData> table, Profile profile, CodeParameters cp)
		{
			double num = 0.0;
			double num2 = 0.0;
			double num3 = profile.H - profile.Tf;
			// Compression capacity of the flange, taken as the section's design moment divided by
			// the distance between flange centroids (H - Tf).
			num2 = BraveRex.Converters.Units.ValueToKilo(profile.MSY * profile.Resistance / cp.Ym0) / num3;
			for (int i = 0; i < table.Count; i++)
			{
				double num4 = SumFtjRdM(i, capacity);
				if (i != 0)
				{
					// Each row after the first only gets the flange compression capacity left over
					// once the rows above have taken their share. This depends on rows being
					// processed top-down and on SumFtjRdM summing the FtjRdM values already
					// finalised for those rows.
					capacity[i].FcfbRd = num2 - num4;
				}
				else
				{
					capacity[i].FcfbRd = num2;
				}
				capacity[i].FtjRdM = Math.Min(capacity[i].FcfbRd, capacity[i].FtRd);
				if (i > 0)
				{
					for (int j = 0; j < i; j++)
					{
						// The -1 values mark "not governed by an earlier row" and are overwritten
						// only when the 1.9 check holds.
						capacity[i].FtnrRd = -1.0;
						capacity[i].FtrRd = -1.0;
						double fcfbRd = capacity[j].FtjRdM;
						// If an earlier row's resistance is more than 1.9 times this row's, this
						// row is capped by that row's value scaled by the ratio of lever arms.
						// Only the first such earlier row is applied, because of the break.
						if (fcfbRd / capacity[i].FtjRdM > 1.9)
						{
							capacity[i].FtnrRd = capacity[i].FtjRd;
							double hj = table[j].Hj;
							double hj2 = table[i].Hj;
							// Example: an earlier row has 200 kN at hj 0.4 and this row has hj
							// 0.3, so FtrRd = 200 * 0.3 / 0.4 = 150 kN.
							capacity[i].FtrRd = fcfbRd * (hj2 / hj);
							capacity[i].FtjRdM = Math.Min(capacity[i].FtjRdM, capacity[i].FtrRd);
							break;
						}
					}
				}
				else
				{
					capacity[i].FtnrRd = -1.0;
					capacity[i].FtrRd = -1.0;
				}
				// Rows with zero or negative capacity or lever arm add nothing to the moment sum,
				// so a fully used compression flange yields no further moment.
				if (capacity[i].FtjRdM > 0.0 && BraveRex.Converters.Units.ValueToMilli(table[i].Hj) > 0.0)
				{
					num += BraveRex.Converters.Units.ValueToMilli(table[i].Hj) * capacity[i].FtjRdM;
				}
			}
			return BraveRex.Converters.Units.ValueToKilo(num);
		}

		/// <summary>
		/// Calculates Ft,Rd
		/// </summary>
		/// <param name="bolt">The bolt.</param>
		/// <param name="cp">The cp.</param>
		/// <returns>Ft,Rd</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetFtRd(Bolt bolt, CodeParameters cp)
		{
			return BraveRex.Converters.Units.ValueToKilo(0.9 * bolt.Fub * bolt.As / cp.Ym2);
		}

		/// <summary>
		/// Calculates Fv,Rd
		/// </summary>
		/// <param name="bolt">The bolt.</param>
		/// <param name="cp">The cp.</param>
		/// <returns>Fv,Rd</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetFvRd(Bolt bolt, CodeParameters cp)
		{
			double num = 0.5;
			if (bolt.ClassName.Equals(EC3.Properties.Resources.All_46) || bolt.ClassName.Equals(EC3.Properties.Resources.All_56) || bolt.ClassName.Equals(EC3.Properties.Resources.All_88))
			{
				num = 0.6;
			}
			// Shear uses the tensile stress area by default. The zero setting of
			// EffectiveAreaOfBoltForShear switches to the gross area with a 0.6 factor for every
			// bolt class.
			double num2 = Math.Round(BraveRex.Converters.Units.ValueToKilo(num * bolt.Fub * bolt.As / cp.Ym2), 2);
			if (cp.EffectiveAreaOfBoltForShear == 0)
			{
				num2 = Math.Round(BraveRex.Converters.Units.ValueToKilo(0.6 * bolt.Fub * bolt.A / cp.Ym2), 2);
			}
			return num2;
		}

		/// <summary>
		/// Calculate and returns Fb,Rd
		/// </summary>
		/// <param name="rowsData">Data about rows </param>
		/// <param name="bolt">Data about bolt</param>
		/// <param name="plate">Data about plate</param>
		/// <param name="cp">Data about CodeParameters</param>
		/// <returns>Fb,Rd value</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetFbRd(List<BoltRowData> rowsData, Bolt bolt, Plate plate, CodeParameters cp)
		{
			double num = 0.0;
			double num2 = 0.0;
			// With fewer than three rows there is no second pitch to read, so 0 is returned as "no
			// bearing resistance".
			if (rowsData.Count <= 2)
			{
				return num2;
			}
			// Uses the pitch of the second row as the spacing for the inner-bolt alpha factor.
			num = Math.Min(BraveRex.Converters.Units.ValueToMilli(rowsData[1].P) / (3.0 * bolt.D0) - 0.0, bolt.Fub / BraveRex.Converters.Units.ValueToMega(plate.Maximum));
			num = Math.Min(num, 1.0);
			double num4 = Math.Min(1.4 * BraveRex.Converters.Units.ValueToMilli(bolt.Parameters.Width) / bolt.D0 - 1.7, 2.5);
			num2 = Math.Round(BraveRex.Converters.Units.ValueToKilo(num4 * num * BraveRex.Converters.Units.ValueToMega(plate.Maximum) * bolt.Diameter * BraveRex.Converters.Units.ValueToMilli(plate.T) / cp.Ym2), 2);
			return num2;
		}

		/// <summary>
		/// Calculate and returns Fb,Rd ext
		/// </summary>
		/// <param name="rowsData">Data about rows </param>
		/// <param name="bolt">Data about bolt</param>
		/// <param name="plate">Data about plate</param>
		/// <param name="cp">Data about CodeParameters</param>
		/// <returns>Fb,Rd ext value</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetFbRdExt(List<BoltRowData> rowsData, Bolt bolt, Plate plate, CodeParameters cp)
		{
			double num = 0.0;
			double num2 = 0.0;
			if (rowsData.Count <= 0)
			{
				return num2;
			}
			// The smaller end distance of the first and last rows governs the outer bolts.
			num = Math.Min(BraveRex.Converters.Units.ValueToMilli(Math.Min(rowsData[0].E1, rowsData[rowsData.Count - 1].E1)) / (3.0 * bolt.D0), bolt.Fub / BraveRex.Converters.Units.ValueToMega(plate.Maximum));
			num = Math.Min(num, 1.0);
			double num4 = Math.Min(2.8 * BraveRex.Converters.Units.ValueToMilli(rowsData[0].E) / bolt.D0 - 1.7, 2.5);
			num2 = Math.Round(BraveRex.Converters.Units.ValueToKilo(num4 * num * BraveRex.Converters.Units.ValueToMega(plate.Maximum) * bolt.Diameter * BraveRex.Converters.Units.ValueToMilli(plate.T) / cp.Ym2), 2);
			return num2;
		}

		/// <summary>
		/// Calculates Bp,Rd
		/// </summary>
		/// <param name="bolt">The bolt.</param>
		/// <param name="plate">The plate.</param>
		/// <param name="cp">The cp.</param>
		/// <returns>Bp,Rd</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetBpRd(Bolt bolt, Plate plate, CodeParameters cp)
		{
			return BraveRex.Converters.Units.ValueToKilo(0.6 * Math.PI * bolt.Dm * BraveRex.Converters.Units.ValueToMega(plate.Maximum) * BraveRex.Converters.Units.ValueToMilli(plate.T) / cp.Ym2);
		}

		/// <summary>
		/// Calculates Blf
		/// </summary>
		/// <param name="plate">Data about Plate</param>
		/// <param name="bolt">Data about Bolt</param>
		/// <returns>Blf</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetBlf(Plate plate, Bolt bolt)
		{
			double num = 1.0;
			double num2 = BraveRex.Converters.Units.ValueToMilli(plate.L - bolt.Parameters.Upper - bolt.Parameters.Lower);
			// The reduction applies only when the joint is longer than 15d. Example: d = 20 and a
			// joint of 400 give 1 - (400 - 300) / 4000 = 0.975. The result is not bounded below
			// here.
			if (num2 > 15.0 * bolt.Diameter)
			{
				num = 1.0 - (num2 - 15.0 * bolt.Diameter) / (200.0 * bolt.Diameter);
			}
			return num;
		}

		/// <summary>
		/// Calculates Vj,Rd
		/// </summary>
		/// <param name="capacity">The capacity</param>
		/// <param name="table">table</param>
		/// <param name="plate">The plate.</param>
		/// <param name="bolt">The bolt.</param>
		/// <param name="cp">The cp.</param>
		/// <param name="forces">The forces</param>
		/// <returns>Vj,Rd</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetVjRd(ref List<BoltRowCapacity> capacity, List<BoltRowData> table, Plate plate, Bolt bolt, CodeParameters cp, Forces forces)
		{
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			for (int i = 0; i < table.Count; i++)
			{
				// Values are doubled because each row is treated as two bolts.
				capacity[i].FvRd = FvRd * 2.0;
				if (table[i].IsInternal)
				{
					num = 1.4 * BraveRex.Converters.Units.ValueToMilli(bolt.Parameters.Left) / bolt.D0 - 1.7;
				}
				else
				{
					num = 2.8 * BraveRex.Converters.Units.ValueToMilli(bolt.Parameters.Width) / bolt.D0 - 1.7;
				}
				num = Math.Min(num, 2.5);
				if (table[i].E1 > 0.0)
				{
					num2 = Math.Min(BraveRex.Converters.Units.ValueToMilli(table[i].E) / (3.0 * bolt.D0), 1.0);
					capacity[i].FbRd = BraveRex.Converters.Units.ValueToKilo(num * num2 * BraveRex.Converters.Units.ValueToMega(plate.Maximum) * bolt.Diameter * BraveRex.Converters.Units.ValueToMilli(plate.T) / cp.Ym2);
				}
				else
				{
					num2 = Math.Min(BraveRex.Converters.Units.ValueToMilli(table[i].P) / (3.0 * bolt.D0) - 0.0, 1.0);
					capacity[i].FbRd = BraveRex.Converters.Units.ValueToKilo(num * num2 * BraveRex.Converters.Units.ValueToMega(plate.Maximum) * bolt.Diameter * BraveRex.Converters.Units.ValueToMilli(plate.T) / cp.Ym2);
				}
				// Per-row shear is the smaller of bearing and shear for the two bolts.
				capacity[i].FvRd1 = Math.Round(Math.Min(capacity[i].FbRd * 2.0, capacity[i].FvRd), 2);
				double num4 = 1.0;
				// With no Mz and no N, the interaction factor stays 1 and the full shear capacity
				// is kept.
				if (!(forces.Mz == 0.0 && forces.N == 0.0))
				{
					double num5 = capacity[i].FtjRd * BraveRex.Converters.Units.ValueToKilo(forces.Mz) / MjRd;
					double num6 = capacity[i].FtjRd * BraveRex.Converters.Units.ValueToKilo(forces.N) / NjRd;
					double num7 = 0.0;
					// Zero over zero (for example MjRd or NjRd being zero together with a zero
					// load) produces NaN, and that term is skipped rather than poisoning the sum.
					if (!double.IsNaN(num5))
					{
						num7 += num5;
					}
					if (!double.IsNaN(num6))
					{
						num7 += num6;
					}
					// Reduces shear by the tension share over 1.4 times the row's two-bolt tension
					// resistance. The floor and the cap keep the factor between 0 and 1.
					num4 = Math.Max(0.0, 1.0 - num7 / (1.4 * (FtRd * 2.0)));
					if (num4 > 1.0)
					{
						num4 = 1.0;
					}
				}
				double num8 = capacity[i].FvRd1;
				// num8 carries both reductions at once, while FvRd2 and FvRd3 record each factor
				// applied on its own for reporting.
				num8 *= num4;
				capacity[i].FvRd2 = Math.Round(capacity[i].FvRd1 * num4, 2);
				num8 *= Blf;
				capacity[i].FvRd3 = Math.Round(capacity[i].FvRd1 * Blf, 2);
				num3 += num8;
			}
			return num3;
		}
	}
}
