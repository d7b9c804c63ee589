/*
 * Declares an empty abstract Shape type; with no members, any derived type must supply all its own
 * behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 108

namespace EC3.Calc.CalcHelper
{
    public abstract class Shape
    {
        
    }
}
