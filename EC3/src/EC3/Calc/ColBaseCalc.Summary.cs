/// -------------------------------------------------------------
/// @file	ColBaseCalc.cs
/// -------------------------------------------------------------
///
/// @brief	Describes the column base calculation class.

using CommonComponentsEC3;
using System.Windows;
using System.Windows.Controls;

namespace EC3.Calc
{
	/// <summary>	(CALCUL Embase Poteau ) class. </summary>
	public partial class ColBaseCalc : BaseCalc
	{
	}
}
