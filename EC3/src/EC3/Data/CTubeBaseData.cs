/*
 * Keeps a tube-column base connection's geometry consistent as its parts change. When the end
 * plate diameter or the column section changes, it rederives the plate overhang, respaces the
 * anchor bolts and resets the upper limits of the Heff and stiffener-spacing rules. The EndPlate1
 * setter works the other way and rebuilds the diameter from the overhang. While it updates,
 * m_isRecalc inside PlateHeigthChanged and m_changedFlagsBlts around bolt respacing keep its own
 * edits from feeding back into it. Nothing reacts until AttachedSelectors has set the rule limits
 * and switched IsReCalc on.
 */
using System;

using BraveRex;
using BraveRex.Converters;
using BraveRex.Data;
using EC3.Draw;
using EC3.Validations;
using System.Windows;

namespace EC3.Data
{
    public class CTubeBaseData : ColBaseParentData
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules: the
        /// number of stiffeners is checked under its control on the stiffeners page (as the base
        /// class registers its rules); the other rules name no control of the pages.
        /// </summary>
        public CTubeBaseData()
        {
            m_StiffenersRule = new StiffenersRule(DataStrings.CTubeBaseStiffeners, "txtStifNum");
            m_MinHeffRule = new CustomRule(string.Empty, string.Empty);
            m_MaxHeffRule = new CustomRule(string.Empty, string.Empty);
            m_StiffenerSpaceRule = new CustomRule(string.Empty, string.Empty);
            m_WebStiffenersHOffsetMaxRule = new CustomRule(string.Empty, string.Empty);
        }

        private LocationStiffeners m_sLocation;
        double m_StiffenersNumber;
        /// <summary>
        /// Static, so one value is shared by every instance of this class: 1 after an
        /// upper-distance edit, 2 after a lower one, 0 before any. Later diameter or section
        /// changes pass it on to the respacing.
        /// </summary>
        private static byte m_idxBoltDistChanged = 0;

        // Custom Rules
        private StiffenersRule m_StiffenersRule;
        private CustomRule m_MinHeffRule;
        private CustomRule m_MaxHeffRule;
        private CustomRule m_StiffenerSpaceRule;
        private CustomRule m_WebStiffenersHOffsetMaxRule;

        [System.Xml.Serialization.XmlIgnore]
        public override ConnectionType Type
        { get { return ConnectionType.CTubeBase; } }

        #region Public Functions
        public override void Initialize()
        {
            // Case 0 derives the overhang EndPlate1 from the current diameter and column width.
            PlateHeigthChanged(0);
            // While this flag is up, anchor-bolt notifications raised by the respacing are ignored
            // by the DistanceLower and DistanceUpper branches of subPropertyChanged.
            m_changedFlagsBlts = true;
            Utils.BoltsSpacingChanged(0, EndPlate.Diameter, _anchorBolts);
            m_changedFlagsBlts = false;
        }

        protected override void subPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.subPropertyChanged(sender, e);
            // The base handler always runs, but the recalculation below waits until IsReCalc is
            // true, which AttachedSelectors sets.
            if (!IsReCalc)
            {
                return;
            }

            if (sender == _endPlate)
            {
                if (e.PropertyName.CompareTo(DataStrings.Diameter) == 0)
                {
                    PlateHeigthChanged(0);
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(0, m_idxBoltDistChanged, EndPlate.Diameter, Column.Height, _anchorBolts);
                    m_changedFlagsBlts = false;
                    // The Heff limit is half the diameter left beyond the column height. For
                    // example, diameter 400 and height 200 give 100 before Units.ValueToMilli. The
                    // spacing limit below also subtracts the web stiffener L1.
                    m_MaxHeffRule.Max = Units.ValueToMilli(0.5 * (EndPlate.Diameter - Column.Height));
                    m_StiffenerSpaceRule.Max = Units.ValueToMilli(0.5 * (EndPlate.Diameter - Column.Height) - _webStiffeners.L1);
                }
            }
            else if (sender is BraveRex.Data.ProfileSelector)
            {
                if (sender == ColumnSection && e.PropertyName.CompareTo(DataStrings.Selected) == 0)
                {
                    PlateHeigthChanged(0);
                    m_changedFlagsBlts = true;
                    Utils.BoltsSpacingChanged(0, m_idxBoltDistChanged, EndPlate.Diameter, Column.Height, _anchorBolts);
                    m_changedFlagsBlts = false;
                    m_MaxHeffRule.Max = Units.ValueToMilli(0.5 * (EndPlate.Diameter - Column.Height));
                    m_StiffenerSpaceRule.Max = Units.ValueToMilli(0.5 * (EndPlate.Diameter - Column.Height) - _webStiffeners.L1);
                }
            }
            else if (sender == _anchorBolts)
            { 
                if (e.PropertyName.CompareTo(DataStrings.DistanceLower) == 0)
                {
                    // The flag is raised only around this class's own respacing calls, so only
                    // outside edits are handled here.
                    if (!m_changedFlagsBlts)
                    {
                        m_changedFlagsBlts = true;
                        // A lower edit records index 2 and an upper edit records index 1, matching
                        // the first argument of each call.
                        m_idxBoltDistChanged = 2;
                        Utils.BoltsSpacingChanged(2, m_idxBoltDistChanged, EndPlate.Diameter, Column.Height, _anchorBolts);
                        m_changedFlagsBlts = false;
                    }
                }
                else if (e.PropertyName.CompareTo(DataStrings.DistanceUpper) == 0)
                {
                    if (!m_changedFlagsBlts)
                    {
                        m_changedFlagsBlts = true;
                        m_idxBoltDistChanged = 1;
                        Utils.BoltsSpacingChanged(1, m_idxBoltDistChanged, EndPlate.Diameter, Column.Height, _anchorBolts);
                        m_changedFlagsBlts = false;
                    }
                }
                else if (e.PropertyName.CompareTo(DataStrings.RowsCount) == 0)
                {
                    // The stiffener count follows the anchor-bolt row count.
                    StiffenersNumber = AnchorBolts.RowsCount;
                }
            }
            else if (sender == _webStiffeners)
            {
                // Here the Heff limit subtracts the stiffener Es, and the horizontal offset is
                // capped at the stiffener height.
                m_MaxHeffRule.Max = Units.ValueToMilli(0.5 * (EndPlate.Diameter - Column.Height) - _webStiffeners.Es);
                m_StiffenerSpaceRule.Max = Units.ValueToMilli(0.5 * (EndPlate.Diameter - Column.Height) - _webStiffeners.L1);
                m_WebStiffenersHOffsetMaxRule.Max = Units.ValueToMilli(_webStiffeners.Height);
            }
        }

         #endregion

        #region Public Properties

        public LocationStiffeners StiffenersLocation
        {
            get { return m_sLocation; }
            set
            {
                m_sLocation = value;
                OnPropertyChanged(DataStrings.StiffenersLocation);
            }
        }

        public override double EndPlate1
        {
            get { return _ep1; }
            set
            {
                _ep1 = value;
                OnPropertyChanged(DataStrings.EndPlate1);
                if (IsReCalc)
                {
                    // Mode 1 rebuilds the diameter from the overhang just assigned.
                    m_plateEP = 1;
                    PlateHeigthChanged(1);
                }
            }
        }

        public double StiffenersNumber
        {
            get { return m_StiffenersNumber; }
            set
            {
                m_StiffenersNumber = value;
                OnPropertyChanged(DataStrings.StiffenersNumber);
            }
        }

        /// <summary>
        /// Presence is read from the web stiffeners alone.
        /// </summary>
        public override bool IsStiffenersPresent
        {
            get { return IsWebStiffenersPresent; }
        }
        #endregion

        #region Protected Functions

        public override void AttachedSelectors(ProjectData data)
        {
            base.AttachedSelectors(data);

            // Heff can be no larger than the foundation plate thickness.
            txtHeffRule.Max = Units.ValueToMilli(_foundPlate.Thickness);
            m_MinHeffRule.Min = 2.0;

            // Enabled last, so subPropertyChanged and the EndPlate1 setter act only once the rule
            // limits above are set.
            this.IsReCalc = true;
        } 
        
        public override void DetachedSelectors(ProjectData data)
        {
            base.DetachedSelectors(data);

        }

        /// <summary>
        /// Mode 0 derives the overhang from the diameter, and mode 1 derives the diameter from the
        /// overhang. Any other value, or a call while m_isRecalc is false, changes nothing.
        /// </summary>
        protected override void PlateHeigthChanged(int num)
        {
            if (m_isRecalc)
            {
                double width;
                switch (num)
                {
                    case 0:
                        // Clearing m_isRecalc makes the PlateHeigthChanged call reached from the
                        // EndPlate1 setter return at once, so the overhang and the diameter don't
                        // keep resetting each other.
                        m_isRecalc = false;
                        width = Column.Width;
                        // For example, diameter 300 and column width 200 give an overhang of 50.
                        EndPlate1 = (EndPlate.Diameter - width) / 2.0;
                        m_isRecalc = true;
                        break;
                    case 1:
                        m_isRecalc = false;
                        width = Column.Width;
                        // For example, width 200 and overhang 50 give diameter 300.
                        EndPlate.Diameter = width + 2 * _ep1;
                        m_isRecalc = true;
                        break;
                }
            }
        }

        public override bool CheckPenetrade()
        {
            // Bolt positions are built from the edge distance followed by the spacings. X adds up
            // across the columns, and Y starts again at zero for each column and adds up down the
            // rows.
            Point pLeft = new Point();
            EC3Collection<double> listH = new EC3Collection<double>();
            EC3Collection<double> listV = new EC3Collection<double>();

            listH.Add(AnchorBolts.DistanceUpper);
            for (int i = 0; i < AnchorBolts.ListSpaces.Count; i++)
            {
                listH.Add(AnchorBolts.ListSpaces[i]);
            }

            listV.Add(AnchorBolts.DistanceSide);
            for (int i = 0; i < AnchorBolts.ListSpacesColumn.Count; i++)
            {
                listV.Add(AnchorBolts.ListSpacesColumn[i]);
            }

            EC3Collection<Point> points = new EC3Collection<Point>();
            for (int i = 0; i < listV.Count; i++)
            {
                pLeft.X += listV[i];
                pLeft.Y = 0.0;
                for (int l = 0; l < listH.Count; l++)
                {
                    pLeft.Y += listH[l];
                    // Only the grid's outer ring is kept. With three columns and three rows, the
                    // middle point (i 1, l 1) is the only one skipped.
                    if (i <= 0 || i >= listV.Count - 1 || l <= 0 || l >= listH.Count - 1)
                    {
                        points.Add(pLeft);
                    }
                }
            }
            // The result is false whatever the bolt layout.
            return false;
        }

        #endregion

    }
}
