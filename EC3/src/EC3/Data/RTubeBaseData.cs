/*
 * Keeps a column base's end plate, anchor-bolt layout and stiffener settings in step with one
 * another, and tests whether anchor bolts run into the plate edges, the column outline or
 * stiffeners. Edits arrive through subPropertyChanged, which calls PlateHeigthChanged or re-lays
 * bolt spacing with Utils.BoltsSpacingChanged, depending on which object and property changed. Two
 * shared flags steer this. IsReCalc switches recalculation off while values are loaded or copied.
 * m_changedFlagsBlts stops the bolt handlers from reacting to notifications raised by their own
 * spacing updates. AttachedSelectors subscribes the trapezoid stiffeners and turns IsReCalc on at
 * its end.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using EC3.Draw;
using BraveRex.Data;
using EC3.Validations;
using BraveRex.Converters;
using System.ComponentModel;

namespace EC3.Data
{
    public class RTubeBaseData : ColBaseParentData
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
        /// with no page or control to report to).
        /// </summary>
        public RTubeBaseData()
        {
            // Both are created here so the stiffener properties, CheckPenetrade and the handlers
            // never find them null. stiffenersWeb starts empty, so CheckPenetrade tests no
            // web-stiffener outline until it is filled.
            stiffenersWeb = new EC3Collection<EC3Collection<Point>>();
            _trapezStiffeners = new StiffenerCutData();
        }

        /// <summary>
        /// Each inner collection is a polyline of outline points. CheckPenetrade tests each
        /// consecutive pair as a segment, so a closed shape must repeat its first point at the end.
        /// </summary>
        public EC3Collection<EC3Collection<Point>> stiffenersWeb;

        /// <summary>
        /// While present, this object's Es, H1, Height, L1 and Thickness are overwritten from
        /// _webStiffeners on each stiffener change.
        /// </summary>
        private StiffenerCutData _trapezStiffeners;
        /// <summary>
        /// The setter turns this layout choice into IsPresent flags on the two stiffener objects.
        /// </summary>
        private LocationStiffeners _locationStiffeners;
        
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.RTubeBase; }
        }

        public override void Initialize()
        {
            // Recomputes plate data with arguments 1 and 2, the same ones EndPlate1 and EndPlate2
            // pass. It then re-lays the bolt rows over the plate height with argument 0, as a
            // ListSpaces edit does.
            PlateHeigthChanged(1);
            PlateHeigthChanged(2);
            // The flag is held for the whole spacing update, so any anchor-bolt notification it
            // raises hits the early returns below instead of starting another pass. It must be
            // cleared afterwards, or later edits would be ignored.
            m_changedFlagsBlts = true;
            Utils.BoltsSpacingChanged(0, _endPlate.Height, _anchorBolts);
            m_changedFlagsBlts = false;
        }

        protected override void subPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(760))
                return;

            // The base handler runs first. Nothing below runs while IsReCalc is false, which is
            // how programmatic updates such as the stiffener copy avoid re-entering this method.
            base.subPropertyChanged(sender, e);
            if (!IsReCalc)
                return;

            if (sender == _endPlate)
            {
                // A width change recomputes with argument 0 and re-lays bolt columns over the new
                // width with argument 4, the same call a DistanceSide edit makes.
                if (e.PropertyName == DataStrings.Width)
                {
                    PlateHeigthChanged(0);
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(4, _endPlate.Width, _anchorBolts);
                    m_changedFlagsBlts = false;
                    return;
                }
                // A height change recomputes with argument 3 and re-lays bolt rows over the new
                // height with argument 0.
                if (e.PropertyName == DataStrings.Height)
                {
                    PlateHeigthChanged(3);
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(0, _endPlate.Height, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
                return;
            }
            if (sender is ProfileSelector)
            {
                // Only a new selection on the column section triggers a recompute; other selectors
                // and properties are ignored.
                if (sender == ColumnSection && e.PropertyName == DataStrings.Selected)
                {
                    PlateHeigthChanged(4);
                }
                return;
            }
            if (sender == _anchorBolts)
            {
                // DistanceLower edits change nothing else, which lets the RowsCount branch copy
                // DistanceUpper into it without a further reaction.
                if (e.PropertyName == DataStrings.DistanceLower)
                {
                    return;
                }
                if (e.PropertyName == DataStrings.DistanceUpper)
                {
                    // Skipped while a spacing update is already running, so only direct edits
                    // reach the relayout.
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    // An upper edge distance over half the plate height leaves the spacing as is.
                    // With a plate height of 400, 210 gives 420 > 400 and returns, while 200 gives
                    // 400 and proceeds. The flag is cleared before returning so later edits still
                    // react.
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
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(3, _endPlate.Width, _anchorBolts);
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.RowsCount)
                {
                    // After re-laying the rows with argument 2, DistanceUpper is copied into
                    // DistanceLower so both plate ends keep the same edge distance.
                    if (m_changedFlagsBlts)
                        return;
                    m_changedFlagsBlts = true;
                    if (_anchorBolts.DistanceUpper * 2 > _endPlate.Height)
                    {
                        m_changedFlagsBlts = false;
                        return;
                    }
                    Utils.BoltsSpacingChanged(2, _endPlate.Height, _anchorBolts);
                    _anchorBolts.DistanceLower = _anchorBolts.DistanceUpper;
                    m_changedFlagsBlts = false;
                }
                else if (e.PropertyName == DataStrings.ColumnCount)
                {
                    // Column-count changes re-lay across the width with argument 5, again without
                    // an edge-distance check.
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
                    // This is the same half-size rule, tested against the width: with a plate
                    // width of 300, a side distance of 160 (320 > 300) is rejected. When accepted,
                    // the right side distance is set equal to the left, keeping the columns
                    // symmetric.
                    if (_anchorBolts.DistanceSide * 2 > _endPlate.Width)
                    {
                        m_changedFlagsBlts = false;
                        return;
                    }
                    Utils.BoltsSpacingChanged(4, _endPlate.Width, _anchorBolts);
                    _anchorBolts.DistanceSideRight = _anchorBolts.DistanceSide;
                    m_changedFlagsBlts = false;
                }
                return;
            }
            if (sender is StiffenerCutData)
            {
                // A change from either stiffener object, web or trapezoid, copies the web
                // dimensions into the trapezoid stiffeners while those are present. Direct edits
                // to TrapezStiffeners dimensions are therefore overwritten by web values.
                if (!IsTrapezStiffenersPresent)
                    return;
                // Each assignment may notify this handler again through the trapezoid
                // subscription. With IsReCalc off, those calls stop at the IsReCalc check instead
                // of recursing.
                IsReCalc = false;
                _trapezStiffeners.Es = _webStiffeners.Es;
                _trapezStiffeners.H1 = _webStiffeners.H1;
                _trapezStiffeners.Height = _webStiffeners.Height;
                _trapezStiffeners.L1 = _webStiffeners.L1;
                _trapezStiffeners.Thickness = _webStiffeners.Thickness;
                IsReCalc = true;
            }
        }

        public LocationStiffeners StiffenersLocation
        {
            get { return _locationStiffeners; }
            set
            {
                if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(764))
                    return;
                // The value is stored and announced even while IsReCalc is false, so restoring a
                // project keeps the choice without touching the stiffener objects.
                _locationStiffeners = value;
                OnPropertyChanged(DataStrings.StiffenersLocation);
                if (!IsReCalc)
                    return;
                IsReCalc = false;
                // Each listed layout enables at most one stiffener kind, and a value not listed
                // leaves both flags unchanged. The flags are written on the objects directly with
                // IsReCalc off, so only the combined IsStiffenersPresent notification follows.
                switch (_locationStiffeners)
                {
                    case LocationStiffeners.NoStiffener:
                        _webStiffeners.IsPresent = false;
                        _trapezStiffeners.IsPresent = false;
                        break;
                    case LocationStiffeners.FlangeStiffeners:
                        _webStiffeners.IsPresent = false;
                        _trapezStiffeners.IsPresent = true;
                        break;
                    case LocationStiffeners.DiagonalStiffeners:
                        _webStiffeners.IsPresent = true;
                        _trapezStiffeners.IsPresent = false;
                        break;
                }
                IsReCalc = true;
                OnPropertyChanged(DataStrings.IsStiffenersPresent);
            }
        }

        public override double EndPlate1
        {
            get
            {
                return _ep1;
            }
            set
            {
                _ep1 = value;
                OnPropertyChanged(DataStrings.EndPlate1);
                if (IsReCalc)
                {
                    // m_plateEP records that the first edge distance was edited last, and
                    // PlateHeigthChanged is called with the same number. Both are skipped while
                    // IsReCalc is false.
                    m_plateEP = 1;
                    PlateHeigthChanged(1);
                }
            }
        }

        public override double EndPlate2
        {
            get
            {
                return _ep2;
            }
            set
            {
                _ep2 = value;
                OnPropertyChanged(DataStrings.EndPlate2);
                if (IsReCalc)
                {
                    // This mirrors EndPlate1 with the number 2.
                    m_plateEP = 2;
                    PlateHeigthChanged(2);
                }
            }
        }
        public override bool IsStiffenersPresent
        {
            // Either kind counts. The StiffenersLocation setter turns on at most one, but
            // IsTrapezStiffenersPresent can be set without clearing the web stiffeners.
            get { return IsWebStiffenersPresent || IsTrapezStiffenersPresent; }
        }

        public bool IsTrapezStiffenersPresent
        {
            get { return _trapezStiffeners.IsPresent; }
            set
            {
                // This does not change the web stiffeners or StiffenersLocation, and it notifies
                // regardless of IsReCalc.
                _trapezStiffeners.IsPresent = value;
                OnPropertyChanged(DataStrings.TrapezStiffeners);
                OnPropertyChanged(DataStrings.IsStiffenersPresent);
            }
        }

        public StiffenerCutData TrapezStiffeners
        {
            get { return _trapezStiffeners; }
            set
            {
                // Replacing the object does not move the change subscription. AttachedSelectors
                // and DetachedSelectors act on whichever object is held when they run.
                _trapezStiffeners = value;
                OnPropertyChanged(DataStrings.TrapezStiffeners);
            }
        }

        public override void AttachedSelectors(ProjectData data)
        {
            base.AttachedSelectors(data);
            // Routes trapezoid stiffener changes into subPropertyChanged, where they trigger the
            // web-to-trapezoid copy.
            SetPropertyChanged(_trapezStiffeners);
            // The rule's maximum follows the foundation plate thickness, converted to milli units
            // at attach time.
            txtHeffRule.Max = Units.ValueToMilli(_foundPlate.Thickness);
            // Recalculation is switched on only after the subscriptions are in place.
            IsReCalc = true;
        }

        public override void DetachedSelectors(ProjectData data)
        {
            base.DetachedSelectors(data);
            // Mirrors AttachedSelectors so the trapezoid stiffeners stop notifying this object.
            // IsReCalc is left as it is.
            UnSetPropertyChanged(_trapezStiffeners);
        }

        /// <summary>
        /// Builds the outer bolt centres, the plate and column outlines and, when present, six
        /// stiffener rectangles. It returns true at the first segment for which Utils.FindDist
        /// reports a hit against a bolt centre with the bolt diameter. Coordinates start at the
        /// plate corner (0,0), with X along the width and Y along the height.
        /// </summary>
        public override bool CheckPenetrade()
        {
            Point Pcenter = new Point(0, 0);
            EC3Collection<double> distBolts = new EC3Collection<double>();
            EC3Collection<double> distSpace = new EC3Collection<double>();

            // Row offsets are DistanceUpper followed by each row spacing. They are summed below
            // into Y positions.
            distBolts.Add(AnchorBolts.DistanceUpper);
            for (int d = 0; d < AnchorBolts.ListSpaces.Count; d++)
                distBolts.Add(AnchorBolts.ListSpaces[d]);

            // Column offsets are DistanceSide followed by each column spacing, summed into X
            // positions.
            distSpace.Add(AnchorBolts.DistanceSide);
            for (int c = 0; c < AnchorBolts.ListSpacesColumn.Count; c++)
                distSpace.Add(AnchorBolts.ListSpacesColumn[c]);

            // only the bolts on the outer rows and columns are checked
            EC3Collection<Point> bolts = new EC3Collection<Point>();
            Pcenter = new Point(0, 0);
            // Positions accumulate. With DistanceSide 50, column spaces [100], DistanceUpper 40
            // and row spaces [80, 80], columns sit at X 50 and 150 and rows at Y 40, 120 and 200.
            // With two columns every bolt is on an outer column, so all six are kept. Point is a
            // value type, so each Add stores a copy while Pcenter keeps moving.
            for (int i = 0; i < distSpace.Count; i++)
            {
                Pcenter.X += distSpace[i];
                Pcenter.Y = 0;
                for (int j = 0; j < distBolts.Count; j++)
                {
                    Pcenter.Y += distBolts[j];
                    // A bolt is skipped only when both its column and its row are strictly inside,
                    // so a 3 by 3 grid keeps 8 of 9 bolts.
                    if (i > 0 && i < distSpace.Count - 1 && j > 0 && j < distBolts.Count - 1)
                        continue;
                    bolts.Add(Pcenter);
                }
            }

            // The plate outline is a closed rectangle of five points with the first repeated,
            // giving four edges. Only these segments pass their edge index to FindDist; all others
            // pass -1.
            EC3Collection<Point> endPlate = new EC3Collection<Point>();
            Pcenter = new Point(0, 0);
            endPlate.Add(Pcenter);
            Pcenter.X = EndPlate.Width;
            endPlate.Add(Pcenter);
            Pcenter.Y = EndPlate.Height;
            endPlate.Add(Pcenter);
            Pcenter.X = 0;
            endPlate.Add(Pcenter);
            endPlate.Add(endPlate[0]);

            // The column outline is centred across the width and starts EndPlate1 from the plate
            // edge. With plate width 400 and column width 200, it spans X 100 to 300.
            EC3Collection<Point> columnContour = new EC3Collection<Point>();
            Pcenter = new Point(0, 0);
            Pcenter.X += (EndPlate.Width - Column.Width) / 2;
            Pcenter.Y += EndPlate1;
            columnContour.Add(Pcenter);
            Pcenter.X += Column.Width;
            columnContour.Add(Pcenter);
            Pcenter.Y += Column.Height;
            columnContour.Add(Pcenter);
            Pcenter.X -= Column.Width;
            columnContour.Add(Pcenter);
            Pcenter.Y -= Column.Height;
            columnContour.Add(Pcenter);

            double b = 0;
            EC3Collection<Point> stiffenerFlangeTop = new EC3Collection<Point>();
            EC3Collection<Point> stiffenerFlangeBot = new EC3Collection<Point>();
            EC3Collection<Point> trapezoiumV = new EC3Collection<Point>();
            EC3Collection<Point> trapezoiumBot = new EC3Collection<Point>();
            EC3Collection<Point> stiffenerLeft = new EC3Collection<Point>();
            EC3Collection<Point> stiffenerRight = new EC3Collection<Point>();

            // Without trapezoid stiffeners these lists stay empty and their loops below do
            // nothing. The geometry takes Es from WebStiffeners, which matches the trapezoid copy.
            if (IsTrapezStiffenersPresent)
            {
                Pcenter = new Point(0, 0);
                // This is the flange strip left of the column, from X = Es to the column face and
                // Thickness tall from EndPlate1. With plate width 400, column width 200 and Es 20,
                // b is 80 and the strip spans X 20 to 100.
                b = (EndPlate.Width - Column.Width) / 2 - WebStiffeners.Es;
                Pcenter.X += WebStiffeners.Es;
                Pcenter.Y += EndPlate1;
                stiffenerFlangeTop.Add(Pcenter);
                Pcenter.Y += TrapezStiffeners.Thickness;
                stiffenerFlangeTop.Add(Pcenter);
                Pcenter.X += b;
                stiffenerFlangeTop.Add(Pcenter);
                Pcenter.Y -= TrapezStiffeners.Thickness;
                stiffenerFlangeTop.Add(Pcenter);
                Pcenter.X -= b;
                stiffenerFlangeTop.Add(Pcenter);

                // The matching strip at the far end starts at Height - EndPlate1 and extends
                // Thickness back toward the column.
                Pcenter = new Point(0, 0);
                b = (EndPlate.Width - Column.Width) / 2 - WebStiffeners.Es;
                Pcenter.X += WebStiffeners.Es;
                Pcenter.Y += EndPlate.Height - EndPlate1;
                stiffenerFlangeBot.Add(Pcenter);
                Pcenter.Y -= TrapezStiffeners.Thickness;
                stiffenerFlangeBot.Add(Pcenter);
                Pcenter.X += b;
                stiffenerFlangeBot.Add(Pcenter);
                Pcenter.Y += TrapezStiffeners.Thickness;
                stiffenerFlangeBot.Add(Pcenter);
                Pcenter.X -= b;
                stiffenerFlangeBot.Add(Pcenter);

                // These are the same strips right of the column, from its right face. In the
                // example above they span X 300 to 380, leaving Es to the plate edge.
                Pcenter = new Point(0, 0);
                b = (EndPlate.Width - Column.Width) / 2 - WebStiffeners.Es;
                Pcenter.X += (EndPlate.Width + Column.Width) / 2;
                Pcenter.Y += EndPlate1;
                trapezoiumV.Add(Pcenter);
                Pcenter.Y += TrapezStiffeners.Thickness;
                trapezoiumV.Add(Pcenter);
                Pcenter.X += b;
                trapezoiumV.Add(Pcenter);
                Pcenter.Y -= TrapezStiffeners.Thickness;
                trapezoiumV.Add(Pcenter);
                Pcenter.X -= b;
                trapezoiumV.Add(Pcenter);

                Pcenter = new Point(0, 0);
                b = (EndPlate.Width - Column.Width) / 2 - WebStiffeners.Es;
                Pcenter.X += (EndPlate.Width + Column.Width) / 2;
                Pcenter.Y += EndPlate.Height - EndPlate1;
                trapezoiumBot.Add(Pcenter);
                Pcenter.Y -= TrapezStiffeners.Thickness;
                trapezoiumBot.Add(Pcenter);
                Pcenter.X += b;
                trapezoiumBot.Add(Pcenter);
                Pcenter.Y += TrapezStiffeners.Thickness;
                trapezoiumBot.Add(Pcenter);
                Pcenter.X -= b;
                trapezoiumBot.Add(Pcenter);

                // Vertical strips Thickness wide lie against the outside of each column face,
                // running from Es to Height - Es. With height 500 and Es 20, b is 460.
                Pcenter = new Point(0, 0);
                b = EndPlate.Height - 2 * WebStiffeners.Es;
                Pcenter.X += (EndPlate.Width - Column.Width) / 2 - TrapezStiffeners.Thickness;
                Pcenter.Y += WebStiffeners.Es;
                stiffenerLeft.Add(Pcenter);
                Pcenter.Y += b;
                stiffenerLeft.Add(Pcenter);
                Pcenter.X += TrapezStiffeners.Thickness;
                stiffenerLeft.Add(Pcenter);
                Pcenter.Y -= b;
                stiffenerLeft.Add(Pcenter);
                Pcenter.X -= TrapezStiffeners.Thickness;
                stiffenerLeft.Add(Pcenter);

                Pcenter = new Point(0, 0);
                b = EndPlate.Height - 2 * WebStiffeners.Es;
                Pcenter.X += (EndPlate.Width + Column.Width) / 2;
                Pcenter.Y += WebStiffeners.Es;
                stiffenerRight.Add(Pcenter);
                Pcenter.Y += b;
                stiffenerRight.Add(Pcenter);
                Pcenter.X += TrapezStiffeners.Thickness;
                stiffenerRight.Add(Pcenter);
                Pcenter.Y -= b;
                stiffenerRight.Add(Pcenter);
                Pcenter.X -= TrapezStiffeners.Thickness;
                stiffenerRight.Add(Pcenter);
            }

            // Each kept bolt is tested against the column, the plate edges, each web-stiffener
            // polyline and the six stiffener rectangles, in that order. The diameter is converted
            // from milli units before each test.
            for (int y = 0; y < bolts.Count; y++)
            {
                for (int i = 0; i < columnContour.Count - 1; i++)
                    if (Utils.FindDist(
                       columnContour[i].X, columnContour[i + 1].X, columnContour[i].Y, columnContour[i + 1].Y,
                       bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), -1))
                        return true;

                for (int i = 0; i < endPlate.Count - 1; i++)
                    if (Utils.FindDist(
                       endPlate[i].X, endPlate[i + 1].X, endPlate[i].Y, endPlate[i + 1].Y,
                       bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), i))
                        return true;

                // Web loops are used as stored, so an open polyline leaves its closing side
                // untested.
                foreach (EC3Collection<Point> loop in stiffenersWeb)
                {
                    for (int i = 0; i < loop.Count - 1; i++)
                        if (Utils.FindDist(loop[i].X, loop[i + 1].X, loop[i].Y, loop[i + 1].Y,
                           bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), -1))
                            return true;
                }

                for (int i = 0; i < stiffenerFlangeTop.Count - 1; i++)
                    if (Utils.FindDist(
                       stiffenerFlangeTop[i].X, stiffenerFlangeTop[i + 1].X, stiffenerFlangeTop[i].Y, stiffenerFlangeTop[i + 1].Y,
                       bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), -1))
                        return true;

                for (int i = 0; i < stiffenerFlangeBot.Count - 1; i++)
                    if (Utils.FindDist(
                       stiffenerFlangeBot[i].X, stiffenerFlangeBot[i + 1].X, stiffenerFlangeBot[i].Y, stiffenerFlangeBot[i + 1].Y,
                       bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), -1))
                        return true;

                for (int i = 0; i < trapezoiumV.Count - 1; i++)
                    if (Utils.FindDist(
                       trapezoiumV[i].X, trapezoiumV[i + 1].X, trapezoiumV[i].Y, trapezoiumV[i + 1].Y,
                       bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), -1))
                        return true;

                for (int i = 0; i < trapezoiumBot.Count - 1; i++)
                    if (Utils.FindDist(
                       trapezoiumBot[i].X, trapezoiumBot[i + 1].X, trapezoiumBot[i].Y, trapezoiumBot[i + 1].Y,
                       bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), -1))
                        return true;

                for (int i = 0; i < stiffenerLeft.Count - 1; i++)
                    if (Utils.FindDist(
                       stiffenerLeft[i].X, stiffenerLeft[i + 1].X, stiffenerLeft[i].Y, stiffenerLeft[i + 1].Y,
                       bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), -1))
                        return true;

                for (int i = 0; i < stiffenerRight.Count - 1; i++)
                    if (Utils.FindDist(
                       stiffenerRight[i].X, stiffenerRight[i + 1].X, stiffenerRight[i].Y, stiffenerRight[i + 1].Y,
                       bolts[y].X, bolts[y].Y, Units.MilliToValue(AnchorBolts.Diameter), -1))
                        return true;
            }

            // Reached when no segment reported a hit for any kept bolt. At least one bolt, at
            // (DistanceSide, DistanceUpper), is always tested.
            return false;
        }
        
    }
}
