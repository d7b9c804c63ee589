/*
 * Builds the outline figures of channel-type, round and D profiles for the section, side and top
 * views; Draw in Profile.Draw.cs later wraps them in one path. Each method reads the profile's
 * dimensions and InsertionPoint, picks the view from viewType, and fills the shared figure fields
 * and pathGeometry. Draw clears those before dispatching here, so they start empty on each call.
 * The C, JC and CJ methods stop early when their guard call returns true, while the D method draws
 * only when its call returns true.
 */
using System.Windows;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using BraveRex.Common;

namespace BraveRex.OldControls
{
    public partial class Profile : IDraw
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsCShape()
        {
            // When this call returns true, no figures are added, so Draw renders an empty
            // pathGeometry for the profile.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(456))
            {
                return;
            }

            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (viewType)
            {
                case Profile.ViewType.Section:
                    {
                        // The section starts at the top-left corner of a box centred on the
                        // insertion point, half the width to the left and half the height up.
                        Point start = new Point(basePoint.X - this.width / 2.0, basePoint.Y - this.height / 2.0);
                        SetStartPoint(figure4, start);
                        // With width 100, height 200, tf 10, tw 6, ra 10 and rs 5, depth is 10 - 5
                        // = 5, innerWidth is 100 - 6 - 10 - 5 = 79 and innerHeight is 200 - 20 -
                        // 20 = 160.
                        double depth = flangeThickness - toeRadius;
                        double width = this.width;
                        double innerWidth = width - webThickness - rootRadius - toeRadius;
                        double innerHeight = this.height - flangeThickness * 2.0 - rootRadius * 2.0;
                        DrawDownwardProfile(figure5, start, depth, width, innerWidth, innerHeight);
                        ((PathFigureCollection)GetFigures(pathGeometry)).Add(figure5);
                        break;
                    }

                case Profile.ViewType.Side:
                    {
                        BuildChannelOutline(figure1, figure2, figure3, basePoint);
                        AddFigure(GetFigures(pathGeometry), figure1);
                        AddFigure(GetFigures(pathGeometry), figure2);
                        AddFigure(GetFigures(pathGeometry), figure3);
                        break;
                    }

                case Profile.ViewType.Top:
                    {
                        BuildSizedFlatOutline(figure7, basePoint, this.width);
                        AddFigure(GetFigures(pathGeometry), figure7);
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsJCShape()
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(460))
            {
                return;
            }

            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (viewType)
            {
                case Profile.ViewType.Section:
                    {
                        Point leftStart = new Point(basePoint.X - this.width / 2.0, basePoint.Y - this.height / 2.0);
                        // The two halves sit edgeOffset apart. With width 200 and edgeOffset 20,
                        // leftStart is 100 left of the insertion point and rightStart is 10 right
                        // of it, and each half is (200 - 20) / 2 = 90 wide, so the left half ends
                        // 10 left of centre.
                        Point rightStart = new Point(basePoint.X + edgeOffset / 2.0, basePoint.Y - this.height / 2.0);
                        SetStartPoint(figure4, leftStart);
                        SetStartPoint(figure5, rightStart);
                        double depth = flangeThickness - toeRadius;
                        double sideWidth = (this.width - edgeOffset) / 2.0;
                        double innerWidth = sideWidth - webThickness - rootRadius - toeRadius;
                        // tf and ra are the properties over flangeThickness and rootRadius, so
                        // this matches the C shape's innerHeight formula.
                        double innerHeight = this.height - tf * 2.0 - ra * 2.0;
                        // Here the left half is built by DrawUpwardProfile and
                        // the right half by DrawDownwardProfile. The routine
                        // further down assigns them the other way round, so swapping the calls
                        // changes which outline each side gets.
                        DrawUpwardProfile(figure4, leftStart, depth, sideWidth, innerWidth, innerHeight);
                        DrawDownwardProfile(figure5, rightStart, depth, sideWidth, innerWidth, innerHeight);
                        AddFigure(GetFigures(pathGeometry), figure4);
                        AddFigure(GetFigures(pathGeometry), figure5);
                        break;
                    }

                case Profile.ViewType.Side:
                    {
                        BuildChannelOutline(figure1, figure2, figure3, basePoint);
                        ((PathFigureCollection)GetFigures(pathGeometry)).Add(figure1);
                        AddFigure(GetFigures(pathGeometry), figure2);
                        AddFigure(GetFigures(pathGeometry), figure3);
                        break;
                    }

                case Profile.ViewType.Top:
                    {
                        double sideWidth = (this.width - edgeOffset) / 2.0;
                        // Each top-view half is centred sideWidth / 2 + edgeOffset / 2 from the
                        // insertion point: with sideWidth 90 and edgeOffset 20, upperPoint lies 55
                        // above it and lowerPoint 55 below it.
                        Point upperPoint = new Point(basePoint.X, basePoint.Y - sideWidth / 2.0 - edgeOffset / 2.0);
                        Point lowerPoint = new Point(basePoint.X, basePoint.Y + sideWidth / 2.0 + edgeOffset / 2.0);
                        // The upper half gets the box outline and the lower half the flat one;
                        // DrawAsCJShape assigns them the other way round.
                        BuildSizedBoxOutline(figure6, upperPoint, sideWidth);
                        BuildSizedFlatOutline(figure7, lowerPoint, sideWidth);
                        AddFigure(GetFigures(pathGeometry), figure6);
                        AddFigure(GetFigures(pathGeometry), figure7);
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsCJShape()
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(464))
            {
                return;
            }

            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (viewType)
            {
                case Profile.ViewType.Side:
                    {
                        // The CJ side view is a single box outline, where the C and JC side views
                        // use three figures.
                        BuildBoxOutline(figure1, basePoint);
                        AddFigure(GetFigures(pathGeometry), figure1);
                        break;
                    }

                case Profile.ViewType.Section:
                    {
                        Point leftStart = new Point(basePoint.X - this.width / 2.0, basePoint.Y - this.height / 2.0);
                        Point rightStart = new Point(basePoint.X + edgeOffset / 2.0, basePoint.Y - this.height / 2.0);
                        SetStartPoint(figure4, leftStart);
                        SetStartPoint(figure5, rightStart);
                        double depth = flangeThickness - toeRadius;
                        double sideWidth = (this.width - edgeOffset) / 2.0;
                        double innerWidth = sideWidth - webThickness - rootRadius - toeRadius;
                        double innerHeight = this.height - tf * 2.0 - ra * 2.0;
                        // The layout is the same as the JC section, but here the left half uses
                        // DrawDownwardProfile and the right half DrawUpwardProfile.
                        DrawDownwardProfile(figure4, leftStart, depth, sideWidth, innerWidth, innerHeight);
                        DrawUpwardProfile(figure5, rightStart, depth, sideWidth, innerWidth, innerHeight);
                        AddFigure(GetFigures(pathGeometry), figure4);
                        AddFigure(GetFigures(pathGeometry), figure5);
                        break;
                    }

                case Profile.ViewType.Top:
                    {
                        double sideWidth = (this.width - edgeOffset) / 2.0;
                        Point upperPoint = new Point(basePoint.X, basePoint.Y - sideWidth / 2.0 - edgeOffset / 2.0);
                        Point lowerPoint = new Point(basePoint.X, basePoint.Y + sideWidth / 2.0 + edgeOffset / 2.0);
                        BuildSizedFlatOutline(figure6, upperPoint, sideWidth);
                        BuildSizedBoxOutline(figure7, lowerPoint, sideWidth);
                        ((PathFigureCollection)GetFigures(pathGeometry)).Add(figure6);
                        ((PathFigureCollection)GetFigures(pathGeometry)).Add(figure7);
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsOShape()
        {
            // Round profiles are drawn with no guard call, and the side and top views share one
            // routine.
            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (viewType)
            {
                case Profile.ViewType.Side:
                case Profile.ViewType.Top:
                    PrepareSide(basePoint);
                    break;

                case Profile.ViewType.Section:
                    // For this view, Draw sets the path's Data to combinedGeometry rather than
                    // pathGeometry.
                    BuildRoundOutline(basePoint);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsDShape()
        {
            // The D shape draws only when this call returns true, and adds nothing when it returns
            // false.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(468))
            {
                return;
            }

            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (viewType)
            {
                case Profile.ViewType.Section:
                    // The section is prepared from the top-left corner of the box around the
                    // insertion point; Draw shows combinedGeometry for it.
                    PrepareBox(new Point(basePoint.X - this.width / 2.0, basePoint.Y - this.height / 2.0));
                    break;

                case Profile.ViewType.Side:
                    // The side figure is sized by the height here, and by the width in the top
                    // view below.
                    PrepareSideFigure(figure1, basePoint, this.height);
                    break;

                case Profile.ViewType.Top:
                    PrepareSideFigure(figure6, basePoint, this.width);
                    break;
            }
        }
    }
}
