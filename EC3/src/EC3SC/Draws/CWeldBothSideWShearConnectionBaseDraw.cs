/*
 * Sizes the front, side, section, plan and foundation canvases and sets the reference points and
 * scales for drawing a tube column base connection. Create keeps the base data only when it is a
 * CTubeBaseData and only then passes it to the base Create. DefineCoordinates reads _member
 * without a null check, so it relies on Create having stored a tube base first. The points and
 * scales it computes are held in fields for the drawing code that places plates, dimensions and
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Shapes;
using EC3.Data;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;


namespace EC3SC.Draws
{
    internal partial class CWeldBothSideWShearConnectionBaseDraw : CWeldBaseDraw
    {
        /// <summary>
        /// Multiplies member dimensions before they are added to fixed drawing margins such as 50
        /// and 100; for example, a thickness of 0.02 becomes 20.
        /// </summary>
        protected const double LinearK = 1000;

        protected EC3.Data.CTubeBaseData _member;

        protected Point beam1_1;
        protected Point beam1_2;
        protected Point beam2_1;
        protected Point beam2_2;

        protected double xMax;
        protected double yMax;
        protected double scale;
        protected double planScale;
        protected double planLabelScale;
        protected double labelScale;
        protected double sectionHeight;

        protected Plate mainPlate;
        protected Plate secondaryPlate;
        protected Plate sidePlate;
        protected Plate transversePlate;
        protected Plate transveralPlate1;
        protected Plate transveralPlate2;
        protected Plate shearPlate;
        protected Plate anchorPlate;

        protected Profile topShelf;
        protected Profile leftShelf;
        protected Profile rightShelf;
        protected Profile weld;

        protected Dimension topAngleThickness;
        protected Dimension flangeThickness;
        protected Dimension positionOverlapDimension;
        protected Dimension thicknessCheckPlate;
        protected Dimension widthCheckPlate;
        protected Dimension checkPlateLeft;
        protected Dimension firstTransversePlateLeft;
        protected Dimension endPlateLeft;
        protected Dimension frontEndPlateLeft;
        protected Dimension anchorPlateLeft;
        protected Dimension horizontalOuterShelfDimension;
        protected Dimension verticalOuterShelfDimension;
        protected Dimension verticalInnerShelfDimension;

        protected SketchLabel boltLabel;
        protected SketchLabel plateLabel;
        protected SketchLabel foundationLabel;
        protected SketchLabel weldLabel;

        protected System.Windows.Shapes.Line horizontalAxis;
        protected System.Windows.Shapes.Line verticalAxis;
        protected System.Windows.Shapes.Line plateAxis;
        protected System.Windows.Shapes.Line foundationAxis;
        protected System.Windows.Shapes.Line groundLine;
        protected List<System.Windows.Shapes.Line> hatchLines;

        private double columnX;
        private double maxWidth;
        private double foundationCenterX;
        private double foundationOffset;

        protected override Point InsertPoint
        {
            // Returns a copy of beam1_1, which only has a meaningful value after DefineCoordinates
            // has run.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new Point(beam1_1.X, beam1_1.Y); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Create(ColBaseParentData colBase, ForcesApply combination)
        {
            // The as cast gives null for any other base type, so base.Create is skipped and
            // _member is left null.
            _member = colBase as CTubeBaseData;
            if (_member != null)
            {
                base.Create(colBase, combination);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DefineCoordinates()
        {
            // When this check returns false the method exits early, and every canvas size, point
            // and scale keeps its previous value.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1216))
                return;

            var selected = _member.Section.Selected;
            // Section shape types 1 to 4 take the height from the selected section's dimensions;
            // any other type uses the member's SectionHeight.
            if (selected.ShapeType >= 1 && selected.ShapeType <= 4)
                sectionHeight = (double)selected.Dimensions.Height;
            else
                sectionHeight = _member.SectionHeight;

            double b = 0;
            double c = 0;
            double d = 0;

            // d stacks the vertical drawing extent. For example, without an anchor plate, with
            // anchor bolt length 0.3, bolt diameter 0.02 and plate thickness 0.02: 50 + 300 + 200
            // + 20 = 570. With a plate diameter of 0.4, yMax = max(570, 500) + 100 = 670.
            d += 50;
            if (_member.HasAnchorPlate)
                d += Math.Max(sectionHeight, _member.AnchorBolt.Height) * LinearK;
            else
                d += _member.AnchorBolt.Length * LinearK;
            d += Math.Max(200, _member.Bolt.Diameter * LinearK);
            d += _member.BasePlate.Thickness * LinearK;
            yMax = Math.Max(d, _member.BasePlate.Diameter * LinearK + 100) + 100;

            // The plan height is the larger of three bolt diameters plus three edge distances, or
            // the end plate width, plus a 100 margin.
            double e = Math.Max(_member.Bolt.Diameter * LinearK * 3 + _member.BasePlate.EdgeDistance * LinearK * 3, _member.EndPlate.Width * LinearK);
            e += 100;

            frontCanvas.Height = yMax;
            sideCanvas.Height = yMax;
            sectionCanvas.Height = yMax;
            planCanvas.Height = e;

            // d keeps growing after the main canvas heights are set, so the foundation and grout
            // thickness only affect the foundation canvas.
            d += _member.Foundation.Thickness * LinearK;
            d += _member.GroutThickness * LinearK;
            b += Math.Max(d, _member.Foundation.Length * LinearK + 150);
            c += Math.Max(b, _member.BasePlate.Width * LinearK + 150);
            foundationCanvas.Height = c + 100;

            double g = 0;
            double h = 0;
            // The widest of the column, stiffener and base plate sets the left zone that every
            // view shares.
            maxWidth = Math.Max(Math.Max(_member.Column.Width, _member.Stiffener.Width), _member.BasePlate.Width) * LinearK;
            g += 100;
            g += maxWidth;
            g += 100 + Math.Max(_member.BasePlate.Width, _member.EndPlate.Width) * LinearK;
            // h holds the x position reached after the left zone and the plate gap, before the
            // column height is added.
            h = g;
            g += Math.Max(_member.Column.Height, _member.BasePlate.Width) * LinearK;
            g += 100;
            xMax = g;

            frontCanvas.Width = xMax;
            sideCanvas.Width = xMax;
            sectionCanvas.Width = xMax;
            planCanvas.Width = xMax;

            // b is reused for the foundation canvas width; foundationCenterX first marks where the
            // foundation zone starts.
            b = Math.Max(maxWidth, _member.FoundPlate.Width * LinearK);
            b += 100 + _member.BasePlate.Width * LinearK;
            foundationCenterX = b;
            b += Math.Max(_member.BasePlate.Diameter, _member.Foundation.Width) * LinearK + 100;
            foundationCanvas.Width = b;

            // The column is placed 50 past the left zone, which is 100 margin plus maxWidth.
            columnX = maxWidth + 150;
            h += _member.BasePlate.Width * LinearK / 2;
            // Adds half the foundation or base plate width, whichever is larger, so the value
            // becomes the centre of that zone.
            foundationCenterX += Math.Max(_member.Foundation.Width, _member.BasePlate.Diameter) * LinearK / 2;
            foundationOffset = Math.Max(maxWidth + 50, _member.FoundPlate.Width * LinearK / 2 + 150);

            beam1_1 = new Point(columnX, yMax / 2);
            beam1_2 = new Point(h, yMax / 2);
            // The second pair of points lies at half the foundation canvas height, and its first
            // point is 50 right of the column.
            beam2_1 = new Point(columnX + 50, foundationCanvas.Height / 2);
            beam2_2 = new Point(h, foundationCanvas.Height / 2);

            // Uses the larger of the width and height ratios, rounded to two decimals, so the
            // drawing fits both limits. For example, xMax 1200 against MaxCanvasWidth 600 gives
            // 2.0.
            scale = Math.Max(Math.Round(xMax / MaxCanvasWidth, 2), Math.Round(yMax / MaxCanvasHeight, 2));
            labelScale = Math.Max(Math.Round(xMax / MaxCanvasWidth, 2), Math.Round(yMax / MaxCanvasHeight, 2));
            planScale = Math.Max(Math.Round(planCanvas.Width / MaxCanvasWidth, 2), Math.Round(planCanvas.Height / MaxCanvasHeight, 2));
            planLabelScale = Math.Max(Math.Round(planCanvas.Width / MaxCanvasWidth, 2), Math.Round(planCanvas.Height / MaxCanvasHeight, 2));
        }
    }

}
