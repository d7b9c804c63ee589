/*
 * Draws a weld outline around the rectangular tube column section and provides the small static
 * wrappers that the drawing code of this partial class calls. DrawAdditional sizes a Rectangle
 * from the column's section height and width and grows it by a web weld thickness on every side.
 * It then gives the rectangle a stroke thickness, a black stroke and the Weld tag, and appends it
 * to the canvas children. Most wrappers take object arguments, cast them to one data, shape,
 * control or resource type, and read, write or call a single member of it. DrawColumn and
 * DrawFifthView reach Profile, Plate and Marks through these wrappers. One name is shared by four
 * overloads that differ only in their parameter types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Media;
using EC3.Draw;
using EC3;
using EC3.Data;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    using Shape = System.Windows.Shapes.Shape;

    internal partial class RTubeBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// Returns without drawing when the check with 1308 is true. This is the opposite polarity
        /// to the guards in DrawFifthView and DrawColumn, which return when their check is false.
        /// </summary>
        protected override void DrawAdditional(ColBaseParentData data, Point origin, Canvas canvas, double scale)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1308))
                return;
            Point center = new Point(origin.X, origin.Y);
            // Height and width start from the column's profile data and are multiplied by scale
            // before the welds are added, so every term is already in canvas units when they are
            // summed.
            double height = GetSectionHeight(GetColumn(data)) * scale;
            double width = GetProfileDataWidth(GetColumn(data)) * scale;
            // A web weld is added on both sides of each size. With height 200, weld thickness 5
            // and scale 1, the rectangle becomes 200 + 5 * 2 * 1 = 210 high; width grows the same
            // way.
            height += GetWeldThickWeb(data) * 2 * scale;
            width += GetWeldThickWeb(data) * 2 * scale;
            Rectangle weld = new Rectangle();
            SetHeight(weld, height);
            weld.Width = width;
            CallDrawSectionStiffeners(weld, new Thickness(center.X - width / 2, center.Y - height / 2, 0, 0));
            // The stroke is one scaled weld thickness wide. A WPF Rectangle draws its stroke
            // inside its Width and Height, so the band exactly covers the margin added above and
            // leaves an inner area the size of the section.
            SetShapeStrokeThickness(weld, GetWeldThickWeb(data) * scale);
            SetShapeStroke(weld, GetBlackBrush());
            SetTag(weld, BraveRex.OldControls.ShapeNames.Weld);
            AddChild(GetChildren(canvas), weld);
        }
        /// <summary>
        /// The first point of the collection doubles as the plate's insertion point, so the
        /// collection needs at least one point. The whole collection is then assigned to
        /// FreeShapePoints, and the plate is set up with a black fill and the front view.
        /// </summary>
        private Plate CreateFreeShapePlate(EC3Collection<Point> freeShapePoint, double size1, double size2, double size3, double strokeThickness)
        {
            Plate plate = new Plate(freeShapePoint[0], size1, size2, size3, Plate.PlateType.FreeShape);
            plate.FillColor = Brushes.Black;
            plate.View = Plate.ViewType.Front;
            plate.StrockeThickness = strokeThickness;
            plate.FreeShapePoints = freeShapePoint;
            return plate;
        }
        /// <summary>
        /// Takes no arguments and only forwards to a static method on another class. The other
        /// three overloads of this name, further down, are setters chosen by the type of their
        /// second argument.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// Each wrapper below that takes an object casts it to the single type whose member it
        /// uses. An argument of another type raises InvalidCastException, and a null reference
        /// fails as soon as the member is accessed.
        /// </summary>
        internal static object GetWedgeSection(object target)
        {
            return ((ColBaseParentData)target).WedgeSection;
        }
        internal static int GetSelectedSectionType(object target)
        {
            return ((BraveRex.Data.Section)target).Type;
        }
        internal static object GetSelectedSectionH(object target)
        {
            return ((BraveRex.Data.Section)target).H;
        }
        internal static double ToDouble(object target)
        {
            // The cast to DataCell followed by the cast to double goes through DataCell's explicit
            // conversion to double, so the cell's numeric value is what comes back.
            return (double)(BraveRex.Data.DataCell)target;
        }
        internal static double GetWedgeLength(object target)
        {
            return ((ColBaseParentData)target).WedgeLength;
        }
        internal static bool GetIsWedgePresent(object target)
        {
            return ((ColBaseParentData)target).IsWedgePresent;
        }
        internal static object GetAnchorBolts(object target)
        {
            return ((ColBaseParentData)target).AnchorBolts;
        }
        internal static double GetAnchorBoltHeight(object target)
        {
            return ((AnchorBoltData)target).Height;
        }
        /// <summary>
        /// Math.Max returns NaN when either argument is NaN, so a missing measurement carried as
        /// NaN propagates instead of being ignored.
        /// </summary>
        internal static double Maximum(double first, double second)
        {
            return Math.Max(first, second);
        }
        internal static object GetWebStiffeners(object target)
        {
            return ((ColBaseParentData)target).WebStiffeners;
        }
        internal static double GetStiffenerHeight(object target)
        {
            return ((StiffenerData)target).Height;
        }
        internal static double GetPlateThickness(object target)
        {
            return ((PlateData)target).Thickness;
        }
        internal static object GetEndPlate(object target)
        {
            return ((ColBaseParentData)target).EndPlate;
        }
        internal static double GetPlateDataHeight(object target)
        {
            return ((PlateData)target).Height;
        }
        /// <summary>
        /// Works on any FrameworkElement. DrawAdditional uses it for the weld Rectangle, whose
        /// Width is instead set directly.
        /// </summary>
        internal static void SetHeight(object target, double value)
        {
            ((FrameworkElement)target).Height = value;
        }
        internal static double GetBoxThickness(object target)
        {
            return ((BoxData)target).Thickness;
        }
        internal static object GetFoundPlate(object target)
        {
            return ((ColBaseParentData)target).FoundPlate;
        }
        internal static double GetBoxHeight(object target)
        {
            return ((BoxData)target).Height;
        }
        internal static object GetColumn(object target)
        {
            return ((ColBaseParentData)target).Column;
        }
        internal static double GetSectionHeight(object target)
        {
            return ((ProfileData)target).Height;
        }
        internal static object GetWedge(object target)
        {
            return ((ColBaseParentData)target).Wedge;
        }
        internal static double GetPlateDataWidth(object target)
        {
            return ((PlateData)target).Width;
        }
        internal static void SetWidth(object target, double value)
        {
            ((FrameworkElement)target).Width = value;
        }
        internal static double GetBoxWidth(object target)
        {
            return ((BoxData)target).Width;
        }
        internal static double GetHeight(object target)
        {
            return ((FrameworkElement)target).Height;
        }
        /// <summary>
        /// Math.Round defaults to rounding half to even, so RoundTo(2.5, 0) gives 2 and
        /// RoundTo(0.125, 2) gives 0.12. Digits outside 0 to 15 throw ArgumentOutOfRangeException.
        /// </summary>
        internal static double RoundTo(double value, int digits)
        {
            return Math.Round(value, digits);
        }
        internal static double GetWidth(object target)
        {
            return ((FrameworkElement)target).Width;
        }
        /// <summary>
        /// Returns the panel's UIElementCollection rather than the panel itself. ClearChildren and
        /// AddChild expect that collection, so calls nest as ClearChildren(GetChildren(canvas)), as
        /// in DrawFifthView.
        /// </summary>
        internal static object GetChildren(object target)
        {
            return ((Panel)target).Children;
        }
        internal static void ClearChildren(object target)
        {
            ((UIElementCollection)target).Clear();
        }
        internal static object GetBlackBrush()
        {
            return Brushes.Black;
        }
        /// <summary>
        /// The two CallDrawSection overloads differ only in whether X and Y offsets and a scale are
        /// passed on to DrawSection. The first argument must be an RTubeBaseDraw.
        /// </summary>
        internal static void CallDrawSection(object target, object canvas, object brush)
        {
            ((RTubeBaseDraw)target).DrawSection((Canvas)canvas, (SolidColorBrush)brush);
        }
        internal static void CallDrawSectionStiffeners(object target, object canvas)
        {
            ((RTubeBaseDraw)target).DrawSectionStiffeners((Canvas)canvas);
        }
        /// <summary>
        /// EndPlate2 and EndPlate1 are read as plain doubles, unlike the EndPlate object given by
        /// GetEndPlate.
        /// </summary>
        internal static double GetEndPlate2(object target)
        {
            // EndPlate2 and EndPlate1 come straight from ColBaseParentData as doubles, with no
            // nested data object in between.
            return ((ColBaseParentData)target).EndPlate2;
        }
        internal static double GetEndPlate1(object target)
        {
            return ((ColBaseParentData)target).EndPlate1;
        }
        internal static void SetDimensionOffsetFromOrigin(object target, double value)
        {
            ((Dimension)target).OffsetFromOrigin = value;
        }
        internal static void SetDimensionTextBoxControl(object target, object control)
        {
            ((Dimension)target).TextBoxControl = (Control)control;
        }
        internal static void SetDimensionTextScale(object target, double value)
        {
            ((Dimension)target).TextScale = value;
        }
        /// <summary>
        /// Resource texts are returned as object. DrawColumn and DrawFifthView cast the results of
        /// such getters to string before handing them to Marks and Forces.
        /// </summary>
        internal static object GetColBaseEp1Text()
        {
            return EC3.Properties.Resources.ColBase_ep1;
        }
        internal static object GetAllWpText()
        {
            return EC3.Properties.Resources.All_wp;
        }
        internal static object GetAllHpText()
        {
            return EC3.Properties.Resources.All_hp;
        }
        internal static double GetDrawnPlateHeight(object target)
        {
            // Reads the Height of a drawn Plate shape. GetPlateDataHeight reads the Height of
            // PlateData instead, and the two take different argument types.
            return ((Plate)target).Height;
        }
        internal static double GetPlateThick(object target)
        {
            return ((Plate)target).Thick;
        }
        internal static object GetAllTText()
        {
            return EC3.Properties.Resources.All_t;
        }
        /// <summary>
        /// Reads InsertPoint from a RTubeBaseDraw, so the argument must be
        /// an instance of this class.
        /// </summary>
        internal static Point GetRTubeBaseDrawInsertPoint(object target)
        {
            return ((RTubeBaseDraw)target).InsertPoint;
        }
        internal static void SetDimensionScaleTransOrigin(object target, Point value)
        {
            ((Dimension)target).ScaleTransOrigin = value;
        }
        internal static void SetDimensionStrokeThickness(object target, double value)
        {
            ((Dimension)target).StrockeThickness = value;
        }
        internal static void DrawDimension(object target, object canvas)
        {
            ((Dimension)target).Draw((Canvas)canvas);
        }
        internal static object GetGrayBrush()
        {
            return Brushes.Gray;
        }
        internal static void CallDrawSection(object target, object canvas, object brush, double offsetX, double offsetY, double scale)
        {
            ((RTubeBaseDraw)target).DrawSection((Canvas)canvas, (SolidColorBrush)brush, offsetX, offsetY, scale);
        }
        /// <summary>
        /// DrawColumn calls this on columnProfile and wedgeProfile to switch between the Side, Top
        /// and Section views, depending on drawFlag.
        /// </summary>
        internal static void SetProfileView(object target, Profile.ViewType value)
        {
            ((Profile)target).View = value;
        }
        /// <summary>
        /// The overload is chosen by the type of the value. A Profile.Direction sets SideDirection,
        /// a bool sets IsEndGaped, and a Plate.ViewType sets the View of a Plate rather than of a
        /// Profile.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, Profile.Direction value)
        {
            ((Profile)target).SideDirection = value;
        }
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, bool value)
        {
            ((Profile)target).IsEndGaped = value;
        }
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, Plate.ViewType value)
        {
            ((Plate)target).View = value;
        }
        /// <summary>
        /// DrawColumn passes a length that is already multiplied by UnitFactor, and by
        /// scalingFactor for the column, so the value is in canvas units.
        /// </summary>
        internal static void SetProfileLength(object target, double value)
        {
            ((Profile)target).Length = value;
        }
        internal static void SetProfileStrokeColor(object target, object brush)
        {
            ((Profile)target).StrokeColor = (SolidColorBrush)brush;
        }
        internal static double GetStiffenerCutL1(object target)
        {
            return ((StiffenerCutData)target).L1;
        }
        internal static object GetColBaseL1Text()
        {
            return EC3.Properties.Resources.ColBase_l1;
        }
        internal static double GetStiffenerCutEs(object target)
        {
            return ((StiffenerCutData)target).Es;
        }
        internal static object GetColBaseEsText()
        {
            return EC3.Properties.Resources.ColBase_es;
        }
        internal static double GetStiffenerCutH1(object target)
        {
            return ((StiffenerCutData)target).H1;
        }
        internal static object GetColBaseH1Text()
        {
            return EC3.Properties.Resources.ColBase_h1;
        }
        internal static object GetColBaseHText()
        {
            return EC3.Properties.Resources.ColBase_h;
        }
        /// <summary>
        /// Reads IsPresent from a StiffenerData, which is a different flag from IsWedgePresent,
        /// read from ColBaseParentData.
        /// </summary>
        internal static bool GetStiffenerIsPresent(object target)
        {
            return ((StiffenerData)target).IsPresent;
        }
        internal static void SetLineX1(object target, double value)
        {
            ((Line)target).X1 = value;
        }
        internal static void SetLineY1(object target, double value)
        {
            ((Line)target).Y1 = value;
        }
        internal static void SetLineY2(object target, double value)
        {
            ((Line)target).Y2 = value;
        }
        internal static double GetWeldThickStiffVer(object target)
        {
            return ((ColBaseParentData)target).WeldThickStiffVer;
        }
        internal static void SetShapeStrokeThickness(object target, double value)
        {
            ((Shape)target).StrokeThickness = value;
        }
        internal static void SetTag(object target, object tag)
        {
            ((FrameworkElement)target).Tag = tag;
        }
        /// <summary>
        /// Returns the index that UIElementCollection.Add gives the new element; DrawAdditional
        /// does not use it.
        /// </summary>
        internal static int AddChild(object target, object element)
        {
            return ((UIElementCollection)target).Add((UIElement)element);
        }
        internal static void SetLineX2(object target, double value)
        {
            ((Line)target).X2 = value;
        }
        internal static void SetShapeStroke(object target, object brush)
        {
            ((Shape)target).Stroke = (Brush)brush;
        }
        internal static double GetWeldThickStiffHor(object target)
        {
            return ((ColBaseParentData)target).WeldThickStiffHor;
        }
        internal static Point GetProfileInsertionPoint(object target)
        {
            return ((Profile)target).InsertionPoint;
        }
        internal static double GetProfileHeight(object target)
        {
            return ((Profile)target).Height;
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
        /// The argument must be a List of Line; any other collection type fails the cast.
        /// </summary>
        internal static void ClearLines(object target)
        {
            ((List<Line>)target).Clear();
        }
        internal static Point GetPlateInsertionPoint(object target)
        {
            return ((Plate)target).InsertionPoint;
        }
        internal static double GetBoltDistanceSide(object target)
        {
            return ((BoltData)target).DistanceSide;
        }
        internal static double GetBoltDistanceUpper(object target)
        {
            return ((BoltData)target).DistanceUpper;
        }
        /// <summary>
        /// Counts only a List of double; lists of any other element type fail the cast.
        /// </summary>
        internal static int GetListCount(object target)
        {
            return ((List<double>)target).Count;
        }
        internal static double GetBoltDiameter(object target)
        {
            return ((BoltData)target).Diameter;
        }
        internal static void SetBoltmapScaleTransOrigin(object target, Point value)
        {
            ((Boltmap)target).ScaleTransOrigin = value;
        }
        internal static void SetBoltmapStrokeThickness(object target, double value)
        {
            ((Boltmap)target).StrockeThickness = value;
        }
        internal static void SetBoltmapBoltDiam(object target, double value)
        {
            ((Boltmap)target).BoltDiam = value;
        }
        internal static double GetAnchorBoltHeightEffective(object target)
        {
            return ((AnchorBoltData)target).HeightEffective;
        }
        internal static void SetBoltmapView(object target, Boltmap.ViewType value)
        {
            ((Boltmap)target).View = value;
        }
        internal static void SetBoltmapAngle(object target, double value)
        {
            ((Boltmap)target).Angle = value;
        }
        /// <summary>
        /// The value is written to the BoltType1 property.
        /// </summary>
        internal static void SetBoltmapBoltType(object target, Boltmap.BoltType value)
        {
            ((Boltmap)target).BoltType1 = value;
        }
        internal static void DrawBoltmap(object target, object canvas)
        {
            ((Boltmap)target).Draw((Canvas)canvas);
        }
        internal static object GetColBaseD2Text()
        {
            return EC3.Properties.Resources.ColBase_d2;
        }
        /// <summary>
        /// The start and end points of a Dimension are read back as Points, after the Dimension has
        /// been built.
        /// </summary>
        internal static Point GetDimensionEndPoint(object target)
        {
            return ((Dimension)target).EndPoint;
        }
        internal static Point GetDimensionStartPoint(object target)
        {
            return ((Dimension)target).StartPoint;
        }
        internal static object GetAllAbc2Text()
        {
            return EC3.Properties.Resources.All_abc2;
        }
        internal static object GetColBaseD1Text()
        {
            return EC3.Properties.Resources.ColBase_d1;
        }
        internal static object GetAllAbc1Text()
        {
            return EC3.Properties.Resources.All_abc1;
        }
        internal static object GetColBaseAsvText()
        {
            return EC3.Properties.Resources.ColBase_asv;
        }
        /// <summary>
        /// The wrappers from here to DrawMark pass their values on unchanged to members of
        /// BraveRex.OldControls.Marks.
        /// </summary>
        internal static void SetMarkTextBoxControl(object target, object control)
        {
            ((BraveRex.OldControls.Marks)target).TextBoxControl = (Control)control;
        }
        internal static object GetColBaseAshText()
        {
            return EC3.Properties.Resources.ColBase_ash;
        }
        internal static void SetMarkTextScale(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).TextScale = value;
        }
        internal static void SetMarkScaleTransOrigin(object target, Point value)
        {
            ((BraveRex.OldControls.Marks)target).ScaleTransOrigin = value;
        }
        internal static void SetMarkStrokeThickness(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).StrockeThickness = value;
        }
        internal static void DrawMark(object target, object canvas)
        {
            ((BraveRex.OldControls.Marks)target).Draw((Canvas)canvas);
        }
        /// <summary>
        /// Reads the lower-case tw member of a drawn Profile. GetSectionHeight, by contrast, reads
        /// its value from ProfileData.
        /// </summary>
        internal static double GetProfileTw(object target)
        {
            return ((Profile)target).tw;
        }
        internal static object GetAllAwText()
        {
            return EC3.Properties.Resources.All_aw;
        }
        /// <summary>
        /// Tg is read directly from ColBaseParentData rather than from one of its nested plate or
        /// profile objects.
        /// </summary>
        internal static double GetTg(object target)
        {
            return ((ColBaseParentData)target).Tg;
        }
    }
}
