/*
 * Maps each listed ConnectionType to a fixed position from 0 to 9 and back, so a selector index
 * and the connection type stay in step. Both switches must remain exact inverses of each other.
 * Values outside the listed ones fall back to BCF and its index 1.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using EC3.Data;

namespace EC3.Converters
{
	public class ProjectTypeToIndexConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The unbox throws if value is null or is not a ConnectionType.
			switch ((ConnectionType)value)
			{
				// An unlisted type gets index 1, the same as BCF, so converting back yields BCF.
				default:
				return 1;
				case ConnectionType.Apex:
				return 0;
				case ConnectionType.BCF:
				return 1;
				case ConnectionType.BBClip:
				return 2;
				case ConnectionType.Splice:
				return 3;
				case ConnectionType.TubeTruss:
				return 4;
				case ConnectionType.RTubeEndplate:
				return 5;
				case ConnectionType.CTubeEndplate:
				return 6;
				case ConnectionType.ColBase:
				return 7;
				case ConnectionType.RTubeBase:
				return 8;
				case ConnectionType.CTubeBase:
				return 9;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			switch ((int)value)
			{
				case 0:
				return ConnectionType.Apex;
				case 1:
				return ConnectionType.BCF;
				case 2:
				return ConnectionType.BBClip;
				case 3:
				return ConnectionType.Splice;
				case 4:
				return ConnectionType.TubeTruss;
				case 5:
				return ConnectionType.RTubeEndplate;
				case 6:
				return ConnectionType.CTubeEndplate;
				case 7:
				return ConnectionType.ColBase;
				case 8:
				return ConnectionType.RTubeBase;
				case 9:
				return ConnectionType.CTubeBase;
				// Any index outside 0 to 9, for example -1, becomes BCF.
				default:
				return ConnectionType.BCF;
			}
		}
	}
}
