/*
 * Builds a scaled drawing of a tubular column base: a side view of the column stub, circular base
 * plate, optional wedge, anchor bolts and stiffeners, and a plan view of the plate, tube section,
 * bolt circle and stiffeners. GetImageByData takes the construction data and calls
 * FindImageCanvas_data to size the canvas and fix the two reference points. It then calls the
 * inherited DrawImage and hands the result, wrapped in a Viewbox, to SaveCanvasToByteArray. Every
 * model length is multiplied by the field k, and all elements scale about InsertPoint. The drawn
 * elements are kept in fields that later methods read: basePlate and endPlateFront in
 * DrawImageDimmension and DrawAnhorBolt, columnSection in DrawSectionStiffeners. DrawColumn and
 * DrawSection must therefore run before those methods.
 */
using EC3.Data;
using EC3.Properties;
using BraveRex.Data;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    /// Описывает основные действия при построении чертежа базы трубчатой колонны
    /// </summary>
    public class CTubeBaseImageGenerator : ColBaseParentImageGenerator
    {

        #region Constants, fields, properties

        // базовые размеры для масштабирования чертежей
        const double ImageBaseWidth = 840;
        /// <summary>
        /// Text scale and stroke thickness are the larger of the canvas width and height ratios to
        /// this 840 by 360 size, each rounded to two decimals.
        /// </summary>
        const double ImageBaseHeight = 360;

        /// <summary>
        /// Данные конструкции
        /// </summary>
        private CTubeBaseData tubeData;
       
        /// <summary>
        /// Origin of the side view, set to (columnX, half the canvas height). It is also returned
        /// by InsertPoint as the scale origin of every element.
        /// </summary>
        private Point insPoint;
        /// <summary>
        /// Reference point of the plan view, at the same height as insPoint.
        /// </summary>
        private Point sectPoint;
        //параметры чертежа
        private double imageWidth;
        private double imageHeight;
        /// <summary>
        /// Drawing units per metre of model length.
        /// </summary>
        private double k;

        /// <summary>
        /// k is set here and is lowered to 10 only by FindImageCanvas_data, when the canvas would
        /// exceed 30000 units.
        /// </summary>
        public CTubeBaseImageGenerator()
        {
            // 1000 drawing units to the metre, until the canvas turns out too large.
            k = 1000;
        }

        /// <summary>
        /// Both values are computed from the same canvas ratio in FindImageCanvas_data.
        /// </summary>
        private double textScale;
        private double strokeThickness;
        //размеры профилей
        private double wedgeLength;

        //элементы чертежа
        private Plate basePlate;
        /// <summary>
        /// The plan-view plate. Its PathPoints[0] anchors the bolt circle and the horizontal
        /// dimensions.
        /// </summary>
        private Plate endPlateFront;
        private Profile wedgeProfile;
        private Profile columnProfile;
        private Profile columnSection;
        /// <summary>
        /// Recreated on every DrawImageDimmension call.
        /// </summary>
        private Dimension dimEp;
        private Dimension dimDp;
        private Dimension dimT;

        /// <summary>
        /// Layout values set by FindImageCanvas_data.
        /// </summary>
        private double columnX;
        private double maxSectionSize;
        private double foundationOffset;
        private double foundationCenter;

        /// <summary>
        /// After DrawAnhorBolt this holds the side-view bolt map, which replaces the plan map.
        /// </summary>
        private Boltmap boltMap;
        /// <summary>
        /// Filled by DrawStif through ref, and set to null when there are no web stiffeners.
        /// </summary>
        private Plate stiffener1;
        private Plate stiffener2;
        #endregion

        #region File Methods
        /// <summary>
        /// Рисует габариты.
        /// </summary>
        /// <param name="cvs">Холст для отрисовки габаритов</param>
        protected override void DrawImageDimmension(Canvas cvs)
        {
            double hh;
            Point p1, p2;

            // Full plate diameter in drawing units, without scaleFact.
            hh = tubeData.EndPlate.Diameter * k;

            /// горизонтальные размеры
            p1 = endPlateFront.PathPoints[0];
            // ep runs from the plate's left edge to the column's left face. With a 500-unit plate
            // and a 300-unit tube it spans (500-300)/2 = 100.
            p1.X -= hh / 2;
            p2 = endPlateFront.PathPoints[0];
            p2.X -= columnProfile.Height / 2;
            // The dimension line sits half the diameter plus 20 above the reference point, so it
            // clears the plate circle.
            dimEp = new Dimension(p1, p2, hh / 2 + 20, EC3.Properties.Resources.All_ep, Dimension.DimmLocation.HorizontUp);
            dimEp.OffsetFromOrigin = 10;
            dimEp.TextBoxControl = App.CTubeBaseGeometryPage.txtep;
            dimEp.TextScale = textScale;

            // dp spans the full diameter and is placed below the plate at half the diameter plus
            // 40.
            p1 = endPlateFront.PathPoints[0];
            p1.X -= hh / 2;
            p2 = endPlateFront.PathPoints[0];
            p2.X += hh / 2;
            dimDp = new Dimension(p1, p2, hh / 2 + 40, EC3.Properties.Resources.All_dp, Dimension.DimmLocation.HorizontDown);
            dimDp.OffsetFromOrigin = 10;
            dimDp.TextBoxControl = App.CTubeBaseGeometryPage.txtdp;
            dimDp.TextScale = textScale;

            /// вертикальный размер
            p1 = basePlate.PathPoints[0];
            // The thickness dimension stands at the right edge of the side-view plate and runs
            // from its top face to its bottom face.
            p1.X += hh / 2;
            p1.Y -= basePlate.Thick / 2;
            p2 = basePlate.PathPoints[0];
            p2.X += hh / 2;
            p2.Y += basePlate.Thick / 2;
            dimT = new Dimension(p1, p2, 30, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
            dimT.OffsetFromOrigin = 10;
            dimT.TextBoxControl = App.CTubeBaseGeometryPage.cmbt;
            dimT.TextScale = textScale;

            // отрисовка размеров
            dimEp.ScaleTransOrigin = this.InsertPoint;
            dimEp.StrockeThickness = strokeThickness;
            dimEp.Draw(cvs);

            dimDp.ScaleTransOrigin = this.InsertPoint;
            dimDp.StrockeThickness = strokeThickness;
            dimDp.Draw(cvs);

            dimT.ScaleTransOrigin = this.InsertPoint;
            dimT.StrockeThickness = strokeThickness;
            dimT.Draw(cvs);

            DrawSectionMarks(basePlate, cvs, 0.6666666666666666);
            DrawSectionLabel(endPlateFront, cvs, 0.5454545454545454);
        }

        /// <summary>
        /// Рисует колонну, опорную плиту, упор и ребра жесткости
        /// </summary>
        /// <param name="cvs">Холст для отрисовки</param>
        /// <param name="isForces">Признак отрисовки усилий (упор не рисуется)</param>
        /// <param name="drawColor">Цвет для отрисовки</param>
        /// <param name="dx">Дополнительное смещение по X</param>
        /// <param name="dy">Дополнительное смещение по Y</param>
        /// <param name="scaleFact">Дополнительное масштабирование</param>
        protected override void DrawColumn(Canvas cvs, bool isForces, SolidColorBrush drawColor, double dx, double dy, double scaleFact)
        {
            Point p, pPlate, pWedge, pLeft, pRight;
            double hh;
            double offset;
            Marks leaderLine;

            /// расчет координаты начала рисования колонны
            if (this.tubeData.IsWedgePresent)
                offset = Math.Max(wedgeLength * k - 200, tubeData.AnchorBolts.Height * k - 200) / 2;
            else
                offset = (tubeData.AnchorBolts.Height * k - 200) / 2;
            // The column is raised by half the amount by which the longer of bolts and wedge
            // exceeds 200 units. Bolts of 0.6 m give (600-200)/2 = 200, and shorter ones give 0.
            if (offset < 0) offset = 0;

            // X is half the column height to the left of insPoint, without scaleFact. Y is raised
            // by offset.
            p = new Point(this.insPoint.X - tubeData.Column.Height * k / 2, this.insPoint.Y - offset);
            p.X += dx;
            p.Y += dy;
            // pPlate lies at the plate's mid-thickness, and pWedge at its underside, where the
            // wedge hangs.
            pPlate = new Point(p.X, p.Y + tubeData.EndPlate.Thickness * k * scaleFact / 2);
            pWedge = new Point(p.X, p.Y + tubeData.EndPlate.Thickness * k * scaleFact);

            /// сама колонна
            columnProfile = new Profile(p, tubeData.ColumnSection.Selected.Type, tubeData.Column.Height * k * scaleFact, tubeData.Column.Width * k * scaleFact, tubeData.Column.WebThickness * k * scaleFact, tubeData.Column.FlangeThickness * k * scaleFact);
            // Only up to 0.2 m of column is drawn. A 3 m column is drawn 200 units long and
            // flagged end-gaped, while a 0.15 m column is drawn at 150.
            columnProfile.Length = (this.tubeData.ColumnLength <= 0.2 ? this.tubeData.ColumnLength : 0.2) * k * scaleFact;
            columnProfile.SideDirection = Profile.Direction.Left; // влево
            columnProfile.View = Profile.ViewType.Side;
            columnProfile.StrokeColor = drawColor;
            columnProfile.ScaleTransOrigin = this.InsertPoint;
            columnProfile.StrockeThickness = strokeThickness;
            columnProfile.IsEndGaped = this.tubeData.ColumnLength > 0.2;
            columnProfile.Draw(cvs);
            columnProfile.RotationAngle = 90;

            /// линия выноски колонны
            hh = (tubeData.Column.Height - 2 * tubeData.Column.FlangeThickness) / 2 * k * scaleFact;
            // The column leader is placed at the inner flange face, measured from pPlate.
            leaderLine = new Marks(new Point(pPlate.X - hh, pPlate.Y - tubeData.Column.Length * k * scaleFact + 30),
                                                new Point(pPlate.X - hh, pPlate.Y - tubeData.Column.Length * k * scaleFact - 40),
                                                EC3.Properties.Resources.All_Column);
            leaderLine.Draw(cvs);

            //отрисовка плиты
            basePlate = new Plate(pPlate,
                                  tubeData.EndPlate.Diameter * k * scaleFact,
                                  tubeData.EndPlate.Diameter * k * scaleFact,
                                  tubeData.EndPlate.Thickness * k * scaleFact, Plate.PlateType.Circle);
            // The base plate is drawn as a circle in left view, centred at pPlate.
            basePlate.View = Plate.ViewType.Left;
            basePlate.StrokeColor = drawColor;
            basePlate.ScaleTransOrigin = this.InsertPoint;
            basePlate.StrockeThickness = strokeThickness;
            basePlate.Draw(cvs);
            basePlate.RotationAngle = 90;

            //отрисовка упора
            if (!this.tubeData.IsWedgePresent)
            {
                // When a wedge exists but isForces is true, neither branch runs and wedgeProfile
                // is left as it was.
                wedgeProfile = null;
            }
            else if (!isForces)
            {
                // Section types 1 to 4 are drawn as a cross-section, with Width and Height passed
                // in the opposite order to the other branch.
                if (tubeData.WedgeSection.Selected.Type >= 1 & tubeData.WedgeSection.Selected.Type <= 4)
                {
                    wedgeProfile = new Profile(pWedge, tubeData.WedgeSection.Selected.Type, tubeData.Wedge.Width * k * scaleFact, tubeData.Wedge.Height * k * scaleFact, tubeData.Wedge.WebThickness * k * scaleFact, tubeData.Wedge.FlangeThickness * k * scaleFact);
                    wedgeProfile.View = Profile.ViewType.Section;
                    wedgeProfile.RotationAngle = 90;
                    // This shift of half the width less half the flange, and half the height, uses
                    // k but not scaleFact.
                    wedgeProfile.InsertionPoint = new Point(wedgeProfile.InsertionPoint.X + tubeData.Wedge.Width * k / 2 - tubeData.Wedge.FlangeThickness * k / 2,
                                                            wedgeProfile.InsertionPoint.Y + tubeData.Wedge.Height * k / 2);
                }
                else
                {
                    // Other section types are drawn in side view.
                    wedgeProfile = new Profile(pWedge, tubeData.WedgeSection.Selected.Type, tubeData.Wedge.Height * k * scaleFact, tubeData.Wedge.Width * k * scaleFact, tubeData.Wedge.WebThickness * k * scaleFact, tubeData.Wedge.FlangeThickness * k * scaleFact);
                    wedgeProfile.View = Profile.ViewType.Side;
                    wedgeProfile.RotationAngle = 90;
                }
                wedgeProfile.SideDirection = Profile.Direction.Right;
                // The wedge length uses WedgeLength times k, not wedgeLength or scaleFact.
                wedgeProfile.Length = this.tubeData.WedgeLength * k;
                wedgeProfile.StrokeColor = drawColor;
                wedgeProfile.ScaleTransOrigin = this.InsertPoint;
                wedgeProfile.StrockeThickness = strokeThickness;
                wedgeProfile.IsEndGaped = false;
                wedgeProfile.Draw(cvs);

                /// линия выноски упора
                hh = (tubeData.Wedge.Height - 2 * tubeData.Wedge.FlangeThickness) / 2 * k * scaleFact;
                leaderLine = new Marks(new Point(pPlate.X - hh, pPlate.Y + tubeData.Wedge.Width * k * scaleFact - 30),
                                                    new Point(pPlate.X - hh - 40, pPlate.Y + tubeData.Wedge.Length * k * scaleFact - 30),
                                                    EC3.Properties.Resources.ColBase_Wedge);
                // The leader is tied to the wedge section selector on ColBaseGeometryPage.
                leaderLine.TextBoxControl = App.ColBaseGeometryPage.cmbSectionWedge;
                leaderLine.Draw(cvs);
            }

            //рисуем ребра
            pLeft = basePlate.PathPoints[0];
            // pLeft is the top-left corner of the plate in side view, and pRight is the corner one
            // plate Height to the right.
            pLeft.X -= basePlate.Height / 2;
            pLeft.Y -= basePlate.Thick / 2;
            pRight = new Point(pLeft.X + basePlate.Height, pLeft.Y);
            if (tubeData.WebStiffeners.IsPresent)
            {
                // The left stiffener grows rightwards (+1) and the right one grows leftwards (-1),
                // so both point inward.
                DrawStif(pLeft, 1, 1, ref stiffener1, cvs, Brushes.Gray);
                DrawStif(pRight, 1, -1, ref stiffener2, cvs, Brushes.Gray);
            }
            else
            {
                // Cleared so no stiffeners from an earlier drawing remain in these fields.
                stiffener1 = null;
                stiffener2 = null;
            }
        }

       
        /// <summary>
        /// Рисует плиту в плане и сечение колонны
        /// </summary>
        /// <param name="cvs">Холст для отрисовки</param>
        /// <param name="columnColor">Цвет для отрисовки</param>
        /// <param name="dx">Доплнительное смещение по X</param>
        /// <param name="dy">Дополнительное смещение по Y</param>
        /// <param name="scaleFact">Дополнительное масштабирование</param>
        protected override void DrawSection(Canvas cvs, SolidColorBrush columnColor, double dx, double dy, double scaleFact)
        {
            Point p;
            Marks leaderLine;

            /// расчет координаты начала рисования сечения
            p = new Point(this.sectPoint.X - 100, this.sectPoint.Y);
            p.X += dx;
            p.Y += dy;

            //отрисовка плиты
            endPlateFront = new Plate(p,
                                      tubeData.EndPlate.Diameter * k * scaleFact,
                                      tubeData.EndPlate.Diameter * k * scaleFact,
                                      tubeData.EndPlate.Thickness * k * scaleFact, Plate.PlateType.Circle);
            endPlateFront.View = Plate.ViewType.Front;
            endPlateFront.StrokeColor = columnColor;
            endPlateFront.ScaleTransOrigin = this.InsertPoint;
            endPlateFront.StrockeThickness = strokeThickness;
            endPlateFront.Draw(cvs);

            /// линия выноски плиты
            leaderLine = new Marks(new Point(p.X + tubeData.EndPlate.Diameter / 2 * k * scaleFact - 10, p.Y),
                                                new Point(p.X + tubeData.EndPlate.Diameter / 2 * k * scaleFact - 10, p.Y - tubeData.EndPlate.Diameter * k * scaleFact / 2 - 40),
                                                EC3.Properties.Resources.ColBase_Endplate);
            // The leader starts 10 units inside the plate's right edge and rises 40 past its top.
            leaderLine.Draw(cvs);

            /// профиль
            columnSection = new Profile(p,
                                        tubeData.ColumnSection.Selected.Type,
                                        tubeData.Column.Height * k * scaleFact,
                                        tubeData.Column.Width * k * scaleFact,
                                        tubeData.Column.WebThickness * k * scaleFact,
                                        tubeData.Column.FlangeThickness * k * scaleFact);
            // The tube section is drawn filled, at the same point as the plate, so it sits
            // concentric with it.
            columnSection.FillColor = columnColor;
            columnSection.StrokeColor = columnColor;
            columnSection.ScaleTransOrigin = this.InsertPoint;
            columnSection.StrockeThickness = strokeThickness;
            columnSection.Draw(cvs);
        }

        /// <summary>
        /// Рисует анкерные болты в плане и на виде, затем ребра жесткости в плане
        /// </summary>
        /// <param name="cvs">Холст для отрисовки</param>
        /// <param name="drawColor">Цвет для отрисовки</param>
        protected override void DrawAnhorBolt(Canvas cvs, SolidColorBrush drawColor)
        {
            Point p;
            double angle, dr;

            /// болты в плане
            angle = -90 + EC3.Data.Utils.ConvertAngle(2 * Math.PI / this.GetStiffenersCount(), true) / 2;
            // The bolt-circle diameter is the plate diameter less twice the edge distance. With
            // 0.5 m and 0.05 m that gives 400 units. The start angle is -90 plus half the
            // stiffener pitch 2π/n, with n from GetStiffenersCount.
            boltMap = new Boltmap(endPlateFront.PathPoints[0],
                                  (tubeData.EndPlate.Diameter - 2 * tubeData.AnchorBolts.DistanceUpper) * k,
                                  angle,
                                  tubeData.AnchorBolts.RowsCount);
            boltMap.ScaleTransOrigin = this.InsertPoint;
            boltMap.HoleDiam = tubeData.AnchorBolts.Diameter;
            boltMap.StrockeThickness = strokeThickness;
            boltMap.Draw(cvs);

            /// болты на виде
            dr = 1;
            // Starting from the plate reference, this moves to the left edge and bottom face, then
            // right by the diameter less the edge distance, then up by the thickness to the top
            // face.
            p = basePlate.PathPoints[0];
            p.X -= basePlate.Height / 2;
            p.Y += basePlate.Thick / 2;
            // With a 500-unit plate and a 50-unit edge distance the point lands 450 units right of
            // the left edge.
            p.X += tubeData.EndPlate.Diameter * k * dr - tubeData.AnchorBolts.DistanceUpper * k;
            p.Y -= basePlate.Thick;

            // The side-view bolt map replaces the plan map in the boltMap field.
            boltMap = new Boltmap(tubeData.AnchorBolts, p);
            boltMap.Type = Boltmap.BoltmapType.IrregularMap;
            // Row and column spacing both equal the bolt-circle diameter, 400 in the example
            // above.
            boltMap.RowDist.Add((tubeData.EndPlate.Diameter - 2 * tubeData.AnchorBolts.DistanceUpper) * k);
            boltMap.ColumnDist.Add((tubeData.EndPlate.Diameter - 2 * tubeData.AnchorBolts.DistanceUpper) * k);
            boltMap.BoltDiam = tubeData.AnchorBolts.Diameter;
            boltMap.Length = tubeData.AnchorBolts.Height * k;
            boltMap.EffectiveLength = tubeData.AnchorBolts.HeightEffective * k;
            boltMap.View = Boltmap.ViewType.Left;
            boltMap.Angle = 90;
            boltMap.StrockeThickness = strokeThickness;
            boltMap.BoltType1 = Boltmap.BoltType.AnchorBolt;
            boltMap.Draw(cvs);

            // This needs columnSection, which DrawSection sets.
            this.DrawSectionStiffeners(cvs);
        }

        /// <summary>
        /// Рисует ребро жесткости на виде
        /// </summary>
        /// <param name="ins">Точка вставки ребра</param>
        /// <param name="zoom">Дополнительное масштабирование</param>
        /// <param name="isLeft">Направление ребра по оси X: 1 или -1</param>
        /// <param name="st">Ребро</param>
        /// <param name="cvs">Холст для отрисовки</param>
        /// <param name="drawColor">Цвет для отрисовки</param>
        protected override void DrawStif(Point ins, double zoom, int isLeft, ref Plate st, Canvas cvs, SolidColorBrush drawColor)
        {
            Point p, p1;
            double height, h1, l1, offset, length, hh;

            // Stiffener sizes in drawing units. offset is the gap Es from the insertion point, and
            // length is EndPlate1 less that gap.
            height = tubeData.WebStiffeners.Height * k * zoom;
            h1 = tubeData.WebStiffeners.H1 * k * zoom;
            l1 = tubeData.WebStiffeners.L1 * k * zoom;
            offset = tubeData.WebStiffeners.Es * k * zoom; //смещение ребра
            // With EndPlate1 at 150 units and Es at 20, length is 130. With l1 at 40, hh is 90.
            length = this.tubeData.EndPlate1 * k * zoom - offset;
            hh = length - l1;

            // Signing all horizontal sizes by isLeft mirrors the outline for the right-hand
            // stiffener.
            l1 *= isLeft;
            offset *= isLeft;
            length *= isLeft;
            hh *= isLeft;

            p = new Point(ins.X + offset, ins.Y);
            st = new Plate(p, height, length, tubeData.WebStiffeners.Thickness * k * zoom, Plate.PlateType.FreeShape);

            /// контур ребра
            st.FreeShapePoints.Add(p);
            // For isLeft = 1 with height 150 and h1 50, the points are (x+20,y), (x+20,y-50),
            // (x+110,y-150), (x+150,y-150) and (x+150,y). The outer edge therefore ends EndPlate1
            // from the insertion point.
            st.FreeShapePoints.Add(new Point(p.X, p.Y - h1));
            p1 = p;
            p1.X += hh;
            p1.Y -= height;
            st.FreeShapePoints.Add(p1);
            // These two points reuse the stored third and fourth points, so they depend on the
            // order in which points were added.
            st.FreeShapePoints.Add(new Point(st.FreeShapePoints[2].X + l1, st.FreeShapePoints[2].Y));
            st.FreeShapePoints.Add(new Point(st.FreeShapePoints[3].X, st.FreeShapePoints[3].Y + height));

            st.StrokeColor = drawColor;
            st.ScaleTransOrigin = this.InsertPoint;
            st.StrockeThickness = strokeThickness;
            st.Draw(cvs);
        }

        /// <summary>
        /// Рисует сечение ребер жесткости
        /// </summary>
        /// <param name="cvs">Холст для отрисовки</param>
        protected override void DrawSectionStiffeners(Canvas cvs)
        {
            double angle, offset, thick;
            Stiffener str;

            // The thickness is computed before the presence check but is used only when stiffeners
            // exist.
            thick = tubeData.WebStiffeners.Thickness * k;
            if (!tubeData.WebStiffeners.IsPresent) return;

            // This is the radial reach from the tube face to the plate edge, less Es. A 500 plate,
            // a 300 tube and Es of 20 give 100 - 20 = 80.
            offset = (tubeData.EndPlate.Diameter * k - columnSection.Height) / 2 - tubeData.WebStiffeners.Es * k;
            // This uses a full pitch 2π/StiffenersNumber, whereas the plan bolt map starts half a
            // pitch past -90.
            angle = -90 + EC3.Data.Utils.ConvertAngle(2 * Math.PI / this.tubeData.StiffenersNumber, true);
            // The stiffeners are centred on the tube section, with their inner ends at the tube
            // radius.
            str = new Stiffener(columnSection.InsertionPoint,
                                thick,
                                offset,
                                tubeData.WebStiffeners.Height * k,
                                angle,
                                columnSection.Height / 2,
                                (int)this.tubeData.StiffenersNumber);
            SetStiffenerStyle(str, strokeThickness);
            str.Draw(cvs);
        }

        /// <summary>
        /// Задает заливку и толщину линии ребра
        /// </summary>
        /// <param name="str">Ребро</param>
        /// <param name="thickness">Толщина линии</param>
        private void SetStiffenerStyle(Stiffener str, double thickness)
        {
            // Stiffener sections are filled black in every drawing, whatever colour the caller
            // uses elsewhere.
            str.FillColor = Brushes.Black;
            str.StrockeThickness = thickness;
        }
        #endregion

        #region General Methods
        /// <summary>
        /// Точка вставки чертежа
        /// </summary>
        protected override Point InsertPoint
        {
            get
            {
                // A new Point is built from insPoint on each read.
                return new Point(this.insPoint.X, this.insPoint.Y);
            }
        }

        /// <summary>
        /// Находит размеры холста для текущего чертежа и координаты точек вставки
        /// </summary>
        /// <param name="cvs">Холст для рисования</param>
        protected override void FindImageCanvas_data(Canvas cvs)
        {
            double width, height, s, sectionX, maxSize;

            /// длина упора
            if (tubeData.WedgeSection.Selected.Type >= 1 & tubeData.WedgeSection.Selected.Type <= 4)
                wedgeLength = (double)tubeData.WedgeSection.Selected.H;
            else
                wedgeLength = this.tubeData.WedgeLength;

            /// высота холста
            height = 0.0;
            // The height adds a 50 margin, the longer of bolts and wedge (or the bolts alone), at
            // least 200 for stiffeners, and the plate thickness.
            height += 50;
            if (this.tubeData.IsWedgePresent)
                height += Math.Max(wedgeLength, tubeData.AnchorBolts.Height) * k;
            else
                height += tubeData.AnchorBolts.Height * k;
            // The stiffener height counts only when it exceeds 200 units.
            height += Math.Max(200, tubeData.WebStiffeners.Height * k);
            height += tubeData.EndPlate.Thickness * k;
            // Example: 50 + 600 bolts + 200 + 30 thickness gives 880. That is then compared with
            // the 500 diameter plus 100, and 100 is added, giving 980.
            this.imageHeight = Math.Max(height, tubeData.EndPlate.Diameter * k + 100) + 100;
            cvs.Height = this.imageHeight;

            /// ширина холста
            width = 0.0;
            // The width has a 100 margin, the largest of tube, wedge and plate sizes, 100 plus the
            // diameter, the larger of tube and plate, and 100. Sizes of 0.3, 0.2 and 0.5 m give
            // 1200, then 1800.
            maxSectionSize = Math.Max(Math.Max(tubeData.Column.Height, tubeData.Wedge.Height), tubeData.EndPlate.Diameter) * k;
            width += 100;
            width += maxSectionSize;
            width += 100 + tubeData.EndPlate.Diameter * k;
            // The plan view starts after the side view. The width up to here, 1200 in the example,
            // is saved as its base X.
            sectionX = width;
            width += Math.Max(tubeData.Column.Height, tubeData.EndPlate.Diameter) * k;
            width += 100;
            this.imageWidth = width;
            cvs.Width = this.imageWidth;

            // foundationOffset is the larger of the section size and the foundation width, plus
            // 100 and the diameter, plus half the larger of the foundation width and the diameter.
            s = Math.Max(maxSectionSize, tubeData.FoundPlate.Width * k);
            s += 100 + tubeData.EndPlate.Diameter * k;
            foundationOffset = s;

            // In the example the column axis lies at 500 + 150 = 650.
            columnX = maxSectionSize + 150;
            // The plan centre moves half a diameter right, to 1450 in the example. DrawSection
            // then subtracts 100.
            sectionX += tubeData.EndPlate.Diameter * k / 2;
            foundationOffset += Math.Max(tubeData.FoundPlate.Width, tubeData.EndPlate.Diameter) * k / 2;
            foundationCenter = Math.Max(maxSectionSize + 50, tubeData.FoundPlate.Width * k / 2 + 150);

            /// точки привязки
            this.insPoint = new Point(columnX, this.imageHeight / 2);
            // Both reference points sit at mid-height, 490 in the example.
            this.sectPoint = new Point(sectionX, this.imageHeight / 2);

            /// масштаб текста и толщина линий
            this.textScale = Math.Max(Math.Round(this.imageWidth / ImageBaseWidth, 2), Math.Round(this.imageHeight / ImageBaseHeight, 2));
            // In the example the ratios are 1800/840 = 2.14 and 980/360 = 2.72, so both values
            // become 2.72.
            this.strokeThickness = Math.Max(Math.Round(this.imageWidth / ImageBaseWidth, 2), Math.Round(this.imageHeight / ImageBaseHeight, 2));

            /// пересчет для слишком большого холста
            maxSize = Math.Max(cvs.Width, cvs.Height);
            // If either side exceeds 30000, k drops to 10 and the whole layout is recomputed once.
            // The k != 10 test stops a second recursion.
            if (maxSize > 30000 && k != 10)
            {
                k = 10;
                FindImageCanvas_data(cvs);
            }
        }

        /// <summary>
        /// Формирует чертеж конструкции на холсте cvs по данным data
        /// </summary>
        /// <param name="data">Данные конструкции</param>
        /// <returns></returns>
        public override byte[] GetImageByData(BaseData data)
        {
            CTubeBaseData cb;
            Canvas cvs;
            Viewbox viewbox;
            System.Windows.Size size;

            cb = data as CTubeBaseData;
            // Data of any other type produces no image.
            if (cb == null) return null;
            tubeData = cb;


            // A new canvas is used for each call, while k and the other layout fields stay on the
            // instance.
            cvs = new Canvas();

            // The layout must be computed first, because every draw method reads k, textScale,
            // strokeThickness and the reference points.
            FindImageCanvas_data(cvs);
            DrawImage(cvs);

            // The Viewbox is measured and arranged at its own size so that it has a laid-out size
            // before saving.
            viewbox = GetViewboxFromCanvas(cvs);
            size = new System.Windows.Size(viewbox.Width, viewbox.Height);
            viewbox.Measure(size);
            viewbox.Arrange(new Rect(size));
            return SaveCanvasToByteArray(viewbox);
        }

        /// <summary>
        /// Возвращает количество ребер жесткости
        /// </summary>
        /// <returns>Количество ребер</returns>
        int GetStiffenersCount()
        {
            // This checks IsStiffenersPresent, whereas the drawing methods check
            // WebStiffeners.IsPresent. Without stiffeners it returns 1, so the bolt pitch becomes
            // the full circle and the divisor is not zero.
            if (this.tubeData.IsStiffenersPresent)
                return (int)this.tubeData.StiffenersNumber;
            return 1;
        }
        #endregion
    }
}
