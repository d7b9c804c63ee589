/*
 * Builds the stiffener outlines and the round weld for a column base with a circular end plate,
 * and adds them to WPF canvases. DrawStif turns the web-stiffener data in baseData into a
 * five-point free-shape Plate. It scales that data by UnitFactor and the caller's scale, and
 * mirrors it by a direction multiplier. DrawSectionStiffeners places a ring of stiffeners around
 * the column profile in the section view. DrawAdditional draws an ellipse around the column
 * section for the weld. The static members after them each cast an object argument to one known
 * data, shape or drawing type and read, set or call a single member of it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

using BraveRex.Data;
using EC3.Data;
using EC3.Draw;

namespace EC3.Draw
{
    partial class CTubeBaseDraw : ColumnBaseDrawBase
    {

        #region Public methods

        /// <summary>
        /// Vykresli jedno áebérko
        /// </summary>
        /// <param name="insertPoint">Insertion point</param>
        /// <param name="scale">Scale</param>
        /// <param name="direction">Direction multiplier</param>
        /// <param name="plate">Created stiffener plate</param>
        /// <param name="canvas">Canvas</param>
        /// <param name="stroke">Stroke</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawStif(Point insertPoint, double scale, int direction, ref Plate plate, Canvas canvas, SolidColorBrush stroke)
        {
            double height, cutHeight, cutLength, offset, length, rest;
            Point origin, point;

            // When the gating call with 1252 returns false, nothing is drawn and the ref plate
            // keeps whatever the caller passed in.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1252))
                return;

            // Every length goes from metres to drawing units through UnitFactor and then the view
            // scale, so a 0.3 stiffener height at scale 1 becomes 300.
            height = baseData.WebStiffeners.Height * UnitFactor * scale;
            cutHeight = GetStiffenerCutH1(baseData.WebStiffeners) * UnitFactor * scale;
            cutLength = baseData.WebStiffeners.L1 * UnitFactor * scale;
            offset = baseData.WebStiffeners.Es * UnitFactor * scale;
            // The stiffener spans from the Es setback to the EndPlate1 extent, so its length is
            // that extent minus the setback: EndPlate1 0.4 and Es 0.02 at scale 1 give 400 − 20 =
            // 380.
            length = baseData.EndPlate1 * UnitFactor * scale - offset;

            // rest is the part of the length outside the L1 cut. It is taken before the sign is
            // applied, so it is computed from unsigned magnitudes: length 380 and L1 50 give rest
            // 330.
            rest = length - cutLength;
            // Only horizontal distances take the direction sign. With −1 the whole outline mirrors
            // about insertPoint.X, while heights keep pointing up the canvas.
            cutLength *= direction;
            offset *= direction;
            length *= direction;
            rest *= direction;

            // The plate's origin is moved horizontally by the signed Es setback only; Y stays on
            // the insertion line.
            origin = new Point(insertPoint.X + offset, insertPoint.Y);

            // The Plate records the overall height, length and thickness. The outline itself comes
            // from the FreeShapePoints appended below, whose order is the drawing order. Points 3
            // and 4 are built from the earlier points by index, so that order must be kept.
            plate = new Plate(origin, height, length, GetStiffenerThickness(baseData.WebStiffeners) * UnitFactor * scale, Plate.PlateType.FreeShape);
            plate.FreeShapePoints.Add(origin);

            // Trace with origin (20,0), cutHeight 100, height 300, rest 330 and cutLength 50 at
            // direction +1. The points come out as (20,0), (20,−100), (350,−300), (400,−300) and
            // (400,0). Smaller Y is higher on a WPF canvas.
            point = new Point(origin.X, origin.Y - cutHeight);
            plate.FreeShapePoints.Add(point);

            // Point 2 ends the sloped edge: rest along and the full height up from the origin, so
            // the slope rises from cutHeight to height over the rest distance.
            point = new Point(origin.X, origin.Y);
            point.X += rest;
            point.Y -= height;
            plate.FreeShapePoints.Add(point);

            // The top edge is cutLength long, so point 3 lands at origin.X + length (rest +
            // cutLength).
            point = new Point(plate.FreeShapePoints[2].X + cutLength, plate.FreeShapePoints[2].Y);
            plate.FreeShapePoints.Add(point);

            // Point 4 drops the full height back to the origin's Y at the far end, so the outline
            // ends on the base line it started from.
            point = new Point(plate.FreeShapePoints[3].X, plate.FreeShapePoints[3].Y + height);
            plate.FreeShapePoints.Add(point);

            SetPlateStrokeColor(plate, stroke);
            // The transform origin is the class InsertPoint (the column origin), not the
            // insertPoint argument, so every stiffener scales about the same point as the column.
            SetPlateScaleTransOrigin(plate, InsertPoint);
            SetPlateStrokeThickness(plate, strokeScale);
            DrawPlate(plate, canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawSectionStiffeners(Canvas canvas)
        {
            double offset, angle, height;
            EC3.Draw.Stiffener stiffener;
            GeometryEC3Point center;

            // When the gating call with 1256 returns false, nothing is drawn.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1256))
                return;

            // This "height" is the stiffener thickness in drawing units. It becomes the
            // Stiffener's second argument, and the plate height is passed separately further on.
            height = GetStiffenerThickness(baseData.WebStiffeners) * UnitFactor;

            if (!baseData.WebStiffeners.IsPresent)
                return;

            center = new GeometryEC3Point(GetProfileInsertionPoint(sectionColumnProfile).X, GetProfileInsertionPoint(sectionColumnProfile).Y);
            // Moves the profile insertion point by the end-plate radius in both X and Y; a 0.5
            // diameter shifts it 250 each way.
            center = new GeometryEC3Point(GetPointX(center) + baseData.EndPlate.Diameter * UnitFactor / 2, GetPointY(center) + baseData.EndPlate.Diameter * UnitFactor / 2);

            // This is the gap between the profile and the plate rim, less the Es setback.
            // sectionColumnProfile.Height is not multiplied by UnitFactor. Diameter 0.5, profile
            // height 200 and Es 0.02 give (500 − 200)/2 − 20 = 130.
            offset = (baseData.EndPlate.Diameter * UnitFactor - sectionColumnProfile.Height) / 2 - baseData.WebStiffeners.Es * UnitFactor;
            // The angular step 2π/n goes through ConvertAngle with its flag set to true, then 90
            // is subtracted. With four stiffeners the step passed in is π/2.
            angle = -90 + ConvertAngle(2 * Math.PI / GetStiffenersNumber(baseData), true);

            // The stiffener count is truncated to int, the same way GetStiffenerCount does it.
            // Half the drawn profile height is passed as-is, without UnitFactor.
            stiffener = new EC3.Draw.Stiffener(GetProfileInsertionPoint(sectionColumnProfile), height, offset, baseData.WebStiffeners.Height * UnitFactor, angle, sectionColumnProfile.Height / 2, (int)GetStiffenersNumber(baseData));
            // Uses sideStrokeScale, which PrepareDrawing derives from fourthCanvas, rather than
            // strokeScale.
            ApplyStiffenerStroke(stiffener, sideStrokeScale);
            DrawStiffener(stiffener, canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawAdditional(ColBaseParentData data, Point center, Canvas canvas, double scale)
        {
            Point position;
            double height, width;
            System.Windows.Shapes.Ellipse weld;

            // This method returns when the gating call with 1260 returns true, the opposite test
            // from DrawStif and DrawSectionStiffeners.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1260))
                return;

            position = new Point(center.X, center.Y);

            // Column sizes here are multiplied by scale only, not by UnitFactor. Both axes then
            // grow by one weld thickness per side: height 200, width 200 and weld 5 at scale 1
            // give a 210 by 210 ellipse.
            height = data.Column.Height * scale;
            width = GetSectionWidth(data.Column) * scale;

            height += GetWeldThickWeb(data) * 2 * scale;
            width += GetWeldThickWeb(data) * 2 * scale;

            weld = new System.Windows.Shapes.Ellipse();
            weld.Height = height;
            weld.Width = width;

            // Subtracting half the size from center in the left and top margins puts the ellipse's
            // centre on center.
            SetMargin(weld, new Thickness(position.X - width / 2, position.Y - height / 2, 0, 0));

            // The stroke is as thick as the weld throat that was added to each side above.
            SetStrokeThickness(weld, GetWeldThickWeb(data) * scale);
            weld.Stroke = Brushes.Black;
            SetTag(weld, BraveRex.OldControls.ShapeNames.Weld);

            AddChild(canvas.Children, weld);
        }

        #endregion Public methods


        #region Private methods

        /// <summary>
        /// The fill is always black, whatever brush the caller uses for strokes elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyStiffenerStroke(EC3.Draw.Stiffener stiffener, double thickness)
        {
            SetStiffenerFillColor(stiffener, System.Windows.Media.Brushes.Black);
            SetStiffenerStrokeThickness(stiffener, thickness);
        }

        /// <summary>
        /// An absent stiffener set yields 1 rather than the stored number. A present set returns
        /// its number truncated to int, which may itself be 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GetStiffenerCount()
        {
            if (GetIsStiffenersPresent(baseData))
            {
                return (int)GetStiffenersNumber(baseData);
            }
            return 1;
        }
        #endregion Private methods

        /// <summary>
        /// Only forwards to one parameterless static call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
		}

		/// <summary>
		/// Constant predicates with no dependence on state.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

        /// <summary>
        /// From here on, each helper casts its object argument to one concrete type and touches one
        /// member. An argument of another type throws InvalidCastException, and a null one throws
        /// NullReferenceException on member access.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWedgeSection(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).WedgeSection;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetSectionType(object target)
		{
			return  ((BraveRex.Data.Section)target).Type;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSectionH(object target)
		{
			return  ((BraveRex.Data.Section)target).H;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetCellValue(object target)
		{
			// Casts to DataCell and then uses that type's conversion to double, so the result is
			// whatever that conversion yields.
			return  (double)(BraveRex.Data.DataCell)target;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWedgeLength(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).WedgeLength;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsWedgePresent(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).IsWedgePresent;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAnchorBolts(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).AnchorBolts;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double Max(double first, double second)
		{
			// Plain Math.Max: if either argument is NaN, the result is NaN.
			return  System.Math.Max(first, second);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetAnchorBoltHeight(object target)
		{
			return  ((EC3.Data.AnchorBoltData)target).Height;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWebStiffeners(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).WebStiffeners;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetStiffenerHeight(object target)
		{
			return  ((EC3.Data.StiffenerData)target).Height;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEndPlate(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).EndPlate;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPlateThickness(object target)
		{
			return  ((EC3.Data.PlateData)target).Thickness;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPlateDiameter(object target)
		{
			return  ((EC3.Data.PlateData)target).Diameter;
		}

        /// <summary>
        /// Sets the WPF layout height in device-independent units; double.NaN means automatic
        /// sizing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHeight(object target, double value)
		{
			((System.Windows.FrameworkElement)target).Height=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFoundPlate(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).FoundPlate;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoxThickness(object target)
		{
			return  ((EC3.Data.BoxData)target).Thickness;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetTg(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).Tg;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoxHeight(object target)
		{
			return  ((EC3.Data.BoxData)target).Height;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumn(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).Column;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetProfileHeight(object target)
		{
			return  ((EC3.Data.ProfileData)target).Height;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWedge(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).Wedge;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWidth(object target, double value)
		{
			((System.Windows.FrameworkElement)target).Width=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetBoxWidth(object target)
		{
			return  ((EC3.Data.BoxData)target).Width;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetHeight(object target)
		{
			return  ((System.Windows.FrameworkElement)target).Height;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double Round(double value, int digits)
		{
			// Math.Round with digits rounds midpoints to even, so Round(0.125, 2) gives 0.12, not
			// 0.13.
			return  System.Math.Round(value, digits);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetWidth(object target)
		{
			return  ((System.Windows.FrameworkElement)target).Width;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildren(object target)
		{
			return  ((System.Windows.Controls.Panel)target).Children;
		}

        /// <summary>
        /// Expects the Children collection itself, such as the result of GetChildren, not the
        /// panel. Passing the Canvas throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearChildren(object target)
		{
			((System.Windows.Controls.UIElementCollection)target).Clear();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBlackBrush()
		{
			return System.Windows.Media.Brushes.Black;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InvokeDrawColumn(object target, object canvas, bool withoutWedge, object brush)
		{
			((CTubeBaseDraw)target).DrawColumn((System.Windows.Controls.Canvas)canvas, withoutWedge, (System.Windows.Media.SolidColorBrush)brush);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InvokeDrawSection(object target, object canvas, object brush)
		{
			((CTubeBaseDraw)target).DrawSection((System.Windows.Controls.Canvas)canvas, (System.Windows.Media.SolidColorBrush)brush);
		}

        /// <summary>
        /// Gives static callers access to the protected DrawSectionStiffeners of any CTubeBaseDraw
        /// passed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InvokeDrawSectionStiffeners(object target, object canvas)
		{
			((CTubeBaseDraw)target).DrawSectionStiffeners((System.Windows.Controls.Canvas)canvas);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetProfileDrawHeight(object target)
		{
			return  ((BraveRex.OldControls.Profile)target).Height;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDimensionOffset(object target, double value)
		{
			((EC3.Draw.Dimension)target).OffsetFromOrigin=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDimensionTextBox(object target, object control)
		{
			((EC3.Draw.Dimension)target).TextBoxControl=(System.Windows.Controls.Control)control;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDimensionTextScale(object target, double value)
		{
			((EC3.Draw.Dimension)target).TextScale=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAllDpResource()
		{
			return EC3.Properties.Resources.All_dp;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPlateThick(object target)
		{
			return  ((EC3.Draw.Plate)target).Thick;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAllTResource()
		{
			return EC3.Properties.Resources.All_t;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Point GetInsertPoint(object target)
		{
			// InsertPoint builds a fresh Point from columnOrigin, and Point is a struct, so the
			// caller gets a copy.
			return  ((CTubeBaseDraw)target).InsertPoint;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDimensionScaleOrigin(object target, System.Windows.Point value)
		{
			((EC3.Draw.Dimension)target).ScaleTransOrigin=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDimensionStrokeThickness(object target, double value)
		{
			((EC3.Draw.Dimension)target).StrockeThickness=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DrawDimension(object target, object canvas)
		{
			((EC3.Draw.Dimension)target).Draw((System.Windows.Controls.Canvas)canvas);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGrayBrush()
		{
			return System.Windows.Media.Brushes.Gray;
		}

        /// <summary>
        /// Forwards the offsets and scale to the five-argument DrawSection overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InvokeDrawSectionScaled(object target, object canvas, object brush, double offsetX, double offsetY, double scale)
		{
			((CTubeBaseDraw)target).DrawSection((System.Windows.Controls.Canvas)canvas, (System.Windows.Media.SolidColorBrush)brush, offsetX, offsetY, scale);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetEndPlate1(object target)
		{
			return  ((EC3.Data.ColBaseParentData)target).EndPlate1;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetProfileLength(object target, double value)
		{
			((BraveRex.OldControls.Profile)target).Length=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetProfileScaleOrigin(object target, System.Windows.Point value)
		{
			((BraveRex.OldControls.Profile)target).ScaleTransOrigin=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetProfileStrokeThickness(object target, double value)
		{
			((BraveRex.OldControls.Profile)target).StrockeThickness=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetCutL1(object target)
		{
			// L1 and Es here come from a StiffenerCutData, the same fields DrawStif reads through
			// baseData.WebStiffeners.
			return  ((EC3.Data.StiffenerCutData)target).L1;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetL1Resource()
		{
			return EC3.Properties.Resources.ColBase_l1;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetCutEs(object target)
		{
			return  ((EC3.Data.StiffenerCutData)target).Es;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetPlateHeight(object target)
		{
			return  ((EC3.Draw.Plate)target).Height;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEsResource()
		{
			return EC3.Properties.Resources.ColBase_es;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetH1Resource()
		{
			return EC3.Properties.Resources.ColBase_h1;
		}

        /// <summary>
        /// Calls the six-argument DrawColumn overload with the flip flag and the X and Y offsets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InvokeDrawColumnScaled(object target, object canvas, bool withoutWedge, bool flip, object brush, double offsetX, double offsetY)
		{
			((CTubeBaseDraw)target).DrawColumn((System.Windows.Controls.Canvas)canvas, withoutWedge, flip, (System.Windows.Media.SolidColorBrush)brush, offsetX, offsetY);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsStiffenerPresent(object target)
		{
			return  ((EC3.Data.StiffenerData)target).IsPresent;
		}

        /// <summary>
        /// The four line setters write endpoint coordinates in the Line's own coordinate space.
        /// Each call changes one coordinate only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLineX1(object target, double value)
		{
			((System.Windows.Shapes.Line)target).X1=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLineY1(object target, double value)
		{
			((System.Windows.Shapes.Line)target).Y1=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLineX2(object target, double value)
		{
			((System.Windows.Shapes.Line)target).X2=value;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLineY2(object target, double value)
		{
			((System.Windows.Shapes.Line)target).Y2=value;
		}

        /// <summary>
        /// The brush is cast to the base Brush type, so any Brush subclass works; a null brush
        /// leaves the shape without a stroke.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStroke(object target, object brush)
		{
			((System.Windows.Shapes.Shape)target).Stroke=(System.Windows.Media.Brush)brush;
		}
	}
}
