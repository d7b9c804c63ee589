/*
 * Keeps the data of a column-base connection and keeps its anchor-bolt layout in line with the end
 * plate as values change. Edits to the end plate, the column section or the anchor bolts arrive in
 * subPropertyChanged, which calls PlateHeigthChanged and Utils.BoltsSpacingChanged with a mode
 * code. The shared m_changedFlagsBlts flag stops the bolt notices raised by that redistribution
 * from starting another one. AttachedSelectors subscribes the flange and trapezoidal stiffeners
 * and then sets IsReCalc, which the handler and the EndPlate setters test before recalculating.
 * CheckPenetrade lays out the plate, column and stiffener outlines and the outer bolt positions in
 * plate coordinates, and reports true as soon as Utils.FindDist flags a bolt against any outline
 * segment.
 */
using EC3.Draw;
using BraveRex.Converters;
using BraveRex.Data;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;


namespace EC3.Data
{
    /// <summary>
    /// Adds flange and trapezoidal stiffeners, a flange weld thickness and end-plate-driven bolt
    /// spacing rules to the shared column-base parent.
    /// </summary>
    public class ColBaseData : ColBaseParentData
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
        /// with no page or control to report to).
        /// </summary>
        public ColBaseData()
        {
            // Both stiffener sets are created here because IsFlangeStiffenersPresent,
            // IsTrapezStiffenersPresent and CheckPenetrade read their members directly.
            _flangeStiffeners = new StiffenerCutData();
            _trapezStiffeners = new StiffenerCutData();
        }

        /// <summary>
        /// Backing fields for FlangeStiffeners and TrapezStiffeners; AttachedSelectors and
        /// DetachedSelectors subscribe and unsubscribe whatever objects these hold when they run.
        /// </summary>
        private StiffenerCutData _flangeStiffeners, _trapezStiffeners;

        /// <summary>
        /// Protected so derived types can read it; within this class it is written only through
        /// WeldThickFlange, which raises a change notice.
        /// </summary>
        protected double _weldThickFlange;

        /// <summary>
        /// The type comes from the class itself, so it is kept out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.ColBase; }
        }

        /// <summary>
        /// Brings derived plate and bolt values in line with the current plate: it runs
        /// PlateHeigthChanged for cases 1 and 2, the same cases the EndPlate1 and EndPlate2 setters
        /// use, then spreads the bolt rows over the plate height with mode 0.
        /// </summary>
        public override void Initialize()
        {
            PlateHeigthChanged(1);
            PlateHeigthChanged(2);
            // The flag is raised around the redistribution so the bolt notices it produces return
            // early in subPropertyChanged instead of triggering another redistribution.
            m_changedFlagsBlts = true;
            Utils.BoltsSpacingChanged(0, _endPlate.Height, _anchorBolts);
            m_changedFlagsBlts = false;
        }

        /// <summary>
        /// Routes change notices from the end plate, profile selectors and anchor bolts. The base
        /// handler always runs first; the connection-specific work below runs only while IsReCalc
        /// is true.
        /// </summary>
        protected override void subPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.subPropertyChanged(sender, e);
            if (!IsReCalc)
                return;

            if (sender == _endPlate)
            {
                if (e.PropertyName == DataStrings.Width)
                {
                    // A width change recalculates case 0, then spreads the bolt columns over the
                    // new width with mode 4.
                    PlateHeigthChanged(0);
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(4, _endPlate.Width, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.Height)
                {
                    // A height change recalculates case 3 and spreads the bolt rows over the new
                    // height with mode 0, the same call Initialize makes.
                    PlateHeigthChanged(3);
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(0, _endPlate.Height, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
            }
            else if (sender is ProfileSelector)
            {
                // Only a new selection in the column section matters; other profile selectors and
                // other properties are ignored.
                if (sender == ColumnSection && e.PropertyName == DataStrings.Selected)
                    PlateHeigthChanged(4);
            }
            else if (sender == _anchorBolts)
            {
                // Each anchor-bolt branch follows one pattern: return if a redistribution is
                // already running, raise the flag, skip when an edge distance is more than half
                // the plate dimension, otherwise redistribute, and lower the flag on every exit so
                // later edits are not blocked.
                if (e.PropertyName == DataStrings.DistanceLower)
                {
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    // Twice this distance would exceed the plate, e.g. DistanceLower 320 on a 600
                    // high plate gives 640 > 600, so the new value is kept but the spacing is not
                    // recomputed.
                    if (_anchorBolts.DistanceLower * 2 > _endPlate.Height)
                    {
                        m_changedFlagsBlts = false;
                        return;
                    }
                    // Upper and lower edge distances both use mode 1 over the plate height.
                    Utils.BoltsSpacingChanged(1, _endPlate.Height, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.DistanceUpper)
                {
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    if (_anchorBolts.DistanceUpper * 2 > _endPlate.Height)
                    {
                        m_changedFlagsBlts = false;
                        return;
                    }
                    Utils.BoltsSpacingChanged(1, _endPlate.Height, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.ListSpaces)
                {
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    // The fit test in this branch reads DistanceUpper; while it is within half the
                    // height, the edited row spaces are redistributed with mode 0.
                    if (_anchorBolts.DistanceUpper * 2 > _endPlate.Height)
                    {
                        m_changedFlagsBlts = false;
                        return;
                    }
                    Utils.BoltsSpacingChanged(0, _endPlate.Height, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.ListSpacesColumn)
                {
                    // Column spaces are spread across the plate width with mode 3, with no fit
                    // test.
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(3, _endPlate.Width, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.RowsCount)
                {
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    // As for the list of row spaces, the fit test reads DistanceUpper against half
                    // the plate height.
                    if (_anchorBolts.DistanceUpper * 2 > _endPlate.Height)
                    {
                        m_changedFlagsBlts = false;
                        return;
                    }
                    // Mode 2 re-spreads the rows after the row count changes.
                    Utils.BoltsSpacingChanged(2, _endPlate.Height, _anchorBolts);
                    // Copying the upper distance makes both edge distances equal; the
                    // DistanceLower notice this raises returns early because the flag is still
                    // set.
                    _anchorBolts.DistanceLower = _anchorBolts.DistanceUpper;
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.ColumnCount)
                {
                    // Column count changes use mode 5 across the width, again without a fit test.
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(5, _endPlate.Width, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.DistanceSide)
                {
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    // Side distances are tested against half the plate width, e.g. 160 on a 300
                    // wide plate gives 320 > 300 and the change is not spread.
                    if (_anchorBolts.DistanceSide * 2 > _endPlate.Width)
                    {
                        m_changedFlagsBlts = false;
                        return;
                    }
                    Utils.BoltsSpacingChanged(4, _endPlate.Width, _anchorBolts);
                    // The right side distance is set equal to the left one; its own notice is
                    // absorbed by the raised flag.
                    _anchorBolts.DistanceSideRight = _anchorBolts.DistanceSide;
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.DistanceSideRight)
                {
                    // A right side distance is tested against half the width in the same way
                    // before mode 4 runs.
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    if (_anchorBolts.DistanceSideRight * 2 > _endPlate.Width)
                    {
                        m_changedFlagsBlts = false;
                        return;
                    }
                    Utils.BoltsSpacingChanged(4, _endPlate.Width, _anchorBolts);
                    _anchorBolts.DistanceSideRight = _anchorBolts.DistanceSide;
                    m_changedFlagsBlts = false;
                }
            }
        }

        /// <summary>
        /// Stores the value and notifies listeners before any recalculation; while IsReCalc is true
        /// it records 1 in m_plateEP and recalculates case 1, and EndPlate2 does the same with 2.
        /// </summary>
        public override double EndPlate1
        {
            get { return _ep1; }
            set
            {
                _ep1 = value;
                OnPropertyChanged(DataStrings.EndPlate1);
                if (IsReCalc)
                {
                    m_plateEP = 1;
                    PlateHeigthChanged(1);
                }
            }
        }

        public override double EndPlate2
        {
            get { return _ep2; }
            set
            {
                _ep2 = value;
                OnPropertyChanged(DataStrings.EndPlate2);
                if (IsReCalc)
                {
                    m_plateEP = 2;
                    PlateHeigthChanged(2);
                }
            }
        }

        /// <summary>
        /// A stored value with a change notice; nothing in this class recalculates when it changes.
        /// </summary>
        public double WeldThickFlange
        {
            get { return _weldThickFlange; }
            set
            {
                _weldThickFlange = value;
                OnPropertyChanged(DataStrings.WeldThickFlange);
            }
        }

        /// <summary>
        /// True when any of the web, flange or trapezoidal stiffener sets is marked present.
        /// </summary>
        public override bool IsStiffenersPresent
        {
            get
            {
                return IsWebStiffenersPresent || IsFlangeStiffenersPresent || IsTrapezStiffenersPresent;
            }
        }

        /// <summary>
        /// The setter raises both its own notice and IsStiffenersPresent, because the aggregate has
        /// no backing field and bindings to it would otherwise not refresh;
        /// IsTrapezStiffenersPresent does the same.
        /// </summary>
        public bool IsFlangeStiffenersPresent
        {
            get { return _flangeStiffeners.IsPresent; }
            set
            {
                _flangeStiffeners.IsPresent = value;
                OnPropertyChanged(DataStrings.FlangeStiffeners);
                OnPropertyChanged(DataStrings.IsStiffenersPresent);
            }
        }

        public bool IsTrapezStiffenersPresent
        {
            get { return _trapezStiffeners.IsPresent; }
            set
            {
                _trapezStiffeners.IsPresent = value;
                OnPropertyChanged(DataStrings.TrapezStiffeners);
                OnPropertyChanged(DataStrings.IsStiffenersPresent);
            }
        }

        /// <summary>
        /// Replacing the whole object raises only FlangeStiffeners; the IsPresent properties read
        /// through the new object at once.
        /// </summary>
        public StiffenerCutData FlangeStiffeners
        {
            get { return _flangeStiffeners; }
            set { _flangeStiffeners = value; OnPropertyChanged(DataStrings.FlangeStiffeners); }
        }

        public StiffenerCutData TrapezStiffeners
        {
            get { return _trapezStiffeners; }
            set { _trapezStiffeners = value; OnPropertyChanged(DataStrings.TrapezStiffeners); }
        }

        /// <summary>
        /// Subscribes to the two extra stiffener sets after the base hooks its own parts, caps the
        /// txtHeffRule input at the foundation plate thickness in millimetres, and only then turns
        /// recalculation on.
        /// </summary>
        public override void AttachedSelectors(ProjectData data)
        {
            base.AttachedSelectors(data);
            SetPropertyChanged(_flangeStiffeners);
            SetPropertyChanged(_trapezStiffeners);
            txtHeffRule.Max = Units.ValueToMilli(_foundPlate.Thickness);
            IsReCalc = true;
        }

        /// <summary>
        /// Undoes the two extra stiffener subscriptions after the base detaches; IsReCalc is left
        /// as it is.
        /// </summary>
        public override void DetachedSelectors(ProjectData data)
        {
            base.DetachedSelectors(data);
            UnSetPropertyChanged(_flangeStiffeners);
            UnSetPropertyChanged(_trapezStiffeners);
        }

        /// <summary>
        /// Returns true at the first outer bolt and outline segment for which Utils.FindDist
        /// returns true, and false if none does. All geometry is in plate coordinates: origin at
        /// one plate corner, X across the width, Y along the height.
        /// </summary>
        public override bool CheckPenetrade()
        {
            Point point;
            int i, j, k;
            double offset = 0;
            EC3Collection<double> rowSpaces = new EC3Collection<double>();
            EC3Collection<double> columnSpaces = new EC3Collection<double>();

            // Row positions are cumulative: the upper edge distance then each row space, e.g.
            // DistanceUpper 50 with spaces 100 and 100 puts rows at Y 50, 150 and 250; columns
            // build up the same way from DistanceSide.
            rowSpaces.Add(AnchorBolts.DistanceUpper);
            for (i = 0; i < AnchorBolts.ListSpaces.Count; i++)
            {
                rowSpaces.Add(AnchorBolts.ListSpaces[i]);
            }
            columnSpaces.Add(AnchorBolts.DistanceSide);
            for (i = 0; i < AnchorBolts.ListSpacesColumn.Count; i++)
            {
                columnSpaces.Add(AnchorBolts.ListSpacesColumn[i]);
            }

            //outer bolts only
            EC3Collection<Point> bolts = new EC3Collection<Point>();
            // Point is a value type, so each Add stores a copy and the running point can keep
            // moving.
            point = new Point(0, 0);
            for (i = 0; i < columnSpaces.Count; i++)
            {
                point.X += columnSpaces[i];
                point.Y = 0;
                for (j = 0; j < rowSpaces.Count; j++)
                {
                    point.Y += rowSpaces[j];
                    // Only bolts in the first or last column or row are kept; with 3 columns and 3
                    // rows the middle bolt (i 1, j 1) is skipped, leaving 8.
                    if (i <= 0 || i >= columnSpaces.Count - 1 || j <= 0 || j >= rowSpaces.Count - 1)
                        bolts.Add(point);
                }
            }

            //plate
            EC3Collection<Point> plateLines = new EC3Collection<Point>();
            // Four corners with the first repeated at the end, so the segment loop also checks the
            // closing edge; segments 0 to 3 run bottom, right, top, left.
            point = new Point(0, 0);
            plateLines.Add(point);
            point.X = EndPlate.Width;
            plateLines.Add(point);
            point.Y = EndPlate.Height;
            plateLines.Add(point);
            point.X = 0;
            plateLines.Add(point);
            plateLines.Add(plateLines[0]);

            //column
            EC3Collection<Point> columnLines = new EC3Collection<Point>();
            // I-section outline centred across the plate width, starting at Y = EndPlate1 with the
            // section height along Y; 13 points trace the lower flange, web and upper flange and
            // end where they began.
            point = new Point(0, 0);
            point.X += (EndPlate.Width - Column.Width) / 2;
            point.Y += EndPlate1;
            columnLines.Add(point);
            point.X += Column.Width;
            columnLines.Add(point);
            point.Y += Column.FlangeThickness;
            columnLines.Add(point);
            point.X -= (Column.Width - Column.WebThickness) / 2;
            columnLines.Add(point);
            point.Y += Column.Height - 2 * Column.FlangeThickness;
            columnLines.Add(point);
            point.X += (Column.Width - Column.WebThickness) / 2;
            columnLines.Add(point);
            point.Y += Column.FlangeThickness;
            columnLines.Add(point);
            point.X -= Column.Width;
            columnLines.Add(point);
            point.Y -= Column.FlangeThickness;
            columnLines.Add(point);
            point.X += (Column.Width - Column.WebThickness) / 2;
            columnLines.Add(point);
            point.Y -= Column.Height - 2 * Column.FlangeThickness;
            columnLines.Add(point);
            point.X -= (Column.Width - Column.WebThickness) / 2;
            columnLines.Add(point);
            point.Y -= Column.FlangeThickness;
            columnLines.Add(point);

            //web stiffeners
            EC3Collection<Point> webLower = new EC3Collection<Point>();
            EC3Collection<Point> webUpper = new EC3Collection<Point>();
            // Web stiffeners are rectangles one thickness wide, centred on the plate width, one
            // rising from Es and one falling from the plate height minus Es.
            if (WebStiffeners.IsPresent)
            {
                // The length stops each piece at half of the height left over by the column, e.g.
                // plate height 600, column height 300 and Es 20 give 130, so the lower piece spans
                // Y 20 to 150 and the upper 580 down to 450.
                offset = (EndPlate.Height - Column.Height) / 2 - WebStiffeners.Es;
                point = new Point(0, 0);
                point.X += (EndPlate.Width - WebStiffeners.Thickness) / 2;
                point.Y += WebStiffeners.Es;
                webLower.Add(point);
                point.Y += offset;
                webLower.Add(point);
                point.X += WebStiffeners.Thickness;
                webLower.Add(point);
                point.Y -= offset;
                webLower.Add(point);
                point.X -= WebStiffeners.Thickness;
                webLower.Add(point);

                offset = (EndPlate.Height - Column.Height) / 2 - WebStiffeners.Es;
                point = new Point(0, 0);
                point.X += (EndPlate.Width - WebStiffeners.Thickness) / 2;
                point.Y += EndPlate.Height - WebStiffeners.Es;
                webUpper.Add(point);
                point.Y -= offset;
                webUpper.Add(point);
                point.X += WebStiffeners.Thickness;
                webUpper.Add(point);
                point.Y += offset;
                webUpper.Add(point);
                point.X -= WebStiffeners.Thickness;
                webUpper.Add(point);
            }

            //flange stiffeners
            EC3Collection<Point> flangeLowerLeft = new EC3Collection<Point>();
            EC3Collection<Point> flangeUpperLeft = new EC3Collection<Point>();
            EC3Collection<Point> flangeLowerRight = new EC3Collection<Point>();
            EC3Collection<Point> flangeUpperRight = new EC3Collection<Point>();
            if (FlangeStiffeners.IsPresent)
            {
                point = new Point(0, 0);
                // Flange stiffeners run from Es in from the plate side to the column edge, e.g.
                // plate width 400, column width 200 and Es 20 give 80, spanning X 20 to 100; they
                // take Es from the web stiffener data and sit at EndPlate1 from the bottom or the
                // top.
                offset = (EndPlate.Width - Column.Width) / 2 - WebStiffeners.Es;
                point.X += WebStiffeners.Es;
                point.Y += EndPlate1;
                flangeLowerLeft.Add(point);
                point.Y += FlangeStiffeners.Thickness;
                flangeLowerLeft.Add(point);
                point.X += offset;
                flangeLowerLeft.Add(point);
                point.Y -= FlangeStiffeners.Thickness;
                flangeLowerLeft.Add(point);
                point.X -= offset;
                flangeLowerLeft.Add(point);

                point = new Point(0, 0);
                offset = (EndPlate.Width - Column.Width) / 2 - WebStiffeners.Es;
                point.X += WebStiffeners.Es;
                point.Y += EndPlate.Height - EndPlate1;
                flangeUpperLeft.Add(point);
                point.Y -= FlangeStiffeners.Thickness;
                flangeUpperLeft.Add(point);
                point.X += offset;
                flangeUpperLeft.Add(point);
                point.Y += FlangeStiffeners.Thickness;
                flangeUpperLeft.Add(point);
                point.X -= offset;
                flangeUpperLeft.Add(point);

                point = new Point(0, 0);
                offset = (EndPlate.Width - Column.Width) / 2 - WebStiffeners.Es;
                // The right-hand pieces start at the right column edge, X 300 in that example, and
                // run 80 further to X 380.
                point.X += (EndPlate.Width + Column.Width) / 2;
                point.Y += EndPlate1;
                flangeLowerRight.Add(point);
                point.Y += FlangeStiffeners.Thickness;
                flangeLowerRight.Add(point);
                point.X += offset;
                flangeLowerRight.Add(point);
                point.Y -= FlangeStiffeners.Thickness;
                flangeLowerRight.Add(point);
                point.X -= offset;
                flangeLowerRight.Add(point);

                point = new Point(0, 0);
                offset = (EndPlate.Width - Column.Width) / 2 - WebStiffeners.Es;
                point.X += (EndPlate.Width + Column.Width) / 2;
                point.Y += EndPlate.Height - EndPlate1;
                flangeUpperRight.Add(point);
                point.Y -= FlangeStiffeners.Thickness;
                flangeUpperRight.Add(point);
                point.X += offset;
                flangeUpperRight.Add(point);
                point.Y += FlangeStiffeners.Thickness;
                flangeUpperRight.Add(point);
                point.X -= offset;
                flangeUpperRight.Add(point);
            }

            //trapezoidal stiffeners
            EC3Collection<Point> trapezLeft = new EC3Collection<Point>();
            EC3Collection<Point> trapezRight = new EC3Collection<Point>();
            if (TrapezStiffeners.IsPresent)
            {
                point = new Point(0, 0);
                // Trapezoidal stiffeners are strips one thickness wide against each side of the
                // column, spanning the plate height less Es at each end.
                offset = EndPlate.Height - 2 * WebStiffeners.Es;
                point.X += (EndPlate.Width - Column.Width) / 2 - TrapezStiffeners.Thickness;
                point.Y += WebStiffeners.Es;
                trapezLeft.Add(point);
                point.Y += offset;
                trapezLeft.Add(point);
                point.X += TrapezStiffeners.Thickness;
                trapezLeft.Add(point);
                point.Y -= offset;
                trapezLeft.Add(point);
                point.X -= TrapezStiffeners.Thickness;
                trapezLeft.Add(point);

                point = new Point(0, 0);
                offset = EndPlate.Height - 2 * WebStiffeners.Es;
                point.X += (EndPlate.Width + Column.Width) / 2;
                point.Y += WebStiffeners.Es;
                trapezRight.Add(point);
                point.Y += offset;
                trapezRight.Add(point);
                point.X += TrapezStiffeners.Thickness;
                trapezRight.Add(point);
                point.Y -= offset;
                trapezRight.Add(point);
                point.X -= TrapezStiffeners.Thickness;
                trapezRight.Add(point);
            }

            // Absent stiffener sets hold no points, so their loops run zero times; every test
            // passes the bolt diameter converted from millimetres with Units.MilliToValue.
            for (k = 0; k < bolts.Count; k++)
            {
                for (i = 0; i < columnLines.Count - 1; i++)
                {
                    if (Utils.FindDist(columnLines[i].X, columnLines[i + 1].X, columnLines[i].Y, columnLines[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
                for (i = 0; i < plateLines.Count - 1; i++)
                {
                    // Plate edges pass their segment index 0 to 3 to Utils.FindDist, while every
                    // other outline passes -1.
                    if (Utils.FindDist(plateLines[i].X, plateLines[i + 1].X, plateLines[i].Y, plateLines[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), i)) return true;
                }
                for (i = 0; i < webLower.Count - 1; i++)
                {
                    if (Utils.FindDist(webLower[i].X, webLower[i + 1].X, webLower[i].Y, webLower[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
                for (i = 0; i < webUpper.Count - 1; i++)
                {
                    if (Utils.FindDist(webUpper[i].X, webUpper[i + 1].X, webUpper[i].Y, webUpper[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
                for (i = 0; i < flangeLowerLeft.Count - 1; i++)
                {
                    if (Utils.FindDist(flangeLowerLeft[i].X, flangeLowerLeft[i + 1].X, flangeLowerLeft[i].Y, flangeLowerLeft[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
                for (i = 0; i < flangeUpperLeft.Count - 1; i++)
                {
                    if (Utils.FindDist(flangeUpperLeft[i].X, flangeUpperLeft[i + 1].X, flangeUpperLeft[i].Y, flangeUpperLeft[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
                for (i = 0; i < flangeLowerRight.Count - 1; i++)
                {
                    if (Utils.FindDist(flangeLowerRight[i].X, flangeLowerRight[i + 1].X, flangeLowerRight[i].Y, flangeLowerRight[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
                for (i = 0; i < flangeUpperRight.Count - 1; i++)
                {
                    if (Utils.FindDist(flangeUpperRight[i].X, flangeUpperRight[i + 1].X, flangeUpperRight[i].Y, flangeUpperRight[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
                for (i = 0; i < trapezLeft.Count - 1; i++)
                {
                    if (Utils.FindDist(trapezLeft[i].X, trapezLeft[i + 1].X, trapezLeft[i].Y, trapezLeft[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
                for (i = 0; i < trapezRight.Count - 1; i++)
                {
                    if (Utils.FindDist(trapezRight[i].X, trapezRight[i + 1].X, trapezRight[i].Y, trapezRight[i + 1].Y, bolts[k].X, bolts[k].Y, Units.MilliToValue(AnchorBolts.Diameter), -1)) return true;
                }
            }
            // Reached only when no outer bolt matched any segment of any outline.
            return false;
        }

    }
}
