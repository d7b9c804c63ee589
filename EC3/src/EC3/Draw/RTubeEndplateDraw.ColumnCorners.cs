using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using EC3;
using EC3.Data;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;
namespace EC3.Draw {
using Shape = System.Windows.Shapes.Shape;

internal partial class RTubeEndplateDraw {
    /// <summary>
    /// Draws the column pieces at the four corners of the end plate. It returns early, drawing
    /// nothing and leaving the four corner fields as they were, when the check below fails.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void DrawColumnCorners(Canvas canvas, bool enabled) {
        // This gate runs before any geometry is read, so PathPoints and the data object are not
        // touched when it fails.
        if(!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1748)) {
            return;
        }
        // The first path point is the reference corner. It is shifted back by half of each extent
        // so that the pieces are placed around it instead of starting at it.
        Point origin=this.profile1.PathPoints[0];
        // For example, if iqx gives 200 and PathPoints[0].X is 500, origin.X becomes 400, and the
        // right-hand piece then sits at 600.
        origin.X-=this.profile1.Width/2;
        origin.Y-=this.profile1.Height/2;
        // The right-hand corner is one full iqx step from the shifted origin on the same row.
        Point right=new Point(
                origin.X+this.profile1.Width,
                origin.Y);
        // The lower row sits two iqt steps below the origin. Half a step was already taken off
        // above, so it ends one and a half steps below the first path point.
        Point below=new Point(
                origin.X,
                origin.Y+this.profile1.Height*2);
        // This is built from right, not from origin, so the lower-right piece shares its X with
        // the upper-right piece.
        Point belowRight=new Point(
                right.X,
                right.Y+this.profile1.Height*2);
        // The second operand reads WebStiffeners. The pieces are drawn when either check passes,
        // and otherwise the corner references are cleared.
        if(this.endplateData.TrapezStiffeners.IsPresent||((StiffenerData)GetWebStiffeners(this.endplateData)).IsPresent) {
            // Sign pair (1,1) means no mirroring. Each call gets its own field by ref so the
            // callee can store or replace the element it draws there.
            this.DrawStiffenerPlate(
                    origin,1.0,1,1,(ProfileData)GetColumnUp(this.endplateData),
                    ref this.plate1,
                    canvas,(SolidColorBrush)GetBlackBrush(),enabled);
            // X sign -1 mirrors the upper-right piece horizontally against the upper-left one.
            // Both upper pieces use ColumnUp.
            this.DrawStiffenerPlate(
                    right,1.0,-1,1,(ProfileData)GetColumnUp(this.endplateData),
                    ref this.plate2,
                    canvas,(SolidColorBrush)GetBlackBrush(),enabled);
            // Y sign -1 mirrors the lower pieces vertically. The lower row uses ColumnLow instead
            // of ColumnUp, so the two column sizes can differ.
            this.DrawStiffenerPlate(
                    below,1.0,1,-1,(ProfileData)GetColumnLow(this.endplateData),
                    ref this.plate3,
                    canvas,(SolidColorBrush)GetBlackBrush(),enabled);
            // Both signs negative give the point-mirrored lower-right piece. It stays consistent
            // with the other three only if the sign pairs keep this order.
            this.DrawStiffenerPlate(
                    belowRight,1.0,-1,-1,(ProfileData)GetColumnLow(this.endplateData),
                    ref this.plate4,
                    canvas,(SolidColorBrush)GetBlackBrush(),enabled);
        }
        else {
            // All four references are cleared together, so that code reading them later sees null
            // rather than pieces from an earlier drawing.
            this.plate1=null;
            this.plate2=null;
            this.plate3=null;
            this.plate4=null;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() {
        // This forwards to a static member of another type and has no logic of its own.
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();}
    internal static bool AlwaysTrue() {
        // This is a constant and ignores all state.
        return true;
    }
    internal static bool AlwaysFalse() {
        // This is a constant and ignores all state.
        return false;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RefreshCanvas(object b) {
        // The argument must be a Canvas. Any other type throws InvalidCastException before
        // UpdateCanvas runs.
        DrawManager.UpdateCanvas((Canvas)b);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnLarge(object b) {
        // Every RTubeEndplateData accessor here casts its argument, so passing a different object
        // throws instead of returning null.
        return ((RTubeEndplateData)b).ColumnLarge;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionLength(object b) {
        return ((ProfileData)b).Length;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetEndPlate(object b) {
        return ((RTubeEndplateData)b).EndPlate;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double Maximum(double b,double c) {
        // Math.Max returns NaN if either input is NaN, so one bad dimension spreads into the
        // result.
        return Math.Max(b,c);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetWebStiffeners(object b) {
        // This returns the stiffener object as stored. A null is passed through and not replaced.
        return ((RTubeEndplateData)b).WebStiffeners;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerHeight(object b) {
        return ((StiffenerData)b).Height;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetPlateHeight(object b) {
        return ((PlateData)b).Height;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetHeight(object b,double c) {
        ((FrameworkElement)b).Height=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetPlateWidth(object b) {
        return ((PlateData)b).Width;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetWidth(object b,double c) {
        ((FrameworkElement)b).Width=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double RoundTo(double b,int c) {
        // Math.Round defaults to banker's rounding, so 2.5 with 0 digits gives 2, 3.5 gives 4, and
        // 0.125 with 2 digits gives 0.12.
        return Math.Round(b,c);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetWidth(object b) {
        // This reads the set Width, not ActualWidth, so it is NaN for an element that was never
        // given one.
        return ((FrameworkElement)b).Width;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetHeight(object b) {
        // Like Width, this returns NaN when Height was left on Auto.
        return ((FrameworkElement)b).Height;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnUp(object b) {
        // This is the upper column, used for the top row of corner pieces.
        return ((RTubeEndplateData)b).ColumnUp;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionHeight(object b) {
        return ((ProfileData)b).Height;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionWidth(object b) {
        return ((ProfileData)b).Width;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnLow(object b) {
        // This is the lower column, used for the bottom row of corner pieces.
        return ((RTubeEndplateData)b).ColumnLow;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetPlateThickness(object b) {
        return ((PlateData)b).Thickness;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateView(object b,Plate.ViewType value) {
        ((Plate)b).View=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateStrokeThickness(object b,double value) {
        ((Plate)b).StrockeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateRotationAngle(object b,double value) {
        ((Plate)b).RotationAngle=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawPlate(object b,object c) {
        ((Plate)b).Draw((Canvas)c);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionWebThickness(object b) {
        return ((ProfileData)b).WebThickness;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool GetColumnRotated(object b) {
        return ((RTubeEndplateData)b).ColumnRotated;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileView(object b,Profile.ViewType value) {
        ((Profile)b).View=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileSideDirection(object b,Profile.Direction value) {
        ((Profile)b).SideDirection=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileLength(object b,double value) {
        ((Profile)b).Length=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileRotationAngle(object b,double value) {
        ((Profile)b).RotationAngle=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileStrokeThickness(object b,double value) {
        ((Profile)b).StrockeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawProfile(object b,object c) {
        ((Profile)b).Draw((Canvas)c);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionFlangeThickness(object b) {
        return ((ProfileData)b).FlangeThickness;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTubeSpliceProfUpText() {
        return global::EC3.Properties.Resources.TubeSplice_ProfUp;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMarkTextBoxControl(object b,object c) {
        ((BraveRex.OldControls.Marks)b).TextBoxControl = (Control)c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawMark(object b,object c) {
        ((BraveRex.OldControls.Marks)b).Draw((Canvas)c);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTubeSpliceProfLowText() {
        return global::EC3.Properties.Resources.TubeSplice_ProfLow;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnSmall(object b) {
        return ((RTubeEndplateData)b).ColumnSmall;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileTag(object b,object c) {
        ((Profile)b).Tag=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetLightGrayBrush() {
        // The shared frozen brush from Brushes is returned. Changing its Color throws, so callers
        // needing another colour must make a new brush.
        return Brushes.LightGray;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileFillColor(object b,object c) {
        ((Profile)b).FillColor=(SolidColorBrush)c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetApexGeomEndplatesText() {
        return global::EC3.Properties.Resources.ApexGeom_Endplates;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMarkIsSensitive(object b,bool c) {
        ((BraveRex.OldControls.Marks)b).IsSensitive = c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetBolts(object b) {
        return ((RTubeEndplateData)b).Bolts;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltWidth(object b) {
        return ((BoltData)b).Width;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetListCount(object b) {
        // This gives the count of a List<double>. It is 0 for an empty list and throws for null or
        // for other collection types.
        return ((List<double>)b).Count;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltDistanceSide(object b) {
        return ((BoltData)b).DistanceSide;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltDistanceUpper(object b) {
        return ((BoltData)b).DistanceUpper;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltDiameter(object b) {
        return ((BoltData)b).Diameter;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapStrokeThickness(object b,double value) {
        ((Boltmap)b).StrockeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawBoltmapOnCanvas(object b,object c) {
        ((Boltmap)b).Draw((Canvas)c);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerCutH1(object b) {
        return ((StiffenerCutData)b).H1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerCutL1(object b) {
        return ((StiffenerCutData)b).L1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerCutEs(object b) {
        return ((StiffenerCutData)b).Es;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerThickness(object b) {
        return ((StiffenerData)b).Thickness;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateStrokeColor(object b,object c) {
        ((Plate)b).StrokeColor=(SolidColorBrush)c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateScaleTransOrigin(object b,Point value) {
        ((Plate)b).ScaleTransOrigin=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetWeldThick(object b) {
        return ((RTubeEndplateData)b).WeldThick;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMargin(object b,Thickness c) {
        ((FrameworkElement)b).Margin=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShapeStroke(object b,object c) {
        ((Shape)b).Stroke=(Brush)c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTag(object b,object c) {
        ((FrameworkElement)b).Tag=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetChildren(object b) {
        // This returns the live children collection, so adding or clearing through it changes the
        // panel at once.
        return ((Panel)b).Children;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int AddChild(object b,object c) {
        // This returns the index at which the element was added. Adding an element that already
        // has a parent throws InvalidOperationException.
        return ((UIElementCollection)b).Add((UIElement)c);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ClearChildren(object b) {
        ((UIElementCollection)b).Clear();}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool GetIsLowColumnLarge(object b) {
        // This flag selects which of ColumnLarge and ColumnSmall is the lower column.
        return ((RTubeEndplateData)b).IsLowColumnLarge;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllHpText() {
        return global::EC3.Properties.Resources.All_hp;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDimensionTextScale(object b,double value) {
        ((Dimension)b).TextScale=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDimensionTextBoxControl(object b,object c) {
        ((Dimension)b).TextBoxControl=(Control)c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawDimension(object b,object c) {
        ((Dimension)b).Draw((Canvas)c);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllWpText() {
        return global::EC3.Properties.Resources.All_wp;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDimensionStrokeThickness(object b,double value) {
        ((Dimension)b).StrockeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetE2(object b) {
        return ((RTubeEndplateData)b).E2;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllEp1Text() {
        return global::EC3.Properties.Resources.All_ep1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetE1(object b) {
        return ((RTubeEndplateData)b).E1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllEp2Text() {
        return global::EC3.Properties.Resources.All_ep2;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllTText() {
        return global::EC3.Properties.Resources.All_t;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLineX1(object b,double c) {
        ((Line)b).X1=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLineY1(object b,double c) {
        ((Line)b).Y1=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLineY2(object b,double c) {
        ((Line)b).Y2=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetWeldThickStiffVer(object b) {
        return ((RTubeEndplateData)b).WeldThickStiffVer;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShapeStrokeThickness(object b,double c) {
        ((Shape)b).StrokeThickness=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetWeldThickStiffHor(object b) {
        return ((RTubeEndplateData)b).WeldThickStiffHor;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLineX2(object b,double c) {
        ((Line)b).X2=c;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetBlackBrush() {
        // This shared frozen brush is returned as is, so it must not be changed in place.
        return Brushes.Black;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltHeadDiameter(object b) {
        return ((BoltData)b).HeadDiameter;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapHeadDiam(object b,double value) {
        ((Boltmap)b).HeadDiam=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltHeadHeight(object b) {
        return ((BoltData)b).HeadHeight;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapHeadHeight(object b,double value) {
        ((Boltmap)b).HeadHeight=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapView(object b,Boltmap.ViewType value) {
        ((Boltmap)b).View=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapAngle(object b,double value) {
        ((Boltmap)b).Angle=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapLength(object b,double value) {
        ((Boltmap)b).Length=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltDistanceLower(object b) {
        return ((BoltData)b).DistanceLower;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllDlText() {
        return global::EC3.Properties.Resources.All_dl;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllAbcText() {
        return global::EC3.Properties.Resources.All_abc;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllDuText() {
        return global::EC3.Properties.Resources.All_du;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllDsText() {
        return global::EC3.Properties.Resources.All_ds;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllW1Text() {
        return global::EC3.Properties.Resources.All_w1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTubeSpliceAText() {
        return global::EC3.Properties.Resources.TubeSplice_a;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMarkTextScale(object b,double c) {
        ((BraveRex.OldControls.Marks)b).TextScale = c;}
}
}
