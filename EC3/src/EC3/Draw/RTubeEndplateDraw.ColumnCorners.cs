/*
 * Draws stiffener plates at the four corners of the column profile on a WPF canvas, and supplies
 * many small static helpers that each cast an object argument to a known drawing or data type and
 * read or write one property. DrawColumnCorners works out four corner points from profile1's first
 * path point and size. It hands each point to DrawStiffenerPlate together with the upper or lower
 * column section and one of the fields plate1 to plate4, passed by reference. The static helpers
 * take and return object, so every caller must pass the exact runtime type the helper casts to, or
 * the cast throws InvalidCastException. Each helper carries NoInlining, which stops the JIT from
 * inlining it into its callers.
 */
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
    /// Positions and draws the corner stiffener plates when trapezoidal or web stiffeners are
    /// present, and otherwise clears the plate fields. profile1 and endplateData must already be
    /// set, because both are dereferenced here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void DrawColumnCorners(Canvas canvas, bool enabled) {
        // Returns before any geometry is worked out when this check with 1748 is false, so plate1
        // to plate4 keep whatever they held before.
        if(!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1748)) {
            return;
        }
        // Point is a value type, so shifting origin below leaves the profile's first path point
        // unchanged.
        Point origin=this.profile1.PathPoints[0];
        // Moves from the first path point by half the width and half the height, giving the
        // top-left corner of a box of profile1's size centred on that point. For a path point
        // (100,200) with width 40 and height 60, origin becomes (80,170).
        origin.X-=this.profile1.Width/2;
        origin.Y-=this.profile1.Height/2;
        // Same Y as origin and one profile width to the right: (120,170) in the example above.
        Point right=new Point(
                origin.X+this.profile1.Width,
                origin.Y);
        // Two profile heights below origin rather than one: (80,290) in the example.
        Point below=new Point(
                origin.X,
                origin.Y+this.profile1.Height*2);
        // Built from right, so it shares right's X and sits the same two heights lower: (120,290).
        Point belowRight=new Point(
                right.X,
                right.Y+this.profile1.Height*2);
        // Either kind of stiffener is enough to draw all four plates. GetWebStiffeners returns
        // object, so the cast to StiffenerData throws if WebStiffeners holds any other type.
        if(this.endplateData.TrapezStiffeners.IsPresent||((StiffenerData)GetWebStiffeners(this.endplateData)).IsPresent) {
            // All four calls pass the same 1.0 and a pair of signs. The first sign is +1 for the
            // left corners and -1 for the right ones, and the second is +1 for the top and -1 for
            // the bottom. The calls differ only in point, signs, column section and which plate
            // field receives the result.
            this.DrawStiffenerPlate(
                    origin,1.0,1,1,(ProfileData)GetColumnUp(this.endplateData),
                    ref this.plate1,
                    canvas,(SolidColorBrush)GetBlackBrush(),enabled);
            this.DrawStiffenerPlate(
                    right,1.0,-1,1,(ProfileData)GetColumnUp(this.endplateData),
                    ref this.plate2,
                    canvas,(SolidColorBrush)GetBlackBrush(),enabled);
            // The lower corners take their section from ColumnLow instead of ColumnUp.
            this.DrawStiffenerPlate(
                    below,1.0,1,-1,(ProfileData)GetColumnLow(this.endplateData),
                    ref this.plate3,
                    canvas,(SolidColorBrush)GetBlackBrush(),enabled);
            this.DrawStiffenerPlate(
                    belowRight,1.0,-1,-1,(ProfileData)GetColumnLow(this.endplateData),
                    ref this.plate4,
                    canvas,(SolidColorBrush)GetBlackBrush(),enabled);
        }
        else {
            // Resets all four fields so that no plate from an earlier call stays assigned once
            // both kinds of stiffener are absent.
            this.plate1=null;
            this.plate2=null;
            this.plate3=null;
            this.plate4=null;
        }
    }
    /// <summary>
    /// Makes a single static call with no arguments and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() {
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();}
    /// <summary>
    /// Returns the constant true whatever the state. AlwaysFalse below is its constant-false
    /// counterpart.
    /// </summary>
    internal static bool AlwaysTrue() {
        return true;
    }
    internal static bool AlwaysFalse() {
        return false;}
    /// <summary>
    /// Casts the argument to Canvas and passes it to DrawManager.UpdateCanvas. An argument that is
    /// not a Canvas throws InvalidCastException before the update runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RefreshCanvas(object canvas) {
        DrawManager.UpdateCanvas((Canvas)canvas);}
    /// <summary>
    /// Like the other Get helpers over RTubeEndplateData, it casts its argument and returns one
    /// property unchanged. The result is typed object, so callers cast it back, as
    /// DrawColumnCorners does with ProfileData for GetColumnUp and GetColumnLow.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnLarge(object target) {
        return ((RTubeEndplateData)target).ColumnLarge;}
    /// <summary>
    /// ProfileData reaches this helper and the other GetSection helpers as object, so a data object
    /// of any other type fails at the cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionLength(object target) {
        return ((ProfileData)target).Length;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetEndPlate(object target) {
        return ((RTubeEndplateData)target).EndPlate;}
    /// <summary>
    /// Math.Max returns NaN if either argument is NaN, so a NaN dimension carries through into the
    /// result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double Maximum(double first,double second) {
        return Math.Max(first,second);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetWebStiffeners(object target) {
        return ((RTubeEndplateData)target).WebStiffeners;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerHeight(object target) {
        return ((StiffenerData)target).Height;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetPlateHeight(object target) {
        return ((PlateData)target).Height;}
    /// <summary>
    /// WPF accepts only a non-negative finite value or NaN for Height and throws ArgumentException
    /// otherwise. NaN leaves the size to layout.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetHeight(object target,double value) {
        ((FrameworkElement)target).Height=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetPlateWidth(object target) {
        return ((PlateData)target).Width;}
    /// <summary>
    /// The same rule as SetHeight applies to Width: a negative or infinite value throws
    /// ArgumentException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetWidth(object target,double value) {
        ((FrameworkElement)target).Width=value;}
    /// <summary>
    /// Math.Round with a digit count rounds midpoints to even, so RoundTo(2.5,0) gives 2 and
    /// RoundTo(3.5,0) gives 4. digits must be 0 to 15, or Math.Round throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double RoundTo(double value,int digits) {
        return Math.Round(value,digits);}
    /// <summary>
    /// Reads the assigned Width, not ActualWidth, so it returns NaN for an element whose width was
    /// never set. GetHeight below behaves the same way for Height.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetWidth(object target) {
        return ((FrameworkElement)target).Width;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetHeight(object target) {
        return ((FrameworkElement)target).Height;}
    /// <summary>
    /// DrawColumnCorners uses this for the two upper corners, and GetColumnLow below serves the two
    /// lower ones.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnUp(object target) {
        return ((RTubeEndplateData)target).ColumnUp;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionHeight(object target) {
        return ((ProfileData)target).Height;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionWidth(object target) {
        return ((ProfileData)target).Width;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnLow(object target) {
        return ((RTubeEndplateData)target).ColumnLow;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetPlateThickness(object target) {
        return ((PlateData)target).Thickness;}
    /// <summary>
    /// Each Plate setter casts its target and assigns a single property. A target that is not a
    /// Plate throws InvalidCastException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateView(object target,Plate.ViewType value) {
        ((Plate)target).View=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateStrokeThickness(object target,double value) {
        ((Plate)target).StrockeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateRotationAngle(object target,double value) {
        ((Plate)target).RotationAngle=value;}
    /// <summary>
    /// Both arguments are cast before Plate.Draw is called, so a wrong type for either throws
    /// before anything is drawn.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawPlate(object target,object canvas) {
        ((Plate)target).Draw((Canvas)canvas);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionWebThickness(object target) {
        return ((ProfileData)target).WebThickness;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool GetColumnRotated(object target) {
        return ((RTubeEndplateData)target).ColumnRotated;}
    /// <summary>
    /// Profile here is the alias for BraveRex.OldControls.Profile, and its ViewType and Direction
    /// enums come from that class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileView(object target,Profile.ViewType value) {
        ((Profile)target).View=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileSideDirection(object target,Profile.Direction value) {
        ((Profile)target).SideDirection=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileLength(object target,double value) {
        ((Profile)target).Length=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileRotationAngle(object target,double value) {
        ((Profile)target).RotationAngle=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileStrokeThickness(object target,double value) {
        ((Profile)target).StrockeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawProfile(object target,object canvas) {
        ((Profile)target).Draw((Canvas)canvas);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetSectionFlangeThickness(object target) {
        return ((ProfileData)target).FlangeThickness;}
    /// <summary>
    /// The resource text helpers return a string from the generated Resources class as object, so
    /// the text follows that class's culture setting.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTubeSpliceProfUpText() {
        return global::EC3.Properties.Resources.TubeSplice_ProfUp;}
    /// <summary>
    /// Assigns the Control that the mark uses for its text. An argument that is not a Control
    /// throws at the cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMarkTextBoxControl(object target,object control) {
        ((BraveRex.OldControls.Marks)target).TextBoxControl = (Control)control;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawMark(object target,object canvas) {
        ((BraveRex.OldControls.Marks)target).Draw((Canvas)canvas);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTubeSpliceProfLowText() {
        return global::EC3.Properties.Resources.TubeSplice_ProfLow;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnSmall(object target) {
        return ((RTubeEndplateData)target).ColumnSmall;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileTag(object target,object tag) {
        ((Profile)target).Tag=tag;}
    /// <summary>
    /// Brushes.LightGray and Brushes.Black are shared frozen brushes, so they cannot be modified.
    /// They satisfy the SolidColorBrush casts in SetProfileFillColor and SetPlateStrokeColor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetLightGrayBrush() {
        return Brushes.LightGray;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProfileFillColor(object target,object brush) {
        ((Profile)target).FillColor=(SolidColorBrush)brush;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetApexGeomEndplatesText() {
        return global::EC3.Properties.Resources.ApexGeom_Endplates;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMarkIsSensitive(object target,bool value) {
        ((BraveRex.OldControls.Marks)target).IsSensitive = value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetBolts(object target) {
        return ((RTubeEndplateData)target).Bolts;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltWidth(object target) {
        return ((BoltData)target).Width;}
    /// <summary>
    /// Counts only a List&lt;double&gt;. Any other collection type, even one that holds doubles,
    /// throws at the cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetListCount(object target) {
        return ((List<double>)target).Count;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltDistanceSide(object target) {
        return ((BoltData)target).DistanceSide;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltDistanceUpper(object target) {
        return ((BoltData)target).DistanceUpper;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltDiameter(object target) {
        return ((BoltData)target).Diameter;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapStrokeThickness(object target,double value) {
        ((Boltmap)target).StrockeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawBoltmapOnCanvas(object target,object canvas) {
        ((Boltmap)target).Draw((Canvas)canvas);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerCutH1(object target) {
        return ((StiffenerCutData)target).H1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerCutL1(object target) {
        return ((StiffenerCutData)target).L1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerCutEs(object target) {
        return ((StiffenerCutData)target).Es;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetStiffenerThickness(object target) {
        return ((StiffenerData)target).Thickness;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateStrokeColor(object target,object brush) {
        ((Plate)target).StrokeColor=(SolidColorBrush)brush;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPlateScaleTransOrigin(object target,Point value) {
        ((Plate)target).ScaleTransOrigin=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetWeldThick(object target) {
        return ((RTubeEndplateData)target).WeldThick;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMargin(object target,Thickness value) {
        ((FrameworkElement)target).Margin=value;}
    /// <summary>
    /// Shape resolves to System.Windows.Shapes.Shape through the alias inside the namespace. Stroke
    /// accepts any Brush, unlike the Plate and Profile color setters, which require a
    /// SolidColorBrush.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShapeStroke(object target,object brush) {
        ((Shape)target).Stroke=(Brush)brush;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetTag(object target,object tag) {
        ((FrameworkElement)target).Tag=tag;}
    /// <summary>
    /// Returns the panel's UIElementCollection, which AddChild and ClearChildren expect as their
    /// target.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetChildren(object target) {
        return ((Panel)target).Children;}
    /// <summary>
    /// Returns the index the element received. Adding an element that is already the child of
    /// another element throws InvalidOperationException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int AddChild(object target,object element) {
        return ((UIElementCollection)target).Add((UIElement)element);}
    /// <summary>
    /// Removes every child of the collection, not only the ones added through AddChild.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ClearChildren(object target) {
        ((UIElementCollection)target).Clear();}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool GetIsLowColumnLarge(object target) {
        return ((RTubeEndplateData)target).IsLowColumnLarge;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllHpText() {
        return global::EC3.Properties.Resources.All_hp;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDimensionTextScale(object target,double value) {
        ((Dimension)target).TextScale=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDimensionTextBoxControl(object target,object control) {
        ((Dimension)target).TextBoxControl=(Control)control;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawDimension(object target,object canvas) {
        ((Dimension)target).Draw((Canvas)canvas);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllWpText() {
        return global::EC3.Properties.Resources.All_wp;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetDimensionStrokeThickness(object target,double value) {
        ((Dimension)target).StrockeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetE2(object target) {
        return ((RTubeEndplateData)target).E2;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllEp1Text() {
        return global::EC3.Properties.Resources.All_ep1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetE1(object target) {
        return ((RTubeEndplateData)target).E1;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllEp2Text() {
        return global::EC3.Properties.Resources.All_ep2;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAllTText() {
        return global::EC3.Properties.Resources.All_t;}
    /// <summary>
    /// The four Line setters place the endpoints in the line's own coordinates. Any coordinate left
    /// unset stays at 0, so a line needs X1, Y1, X2 and Y2 all assigned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLineX1(object target,double value) {
        ((Line)target).X1=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLineY1(object target,double value) {
        ((Line)target).Y1=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLineY2(object target,double value) {
        ((Line)target).Y2=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetWeldThickStiffVer(object target) {
        return ((RTubeEndplateData)target).WeldThickStiffVer;}
    /// <summary>
    /// Sets the stroke width on any Shape, including the Line objects positioned by the setters
    /// above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetShapeStrokeThickness(object target,double value) {
        ((Shape)target).StrokeThickness=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetWeldThickStiffHor(object target) {
        return ((RTubeEndplateData)target).WeldThickStiffHor;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetLineX2(object target,double value) {
        ((Line)target).X2=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetBlackBrush() {
        return Brushes.Black;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltHeadDiameter(object target) {
        return ((BoltData)target).HeadDiameter;}
    /// <summary>
    /// Pairs with GetBoltHeadDiameter, which reads the matching value from BoltData.
    /// SetBoltmapHeadHeight does the same with GetBoltHeadHeight.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapHeadDiam(object target,double value) {
        ((Boltmap)target).HeadDiam=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltHeadHeight(object target) {
        return ((BoltData)target).HeadHeight;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapHeadHeight(object target,double value) {
        ((Boltmap)target).HeadHeight=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapView(object target,Boltmap.ViewType value) {
        ((Boltmap)target).View=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapAngle(object target,double value) {
        ((Boltmap)target).Angle=value;}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBoltmapLength(object target,double value) {
        ((Boltmap)target).Length=value;}
    /// <summary>
    /// Read together with GetBoltDistanceUpper and GetBoltDistanceSide, it gives the three bolt
    /// distances stored in BoltData.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double GetBoltDistanceLower(object target) {
        return ((BoltData)target).DistanceLower;}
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
    /// <summary>
    /// Sets the text scale of a Marks object. SetDimensionTextScale does the same for Dimension.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetMarkTextScale(object target,double value) {
        ((BraveRex.OldControls.Marks)target).TextScale = value;}
}
}
