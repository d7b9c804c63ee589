/*
 * Draws the diagonals view of a tube truss node. DrawDiagonalsView clears diagonalsCanvas, redraws
 * the node, then adds dimensions and marks. DrawDiagonalDimensions picks gap dimensions by node
 * type (g1 for KT, g for K, g2 for N and KT), then marks the section and angle of each existing
 * diagonal, each linked to its control on the diagonals page. Positions derive from nodePoint and
 * fields such as chordHeight, diag1Length, cos1 and tan1; the first and second diagonals are
 * shifted along the chord by e0Length divided by tan1 and tan2.
 */
using static EC3.Shape.TubeTrussAccessors;
using System.Drawing.Drawing2D;
using EC3.Data;
using EC3.Draw;
using EC3.Properties;
using System.Windows;
using System.Windows.Controls;

namespace EC3.Draw
{
    partial class TubeTrussDraw
    {
        private void DrawDiagonalDimensions(Canvas canvas)
        {
            Point startPoint;
            Point endPoint;
            BraveRex.OldControls.Marks symbol;
            // Nothing is drawn when the call with 2668 returns false.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2668)) return;
            // For example, e0Length 20 and tan1 2 give firstShift 10, which moves the first
            // diagonal's marks 10 left of nodePoint. secondShift moves the second diagonal's marks
            // right.
            double firstShift = e0Length / tan1;
            double secondShift = e0Length / tan2;
            // Размеры
            if (GetNode(tubeTrussData) == TubeTrussData.NodeType.NodeKT)
            {
                startPoint = new Point(nodePoint.X, nodePoint.Y);
                // Every gap dimension sits at the same height above nodePoint: 1.5 times the sum
                // of half the chord height and hPlateThickness. For example, chordHeight 100 and
                // hPlateThickness 10 give a Y offset of -90.
                startPoint.Offset(-gap1Length - 0.5 * diag3Height, -(0.5 * chordHeight + hPlateThickness) * 1.5);
                endPoint = new Point(nodePoint.X, nodePoint.Y);
                endPoint.Offset(-0.5 * diag3Height, -(0.5 * chordHeight + hPlateThickness) * 1.5);
                // When gap1Length is zero or negative, the points are swapped, so the first point
                // passed to Dimension never has the larger X.
                if (gap1Length > 0)
                {
                    g1Dimension = new Dimension(startPoint, endPoint, 50, (string)GetTubeG1Text(), Dimension.DimmLocation.HorizontUp);
                }
                else
                {
                    g1Dimension = new Dimension(endPoint, startPoint, 50, (string)GetTubeG1Text(), Dimension.DimmLocation.HorizontUp);
                }
                SetDimensionTextBoxControl(g1Dimension, EC3.App.TubeTrussDiagonalsPage.txtg1);
                DrawDimension(g1Dimension, canvas);
            }
            if (GetNode(tubeTrussData) == TubeTrussData.NodeType.NodeK)
            {
                startPoint = new Point(nodePoint.X, nodePoint.Y);
                startPoint.Offset(-gap1Length, -(0.5 * chordHeight + hPlateThickness) * 1.5);
                endPoint = new Point(nodePoint.X, nodePoint.Y);
                endPoint.Offset(gap2Length, -(0.5 * chordHeight + hPlateThickness) * 1.5);
                if (gapLength > 0)
                {
                    gDimension = new Dimension(startPoint, endPoint, 50, Resources.Tube_g, Dimension.DimmLocation.HorizontUp);
                }
                else
                {
                    gDimension = new Dimension(endPoint, startPoint, 50, (string)GetTubeGText(), Dimension.DimmLocation.HorizontUp);
                }
                SetDimensionTextBoxControl(gDimension, EC3.App.TubeTrussDiagonalsPage.txtg);
                DrawDimension(gDimension, canvas);
            }
            if (GetNode(tubeTrussData) == TubeTrussData.NodeType.NodeN || GetNode(tubeTrussData) == TubeTrussData.NodeType.NodeKT)
            {
                startPoint = new Point(nodePoint.X, nodePoint.Y);
                startPoint.Offset(0.5 * diag3Height, -(0.5 * chordHeight + hPlateThickness) * 1.5);
                endPoint = new Point(nodePoint.X, nodePoint.Y);
                endPoint.Offset(0.5 * diag3Height + gap2Length, -(0.5 * chordHeight + hPlateThickness) * 1.5);
                // Same swap rule as for g1, keyed on gap2Length.
                if (gap2Length > 0)
                {
                    g2Dimension = new Dimension(startPoint, endPoint, 50, (string)GetTubeG2Text(), Dimension.DimmLocation.HorizontUp);
                }
                else
                {
                    g2Dimension = new Dimension(endPoint, startPoint, 50, (string)GetTubeG2Text(), Dimension.DimmLocation.HorizontUp);
                }
                SetDimensionTextBoxControl(g2Dimension, EC3.App.TubeTrussDiagonalsPage.txtg2);
                DrawDimension(g2Dimension, canvas);
            }
            // Первый раскос
            if (tubeTrussData.IsDiag1Exist)
            {
                // For an X node, the Y sign flips so the mark lies below nodePoint. For example,
                // diag1Length 200 and sin1 0.5 put it 95 below instead of 95 above.
                if (GetNode(tubeTrussData) != TubeTrussData.NodeType.NodeX)
                {
                    startPoint = new Point(-0.95 * diag1Length * cos1, -0.95 * diag1Length * sin1);
                }
                else
                {
                    startPoint = new Point(-0.95 * diag1Length * cos1, 0.95 * diag1Length * sin1);
                }
                startPoint.Offset(nodePoint.X - firstShift, nodePoint.Y);
                endPoint = startPoint;
                // Point is a struct, so endPoint is an independent copy of startPoint. Offsetting
                // it moves it right by 0.5 * diag1Height / sin1; for example, 30 and 0.5 give 30.
                endPoint.Offset(0.5 * diag1Height / sin1, 0);
                symbol = new BraveRex.OldControls.Marks(startPoint, endPoint, (string)GetDiagonal1Text());
                SetLaceDimensionIsSensitive(symbol, true);
                SetLaceDimensionTextBoxControl(symbol, EC3.App.TubeTrussDiagonalsPage.cmbSectionDiag1);
                symbol.Draw(canvas);
                // Угол первого раскоса
                endPoint = new Point(nodePoint.X, nodePoint.Y);
                // For an X node, the angle mark runs from the diagonal's midpoint below the chord
                // to the chord's lower face. Otherwise it runs to the upper face, moved left by
                // diag1Height / sin1.
                if (GetNode(tubeTrussData) == TubeTrussData.NodeType.NodeX)
                {
                    endPoint.Offset(0, 0.5 * chordHeight);
                    startPoint = new Point(-0.5 * diag1Length * cos1, 0.5 * diag1Length * sin1);
                }
                else
                {
                    endPoint.Offset(-diag1Height / sin1, -0.5 * chordHeight);
                    startPoint = new Point(-0.5 * diag1Length * cos1, -0.5 * diag1Length * sin1);
                }
                startPoint.Offset(nodePoint.X - firstShift, nodePoint.Y);
                // This call puts the text on the left for the first diagonal. The second diagonal
                // puts it on the right.
                symbol = new BraveRex.OldControls.Marks(startPoint, endPoint, (string)GetTubeQ1Text(), BraveRex.OldControls.Marks.Position.Left);
                SetLaceDimensionIsSensitive(symbol, true);
                symbol.TextBoxControl = EC3.App.TubeTrussDiagonalsPage.txtAngDiag1;
                DrawLaceDimension(symbol, canvas);
            }
            // Второй раскос
            if (GetIsDiag2Exist(tubeTrussData))
            {
                // The second diagonal's section mark sits at 0.75 of its length, and its end moves
                // right by diag2Height itself.
                startPoint = new Point(0.75 * diag2Length * cos2, -0.75 * diag2Length * sin2);
                startPoint.Offset(nodePoint.X + secondShift, nodePoint.Y);
                endPoint = startPoint;
                endPoint.Offset(diag2Height, 0);
                symbol = new BraveRex.OldControls.Marks(startPoint, endPoint, (string)GetDiagonal2Text());
                SetLaceDimensionIsSensitive(symbol, true);
                symbol.TextBoxControl = EC3.App.TubeTrussDiagonalsPage.cmbSectionDiag2;
                DrawLaceDimension(symbol, canvas);
                //  Угол второго раскоса
                startPoint = new Point(0.5 * diag2Length * cos2, -0.5 * diag2Length * sin2);
                startPoint.Offset(nodePoint.X + secondShift, nodePoint.Y);
                endPoint = new Point(nodePoint.X, nodePoint.Y);
                endPoint.Offset(diag2Height / sin2, -0.5 * chordHeight);
                // The points are passed end first here, the reverse of the order used for the
                // first diagonal's angle mark.
                symbol = new BraveRex.OldControls.Marks(endPoint, startPoint, (string)GetTubeQ2Text(), BraveRex.OldControls.Marks.Position.Right);
                SetLaceDimensionIsSensitive(symbol, true);
                SetLaceDimensionTextBoxControl(symbol, EC3.App.TubeTrussDiagonalsPage.txtAngDiag2);
                DrawLaceDimension(symbol, canvas);
            }
            // Третий раскос
            if (!GetIsDiag3Exist(tubeTrussData)) return;
            startPoint = new Point(nodePoint.X, nodePoint.Y);
            startPoint.Offset(0, -0.85 * diag3Length);
            endPoint = startPoint;
            endPoint.Offset(0.5 * diag3Height, 0);
            symbol = new BraveRex.OldControls.Marks(startPoint, endPoint, (string)GetDiagonal3Text());
            SetLaceDimensionIsSensitive(symbol, true);
            SetLaceDimensionTextBoxControl(symbol, EC3.App.TubeTrussDiagonalsPage.cmbSectionDiag3);
            DrawLaceDimension(symbol, canvas);
        }
        private void DrawDiagonalsView()
        {
            // Clearing first stops marks from earlier calls from stacking. Children added later
            // draw on top in a Canvas, so this order puts the dimensions over the node.
            ClearChildren(GetChildren(diagonalsCanvas));
            DrawNode(diagonalsCanvas, true);
            DrawDiagonalDimensions(diagonalsCanvas);
        }
    }
}
