using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using DORLETOR.Geometry;
using DORLETOR.GUIControls;
using DORLETOR.PlatformGUI;
using DORLETOR.Utils;
using ALDENOR.GrUI;
using BC.BusinessObjects;
using BC.BusinessObjects.LinkedObjects;
using BC.Extensions;
using BC.Grui;
using BC.PresentationLayer;
using BC.UtilityObjects.Workspace;
using BC.Workspace;
using BIM.DOMObjects;
using ElementsCalculation.CalculationControls;
using ConnectionCalculation.CalculationControls;
using ConnectionCalculation.DatabasesCoding;
using Element = BC.BusinessObjects.Element;
using EC3.Calc.Model;
using static EC3.Calc.Services.Conversion;
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 108

namespace EC3.Calc.CalcHelper
{
    /// <summary>
    /// Abstract base for shapes; it declares no members, so subclasses define all behaviour.
    /// </summary>
    public abstract class Shape
    {
        
    }
}
