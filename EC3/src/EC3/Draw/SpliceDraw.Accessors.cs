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
        /// <summary>
        /// Every helper here takes its target as object and casts it to one concrete type, so
        /// passing anything else throws InvalidCastException and passing null throws
        /// NullReferenceException instead of returning a default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltFlange(object b)
        {
            return ((EC3.Data.SpliceData)b).BoltFlange;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadDiameter(object b)
        {
            return ((EC3.Data.BoltData)b).HeadDiameter;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadDiam(object b, double value)
        {
            ((EC3.Draw.Boltmap)b).HeadDiam = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadHeight(object b, double value)
        {
            ((EC3.Draw.Boltmap)b).HeadHeight = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapAngle(object b, double value)
        {
            ((EC3.Draw.Boltmap)b).Angle = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadHeight(object b)
        {
            return ((EC3.Data.BoltData)b).HeadHeight;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionFlangeThickness(object b)
        {
            return ((EC3.Data.ProfileData)b).FlangeThickness;
        }
        /// <summary>
        /// Each resource getter returns whatever object the generated Resources class holds, which
        /// callers use as the diagram image for splice or apex geometry, and the box hides the
        /// concrete image type.
        /// </summary>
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
        internal static double GetWeldThickFlange(object b)
        {
            return ((EC3.Data.SpliceData)b).WeldThickFlange;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpliceAsfText()
        {
            return EC3.Properties.Resources.Splice_asf;
        }
        /// <summary>
        /// The return type is the enum itself rather than object, so callers can compare it without
        /// casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EC3.Data.SpliceData.ConnectType GetSplToFlange2(object b)
        {
            return ((EC3.Data.SpliceData)b).SplToFlange2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileHeight(object b)
        {
            return ((BraveRex.OldControls.Profile)b).Height;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllVText()
        {
            return EC3.Properties.Resources.All_V;
        }
        /// <summary>
        /// The argument goes to a Control cast here but to a Canvas cast in the next helper, so
        /// each path throws InvalidCastException when given an object of the other kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForcesTextBoxControl(object b, object c)
        {
            ((BraveRex.OldControls.Forces)b).TextBoxControl = (System.Windows.Controls.Control)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawForces(object b, object c)
        {
            ((BraveRex.OldControls.Forces)b).Draw((System.Windows.Controls.Canvas)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllNText()
        {
            return EC3.Properties.Resources.All_N;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionWidth(object b)
        {
            return ((EC3.Data.ProfileData)b).Width;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileView(object b, BraveRex.OldControls.Profile.ViewType value)
        {
            ((BraveRex.OldControls.Profile)b).View = value;
        }
        /// <summary>
        /// This overload and the ones at 131 and 146 share a name and differ only by the value's
        /// type, so the argument's static type picks which Profile property gets set, and a value
        /// of the wrong type selects a different setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileSideDirection(object b, BraveRex.OldControls.Profile.Direction value)
        {
            ((BraveRex.OldControls.Profile)b).SideDirection = value;
        }
        /// <summary>
        /// Only a SolidColorBrush is accepted, so gradient or image brushes fail the cast even
        /// though they are Brushes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeColor(object b, object c)
        {
            ((BraveRex.OldControls.Profile)b).StrokeColor = (System.Windows.Media.SolidColorBrush)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileIsSensitive(object b, bool value)
        {
            ((BraveRex.OldControls.Profile)b).IsSensitive = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileLength(object b, double value)
        {
            ((BraveRex.OldControls.Profile)b).Length = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeThickness(object b, double value)
        {
            ((BraveRex.OldControls.Profile)b).StrockeThickness = value;
        }
        /// <summary>
        /// Profile properties such as View, StrokeColor, Length and CutObject are assigned before
        /// this is called, so any change made after drawing needs to be drawn again to appear on
        /// the canvas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawProfile(object b, object c)
        {
            ((BraveRex.OldControls.Profile)b).Draw((System.Windows.Controls.Canvas)c);
        }
        /// <summary>
        /// A null argument passes the as-cast unchanged and is assigned as null, and any object
        /// that is not a Geometry throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileCutObject(object b, object c)
        {
            ((BraveRex.OldControls.Profile)b).CutObject = (System.Windows.Media.Geometry)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateView(object b, EC3.Draw.Plate.ViewType value)
        {
            ((EC3.Draw.Plate)b).View = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeColor(object b, object c)
        {
            ((EC3.Draw.Plate)b).StrokeColor = (System.Windows.Media.SolidColorBrush)c;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateIsSensitive(object b, bool value)
        {
            ((EC3.Draw.Plate)b).IsSensitive = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeThickness(object b, double value)
        {
            ((EC3.Draw.Plate)b).StrockeThickness = value;
        }
        /// <summary>
        /// Plate drawing works like Profile drawing, so View, StrokeColor, IsSensitive and
        /// StrockeThickness take effect once this call runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawPlate(object b, object c)
        {
            ((EC3.Draw.Plate)b).Draw((System.Windows.Controls.Canvas)c);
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
