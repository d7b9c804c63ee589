using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using EC3.Properties;
using BraveRex.OldControls;
namespace EC3.Draw
{
    /// <summary>
    /// Apex geometry表示クラス.
    /// </summary>
    public partial class ApexDraw
    {
        #region ADD_PMKLIB_BUG_No27_20150202   

        /// <summary>
        /// The NoInlining attribute on every member in this region keeps each one a separate call
        /// that the JIT will not fold into its caller. Each method takes its argument as object and
        /// casts it, so a wrong type throws InvalidCastException and a null throws
        /// NullReferenceException when the member is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerHeight(object b)
        {
            // Reads the stiffener height straight from the data object, with no scaling applied
            // here.
            return ((StiffenerData)b).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerFlangeThickness(object b)
        {
            // Flange thickness of the stiffener. Callers should read it only when the stiffener
            // has a flange; see GetStiffenerIsFalnge.
            return ((StiffenerData)b).FlangeThickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStiffenerLower(object b)
        {
            // Returns the lower stiffener as object, so a caller must pass it back to a
            // StiffenerData reader such as GetStiffenerHeight or GetStiffenerLength.
            return ((ApexData)b).StiffenerLower;
        }

        /// <summary>
        /// Several overloads share this name and are told apart only by their parameter types.
        /// Changing an argument type quietly selects a different overload. This one forwards to
        /// Utils.ConvertAngle, and the flag picks the direction of the conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ConvertAngle(double ang, bool flg)
        {
            // Whatever this returns is what the Math.Sin, Math.Cos and Math.Tan wrappers receive,
            // and those take radians.
            return Utils.ConvertAngle(ang, flg);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Cosine(double b)
        {
            // Math.Cos works in radians, so an angle in degrees must be converted first. For
            // example, Cos(π/3) = 0.5.
            return Math.Cos(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object b)
        {
            // Plate height as stored in the data, in model units rather than canvas units.
            return ((PlateData)b).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeight(object b, double c)
        {
            ((FrameworkElement)b).Height = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerLength(object b)
        {
            // Stiffener length along its own axis.
            return ((StiffenerData)b).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlate1(object b)
        {
            // Returns the first end plate, pairing with GetPlate2 for the second one.
            return ((ApexData)b).Plate1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object b)
        {
            return ((PlateData)b).Thickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerFlangeWidth(object b)
        {
            return ((StiffenerData)b).FlangeWidth;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWidth(object b, double c)
        {
            ((FrameworkElement)b).Width = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object b)
        {
            return ((PlateData)b).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionWidth(object b)
        {
            // Width of the beam section profile.
            return ((ProfileData)b).Width;
        }

        /// <summary>
        /// The second argument must lie between 0 and 15, or Math.Round throws
        /// ArgumentOutOfRangeException. Midpoints round to even by default, so 2.5 becomes 2 and
        /// 3.5 becomes 4 at zero digits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundTo(double b, int c)
        {
            return Math.Round(b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileTransformOrigin(object b, Point value)
        {
            ((Profile)b).TransformOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileCutObject(object b, object c)
        {
            ((Profile)b).CutObject = (Geometry)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildren(object b)
        {
            // Returns the live child collection of the panel rather than a copy, so changes made
            // through it show on the canvas.
            return ((Panel)b).Children;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearChildren(object b)
        {
            ((UIElementCollection)b).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllEpuText()
        {
            // The resource accessors return their value typed as object. The caller has to know
            // the real type of each entry.
            return EC3.Properties.Resources.All_epu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionLocation1(object b, Dimension.DimmLocation value)
        {
            ((Dimension)b).Location1 = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextScale(object b, double value)
        {
            ((Dimension)b).TextScale = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextBoxControl(object b, object c)
        {
            ((Dimension)b).TextBoxControl = (Control)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionScaleTransOrigin(object b, Point value)
        {
            ((Dimension)b).ScaleTransOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawDimension(object b, object c)
        {
            ((Dimension)b).Draw((Canvas)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateLower(object b)
        {
            // Lower end plate value read from ApexData, paired with EndPlateUpper in GetEndPlateUpper.
            return ((ApexData)b).EndPlateLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllEplText()
        {
            return EC3.Properties.Resources.All_epl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionStrokeThickness(object b, double value)
        {
            ((Dimension)b).StrockeThickness = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTText()
        {
            return EC3.Properties.Resources.All_t;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextLocation(object b, Dimension.Location value)
        {
            ((Dimension)b).TextLocation = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetProfileInsertionPoint(object b)
        {
            return ((Profile)b).InsertionPoint;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sine(double b)
        {
            // Math.Sin works in radians. For example, Sin(π/6) = 0.5.
            return Math.Sin(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Power(double b, double c)
        {
            // Math.Pow follows IEEE rules. For example, Pow(3, 2) = 9, and a negative base with a
            // fractional exponent gives NaN.
            return Math.Pow(b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarkTextBoxControl(object b, object c)
        {
            ((BraveRex.OldControls.Marks)b).TextBoxControl = (Control)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarkTextScale(object b, double c)
        {
            ((BraveRex.OldControls.Marks)b).TextScale = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarkScaleTransOrigin(object b, Point c)
        {
            ((BraveRex.OldControls.Marks)b).ScaleTransOrigin = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMarkStrokeThickness(object b, double c)
        {
            ((BraveRex.OldControls.Marks)b).StrockeThickness = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawMark(object b, object c)
        {
            ((BraveRex.OldControls.Marks)b).Draw((Canvas)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDrawnPlateHeight(object b)
        {
            return ((Plate)b).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTwsuText()
        {
            return EC3.Properties.Resources.All_twsu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextPosition(object b, Dimension.Position value)
        {
            ((Dimension)b).TextPosition = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionExtBeyondTicks(object b, double value)
        {
            ((Dimension)b).ExtBeyondTicks = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SquareRoot(double b)
        {
            // A negative argument gives NaN rather than throwing. That NaN then carries silently
            // into any coordinate built from it.
            return Math.Sqrt(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDrawnProfileHeight(object b)
        {
            return ((Profile)b).Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllLsuText()
        {
            return EC3.Properties.Resources.All_lsu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateUpper(object b)
        {
            return ((ApexData)b).EndPlateUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllHsuText()
        {
            return EC3.Properties.Resources.All_hsu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetStiffenerIsFalnge(object b)
        {
            // The property name is spelled IsFalnge in the data class and must be used exactly as
            // it stands there.
            return ((StiffenerData)b).IsFalnge;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllBfsuText()
        {
            return EC3.Properties.Resources.All_bfsu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTfsuText()
        {
            return EC3.Properties.Resources.All_tfsu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllHslText()
        {
            return EC3.Properties.Resources.All_hsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDimensionOffsetFromOrigin(object b, double value)
        {
            ((Dimension)b).OffsetFromOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllLslText()
        {
            return EC3.Properties.Resources.All_lsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTwslText()
        {
            return EC3.Properties.Resources.All_twsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllBfslText()
        {
            return EC3.Properties.Resources.All_bfsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllTfslText()
        {
            return EC3.Properties.Resources.All_tfsl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllHpText()
        {
            return EC3.Properties.Resources.All_hp;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllWpText()
        {
            return EC3.Properties.Resources.All_wp;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBolt(object b)
        {
            return ((ApexData)b).Bolt;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceUpper(object b)
        {
            return ((BoltData)b).DistanceUpper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object b)
        {
            // Only a List of double is accepted. A null list throws when Count is read.
            return ((List<double>)b).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltWidth(object b)
        {
            return ((BoltData)b).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDiameter(object b)
        {
            return ((BoltData)b).Diameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHoleDiam(object b, double value)
        {
            ((Boltmap)b).HoleDiam = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadDiameter(object b)
        {
            return ((BoltData)b).HeadDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadDiam(object b, double value)
        {
            ((Boltmap)b).HeadDiam = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadHeight(object b)
        {
            return ((BoltData)b).HeadHeight;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadHeight(object b, double value)
        {
            ((Boltmap)b).HeadHeight = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlate2(object b)
        {
            return ((ApexData)b).Plate2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapView(object b, Boltmap.ViewType value)
        {
            ((Boltmap)b).View = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapScaleTransOrigin(object b, Point value)
        {
            ((Boltmap)b).ScaleTransOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBoltmapStrokeThickness(object b, double value)
        {
            ((Boltmap)b).StrockeThickness = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawBoltmapOnCanvas(object b, object c)
        {
            ((Boltmap)b).Draw((Canvas)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceSide(object b)
        {
            return ((BoltData)b).DistanceSide;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllDsText()
        {
            return EC3.Properties.Resources.All_ds;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetDimensionEndPoint(object b)
        {
            return ((Dimension)b).EndPoint;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllW1Text()
        {
            return EC3.Properties.Resources.All_w1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceLower(object b)
        {
            return ((BoltData)b).DistanceLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllDlText()
        {
            return EC3.Properties.Resources.All_dl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetDimensionStartPoint(object b)
        {
            return ((Dimension)b).StartPoint;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllAbcText()
        {
            return EC3.Properties.Resources.All_abc;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionFlangeThickness(object b)
        {
            return ((ProfileData)b).FlangeThickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllAfText()
        {
            return EC3.Properties.Resources.All_af;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPlateThick(object b)
        {
            return ((Plate)b).Thick;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllAsuText()
        {
            return EC3.Properties.Resources.All_asu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSectionWebThickness(object b)
        {
            return ((ProfileData)b).WebThickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllAwText()
        {
            return EC3.Properties.Resources.All_aw;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllNText()
        {
            return EC3.Properties.Resources.All_N;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForcesTextBoxControl(object b, object c)
        {
            ((Forces)b).TextBoxControl = (Control)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForcesTransformOrigin(object b, Point c)
        {
            ((Forces)b).TransformOrigin = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAngle(object b)
        {
            // The joint angle as stored in ApexData. Any conversion to radians goes through the
            // ConvertAngle overload before trigonometry is applied.
            return ((ApexData)b).Angle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForcesRotationAngle(object b, double c)
        {
            ((Forces)b).RotationAngle = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawForcesOnCanvas(object b, object c)
        {
            ((Forces)b).Draw((Canvas)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllVText()
        {
            return EC3.Properties.Resources.All_V;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllMText()
        {
            return EC3.Properties.Resources.All_M;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateView(object b, Plate.ViewType value)
        {
            ((Plate)b).View = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateIsSensitive(object b, bool value)
        {
            ((Plate)b).IsSensitive = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeThickness(object b, double value)
        {
            ((Plate)b).StrockeThickness = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawPlate(object b, object c)
        {
            ((Plate)b).Draw((Canvas)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateScaleTransOrigin(object b, Point value)
        {
            ((Plate)b).ScaleTransOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileSideDirection(object b, Profile.Direction value)
        {
            ((Profile)b).SideDirection = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBlackBrush()
        {
            // The shared Brushes instances are frozen. Modifying one throws, so a new brush is
            // needed for any change.
            return System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// The cast requires a SolidColorBrush. The predefined Brushes values satisfy this, but
        /// gradient brushes do not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeColor(object b, object c)
        {
            ((Profile)b).StrokeColor = (SolidColorBrush)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBlueBrush()
        {
            return System.Windows.Media.Brushes.Blue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileSelectedColor(object b, object c)
        {
            ((Profile)b).SelectedColor = (SolidColorBrush)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileIsSensitive(object b, bool value)
        {
            ((Profile)b).IsSensitive = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileLength(object b, double value)
        {
            ((Profile)b).Length = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileRotationAngle(object b, double value)
        {
            ((Profile)b).RotationAngle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeThickness(object b, double value)
        {
            ((Profile)b).StrockeThickness = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileStratAxisLength(object b, double value)
        {
            ((Profile)b).StratAxisLength = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawProfile(object b, object c)
        {
            ((Profile)b).Draw((Canvas)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileView(object b, Profile.ViewType value)
        {
            ((Profile)b).View = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProfileScaleTransOrigin(object b, Point value)
        {
            ((Profile)b).ScaleTransOrigin = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam2Section(object b)
        {
            return ((ApexData)b).Beam2Section;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileLength(object b)
        {
            return ((Profile)b).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double TangentOf(double b)
        {
            // Tangent grows without bound as the angle nears π/2. For example, Tan(π/4) = 1.
            return Math.Tan(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetProfileTf(object b)
        {
            // Reads the flange thickness from the drawn profile, which may differ from the value
            // in its ProfileData.
            return ((Profile)b).tf;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexGeomBeam2Text()
        {
            return EC3.Properties.Resources.ApexGeom_Beam2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam1Section(object b)
        {
            return ((ApexData)b).Beam1Section;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexGeomBeam1Text()
        {
            return EC3.Properties.Resources.ApexGeom_Beam1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateType(object b, Plate.PlateType value)
        {
            ((Plate)b).Type = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateInsertionPoint(object b, Point value)
        {
            ((Plate)b).InsertionPoint = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBeam1HeightAngle(object b)
        {
            // Returns the stored Beam1HeightAngle, which SetBeam1HeightAngle can overwrite.
            return ((ApexData)b).Beam1HeightAngle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBeam1HeightAngle(object b, double value)
        {
            ((ApexData)b).Beam1HeightAngle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexGeomEndplatesText()
        {
            return EC3.Properties.Resources.ApexGeom_Endplates;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGrayBrush()
        {
            return System.Windows.Media.Brushes.Gray;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object b)
        {
            // Plate thickness of the stiffener, which is distinct from its flange thickness read
            // by GetStiffenerFlangeThickness.
            return ((StiffenerData)b).Thickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlateFillColor(object b, object c)
        {
            ((Plate)b).FillColor = (SolidColorBrush)c;
        }

        #endregion
    }
}
