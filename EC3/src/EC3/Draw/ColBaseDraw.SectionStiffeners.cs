/*
 * Draws the stiffeners in the plan section, and holds small static helpers that the other drawing
 * code calls. DrawSectionStiffeners places side, web and flange stiffeners around
 * sectionColumnProfile, so DrawSection has to have run first. Each kind that is present is drawn
 * as black plates and kept in its fields, and each kind that is absent has its fields set to null.
 * Sizes here use UnitFactor alone, with no view scale. The helpers take and return object and cast
 * to the data or WPF type they read, so a value of the wrong type throws InvalidCastException at
 * the cast.
 */
using BraveRex;
using EC3;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Point = System.Windows.Point;
using BraveRex.Data;
using EC3.Draw;
using EC3.Data;
using System.Runtime.CompilerServices;

namespace EC3.Draw
{
    partial class ColBaseDraw : ColumnBaseDrawBase
    {
        #region Functions

        #region Draw
        /// <summary>
        /// Each length is the end plate measure less the es cut: the side stiffeners lose es at
        /// both ends, while the web and flange stiffeners lose it at one end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawSectionStiffeners(Canvas canvas)
        {
            double webLength;
            double sideLength;
            double flangeLength;
            double webDepth;
            double sideDepth;
            double flangeDepth;
            double sideOffset;
            Point insert;

            // When this call returns true nothing is drawn, and every stiffener field keeps its
            // earlier value.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1212))
            {
                return;
            }

            // Example at UnitFactor 1: EndPlate1 100 and Es 10 give a webLength of 90, and a plate
            // height of 400 gives a sideLength of 400 - 20 = 380.
            webLength = GetEndPlate1(baseData) * UnitFactor - GetStiffenerCutEs(baseData.WebStiffeners) * UnitFactor;
            sideLength = baseData.EndPlate.Height * UnitFactor - 2 * GetStiffenerCutEs(baseData.WebStiffeners) * UnitFactor;
            flangeLength = GetEndPlate2(baseData) * UnitFactor - GetStiffenerCutEs(baseData.WebStiffeners) * UnitFactor;
            webDepth = GetStiffenerThickness(baseData.WebStiffeners) * UnitFactor;
            sideDepth = GetStiffenerThickness(GetTrapezStiffeners(baseData)) * UnitFactor;
            flangeDepth = GetStiffenerThickness(baseData.FlangeStiffeners) * UnitFactor;
            sideOffset = 0;

            // When side stiffeners are present, the flange stiffeners are one side-stiffener
            // thickness shorter so they stop at them.
            if (IsStiffenerPresent(GetTrapezStiffeners(baseData)))
            {
                flangeLength -= GetStiffenerThickness(GetTrapezStiffeners(baseData)) * UnitFactor;
            }
            // Without a section profile to place against, the method stops here and all stiffener
            // fields keep their earlier values.
            if (sectionColumnProfile == null)
            {
                return;
            }

            // Side stiffeners
            if (IsStiffenerPresent(GetTrapezStiffeners(baseData)))
            {
                // The left side stiffener sits half its thickness left of corner 0, and the right
                // one half a thickness right of corner 1. Both are centred on the drawn profile's
                // height.
                insert = new Point(sectionColumnProfile.PathPoints[0].X - sideDepth / 2, sectionColumnProfile.PathPoints[0].Y + CTubeBaseDraw.GetProfileDrawHeight(sectionColumnProfile) / 2);
                leftSideStiffener = new Plate(insert, GetStiffenerHeight(GetTrapezStiffeners(baseData)) * UnitFactor, sideLength, sideDepth, Plate.PlateType.Rectangle);
                leftSideStiffener.FillColor = Brushes.Black;
                SetPlateView(leftSideStiffener, Plate.ViewType.Top);
                SetPlateScaleTransOrigin(leftSideStiffener, GetInsertPoint(this));
                SetPlateStrokeThickness(leftSideStiffener, sideStrokeScale);
                DrawPlate(leftSideStiffener, canvas);

                insert = new Point(sectionColumnProfile.PathPoints[1].X + sideDepth / 2, sectionColumnProfile.PathPoints[0].Y + CTubeBaseDraw.GetProfileDrawHeight(sectionColumnProfile) / 2);
                rightSideStiffener = new Plate(insert, GetStiffenerHeight(GetTrapezStiffeners(baseData)) * UnitFactor, sideLength, sideDepth, Plate.PlateType.Rectangle);
                SetPlateFillColor(rightSideStiffener, Brushes.Black);
                SetPlateView(rightSideStiffener, Plate.ViewType.Top);
                rightSideStiffener.ScaleTransOrigin = GetInsertPoint(this);
                SetPlateStrokeThickness(rightSideStiffener, sideStrokeScale);
                DrawPlate(rightSideStiffener, canvas);

                // The flange stiffeners are moved out by this thickness on each side, so they
                // start beyond the side stiffeners.
                sideOffset = sideDepth;
            }
            else
            {
                leftSideStiffener = null;
                rightSideStiffener = null;
            }

            // Web stiffeners
            if (IsStiffenerPresent(baseData.WebStiffeners))
            {
                // Both web stiffeners share the profile's middle X. One is centred half webLength
                // above corner 0's Y, and the other half webLength below the far edge, which lies
                // one profile Height further down.
                insert = new Point(sectionColumnProfile.PathPoints[0].X + GetProfileWidth(sectionColumnProfile) / 2, sectionColumnProfile.PathPoints[0].Y - webLength / 2);
                firstWebStiffener = new Plate(insert, baseData.WebStiffeners.Height * UnitFactor, webLength, webDepth, Plate.PlateType.Rectangle);
                SetPlateFillColor(firstWebStiffener, Brushes.Black);
                firstWebStiffener.View = Plate.ViewType.Top;
                firstWebStiffener.ScaleTransOrigin = GetInsertPoint(this);
                SetPlateStrokeThickness(firstWebStiffener, sideStrokeScale);
                DrawPlate(firstWebStiffener, canvas);

                insert = new Point(sectionColumnProfile.PathPoints[0].X + GetProfileWidth(sectionColumnProfile) / 2, sectionColumnProfile.PathPoints[0].Y + sectionColumnProfile.Height + webLength / 2);
                secondWebStiffener = new Plate(insert, baseData.WebStiffeners.Height * UnitFactor, webLength, webDepth, Plate.PlateType.Rectangle);
                SetPlateFillColor(secondWebStiffener, Brushes.Black);
                SetPlateView(secondWebStiffener, Plate.ViewType.Top);
                SetPlateScaleTransOrigin(secondWebStiffener, GetInsertPoint(this));
                SetPlateStrokeThickness(secondWebStiffener, sideStrokeScale);
                DrawPlate(secondWebStiffener, canvas);
            }
            else
            {
                firstWebStiffener = null;
                secondWebStiffener = null;
            }

            // Flange stiffeners
            if (IsStiffenerPresent(GetFlangeStiffeners(baseData)))
            {
                // The first flange stiffener is centred sideOffset plus half flangeLength left of
                // corner 0 and half its depth below corner 0's Y, and it is turned 90 degrees.
                insert = new Point(sectionColumnProfile.PathPoints[0].X - sideOffset - flangeLength / 2, sectionColumnProfile.PathPoints[0].Y + flangeDepth / 2);
                firstFlangeStiffener = new Plate(insert, GetStiffenerHeight(GetFlangeStiffeners(baseData)) * UnitFactor, flangeLength, flangeDepth, Plate.PlateType.Rectangle);
                firstFlangeStiffener.FillColor = Brushes.Black;
                SetPlateView(firstFlangeStiffener, Plate.ViewType.Top);
                SetPlateRotationAngle(firstFlangeStiffener, 90.0);
                SetPlateScaleTransOrigin(firstFlangeStiffener, InsertPoint);
                SetPlateStrokeThickness(firstFlangeStiffener, sideStrokeScale);
                firstFlangeStiffener.Draw(canvas);

                // Moving down by the drawn height less one depth puts the second stiffener at the
                // opposite edge.
                insert.Y += CTubeBaseDraw.GetProfileDrawHeight(sectionColumnProfile) - flangeDepth;
                secondFlangeStiffener = new Plate(insert, GetStiffenerHeight(GetFlangeStiffeners(baseData)) * UnitFactor, flangeLength, flangeDepth, Plate.PlateType.Rectangle);
                secondFlangeStiffener.FillColor = Brushes.Black;
                SetPlateView(secondFlangeStiffener, Plate.ViewType.Top);
                SetPlateRotationAngle(secondFlangeStiffener, 90.0);
                SetPlateScaleTransOrigin(secondFlangeStiffener, GetInsertPoint(this));
                SetPlateStrokeThickness(secondFlangeStiffener, sideStrokeScale);
                DrawPlate(secondFlangeStiffener, canvas);

                // Moving right by the width, flangeLength and twice sideOffset mirrors it across.
                // With corner 0 at X 0, a width of 200, flangeLength 80 and sideOffset 10, the
                // centres fall at -50 and 250, symmetric about the middle at 100.
                insert.X += GetProfileWidth(sectionColumnProfile) + flangeLength + sideOffset * 2;
                thirdFlangeStiffener = new Plate(insert, GetStiffenerHeight(GetFlangeStiffeners(baseData)) * UnitFactor, flangeLength, flangeDepth, Plate.PlateType.Rectangle);
                SetPlateFillColor(thirdFlangeStiffener, Brushes.Black);
                SetPlateView(thirdFlangeStiffener, Plate.ViewType.Top);
                SetPlateRotationAngle(thirdFlangeStiffener, 90.0);
                SetPlateScaleTransOrigin(thirdFlangeStiffener, GetInsertPoint(this));
                SetPlateStrokeThickness(thirdFlangeStiffener, sideStrokeScale);
                thirdFlangeStiffener.Draw(canvas);

                // Moving back up by the same amount places the fourth stiffener level with the
                // first.
                insert.Y -= CTubeBaseDraw.GetProfileDrawHeight(sectionColumnProfile) - flangeDepth;
                fourthFlangeStiffener = new Plate(insert, GetStiffenerHeight(GetFlangeStiffeners(baseData)) * UnitFactor, flangeLength, flangeDepth, Plate.PlateType.Rectangle);
                SetPlateFillColor(fourthFlangeStiffener, Brushes.Black);
                SetPlateView(fourthFlangeStiffener, Plate.ViewType.Top);
                SetPlateRotationAngle(fourthFlangeStiffener, 90.0);
                SetPlateScaleTransOrigin(fourthFlangeStiffener, GetInsertPoint(this));
                SetPlateStrokeThickness(fourthFlangeStiffener, sideStrokeScale);
                DrawPlate(fourthFlangeStiffener, canvas);
            }
            else
            {
                // With no flange stiffeners, all four fields are cleared so later code sees none.
                firstFlangeStiffener = null;
                secondFlangeStiffener = null;
                thirdFlangeStiffener = null;
                fourthFlangeStiffener = null;
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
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
        /// Like the other getters below, this casts target and reads one member; a null target
        /// throws NullReferenceException when the member is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsWedgePresent(object target)
        {
            return ((ColBaseParentData)target).IsWedgePresent;
        }

        /// <summary>
        /// Returned as object; callers cast it to the selector type they need, as DrawSection does
        /// for the column section.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWedgeSection(object target)
        {
            return ((ColBaseParentData)target).WedgeSection;
        }

        /// <summary>
        /// The int is passed on to Profile as the shape to draw, as in DrawSection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSectionType(object target)
        {
            return ((Section)target).Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionH(object target)
        {
            return ((Section)target).H;
        }

        /// <summary>
        /// The cast goes through DataCell, so value must be one; any other type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object value)
        {
            return (double)(DataCell)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWedgeLength(object target)
        {
            return ((ColBaseParentData)target).WedgeLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAnchorBolts(object target)
        {
            return ((ColBaseParentData)target).AnchorBolts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAnchorBoltHeight(object target)
        {
            return ((AnchorBoltData)target).Height;
        }

        /// <summary>
        /// As Math.Max, a NaN in either argument gives NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Maximum(double first, double second)
        {
            return Math.Max(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebStiffeners(object target)
        {
            return ((ColBaseParentData)target).WebStiffeners;
        }

        /// <summary>
        /// Supplies the stiffener height in DrawStif and for the side and flange stiffeners.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenerHeight(object target)
        {
            return ((StiffenerData)target).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateThickness(object target)
        {
            return ((PlateData)target).Thickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEndPlate(object target)
        {
            return ((ColBaseParentData)target).EndPlate;
        }

        /// <summary>
        /// DrawSection reads this from the end plate data for the plate's size and the label
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateHeight(object target)
        {
            return ((PlateData)target).Height;
        }

        /// <summary>
        /// WPF accepts only NaN or a finite Height of zero or more; any other value throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object target, double value)
        {
            ((FrameworkElement)target).Height = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFoundPlate(object target)
        {
            return ((ColBaseParentData)target).FoundPlate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoxThickness(object target)
        {
            return ((BoxData)target).Thickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoxHeight(object target)
        {
            return ((BoxData)target).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object target)
        {
            return ((ColBaseParentData)target).Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetProfileHeight(object target)
        {
            return ((ProfileData)target).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWedge(object target)
        {
            return ((ColBaseParentData)target).Wedge;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPlateWidth(object target)
        {
            return ((PlateData)target).Width;
        }

        /// <summary>
        /// The same rule as for SetHeight applies to Width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidth(object target, double value)
        {
            ((FrameworkElement)target).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoxWidth(object target)
        {
            return ((BoxData)target).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeight(object target)
        {
            return ((FrameworkElement)target).Height;
        }

        /// <summary>
        /// Math.Round rounds halves to even by default, so 0.125 to 2 digits gives 0.12; digits
        /// outside 0 to 15 throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundTo(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWidth(object target)
        {
            return ((FrameworkElement)target).Width;
        }

        /// <summary>
        /// Returns the panel's UIElementCollection as object, so the first view can pass it
        /// straight to ClearChildren.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildren(object target)
        {
            return ((Panel)target).Children;
        }

        /// <summary>
        /// Removes every child element from the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearChildren(object target)
        {
            ((UIElementCollection)target).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBlackBrush()
        {
            return Brushes.Black;
        }

        /// <summary>
        /// Casts its arguments and calls the three-argument DrawColumn on target; the first view
        /// passes withoutWedge false, so the wedge is included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallDrawColumn(object target, object canvas, bool withoutWedge, object brush)
        {
            ((ColBaseDraw)target).DrawColumn((Canvas)canvas, withoutWedge, (SolidColorBrush)brush);
        }

        /// <summary>
        /// Follows the same pattern for the two-argument DrawSection call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallDrawSection(object target, object canvas, object brush)
        {
            ((ColBaseDraw)target).DrawSection((Canvas)canvas, (SolidColorBrush)brush);
        }

        #endregion
    }
}
