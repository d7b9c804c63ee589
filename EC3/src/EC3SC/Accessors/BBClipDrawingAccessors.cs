/*
 * Collects small static accessors that the clip drawing code calls instead of touching members
 * directly. Each one takes its target as object, casts it to a concrete type (clip data, a profile
 * or plate drawing, or a WPF geometry or element), and then reads a property, writes one, or calls
 * Draw with a Canvas. The path geometry helpers work as a chain: GetFigures feeds AddFigure,
 * GetSegments feeds AddSegment, and SetFigureStartPoint prepares a figure. The methods share no
 * state, so they can be called in any order, and each is marked NoInlining so the JIT keeps it as
 * a separate call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using BraveRex.Data;
using System.Windows.Media;
using static EC3.Draw.Plate;
using static BraveRex.OldControls.Forces;
using static BraveRex.OldControls.Profile;

namespace EC3SC.Accessors
{
    internal partial class BBClipDrawingAccessors
    {
        /// <summary>
        /// Returns the All_d2u entry of the project resources typed as object, so the caller must
        /// cast it back to the resource's real type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllD2uResource()
        {
            return EC3.Properties.Resources.All_d2u;
        }

        /// <summary>
        /// Passing anything other than a BBClipData throws InvalidCastException. A null argument
        /// gets through the cast but throws NullReferenceException when the property is read. The
        /// other BBClipData getters below behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldThickSecond(object obj)
        {
            return ((EC3.Data.BBClipData)obj).WeldThickSecond;
        }

        /// <summary>
        /// Casts to EC3.Data.ProfileData, not to the Profile drawing control that GetProfileHeight
        /// expects, so the two methods cannot take the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFlangeThickness(object obj)
        {
            return ((EC3.Data.ProfileData)obj).FlangeThickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBu(object obj)
        {
            return ((EC3.Data.BBClipData)obj).Bu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBl(object obj)
        {
            return ((EC3.Data.BBClipData)obj).Bl;
        }

        /// <summary>
        /// Needs a BraveRex.OldControls.Profile drawing object; passing an EC3.Data.ProfileData
        /// here fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileHeight(object obj)
        {
            return ((BraveRex.OldControls.Profile)obj).Height;
        }

        /// <summary>
        /// Like the other resource getters, this returns the entry as a plain object with no
        /// conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllVResource()
        {
            return EC3.Properties.Resources.All_V;
        }

        /// <summary>
        /// The argument c must be a WPF Control or a subclass of one. A null c passes the cast and
        /// reaches the setter as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForcesControl(object obj, object c)
        {
            ((BraveRex.OldControls.Forces)obj).TextBoxControl = (System.Windows.Controls.Control)c;
        }

        /// <summary>
        /// If c is not a Canvas, the cast throws before Draw runs, so nothing is drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawForces(object obj, object c)
        {
            ((BraveRex.OldControls.Forces)obj).Draw((System.Windows.Controls.Canvas)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllMResource()
        {
            return EC3.Properties.Resources.All_M;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDu(object obj)
        {
            return ((EC3.Data.BBClipData)obj).Du;
        }

        /// <summary>
        /// This is the only BBClipData getter here that returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsPlate(object obj)
        {
            return ((EC3.Data.BBClipData)obj).IsPlate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAl(object obj)
        {
            return ((EC3.Data.BBClipData)obj).Al;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAu(object obj)
        {
            return ((EC3.Data.BBClipData)obj).Au;
        }

        /// <summary>
        /// Returns the section untyped. It can be passed to GetSectionType only if it is really a
        /// BraveRex.Data.Section.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBeam1Section(object obj)
        {
            return ((EC3.Data.BBClipData)obj).Beam1Section;
        }

        /// <summary>
        /// Only a SolidColorBrush is accepted. Other brushes, such as a LinearGradientBrush, throw
        /// InvalidCastException even though they are Brush objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeColor(object obj, object c)
        {
            ((BraveRex.OldControls.Profile)obj).StrokeColor = (System.Windows.Media.SolidColorBrush)c;
        }

        /// <summary>
        /// Writes the property named StrockeThickness, as it is spelled on Profile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStrokeThickness(object obj, double value)
        {
            ((BraveRex.OldControls.Profile)obj).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileFillColor(object obj, object c)
        {
            ((BraveRex.OldControls.Profile)obj).FillColor = (System.Windows.Media.SolidColorBrush)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawProfile(object obj, object c)
        {
            ((BraveRex.OldControls.Profile)obj).Draw((System.Windows.Controls.Canvas)c);
        }

        /// <summary>
        /// Takes Plate's own nested ViewType, which is a different enum from the Profile.ViewType
        /// used by SetProfileView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateView(object obj, EC3.Draw.Plate.ViewType value)
        {
            ((EC3.Draw.Plate)obj).View = value;
        }

        /// <summary>
        /// As with the profile setter, the brush must be a SolidColorBrush.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeColor(object obj, object c)
        {
            ((EC3.Draw.Plate)obj).StrokeColor = (System.Windows.Media.SolidColorBrush)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawPlate(object obj, object c)
        {
            ((EC3.Draw.Plate)obj).Draw((System.Windows.Controls.Canvas)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBeam2Section(object obj)
        {
            return ((EC3.Data.BBClipData)obj).Beam2Section;
        }

        /// <summary>
        /// Reads Type as a raw int from a BraveRex.Data.Section; a Profile or BBClipData passed
        /// here fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSectionType(object obj)
        {
            return ((BraveRex.Data.Section)obj).Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileLength(object obj, double value)
        {
            ((BraveRex.OldControls.Profile)obj).Length = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileView(object obj, BraveRex.OldControls.Profile.ViewType value)
        {
            ((BraveRex.OldControls.Profile)obj).View = value;
        }

        /// <summary>
        /// The five BBClip_ resource getters follow, each returning its entry untyped, just like
        /// the All_ getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSecondaryBeamResource()
        {
            return EC3.Properties.Resources.BBClip_SecondaryBeam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainBeamResource()
        {
            return EC3.Properties.Resources.BBClip_MainBeam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToClipAngleResource()
        {
            return EC3.Properties.Resources.BBClip_toClipAngel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToPlateResource()
        {
            return EC3.Properties.Resources.BBClip_toPlate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToStiffenerResource()
        {
            return EC3.Properties.Resources.BBClip_toStiffener;
        }

        /// <summary>
        /// The result is meant for AddFigure, which casts it to PathFigureCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFigures(object obj)
        {
            return ((System.Windows.Media.PathGeometry)obj).Figures;
        }

        /// <summary>
        /// Adds figure c to the collection. If the collection is frozen, WPF throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFigure(object obj, object c)
        {
            ((System.Windows.Media.PathFigureCollection)obj).Add((System.Windows.Media.PathFigure)c);
        }

        /// <summary>
        /// Accepts any Geometry subtype, including a PathGeometry filled through GetFigures and
        /// AddFigure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileCutObject(object obj, object c)
        {
            ((BraveRex.OldControls.Profile)obj).CutObject = (System.Windows.Media.Geometry)c;
        }

        /// <summary>
        /// Works only on a List&lt;Point&gt;; a Point array or another IList implementation fails
        /// the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPointCount(object obj)
        {
            return ((System.Collections.Generic.List<System.Windows.Point>)obj).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipSection(object obj)
        {
            return ((EC3.Data.BBClipData)obj).ClipSection;
        }

        /// <summary>
        /// Empties the list in place, so any other holder of the same list also sees it empty, and
        /// GetPointCount then returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPoints(object obj)
        {
            ((System.Collections.Generic.List<System.Windows.Point>)obj).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileRotationAngle(object obj, double value)
        {
            ((BraveRex.OldControls.Profile)obj).RotationAngle = value;
        }

        /// <summary>
        /// The end gap is set on its own, separately from the start gap handled by
        /// SetProfileStartGaped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileEndGaped(object obj, bool value)
        {
            ((BraveRex.OldControls.Profile)obj).IsEndGaped = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileWebThickness(object obj)
        {
            return ((BraveRex.OldControls.Profile)obj).tw;
        }

        /// <summary>
        /// Point is a struct, so c is passed by value and needs no cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFigureStartPoint(object obj, System.Windows.Point c)
        {
            ((System.Windows.Media.PathFigure)obj).StartPoint = c;
        }

        /// <summary>
        /// Returns a copy of the Point struct, so changing the returned value does not move the
        /// profile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Point GetProfileInsertionPoint(object obj)
        {
            return ((BraveRex.OldControls.Profile)obj).InsertionPoint;
        }

        /// <summary>
        /// The result is meant for AddSegment, which casts it to PathSegmentCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSegments(object obj)
        {
            return ((System.Windows.Media.PathFigure)obj).Segments;
        }

        /// <summary>
        /// Takes any PathSegment subtype, for example a LineSegment or an ArcSegment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSegment(object obj, object c)
        {
            ((System.Windows.Media.PathSegmentCollection)obj).Add((System.Windows.Media.PathSegment)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateSensitive(object obj, bool value)
        {
            ((EC3.Draw.Plate)obj).IsSensitive = value;
        }

        /// <summary>
        /// Returns FrameworkElement.Height, which is NaN when no height was set. It is not the
        /// rendered ActualHeight, so a caller scaling a drawing must handle NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetElementHeight(object obj)
        {
            return ((System.Windows.FrameworkElement)obj).Height;
        }

        /// <summary>
        /// Same as GetElementHeight: Width is NaN unless it was set explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetElementWidth(object obj)
        {
            return ((System.Windows.FrameworkElement)obj).Width;
        }

        /// <summary>
        /// Writes the plate's StrockeThickness, spelled the same way as on Profile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlateStrokeThickness(object obj, double value)
        {
            ((EC3.Draw.Plate)obj).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileStartGaped(object obj, bool value)
        {
            ((BraveRex.OldControls.Profile)obj).IsStartGaped = value;
        }

        /// <summary>
        /// Takes Profile's nested Direction enum; values from other enums do not compile here
        /// without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProfileSideDirection(object obj, BraveRex.OldControls.Profile.Direction value)
        {
            ((BraveRex.OldControls.Profile)obj).SideDirection = value;
        }
    }
}
