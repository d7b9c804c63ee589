/*
 * Provides static helpers that each take untyped object arguments, cast them to one concrete type,
 * and then read a property, assign a property, call a Draw method or return a resource text. The
 * drawing objects handled are Dimension, Profile, Plate, Boltmap, Marks, Forces and WPF shapes,
 * and the data objects are ColBaseParentData, ColBaseData, StiffenerData, BoltData, AnchorBoltData
 * and ProfileData. No helper keeps state of its own. The setters and the Draw helper for one
 * drawing type act on the same instance, so the values assigned through the setters are what that
 * instance holds when its Draw helper runs. An argument of the wrong runtime type makes the cast
 * throw InvalidCastException, and a null target makes the member access throw
 * NullReferenceException.
 */
namespace EC3.Draw
{
    using EC3.Data;
    using EC3.Draw;
    using EC3.Properties;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Profile = BraveRex.OldControls.Profile;

    internal partial class ColBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// Casts target to ColBaseDraw and canvas to Canvas, then forwards to the instance method
        /// DrawSectionStiffeners. Code that holds only object references can reach that method this
        /// way.
        /// </summary>
        internal static void CallDrawSectionStiffeners(object target, object canvas)
        {
            ((ColBaseDraw)target).DrawSectionStiffeners((Canvas)canvas);
        }
        /// <summary>
        /// Returns EndPlate1 from a ColBaseParentData as stored, with no scaling or unit change
        /// here. The same holds for every numeric getter in this class.
        /// </summary>
        internal static double GetEndPlate1(object target)
        {
            return ((ColBaseParentData)target).EndPlate1;
        }
        /// <summary>
        /// Returns the resource text ColBase_ep2 typed as object. Like the other Get...Text
        /// helpers, it reads the Resources value on each call.
        /// </summary>
        internal static object GetEndPlate2Text() { return Resources.ColBase_ep2; }
        /// <summary>
        /// Assigns OffsetFromOrigin on a Dimension. A null target throws before anything is set.
        /// </summary>
        internal static void SetDimensionOffsetFromOrigin(object target, double value)
        {
            ((Dimension)target).OffsetFromOrigin = value;
        }
        /// <summary>
        /// The control is cast to Control, so a non-Control object throws InvalidCastException. A
        /// null control passes the cast and is assigned as null.
        /// </summary>
        internal static void SetDimensionTextBoxControl(object target, object control)
        {
            ((Dimension)target).TextBoxControl = (Control)control;
        }
        internal static void SetDimensionTextScale(object target, double value)
        {
            ((Dimension)target).TextScale = value;
        }
        internal static double GetEndPlate2(object target)
        {
            return ((ColBaseParentData)target).EndPlate2;
        }
        internal static object GetEndPlate1Text() { return Resources.ColBase_ep1; }
        internal static object GetPlateWidthText() { return Resources.All_wp; }
        internal static object GetPlateHeightText() { return Resources.All_hp; }
        /// <summary>
        /// Reads Thick from a Plate drawing object, not from a data class.
        /// </summary>
        internal static double GetPlateThick(object target)
        {
            return ((Plate)target).Thick;
        }
        /// <summary>
        /// Point is a struct, so the caller gets a copy of InsertPoint, and changing it does not
        /// move the ColBaseDraw's own insert point.
        /// </summary>
        internal static Point GetInsertPoint(object target)
        {
            return ((ColBaseDraw)target).InsertPoint;
        }
        internal static void SetDimensionScaleTransOrigin(object target, Point value)
        {
            ((Dimension)target).ScaleTransOrigin = value;
        }
        /// <summary>
        /// Assigns the property spelled StrockeThickness on Dimension. The Shape helper further
        /// down uses WPF's StrokeThickness instead.
        /// </summary>
        internal static void SetDimensionStrokeThickness(object target, double value)
        {
            ((Dimension)target).StrockeThickness = value;
        }
        /// <summary>
        /// Calls the Dimension's own Draw on the given canvas. Any properties set through the
        /// helpers above must already be assigned by this point to be part of it.
        /// </summary>
        internal static void DrawDimension(object target, object canvas)
        {
            ((Dimension)target).Draw((Canvas)canvas);
        }
        /// <summary>
        /// Returns WPF's predefined Brushes.Gray, which is a SolidColorBrush. It therefore passes
        /// the SolidColorBrush casts in CallDrawSection, CallDrawColumn and the Profile and Plate
        /// colour setters.
        /// </summary>
        internal static object GetGrayBrush() { return Brushes.Gray; }
        /// <summary>
        /// The brush is cast to SolidColorBrush, so a gradient or other non-solid brush throws
        /// InvalidCastException before DrawSection runs. The offsets and scale are passed through
        /// unchanged.
        /// </summary>
        internal static void CallDrawSection(object target, object canvas, object brush, double offsetX, double offsetY, double scale)
        {
            ((ColBaseDraw)target).DrawSection((Canvas)canvas, (SolidColorBrush)brush, offsetX, offsetY, scale);
        }
        internal static void SetProfileView(object target, BraveRex.OldControls.Profile.ViewType value)
        {
            ((Profile)target).View = value;
        }
        internal static void SetProfileLength(object target, double value)
        {
            ((Profile)target).Length = value;
        }
        /// <summary>
        /// Requires a SolidColorBrush. This differs from SetShapeStroke, which accepts any Brush.
        /// </summary>
        internal static void SetProfileStrokeColor(object target, object brush)
        {
            ((Profile)target).StrokeColor = (SolidColorBrush)brush;
        }
        internal static void SetProfileScaleTransOrigin(object target, Point value)
        {
            ((Profile)target).ScaleTransOrigin = value;
        }
        internal static void SetProfileStrokeThickness(object target, double value)
        {
            ((Profile)target).StrockeThickness = value;
        }
        internal static void DrawProfile(object target, object canvas)
        {
            ((Profile)target).Draw((Canvas)canvas);
        }
        /// <summary>
        /// Reads L1 from a StiffenerCutData. The Es and H1 getters below read from the same type.
        /// </summary>
        internal static double GetStiffenerCutL1(object target)
        {
            return ((StiffenerCutData)target).L1;
        }
        internal static object GetL1Text() { return Resources.ColBase_l1; }
        internal static double GetStiffenerCutEs(object target)
        {
            return ((StiffenerCutData)target).Es;
        }
        internal static object GetEsText() { return Resources.ColBase_es; }
        internal static double GetStiffenerCutH1(object target)
        {
            return ((StiffenerCutData)target).H1;
        }
        internal static object GetH1Text() { return Resources.ColBase_h1; }
        internal static object GetHText() { return Resources.ColBase_h; }
        /// <summary>
        /// TrapezStiffeners is read from a ColBaseData rather than from ColBaseParentData and is
        /// returned as object, so the caller must cast it to its real type.
        /// </summary>
        internal static object GetTrapezStiffeners(object target)
        {
            return ((ColBaseData)target).TrapezStiffeners;
        }
        /// <summary>
        /// Returns IsPresent from a StiffenerData. The target must be that type, even though the
        /// result is only a bool.
        /// </summary>
        internal static bool IsStiffenerPresent(object target)
        {
            return ((StiffenerData)target).IsPresent;
        }
        /// <summary>
        /// Sets X1 on a WPF Line. Together with the Y1, X2 and Y2 setters it gives the segment from
        /// (X1,Y1) to (X2,Y2), so drawing one segment takes four calls on the same Line.
        /// </summary>
        internal static void SetLineX1(object target, double value)
        {
            ((Line)target).X1 = value;
        }
        internal static void SetLineY1(object target, double value)
        {
            ((Line)target).Y1 = value;
        }
        internal static void SetLineX2(object target, double value)
        {
            ((Line)target).X2 = value;
        }
        internal static void SetLineY2(object target, double value)
        {
            ((Line)target).Y2 = value;
        }
        /// <summary>
        /// Casts target only to Shape and brush only to Brush, so it works for Line, Rectangle or
        /// any other Shape and for any brush kind.
        /// </summary>
        internal static void SetShapeStroke(object target, object brush)
        {
            ((Shape)target).Stroke = (Brush)brush;
        }
        internal static double GetWeldThickStiffVer(object target)
        {
            return ((ColBaseParentData)target).WeldThickStiffVer;
        }
        /// <summary>
        /// Tag is an untyped slot on FrameworkElement, so any object, including null, can be stored
        /// and later read back from the element.
        /// </summary>
        internal static void SetElementTag(object target, object tag)
        {
            ((FrameworkElement)target).Tag = tag;
        }
        /// <summary>
        /// Returns the index at which UIElementCollection.Add placed the element. In WPF an element
        /// can have only one visual parent, so adding an element that already belongs to another
        /// panel fails.
        /// </summary>
        internal static int AddChild(object collection, object element)
        {
            return ((UIElementCollection)collection).Add((UIElement)element);
        }
        /// <summary>
        /// Uses WPF's Shape.StrokeThickness, unlike the Strocke-spelled setters on the drawing
        /// classes.
        /// </summary>
        internal static void SetShapeStrokeThickness(object target, double value)
        {
            ((Shape)target).StrokeThickness = value;
        }
        internal static double GetWeldThickStiffHor(object target)
        {
            return ((ColBaseParentData)target).WeldThickStiffHor;
        }
        /// <summary>
        /// Returns a copy of the Profile's InsertionPoint struct. Reading it does not link the
        /// caller to later changes.
        /// </summary>
        internal static Point GetProfileInsertionPoint(object target)
        {
            return ((Profile)target).InsertionPoint;
        }
        internal static double GetProfileWidth(object target)
        {
            return ((Profile)target).Width;
        }
        internal static double GetWeldThickWedge(object target)
        {
            return ((ColBaseParentData)target).WeldThickWedge;
        }
        /// <summary>
        /// Casts to ColBaseData, whereas the other weld thickness getters cast to
        /// ColBaseParentData. The object passed here must be a ColBaseData.
        /// </summary>
        internal static double GetWeldThickFlange(object target)
        {
            return ((ColBaseData)target).WeldThickFlange;
        }
        internal static double GetWeldThickWeb(object target)
        {
            return ((ColBaseParentData)target).WeldThickWeb;
        }
        /// <summary>
        /// Reads DistanceSide from a BoltData. DistanceUpper and Diameter below come from the same
        /// type.
        /// </summary>
        internal static double GetBoltDistanceSide(object target)
        {
            return ((BoltData)target).DistanceSide;
        }
        /// <summary>
        /// Works only on a List&lt;double&gt;. A list of any other element type fails the cast even
        /// if it holds numbers.
        /// </summary>
        internal static int GetListCount(object target)
        {
            return ((List<double>)target).Count;
        }
        internal static double GetBoltDiameter(object target)
        {
            return ((BoltData)target).Diameter;
        }
        /// <summary>
        /// Boltmap setters assign one property each. Draw is called separately through DrawBoltmap.
        /// </summary>
        internal static void SetBoltmapScaleTransOrigin(object target, Point value)
        {
            ((Boltmap)target).ScaleTransOrigin = value;
        }
        internal static void SetBoltmapStrokeThickness(object target, double value)
        {
            ((Boltmap)target).StrockeThickness = value;
        }
        internal static void DrawBoltmap(object target, object canvas)
        {
            ((Boltmap)target).Draw((Canvas)canvas);
        }
        internal static double GetBoltDistanceUpper(object target)
        {
            return ((BoltData)target).DistanceUpper;
        }
        internal static void SetBoltmapType(object target, EC3.Draw.Boltmap.BoltmapType value)
        {
            ((Boltmap)target).Type = value;
        }
        internal static void SetBoltmapBoltDiam(object target, double value)
        {
            ((Boltmap)target).BoltDiam = value;
        }
        internal static void SetBoltmapLength(object target, double value)
        {
            ((Boltmap)target).Length = value;
        }
        /// <summary>
        /// HeightEffective is read from AnchorBoltData, a different type from the BoltData used by
        /// the other bolt getters.
        /// </summary>
        internal static double GetAnchorHeightEffective(object target)
        {
            return ((AnchorBoltData)target).HeightEffective;
        }
        internal static void SetBoltmapEffectiveLength(object target, double value)
        {
            ((Boltmap)target).EffectiveLength = value;
        }
        internal static void SetBoltmapView(object target, EC3.Draw.Boltmap.ViewType value)
        {
            ((Boltmap)target).View = value;
        }
        internal static void SetBoltmapAngle(object target, double value)
        {
            ((Boltmap)target).Angle = value;
        }
        /// <summary>
        /// Assigns the Boltmap member named BoltType1, not a property called BoltType. Type, set
        /// above, is a separate BoltmapType member.
        /// </summary>
        internal static void SetBoltmapBoltType(object target, EC3.Draw.Boltmap.BoltType value)
        {
            ((Boltmap)target).BoltType1 = value;
        }
        internal static object GetD2Text() { return Resources.ColBase_d2; }
        /// <summary>
        /// Returns a copy of the Dimension's EndPoint. Together with StartPoint it gives the two
        /// ends of the dimension line.
        /// </summary>
        internal static Point GetDimensionEndPoint(object target)
        {
            return ((Dimension)target).EndPoint;
        }
        internal static Point GetDimensionStartPoint(object target)
        {
            return ((Dimension)target).StartPoint;
        }
        internal static object GetAbc2Text() { return Resources.All_abc2; }
        internal static object GetD1Text() { return Resources.ColBase_d1; }
        internal static object GetAbc1Text() { return Resources.All_abc1; }
        internal static object GetAsvText() { return Resources.ColBase_asv; }
        /// <summary>
        /// Casts to BraveRex.OldControls.Marks and assigns its TextBoxControl. A non-Control object
        /// throws InvalidCastException.
        /// </summary>
        internal static void SetAnnotationControl(object target, object control)
        {
            ((BraveRex.OldControls.Marks)target).TextBoxControl = (Control)control;
        }
        internal static object GetAshText() { return Resources.ColBase_ash; }
        /// <summary>
        /// Despite the helper's name, this assigns TextScale on the Marks object.
        /// </summary>
        internal static void SetAnnotationFirstValue(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).TextScale = value;
        }
        /// <summary>
        /// Assigns the Marks object's ScaleTransOrigin.
        /// </summary>
        internal static void SetAnnotationPoint(object target, Point value)
        {
            ((BraveRex.OldControls.Marks)target).ScaleTransOrigin = value;
        }
        /// <summary>
        /// Assigns the Marks object's StrockeThickness.
        /// </summary>
        internal static void SetAnnotationSecondValue(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).StrockeThickness = value;
        }
        internal static void DrawAnnotation(object target, object canvas)
        {
            ((BraveRex.OldControls.Marks)target).Draw((Canvas)canvas);
        }
        internal static object GetAwdText() { return Resources.ColBase_awd; }
        /// <summary>
        /// Reads tf from the Profile drawing object. The ProfileData getters further down read
        /// section sizes from the data side instead.
        /// </summary>
        internal static double GetProfileTf(object target)
        {
            return ((Profile)target).tf;
        }
        internal static object GetAfText() { return Resources.All_af; }
        internal static double GetProfileTw(object target)
        {
            return ((Profile)target).tw;
        }
        internal static object GetAwText() { return Resources.All_aw; }
        /// <summary>
        /// Reads Tg from a ColBaseParentData as stored.
        /// </summary>
        internal static double GetTg(object target)
        {
            return ((ColBaseParentData)target).Tg;
        }
        /// <summary>
        /// This overload takes a flip flag and forwards it with withoutWedge to the DrawColumn
        /// overload that has both flags. The other CallDrawColumn below has no flip argument and
        /// calls the DrawColumn overload without it.
        /// </summary>
        internal static void CallDrawColumn(object target, object canvas, bool withoutWedge, bool flip, object brush, double offsetX, double offsetY, double scale)
        {
            ((ColBaseDraw)target).DrawColumn((Canvas)canvas, withoutWedge, flip, (SolidColorBrush)brush, offsetX, offsetY, scale);
        }
        /// <summary>
        /// AxisX and AxisY are returned as object, so their concrete type has to be known by
        /// whoever casts the result.
        /// </summary>
        internal static object GetProfileAxisX(object target)
        {
            return ((Profile)target).AxisX;
        }
        internal static object GetProfileAxisY(object target)
        {
            return ((Profile)target).AxisY;
        }
        /// <summary>
        /// Works for any UIElement. Visibility.Collapsed also removes the element from layout,
        /// while Hidden keeps its space.
        /// </summary>
        internal static void SetVisibility(object target, Visibility value)
        {
            ((UIElement)target).Visibility = value;
        }
        /// <summary>
        /// Assigns a Point to the Plate's InsertionPoint. Point is a struct, so later changes to
        /// the caller's variable do not move the plate.
        /// </summary>
        internal static void SetPlateInsertionPoint(object target, Point value)
        {
            ((Plate)target).InsertionPoint = value;
        }
        internal static void SetPlateType(object target, EC3.Draw.Plate.PlateType value)
        {
            ((Plate)target).Type = value;
        }
        internal static void SetPlateScaleTransOrigin(object target, Point value)
        {
            ((Plate)target).ScaleTransOrigin = value;
        }
        internal static void SetPlateStrokeThickness(object target, double value)
        {
            ((Plate)target).StrockeThickness = value;
        }
        internal static void DrawPlate(object target, object canvas)
        {
            ((Plate)target).Draw((Canvas)canvas);
        }
        internal static Point GetPlateInsertionPoint(object target)
        {
            return ((Plate)target).InsertionPoint;
        }
        internal static void SetPlateView(object target, EC3.Draw.Plate.ViewType value)
        {
            ((Plate)target).View = value;
        }
        internal static object GetLfText() { return Resources.ColBase_Lf; }
        internal static object GetWfText() { return Resources.ColBase_Wf; }
        internal static object GetHfText() { return Resources.ColBase_Hf; }
        /// <summary>
        /// Same as the overload above but without the flip argument, so it reaches a different
        /// DrawColumn overload.
        /// </summary>
        internal static void CallDrawColumn(object target, object canvas, bool withoutWedge, object brush, double offsetX, double offsetY, double scale)
        {
            ((ColBaseDraw)target).DrawColumn((Canvas)canvas, withoutWedge, (SolidColorBrush)brush, offsetX, offsetY, scale);
        }
        internal static double GetProfileLength(object target)
        {
            return ((Profile)target).Length;
        }
        internal static object GetVText() { return Resources.All_V; }
        /// <summary>
        /// Casts to BraveRex.OldControls.Forces. A non-Control object passed as control throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetForcesControl(object target, object control)
        {
            ((BraveRex.OldControls.Forces)target).TextBoxControl = (Control)control;
        }
        internal static void DrawForces(object target, object canvas)
        {
            ((BraveRex.OldControls.Forces)target).Draw((Canvas)canvas);
        }
        internal static object GetNText() { return Resources.All_N; }
        internal static object GetMText() { return Resources.All_M; }
        /// <summary>
        /// ColumnSection is returned as object. The section getters below expect that object to be
        /// a ProfileData.
        /// </summary>
        internal static object GetColumnSection(object target)
        {
            return ((ColBaseParentData)target).ColumnSection;
        }
        /// <summary>
        /// Reads Width from a ProfileData. This is the data value, not the GetProfileWidth result
        /// from a Profile drawing object.
        /// </summary>
        internal static double GetSectionWidth(object target)
        {
            return ((ProfileData)target).Width;
        }
        internal static double GetSectionWebThickness(object target)
        {
            return ((ProfileData)target).WebThickness;
        }
        internal static double GetSectionFlangeThickness(object target)
        {
            return ((ProfileData)target).FlangeThickness;
        }
        internal static double GetColumnLength(object target)
        {
            return ((ColBaseParentData)target).ColumnLength;
        }
        internal static void SetProfileSideDirection(object target, BraveRex.OldControls.Profile.Direction value)
        {
            ((Profile)target).SideDirection = value;
        }
        internal static void SetProfileIsEndGaped(object target, bool value)
        {
            ((Profile)target).IsEndGaped = value;
        }
        internal static void SetProfileRotationAngle(object target, double value)
        {
            ((Profile)target).RotationAngle = value;
        }
        /// <summary>
        /// Reads Length from a ProfileData. GetColumnLength reads ColumnLength from
        /// ColBaseParentData, which is a separate value.
        /// </summary>
        internal static double GetSectionLength(object target)
        {
            return ((ProfileData)target).Length;
        }
        /// <summary>
        /// Requires a SolidColorBrush, like the Profile colour setters.
        /// </summary>
        internal static void SetPlateStrokeColor(object target, object brush)
        {
            ((Plate)target).StrokeColor = (SolidColorBrush)brush;
        }
        internal static void SetPlateRotationAngle(object target, double value)
        {
            ((Plate)target).RotationAngle = value;
        }
        internal static object GetWedgeText() { return Resources.ColBase_Wedge; }
        internal static object GetColumnText() { return Resources.All_Column; }
        internal static void SetProfileInsertionPoint(object target, Point value)
        {
            ((Profile)target).InsertionPoint = value;
        }
        internal static object GetEndplateText() { return Resources.ColBase_Endplate; }
        /// <summary>
        /// Assigns FillColor on a Profile. As with StrokeColor, the brush must be a
        /// SolidColorBrush.
        /// </summary>
        internal static void SetProfileFillColor(object target, object brush)
        {
            ((Profile)target).FillColor = (SolidColorBrush)brush;
        }
        /// <summary>
        /// Reads Thickness from a StiffenerData, the same type that IsStiffenerPresent checks.
        /// </summary>
        internal static double GetStiffenerThickness(object target)
        {
            return ((StiffenerData)target).Thickness;
        }
    }
}
