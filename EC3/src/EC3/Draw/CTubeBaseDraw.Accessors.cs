using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using EC3.Data;
using EC3.Draw;
using EC3.Properties;
using Profile = BraveRex.OldControls.Profile;
namespace EC3.Draw
{
    using Shape = System.Windows.Shapes.Shape;

    internal partial class CTubeBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// These accessors take object and cast inside, so passing the wrong type throws
        /// InvalidCastException at the cast, and passing null throws NullReferenceException on
        /// member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffVer(object b)
        {
            // Returns the stored value unchanged; no unit conversion or scaling is done here, so
            // callers apply any drawing scale themselves.
            return ((ColBaseParentData)b).WeldThickStiffVer;
        }

        /// <summary>
        /// b must be a WPF Shape; other UIElements such as a TextBlock fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStrokeThickness(object b, double c)
        {
            ((Shape)b).StrokeThickness = c;
        }

        /// <summary>
        /// Tag takes any object, including null; this only stores it and does not read it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object b, object c)
        {
            ((FrameworkElement)b).Tag = c;
        }

        /// <summary>
        /// b must be a Panel's Children collection, and the returned value is the index the child
        /// was added at.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddChild(object b, object c)
        {
            return ((UIElementCollection)b).Add((UIElement)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffHor(object b)
        {
            return ((ColBaseParentData)b).WeldThickStiffHor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetProfileInsertionPoint(object b)
        {
            // Point is a struct, so the caller gets a copy; changing it does not move the profile,
            // and SetProfileInsertionPoint must be called to do that.
            return ((Profile)b).InsertionPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileWidth(object b)
        {
            return ((Profile)b).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickWedge(object b)
        {
            return ((ColBaseParentData)b).WeldThickWedge;
        }

        /// <summary>
        /// Empties the list in place, so every holder of the same list instance sees it empty; the
        /// lines already added to a canvas stay there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearLines(object b)
        {
            ((List<Line>)b).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBoltRowsCount(object b)
        {
            // Returned as int, unlike the other bolt sizes, which are double.
            return ((BoltData)b).RowsCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapScaleTransOrigin(object b, Point value)
        {
            ((Boltmap)b).ScaleTransOrigin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDiameter(object b)
        {
            return ((BoltData)b).Diameter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHoleDiam(object b, double value)
        {
            ((Boltmap)b).HoleDiam = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapStrokeThickness(object b, double value)
        {
            ((Boltmap)b).StrockeThickness = value;
        }

        /// <summary>
        /// Set the Boltmap's diameter, length, view, angle, type and origin before this call,
        /// because Draw reads whatever values it holds at the time of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawBoltmap(object b, object c)
        {
            ((Boltmap)b).Draw((Canvas)c);
        }

        /// <summary>
        /// DistanceUpper and DistanceLower are read separately; nothing here checks how they relate
        /// to each other or to the plate size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceUpper(object b)
        {
            return ((BoltData)b).DistanceUpper;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapBoltDiam(object b, double value)
        {
            ((Boltmap)b).BoltDiam = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapLength(object b, double value)
        {
            ((Boltmap)b).Length = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAnchorHeightEffective(object b)
        {
            return ((AnchorBoltData)b).HeightEffective;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapEffectiveLength(object b, double value)
        {
            ((Boltmap)b).EffectiveLength = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapView(object b, Boltmap.ViewType value)
        {
            ((Boltmap)b).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapAngle(object b, double value)
        {
            ((Boltmap)b).Angle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapBoltType(object b, Boltmap.BoltType value)
        {
            ((Boltmap)b).BoltType1 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceLower(object b)
        {
            return ((BoltData)b).DistanceLower;
        }

        /// <summary>
        /// The Resources getters return localized label strings typed as object, so the text
        /// follows the UI culture current at the time of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseE1Text()
        {
            return Resources.ColBase_e1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseE2Text()
        {
            return Resources.ColBase_e2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseAsvText()
        {
            return Resources.ColBase_asv;
        }

        /// <summary>
        /// b must be the dimension type and c a WPF Control; casting to Control rejects plain
        /// UIElements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachDimensionControl(object b, object c)
        {
            ((BraveRex.OldControls.Marks)b)
                .TextBoxControl = (Control)c;
        }

        /// <summary>
        /// Sets the dimension's first and second values; the two values and the point below are
        /// given separately, and DrawDimension uses whatever is set at that moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionFirstValue(object b, double c)
        {
            ((BraveRex.OldControls.Marks)b).TextScale = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseAshText()
        {
            return Resources.ColBase_ash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionPoint(object b, Point c)
        {
            ((BraveRex.OldControls.Marks)b).ScaleTransOrigin = c;
        }

        /// <summary>
        /// Draw after setting the point and both values; values set later do not change labels
        /// already on the canvas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionSecondValue(object b, double c)
        {
            ((BraveRex.OldControls.Marks)b).StrockeThickness = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseAwdText()
        {
            return Resources.ColBase_awd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileWebThickness(object b)
        {
            return ((Profile)b).tw;
        }

        /// <summary>
        /// This overload passes two flags and casts g to SolidColorBrush, so other Brush types such
        /// as gradients fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeDrawColumn(
            object b,
            object c,
            bool d,
            bool e,
            object g,
            double h,
            double i,
            double l
        )
        {
            ((CTubeBaseDraw)b)
                .DrawColumn((Canvas)c, d, e, (SolidColorBrush)g, h, i, l);
        }

        /// <summary>
        /// Returns the axis object itself without a cast, so the caller decides the type to use it
        /// as.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileAxisX(object b)
        {
            return ((Profile)b).AxisX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisibility(
            object b,
            Visibility c
        )
        {
            ((UIElement)b).Visibility = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileAxisY(object b)
        {
            return ((Profile)b).AxisY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapType(
            object b,
            Boltmap.BoltmapType value
        )
        {
            ((Boltmap)b).Type = value;
        }

        /// <summary>
        /// Plate setters only store values; nothing appears on the canvas until DrawPlate is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateType(
            object b,
            Plate.PlateType value
        )
        {
            ((Plate)b).Type = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateScaleTransOrigin(object b, Point value)
        {
            ((Plate)b).ScaleTransOrigin = value;
        }

        /// <summary>
        /// The returned Point is a copy, so editing it does not move the plate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetPlateInsertionPoint(object b)
        {
            return ((Plate)b).InsertionPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateView(
            object b,
            Plate.ViewType value
        )
        {
            ((Plate)b).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateRotationAngle(object b, double value)
        {
            ((Plate)b).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawPlate(object b, object c)
        {
            ((Plate)b).Draw((Canvas)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeThickness(object b, double value)
        {
            ((Plate)b).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseLfText()
        {
            return Resources.ColBase_Lf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseWfText()
        {
            return Resources.ColBase_Wf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseHfText()
        {
            return Resources.ColBase_Hf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseTgText()
        {
            return Resources.ColBase_tg;
        }

        /// <summary>
        /// The shorter overload takes one flag; which overload is called decides how many flags
        /// DrawColumn receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeDrawColumn(
            object b,
            object c,
            bool d,
            object e,
            double g,
            double h,
            double i
        )
        {
            ((CTubeBaseDraw)b)
                .DrawColumn((Canvas)c, d, (SolidColorBrush)e, g, h, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileLength(object b)
        {
            return ((Profile)b).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllVText()
        {
            return Resources.All_V;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachForcesControl(object b, object c)
        {
            ((BraveRex.OldControls.Forces)b)
                .TextBoxControl = (Control)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawForces(object b, object c)
        {
            ((BraveRex.OldControls.Forces)b).Draw((Canvas)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllNText()
        {
            return Resources.All_N;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllMText()
        {
            return Resources.All_M;
        }

        /// <summary>
        /// Returns the column's section data as object, for use with the GetSection accessors,
        /// which cast it to ProfileData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnSection(object b)
        {
            return ((ColBaseParentData)b).ColumnSection;
        }

        /// <summary>
        /// ProfileData sizes come from the section data, while the Profile getters above read the
        /// drawn profile; the two can differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionWidth(object b)
        {
            return ((ProfileData)b).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionWebThickness(object b)
        {
            return ((ProfileData)b).WebThickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionFlangeThickness(object b)
        {
            return ((ProfileData)b).FlangeThickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetColumnLength(object b)
        {
            return ((ColBaseParentData)b).ColumnLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileSideDirection(
            object b,
            Profile.Direction value
        )
        {
            ((Profile)b).SideDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileView(
            object b,
            Profile.ViewType value
        )
        {
            ((Profile)b).View = value;
        }

        /// <summary>
        /// The brush is stored by reference, so a brush that is not frozen and changes later also
        /// changes this profile's stroke.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeColor(object b, object c)
        {
            ((Profile)b).StrokeColor = (SolidColorBrush)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawProfile(object b, object c)
        {
            ((Profile)b).Draw((Canvas)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileRotationAngle(object b, double value)
        {
            ((Profile)b).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionLength(object b)
        {
            return ((ProfileData)b).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllColumnText()
        {
            return Resources.All_Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeColor(object b, object c)
        {
            ((Plate)b).StrokeColor = (SolidColorBrush)c;
        }

        /// <summary>
        /// Set the insertion point before DrawProfile, because drawing reads the position at the
        /// time of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileInsertionPoint(object b, Point value)
        {
            ((Profile)b).InsertionPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileEndGaped(
            object b,
            bool value
        )
        {
            ((Profile)b).IsEndGaped = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseWedgeText()
        {
            return Resources.ColBase_Wedge;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseEndplateText()
        {
            return Resources.ColBase_Endplate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileFillColor(object b, object c)
        {
            ((Profile)b).FillColor = (SolidColorBrush)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerCutH1(object b)
        {
            return ((StiffenerCutData)b).H1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object b)
        {
            return ((StiffenerData)b).Thickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPointX(object b)
        {
            return ((GeometryEC3Point)b).X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPointY(object b)
        {
            return ((GeometryEC3Point)b).Y;
        }

        /// <summary>
        /// StiffenersNumber is returned as double; round or convert it explicitly before using it
        /// as a loop count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenersNumber(object b)
        {
            return ((CTubeBaseData)b).StiffenersNumber;
        }

        /// <summary>
        /// Passes straight through to Utils.ConvertAngle; the meaning of flg is defined there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertAngle(
            double ang,
            bool flg
        )
        {
            return Utils.ConvertAngle(ang, flg);
        }

        /// <summary>
        /// Set the fill colour and stroke thickness before Draw, because drawing uses the values
        /// held at the time of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawStiffener(object b, object c)
        {
            ((Stiffener)b).Draw((Canvas)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickWeb(object b)
        {
            return ((ColBaseParentData)b).WeldThickWeb;
        }

        /// <summary>
        /// Margin offsets the element inside its parent's layout; on a Canvas, Left and Top
        /// positioning is separate from this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(
            object b,
            Thickness c
        )
        {
            ((FrameworkElement)b).Margin = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffenerFillColor(object b, object c)
        {
            ((Stiffener)b).FillColor = (SolidColorBrush)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffenerStrokeThickness(object b, double value)
        {
            ((Stiffener)b).StrockeThickness = value;
        }

        /// <summary>
        /// Check this before reading stiffener sizes, so stiffeners are drawn only when the design
        /// has them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffenersPresent(object b)
        {
            return ((ColBaseParentData)b).IsStiffenersPresent;
        }
    }
}
