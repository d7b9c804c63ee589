/*
 * Supplies the tube truss drawing with static accessors that take object arguments. Each one casts
 * to TubeTrussData, PlateData or ProfileData and returns one property; the file also has Math trig
 * wrappers, a canvas refresh and two constant booleans. Sub-objects such as the chord, diagonals
 * and plates come back as object and are read through the PlateData or ProfileData getters, so a
 * caller chains, for example, GetChord then GetSectionHeight. All methods except AlwaysTrue and
 * AlwaysFalse are marked NoInlining.
 */
using System;
using System.Windows.Controls;
using EC3.Data;
using EC3.Draw;

namespace EC3.Draw
{
    internal partial class TubeTrussDraw
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
        {
            // Makes the same call as the private overload taking a drawing in
            // StartupCalls.Drawings, but this one is internal and takes no argument.
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        /// <summary>
        /// AlwaysTrue and AlwaysFalse return fixed values that never depend on input or state.
        /// Lacking NoInlining, they may be inlined by the JIT.
        /// </summary>
        internal static System.Boolean AlwaysTrue()
        {
            return true;
        }

        internal static System.Boolean AlwaysFalse()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshCanvas(System.Object canvas)
        {
            // Casts to Canvas before handing over to DrawManager.UpdateCanvas, so a non-Canvas
            // argument throws InvalidCastException.
            DrawManager.UpdateCanvas((Canvas)canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsHorizontalPlateExist(System.Object data)
        {
            // The flag and the plate are read separately; GetHorizontalPlate does not consult this
            // flag.
            return (((TubeTrussData)data).IsHorizontalPlateExist);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHorizontalPlate(System.Object data)
        {
            // Returned as object. GetPlateWidth, GetPlateHeight and GetPlateThickness take it back only as PlateData.
            return (((TubeTrussData)data).HorizontalPlate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(System.Object data)
        {
            // Takes PlateData only, such as the object from GetHorizontalPlate. Passing the
            // TubeTrussData itself throws InvalidCastException.
            return (((PlateData)data).Width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(System.Object data)
        {
            return (((PlateData)data).Height);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsVerticalPlateExist(System.Object data)
        {
            return (((TubeTrussData)data).IsVerticalPlateExist);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(System.Object data)
        {
            return (((PlateData)data).Thickness);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVerticalPlate(System.Object data)
        {
            return (((TubeTrussData)data).VerticalPlate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TubeTrussData.SectionPosition GetChordPosition(System.Object data)
        {
            // The chord and each diagonal pair a position, returned as the SectionPosition value
            // itself, with a section returned as object.
            return (((TubeTrussData)data).ChordPosition);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChord(System.Object data)
        {
            // Returned as object. GetSectionWidth, GetSectionHeight and GetSectionWebThickness take it back only as ProfileData.
            return (((TubeTrussData)data).Chord);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionWidth(System.Object data)
        {
            // Accepts only ProfileData. A TubeTrussData or PlateData argument throws
            // InvalidCastException.
            return (((ProfileData)data).Width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionHeight(System.Object data)
        {
            return (((ProfileData)data).Height);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionWebThickness(System.Object data)
        {
            return (((ProfileData)data).WebThickness);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TubeTrussData.SectionPosition GetDiag1Position(System.Object data)
        {
            return (((TubeTrussData)data).Diag1Position);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDiag1(System.Object data)
        {
            return (((TubeTrussData)data).Diag1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TubeTrussData.SectionPosition GetDiag2Position(System.Object data)
        {
            return (((TubeTrussData)data).Diag2Position);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDiag2(System.Object data)
        {
            return (((TubeTrussData)data).Diag2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDiag3(System.Object data)
        {
            return (((TubeTrussData)data).Diag3);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TubeTrussData.SectionPosition GetDiag3Position(System.Object data)
        {
            return (((TubeTrussData)data).Diag3Position);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetExistEccentricity(System.Object data)
        {
            return (((TubeTrussData)data).ExistEccentricity);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetE0(System.Object data)
        {
            // e0 is returned whether or not GetExistEccentricity reports true; the two are read
            // independently.
            return (((TubeTrussData)data).e0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetG(System.Object data)
        {
            // g and g2 are returned as stored, with no sign or range check.
            return (((TubeTrussData)data).g);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetG2(System.Object data)
        {
            return (((TubeTrussData)data).g2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetQ1(System.Object data)
        {
            // Q1 and Q2 pass through unchanged in whatever unit they are stored in, while Sine,
            // Cosine and Tangent below expect radians.
            return (((TubeTrussData)data).Q1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetQ2(System.Object data)
        {
            return (((TubeTrussData)data).Q2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Tangent(double angle)
        {
            // Math.Tan takes radians: Tangent(Math.PI / 4) is 1 up to rounding, and Tangent(0) is
            // 0. Dividing a nonzero double by that zero gives infinity, not an exception.
            return Math.Tan(angle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sine(double angle)
        {
            // Sine(Math.PI / 6) is 0.5 up to rounding; Cosine uses the same radian input.
            return Math.Sin(angle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Cosine(double angle)
        {
            return Math.Cos(angle);
        }
    }
}
