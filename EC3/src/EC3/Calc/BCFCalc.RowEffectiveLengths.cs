using System;
using System.Collections.Generic;
using BraveRex;
using BraveRex.Converters;
using CommunicationComponents;

namespace EC3.Calc
{
	public partial class BCFCalc : BaseCalc
	{

		#region All calc methods

		/// <summary>
		/// Picks one value per row for the bolt data passed in. A positive EffMx value sends it
		/// through Minimum with the EffM value. A zero or negative one returns the EffM value
		/// unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		double GetEffectiveM(RowGeometry fttDataBolted)
		{
			double dHDe = 0;
    
			// When this check passes, Minimum is used whatever the sign of EffMx, so the zero and
			// negative fallback below never applies.
			if (ReturnFalse())
			{
				ReturnTrue();
				dHDe = Minimum(fttDataBolted.EffM, fttDataBolted.EffMx);
			}
			else if (fttDataBolted.EffMx > 0)
				dHDe = Minimum(fttDataBolted.EffM, fttDataBolted.EffMx);
			else
				dHDe = fttDataBolted.EffM;
			return dHDe;
		}

		/// <summary>
		/// Returns the group length for one row from its equivalent case. Unhandled cases yield
		/// zero, so a zero result means the row gives no group length.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		double GetGroupCircularLength(RowGeometry fttDataBolted)
		{
			// None stays the default when the guard below passes, so the switch falls to zero
			// unless the early return fires first.
			RowPosition eEquivCase = RowPosition.None;

			// Only on the other branch is the case read from the bolt data.
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(344))
			{
				ReturnFalse();
				if (ReturnTrue())
					return 0;
			}
			else
				eEquivCase = fttDataBolted.Position;

			switch (eEquivCase)
			{
				case RowPosition.Auto:
					// Auto takes the end-row formula when the flag is set, and the inner-row
					// formula otherwise. Keep it matching the EndRow and InnerRow cases.
					if (fttDataBolted.IsActive)
						return Minimum(Math.PI * fttDataBolted.EffM + fttDataBolted.EffP, 2 * fttDataBolted.E1 + fttDataBolted.EffP);
					else
						return 2 * fttDataBolted.EffP;
				case RowPosition.EndRow:
					return Minimum(Math.PI * fttDataBolted.EffM + fttDataBolted.EffP, 2 * fttDataBolted.E1 + fttDataBolted.EffP);
				// This case deliberately returns zero, not a length.
				case RowPosition.EndRowAdjacentToStiffener:
					return 0;
				case RowPosition.InnerRow:
					return 2 * fttDataBolted.EffP;
				// Example: JENE 30 and GJEG 70 give π·30 + 70 ≈ 164.2.
				case RowPosition.RowAdjacentToStiffener:
					return Math.PI * fttDataBolted.EffM + fttDataBolted.EffP;
				case RowPosition.None:
			default: return 0;
			}
		}

		/// <summary>
		/// Fills two result sets for every row. The first comes from the row's FlangeGeometry data and
		/// goes to FlangeLengths. The second, for the horizontal T-stub, comes from the RowGeometry data and
		/// goes to EffectiveLengthSet. Rows are visited in order, because the second set depends on the row
		/// index and on whether a first row has already been taken.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void CalcRowsEffectiveLengths(List<BoltRowCheck> rowsData)
		{
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(348))
			{
				// Only the first row with a non-positive EffMx gets the end-row formulas. Every
				// later one is treated as a following row.
				bool horzTFirstRow = false; 
				for (int i = 0; i < rowsData.Count; i++)
				{
					EffectiveLengthSet row_data = new EffectiveLengthSet();

					// The same value is written to both fields, and LEffNc is then used for
					// LEff1.
					row_data.LEff2 = row_data.LEffNc = IndividualNonCircularLength(rowsData[i].FlangeGeometry);
					row_data.LEffCp = IndividualCircularLength(rowsData[i].FlangeGeometry);
					row_data.LEffNcG = GroupNonCircularLength(rowsData[i].FlangeGeometry);
					row_data.LEffCpG = GetGroupCircularLength(rowsData[i].FlangeGeometry);
					// LEff1 must come after LEffCp and LEffNc are set, and the two calls after
					// it receive the filled row_data.
					row_data.LEff1 = Minimum(row_data.LEffCp, row_data.LEffNc);
					row_data.LEff1G = SmallerLength(i, row_data);
					row_data.LEff2G = FirstLength(i, row_data);

					rowsData[i].FlangeLengths = row_data;

					// horizontal T's joint length
					EffectiveLengthSet store_row_data = new EffectiveLengthSet();

					// A positive EffMx takes the other formulas, using end plate width and bolt
					// width converted to millimetres. This branch never sets the first-row flag.
					if (rowsData[i].RowGeometry.EffMx > 0)
					{
						store_row_data.LEffNc = NonCircularPatternLength(rowsData[i].RowGeometry.EffE, rowsData[i].RowGeometry.EffMx,
																								  rowsData[i].RowGeometry.EffEx, Units.ValueToMilli(bcfData.EndPlate.Width), Units.ValueToMilli(bcfData.Bolt.Width));
						store_row_data.LEffCp = CircularPatternLength(rowsData[i].RowGeometry.EffE, rowsData[i].RowGeometry.EffMx, Units.ValueToMilli(bcfData.Bolt.Width));

						rowsData[i].EffectiveLengthSet = store_row_data;
					}
					else if (!horzTFirstRow)
					{
						// The first-row values use the coefficient from
						// CalcUtils.GetCoefficient_a. Example: JENE 30 gives an LEffCp of 2π·30 ≈
						// 188.5.
						store_row_data.LEffNc = rowsData[i].RowGeometry.EffM * CalcUtils.GetCoefficient_a(rowsData[i].RowGeometry.EffM, rowsData[i].RowGeometry.EffE, rowsData[i].RowGeometry.M2);
						store_row_data.LEffCp = (2 * Math.PI) * rowsData[i].RowGeometry.EffM;
						store_row_data.LEffNcG = 0.5 * rowsData[i].RowGeometry.EffP + CalcUtils.GetCoefficient_a(rowsData[i].RowGeometry.EffM, rowsData[i].RowGeometry.EffE, rowsData[i].RowGeometry.M2) * rowsData[i].RowGeometry.EffM - (2 * rowsData[i].RowGeometry.EffM + 0.625 * rowsData[i].RowGeometry.EffE);
						store_row_data.LEffCpG = Math.PI * rowsData[i].RowGeometry.EffM + rowsData[i].RowGeometry.EffP;

						rowsData[i].EffectiveLengthSet = store_row_data;

						// Only this branch sets the flag, so it runs at most once per call.
						horzTFirstRow = true;
					}
					else
					{
						// Example: JENE 30 and FBHD 40 give 4·30 + 1.25·40 = 170.
						store_row_data.LEffNc = 4 * rowsData[i].RowGeometry.EffM + 1.25 * rowsData[i].RowGeometry.EffE;
						store_row_data.LEffCp = (2 * Math.PI) * rowsData[i].RowGeometry.EffM;

						// The last row in the list is treated as an end row. The others take the
						// inner-row values GJEG and 2·GJEG.
						if (i == rowsData.Count - 1)
						{
							store_row_data.LEffNcG = 2 * rowsData[i].RowGeometry.EffM + 0.625 * rowsData[i].RowGeometry.EffE + 0.5 * rowsData[i].RowGeometry.EffP;
							store_row_data.LEffCpG = Math.PI * rowsData[i].RowGeometry.EffM + rowsData[i].RowGeometry.EffP;
						}
						else
						{
							store_row_data.LEffNcG = rowsData[i].RowGeometry.EffP;
							store_row_data.LEffCpG = 2 * rowsData[i].RowGeometry.EffP;
						}
					}

					// This is recomputed for every branch. The positive-EffMx branch sets
					// neither LEffNcG nor LEffCpG, so those keep their defaults there.
					store_row_data.LEff1 = Minimum(store_row_data.LEffCp, store_row_data.LEffNc);
					// LEff2 mirrors LEffNc, as it does for row_data above.
					store_row_data.LEff2 = store_row_data.LEffNc;
					store_row_data.LEff1G = SmallerLength(i, store_row_data);
					store_row_data.LEff2G = FirstLength(i, store_row_data);

					// The object was already stored in a branch, but it is stored again here so
					// that all branches end with the same reference after the derived fields are
					// set.
					rowsData[i].EffectiveLengthSet = store_row_data;
				}
			}
		}
		
		#endregion
	}
}
