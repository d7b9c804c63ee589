/*
 * Declares state for a BaseCalc-derived partial class: clip and issue data objects, two doubles,
 * and static delegates over doubles. None of these fields is assigned or called in this
 * declaration.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using EC3.Data;

namespace EC3.Calc
{
	public partial class BBClipCalc : BaseCalc
	{
		private EC3.Data.BBClipData clipData;
		private EC3.Data.IssueData issueData;
		private double checkRatio;
		private double scaleFactor;

		/// <summary>
		/// Because this field is static, every instance shares whichever delegate is stored in it.
		/// </summary>
		private static Func<double, double, double> forcePerLength;

		private static Func<double, double, double, double, double> combinedAreaCheck;

		private static Func<double, double, double, double> netSectionCheckA;

		private static Func<double, double, double, double> netSectionCheckB;

		private static Func<double, double, double, double> clipNetSectionCheck;

		private static Func<double, double, double, double> areaCheckA;

		private static Func<double, double, double, double> areaCheckB;

		private static Func<double, double, double, double> webAreaCheck;
	}
}
