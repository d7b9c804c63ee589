/*
 * Builds the stiffener detail for tube reinforcement. When the reinforcement has a length and
 * IncludeA is set, a column profile is drawn and sketched in top view. The stiffener is then drawn
 * at triple scale at a point near the lower left of fourthCanvas. Next, endpoints are chosen for
 * the es, h, l1 and h1 dimensions according to the WebStiffeners value and the EffectiveLength and
 * Complete state of TubeReinforcement. The chosen Dimension objects are stored in the class
 * fields.
 */
using System.Windows;
using EC3.Draw;
using System.Windows.Media;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    partial class RTubeBaseDraw : ColumnBaseDrawBase
    {
		protected override void DrawFourthView()
        {
            // Only topPart starts as (0, 0); startPoint, topPoint and part are each assigned on
            // every path before they are read.
            Point startPoint, topPoint, part, topPart = new Point();
            if (baseData.TubeReinforcement.Length != 0 && baseData.IncludeA == true)
            {
                if (baseData.OverallWidthChange > 0 && baseData.WebStiffeners != -100)
                {
                    // The profile starts below the section origin by half of three times the end
                    // plate thickness.
                    startPoint = new Point(sectionOrigin.X, sectionOrigin.Y + columnEndPlate.Thick * 3/2);
                    detailColumnProfile = new Profile(startPoint, Profile.ProfileType.H_Shape, 40, columnEndPlate.Width * 3, 5, 5);
                    detailColumnProfile.ScaleTransOrigin = InsertPoint;
                    detailColumnProfile.StrockeThickness = sideStrokeScale;
                    detailColumnProfile.Draw(fourthCanvas);
                    detailColumnProfile.CreateSketch(fourthCanvas, Profile.ViewType.Top);
                }
            }
            // For example, canvas height 400 and Width 20 give startPoint (100, 290).
            startPoint = new Point(100, fourthCanvas.Height - columnEndPlate.Width * 3 - 50);
            // topPoint stays at startPoint unless the reinforcement is complete and has a nonzero
            // effective length; then it moves right by 3 × UnitFactor × Length + 30, so Length 10
            // with UnitFactor 2 gives +90.
            if (baseData.TubeReinforcement.Complete == false)
            {
                topPoint = new Point(startPoint.X, startPoint.Y);
            }
            else
            {
                if (baseData.TubeReinforcement.EffectiveLength == 0)
                {
                    topPoint = new Point(startPoint.X, startPoint.Y);
                }
                else
                {
                    topPoint = new Point(startPoint.X + UnitFactor * baseData.TubeReinforcement.Length * 3 + 30, startPoint.Y);
                }
            }
            // DrawStif replaces detailStiffener through ref, so its PathPoints can only be read
            // after this call.
            DrawStif(startPoint, 3, 1, ref detailStiffener, fourthCanvas, Brushes.Black);
            part = new Point(detailStiffener.PathPoints[1].X, detailStiffener.PathPoints[1].Y);
            // This es dimension runs from startPoint to corner 1 at the stiffener length plus 20;
            // the EffectiveLength < 0 and incomplete branches below replace it.
            esDimension = new Dimension(startPoint, part, (detailStiffener.Length) + 20, EC3.App.RTubeBaseStiffenersPage.txtes, Dimension.DimmLocation.HorizontUp);
            // With value 1, h runs from startPoint to corner 2, while l1 and h1 share the span
            // from corner 2 to corner 1 and differ only in distance, 20 against 30.
            if (baseData.WebStiffeners == 1)
            {
                topPart = new Point(detailStiffener.PathPoints[2].X, detailStiffener.PathPoints[2].Y);
                hDimension = new Dimension(startPoint, topPart, 60, EC3.App.RTubeBaseStiffenersPage.txth, Dimension.DimmLocation.VerticalLeft);
                hDimension.TextScale = sideTextScale;
                l1Dimension = new Dimension(topPart, part, 20, EC3.App.RTubeBaseStiffenersPage.txtl1, Dimension.DimmLocation.VerticalLeft);
                h1Dimension = new Dimension(topPart, part, 30, EC3.App.RTubeBaseStiffenersPage.txth1, Dimension.DimmLocation.VerticalLeft);
            }
            else if (baseData.WebStiffeners == 2)
            {
                // With value 2, only h1 is set, and it runs from startPoint to corner 1.
                h1Dimension = new Dimension(startPoint, part, 30, EC3.App.RTubeBaseStiffenersPage.txth1, Dimension.DimmLocation.VerticalLeft);
            }
            else if (baseData.WebStiffeners == 0)
            {
                // This block sets the dimensions for zero effective length with a nonzero length,
                // and the block after it may then overwrite them.
                if (baseData.TubeReinforcement.EffectiveLength == 0 && baseData.TubeReinforcement.Length != 0)
                {
                    topPart = new Point(detailStiffener.PathPoints[1].X, detailStiffener.PathPoints[1].Y);
                    part = new Point(startPoint.X, detailStiffener.PathPoints[2].Y);
                    hDimension = new Dimension(part, topPart, 60, EC3.App.RTubeBaseStiffenersPage.txth, Dimension.DimmLocation.VerticalLeft);
                    hDimension.TextScale = sideTextScale;
                    l1Dimension = new Dimension(detailStiffener.PathPoints[0], detailStiffener.PathPoints[2], 20, EC3.App.RTubeBaseStiffenersPage.txtl1, Dimension.DimmLocation.VerticalLeft);
                    h1Dimension = new Dimension(detailStiffener.PathPoints[1], detailStiffener.PathPoints[2], 30, EC3.App.RTubeBaseStiffenersPage.txth1, Dimension.DimmLocation.VerticalLeft);
                }

                // topPoint is reset here to the X of corner 2 and the Y of corner 3, replacing the
                // value chosen above.
                if (baseData.TubeReinforcement.EffectiveLength < 0 || baseData.TubeReinforcement.Complete == false)
                {
                    topPoint = new Point(detailStiffener.PathPoints[2].X, detailStiffener.PathPoints[3].Y);
                    // The order of these tests matters: an incomplete reinforcement whose
                    // EffectiveLength is 0 and Length is nonzero takes this first branch and keeps
                    // the es dimension built earlier.
                    if (baseData.TubeReinforcement.EffectiveLength == 0 && baseData.TubeReinforcement.Length != 0)
                    {
                        part = new Point(startPoint.X, detailStiffener.PathPoints[0].Y);
                        topPart = new Point(detailStiffener.PathPoints[1].X, detailStiffener.PathPoints[1].Y);
                    }
                    else if (baseData.TubeReinforcement.EffectiveLength < 0)
                    {
                        topPart = new Point(detailStiffener.PathPoints[1].X, detailStiffener.PathPoints[1].Y);
                        part = new Point(detailStiffener.PathPoints[0].X, detailStiffener.PathPoints[0].Y);
                        esDimension = new Dimension(topPart, part, (detailStiffener.Length) + 20, EC3.App.RTubeBaseStiffenersPage.txtes, Dimension.DimmLocation.HorizontUp);
                    }
                    else if (baseData.TubeReinforcement.Complete == false)
                    {
                        // startPoint is moved onto the same point as topPoint, so the h dimension
                        // below ends there instead of at the drawing origin.
                        startPoint = new Point(detailStiffener.PathPoints[2].X, detailStiffener.PathPoints[3].Y);
                        part = new Point(detailStiffener.PathPoints[0].X, detailStiffener.PathPoints[0].Y);
                        topPart = new Point(detailStiffener.PathPoints[1].X, detailStiffener.PathPoints[1].Y);
                        esDimension = new Dimension(part, topPart, (detailStiffener.Length) + 20, EC3.App.RTubeBaseStiffenersPage.txtes, Dimension.DimmLocation.HorizontUp);
                    }

                    // These three dimensions use whichever part and topPart the branch chain above
                    // picked.
                    hDimension = new Dimension(part, startPoint, 60, EC3.App.RTubeBaseStiffenersPage.txth, Dimension.DimmLocation.VerticalLeft);
                    hDimension.TextScale = sideTextScale;
                    l1Dimension = new Dimension(topPart, part, 20, EC3.App.RTubeBaseStiffenersPage.txtl1, Dimension.DimmLocation.VerticalLeft);
                    h1Dimension = new Dimension(topPart, topPoint, 30, EC3.App.RTubeBaseStiffenersPage.txth1, Dimension.DimmLocation.VerticalLeft);
                }
            }
        }
    }
}
