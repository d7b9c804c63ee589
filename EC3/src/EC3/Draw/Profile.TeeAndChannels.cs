/*
 * Builds the drawing figures for a tee, a single channel, two channels back to back or toe to toe,
 * and a generic shape, in whichever view View selects, and appends them to ProfileGeometry. Each
 * Draw method copies InsertionPoint into a local origin and switches on View. For the section view
 * it works out a starting corner and the straight lengths between arcs, sets the figure's start
 * point, and passes those to an Add helper that builds the outline. Side and top views go straight
 * to view-specific helpers. The figure fields are shared across all these methods, so each method
 * fills and adds only the figures its shape and view use. A View value with no case returns
 * without adding anything.
 */
using System.Windows;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class Profile : IDraw
    {
        /// <summary>
        /// Draws a tee. The section view is one figure built from flange and web lengths that leave
        /// room for root and toe arcs; the side view uses two figures and the top view uses one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawTee()
        {
            Point origin = new Point(InsertionPoint.X, InsertionPoint.Y);
            switch (View)
            {
                case ViewType.Section:
                    {
                        // Subtracting half the width and half the height centres the section on
                        // the insertion point; with origin (0,0), Width 100 and Height 50 the
                        // corner is (-50,-25).
                        Point corner = new Point(origin.X - Width / 2d, origin.Y - Height / 2d);
                        SetStartPoint(SectionFigure, corner);
                        // Straight part of the flange edge, which is the flange thickness less the
                        // toe arc.
                        double flangeEdge = FlangeThickness - ToeRadius;
                        double flangeWidth = Width;
                        // Flat of one flange half: half the width, less half the web, one root arc
                        // and one toe arc. With Width 100, WebThickness 10, RootRadius 8 and
                        // ToeRadius 4 this is 50 - 5 - 8 - 4 = 33.
                        double flangeFlat = flangeWidth / 2d - WebThickness / 2d - RootRadius - ToeRadius;
                        // The web's straight run below the flange leaves room for one root arc and
                        // one toe arc; with Height 50 and FlangeThickness 6 it is 50 - 6 - 8 - 4 =
                        // 32.
                        double webFlat = Height - FlangeThickness - RootRadius - ToeRadius;
                        // Flat across the web tip, between its two toe arcs; with the values above
                        // it is 10 - 8 = 2.
                        double webTip = WebThickness - ToeRadius * 2d;
                        Size rootArc = new Size(RootRadius, RootRadius);
                        Size toeArc = new Size(ToeRadius, ToeRadius);
                        AddTee(SectionFigure, corner, rootArc, toeArc, flangeEdge, flangeWidth, flangeFlat, webFlat, webTip);
                        ProfileGeometry.Figures.Add(SectionFigure);
                        break;
                    }
                case ViewType.Side:
                    AddTeeSideView(SideFigure, SecondSideFigure, origin);
                    ProfileGeometry.Figures.Add(SideFigure);
                    ProfileGeometry.Figures.Add(SecondSideFigure);
                    break;
                case ViewType.Top:
                    AddTeeTopView(TopFigure, origin);
                    ProfileGeometry.Figures.Add(TopFigure);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Draws a single channel, using SecondSectionFigure and SecondTopFigure for its section
        /// and top views and three figures for its side view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawChannel()
        {
            Point origin = new Point(InsertionPoint.X, InsertionPoint.Y);
            switch (View)
            {
                case ViewType.Section:
                    {
                        Point corner = new Point(origin.X - Width / 2d, origin.Y - Height / 2d);
                        SetStartPoint(SecondSectionFigure, corner);
                        double flangeEdge = FlangeThickness - ToeRadius;
                        double flangeWidth = Width;
                        // A channel's flange runs the full width from the back of the web, so only
                        // the web, one root arc and one toe arc come off: 100 - 10 - 8 - 4 = 78
                        // with the values used above.
                        double flangeFlat = flangeWidth - WebThickness - RootRadius - ToeRadius;
                        // The web's straight run lies between the top and bottom flanges and their
                        // two root arcs: 50 - 12 - 16 = 22 with Height 50, FlangeThickness 6 and
                        // RootRadius 8.
                        double webFlat = Height - FlangeThickness * 2d - RootRadius * 2d;
                        // The single channel section is built into SecondSectionFigure, the same
                        // figure SetStartPoint was called on.
                        AddChannel(SecondSectionFigure, corner, flangeEdge, flangeWidth, flangeFlat, webFlat);
                        ProfileGeometry.Figures.Add(SecondSectionFigure);
                        break;
                    }
                case ViewType.Top:
                    // The top view is given the full Width as the channel width, because there is
                    // only one channel.
                    AddChannelTopView(SecondTopFigure, origin, Width);
                    ProfileGeometry.Figures.Add(SecondTopFigure);
                    break;
                case ViewType.Side:
                    AddChannelSideView(SideFigure, SecondSideFigure, ThirdSideFigure, origin);
                    ProfileGeometry.Figures.Add(SideFigure);
                    ProfileGeometry.Figures.Add(SecondSideFigure);
                    ProfileGeometry.Figures.Add(ThirdSideFigure);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Draws two channels with a gap of Spacing between them. The side view matches the single
        /// channel's side view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawChannelsBackToBack()
        {
            Point origin = new Point(InsertionPoint.X, InsertionPoint.Y);
            switch (View)
            {
                case ViewType.Side:
                    AddChannelSideView(SideFigure, SecondSideFigure, ThirdSideFigure, origin);
                    ProfileGeometry.Figures.Add(SideFigure);
                    ProfileGeometry.Figures.Add(SecondSideFigure);
                    ProfileGeometry.Figures.Add(ThirdSideFigure);
                    break;
                case ViewType.Section:
                    {
                        Point leftCorner = new Point(origin.X - Width / 2d, origin.Y - Height / 2d);
                        // The left channel starts at the outer edge and the right one starts half
                        // the spacing right of the origin. With Width 100 and Spacing 20 each
                        // channel is 40 wide, so they span -50..-10 and 10..50 and leave a 20 gap.
                        Point rightCorner = new Point(origin.X + Spacing / 2d, origin.Y - Height / 2d);
                        SetStartPoint(SectionFigure, leftCorner);
                        SetStartPoint(SecondSectionFigure, rightCorner);
                        double flangeEdge = FlangeThickness - ToeRadius;
                        double channelWidth = (Width - Spacing) / 2d;
                        double flangeFlat = channelWidth - WebThickness - RootRadius - ToeRadius;
                        // Here the web's straight run is Height less twice tf and twice ra.
                        double webFlat = Height - tf * 2d - ra * 2d;
                        // The left channel uses the mirrored builder and the right one the plain
                        // builder; DrawChannelsToeToToe uses them the other way round.
                        AddMirroredChannel(SectionFigure, leftCorner, flangeEdge, channelWidth, flangeFlat, webFlat);
                        AddChannel(SecondSectionFigure, rightCorner, flangeEdge, channelWidth, flangeFlat, webFlat);
                        ProfileGeometry.Figures.Add(SectionFigure);
                        ProfileGeometry.Figures.Add(SecondSectionFigure);
                        break;
                    }
                case ViewType.Top:
                    {
                        double channelWidth = (Width - Spacing) / 2d;
                        // Each top-view strip is centred half a channel width plus half the
                        // spacing from the origin. With channel width 40 and Spacing 20 the
                        // centres are at -30 and +30, so the strips span -50..-10 and 10..50.
                        Point lowerCenter = new Point(origin.X, origin.Y - channelWidth / 2d - Spacing / 2d);
                        Point upperCenter = new Point(origin.X, origin.Y + channelWidth / 2d + Spacing / 2d);
                        AddMirroredChannelTopView(TopFigure, lowerCenter, channelWidth);
                        AddChannelTopView(SecondTopFigure, upperCenter, channelWidth);
                        ProfileGeometry.Figures.Add(TopFigure);
                        ProfileGeometry.Figures.Add(SecondTopFigure);
                        break;
                    }
                default:
                    return;
            }
        }

        /// <summary>
        /// Same layout as DrawChannelsBackToBack, but the mirrored and plain builders swap sides in
        /// the section and top views.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawChannelsToeToToe()
        {
            Point origin = new Point(InsertionPoint.X, InsertionPoint.Y);
            switch (View)
            {
                case ViewType.Section:
                    {
                        Point leftCorner = new Point(origin.X - Width / 2d, origin.Y - Height / 2d);
                        Point rightCorner = new Point(origin.X + Spacing / 2d, origin.Y - Height / 2d);
                        SetStartPoint(SectionFigure, leftCorner);
                        SetStartPoint(SecondSectionFigure, rightCorner);
                        double flangeEdge = FlangeThickness - ToeRadius;
                        double channelWidth = (Width - Spacing) / 2d;
                        double flangeFlat = channelWidth - WebThickness - RootRadius - ToeRadius;
                        double webFlat = Height - tf * 2d - ra * 2d;
                        AddChannel(SectionFigure, leftCorner, flangeEdge, channelWidth, flangeFlat, webFlat);
                        AddMirroredChannel(SecondSectionFigure, rightCorner, flangeEdge, channelWidth, flangeFlat, webFlat);
                        ProfileGeometry.Figures.Add(SectionFigure);
                        ProfileGeometry.Figures.Add(SecondSectionFigure);
                        break;
                    }
                case ViewType.Side:
                    // The toe-to-toe pair draws its side view as a single box outline rather than
                    // the three channel side figures.
                    AddBoxSideView(SideFigure, origin);
                    ProfileGeometry.Figures.Add(SideFigure);
                    break;
                case ViewType.Top:
                    {
                        double channelWidth = (Width - Spacing) / 2d;
                        Point lowerCenter = new Point(origin.X, origin.Y - channelWidth / 2d - Spacing / 2d);
                        Point upperCenter = new Point(origin.X, origin.Y + channelWidth / 2d + Spacing / 2d);
                        AddChannelTopView(TopFigure, lowerCenter, channelWidth);
                        AddMirroredChannelTopView(SecondTopFigure, upperCenter, channelWidth);
                        ProfileGeometry.Figures.Add(TopFigure);
                        ProfileGeometry.Figures.Add(SecondTopFigure);
                        break;
                    }
                default:
                    return;
            }
        }

        /// <summary>
        /// Draws a generic shape. The section view has its own routine, and the side and top views
        /// share a single outline routine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawGenericShape()
        {
            Point origin = new Point(InsertionPoint.X, InsertionPoint.Y);
            switch (View)
            {
                case ViewType.Section:
                    DrawGenericSection(origin);
                    break;
                case ViewType.Side:
                case ViewType.Top:
                    DrawGenericOutline(origin);
                    break;
                default:
                    return;
            }
        }
    }
}
