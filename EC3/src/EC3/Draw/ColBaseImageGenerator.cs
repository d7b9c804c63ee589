/*
 * Draws a column base joint from a ColBaseData object onto a WPF canvas and returns it as image
 * bytes. GetImageByData stores the data in _mj. FindImageCanvas_data then sizes the canvas and
 * fixes the drawing scale, the two view anchors, the text zoom and the stroke width, and the
 * inherited DrawImage is called. The override methods share the plate and profile fields.
 * DrawColumn builds the side-view end plate, DrawSection builds the front-view end plate and
 * column section, and the anchor bolt, section stiffener and dimension methods read those shapes'
 * path points, so they need the first two to have run for the same data. Each length taken from
 * the data is multiplied by _scale before it is drawn.
 */
using System;
using System.Linq;
using BraveRex.Data;
using EC3.Data;
using System.Windows.Media;
using System.Windows;
using EC3.Properties;
using System.Windows.Controls;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    /// Column Draw Object.
    /// </summary>
    public class ColBaseImageGenerator : ColBaseParentImageGenerator
    {
        #region Variables

        //Default Scale
        private const double WIDHTPLATE = 840.0f;
        /// <summary>
        /// Reference canvas size. FindImageCanvas_data divides the canvas width and height by these
        /// to get the text zoom and stroke width, so a 1680 by 360 canvas gives max(2.0, 1.0) =
        /// 2.0.
        /// </summary>
        private const double HEIGHTPLATE = 360.0f;

        /// <summary>
        /// Joint data for the current image, set by GetImageByData before sizing; every draw method
        /// reads its dimensions from it.
        /// </summary>
        private ColBaseData _mj;
        /// <summary>
        /// Side view reference point, set by FindImageCanvas_data to the column's X position at
        /// half the canvas height; InsertPoint hands a copy of it to every shape as its scale
        /// origin.
        /// </summary>
        private Point _insert;
        /// <summary>
        /// Section view reference point, to the right of the side view; the front-view end plate
        /// and the section bolt map are placed 100 units left of it.
        /// </summary>
        private Point _MoveToStif;

        /// <summary>
        /// Canvas size in drawing units, computed in FindImageCanvas_data and written to the
        /// canvas.
        /// </summary>
        private double _canvasWidth;
        private double _canvasHeight;
        /// <summary>
        /// Drawing units per data unit. FindImageCanvas_data drops it to 10 when the canvas gets
        /// too large, and nothing shown here sets it back to 1000.
        /// </summary>
        private double _scale;

        public ColBaseImageGenerator()
        {
            // 1000 drawing units to the metre, until the canvas turns out too large.
            _scale = 1000;
        }

        /// <summary>
        /// Text scale passed to every dimension label, taken from the larger canvas-to-reference
        /// ratio.
        /// </summary>
        private double _finalZoom;
        /// <summary>
        /// Stroke width given to every shape, computed like _finalZoom so lines grow with the
        /// canvas.
        /// </summary>
        private double _strokeThick;
        /// <summary>
        /// Wedge extent used for canvas height and column placement: the section's H for wedge
        /// types 1 to 4, otherwise the data's wedge length.
        /// </summary>
        private double _wedgeLength;

        /// <summary>
        /// Side view X position, the largest profile height plus 150.
        /// </summary>
        private double _posColumnX;
        private double _maxProfileHeight;
        private double _posFoundationX;
        private double _posFoundationLabel;

        #region Plates
        /// <summary>
        /// Shapes kept after drawing so later steps can read their path points; a stiffener pair
        /// whose part is absent is set to null.
        /// </summary>
        private Plate _plEplate;
        private Plate _plEplateSection;
        private Plate _plWebTop;
        private Plate _plWebBottom;
        private Plate _plFlangeTopLeft;
        private Plate _plFlangeBottomLeft;
        private Plate _plFlangeTopRight;
        private Plate _plFlangeBottomRight;
        private Plate _plTrapezLeft;
        private Plate _plTrapezRight;
        private Plate _plStifLeft;
        private Plate _plStifRight;
        #endregion
        #region Profiles
        /// <summary>
        /// _pfWedge is null when the joint has no wedge.
        /// </summary>
        private Profile _pfWedge;
        private Profile _pfColumn;
        private Profile _pfColumnSection;
        #endregion
        #region Dimensions
        /// <summary>
        /// Dimension lines, rebuilt on every DrawImageDimmension call from the end plate shapes.
        /// </summary>
        private Dimension _Dim_EP2Top;
        private Dimension _Dim_EP2Bottom;
        private Dimension _Dim_EP1Top;
        private Dimension _Dim_EP1Bottom;
        private Dimension _Dim_WP;
        private Dimension _Dim_HP;
        private Dimension _Dim_TP;
        #endregion
        #region Boltmaps
        /// <summary>
        /// Bolt map last drawn; DrawAnhorBolt first stores the section map here and then replaces
        /// it with the side map.
        /// </summary>
        private Boltmap _bm;
        #endregion

        #endregion

        /// <summary>
        /// Every shape here uses this as ScaleTransOrigin, so the side view and the section view
        /// both scale about the side view's reference point.
        /// </summary>
        protected override Point InsertPoint
        {
            get
            {
                return new Point(_insert.X, _insert.Y);
            }
        }

        #region Draw Methods

        /// <summary>
        /// Draw the dimensions
        /// </summary>
        /// 
        //Draw all dimmensions of Column Object
        protected override void DrawImageDimmension(Canvas cvs)
        {
            // Reads _plEplateSection and _plEplate, so DrawSection and DrawColumn must already
            // have run for this data. Offsets such as 15, 20, 30 and 40 are in drawing units and
            // are not multiplied by _scale.
            Point pos1, pos2;

            #region EP2
            // EP2 dimensions span EndPlate2 horizontally from path points 1 and 2 of the section
            // plate, with one end shifted by EndPlate1 vertically; the bottom one mirrors the top
            // one by running left from point 2.
            pos1 = new Point(_plEplateSection.PathPoints[1].X, _plEplateSection.PathPoints[1].Y);
            pos2 = new Point(_plEplateSection.PathPoints[1].X + _mj.EndPlate2 * _scale, _plEplateSection.PathPoints[1].Y + _mj.EndPlate1 * _scale);
            _Dim_EP2Top = new Dimension(pos1, pos2, 15f, Resources.ColBase_ep2, Dimension.DimmLocation.HorizontUp);
            _Dim_EP2Top.OffsetFromOrigin = 5;
            _Dim_EP2Top.TextScale = _finalZoom;

            pos1 = new Point(_plEplateSection.PathPoints[2].X - _mj.EndPlate2 * _scale, _plEplateSection.PathPoints[2].Y + _mj.EndPlate1 * _scale);
            pos2 = new Point(_plEplateSection.PathPoints[2].X, _plEplateSection.PathPoints[2].Y);
            _Dim_EP2Bottom = new Dimension(pos1, pos2, _mj.EndPlate1 * _scale + 15, Resources.ColBase_ep2, Dimension.DimmLocation.HorizontUp);
            _Dim_EP2Bottom.OffsetFromOrigin = 5;
            _Dim_EP2Bottom.TextScale = _finalZoom;
            #endregion

            #region EP1
            // EP1 dimensions reuse the same offset points and are placed as VerticalLeft; the top
            // one lists its points from the offset point back to path point 1, and the bottom one
            // starts at path point 4.
            pos1 = new Point(_plEplateSection.PathPoints[1].X + _mj.EndPlate2 * _scale, _plEplateSection.PathPoints[1].Y + _mj.EndPlate1 * _scale);
            pos2 = new Point(_plEplateSection.PathPoints[1].X, _plEplateSection.PathPoints[1].Y);
            _Dim_EP1Top = new Dimension(pos1, pos2, _mj.EndPlate2 * _scale + 20, Resources.ColBase_ep1, Dimension.DimmLocation.VerticalLeft);
            _Dim_EP1Top.OffsetFromOrigin = 10;
            _Dim_EP1Top.TextScale = _finalZoom;

            pos1 = new Point(_plEplateSection.PathPoints[4].X, _plEplateSection.PathPoints[4].Y);
            pos2 = new Point(_plEplateSection.PathPoints[4].X + _mj.EndPlate2 * _scale, _plEplateSection.PathPoints[4].Y - _mj.EndPlate1 * _scale);
            _Dim_EP1Bottom = new Dimension(pos1, pos2, 20f, Resources.ColBase_ep1, Dimension.DimmLocation.VerticalLeft);
            _Dim_EP1Bottom.OffsetFromOrigin = 10;
            _Dim_EP1Bottom.TextScale = _finalZoom;
            #endregion

            #region WP
            // WP runs between path points 4 and 3 below the section plate, and HP between points 2
            // and 3 on its right.
            pos1 = new Point(_plEplateSection.PathPoints[4].X, _plEplateSection.PathPoints[4].Y);
            pos2 = new Point(_plEplateSection.PathPoints[3].X, _plEplateSection.PathPoints[3].Y);
            _Dim_WP = new Dimension(pos1, pos2, 40f, Resources.All_wp, Dimension.DimmLocation.HorizontDown);
            _Dim_WP.OffsetFromOrigin = 10;
            _Dim_WP.TextScale = _finalZoom;
            #endregion

            #region HP
            pos1 = new Point(_plEplateSection.PathPoints[2].X, _plEplateSection.PathPoints[2].Y);
            pos2 = new Point(_plEplateSection.PathPoints[3].X, _plEplateSection.PathPoints[3].Y);
            _Dim_HP = new Dimension(pos1, pos2, 30f, Resources.All_hp, Dimension.DimmLocation.VerticalRight);
            _Dim_HP.OffsetFromOrigin = 10;
            _Dim_HP.TextScale = _finalZoom;
            #endregion

            #region TP
            // TP measures the side view plate's thickness: both points sit half the plate length
            // right of its first path point, half a thickness above and half below it.
            pos1 = new Point(_plEplate.PathPoints[0].X + _plEplate.Height / 2, _plEplate.PathPoints[0].Y - _plEplate.Thick / 2);
            pos2 = new Point(_plEplate.PathPoints[0].X + _plEplate.Height / 2, _plEplate.PathPoints[0].Y + _plEplate.Thick / 2);
            _Dim_TP = new Dimension(pos1, pos2, 30f, Resources.All_t, Dimension.DimmLocation.VerticalRight);
            _Dim_TP.OffsetFromOrigin = 10;
            _Dim_TP.TextScale = _finalZoom;
            #endregion

            // Each dimension gets the shared scale origin and stroke width before Draw.
            _Dim_EP2Top.ScaleTransOrigin = InsertPoint;
            _Dim_EP2Top.StrockeThickness = _strokeThick;
            _Dim_EP2Top.Draw(cvs);

            _Dim_EP2Bottom.ScaleTransOrigin = InsertPoint;
            _Dim_EP2Bottom.StrockeThickness = _strokeThick;
            _Dim_EP2Bottom.Draw(cvs);

            _Dim_EP1Top.ScaleTransOrigin = InsertPoint;
            _Dim_EP1Top.StrockeThickness = _strokeThick;
            _Dim_EP1Top.Draw(cvs);

            _Dim_EP1Bottom.ScaleTransOrigin = InsertPoint;
            _Dim_EP1Bottom.StrockeThickness = _strokeThick;
            _Dim_EP1Bottom.Draw(cvs);

            _Dim_WP.ScaleTransOrigin = InsertPoint;
            _Dim_WP.StrockeThickness = _strokeThick;
            _Dim_WP.Draw(cvs);

            _Dim_HP.ScaleTransOrigin = InsertPoint;
            _Dim_HP.StrockeThickness = _strokeThick;
            _Dim_HP.Draw(cvs);

            _Dim_TP.ScaleTransOrigin = InsertPoint;
            _Dim_TP.StrockeThickness = _strokeThick;
            _Dim_TP.Draw(cvs);

            // Section marks go on the side view plate and the section label on the front view
            // plate; the ratio arguments are passed on to the inherited helpers.
            DrawSectionMarks(_plEplate, cvs, 200.0 / 300.0);
            DrawSectionLabel(_plEplateSection, cvs, 6.0 / 11.0);
        }

        /// <summary>
        /// Draw all column(profils)
        /// </summary>
        /// 
        //Draw all object of Column
        protected override void DrawColumn(Canvas cvs, bool isForces, SolidColorBrush drawColor, double dx, double dy, double scaleFact)
        {
            // Side view: column stub, end plate, optional wedge and a stiffener on each side. dx
            // and dy shift the view and scaleFact multiplies the profile sizes, while InsertPoint
            // stays the scale origin.
            Point pos;
            double panWidth;
            double webHalf;
            Marks label;

            #region Position
            // panWidth lifts the column above the reference point by half of (the anchor bolt
            // height, or the larger of it and the wedge length, times _scale, minus 200), clamped
            // at zero. With an anchor height of 0.6, no wedge and scale 1000: (600 - 200) / 2 =
            // 200. It uses _scale but not scaleFact.
            if (_mj.IsWedgePresent)
            {
                panWidth = Math.Max(_wedgeLength * _scale - 200, _mj.AnchorBolts.Height * _scale - 200) / 2;
            }
            else
            {
                panWidth = (_mj.AnchorBolts.Height * _scale - 200) / 2;
            }
            if (panWidth < 0)
            {
                panWidth = 0;
            }

            // The column starts half a column height left of _insert.
            pos = new Point(_insert.X - _mj.Column.Height * _scale / 2, _insert.Y - panWidth);
            pos.X += dx;
            pos.Y += dy;

            // The plate's reference point sits half a plate thickness below pos and the wedge's a
            // full thickness below it, so the wedge starts under the plate.
            Point posPlate = new Point(pos.X, pos.Y + _mj.EndPlate.Thickness * _scale * scaleFact / 2);
            Point posWedge = new Point(pos.X, pos.Y + _mj.EndPlate.Thickness * _scale * scaleFact);
            #endregion

            #region Column
            _pfColumn = new Profile(pos, _mj.ColumnSection.Selected.Type, _mj.Column.Height * _scale * scaleFact, _mj.Column.Width * _scale * scaleFact,
                                      _mj.Column.WebThickness * _scale * scaleFact, _mj.Column.FlangeThickness * _scale * scaleFact);
            // A column longer than 0.2 is drawn 0.2 long with IsEndGaped set; a shorter one keeps
            // its length. At scale 1000 and scaleFact 1, ColumnLength 0.5 draws 200 units and 0.15
            // draws 150.
            _pfColumn.Length = (_mj.ColumnLength <= 0.2 ? _mj.ColumnLength : 0.2) * _scale * scaleFact;
            _pfColumn.SideDirection = Profile.Direction.Left;
            _pfColumn.View = Profile.ViewType.Side;
            _pfColumn.StrokeColor = drawColor;
            _pfColumn.ScaleTransOrigin = InsertPoint;
            _pfColumn.StrockeThickness = _strokeThick;
            _pfColumn.IsEndGaped = _mj.ColumnLength > 0.2;
            _pfColumn.Draw(cvs);
            _pfColumn.RotationAngle = 90;

            // webHalf is half the clear web depth between the flanges and places the label
            // relative to the plate reference.
            webHalf = (_mj.Column.Height - 2 * _mj.Column.FlangeThickness) / 2 * _scale * scaleFact;
            label = new Marks(new Point(posPlate.X - webHalf, posPlate.Y - _mj.Column.Length * _scale * scaleFact + 30),
                                  new Point(posPlate.X - webHalf, posPlate.Y - _mj.Column.Length * _scale * scaleFact - 40), Resources.All_Column);
            label.Draw(cvs);
            #endregion

            #region E-Plate
            // _plEplate is the side view plate; the stiffeners below, DrawAnhorBolt and the TP
            // dimension read its path points.
            _plEplate = new Plate(posPlate, _mj.EndPlate.Height * _scale * scaleFact, _mj.EndPlate.Width * _scale * scaleFact, _mj.EndPlate.Thickness * _scale * scaleFact, Plate.PlateType.Rectangle);
            _plEplate.View = Plate.ViewType.Left;
            _plEplate.StrokeColor = drawColor;
            _plEplate.ScaleTransOrigin = InsertPoint;
            _plEplate.StrockeThickness = _strokeThick;
            _plEplate.Draw(cvs);
            _plEplate.RotationAngle = 90;
            #endregion

            #region Wedge
            // Without a wedge _pfWedge becomes null; with forces shown the wedge is not drawn and
            // _pfWedge keeps the value it held before.
            if (!_mj.IsWedgePresent)
            {
                _pfWedge = null;
            }
            else if (!isForces)
            {
                int wedgeType = _mj.WedgeSection.Selected.Type;
                // Types 1 to 4 are drawn as a section with width and height passed in swapped
                // order, then moved right by half the width less half a flange thickness and down
                // by half the height; these moves use _scale without scaleFact. Any other type is
                // drawn in side view.
                if (wedgeType >= 1 && wedgeType <= 4)
                {
                    _pfWedge = new Profile(posWedge, wedgeType, _mj.Wedge.Width * _scale * scaleFact, _mj.Wedge.Height * _scale * scaleFact,
                                           _mj.Wedge.WebThickness * _scale * scaleFact, _mj.Wedge.FlangeThickness * _scale * scaleFact);
                    _pfWedge.View = Profile.ViewType.Section;
                    _pfWedge.RotationAngle = 90;
                    _pfWedge.InsertionPoint = new Point(_pfWedge.InsertionPoint.X + _mj.Wedge.Width * _scale / 2 - _mj.Wedge.FlangeThickness * _scale / 2,
                                                        _pfWedge.InsertionPoint.Y + _mj.Wedge.Height * _scale / 2);
                }
                else
                {
                    _pfWedge = new Profile(posWedge, wedgeType, _mj.Wedge.Height * _scale * scaleFact, _mj.Wedge.Width * _scale * scaleFact,
                                           _mj.Wedge.WebThickness * _scale * scaleFact, _mj.Wedge.FlangeThickness * _scale * scaleFact);
                    _pfWedge.View = Profile.ViewType.Side;
                    _pfWedge.RotationAngle = 90;
                }

                _pfWedge.SideDirection = Profile.Direction.Right;
                // The drawn length is WedgeLength times _scale; scaleFact does not apply to it.
                _pfWedge.Length = _mj.WedgeLength * _scale;
                _pfWedge.StrokeColor = drawColor;
                _pfWedge.ScaleTransOrigin = InsertPoint;
                _pfWedge.StrockeThickness = _strokeThick;
                _pfWedge.IsEndGaped = false;
                _pfWedge.Draw(cvs);

                webHalf = (_mj.Wedge.Height - 2 * _mj.Wedge.FlangeThickness) / 2 * _scale * scaleFact;
                label = new Marks(new Point(posPlate.X - webHalf, posPlate.Y + _mj.Wedge.Width * _scale * scaleFact - 30),
                                      new Point(posPlate.X - webHalf - 40, posPlate.Y + _mj.Wedge.Length * _scale * scaleFact - 30), Resources.ColBase_Wedge);
                label.Draw(cvs);
            }
            #endregion

            #region Stiff
            // Stiffener bases start half a plate length left of and half a thickness above the
            // plate's first path point; the right base is one plate length further right.
            Point posStif = new Point(_plEplate.PathPoints[0].X, _plEplate.PathPoints[0].Y);
            posStif.X -= _plEplate.Height / 2;
            posStif.Y -= _plEplate.Thick / 2;
            Point posStifRight = new Point(posStif.X + _plEplate.Height, posStif.Y);

            // Any of the three stiffener kinds draws the pair. DrawStif sizes both from the web
            // stiffener data with zoom 1, and isLeft -1 mirrors the right one.
            if (_mj.TrapezStiffeners.IsPresent || _mj.FlangeStiffeners.IsPresent || _mj.WebStiffeners.IsPresent)
            {
                DrawStif(posStif, 1, 1, ref _plStifLeft, cvs, Brushes.Gray);
                DrawStif(posStifRight, 1, -1, ref _plStifRight, cvs, Brushes.Gray);
            }
            else
            {
                _plStifLeft = null;
                _plStifRight = null;
            }
            #endregion
        }

        /// <summary>
        /// Draws the section.
        /// </summary>
        /// <param name="cvs">The cvs.</param>
        /// <param name="columnColor">Color of the column.</param>
        /// <param name="dx">The dx.</param>
        /// <param name="dy">The dy.</param>
        /// <param name="scaleFact">The scale fact.</param>
        //Draw section for column
        protected override void DrawSection(Canvas cvs, SolidColorBrush columnColor, double dx, double dy, double scaleFact)
        {
            // Front view sits 100 units left of _MoveToStif, plus dx and dy. The end plate, its
            // label and the filled column section share this point, and _plEplateSection and
            // _pfColumnSection are kept for the dimensions, anchor bolts and section stiffeners.
            Point pos = new Point(_MoveToStif.X - 100, _MoveToStif.Y);
            pos.X += dx;
            pos.Y += dy;

            _plEplateSection = new Plate(pos, _mj.EndPlate.Height * _scale * scaleFact, _mj.EndPlate.Width * _scale * scaleFact, _mj.EndPlate.Thickness * _scale * scaleFact, Plate.PlateType.Rectangle);
            _plEplateSection.View = Plate.ViewType.Front;
            _plEplateSection.StrokeColor = columnColor;
            _plEplateSection.ScaleTransOrigin = InsertPoint;
            _plEplateSection.StrockeThickness = _strokeThick;
            _plEplateSection.Draw(cvs);

            // The label is offset from pos by half the plate width and half the plate height.
            new Marks(new Point(pos.X + _mj.EndPlate.Width / 2 * _scale * scaleFact - 10, pos.Y - _mj.EndPlate.Height * _scale * scaleFact / 2 + 30),
                                            new Point(pos.X + _mj.EndPlate.Width / 2 * _scale * scaleFact - 10, pos.Y - _mj.EndPlate.Height * _scale * scaleFact / 2 - 40), Resources.ColBase_Endplate).Draw(cvs);

            _pfColumnSection = new Profile(pos, _mj.ColumnSection.Selected.Type, _mj.Column.Height * _scale * scaleFact, _mj.Column.Width * _scale * scaleFact,
                                           _mj.Column.WebThickness * _scale * scaleFact, _mj.Column.FlangeThickness * _scale * scaleFact);
            _pfColumnSection.FillColor = columnColor;
            _pfColumnSection.StrokeColor = columnColor;
            _pfColumnSection.ScaleTransOrigin = InsertPoint;
            _pfColumnSection.StrockeThickness = _strokeThick;
            _pfColumnSection.Draw(cvs);
        }

        /// <summary>
        /// Draws the anhor bolt.
        /// </summary>
        /// <param name="cvs">The cvs.</param>
        /// <param name="drawColor">Color of the draw.</param>
        //Draw anchor bolts
        protected override void DrawAnhorBolt(Canvas cvs, SolidColorBrush drawColor)
        {
            #region Section
            // Section view: bolt spacings are converted to drawing units, rows from ListSpaces and
            // columns from ListSpacesColumn. The map uses the same point as DrawSection but
            // without dx and dy.
            EC3Collection<double> columnDist = new EC3Collection<double>();
            EC3Collection<double> rowDist = new EC3Collection<double>();

            for (int i = 0; i < _mj.AnchorBolts.ListSpacesColumn.Count; i++)
            {
                columnDist.Add(_mj.AnchorBolts.ListSpacesColumn[i] * _scale);
            }

            for (int i = 0; i < _mj.AnchorBolts.ListSpaces.Count; i++)
            {
                rowDist.Add(_mj.AnchorBolts.ListSpaces[i] * _scale);
            }

            _bm = new Boltmap(new Point(_MoveToStif.X - 100, _MoveToStif.Y), Boltmap.BoltmapType.SquareMap, rowDist, columnDist, _mj.AnchorBolts.Diameter);
            _bm.ScaleTransOrigin = InsertPoint;
            _bm.StrockeThickness = _strokeThick;
            _bm.Draw(cvs);
            #endregion

            #region Side
            // Side view map: the same spacings are built into fresh collections for the second
            // Boltmap.
            EC3Collection<double> sideRowDist = new EC3Collection<double>();
            EC3Collection<double> sideColumnDist = new EC3Collection<double>();

            for (int i = 0; i < _mj.AnchorBolts.ListSpaces.Count; i++)
            {
                sideRowDist.Add(_mj.AnchorBolts.ListSpaces[i] * _scale);
            }

            for (int i = 0; i < _mj.AnchorBolts.ListSpacesColumn.Count; i++)
            {
                sideColumnDist.Add(_mj.AnchorBolts.ListSpacesColumn[i] * _scale);
            }

            // Starts half a plate length left of and half a thickness below the side plate's first
            // path point, then moves right by EndPlate.Height minus DistanceUpper and up one
            // thickness. With a 0.4 plate and DistanceUpper 0.05 at scale 1000, it moves 350 units
            // right.
            Point pos = new Point(_plEplate.PathPoints[0].X - _plEplate.Height / 2, _plEplate.PathPoints[0].Y + _plEplate.Thick / 2);
            pos.X += _mj.EndPlate.Height * _scale - _mj.AnchorBolts.DistanceUpper * _scale;
            pos.Y -= _plEplate.Thick;

            // This replaces the section map in _bm; Length and EffectiveLength come from the
            // anchor bolt heights, and the map is turned 90 degrees for the side view.
            _bm = new Boltmap(_mj.AnchorBolts, pos);
            _bm.Type = Boltmap.BoltmapType.IrregularMap;
            _bm.RowDist = sideRowDist;
            _bm.ColumnDist = sideColumnDist;
            _bm.BoltDiam = _mj.AnchorBolts.Diameter;
            _bm.Length = _mj.AnchorBolts.Height * _scale;
            _bm.EffectiveLength = _mj.AnchorBolts.HeightEffective * _scale;
            _bm.View = Boltmap.ViewType.Left;
            _bm.Angle = 90;
            _bm.StrockeThickness = _strokeThick;
            _bm.BoltType1 = Boltmap.BoltType.AnchorBolt;
            _bm.Draw(cvs);
            #endregion

            // Section stiffeners read _pfColumnSection, so this call also depends on DrawSection
            // having run.
            DrawSectionStiffeners(cvs);
        }

        /// <summary>
        /// Draws the stiff.
        /// </summary>
        /// <param name="ins">The ins.</param>
        /// <param name="zoom">The zoom.</param>
        /// <param name="isLeft">The is left.</param>
        /// <param name="st">The st.</param>
        /// <param name="cvs">The cvs.</param>
        /// <param name="drawColor">Color of the draw.</param>
        protected override void DrawStif(Point ins, double zoom, int isLeft, ref Plate st, Canvas cvs, SolidColorBrush drawColor)
        {
            // Takes the web stiffener data for every stiffener outline, whichever stiffener kind
            // made DrawColumn call it.
            StiffenerCutData webStif = _mj.WebStiffeners;

            // Each size is the data value times _scale and zoom. panWidth is EndPlate1 less the
            // gap Es, and slopeWidth is the part of it before the flat top of length L1.
            double panHeight = webStif.Height * _scale * zoom;
            double cutHeight = webStif.H1 * _scale * zoom;
            double cutLength = webStif.L1 * _scale * zoom;
            double gap = webStif.Es * _scale * zoom;
            double panWidth = _mj.EndPlate1 * _scale * zoom - gap;
            double slopeWidth = panWidth - cutLength;

            // Multiplying the horizontal sizes by isLeft (1 or -1) mirrors the outline; vertical
            // sizes stay unchanged.
            cutLength *= isLeft;
            gap *= isLeft;
            panWidth *= isLeft;
            slopeWidth *= isLeft;

            // Five points: start on the base line, straight up H1, slanting up to full height,
            // flat for L1, then straight down to the base line. With EndPlate1 0.1, Es 0.02, L1
            // 0.03, H1 0.05, Height 0.2, zoom 1, scale 1000 and isLeft 1: (x+20,y), (x+20,y-50),
            // (x+70,y-200), (x+100,y-200), (x+100,y). With isLeft -1 the X offsets are negated.
            Point start = new Point(ins.X + gap, ins.Y);
            // For the right stiffener the width passed here is negative; the result is stored
            // through st into the caller's field.
            st = new Plate(start, panHeight, panWidth, webStif.Thickness * _scale * zoom, Plate.PlateType.FreeShape);
            st.FreeShapePoints.Add(start);

            Point pos = new Point(start.X, start.Y - cutHeight);
            st.FreeShapePoints.Add(pos);

            pos = new Point(start.X, start.Y);
            pos.X += slopeWidth;
            pos.Y -= panHeight;
            st.FreeShapePoints.Add(pos);

            // Points 3 and 4 are built from earlier points by index, so the Add order must stay as
            // written.
            pos = new Point(st.FreeShapePoints[2].X + cutLength, st.FreeShapePoints[2].Y);
            st.FreeShapePoints.Add(pos);

            pos = new Point(st.FreeShapePoints[3].X, st.FreeShapePoints[3].Y + panHeight);
            st.FreeShapePoints.Add(pos);

            st.StrokeColor = drawColor;
            st.ScaleTransOrigin = InsertPoint;
            st.StrockeThickness = _strokeThick;
            st.Draw(cvs);
        }

        /// <summary>
        /// Draws the section stiffeners.
        /// </summary>
        /// <param name="cvs">The cvs.</param>
        protected override void DrawSectionStiffeners(Canvas cvs)
        {
            // Widths in drawing units: web stiffeners span EndPlate1 less Es, trapez stiffeners
            // the end plate height less Es at each end, flange stiffeners EndPlate2 less Es. Sizes
            // here use _scale only, and positions come from _pfColumnSection's path points.
            StiffenerCutData webStif = _mj.WebStiffeners;

            double web_w = _mj.EndPlate1 * _scale - webStif.Es * _scale;
            double trapez_w = _mj.EndPlate.Height * _scale - 2 * webStif.Es * _scale;
            double flange_w = _mj.EndPlate2 * _scale - webStif.Es * _scale;
            double web_t = webStif.Thickness * _scale;
            double trapez_t = _mj.TrapezStiffeners.Thickness * _scale;
            double flange_t = _mj.FlangeStiffeners.Thickness * _scale;
            double trapezOffset = 0;

            Point pos;

            #region Trapez
            // With trapez stiffeners, flange stiffeners lose one trapez thickness of width and are
            // pushed outward by it through trapezOffset.
            if (_mj.TrapezStiffeners.IsPresent)
            {
                flange_w -= _mj.TrapezStiffeners.Thickness * _scale;

                // The two trapez plates stand half a thickness outside the section's path points 0
                // and 1, at the section's mid-height.
                pos = new Point(_pfColumnSection.PathPoints[0].X - trapez_t / 2, _pfColumnSection.PathPoints[0].Y + _pfColumnSection.Height / 2);
                _plTrapezLeft = new Plate(pos, _mj.TrapezStiffeners.Height * _scale, trapez_w, trapez_t, Plate.PlateType.Rectangle);
                _plTrapezLeft.FillColor = Brushes.Black;
                _plTrapezLeft.View = Plate.ViewType.Top;
                _plTrapezLeft.ScaleTransOrigin = InsertPoint;
                _plTrapezLeft.StrockeThickness = _strokeThick;
                _plTrapezLeft.Draw(cvs);

                pos = new Point(_pfColumnSection.PathPoints[1].X + trapez_t / 2, _pfColumnSection.PathPoints[0].Y + _pfColumnSection.Height / 2);
                _plTrapezRight = new Plate(pos, _mj.TrapezStiffeners.Height * _scale, trapez_w, trapez_t, Plate.PlateType.Rectangle);
                _plTrapezRight.FillColor = Brushes.Black;
                _plTrapezRight.View = Plate.ViewType.Top;
                _plTrapezRight.ScaleTransOrigin = InsertPoint;
                _plTrapezRight.StrockeThickness = _strokeThick;
                _plTrapezRight.Draw(cvs);

                trapezOffset = trapez_t;
            }
            else
            {
                // Absent kinds clear their fields so no shape from an earlier call lingers.
                _plTrapezLeft = null;
                _plTrapezRight = null;
            }
            #endregion

            #region Web
            if (webStif.IsPresent)
            {
                // Web stiffeners are centred on the section's width, one half a stiffener width
                // above path point 0 and one half a stiffener width below the section's far edge.
                pos = new Point(_pfColumnSection.PathPoints[0].X + _pfColumnSection.Width / 2, _pfColumnSection.PathPoints[0].Y - web_w / 2);
                _plWebTop = new Plate(pos, webStif.Height * _scale, web_w, web_t, Plate.PlateType.Rectangle);
                _plWebTop.FillColor = Brushes.Black;
                _plWebTop.View = Plate.ViewType.Top;
                _plWebTop.ScaleTransOrigin = InsertPoint;
                _plWebTop.StrockeThickness = _strokeThick;
                _plWebTop.Draw(cvs);

                pos = new Point(_pfColumnSection.PathPoints[0].X + _pfColumnSection.Width / 2, _pfColumnSection.PathPoints[0].Y + _pfColumnSection.Height + web_w / 2);
                _plWebBottom = new Plate(pos, webStif.Height * _scale, web_w, web_t, Plate.PlateType.Rectangle);
                _plWebBottom.FillColor = Brushes.Black;
                _plWebBottom.View = Plate.ViewType.Top;
                _plWebBottom.ScaleTransOrigin = InsertPoint;
                _plWebBottom.StrockeThickness = _strokeThick;
                _plWebBottom.Draw(cvs);
            }
            else
            {
                _plWebTop = null;
                _plWebBottom = null;
            }
            #endregion

            #region Flange
            if (_mj.FlangeStiffeners.IsPresent)
            {
                // Four plates turned 90 degrees are placed by moving one point: down by the
                // section height less a thickness, right by the section width plus one stiffener
                // width and two trapezOffsets, then back up. With EndPlate2 0.1, Es 0.02 and
                // trapez thickness 0.01: flange_w 70 and trapezOffset 10, so centres sit 45 units
                // left of path point 0 and 45 right of path point 0 plus the width.
                pos = new Point(_pfColumnSection.PathPoints[0].X - trapezOffset - flange_w / 2, _pfColumnSection.PathPoints[0].Y + flange_t / 2);
                _plFlangeTopLeft = new Plate(pos, _mj.FlangeStiffeners.Height * _scale, flange_w, flange_t, Plate.PlateType.Rectangle);
                _plFlangeTopLeft.FillColor = Brushes.Black;
                _plFlangeTopLeft.View = Plate.ViewType.Top;
                _plFlangeTopLeft.RotationAngle = 90;
                _plFlangeTopLeft.ScaleTransOrigin = InsertPoint;
                _plFlangeTopLeft.StrockeThickness = _strokeThick;
                _plFlangeTopLeft.Draw(cvs);

                pos.Y += _pfColumnSection.Height - flange_t;
                _plFlangeBottomLeft = new Plate(pos, _mj.FlangeStiffeners.Height * _scale, flange_w, flange_t, Plate.PlateType.Rectangle);
                _plFlangeBottomLeft.FillColor = Brushes.Black;
                _plFlangeBottomLeft.View = Plate.ViewType.Top;
                _plFlangeBottomLeft.RotationAngle = 90;
                _plFlangeBottomLeft.ScaleTransOrigin = InsertPoint;
                _plFlangeBottomLeft.StrockeThickness = _strokeThick;
                _plFlangeBottomLeft.Draw(cvs);

                pos.X += _pfColumnSection.Width + flange_w + trapezOffset * 2;
                _plFlangeBottomRight = new Plate(pos, _mj.FlangeStiffeners.Height * _scale, flange_w, flange_t, Plate.PlateType.Rectangle);
                _plFlangeBottomRight.FillColor = Brushes.Black;
                _plFlangeBottomRight.View = Plate.ViewType.Top;
                _plFlangeBottomRight.RotationAngle = 90;
                _plFlangeBottomRight.ScaleTransOrigin = InsertPoint;
                _plFlangeBottomRight.StrockeThickness = _strokeThick;
                _plFlangeBottomRight.Draw(cvs);

                pos.Y -= _pfColumnSection.Height - flange_t;
                _plFlangeTopRight = new Plate(pos, _mj.FlangeStiffeners.Height * _scale, flange_w, flange_t, Plate.PlateType.Rectangle);
                _plFlangeTopRight.FillColor = Brushes.Black;
                _plFlangeTopRight.View = Plate.ViewType.Top;
                _plFlangeTopRight.RotationAngle = 90;
                _plFlangeTopRight.ScaleTransOrigin = InsertPoint;
                _plFlangeTopRight.StrockeThickness = _strokeThick;
                _plFlangeTopRight.Draw(cvs);
            }
            else
            {
                _plFlangeTopLeft = null;
                _plFlangeBottomLeft = null;
                _plFlangeBottomRight = null;
                _plFlangeTopRight = null;
            }
            #endregion
        }

        /// <summary>
        /// Finds the image canvas_data.
        /// </summary>
        /// <param name="cvs">The cvs.</param>
        //Set size of the canvas
        protected override void FindImageCanvas_data(Canvas cvs)
        {
            // Sizes the canvas and fixes both view anchors, the zoom and the stroke width; the
            // draw methods read these, so it must run first for each image.
            double height = 0;
            double width = 0;
            double posStif = 0;
            double posFoundation = 0;

            // Wedge types 1 to 4 take the section's H as wedge length.
            if (_mj.WedgeSection != null && _mj.WedgeSection.Selected.Type >= 1 && _mj.WedgeSection.Selected.Type <= 4)
            {
                _wedgeLength = (double)_mj.WedgeSection.Selected.H;
            }
            else
            {
                _wedgeLength = _mj.WedgeLength;
            }

            #region Height
            // Height is 50, plus the web stiffener height (at least 200), the plate thickness and
            // the deeper of wedge and anchor bolt. At scale 1000 with stiffener 0.15, plate 0.02,
            // no wedge and anchors 0.5: 50 + 200 + 20 + 500 = 770.
            height += 50;
            height += Math.Max(200, _mj.WebStiffeners.Height * _scale);
            height += _mj.EndPlate.Thickness * _scale;
            if (_mj.IsWedgePresent)
            {
                height += Math.Max(_wedgeLength * _scale, _mj.AnchorBolts.HeightEffective * _scale);
            }
            else
            {
                height += _mj.AnchorBolts.HeightEffective * _scale;
            }

            // The result is at least the end plate height plus 100, with 100 added on top; the
            // example gives max(770, 500) + 100 = 870 for a 0.4 plate.
            _canvasHeight = Math.Max(height, _mj.EndPlate.Height * _scale + 100) + 100;
            cvs.Height = _canvasHeight;
            #endregion

            #region Width
            // Width: margin, widest profile, gap and end plate, then the section area and a
            // margin. With column 0.3, wedge 0.2 and plate 0.4 by 0.3: 100 + 400 + 100 + 400 =
            // 1000 for posStif, then + 300 + 100 = 1400.
            _maxProfileHeight = Math.Max(Math.Max(_mj.Column.Height, _mj.Wedge.Height), _mj.EndPlate.Height) * _scale;

            width += 100;
            width += _maxProfileHeight;
            width += 100 + Math.Max(_mj.EndPlate.Height, _mj.EndPlate.Width) * _scale;
            posStif = width;
            width += Math.Max(_mj.Column.Height, _mj.EndPlate.Width) * _scale;
            width += 100;

            _canvasWidth = width;
            cvs.Width = _canvasWidth;
            #endregion

            #region Positions
            // Foundation positions take the foundation plate width into account alongside the
            // profile and end plate sizes.
            posFoundation = Math.Max(_maxProfileHeight, _mj.FoundPlate.Width * _scale);
            posFoundation += 100 + Math.Max(_mj.EndPlate.Height, _mj.EndPlate.Width) * _scale;
            _posFoundationX = posFoundation;

            // _insert lies 150 units right of the largest profile height, and _MoveToStif at the
            // middle of the section area, both at half height; the example gives X 550 and 1000 +
            // 300 / 2 = 1150.
            _posColumnX = _maxProfileHeight + 150;
            posStif += Math.Max(_mj.Column.Height, _mj.EndPlate.Width) * _scale / 2;
            _posFoundationX += Math.Max(_mj.FoundPlate.Width, _mj.EndPlate.Width) * _scale / 2;
            _posFoundationLabel = Math.Max(_maxProfileHeight + 50, _mj.FoundPlate.Width * _scale / 2 + 150);

            _insert = new Point(_posColumnX, _canvasHeight / 2);
            _MoveToStif = new Point(posStif, _canvasHeight / 2);
            #endregion

            // Both values are the larger rounded ratio: a 1400 by 870 canvas gives max(1.67, 2.42)
            // = 2.42.
            _finalZoom = Math.Max(Math.Round(_canvasWidth / WIDHTPLATE, 2), Math.Round(_canvasHeight / HEIGHTPLATE, 2));
            _strokeThick = Math.Max(Math.Round(_canvasWidth / WIDHTPLATE, 2), Math.Round(_canvasHeight / HEIGHTPLATE, 2));

            // If either canvas side exceeds 30000 units, the whole sizing pass reruns with a scale
            // of 10, once, even if the canvas is still too large at that scale. The pass overwrites
            // _canvasWidth, _canvasHeight, _insert, _MoveToStif, _finalZoom and _strokeThick.
            if (Math.Max(cvs.Width, cvs.Height) > 30000 && _scale != 10)
            {
                _scale = 10;
                FindImageCanvas_data(cvs);
            }
        }

        /// <summary>
        /// Draw Image to Image Canvas
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        //Draw image to canvas
        public override byte[] GetImageByData(BaseData data)
        {
            // Any data that is not ColBaseData returns null without drawing.
            ColBaseData colBase = data as ColBaseData;
            if (colBase == null)
            {
                return null;
            }
            // _mj must be set before sizing. _scale is not reset here, so once a call has dropped
            // it to 10, later calls also start and stay at 10.
            _mj = colBase;

            var cvs = new Canvas();
            FindImageCanvas_data(cvs);
            DrawImage(cvs);

            // The canvas is wrapped in a viewbox, then measured and arranged at its own size,
            // giving it a layout before SaveCanvasToByteArray renders it.
            var ViewBox = GetViewboxFromCanvas(cvs);
            ViewBox.Measure(new Size(ViewBox.Width, ViewBox.Height));
            ViewBox.Arrange(new Rect(new Size(ViewBox.Width, ViewBox.Height)));

            return SaveCanvasToByteArray(ViewBox);
        }
        #endregion
    }
}
