/*
 * Provides static accessors for the tube column base drawing. Each one takes its target as object,
 * casts it to one concrete type, and then reads or writes a single member or draws the object on a
 * Canvas; others return a string resource. A target of the wrong runtime type throws
 * InvalidCastException, and a null target throws NullReferenceException on the member access.
 * Every method is marked NoInlining, so each stays a separate call, and the two InvokeDrawColumn
 * overloads call back into DrawColumn on the instance passed as target.
 */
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
        /// Reads the vertical stiffener weld thickness from an object whose type is or derives from
        /// ColBaseParentData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffVer(object target)
        {
            return ((ColBaseParentData)target).WeldThickStiffVer;
        }

        /// <summary>
        /// The target must be a WPF Shape; other UIElements such as a TextBlock fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStrokeThickness(object target, double value)
        {
            ((Shape)target).StrokeThickness = value;
        }

        /// <summary>
        /// Tag accepts any object, including null, which clears the stored value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object target, object tag)
        {
            ((FrameworkElement)target).Tag = tag;
        }

        /// <summary>
        /// The target must be a Panel's Children collection, and the returned value is the index the child
        /// was added at.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddChild(object target, object element)
        {
            return ((UIElementCollection)target).Add((UIElement)element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickStiffHor(object target)
        {
            return ((ColBaseParentData)target).WeldThickStiffHor;
        }

        /// <summary>
        /// Point is a value type, so the caller gets a copy, and changing it does not move the
        /// profile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetProfileInsertionPoint(object target)
        {
            return ((Profile)target).InsertionPoint;
        }

        /// <summary>
        /// Returns the Width of a drawn Profile object, not of the section data, which
        /// GetSectionWidth reads from ProfileData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileWidth(object target)
        {
            return ((Profile)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickWedge(object target)
        {
            return ((ColBaseParentData)target).WeldThickWedge;
        }

        /// <summary>
        /// Clears the list only; any of its lines already added to a panel stay in that panel's
        /// Children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearLines(object target)
        {
            ((List<Line>)target).Clear();
        }

        /// <summary>
        /// Reads RowsCount from the bolt data as stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBoltRowsCount(object target)
        {
            return ((BoltData)target).RowsCount;
        }

        /// <summary>
        /// The Boltmap setters that follow each write one property of a Boltmap and nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapScaleTransOrigin(object target, Point value)
        {
            ((Boltmap)target).ScaleTransOrigin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDiameter(object target)
        {
            return ((BoltData)target).Diameter;
        }

        /// <summary>
        /// Writes HoleDiam, the hole diameter, as given; no unit conversion happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHoleDiam(object target, double value)
        {
            ((Boltmap)target).HoleDiam = value;
        }

        /// <summary>
        /// Writes StrockeThickness, the Boltmap's stroke width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapStrokeThickness(object target, double value)
        {
            ((Boltmap)target).StrockeThickness = value;
        }

        /// <summary>
        /// Casts the canvas argument to Canvas, so other panel types are rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawBoltmap(object target, object canvas)
        {
            ((Boltmap)target).Draw((Canvas)canvas);
        }

        /// <summary>
        /// DistanceUpper, like DistanceLower below, is returned as stored, without scaling to
        /// drawing units.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceUpper(object target)
        {
            return ((BoltData)target).DistanceUpper;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapBoltDiam(object target, double value)
        {
            ((Boltmap)target).BoltDiam = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapLength(object target, double value)
        {
            ((Boltmap)target).Length = value;
        }

        /// <summary>
        /// HeightEffective is read from AnchorBoltData, a different type from the BoltData the
        /// neighbouring accessors cast to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAnchorHeightEffective(object target)
        {
            return ((AnchorBoltData)target).HeightEffective;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapEffectiveLength(object target, double value)
        {
            ((Boltmap)target).EffectiveLength = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapView(object target, Boltmap.ViewType value)
        {
            ((Boltmap)target).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapAngle(object target, double value)
        {
            ((Boltmap)target).Angle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapBoltType(object target, Boltmap.BoltType value)
        {
            ((Boltmap)target).BoltType1 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceLower(object target)
        {
            return ((BoltData)target).DistanceLower;
        }

        /// <summary>
        /// The resource getters return text typed as object, so callers cast it to string. Each
        /// call reads the resource again through the resource manager for the culture in effect.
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
        /// The target must be the dimension type and the control a WPF Control; casting to Control rejects plain
        /// UIElements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachDimensionControl(object target, object control)
        {
            ((BraveRex.OldControls.Marks)target)
                .TextBoxControl = (Control)control;
        }

        /// <summary>
        /// Writes TextScale on a Marks object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionFirstValue(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).TextScale = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseAshText()
        {
            return Resources.ColBase_ash;
        }

        /// <summary>
        /// Writes ScaleTransOrigin on a Marks object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionPoint(object target, Point value)
        {
            ((BraveRex.OldControls.Marks)target).ScaleTransOrigin = value;
        }

        /// <summary>
        /// Writes StrockeThickness on a Marks object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionSecondValue(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseAwdText()
        {
            return Resources.ColBase_awd;
        }

        /// <summary>
        /// Reads the profile's web thickness field tw from the drawn object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileWebThickness(object target)
        {
            return ((Profile)target).tw;
        }

        /// <summary>
        /// This overload passes two flags and casts the brush to SolidColorBrush, so other Brush types such
        /// as gradients fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeDrawColumn(
            object target,
            object canvas,
            bool withoutWedge,
            bool flip,
            object brush,
            double offsetX,
            double offsetY,
            double scale
        )
        {
            ((CTubeBaseDraw)target)
                .DrawColumn((Canvas)canvas, withoutWedge, flip, (SolidColorBrush)brush, offsetX, offsetY, scale);
        }

        /// <summary>
        /// AxisX, like AxisY below, is returned as object, so callers cast it to its real type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileAxisX(object target)
        {
            return ((Profile)target).AxisX;
        }

        /// <summary>
        /// Visibility.Hidden keeps the element's layout space while Collapsed gives it up; Visible
        /// shows the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisibility(
            object target,
            Visibility value
        )
        {
            ((UIElement)target).Visibility = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileAxisY(object target)
        {
            return ((Profile)target).AxisY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapType(
            object target,
            Boltmap.BoltmapType value
        )
        {
            ((Boltmap)target).Type = value;
        }

        /// <summary>
        /// Writes the plate's shape type, such as the Rectangle the clip views use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateType(
            object target,
            Plate.PlateType value
        )
        {
            ((Plate)target).Type = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateScaleTransOrigin(object target, Point value)
        {
            ((Plate)target).ScaleTransOrigin = value;
        }

        /// <summary>
        /// Returns a copy of the plate's insertion point, since Point is a value type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetPlateInsertionPoint(object target)
        {
            return ((Plate)target).InsertionPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateView(
            object target,
            Plate.ViewType value
        )
        {
            ((Plate)target).View = value;
        }

        /// <summary>
        /// Writes the angle as given; ConvertAngle is the helper for switching between degrees and
        /// radians.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateRotationAngle(object target, double value)
        {
            ((Plate)target).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawPlate(object target, object canvas)
        {
            ((Plate)target).Draw((Canvas)canvas);
        }

        /// <summary>
        /// Writes the plate's StrockeThickness, its stroke width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeThickness(object target, double value)
        {
            ((Plate)target).StrockeThickness = value;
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
        /// The overload without the flip flag calls the DrawColumn overload that takes only
        /// withoutWedge, with the same SolidColorBrush cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeDrawColumn(
            object target,
            object canvas,
            bool withoutWedge,
            object brush,
            double offsetX,
            double offsetY,
            double scale
        )
        {
            ((CTubeBaseDraw)target)
                .DrawColumn((Canvas)canvas, withoutWedge, (SolidColorBrush)brush, offsetX, offsetY, scale);
        }

        /// <summary>
        /// Returns the Length of the drawn profile object, while GetSectionLength reads the section
        /// data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileLength(object target)
        {
            return ((Profile)target).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllVText()
        {
            return Resources.All_V;
        }

        /// <summary>
        /// Links a Forces object to a page field; the cast to Control rejects plain UIElements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachForcesControl(object target, object control)
        {
            ((BraveRex.OldControls.Forces)target)
                .TextBoxControl = (Control)control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawForces(object target, object canvas)
        {
            ((BraveRex.OldControls.Forces)target).Draw((Canvas)canvas);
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
        /// ColumnSection is returned as object so it can be passed on to the other object-typed
        /// accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnSection(object target)
        {
            return ((ColBaseParentData)target).ColumnSection;
        }

        /// <summary>
        /// This getter and the section getters that follow read ProfileData values as stored,
        /// unlike the Profile getters that read the drawn object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionWidth(object target)
        {
            return ((ProfileData)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionWebThickness(object target)
        {
            return ((ProfileData)target).WebThickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionFlangeThickness(object target)
        {
            return ((ProfileData)target).FlangeThickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetColumnLength(object target)
        {
            return ((ColBaseParentData)target).ColumnLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileSideDirection(
            object target,
            Profile.Direction value
        )
        {
            ((Profile)target).SideDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileView(
            object target,
            Profile.ViewType value
        )
        {
            ((Profile)target).View = value;
        }

        /// <summary>
        /// The brush must be a SolidColorBrush; gradient or image brushes fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeColor(object target, object brush)
        {
            ((Profile)target).StrokeColor = (SolidColorBrush)brush;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawProfile(object target, object canvas)
        {
            ((Profile)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileRotationAngle(object target, double value)
        {
            ((Profile)target).RotationAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionLength(object target)
        {
            return ((ProfileData)target).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllColumnText()
        {
            return Resources.All_Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeColor(object target, object brush)
        {
            ((Plate)target).StrokeColor = (SolidColorBrush)brush;
        }

        /// <summary>
        /// Point is a value type, so the profile receives a copy of the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileInsertionPoint(object target, Point value)
        {
            ((Profile)target).InsertionPoint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileEndGaped(
            object target,
            bool value
        )
        {
            ((Profile)target).IsEndGaped = value;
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

        /// <summary>
        /// Like the other colour setters, it takes only a SolidColorBrush.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileFillColor(object target, object brush)
        {
            ((Profile)target).FillColor = (SolidColorBrush)brush;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerCutH1(object target)
        {
            return ((StiffenerCutData)target).H1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerThickness(object target)
        {
            return ((StiffenerData)target).Thickness;
        }

        /// <summary>
        /// GetPointX and GetPointY each read one coordinate of a GeometryEC3Point, not of a WPF
        /// Point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPointX(object target)
        {
            return ((GeometryEC3Point)target).X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPointY(object target)
        {
            return ((GeometryEC3Point)target).Y;
        }

        /// <summary>
        /// StiffenersNumber is returned as a double, whatever numeric type it is stored in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenersNumber(object target)
        {
            return ((CTubeBaseData)target).StiffenersNumber;
        }

        /// <summary>
        /// Passes straight through to Utils.ConvertAngle: true converts radians to degrees, false
        /// degrees to radians.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertAngle(
            double angle,
            bool toDegrees
        )
        {
            return Utils.ConvertAngle(angle, toDegrees);
        }

        /// <summary>
        /// The stiffener methods follow the same cast-and-call pattern as the plate ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawStiffener(object target, object canvas)
        {
            ((Stiffener)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickWeb(object target)
        {
            return ((ColBaseParentData)target).WeldThickWeb;
        }

        /// <summary>
        /// Sets Margin on any FrameworkElement; Thickness is a value type, so the argument is
        /// copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(
            object target,
            Thickness value
        )
        {
            ((FrameworkElement)target).Margin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffenerFillColor(object target, object brush)
        {
            ((Stiffener)target).FillColor = (SolidColorBrush)brush;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffenerStrokeThickness(object target, double value)
        {
            ((Stiffener)target).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsStiffenersPresent(object target)
        {
            return ((ColBaseParentData)target).IsStiffenersPresent;
        }
    }
}
