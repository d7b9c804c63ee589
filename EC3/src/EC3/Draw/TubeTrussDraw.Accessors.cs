using System;
using System.Windows.Controls;
using EC3.Data;
using EC3.Draw;

namespace EC3.Draw
{
    internal partial class TubeTrussDraw
    {
        /// <summary>
        /// NoInlining keeps each helper a real call that the JIT never folds into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        internal static System.Boolean DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            // Always true, whatever the joint data.
            return true;
        }

        internal static System.Boolean HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            // Always false, whatever the joint data.
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void myb(System.Object canvas)
        {
            // The argument must be a WPF Canvas, and any other type throws InvalidCastException. A
            // null argument casts to null and is handed on unchanged.
            DrawManager.UpdateCanvas((Canvas)canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool myc(System.Object data)
        {
            // Every TubeTrussData reader below works the same way. Another type throws
            // InvalidCastException, and null throws NullReferenceException on the property access.
            return (((TubeTrussData)data).IsHorizontalPlateExist);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object myd(System.Object data)
        {
            // Returned as object. mye, myf and myh take it back only as PlateData.
            return (((TubeTrussData)data).HorizontalPlate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double mye(System.Object data)
        {
            return (((PlateData)data).Width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myf(System.Object data)
        {
            return (((PlateData)data).Height);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool myg(System.Object data)
        {
            return (((TubeTrussData)data).IsVerticalPlateExist);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myh(System.Object data)
        {
            return (((PlateData)data).Thickness);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object myi(System.Object data)
        {
            // Same contract as the horizontal plate: the PlateData readers accept this value.
            return (((TubeTrussData)data).VerticalPlate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TubeTrussData.SectionPosition myj(System.Object data)
        {
            return (((TubeTrussData)data).ChordPosition);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object myk(System.Object data)
        {
            // Returned as object. myl, mym and myn take it back only as ProfileData.
            return (((TubeTrussData)data).Chord);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myl(System.Object data)
        {
            return (((ProfileData)data).Width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double mym(System.Object data)
        {
            return (((ProfileData)data).Height);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myn(System.Object data)
        {
            return (((ProfileData)data).WebThickness);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TubeTrussData.SectionPosition myo(System.Object data)
        {
            return (((TubeTrussData)data).Diag1Position);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object myp(System.Object data)
        {
            return (((TubeTrussData)data).Diag1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TubeTrussData.SectionPosition myq(System.Object data)
        {
            return (((TubeTrussData)data).Diag2Position);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object myr(System.Object data)
        {
            return (((TubeTrussData)data).Diag2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object mys(System.Object data)
        {
            return (((TubeTrussData)data).Diag3);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TubeTrussData.SectionPosition myt(System.Object data)
        {
            return (((TubeTrussData)data).Diag3Position);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool myu(System.Object data)
        {
            return (((TubeTrussData)data).ExistEccentricity);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myv(System.Object data)
        {
            // These readers return e0, g, g2, Q1 and Q2 exactly as stored, with no unit
            // conversion, rounding or sign change.
            return (((TubeTrussData)data).e0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myw(System.Object data)
        {
            return (((TubeTrussData)data).g);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myx(System.Object data)
        {
            return (((TubeTrussData)data).g2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myy(System.Object data)
        {
            return (((TubeTrussData)data).Q1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double myz(System.Object data)
        {
            return (((TubeTrussData)data).Q2);
        }

        /// <summary>
        /// Shares its name with the parameterless method above. The double argument selects this
        /// overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double angle)
        {
            // Angle is in radians. Near odd multiples of pi/2 the result grows without bound
            // instead of throwing: Tan(pi/4) = 1, but Tan(1.5707) is above 10,000.
            return Math.Tan(angle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double mzh(double angle)
        {
            // Radians, not degrees: Sin(pi/6) = 0.5. Convert degrees first with angle * Math.PI /
            // 180, so 30 degrees becomes about 0.5236.
            return Math.Sin(angle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double mzi(double angle)
        {
            // Radians as well: Cos(pi/3) = 0.5.
            return Math.Cos(angle);
        }
    }
}
