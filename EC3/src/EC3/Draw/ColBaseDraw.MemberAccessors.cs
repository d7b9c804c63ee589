/*
 * Static accessors take untyped arguments, cast them to concrete types, and either set a plate's
 * fill brush or return the flange stiffeners held in column base data.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Controls;

using EC3;
using EC3.Data;
using EC3.Draw;

namespace EC3.Draw {
	internal partial class ColBaseDraw : ColumnBaseDrawBase {
		/// <summary>
		/// A null brush is accepted by the cast, but an argument of another type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPlateFillColor(object b, object c) {
			((Plate)b).FillColor = (SolidColorBrush)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFlangeStiffeners(object b) {
			// The result comes back as object, so callers must cast it themselves.
			return ((ColBaseData)b).FlangeStiffeners;
		}
	}
}
