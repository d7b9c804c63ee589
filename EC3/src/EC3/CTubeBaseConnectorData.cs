/*
 * Rebuilds the drawing of a circular base plate connector for a tube column inside the shared
 * Collection. It draws the plate, the section, optional stiffeners, their welds, the wedge weld,
 * the foundation, a top-view bolt circle, side-view anchors, the E1/E2 dimensions, leader labels
 * and the axes. Fields are filled by earlier steps and read by later ones: m_Stiffener1/2 are set
 * in the stiffener step and checked by the weld and label steps, and origin from the anchor step
 * anchors the E1/E2 dimensions. m_Boltmap is replaced partway through, so after Draw it holds the
 * side-view anchor map.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;

namespace EC3
{
    partial class CTubeBaseConnectorData
    {
        /// <summary>
        /// Model lengths are multiplied by Scale before drawing, and each helper drawer gets this
        /// connector's InsertPoint and Zoom so it lines up with the plate and column.
        /// </summary>
        protected override void Draw()
        {
            // Without the module the method returns before clearing, so the Collection keeps
            // whatever it already held.
            if (!LicenseInfo.Instance.IsModuleAvailable(1228))
                return;

            // The weld line fields are reused on every call and added again below, so clearing
            // first keeps each shape in the collection only once.
            Collection.Children.Clear();
            DrawPlate(Collection, false, false, GetBaseMaterialcolor(), 1d, 1d);

            #region Section
            DrawSection(Collection, Brushes.Gray);
            #endregion

            #region Stiffeners
            // Stiffener anchor points lie on the column edges. With PathPoints[0] = (100,200),
            // path distance 40 and shift 10, left is (80,195) and right is (120,195), at the same
            // Y.
            Point left = new Point(m_Column.PathPoints[0].X, m_Column.PathPoints[0].Y);
            left.X -= m_Column.GetPathDistance() / 2d;
            left.Y -= m_Column.GetPathShift() / 2d;
            Point right = new Point(left.X + m_Column.GetPathDistance(), left.Y);

            if (m_Connector.Stiffeners.IsChecked)
            {
                // The direction arguments 1 and -1 mirror the two stiffeners. Passing the fields
                // by ref lets DrawStif assign the stiffener shapes that the weld and label steps
                // read.
                DrawStif(left, 1d, 1, ref m_Stiffener1, Collection, (SolidColorBrush)GetBaseMaterialcolor());
                DrawStif(right, 1d, -1, ref m_Stiffener2, Collection, (SolidColorBrush)GetBaseMaterialcolor());
            }
            else
            {
                // Nulling the fields is what makes the weld and label steps below skip everything
                // to do with stiffeners when the option is off.
                m_Stiffener1 = null;
                m_Stiffener2 = null;
            }
            #endregion

            #region Weld
            if (m_Stiffener1 != null)
            {
                // The stiffener-to-plate weld runs between stiffener path points 3 and 4. Its
                // stroke thickness is the weld size scaled like every other model length.
                m_Stiffener1PlateWeld.X1 = m_Stiffener1.PathPoints[3].X;
                m_Stiffener1PlateWeld.Y1 = m_Stiffener1.PathPoints[3].Y;
                m_Stiffener1PlateWeld.X2 = m_Stiffener1.PathPoints[4].X;
                m_Stiffener1PlateWeld.Y2 = m_Stiffener1.PathPoints[4].Y;
                m_Stiffener1PlateWeld.Stroke = Brushes.Black;
                m_Stiffener1PlateWeld.StrokeThickness = m_Connector.StiffenerPlateWeld * Scale;
                m_Stiffener1PlateWeld.SetName(EC3.Data.ShapeNames.Weld);
                Collection.Children.Add(m_Stiffener1PlateWeld);
            }
            if (m_Stiffener2 != null)
            {
                m_Stiffener2PlateWeld.X1 = m_Stiffener2.PathPoints[3].X;
                m_Stiffener2PlateWeld.Y1 = m_Stiffener2.PathPoints[3].Y;
                m_Stiffener2PlateWeld.X2 = m_Stiffener2.PathPoints[4].X;
                m_Stiffener2PlateWeld.Y2 = m_Stiffener2.PathPoints[4].Y;
                m_Stiffener2PlateWeld.Stroke = GetWeldColor();
                m_Stiffener2PlateWeld.StrokeThickness = m_Connector.StiffenerPlateWeld * Scale;
                m_Stiffener2PlateWeld.SetName(EC3.Data.ShapeNames.Weld);
                Collection.Children.Add(m_Stiffener2PlateWeld);
            }
            if (m_Stiffener1 != null)
            {
                // The stiffener-to-column weld runs from path point 0 to path point 4, so it
                // shares end point 4 with the plate weld.
                m_Stiffener1ColumnWeld.X1 = m_Stiffener1.PathPoints[0].X;
                m_Stiffener1ColumnWeld.Y1 = m_Stiffener1.PathPoints[0].Y;
                m_Stiffener1ColumnWeld.X2 = m_Stiffener1.PathPoints[4].X;
                m_Stiffener1ColumnWeld.Y2 = m_Stiffener1.PathPoints[4].Y;
                m_Stiffener1ColumnWeld.Stroke = GetWeldColor();
                m_Stiffener1ColumnWeld.StrokeThickness = m_Connector.StiffenerColumnWeld * Scale;
                m_Stiffener1ColumnWeld.SetName(EC3.Data.ShapeNames.Weld);
                Collection.Children.Add(m_Stiffener1ColumnWeld);
            }
            if (m_Stiffener2 != null)
            {
                m_Stiffener2ColumnWeld.X1 = m_Stiffener2.PathPoints[0].X;
                m_Stiffener2ColumnWeld.Y1 = m_Stiffener2.PathPoints[0].Y;
                m_Stiffener2ColumnWeld.X2 = m_Stiffener2.PathPoints[4].X;
                m_Stiffener2ColumnWeld.Y2 = m_Stiffener2.PathPoints[4].Y;
                m_Stiffener2ColumnWeld.Stroke = GetWeldColor();
                m_Stiffener2ColumnWeld.StrokeThickness = m_Connector.StiffenerColumnWeld * Scale;
                m_Stiffener2ColumnWeld.SetName(EC3.Data.ShapeNames.Weld);
                Collection.Children.Add(m_Stiffener2ColumnWeld);
            }
            if (m_Wedge != null)
            {
                // The wedge section type picks where the weld line sits. Types 1 to 4 put it on
                // the wedge's top edge; any other type puts it through the insertion point.
                int wedgeType = (int)((BraveRex.Data.Selector<BraveRex.Data.Section>)m_Connector.WedgeSection).Selected.Type;
                if (wedgeType >= 1 && wedgeType <= 4)
                {
                    // Example: insertion (50,80), width 20, height 10 and type 2 give a horizontal
                    // weld from (40,75) to (60,75). Type 5 would give (40,80) to (60,80).
                    m_WedgeWeld.X1 = m_Wedge.InsertionPoint.X - m_Wedge.Width / 2d;
                    m_WedgeWeld.X2 = m_Wedge.InsertionPoint.X + m_Wedge.Width / 2d;
                    m_WedgeWeld.Y1 = m_Wedge.InsertionPoint.Y - m_Wedge.Height / 2d;
                    m_WedgeWeld.Y2 = m_Wedge.InsertionPoint.Y - m_Wedge.Height / 2d;
                }
                else
                {
                    m_WedgeWeld.X1 = m_Wedge.InsertionPoint.X - m_Wedge.Width / 2d;
                    m_WedgeWeld.X2 = m_Wedge.InsertionPoint.X + m_Wedge.Width / 2d;
                    m_WedgeWeld.Y1 = m_Wedge.InsertionPoint.Y;
                    m_WedgeWeld.Y2 = m_Wedge.InsertionPoint.Y;
                }
                m_WedgeWeld.Stroke = GetWeldColor();
                m_WedgeWeld.StrokeThickness = m_Connector.WedgeWeld * Scale;
                m_WedgeWeld.SetName(EC3.Data.ShapeNames.Weld);
                Collection.Children.Add(m_WedgeWeld);
            }
            #endregion

            // The foundation is updated before it is drawn, and it is placed relative to the base
            // plate insertion point.
            m_Foundation.Update();
            DrawFoundation(m_Connector, m_BasePlate.InsertionPoint, Collection, Scale);

            #region Boltmap
            // Bolt circle seen from above
            double angle = -90d + EC3.Data.Utils.ConvertAngle(2 * Math.PI / GetNumberOfBolts(), true) / 2d;
            // The bolt circle is centred on base plate path point 0. Its diameter is the plate
            // diameter minus twice DistanceUpper, scaled: a 300 diameter with DistanceUpper 40
            // gives 220 × Scale. The start angle is -90 plus half the converted bolt spacing 2π/n,
            // which offsets the first bolt by half a spacing.
            m_Boltmap = new EC3.Draw.Boltmap(new Point(m_BasePlate.PathPoints[0].X, m_BasePlate.PathPoints[0].Y), (((EC3.Data.PlateData)m_Connector.Plate).Diameter - 2d * ((EC3.Data.BoltData)m_Connector.Anchors).DistanceUpper) * Scale, angle, ((EC3.Data.BoltData)m_Connector.Anchors).NumberOfBolts);
            m_Boltmap.InsertPoint = InsertPoint;
            m_Boltmap.HoleDiam = ((EC3.Data.BoltData)m_Connector.Anchors).BoltDiam;
            m_Boltmap.BoltDiam = ((EC3.Data.BoltData)m_Connector.Anchors).BoltDiam;
            m_Boltmap.Zoom = Zoom;
            m_Boltmap.Draw(Collection);

            // Anchors seen from the side
            double ratio = 1d;
            // Side-view origin: with column point (100,200), path distance 40, shift 10, diameter
            // 300, DistanceUpper 40 and Scale 0.5, X = 80 + 150 − 20 = 210. Y goes to 205 here and
            // to 195 after the shift is taken away below. The ratio is 1, so it leaves X
            // unchanged.
            Point origin = new Point(m_Column.PathPoints[0].X - m_Column.GetPathDistance() / 2, m_Column.PathPoints[0].Y + m_Column.GetPathShift() / 2);
            origin.X += ((EC3.Data.PlateData)m_Connector.Plate).Diameter * Scale * ratio - ((EC3.Data.BoltData)m_Connector.Anchors).DistanceUpper * Scale;
            origin.Y -= m_Column.GetPathShift();
            // This replaces the top-view map, which has already been drawn. The row and column
            // distances are both set to the bolt circle diameter, so the side view spaces the
            // anchors by that diameter.
            m_Boltmap = new EC3.Draw.Boltmap((EC3.Data.AnchorBoltData)m_Connector.Anchors, origin);
            m_Boltmap.Type = EC3.Draw.Boltmap.BoltmapType.IrregularMap;
            m_Boltmap.RowDist.Add((((EC3.Data.PlateData)m_Connector.Plate).Diameter - 2d * ((EC3.Data.BoltData)m_Connector.Anchors).DistanceUpper) * Scale);
            m_Boltmap.ColumnDist.Add((((EC3.Data.PlateData)m_Connector.Plate).Diameter - 2d * ((EC3.Data.BoltData)m_Connector.Anchors).DistanceUpper) * Scale);
            m_Boltmap.HeadDiam = ((EC3.Data.BoltData)m_Connector.Anchors).BoltDiam;
            m_Boltmap.BoltLength = ((EC3.Data.BoltData)m_Connector.Anchors).Length * Scale;
            m_Boltmap.AnchorageLength = ((EC3.Data.BoltData)m_Connector.Anchors).AnchorageLength * Scale;
            m_Boltmap.View = EC3.Draw.Boltmap.ViewType.Left;
            m_Boltmap.Angle = 90d;
            m_Boltmap.Zoom = Zoom;
            m_Boltmap.BoltKind = EC3.Draw.Boltmap.BoltType.AnchorBolt;
            m_Boltmap.Draw(Collection);
            #endregion

            #region Section
            // Draw column in this base connector
            this.DrawSectionStiffeners(Collection);
            #endregion

            #region E1 / E2 dimensions
            double plateWidth = ((EC3.Data.PlateData)m_Connector.Plate).Diameter * Scale;
            m_Connector.Column.Refresh();

            // Both dimensions start at the anchor origin on m_DimensionLine.Y. E1 reaches
            // DistanceLower to the left and E2 reaches DistanceUpper to the right. The outer/inner
            // argument order keeps each pair ordered left to right. Both are offset by half the
            // plate width plus 15.
            Point inner = new Point(origin.X, m_DimensionLine.Y);
            Point outer = new Point(origin.X - ((EC3.Data.BoltData)m_Connector.Anchors).DistanceLower * Scale, m_DimensionLine.Y);
            m_TextE1 = new EC3.Draw.Dimension(outer, inner, plateWidth / 2d + 15d, EC3.Properties.Resources.All_E1, EC3.Draw.Dimension.DimmLocation.HorizontUp);
            m_TextE1.SetName(EC3.App.CTubeBaseConnectorsPage.txtE1);
            m_TextE1.FontSizeHeight = FontSize;

            inner = new Point(origin.X, m_DimensionLine.Y);
            outer = new Point(origin.X + ((EC3.Data.BoltData)m_Connector.Anchors).DistanceUpper * Scale, m_DimensionLine.Y);
            m_TextE2 = new EC3.Draw.Dimension(inner, outer, plateWidth / 2d + 15d, EC3.Properties.Resources.All_E2, EC3.Draw.Dimension.DimmLocation.HorizontUp);
            m_TextE2.SetName(EC3.App.CTubeBaseConnectorsPage.txtE2);
            m_TextE2.FontSizeHeight = FontSize;

            m_TextE1.InsertPoint = InsertPoint;
            m_TextE1.Zoom = Zoom;
            m_TextE1.Draw(Collection);
            m_TextE2.InsertPoint = InsertPoint;
            m_TextE2.Zoom = Zoom;
            m_TextE2.Draw(Collection);
            #endregion

            Point pointA, pointB, textPoint;

            #region Stiffener weld labels
            // The weld labels need both stiffeners, because each leader points at the same path
            // points on the two stiffeners.
            if (m_Stiffener2 != null && m_Stiffener1 != null)
            {
                pointA = new Point(m_Stiffener2.PathPoints[3].X, m_Stiffener2.PathPoints[3].Y + m_Stiffener2.GetPathDistance() / 2d);
                pointB = new Point(m_Stiffener1.PathPoints[3].X, m_Stiffener1.PathPoints[3].Y + m_Stiffener1.GetPathDistance() / 2d);
                textPoint = new Point(m_Column.PathPoints[0].X, m_Column.PathPoints[0].Y - m_Stiffener2.GetPathDistance() - m_Column.GetPathShift() / 2d);
                m_TextB = new LeaderLabel(pointA, pointB, textPoint, EC3.Properties.Resources.All_asv, false);
                m_TextB.SetName(EC3.App.CTubeBaseConnectorsPage.txtasv);
                m_TextB.FontSizeHeight = FontSize;

                // The horizontal weld label points take X from path point 2 and Y from path point
                // 4 of each stiffener, and its text sits half a stiffener path distance above the
                // column point.
                pointA = new Point(m_Stiffener2.PathPoints[2].X, m_Stiffener2.PathPoints[4].Y);
                pointB = new Point(m_Stiffener1.PathPoints[2].X, m_Stiffener1.PathPoints[4].Y);
                textPoint = new Point(m_Column.PathPoints[0].X, m_Column.PathPoints[0].Y - m_Stiffener2.GetPathDistance() / 2d - m_Column.Thick / 2d);
                m_TextA = new LeaderLabel(pointA, pointB, textPoint, EC3.Properties.Resources.All_ash, false);
                m_TextA.SetName(EC3.App.CTubeBaseConnectorsPage.txtash);
                m_TextA.FontSizeHeight = FontSize;

                m_TextB.InsertPoint = InsertPoint;
                m_TextB.Zoom = Zoom;
                m_TextB.Draw(Collection);
                m_TextA.InsertPoint = InsertPoint;
                m_TextA.Zoom = Zoom;
                m_TextA.Draw(Collection);
            }
            #endregion

            #region Wedge weld label
            if (m_Wedge != null)
            {
                // Both leader ends start at the wedge insertion point. For types 1 to 4 they move
                // up to the top edge, matching where the wedge weld line was drawn above.
                pointA = new Point(m_Wedge.InsertionPoint.X, m_Wedge.InsertionPoint.Y);
                pointB = new Point(m_Wedge.InsertionPoint.X, m_Wedge.InsertionPoint.Y);
                int wedgeType = (int)((BraveRex.Data.Selector<BraveRex.Data.Section>)m_Connector.WedgeSection).Selected.Type;
                if (wedgeType >= 1 && wedgeType <= 4)
                {
                    pointA.Y -= m_Wedge.Height / 2d;
                    pointB.Y -= m_Wedge.Height / 2d;
                }
                textPoint = new Point(m_Wedge.InsertionPoint.X - m_Wedge.Height / 2d - 20d, m_Wedge.InsertionPoint.Y + 30d);
                m_TextD = new LeaderLabel(pointA, pointB, textPoint, EC3.Properties.Resources.All_awd, false);
                m_TextD.SetName(EC3.App.CTubeBaseConnectorsPage.txtawd);
                m_TextD.InsertPoint = InsertPoint;
                m_TextD.Draw(Collection);
                m_TextD.FontSizeHeight = FontSize;
            }
            #endregion

            #region A label
            // The throat label's leader ends are placed relative to the weld symbol, half a symbol
            // height to the right of its insertion point and one symbol size apart vertically. The
            // text sits 20 to the right of base plate path point 0.
            pointA = new Point(m_WeldSymbol.InsertionPoint.X + m_WeldSymbol.Height / 2d + m_WeldSymbol.Size / 2d, m_WeldSymbol.InsertionPoint.Y);
            pointB = new Point(m_WeldSymbol.InsertionPoint.X + m_WeldSymbol.Height / 2d - m_WeldSymbol.Size / 2d, m_WeldSymbol.InsertionPoint.Y - m_WeldSymbol.Size);
            textPoint = new Point(m_BasePlate.PathPoints[0].X + 20d, m_WeldSymbol.InsertionPoint.Y + 40d);
            m_LabelA = new LeaderLabel(pointA, pointB, textPoint, EC3.Properties.Resources.All_a, true);
            m_LabelA.SetName(EC3.App.CTubeBaseConnectorsPage.txtaw);
            m_LabelA.FontSizeHeight = FontSize;
            m_LabelA.InsertPoint = InsertPoint;
            m_LabelA.Zoom = Zoom;
            m_LabelA.Draw(Collection);
            #endregion

            // The column and plate axes are drawn after all other shapes, each with its own fixed
            // length ratio.
            DrawColumnAxis(m_Column, Collection, 0.5454545454545454);
            DrawPlateAxis(m_BasePlate, Collection, 0.6666666666666666);
        }
    }
}
