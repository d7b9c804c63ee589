/*
 * Wraps reads of apex connection values and a canvas refresh in static methods that take and
 * return object, casting each argument to its data type inside. Each method marked NoInlining
 * stays a distinct call rather than being folded into its caller. An argument of the wrong type
 * throws InvalidCastException at the cast, and a null data argument throws NullReferenceException
 * when the member is read.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using EC3.Data;

namespace EC3.Draw
{
    /// <summary>
    /// Handles the drawing of an Apex connection
    /// </summary>
    public partial class ApexDraw
    {
        /// <summary>
        /// Takes no input and returns a constant, so any condition built on it always evaluates to
        /// true.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Counterpart of AlwaysTrue that always evaluates to false.
        /// </summary>
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAlpha(object apexData)
        {
            return ((EC3.Data.ApexData)apexData).alpha;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetGammaUp(object apexData)
        {
            return ((EC3.Data.ApexData)apexData).gammaUp;
        }
        /// <summary>
        /// Delegates to Math.Abs, so -3.5 gives 3.5 and NaN stays NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Abs(double value)
        {
            return System.Math.Abs(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBetaLow(object apexData)
        {
            return ((EC3.Data.ApexData)apexData).betaLow;
        }
        /// <summary>
        /// The cast lets a Canvas or null through to DrawManager.UpdateCanvas, and any other type
        /// throws InvalidCastException first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateCanvas(object canvas)
        {
            DrawManager.UpdateCanvas((System.Windows.Controls.Canvas)canvas);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam1(object apexData)
        {
            return ((EC3.Data.ApexData)apexData).Beam1;
        }

        /// <summary>
        /// Reads Height after casting to ProfileData, so the argument must be a ProfileData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileHeight(object profileData)
        {
            return ((EC3.Data.ProfileData)profileData).Height;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam2(object apexData)
        {
            return ((EC3.Data.ApexData)apexData).Beam2;
        }

        /// <summary>
        /// Delegates to Math.Max, so Max(2.0, 5.0) gives 5.0, and a NaN in either argument gives
        /// NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Max(double first, double second)
        {
            return System.Math.Max(first, second);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerUpper(object apexData)
        {
            return ((EC3.Data.ApexData)apexData).StiffenerUpper;
        }

        /// <summary>
        /// Reads the IsPresent flag after casting the argument to StiffenerData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStiffenerPresent(object stiffenerData)
        {
            return ((EC3.Data.StiffenerData)stiffenerData).IsPresent;
        }
    }
}
