/*
 * Builds the clip connection's notch outline as a closed path figure. It also supplies the drawing
 * code with small static helpers. Each helper casts an object argument to a data, control or
 * collection type and reads or sets one member, or wraps a Math call or a resource string.
 * CreateNotchFigure reads the clip dimensions and profile positions through such helpers, scales
 * the clip dimensions by UnitScale, collects the notch corner points in points1 and returns the
 * figure. The static helpers keep no state of their own.
 */
using static EC3SC.Accessors.BBClipDrawingAccessors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using EC3.Draw;
using EC3.Properties;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    internal partial class BBClipDraw
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PathFigure CreateNotchFigure(Point origin, Canvas canvas)
        {
            PathFigure figure = null;
            Point current = default(Point);
            Point corner = default(Point);
            LineSegment segment = null;
            // The figure is built only when this call returns false. With profile2 missing, the
            // method returns null after emptying points1.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1696))
            {
                // Emptying points1 first leaves it holding only this figure's corners. On the
                // normal path those are six points, added in drawing order.
                ClearPoints(points1);
                if (profile2 == null)
                {
                    return null;
                }
                figure = new PathFigure();
                current = new Point(0d, 0d);
                segment = new LineSegment();
                // Example: with origin.X = 100, a profile2 web thickness of 10, C = 5, Au = 20 and
                // UnitScale = 1, the start x is 100 + 5 + 5 + 20 = 130. Since current.Y is still
                // 0, the path starts at (130, 0).
                current.X = origin.X + GetProfileWebThickness(profile2) / 2d;
                current.X += GetC(clipData) * UnitScale;
                current.X += GetAu(clipData) * UnitScale;
                SetFigureStartPoint(figure, new Point(current.X, current.Y));
                // yU is profile1's upper edge moved down by Bu, computed from its insertion point
                // and half its height. The corner recorded just before it is that upper edge at
                // the start x.
                current.Y = GetProfileInsertionPoint(profile1).Y;
                current.Y -= GetProfileHeight(profile1) / 2d;
                current.Y += GetBu(clipData) * UnitScale;
                corner = new Point(current.X, current.Y);
                corner.Y -= GetBu(clipData) * UnitScale;
                points1.Add(new Point(corner.X, corner.Y));
                segment = new LineSegment(new Point(current.X, current.Y), true);
                ((PathSegmentCollection)GetSegments(figure)).Add(segment);
                corner.Y = current.Y;
                points1.Add(new Point(corner.X, corner.Y));
                // The path now steps in to the face of profile1's web, so between yU and yL the
                // outline runs at the web face. Above yU it runs at the Au offset and below yL at
                // the Al offset.
                current.X = origin.X + GetProfileWebThickness(profile1) / 2d;
                segment = new LineSegment(new Point(current.X, current.Y), true);
                ((PathSegmentCollection)GetSegments(figure)).Add(segment);
                // The recorded corner is C to the right of the web face, not on the path itself.
                // This is true of both this corner and the one at yL.
                corner.X = current.X + GetC(clipData) * UnitScale;
                corner.Y = current.Y;
                points1.Add(new Point(corner.X, corner.Y));
                // yL is profile1's lower edge moved up by Bl. The segment down to it is created
                // here and added to the figure by the next step.
                current.Y = GetProfileInsertionPoint(profile1).Y;
                current.Y += GetProfileHeight(profile1) / 2d;
                current.Y -= GetBl(clipData) * UnitScale;
                segment = new LineSegment(new Point(current.X, current.Y), true);
            }
            AddSegment(GetSegments(figure), segment);
            corner.X = current.X + GetC(clipData) * UnitScale;
            corner.Y = current.Y;
            points1.Add(new Point(corner.X, corner.Y));
            // The path now steps out to the Al offset. For the numbers above with Al = 15, that is
            // x = 100 + 5 + 5 + 15 = 125.
            current.X = origin.X + GetProfileWebThickness(profile2) / 2d;
            current.X += GetC(clipData) * UnitScale;
            current.X += GetAl(clipData) * UnitScale;
            segment = new LineSegment(new Point(current.X, current.Y), true);
            AddSegment(GetSegments(figure), segment);
            corner.X = current.X;
            corner.Y = current.Y;
            points1.Add(new Point(corner.X, corner.Y));
            // From here the outline runs down to the canvas bottom, across to the canvas width, up
            // to y = 0 and back to the start x, which closes it. Its size therefore depends on the
            // canvas's current height and width.
            current.Y = GetElementHeight(canvas);
            segment = new LineSegment(new Point(current.X, current.Y), true);
            AddSegment(GetSegments(figure), segment);
            // This last corner, yL moved back down by Bl, is profile1's lower edge at the Al
            // offset.
            corner.Y += GetBl(clipData) * UnitScale;
            points1.Add(new Point(corner.X, corner.Y));
            current.X = GetElementWidth(canvas);
            segment = new LineSegment(new Point(current.X, current.Y), true);
            AddSegment(GetSegments(figure), segment);
            current.Y = 0d;
            segment = new LineSegment(new Point(current.X, current.Y), true);
            AddSegment(figure.Segments, segment);
            current.X = origin.X + GetProfileWebThickness(profile2) / 2d;
            current.X += GetC(clipData) * UnitScale;
            current.X += GetAu(clipData) * UnitScale;
            segment = new LineSegment(new Point(current.X, current.Y), true);
            AddSegment(GetSegments(figure), segment);
            return figure;
        }

        /// <summary>
        /// Returns true and reads nothing.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Returns false and reads nothing.
        /// </summary>
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// The argument must be a Canvas; anything else throws InvalidCastException before
        /// DrawManager.UpdateCanvas runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshCanvas(object canvas)
        {
            DrawManager.UpdateCanvas((Canvas)canvas);
        }

        /// <summary>
        /// Each accessor casts its object argument to a fixed type. A value of another type throws
        /// InvalidCastException, and null fails with NullReferenceException when the member is read
        /// or set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBeamMain(object target)
        {
            return ((BBClipData)target).BeamMain;
        }

        /// <summary>
        /// Returns ProfileData.Height as stored, with no unit scale applied. Canvas drawing must
        /// scale it separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionHeight(object target)
        {
            return ((ProfileData)target).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBeamSecond(object target)
        {
            return ((BBClipData)target).BeamSecond;
        }

        /// <summary>
        /// Wraps Math.Max, so a NaN argument gives NaN. The same holds for Minimum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Maximum(double first, double second)
        {
            return Math.Max(first, second);
        }

        /// <summary>
        /// WPF rejects a negative or infinite Height with ArgumentException; NaN means the element
        /// sizes itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object target, double value)
        {
            ((FrameworkElement)target).Height = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionWidth(object target)
        {
            return ((ProfileData)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ClipAngelPlateType GetToClipAngelPlate(object target)
        {
            return ((BBClipData)target).ToClipAngelPlate;
        }

        /// <summary>
        /// Returns the clip angle as object; callers cast it back to the type they expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipAngle(object target)
        {
            return ((BBClipData)target).ClipAngle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidth(object target, double value)
        {
            ((FrameworkElement)target).Width = value;
        }

        /// <summary>
        /// Uses Math.Round's default rounding to even at midpoints: RoundTo(2.5, 0) gives 2 and
        /// RoundTo(3.5, 0) gives 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundTo(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// Returns the panel's UIElementCollection as object. ClearChildren and AddChild cast it
        /// back, so they accept only a collection taken from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildren(object target)
        {
            return ((Panel)target).Children;
        }

        /// <summary>
        /// Removes every child, so a redraw starts from an empty canvas; DrawForcesView calls this
        /// before it draws anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearChildren(object target)
        {
            ((UIElementCollection)target).Clear();
        }

        /// <summary>
        /// Brushes.Black is a shared frozen brush, so it cannot be changed. Callers cast it to
        /// SolidColorBrush before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBlackBrush()
        {
            return Brushes.Black;
        }

        /// <summary>
        /// C is a clip dimension in data units. CreateNotchFigure multiplies it by UnitScale before
        /// placing it on the canvas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetC(object target)
        {
            return ((BBClipData)target).C;
        }

        /// <summary>
        /// The resource text getters return the string as object, and the drawing code casts it to
        /// string where a label is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBBClipCText()
        {
            return Resources.BBClip_c;
        }

        /// <summary>
        /// The Dimension setters only store values. Nothing appears until DrawDimensionOnCanvas is
        /// called with the canvas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextScale(object target, double value)
        {
            ((Dimension)target).TextScale = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionLocation1(object target, Dimension.DimmLocation value)
        {
            ((Dimension)target).Location1 = value;
        }

        /// <summary>
        /// The control is cast to Control, so any WPF control fits, but a non-control throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextBoxControl(object target, object control)
        {
            ((Dimension)target).TextBoxControl = (Control)control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionStrokeThickness(object target, double value)
        {
            ((Dimension)target).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawDimensionOnCanvas(object target, object canvas)
        {
            ((Dimension)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlate1(object target)
        {
            return ((BBClipData)target).Plate1;
        }

        /// <summary>
        /// This reads PlateData, the plate's input. GetPlateThick reads the Plate drawing control
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object target)
        {
            return ((PlateData)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllApText()
        {
            return Resources.All_ap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStiffener(object target)
        {
            return ((BBClipData)target).Stiffener;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object target)
        {
            return ((PlateData)target).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBBClipAuText()
        {
            return Resources.BBClip_au;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBBClipAlText()
        {
            return Resources.BBClip_al;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBBClipBuText()
        {
            return Resources.BBClip_bu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBBClipDuText()
        {
            return Resources.BBClip_du;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBBClipLText()
        {
            return Resources.BBClip_l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBBClipDlText()
        {
            return Resources.BBClip_dl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDl(object target)
        {
            return ((BBClipData)target).Dl;
        }

        /// <summary>
        /// L, Dl and C are read straight from BBClipData, with no scaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetL(object target)
        {
            return ((BBClipData)target).L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltMain(object target)
        {
            return ((BBClipData)target).BoltMain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceUpper(object target)
        {
            return ((BoltData)target).DistanceUpper;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceLower(object target)
        {
            return ((BoltData)target).DistanceLower;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltSecond(object target)
        {
            return ((BBClipData)target).BoltSecond;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGrayBrush()
        {
            return Brushes.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LongLeg GetLongLegTo(object target)
        {
            return ((BBClipData)target).LongLegTo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Minimum(double first, double second)
        {
            return Math.Min(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceSide(object target)
        {
            return ((BoltData)target).DistanceSide;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDistanceSideRight(object target)
        {
            return ((BoltData)target).DistanceSideRight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConectType GetToMainBeam(object target)
        {
            return ((BBClipData)target).ToMainBeam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSectionWebThickness(object target)
        {
            return ((ProfileData)target).WebThickness;
        }

        /// <summary>
        /// Only a List&lt;double&gt; fits here. A list of any other element type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object target)
        {
            return ((List<double>)target).Count;
        }

        /// <summary>
        /// Returns BoltDiameter boxed as object, whereas GetBoltDiameter returns the Diameter
        /// member as a double. These are two different members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltBoltDiameter(object target)
        {
            return ((BoltData)target).BoltDiameter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltDiameter(object target)
        {
            return ((BoltData)target).Diameter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadDiameter(object target)
        {
            return ((BoltData)target).HeadDiameter;
        }

        /// <summary>
        /// Like the Dimension setters, the Boltmap setters only store values; DrawBoltmap puts the
        /// bolt map on the canvas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadDiam(object target, double value)
        {
            ((Boltmap)target).HeadDiam = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapView(object target, Boltmap.ViewType value)
        {
            ((Boltmap)target).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapLength(object target, double value)
        {
            ((Boltmap)target).Length = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapStrokeThickness(object target, double value)
        {
            ((Boltmap)target).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawBoltmap(object target, object canvas)
        {
            ((Boltmap)target).Draw((Canvas)canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTwoSideClip(object target)
        {
            return ((BBClipData)target).TwoSideClip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllD1lText()
        {
            return Resources.All_d1l;
        }

        /// <summary>
        /// Counts items in a CollectionBase. This is a different type from the List&lt;double&gt;
        /// that GetListCount takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object target)
        {
            return ((CollectionBase)target).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllAbc1Text()
        {
            return Resources.All_abc1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllD1uText()
        {
            return Resources.All_d1u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDimensionTextLocation(object target, Dimension.Location value)
        {
            ((Dimension)target).TextLocation = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllD2lText()
        {
            return Resources.All_d2l;
        }

        /// <summary>
        /// The brush must be a SolidColorBrush, which the black and gray getters supply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddLine(Point start, Point end, double thickness, object brush)
        {
            return Utils.AddLine(start, end, thickness, (SolidColorBrush)brush);
        }

        /// <summary>
        /// Returns the index at which the element was added. An element that already has a visual
        /// parent is rejected by WPF with ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddChild(object target, object element)
        {
            return ((UIElementCollection)target).Add((UIElement)element);
        }

        /// <summary>
        /// This casts to BraveRex.OldControls.Profile, the drawn profile, not to ProfileData as the
        /// section getters do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileLength(object target)
        {
            return ((Profile)target).Length;
        }

        /// <summary>
        /// This casts to the Plate drawing control, so a PlateData argument throws here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateThick(object target)
        {
            return ((Plate)target).Thick;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBBClipAmText()
        {
            return Resources.BBClip_am;
        }

        /// <summary>
        /// The Marks setters likewise only store values until DrawMark is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMarkTextScale(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).TextScale = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMarkStrokeThickness(object target, double value)
        {
            ((BraveRex.OldControls.Marks)target).StrockeThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMarkTextBoxControl(object target, object control)
        {
            ((BraveRex.OldControls.Marks)target).TextBoxControl = (Control)control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawMark(object target, object canvas)
        {
            ((BraveRex.OldControls.Marks)target).Draw((Canvas)canvas);
        }

        /// <summary>
        /// Returns how the second beam is connected, as a ConectType value: Bolted or Welded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConectType GetToSecondBeam(object target)
        {
            return ((BBClipData)target).ToSecondBeam;
        }

        /// <summary>
        /// This reads PlateData.Thickness, the stored plate input, unlike GetPlateThick, which
        /// reads the Plate drawing control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object target)
        {
            return ((PlateData)target).Thickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoltHeadHeight(object target)
        {
            return ((BoltData)target).HeadHeight;
        }

        /// <summary>
        /// Sets the bolt head height used when the bolt map is drawn; like the other Boltmap
        /// values, it appears only on the next DrawBoltmap call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltmapHeadHeight(object target, double value)
        {
            ((Boltmap)target).HeadHeight = value;
        }

        /// <summary>
        /// Returns the abc2 resource text as object, paired with GetAllAbc1Text for the first
        /// label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllAbc2Text()
        {
            return Resources.All_abc2;
        }
    }
}
