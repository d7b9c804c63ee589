/*
 * Sums the area, section moduli about Y and Z, and shear areas of the column-base stiffener
 * plates, adding each group the input flags select. The plate and stiffener sizes come from the
 * shared colBaseData field, while the input supplies the section dimension cells and a length.
 * Each group's plate length is a plate dimension less the section dimension and the cut size. Area
 * is length times thickness, and the moduli use the rectangular formulas length²·t/6 or
 * length·t²/6, each scaled by the plate count.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using BraveRex;
using EC3.Data;
using MColor = System.Windows.Media.Color;
using MColors = System.Windows.Media.Colors;
using MPen = System.Windows.Media.Pen;
using DColor = System.Drawing.Color;
using DPen = System.Drawing.Pen;
namespace EC3.Calc
{
	public partial class ColBaseCalc : BaseCalc
	{
		/// <summary>
		/// Holds the base plate and stiffener data that ComputeStiffenerProperties reads on every
		/// call.
		/// </summary>
		private ColBaseData colBaseData;

		#region LES METHODES
		/// <summary>
		/// Starts from an all-zero result and adds the length, web and width stiffener groups in
		/// turn, so a group that is left out adds nothing to any property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StiffenerProperties ComputeStiffenerProperties(StiffenerInput input)
		{
			StiffenerProperties result = default;
			bool addWebStiffeners;
			// When this check passes, the length-stiffener block is skipped and web stiffeners are
			// added whatever IncludeWebStiffeners says.
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(388))
			{
				addWebStiffeners = true;
			}
			else
			{
				result = default(StiffenerProperties);
				result.Area = 0.0;
				result.ModulusY = 0.0;
				result.ModulusZ = 0.0;
				result.ShearAreaY = 0.0;
				result.ShearAreaZ = 0.0;
				if (input.IncludeLengthStiffeners)
				{
					// Each side outstand is half the gap between plate and section, less the cut.
					// For example, with plate 400, section 200 and cut 20 it is 80, so thickness
					// 10 gives area 80·10·2 = 1600.
					result.Area = result.Area + ((GetPlateLength(GetBasePlate(colBaseData)) - GetCellValue(GetLengthCell(input.Section))) / 2.0 - ((StiffenerCutData)GetStiffener(colBaseData)).Es) * GetStiffenerThickness(colBaseData.WebStiffeners) * 2.0;
					result.ModulusY = result.ModulusY + Power((GetPlateLength(GetBasePlate(colBaseData)) - GetCellValue(GetLengthCell(input.Section))) / 2.0 - GetCutSize(GetStiffener(colBaseData)), 2.0) * GetStiffenerThickness(GetStiffener(colBaseData)) / 6.0 * 2.0;
					result.ModulusZ = result.ModulusZ + ((input.Length - GetCellValue(GetLengthCell(input.Section))) / 2.0 - GetCutSize(colBaseData.WebStiffeners)) * Power(GetStiffenerThickness(GetStiffener(colBaseData)), 2.0) / 6.0 * 2.0;
					result.ShearAreaY = result.ShearAreaY + result.Area;
					result.ShearAreaZ = result.ShearAreaZ + 0.0;
				}
				addWebStiffeners = input.IncludeWebStiffeners;
			}
			if (addWebStiffeners)
			{
				// The web stiffeners run the full plate length, with a cut taken off at both ends,
				// and there are two plates.
				result.Area = result.Area + (GetPlateLength(GetBasePlate(colBaseData)) - 2.0 * GetCutSize(GetStiffener(colBaseData))) * colBaseData.WebStiffeners.Thickness * 2.0;
				result.ModulusY = result.ModulusY + Math.Pow(GetPlateLength(GetBasePlate(colBaseData)) - 2.0 * ((StiffenerCutData)GetStiffener(colBaseData)).Es, 2.0) * GetStiffenerThickness(GetStiffener(colBaseData)) / 6.0 * 2.0;
				result.ModulusZ = result.ModulusZ + (GetPlateLength(GetBasePlate(colBaseData)) - 2.0 * GetCutSize(colBaseData.WebStiffeners)) * Power(((StiffenerData)GetStiffener(colBaseData)).Thickness, 2.0) / 6.0 * 2.0;
				// This adds only the web stiffener area, not the running total Area.
				result.ShearAreaY = result.ShearAreaY + (GetPlateLength(GetBasePlate(colBaseData)) - 2.0 * GetCutSize(GetStiffener(colBaseData))) * colBaseData.WebStiffeners.Thickness * 2.0;
				result.ShearAreaZ = result.ShearAreaZ + 0.0;
			}
			if (input.IncludeWidthStiffeners)
			{
				// The width stiffeners count four plates, two on each side of the section.
				result.Area = result.Area + ((((PlateData)GetBasePlate(colBaseData)).Width - GetCellValue(GetWidthCell(input.Section))) / 2.0 - GetCutSize(GetStiffener(colBaseData))) * ((StiffenerData)GetStiffener(colBaseData)).Thickness * 4.0;
				result.ModulusY = result.ModulusY + ((((PlateData)GetBasePlate(colBaseData)).Width - (double)(BraveRex.Data.DataCell)GetWidthCell(input.Section)) / 2.0 - GetCutSize(colBaseData.WebStiffeners)) * Math.Pow(GetStiffenerThickness(GetStiffener(colBaseData)), 2.0) / 6.0 * 4.0;
				result.ModulusZ = result.ModulusZ + Power((GetPlateWidth(GetBasePlate(colBaseData)) - GetCellValue(GetWidthCell(input.Section))) / 2.0 - GetCutSize(GetStiffener(colBaseData)), 2.0) * GetStiffenerThickness(GetStiffener(colBaseData)) / 6.0 * 4.0;
				result.ShearAreaY = result.ShearAreaY + 0.0;
				// This adds only the width stiffener area, not the running total Area.
				result.ShearAreaZ = result.ShearAreaZ + ((((PlateData)GetBasePlate(colBaseData)).Width - GetCellValue(GetWidthCell(input.Section))) / 2.0 - GetCutSize(GetStiffener(colBaseData))) * ((StiffenerData)GetStiffener(colBaseData)).Thickness * 4.0;
			}
			// Any group left out of the sum leaves its properties at zero.
			return result;
		}
		#endregion
	}
}
