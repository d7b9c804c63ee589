/*
 * Scales a double by a fixed factor and rounds it.
 */
using System;
using System.Runtime.CompilerServices;

namespace BraveRex.Reporting;

public delegate double UnitsConverter(double value);

public static class UnitsConverters
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double m4TOcm4(double value, int decimalsCount = 3) { return Math.Round(value * 1e8, decimalsCount); }
}
