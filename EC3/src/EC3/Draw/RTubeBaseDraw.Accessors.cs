/*
 * Static helpers for RTubeBaseDraw that each do one thing with an argument typed as object. A
 * helper casts the argument to its real type and reads or sets one property or draws it on a
 * canvas. Others fetch one resource text or forward to System.Math. The casts set the contract:
 * any other type throws InvalidCastException, and a null target throws NullReferenceException when
 * its member is reached. Several getters return object, so callers cast again. The helpers hold no
 * state and act only on the objects they are given.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EC3.Draw
{
    internal partial class RTubeBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// Casts to RTubeBaseDraw and calls the seven-argument DrawColumn, which takes flip. The
        /// base class's six-argument overload always passes false for flip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallDrawColumn(object target, object canvas, bool withoutWedge, bool flip, object brush, double offsetX, double offsetY, double scale)
        {
            ((RTubeBaseDraw)target).DrawColumn((Canvas)canvas, withoutWedge, flip, (SolidColorBrush)brush, offsetX, offsetY, scale);
        }

        /// <summary>
        /// Returns the profile's AxisX typed as object, so the caller must cast it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileAxisX(object target)
        {
            return ((global::BraveRex.OldControls.Profile)target).AxisX;
        }

        /// <summary>
        /// Accepts any UIElement. In WPF, Hidden keeps the element's layout space, while Collapsed
        /// gives it up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisibility(object target, Visibility value)
        {
            ((UIElement)target).Visibility = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileAxisY(object target)
        {
            return ((global::BraveRex.OldControls.Profile)target).AxisY;
        }

        /// <summary>
        /// These Boltmap setters change one property each on an existing bolt map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapType(object target, global::EC3.Draw.Boltmap.BoltmapType value)
        {
            ((global::EC3.Draw.Boltmap)target).Type = value;
        }

        /// <summary>
        /// No scale is applied here. In DrawFoundation the same Length and EffectiveLength
        /// properties receive heights already multiplied by scale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapLength(object target, double value)
        {
            ((global::EC3.Draw.Boltmap)target).Length = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapEffectiveLength(object target, double value)
        {
            ((global::EC3.Draw.Boltmap)target).EffectiveLength = value;
        }

        /// <summary>
        /// The Plate setters forward the value as given, with no scaling or checks of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateInsertionPoint(object target, Point value)
        {
            ((global::EC3.Draw.Plate)target).InsertionPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateType(object target, global::EC3.Draw.Plate.PlateType value)
        {
            ((global::EC3.Draw.Plate)target).Type = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeThickness(object target, double value)
        {
            ((global::EC3.Draw.Plate)target).StrockeThickness = value;
        }

        /// <summary>
        /// Draws the plate on the given canvas with whatever properties were set beforehand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawPlate(object target, object canvas)
        {
            ((global::EC3.Draw.Plate)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateRotationAngle(object target, double value)
        {
            ((global::EC3.Draw.Plate)target).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateView(object target, global::EC3.Draw.Plate.ViewType value)
        {
            ((global::EC3.Draw.Plate)target).View = value;
        }

        /// <summary>
        /// The foundation code gives its bolt maps, blocks and dimensions the same scaleOrigin
        /// within one view. A plate set through this helper aligns with them only when given that
        /// same point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateScaleTransOrigin(object target, Point value)
        {
            ((global::EC3.Draw.Plate)target).ScaleTransOrigin = value;
        }

        /// <summary>
        /// Each call reads the resource again, so the text follows the UI culture in effect at that
        /// moment. The Wf, Hf and tg texts are the ones the foundation code passes to its
        /// dimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseLfText()
        {
            return global::EC3.Properties.Resources.ColBase_Lf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseWfText()
        {
            return global::EC3.Properties.Resources.ColBase_Wf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseHfText()
        {
            return global::EC3.Properties.Resources.ColBase_Hf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseTgText()
        {
            return global::EC3.Properties.Resources.ColBase_tg;
        }

        /// <summary>
        /// Returns the drawn profile's Length as a double, so no cast of the result is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileLength(object target)
        {
            return ((global::BraveRex.OldControls.Profile)target).Length;
        }

        /// <summary>
        /// Returns the All_V text as object. All_N below works the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllVText()
        {
            return global::EC3.Properties.Resources.All_V;
        }

        /// <summary>
        /// Binds a Forces shape to a page control through TextBoxControl, as the foundation
        /// dimensions are bound. control must be a Control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyForcesControl(object target, object control)
        {
            ((BraveRex.OldControls.Forces)target).TextBoxControl = (Control)control;
        }

        /// <summary>
        /// Both arguments are cast, so a mismatched type throws before anything is drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawForces(object target, object canvas)
        {
            ((BraveRex.OldControls.Forces)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllNText()
        {
            return global::EC3.Properties.Resources.All_N;
        }

        /// <summary>
        /// ColumnSection comes back as object. The ProfileData getters below return doubles read
        /// straight from a ProfileData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnSection(object target)
        {
            return ((global::EC3.Data.ColBaseParentData)target).ColumnSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWebThickness(object target)
        {
            return ((global::EC3.Data.ProfileData)target).WebThickness;
        }

        /// <summary>
        /// Returns ColumnLength from the connection data as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetColumnLength(object target)
        {
            return ((global::EC3.Data.ColBaseParentData)target).ColumnLength;
        }

        /// <summary>
        /// These Profile setters each assign one property: side direction, scale origin, stroke
        /// thickness or the end-gap flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileSideDirection(object target, global::BraveRex.OldControls.Profile.Direction value)
        {
            ((global::BraveRex.OldControls.Profile)target).SideDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileScaleTransOrigin(object target, Point value)
        {
            ((global::BraveRex.OldControls.Profile)target).ScaleTransOrigin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeThickness(object target, double value)
        {
            ((global::BraveRex.OldControls.Profile)target).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileIsEndGaped(object target, bool value)
        {
            ((global::BraveRex.OldControls.Profile)target).IsEndGaped = value;
        }

        /// <summary>
        /// Draws the profile with the properties set through the setters around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawProfile(object target, object canvas)
        {
            ((global::BraveRex.OldControls.Profile)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileRotationAngle(object target, double value)
        {
            ((global::BraveRex.OldControls.Profile)target).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileDataWidth(object target)
        {
            return ((global::EC3.Data.ProfileData)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFlangeThickness(object target)
        {
            return ((global::EC3.Data.ProfileData)target).FlangeThickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileDataLength(object target)
        {
            return ((global::EC3.Data.ProfileData)target).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllColumnText()
        {
            return global::EC3.Properties.Resources.All_Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseWedgeText()
        {
            return global::EC3.Properties.Resources.ColBase_Wedge;
        }

        /// <summary>
        /// The brush is cast to SolidColorBrush, so any other Brush, such as a gradient brush,
        /// throws InvalidCastException. SetProfileFillColor and SetPlateFillColor work the same
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeColor(object target, object brush)
        {
            ((global::EC3.Draw.Plate)target).StrokeColor = (SolidColorBrush)brush;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileInsertionPoint(object target, Point value)
        {
            ((global::BraveRex.OldControls.Profile)target).InsertionPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileFillColor(object target, object brush)
        {
            ((global::BraveRex.OldControls.Profile)target).FillColor = (SolidColorBrush)brush;
        }

        /// <summary>
        /// Returns the Thickness of a StiffenerData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object target)
        {
            return ((global::EC3.Data.StiffenerData)target).Thickness;
        }

        /// <summary>
        /// target must be an RTubeBaseData, not just any column-base data. TrapezStiffeners comes
        /// back as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTrapezStiffeners(object target)
        {
            return ((global::EC3.Data.RTubeBaseData)target).TrapezStiffeners;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateFillColor(object target, object brush)
        {
            ((global::EC3.Draw.Plate)target).FillColor = (SolidColorBrush)brush;
        }

        /// <summary>
        /// Returns tf from a drawn Profile, not from the ProfileData that GetFlangeThickness reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileTf(object target)
        {
            return ((global::BraveRex.OldControls.Profile)target).tf;
        }

        /// <summary>
        /// These Math wrappers work in radians. Atan(1) gives about 0.785, and its results lie
        /// between -π/2 and π/2. Cos and Sin expect radians, so 90 degrees must be passed as about
        /// 1.571.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Atan(double value)
        {
            return Math.Atan(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Cos(double value)
        {
            return Math.Cos(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Sin(double value)
        {
            return Math.Sin(value);
        }

        /// <summary>
        /// Pow(3, 2) gives 9 and Pow(0, 0) gives 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Pow(double value, double exponent)
        {
            return Math.Pow(value, exponent);
        }

        /// <summary>
        /// Sqrt of a negative number gives NaN rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Sqrt(double value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// Returns WeldThickWeb from the connection data as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickWeb(object target)
        {
            return ((global::EC3.Data.ColBaseParentData)target).WeldThickWeb;
        }

        /// <summary>
        /// Accepts any FrameworkElement. A Thickness lists left, top, right and bottom in that
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object target, Thickness value)
        {
            ((FrameworkElement)target).Margin = value;
        }
    }
}
