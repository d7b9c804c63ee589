/*
 * Gives the splice drawing code static accessors that take their target as object. Each one casts
 * the argument to a single concrete type, then reads a property, assigns one, or calls Draw on a
 * Canvas; the resource getters return resource text typed as object. Callers cast the results
 * back, as DrawEffortOnSplice does with (string)GetAllVText(). Every method is marked NoInlining,
 * so the JIT keeps each one a separate call. No value is cached: a wrong argument type throws
 * InvalidCastException at the cast, and a null target throws NullReferenceException on member
 * access.
 */
#pragma warning disable 1591

namespace EC3.Draw
{
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Controls;
    using System.Runtime.CompilerServices;

    using Pen = System.Windows.Media.Pen;
    using Size = System.Windows.Size;
    using ListBox = System.Windows.Controls.ListBox;
    using ListView = System.Windows.Controls.ListView;

    internal partial class SpliceDraw
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltFlange(object target)
        {
            // BoltFlange comes back untyped, so the caller must know which type to cast it to.
            // Unlike GetSplToFlange2, nothing here fixes the result type.
            return ((EC3.Data.SpliceData)target).BoltFlange;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadDiameter(object target)
        {
            // Reads from BoltData, not from a Boltmap. The Boltmap setters below take plain
            // doubles and do not read BoltData themselves.
            return ((EC3.Data.BoltData)target).HeadDiameter;
        }
        /// <summary>
        /// Assigns the value as given, with no range or sign check before it reaches
        /// Boltmap.HeadDiam.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadDiam(object target, double value)
        {
            ((EC3.Draw.Boltmap)target).HeadDiam = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadHeight(object target, double value)
        {
            ((EC3.Draw.Boltmap)target).HeadHeight = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapAngle(object target, double value)
        {
            ((EC3.Draw.Boltmap)target).Angle = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadHeight(object target)
        {
            return ((EC3.Data.BoltData)target).HeadHeight;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionFlangeThickness(object target)
        {
            // Takes ProfileData, which is a different type from the BraveRex Profile control that
            // GetProfileHeight reads, so these two getters cannot share one target object.
            return ((EC3.Data.ProfileData)target).FlangeThickness;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllD3uText()
        {
            return EC3.Properties.Resources.All_d3u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllAbc3Text()
        {
            return EC3.Properties.Resources.All_abc3;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllD3lText()
        {
            return EC3.Properties.Resources.All_d3l;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllD4lText()
        {
            return EC3.Properties.Resources.All_d4l;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllAbc4Text()
        {
            return EC3.Properties.Resources.All_abc4;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllD4uText()
        {
            return EC3.Properties.Resources.All_d4u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickFlange(object target)
        {
            return ((EC3.Data.SpliceData)target).WeldThickFlange;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpliceAsfText()
        {
            return EC3.Properties.Resources.Splice_asf;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EC3.Data.SpliceData.ConnectType GetSplToFlange2(object target)
        {
            return ((EC3.Data.SpliceData)target).SplToFlange2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileHeight(object target)
        {
            // DrawEffortOnSplice uses this height to place its shear arrow: half of it, less 30,
            // below the first path point of profile1.
            return ((BraveRex.OldControls.Profile)target).Height;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllVText()
        {
            return EC3.Properties.Resources.All_V;
        }
        /// <summary>
        /// The control must be a WPF Control. DrawEffortOnSplice passes the txtVb, txtNb and txtMb
        /// text boxes, setting each one before calling DrawForces on the same symbol.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForcesTextBoxControl(object target, object control)
        {
            ((BraveRex.OldControls.Forces)target).TextBoxControl = (System.Windows.Controls.Control)control;
        }
        /// <summary>
        /// A non-Canvas argument throws at the cast, before Forces.Draw runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawForces(object target, object canvas)
        {
            ((BraveRex.OldControls.Forces)target).Draw((System.Windows.Controls.Canvas)canvas);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllNText()
        {
            return EC3.Properties.Resources.All_N;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionWidth(object target)
        {
            return ((EC3.Data.ProfileData)target).Width;
        }
        /// <summary>
        /// These Profile setters match the direct assignments DrawSpliceEx makes on profile3 and
        /// profile4, for code that holds the profile only as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileView(object target, BraveRex.OldControls.Profile.ViewType value)
        {
            ((BraveRex.OldControls.Profile)target).View = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileSideDirection(object target, BraveRex.OldControls.Profile.Direction value)
        {
            ((BraveRex.OldControls.Profile)target).SideDirection = value;
        }
        /// <summary>
        /// The cast requires a SolidColorBrush, so any other Brush, such as a LinearGradientBrush,
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeColor(object target, object brush)
        {
            ((BraveRex.OldControls.Profile)target).StrokeColor = (System.Windows.Media.SolidColorBrush)brush;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileIsSensitive(object target, bool value)
        {
            ((BraveRex.OldControls.Profile)target).IsSensitive = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileLength(object target, double value)
        {
            ((BraveRex.OldControls.Profile)target).Length = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeThickness(object target, double value)
        {
            ((BraveRex.OldControls.Profile)target).StrockeThickness = value;
        }
        /// <summary>
        /// Draw takes only the canvas, so the view, colour, sensitivity, length and thickness have
        /// to be set on the profile before this call, as DrawSpliceEx does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawProfile(object target, object canvas)
        {
            ((BraveRex.OldControls.Profile)target).Draw((System.Windows.Controls.Canvas)canvas);
        }
        /// <summary>
        /// The geometry argument must be a System.Windows.Media.Geometry or null; any other type
        /// throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileCutObject(object target, object geometry)
        {
            ((BraveRex.OldControls.Profile)target).CutObject = (System.Windows.Media.Geometry)geometry;
        }
        /// <summary>
        /// The Plate setters cover the same settings as the Profile ones except Length, matching
        /// the plate3 assignments in DrawSpliceEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateView(object target, EC3.Draw.Plate.ViewType value)
        {
            ((EC3.Draw.Plate)target).View = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeColor(object target, object brush)
        {
            ((EC3.Draw.Plate)target).StrokeColor = (System.Windows.Media.SolidColorBrush)brush;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateIsSensitive(object target, bool value)
        {
            ((EC3.Draw.Plate)target).IsSensitive = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeThickness(object target, double value)
        {
            ((EC3.Draw.Plate)target).StrockeThickness = value;
        }
        /// <summary>
        /// As with DrawProfile, the plate's view, colour and thickness come from earlier setter
        /// calls, not from this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawPlate(object target, object canvas)
        {
            ((EC3.Draw.Plate)target).Draw((System.Windows.Controls.Canvas)canvas);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetApexGeomBeam1Text()
        {
            return EC3.Properties.Resources.ApexGeom_Beam1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetApexGeomBeam2Text()
        {
            return EC3.Properties.Resources.ApexGeom_Beam2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpliceWebSplicesText()
        {
            // Both splice label getters return their resource text as object, like the other text
            // getters in this class.
            return EC3.Properties.Resources.Splice_WebSplices;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpliceFlangeSplicesText()
        {
            return EC3.Properties.Resources.Splice_FlangeSplices;
        }
    }
}

#pragma warning restore 1591
