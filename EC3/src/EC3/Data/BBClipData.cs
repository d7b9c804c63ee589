/*
 * Holds the input for a clip connection between a main and a secondary beam (the sections, a clip
 * angle or plate or stiffener, two bolt groups, weld sizes and edge distances) and keeps
 * validation limits, bolt spacing and the drawing in step with it. AttachedSelectors subscribes
 * OnItemPropertyChanged to this object and to every child, registers the selectors in the project
 * lists and then sets IsReCalc. Every change funnels through that handler. It refreshes rule
 * limits from the selected sections, then, once IsReCalc is set, redraws and dispatches by sender
 * to Utils.BoltsSpacingChanged or RecalcDistances. Du, Dl and L share lastEditedDistance and
 * distanceMode to choose which gap is derived. HasBoltCollision tests both bolt layouts against
 * the clip outlines.
 */
using EC3.Draw;
using EC3.Validations;
using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;

namespace EC3.Data
{
    /// <summary>
    /// Connection data of type BBClip; the base ConnData supplies IsReCalc, OnPropertyChanged and
    /// the attach and detach overrides that this class fills in.
    /// </summary>
    public class BBClipData : ConnData
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
        /// with no page or control to report to).
        /// </summary>
        public BBClipData()
        {
            beam1Data = new ProfileData();
            beam2Data = new ProfileData();
            clipData = new ProfileData();
            plate1 = new PlateData();
            stiffener = new PlateData();
            boltMain = new BoltData();
            boltSecond = new BoltData();
            ruleSecondWebHeight = new CustomRule(string.Empty, string.Empty);
            ruleClipLeg = new CustomRule(string.Empty, string.Empty);
            ruleExtra = new CustomRule(string.Empty, string.Empty);
            ruleMainFlange = new CustomRule(string.Empty, string.Empty);
            ruleMainFlangeNotched = new CustomRule(string.Empty, string.Empty);
            ruleMainFlangeDistance = new CustomRule(string.Empty, string.Empty);
            ruleMainFlangeDistanceLower = new CustomRule(string.Empty, string.Empty);
            ruleMainFlangeDistanceClip = new CustomRule(string.Empty, string.Empty);
            ruleNotch = new CustomRule(string.Empty, string.Empty);
            beam1Material = new BraveRex.Data.MaterialSelector();
            beam2Material = new BraveRex.Data.MaterialSelector();
            clipMaterial = new BraveRex.Data.MaterialSelector();
            beam1Section = new BraveRex.Data.ProfileSelector();
            beam2Section = new BraveRex.Data.ProfileSelector();
            clipSection = new BraveRex.Data.ProfileSelector();
        }

        #region Members

        private ProfileData beam1Data;
        private ProfileData beam2Data;
        /// <summary>
        /// Its Length is kept equal to the clip length by the L setter.
        /// </summary>
        private ProfileData clipData;
        /// <summary>
        /// Used when the clip is a plate; its Height follows the L setter and its Width and
        /// Thickness are reached through WidthElem and ThickElem.
        /// </summary>
        private PlateData plate1;
        /// <summary>
        /// Used when the clip is a stiffener; its Height is set to the main beam's clear web height
        /// whenever both sections are selected, and L reads it in that mode.
        /// </summary>
        private PlateData stiffener;
        private BoltData boltMain;
        private BoltData boltSecond;
        private double weldThickMain;
        private double weldThickSecond;
        /// <summary>
        /// Au and Al are raised to at least the main beam width whenever a new main section is
        /// selected.
        /// </summary>
        private double au;
        private double bu;
        private double al;
        private double bl;
        /// <summary>
        /// Backing field for C, which is subtracted in the main flange rule limits.
        /// </summary>
        private double cDistance;
        private double du;
        private double dl;
        /// <summary>
        /// Stored clip length; L returns it except in stiffener mode, and RecalcDistances always
        /// uses this field, not L.
        /// </summary>
        private double length;
        private LongLeg longLegTo;
        private ConectType toMainBeam;
        private ConectType toSecondBeam;
        private ClipAngelPlateType toClipAngelPlate;
        /// <summary>
        /// Last-edited edge for the main bolt group: 1 after a lower or left-side edit, 2 after an
        /// upper or right-side edit. One field serves both directions; column calls pass it plus 4.
        /// </summary>
        private byte mainSpacingMode;
        private byte secondSpacingMode;
        /// <summary>
        /// Which distance was edited last: the Du setter leaves 1 and the Dl setter leaves 3.
        /// RecalcDistances switches on it to pick the gap to derive.
        /// </summary>
        private int lastEditedDistance;
        /// <summary>
        /// Sub-mode for RecalcDistances, chosen by the Du, Dl and L setters from the previous
        /// lastEditedDistance.
        /// </summary>
        private int distanceMode;
        /// <summary>
        /// Passed by ref to Utils.BoltsSpacingChanged. While set, bolt events for that group are
        /// dropped by the handler, so spacing changes made inside that call do not re-enter it.
        /// </summary>
        private bool updatingMainBolts;
        private bool updatingSecondBolts;
        /// <summary>
        /// Cleared for the duration of RecalcDistances, so the Du and Dl setters it calls return
        /// before touching lastEditedDistance or recursing.
        /// </summary>
        private bool canRecalcDistances;
        private bool oneSideClip;
        private bool twoSideClip;
        /// <summary>
        /// Limits for the input fields. Their Min and Max are rewritten from the selected sections,
        /// and NaN is written to ruleNotch.Min when no notch applies.
        /// </summary>
        private CustomRule ruleSecondWebHeight;
        private CustomRule ruleClipLeg;
        private CustomRule ruleExtra;
        private CustomRule ruleMainFlange;
        private CustomRule ruleMainFlangeNotched;
        private CustomRule ruleMainFlangeDistance;
        private CustomRule ruleMainFlangeDistanceLower;
        private CustomRule ruleMainFlangeDistanceClip;
        private CustomRule ruleNotch;
        /// <summary>
        /// Each selector is registered in a project-wide list by AttachedSelectors and by the
        /// property setters, and removed by DetachedSelectors.
        /// </summary>
        private BraveRex.Data.MaterialSelector beam1Material;
        private BraveRex.Data.MaterialSelector beam2Material;
        private BraveRex.Data.MaterialSelector clipMaterial;
        private BraveRex.Data.ProfileSelector beam1Section;
        private BraveRex.Data.ProfileSelector beam2Section;
        private BraveRex.Data.ProfileSelector clipSection;

        #endregion

        /// <summary>
        /// Fixed per class and excluded from XML, so the type is never read back from a file.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.BBClip; }
        }

        #region Methods

        public void Initialize()
        {
            updatingMainBolts = true;
            updatingSecondBolts = true;
            updatingMainBolts = false;
            updatingSecondBolts = false;
        }

        /// <summary>
        /// Feeds a named change into the same handler as child events, with the name string itself
        /// as sender. None of the sender-specific branches match, and after the redraw the name is
        /// raised again on this object.
        /// </summary>
        public void SubPropertyChanged(string Name)
        {
            OnItemPropertyChanged(Name, new PropertyChangedEventArgs(Name));
        }

        /// <summary>
        /// Central change handler for this object and every attached child. Its order is fixed:
        /// drop index noise, update rule limits, stop unless IsReCalc, redraw, stop for own events,
        /// re-raise, then dispatch by sender.
        /// </summary>
        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string name = e.PropertyName;

            // Index changes on either selector kind are dropped before anything else, so only
            // Selected drives the updates below.
            if (sender is BraveRex.Data.ProfileSelector && name == DataStrings.Index)
                return;

            if (sender is BraveRex.Data.MaterialSelector && name == DataStrings.Index)
                return;

            // A newly selected main section pushes Au and Al up to its width. For example, a width
            // of 150 raises Au 100 to 150 and leaves Au 200 unchanged.
            if (sender is BraveRex.Data.ProfileSelector && sender == beam1Section && name == DataStrings.Selected)
            {
                double width = BeamMain.Width;
                Au = Au < width ? width : Au;
                Al = Al < width ? width : Al;
            }

            // Runs on every event that gets past the Index filter, so both main flange distance
            // minimums always track the main section's ES.
            if (beam1Section.Selected != null)
            {
                ruleMainFlangeDistance.Min = BraveRex.Converters.Units.ValueToMilli((double)beam1Section.Selected.ES);
                ruleMainFlangeDistanceLower.Min = BraveRex.Converters.Units.ValueToMilli((double)beam1Section.Selected.ES);
            }

            // Needs both sections; a selection change on any profile selector, clip included,
            // reaches this block.
            if (sender is BraveRex.Data.ProfileSelector && name == DataStrings.Selected && beam1Section.Selected != null && beam2Section.Selected != null)
            {
                BraveRex.Data.Section mainSection = beam1Section.Selected;
                BraveRex.Data.Section secondSection = beam2Section.Selected;
                // Notched when the secondary beam is taller than the main beam less its ES. For
                // example, main H 300 and ES 10.7 give 289.3, so a secondary H of 300 is notched
                // and one of 250 is not.
                bool notched = (double)secondSection.H > (double)mainSection.H - (double)mainSection.ES;

                // Clear web height of the secondary beam, H minus 2·ES. For example, 300 and 10.7
                // give a maximum of 278.6.
                ruleSecondWebHeight.Max = BraveRex.Converters.Units.ValueToMilli((double)secondSection.H - 2d * (double)secondSection.ES);
                // Half of B minus EA, less C. For example, B 150, EA 7.1 and C 10 give 0.5·142.9 −
                // 10 = 61.45.
                ruleMainFlange.Min = BraveRex.Converters.Units.ValueToMilli(0.5 * ((double)mainSection.B - (double)mainSection.EA) - C);

                if (notched)
                    ruleMainFlangeNotched.Min = BraveRex.Converters.Units.ValueToMilli(0.5 * ((double)mainSection.B - (double)mainSection.EA) - C);

                // Sets the stiffener height directly as the main beam's H minus both ES values,
                // without passing through the L setter.
                stiffener.Height = (double)mainSection.H - 2d * (double)mainSection.ES;
                ruleMainFlangeDistanceClip.Min = BraveRex.Converters.Units.ValueToMilli((double)mainSection.ES);

                if (notched)
                    ruleNotch.Min = BraveRex.Converters.Units.ValueToMilli((double)secondSection.H - ((double)mainSection.H - (double)mainSection.ES));
                else
                    ruleNotch.Min = double.NaN;
            }

            // Clip leg maximum is B when the long leg goes to the secondary beam and H otherwise.
            // It is refreshed on a clip selection, on C and on LongLegTo.
            if ((sender == clipSection && name == DataStrings.Selected) || name == DataStrings.C || name == DataStrings.LongLegTo)
            {
                BraveRex.Data.Section clip = clipSection.Selected;
                ruleClipLeg.Max = BraveRex.Converters.Units.ValueToMilli(LongLegTo == LongLeg.ToSecond ? (double)clip.B : (double)clip.H);
            }

            // While IsReCalc is false, a change only updates the limits above; redrawing and bolt
            // respacing start once AttachedSelectors has set it.
            if (!IsReCalc)
                return;

            // The cached preview is dropped and the project drawing rebuilt before any spacing is
            // recomputed.
            App.ReportFactory.PreviewPage.RemovePreviewEC3();
            App.mainProject.Data.UpdateDraw();

            // AttachChild(this) routes this object's own changes here; stopping now keeps the
            // OnPropertyChanged below from raising a new event on this object that would re-enter
            // the handler.
            if (sender == this)
                return;

            // Re-raises the child's change on this object, using the sender's ToString() as the
            // property name.
            OnPropertyChanged(sender.ToString());

            // A new secondary section refreshes the notch limit and re-derives Du or Dl against
            // the new height, then ends the handling.
            if (sender == beam2Section && name == DataStrings.Selected)
            {
                BraveRex.Data.Section mainSection = beam1Section.Selected;
                BraveRex.Data.Section secondSection = beam2Section.Selected;

                if (mainSection != null && secondSection != null && (double)secondSection.H > (double)mainSection.H - (double)mainSection.ES)
                    ruleNotch.Min = BraveRex.Converters.Units.ValueToMilli((double)secondSection.H - ((double)mainSection.H - (double)mainSection.ES));
                else
                    ruleNotch.Min = double.NaN;

                RecalcDistances();
                return;
            }

            // Main bolt group: each property name maps to one spacing action code; row actions
            // work along L and column actions across the clip width.
            if (sender == boltMain)
            {
                BraveRex.Data.Section clip = ClipSection.Selected;
                double clipWidth;
                // The clip width for main bolt columns is the shorter of B and H unless the long
                // leg goes to the secondary beam, in which case the longer is used.
                if (LongLegTo != LongLeg.ToSecond)
                    clipWidth = Math.Min((double)clip.B, (double)clip.H);
                else
                    clipWidth = Math.Max((double)clip.B, (double)clip.H);

                // This check sits after the width lookup, so nested events raised while
                // BoltsSpacingChanged runs for this group stop here.
                if (updatingMainBolts)
                    return;

                if (name == DataStrings.DistanceLower)
                {
                    mainSpacingMode = 1;
                    // This call passes L, so in stiffener mode it uses the stiffener height.
                    Utils.BoltsSpacingChanged(1, L, mainSpacingMode, BoltMain, ref updatingMainBolts);
                }
                else if (name == DataStrings.DistanceUpper)
                {
                    mainSpacingMode = 2;
                    Utils.BoltsSpacingChanged(2, L, mainSpacingMode, BoltMain, ref updatingMainBolts);
                }
                else if (name == DataStrings.ListSpaces)
                {
                    // Editing the row spaces or the row count keeps the last-edited edge mode and
                    // recomputes along L.
                    Utils.BoltsSpacingChanged(0, L, mainSpacingMode, BoltMain, ref updatingMainBolts);
                }
                else if (name == DataStrings.ListSpacesColumn)
                {
                    // Column actions pass mainSpacingMode plus 4, giving 5 or 6 after a side edit.
                    Utils.BoltsSpacingChanged(4, clipWidth, mainSpacingMode + 4, BoltMain, ref updatingMainBolts);
                }
                else if (name == DataStrings.RowsCount)
                {
                    Utils.BoltsSpacingChanged(3, L, mainSpacingMode, BoltMain, ref updatingMainBolts);
                }
                else if (name == DataStrings.ColumnCount)
                {
                    Utils.BoltsSpacingChanged(7, clipWidth, mainSpacingMode + 4, BoltMain, ref updatingMainBolts);
                }
                else if (name == DataStrings.DistanceSide)
                {
                    // Side edits reuse mainSpacingMode, so a later row edit also sees 1 or 2 from
                    // the side that was edited last.
                    mainSpacingMode = 1;
                    Utils.BoltsSpacingChanged(5, clipWidth, mainSpacingMode + 4, BoltMain, ref updatingMainBolts);
                }
                else if (name == DataStrings.DistanceSideRight)
                {
                    mainSpacingMode = 2;
                    Utils.BoltsSpacingChanged(6, clipWidth, mainSpacingMode + 4, BoltMain, ref updatingMainBolts);
                }
                return;
            }

            // Secondary bolt group: same action codes as the main group, but across the width of
            // whichever element the secondary beam is bolted to.
            if (sender == boltSecond)
            {
                double elementWidth = 0d;
                // The clip angle width follows the long leg, as for the main group. A plate uses
                // its own width, and any other type falls to the stiffener width.
                switch (toClipAngelPlate)
                {
                    case ClipAngelPlateType.ToClipAngel:
                        BraveRex.Data.Section clip = ClipSection.Selected;
                        if (longLegTo != LongLeg.ToSecond)
                            elementWidth = Math.Min((double)clip.B, (double)clip.H);
                        else
                            elementWidth = Math.Max((double)clip.B, (double)clip.H);
                        break;
                    case ClipAngelPlateType.ToPlate:
                        elementWidth = Plate1.Width;
                        break;
                    default:
                        elementWidth = Stiffener.Width;
                        break;
                }

                // Nested events raised while this group is being respaced stop here.
                if (updatingSecondBolts)
                    return;

                if (name == DataStrings.DistanceLower)
                {
                    double height = L;
                    // Stiffener height replaces L here; this gives the same value as L in
                    // stiffener mode.
                    if (toClipAngelPlate == ClipAngelPlateType.ToStiffener)
                        height = Stiffener.Height;
                    secondSpacingMode = 1;
                    Utils.BoltsSpacingChanged(1, height, secondSpacingMode, BoltSecond, ref updatingSecondBolts);
                }
                else if (name == DataStrings.DistanceUpper)
                {
                    double height = L;
                    if (toClipAngelPlate == ClipAngelPlateType.ToStiffener)
                        height = Stiffener.Height;
                    secondSpacingMode = 2;
                    Utils.BoltsSpacingChanged(2, height, secondSpacingMode, BoltSecond, ref updatingSecondBolts);
                }
                else if (name == DataStrings.ListSpaces)
                {
                    // L already returns the stiffener height in stiffener mode, so these calls
                    // need no separate branch.
                    Utils.BoltsSpacingChanged(0, L, secondSpacingMode, BoltSecond, ref updatingSecondBolts);
                }
                else if (name == DataStrings.ListSpacesColumn)
                {
                    Utils.BoltsSpacingChanged(4, elementWidth, secondSpacingMode + 4, BoltSecond, ref updatingSecondBolts);
                }
                else if (name == DataStrings.RowsCount)
                {
                    Utils.BoltsSpacingChanged(3, L, secondSpacingMode, BoltSecond, ref updatingSecondBolts);
                }
                else if (name == DataStrings.ColumnCount)
                {
                    Utils.BoltsSpacingChanged(7, elementWidth, secondSpacingMode + 4, BoltSecond, ref updatingSecondBolts);
                }
                else if (name == DataStrings.DistanceSide)
                {
                    secondSpacingMode = 1;
                    Utils.BoltsSpacingChanged(5, elementWidth, secondSpacingMode + 4, BoltSecond, ref updatingSecondBolts);
                }
                else if (name == DataStrings.DistanceSideRight)
                {
                    secondSpacingMode = 2;
                    Utils.BoltsSpacingChanged(6, elementWidth, secondSpacingMode + 4, BoltSecond, ref updatingSecondBolts);
                }
                return;
            }

            // A plate or stiffener change alters the width the secondary bolts sit across, so
            // their side spacing is redone.
            if (sender == plate1 || sender == stiffener)
                RecalcSecondBoltSpacing();
        }

        #endregion

        public bool OneSideClip { get { return oneSideClip; } set { oneSideClip = value; OnPropertyChanged(DataStrings.OneSideClip); } }
        public bool TwoSideClip { get { return twoSideClip; } set { twoSideClip = value; OnPropertyChanged(DataStrings.TwoSideClip); } }

        public double WeldThickSecond
        {
            get { return this.weldThickSecond; }
            set { this.weldThickSecond = value; OnPropertyChanged(DataStrings.WeldThickSecond); }
        }
        public double WeldThickMain
        {
            get { return this.weldThickMain; }
            set { this.weldThickMain = value; OnPropertyChanged(DataStrings.WeldThickMain); }
        }

        public double Au
        {
            get { return this.au; }
            set { this.au = value; OnPropertyChanged(DataStrings.Au); }
        }
        public double Bu
        {
            get { return this.bu; }
            set { this.bu = value; OnPropertyChanged(DataStrings.Bu); }
        }
        public double Al
        {
            get { return this.al; }
            set { this.al = value; OnPropertyChanged(DataStrings.Al); }
        }
        public double Bl
        {
            get { return this.bl; }
            set { this.bl = value; OnPropertyChanged(DataStrings.Bl); }
        }

        /// <summary>
        /// Clearance C enters the main flange limits; a change reaches the handler by name and
        /// refreshes the clip leg limit.
        /// </summary>
        public double C
        {
            get { return this.cDistance; }
            set { this.cDistance = value; OnPropertyChanged(DataStrings.C); }
        }

        /// <summary>
        /// In stiffener mode the length is the stiffener height, and writes to length are then not
        /// visible through this getter.
        /// </summary>
        public double L
        {
            get
            {
                if (toClipAngelPlate == ClipAngelPlateType.ToStiffener)
                    return stiffener.Height;

                return length;
            }
            // Writes the clip length and the plate height together, so both elements share one
            // length.
            set
            {
                length = value;
                clipData.Length = value;
                plate1.Height = value;
                OnPropertyChanged(DataStrings.L);

                if (!IsReCalc)
                    return;

                if (!canRecalcDistances)
                    return;

                // lastEditedDistance 1, 2 or 3 is copied into distanceMode; with 0, distanceMode
                // stays as it was.
                if (lastEditedDistance == 1)
                    distanceMode = 1;
                else if (lastEditedDistance == 3)
                    distanceMode = 3;
                else if (lastEditedDistance == 2)
                    distanceMode = 2;

                RecalcDistances();

                // After the gaps are settled, both bolt groups are recomputed with the row-count
                // action over the new L.
                Utils.BoltsSpacingChanged(3, L, mainSpacingMode, BoltMain, ref updatingMainBolts);
                Utils.BoltsSpacingChanged(3, L, secondSpacingMode, BoltSecond, ref updatingSecondBolts);
            }
        }
        /// <summary>
        /// Not serialized. It reads from the stiffener, plate or clip B by type; writes reach only
        /// the plate or stiffener, and the change event is raised only for those two.
        /// </summary>
        [XmlIgnore]
        public double WidthElem
        {
            get
            {
                double width = 0d;
                switch (this.toClipAngelPlate)
                {
                    case ClipAngelPlateType.ToStiffener:
                        width = stiffener.Width;
                        break;
                    case ClipAngelPlateType.ToPlate:
                        width = plate1.Width;
                        break;
                    case ClipAngelPlateType.ToClipAngel:
                        width = (double)clipSection.Selected.B;
                        break;
                }
                return width;
            }
            set
            {
                switch (toClipAngelPlate)
                {
                    case ClipAngelPlateType.ToPlate:
                        plate1.Width = value;
                        break;
                    case ClipAngelPlateType.ToStiffener:
                        stiffener.Width = value;
                        break;
                }

                if (toClipAngelPlate != ClipAngelPlateType.ToClipAngel)
                    OnPropertyChanged(DataStrings.WidthElem);
            }
        }
        /// <summary>
        /// Clip angle thickness comes from the section's EA and cannot be written here; any other
        /// type reads 0.
        /// </summary>
        [XmlIgnore]
        public double ThickElem
        {
            get
            {
                double thick;

                switch (toClipAngelPlate)
                {
                    case ClipAngelPlateType.ToStiffener:
                        thick = stiffener.Thickness;
                        break;
                    case ClipAngelPlateType.ToPlate:
                        thick = plate1.Thickness;
                        break;
                    case ClipAngelPlateType.ToClipAngel:
                        thick = (double)clipSection.Selected.EA;
                        break;
                    default:
                        thick = 0;
                        break;
                }

                return thick;
            }
            set
            {
                switch (this.toClipAngelPlate)
                {
                    case ClipAngelPlateType.ToStiffener:
                        stiffener.Thickness = value;
                        break;
                    case ClipAngelPlateType.ToPlate:
                        plate1.Thickness = value;
                        break;
                    default:
                        break;
                }

                if (toClipAngelPlate != ClipAngelPlateType.ToClipAngel)
                    OnPropertyChanged(DataStrings.ThickElem);
            }
        }

        private double ConvertAngle(double angle, bool toDegrees)
        {
            if (toDegrees)
                return (angle * 180 / Math.PI);
            return (angle * Math.PI / 180);
        }
        /// <summary>
        /// Top gap. Editing it marks lastEditedDistance 1, so RecalcDistances then derives Dl.
        /// </summary>
        public double Du
        {
            get
            {
                return this.du;
            }
            set
            {
                this.du = value;
                OnPropertyChanged(DataStrings.Du);

                if (!IsReCalc)
                    return;

                if (!canRecalcDistances)
                    return;

                // Mode comes from the previous edit: 2 stays 2, a previous Dl edit gives 3, and no
                // edit yet gives 1.
                if (lastEditedDistance == 2)
                    distanceMode = 2;
                else if (lastEditedDistance == 3)
                    distanceMode = 3;
                else if (lastEditedDistance == 0)
                    distanceMode = 1;

                // Set after the mode is chosen, so the next setter sees this edit as the previous
                // one.
                lastEditedDistance = 1;
                RecalcDistances();
            }
        }
        /// <summary>
        /// Bottom gap, the mirror of Du. It marks lastEditedDistance 3, so RecalcDistances then
        /// derives Du.
        /// </summary>
        public double Dl
        {
            get { return this.dl; }
            set
            {
                this.dl = value;
                OnPropertyChanged(DataStrings.Dl);

                if (!IsReCalc)
                    return;

                if (!canRecalcDistances)
                    return;

                // A previous Du edit gives mode 1, 2 stays 2, and no edit yet gives 3.
                if (lastEditedDistance == 1)
                    distanceMode = 1;
                else if (lastEditedDistance == 2)
                    distanceMode = 2;
                else if (lastEditedDistance == 0)
                    distanceMode = 3;

                lastEditedDistance = 3;
                RecalcDistances();
            }
        }

        public LongLeg LongLegTo
        {
            get { return this.longLegTo; }
            set { this.longLegTo = value; OnPropertyChanged(DataStrings.LongLegTo); }
        }
        /// <summary>
        /// Also raises IsMainBeamBolt and IsMainBeamWeld so that bindings on those derived flags
        /// refresh.
        /// </summary>
        public ConectType ToMainBeam
        {
            get { return this.toMainBeam; }
            set
            {
                this.toMainBeam = value;
                OnPropertyChanged(DataStrings.ToMainBeam);
                OnPropertyChanged(DataStrings.IsMainBeamBolt);
                OnPropertyChanged(DataStrings.IsMainBeamWeld);
            }
        }
        public ConectType ToSecondBeam
        {
            get { return this.toSecondBeam; }
            set
            {
                this.toSecondBeam = value;
                OnPropertyChanged(DataStrings.ToSecondBeam);
                OnPropertyChanged(DataStrings.IsSecondBeamBolt);
                OnPropertyChanged(DataStrings.IsSecondBeamWeld);
            }
        }
        /// <summary>
        /// Switching the element raises every derived width, thickness, flag and visibility
        /// property so bound views re-read them, then redoes the secondary side spacing.
        /// </summary>
        public ClipAngelPlateType ToClipAngelPlate
        {
            get { return this.toClipAngelPlate; }
            set
            {
                this.toClipAngelPlate = value;
                OnPropertyChanged(DataStrings.WidthElem);
                OnPropertyChanged(DataStrings.ThickElem);
                OnPropertyChanged(DataStrings.ToClipAngelPlate);

                OnPropertyChanged(DataStrings.IsClipAngel);
                OnPropertyChanged(DataStrings.IsPlateOrStiff);

                OnPropertyChanged(DataStrings.isVisiblePlateOrStiff);
                OnPropertyChanged(DataStrings.isVisibleClipAngel);
                OnPropertyChanged(DataStrings.isVisiblePlateOrAngel);

                RecalcSecondBoltSpacing();

                if (!IsReCalc)
                    return;

                // Once recalculation is on, choosing a plate forces the main beam connection to
                // welded, which in turn raises the main bolt and weld flags.
                if (ToClipAngelPlate == ClipAngelPlateType.ToPlate)
                    this.ToMainBeam = ConectType.Welded;
            }
        }
        public bool IsClipAngel { get { return this.ToClipAngelPlate == ClipAngelPlateType.ToClipAngel ? true : false; } }
        public bool IsPlate { get { return this.ToClipAngelPlate == ClipAngelPlateType.ToPlate ? true : false; } }
        public bool IsPlateOrStiff { get { return this.ToClipAngelPlate != ClipAngelPlateType.ToClipAngel ? true : false; } }
        [XmlIgnore]
        public bool IsMainBeamBolt { get { return this.toMainBeam == ConectType.Bolted ? true : false; } }
        [XmlIgnore]
        public bool IsMainBeamWeld { get { return this.toMainBeam == ConectType.Welded ? true : false; } }
        [XmlIgnore]
        public bool IsSecondBeamBolt { get { return this.toSecondBeam == ConectType.Bolted ? true : false; } }
        [XmlIgnore]
        public bool IsSecondBeamWeld { get { return this.toSecondBeam == ConectType.Welded ? true : false; } }
        /// <summary>
        /// Hidden rather than Collapsed keeps the layout space of the hidden controls in WPF.
        /// </summary>
        public Visibility isVisiblePlateOrStiff { get { return (ToClipAngelPlate == ClipAngelPlateType.ToPlate || ToClipAngelPlate == ClipAngelPlateType.ToStiffener) ? Visibility.Visible : Visibility.Hidden; } }
        public Visibility isVisibleClipAngel { get { return (ToClipAngelPlate == ClipAngelPlateType.ToClipAngel) ? Visibility.Visible : Visibility.Hidden; } }
        public Visibility isVisiblePlateOrAngel { get { return (ToClipAngelPlate != ClipAngelPlateType.ToStiffener) ? Visibility.Visible : Visibility.Hidden; } }

        /// <summary>
        /// Not serialized; each read builds a new ProfileData from the current selection, or an
        /// empty one when nothing applies.
        /// </summary>
        [XmlIgnore]
        public ProfileData BeamMain { get { return this.Beam1Section.Selected != null ? new ProfileData(this.Beam1Section.Selected) : new ProfileData(); } }
        [XmlIgnore]
        public ProfileData BeamSecond { get { return this.Beam1Section.Selected != null ? new ProfileData(this.Beam2Section.Selected) : new ProfileData(); } }
        [XmlIgnore]
        public ProfileData ClipAngle { get { return this.Beam1Section.Selected != null ? new ProfileData(this.ClipSection.Selected) : new ProfileData(); } }
        public PlateData Plate1 { get { return this.plate1; } set { plate1 = value; } }
        public PlateData Stiffener { get { return this.stiffener; } set { stiffener = value; } }
        public BoltData BoltMain { get { return this.boltMain; } set { this.boltMain = value; } }
        public BoltData BoltSecond { get { return this.boltSecond; } set { this.boltSecond = value; } }

        /// <summary>
        /// Derives the gap opposite the one just edited so that Du + L + Dl matches the secondary
        /// beam height, rounded to 3 decimals.
        /// </summary>
        private void RecalcDistances()
        {
            if (!canRecalcDistances)
                return;

            canRecalcDistances = false;

            switch (lastEditedDistance)
            {
                // After a Du edit: Dl = height − length − du. For example, 300 − 200 − 40 gives Dl
                // = 60.
                case 1:
                    if (distanceMode >= 1 && distanceMode <= 3)
                        Dl = Math.Round(BeamSecond.Height - length - du, 3);
                    break;

                // Code 2 is only read here: modes 0 and 2 split the free height equally, (300 −
                // 200) / 2 = 50 each, while modes 1 and 3 derive Dl or Du.
                case 2:
                    switch (distanceMode)
                    {
                        case 0:
                            double half;
                            Du = half = Math.Round((BeamSecond.Height - length) / 2d, 3);
                            Dl = half;
                            break;
                        case 1:
                            Dl = Math.Round(BeamSecond.Height - length - du, 3);
                            break;
                        case 2:
                            double equal;
                            Du = equal = Math.Round((BeamSecond.Height - length) / 2d, 3);
                            Dl = equal;
                            break;
                        case 3:
                            Du = Math.Round(BeamSecond.Height - length - dl, 3);
                            break;
                    }
                    break;

                // After a Dl edit: Du = height − length − dl.
                case 3:
                    if (distanceMode >= 1 && distanceMode <= 3)
                        Du = Math.Round(BeamSecond.Height - length - dl, 3);
                    break;
            }

            // Restored here; a nested call that happened while it was cleared returned at the
            // first check.
            canRecalcDistances = true;
        }

        #region Validation

        /// <summary>
        /// The order matters. Subscriptions and list registration come first, the rule limits are
        /// then computed from any existing selections, and IsReCalc is set last so that the setup
        /// itself triggers no redraw or respacing.
        /// </summary>
        public override void AttachedSelectors(ProjectData data)
        {
            // Subscribing to this object routes its own property changes into
            // OnItemPropertyChanged, where they stop after the redraw.
            AttachChild(this);
            AttachChild(beam1Data);
            AttachChild(beam2Data);
            AttachChild(boltMain);
            AttachChild(boltSecond);
            AttachChild(beam1Material);
            AttachChild(beam2Material);
            AttachChild(clipMaterial);
            AttachChild(beam1Section);
            AttachChild(beam2Section);
            AttachChild(clipSection);
            AttachChild(plate1);
            AttachChild(stiffener);
            AttachChild(boltMain.BoltDiameter);
            AttachChild(boltMain.BoltClass);
            AttachChild(boltSecond.BoltDiameter);
            AttachChild(boltSecond.BoltClass);

            // Registers the selectors in the project-wide lists; DetachedSelectors removes exactly
            // these.
            data.General.Materials.Selectors.Add(beam1Material);
            data.General.Materials.Selectors.Add(beam2Material);
            data.General.Materials.Selectors.Add(clipMaterial);

            data.General.Sections.Selectors.Add(beam1Section);
            data.General.Sections.Selectors.Add(beam2Section);
            data.General.Sections.Selectors.Add(clipSection);

            data.General.DiameterList.Selectors.Add(boltMain.BoltDiameter);
            data.General.ClassList.Selectors.Add(boltMain.BoltClass);
            data.General.DiameterList.Selectors.Add(boltSecond.BoltDiameter);
            data.General.ClassList.Selectors.Add(boltSecond.BoltClass);

            // Repeats the handler's main-section formulas so loaded data starts with correct
            // limits before any selection event fires.
            if (beam1Section.Selected != null)
            {
                BraveRex.Data.Section mainSection = beam1Section.Selected;
                BraveRex.Data.Section secondSection = beam2Section.Selected;

                ruleMainFlange.Min = BraveRex.Converters.Units.ValueToMilli(0.5 * ((double)mainSection.B - (double)mainSection.EA) - C);

                if ((double)secondSection.H > (double)mainSection.H - (double)mainSection.ES)
                    ruleMainFlangeNotched.Min = BraveRex.Converters.Units.ValueToMilli(0.5 * ((double)mainSection.B - (double)mainSection.EA) - C);

                ruleMainFlangeDistanceClip.Min = BraveRex.Converters.Units.ValueToMilli((double)mainSection.ES);

                if ((double)secondSection.H > (double)mainSection.H - (double)mainSection.ES)
                    ruleNotch.Min = BraveRex.Converters.Units.ValueToMilli((double)secondSection.H - ((double)mainSection.H - (double)mainSection.ES));
                else
                    ruleNotch.Min = double.NaN;
            }

            // Secondary web limit and notch checks. Notched limits are written again here with the
            // same formulas.
            if (beam2Section.Selected != null)
            {
                BraveRex.Data.Section mainSection = beam1Section.Selected;
                BraveRex.Data.Section secondSection = beam2Section.Selected;

                ruleSecondWebHeight.Max = BraveRex.Converters.Units.ValueToMilli((double)secondSection.H - 2d * (double)secondSection.ES);

                if ((double)secondSection.H > (double)mainSection.H - (double)mainSection.ES)
                {
                    ruleMainFlangeNotched.Min = BraveRex.Converters.Units.ValueToMilli(0.5 * ((double)mainSection.B - (double)mainSection.EA) - C);
                    ruleNotch.Min = BraveRex.Converters.Units.ValueToMilli((double)secondSection.H - ((double)mainSection.H - (double)mainSection.ES));
                }
                else
                {
                    ruleNotch.Min = double.NaN;
                }
            }

            // Clip leg maximum by long leg: B toward the secondary beam, H otherwise.
            if (clipSection.Selected != null)
            {
                BraveRex.Data.Section clip = clipSection.Selected;
                ruleClipLeg.Max = BraveRex.Converters.Units.ValueToMilli(LongLegTo == LongLeg.ToSecond ? (double)clip.B : (double)clip.H);
            }

            IsReCalc = true;
        }
        /// <summary>
        /// Mirror of AttachedSelectors: it unsubscribes the same objects and removes the same
        /// selectors, but leaves IsReCalc as it is.
        /// </summary>
        public override void DetachedSelectors(ProjectData data)
        {
            DetachChild(this);
            DetachChild(beam1Data);
            DetachChild(beam2Data);
            DetachChild(boltMain);
            DetachChild(boltSecond);
            DetachChild(beam1Material);
            DetachChild(beam2Material);
            DetachChild(clipMaterial);
            DetachChild(beam1Section);
            DetachChild(beam2Section);
            DetachChild(clipSection);
            DetachChild(plate1);
            DetachChild(stiffener);
            DetachChild(boltMain.BoltDiameter);
            DetachChild(boltMain.BoltClass);
            DetachChild(boltSecond.BoltDiameter);
            DetachChild(boltSecond.BoltClass);

            data.General.Materials.Selectors.Remove(beam1Material);
            data.General.Materials.Selectors.Remove(beam2Material);
            data.General.Materials.Selectors.Remove(clipMaterial);

            data.General.Sections.Selectors.Remove(beam1Section);
            data.General.Sections.Selectors.Remove(beam2Section);
            data.General.Sections.Selectors.Remove(clipSection);

            data.General.DiameterList.Selectors.Remove(boltMain.BoltDiameter);
            data.General.ClassList.Selectors.Remove(boltMain.BoltClass);
            data.General.DiameterList.Selectors.Remove(boltSecond.BoltDiameter);
            data.General.ClassList.Selectors.Remove(boltSecond.BoltClass);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Replacing a selector moves the project list registration from the old instance to the
        /// new one; a null value is ignored and nothing is raised.
        /// </summary>
        public BraveRex.Data.MaterialSelector Beam1Material
        {
            get { return this.beam1Material; }
            set
            {
                if (value == null)
                    return;

                // Without project data the swap still happens, but no list is touched.
                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(beam1Material);

                beam1Material = value;
                if (data != null)
                    data.General.Materials.Selectors.Add(beam1Material);

                OnPropertyChanged(DataStrings.Beam1Material);
            }
        }
        public BraveRex.Data.MaterialSelector Beam2Material
        {
            get { return this.beam2Material; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(beam2Material);

                beam2Material = value;
                if (data != null)
                    data.General.Materials.Selectors.Add(beam2Material);

                OnPropertyChanged(DataStrings.Beam2Material);
            }
        }
        public BraveRex.Data.MaterialSelector ClipMaterial
        {
            get { return this.clipMaterial; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(clipMaterial);

                clipMaterial = value;
                if (data != null)
                    data.General.Materials.Selectors.Add(clipMaterial);

                OnPropertyChanged(DataStrings.ClipMaterial);
            }
        }
        public BraveRex.Data.ProfileSelector Beam1Section
        {
            get { return this.beam1Section; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Sections.Selectors.Remove(beam1Section);

                // The new selector inherits the old one's Filter before it replaces it, so the
                // choice of sections stays restricted the same way.
                value.Filter = beam1Section.Filter;
                beam1Section = value;
                if (data != null)
                    data.General.Sections.Selectors.Add(beam1Section);

                OnPropertyChanged(DataStrings.Beam1Section);
            }
        }
        public BraveRex.Data.ProfileSelector Beam2Section
        {
            get { return this.beam2Section; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Sections.Selectors.Remove(beam2Section);

                value.Filter = beam2Section.Filter;
                beam2Section = value;
                if (data != null)
                    data.General.Sections.Selectors.Add(beam2Section);

                OnPropertyChanged(DataStrings.Beam2Section);
            }
        }

        public BraveRex.Data.ProfileSelector ClipSection
        {
            get { return this.clipSection; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Sections.Selectors.Remove(clipSection);

                value.Filter = clipSection.Filter;
                clipSection = value;
                if (data != null)
                    data.General.Sections.Selectors.Add(clipSection);

                OnPropertyChanged(DataStrings.ClipSection);
            }
        }

        #endregion

        /// <summary>
        /// Null children are skipped, so any unset sub-object is simply left unsubscribed.
        /// </summary>
        private void AttachChild(BraveRex.Data.BaseData b)
        {
            if (b == null)
                return;

            b.PropertyChanged += new PropertyChangedEventHandler(this.OnItemPropertyChanged);
        }

        private void DetachChild(BraveRex.Data.BaseData b)
        {
            if (b == null)
                return;
            b.PropertyChanged -= new PropertyChangedEventHandler(this.OnItemPropertyChanged);
        }

        /// <summary>
        /// Lays out bolt centres and clip leg outlines in one local plane and reports true as soon
        /// as any bolt edge check in Utils.FindDist succeeds; otherwise false.
        /// </summary>
        internal bool HasBoltCollision()
        {
            Point point = new Point(0, 0);
            EC3Collection<double> rowSpaces = new EC3Collection<double>();
            EC3Collection<double> columnSpaces = new EC3Collection<double>();

            // Row and column spaces are copied into local collections and reused for both sides of
            // the main group.
            for (int row = 0; row < BoltMain.ListSpaces.Count; row++)
                rowSpaces.Add(BoltMain.ListSpaces[row]);

            for (int column = 0; column < BoltMain.ListSpacesColumn.Count; column++)
                columnSpaces.Add(BoltMain.ListSpacesColumn[column]);

            // Bolts of the main beam, first group
            EC3Collection<Point> mainBolts = new EC3Collection<Point>();
            // The first bolt sits at DistanceSide across and DistanceUpper down.
            point = new Point(0, 0);
            point.X = BoltMain.DistanceSide;
            point.Y = BoltMain.DistanceUpper;
            mainBolts.Add(point);

            // Each column adds one bolt per row space down from the top. It then steps right by
            // that column's space and resets to the top edge, adding the next column's top bolt.
            // For example, side 30, upper 40, rows [70, 70] and columns [60] with two columns give
            // (30,40), (30,110), (30,180), (90,40), (90,110), (90,180).
            for (int column = 0; column < BoltMain.ColumnCount; column++)
            {
                for (int row = 0; row < rowSpaces.Count; row++)
                {
                    point.Y += rowSpaces[row];
                    mainBolts.Add(point);
                }

                // The last column equals the column space count, so no step is taken past it.
                if (column != columnSpaces.Count)
                {
                    point.X += columnSpaces[column];
                    point.Y = BoltMain.DistanceUpper;
                    mainBolts.Add(point);
                }
            }

            // Bolts of the main beam, group on the other side of the secondary web
            double offset = BeamSecond.WebThickness;
            // The second group is shifted by the secondary web plus the clip depth and twice its
            // thickness. For example, web 7.1, width 90 and thickness 9 give 115.1 when the long
            // leg goes to the main beam.
            if (LongLegTo == LongLeg.ToSecond)
                offset += ClipAngle.Height + 2d * ClipAngle.FlangeThickness;
            else
                offset += ClipAngle.Width + 2d * ClipAngle.WebThickness;

            // The mirrored group starts from DistanceSideRight instead of DistanceSide.
            point = new Point(offset, 0d);
            point.X += BoltMain.DistanceSideRight;
            point.Y = BoltMain.DistanceUpper;
            mainBolts.Add(point);

            for (int column = 0; column < BoltMain.ColumnCount; column++)
            {
                for (int row = 0; row < rowSpaces.Count; row++)
                {
                    point.Y += rowSpaces[row];
                    mainBolts.Add(point);
                }

                if (column != columnSpaces.Count)
                {
                    point.X += columnSpaces[column];
                    point.Y = BoltMain.DistanceUpper;
                    mainBolts.Add(point);
                }
            }

            // Bolts of the secondary beam
            point = new Point(0, 0);
            // The secondary group is rebuilt from scratch with its own spaces, starting from
            // DistanceSideRight.
            rowSpaces = new EC3Collection<double>();
            columnSpaces = new EC3Collection<double>();

            for (int row = 0; row < BoltSecond.ListSpaces.Count; row++)
                rowSpaces.Add(BoltSecond.ListSpaces[row]);

            for (int column = 0; column < BoltSecond.ListSpacesColumn.Count; column++)
                columnSpaces.Add(BoltSecond.ListSpacesColumn[column]);

            EC3Collection<Point> secondBolts = new EC3Collection<Point>();
            point = new Point(0, 0);
            point.X = BoltSecond.DistanceSideRight;
            point.Y = BoltSecond.DistanceUpper;
            secondBolts.Add(point);

            for (int column = 0; column < BoltSecond.ColumnCount; column++)
            {
                for (int row = 0; row < rowSpaces.Count; row++)
                {
                    point.Y += rowSpaces[row];
                    secondBolts.Add(point);
                }

                if (column != columnSpaces.Count)
                {
                    point.X += columnSpaces[column];
                    point.Y = BoltSecond.DistanceUpper;
                    secondBolts.Add(point);
                }
            }

            // The leg against the main beam is the clip depth less its thickness for an angle, or
            // the plate thickness for a plate.
            double mainLegWidth = IsClipAngel
                ? (LongLegTo == LongLeg.ToSecond ? ClipAngle.Height - ClipAngle.FlangeThickness : ClipAngle.Width - ClipAngle.WebThickness)
                : Plate1.Thickness;
            // Clip length comes from the angle's Length or the plate Height.
            double clipLength = IsClipAngel ? ClipAngle.Length : Plate1.Height;

            // Outlines of the clip legs against the main beam
            point = new Point(0, 0);
            // Each rectangle is a closed polyline of five points, the start repeated at the end,
            // so consecutive pairs give its four edges.
            EC3Collection<Point> mainOutline = new EC3Collection<Point>();
            mainOutline.Add(point);
            point.X += mainLegWidth;
            mainOutline.Add(point);
            point.Y += clipLength;
            mainOutline.Add(point);
            point.X -= mainLegWidth;
            mainOutline.Add(point);
            point.Y -= clipLength;
            mainOutline.Add(point);

            // The second main-side rectangle uses the same offset as the bolt group for an angle,
            // or the web plus twice the plate thickness for a plate.
            offset = BeamSecond.WebThickness;
            offset += IsClipAngel
                ? (LongLegTo == LongLeg.ToSecond ? ClipAngle.Height + 2d * ClipAngle.FlangeThickness : ClipAngle.Width + 2d * ClipAngle.WebThickness)
                : 2d * Plate1.Thickness;
            point = new Point(offset, 0d);
            mainOutline.Add(point);
            point.X += mainLegWidth;
            mainOutline.Add(point);
            point.Y += clipLength;
            mainOutline.Add(point);
            point.X -= mainLegWidth;
            mainOutline.Add(point);
            point.Y -= clipLength;
            mainOutline.Add(point);

            // Outline of the clip leg against the secondary beam
            double secondLegWidth = IsClipAngel
                ? (LongLegTo == LongLeg.ToSecond ? ClipAngle.Height - ClipAngle.FlangeThickness : ClipAngle.Width - ClipAngle.WebThickness)
                : Plate1.Width;

            point = new Point(0, 0);
            EC3Collection<Point> secondOutline = new EC3Collection<Point>();
            // For an angle, the secondary-side outline begins one thickness in from the corner.
            point.X += IsClipAngel ? (LongLegTo == LongLeg.ToSecond ? ClipAngle.FlangeThickness : ClipAngle.WebThickness) : 0d;
            secondOutline.Add(point);
            point.X += secondLegWidth;
            secondOutline.Add(point);
            point.Y += clipLength;
            secondOutline.Add(point);
            point.X -= secondLegWidth;
            secondOutline.Add(point);
            point.Y -= clipLength;
            secondOutline.Add(point);

            // Main bolts are checked only when the main beam is bolted. Each bolt is tested
            // against each consecutive point pair of the outline, with the diameter converted by
            // MilliToValue.
            if (ToMainBeam == ConectType.Bolted)
            {
                for (int bolt = 0; bolt < mainBolts.Count; bolt++)
                {
                    for (int edge = 0; edge < mainOutline.Count - 1; edge++)
                    {
                        Point start = mainOutline[edge];
                        Point end = mainOutline[edge + 1];
                        Point center = mainBolts[bolt];

                        if (Utils.FindDist(start.X, end.X, start.Y, end.Y, center.X, center.Y, BraveRex.Converters.Units.MilliToValue(BoltMain.Diameter), -1))
                            return true;
                    }
                }
            }

            // A welded secondary side ends the check here with no collision.
            if (ToSecondBeam != ConectType.Bolted)
                return false;

            for (int bolt = 0; bolt < secondBolts.Count; bolt++)
            {
                for (int edge = 0; edge < secondOutline.Count - 1; edge++)
                {
                    Point start = secondOutline[edge];
                    Point end = secondOutline[edge + 1];
                    Point center = secondBolts[bolt];

                    if (Utils.FindDist(start.X, end.X, start.Y, end.Y, center.X, center.Y, BraveRex.Converters.Units.MilliToValue(BoltSecond.Diameter), -1))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Recomputes the secondary bolts' side spacing across the current element width; in
        /// stiffener mode it first reruns the vertical spacing over L with the upper-edge action.
        /// </summary>
        private void RecalcSecondBoltSpacing()
        {
            double width = 0d;

            // A clip angle uses its longer dimension when the long leg goes to the secondary beam
            // and its shorter one otherwise; a plate or stiffener uses its width.
            switch (this.toClipAngelPlate)
            {
                case ClipAngelPlateType.ToClipAngel:
                    if (this.longLegTo == LongLeg.ToSecond)
                        width = Math.Max(ClipAngle.Width, ClipAngle.Height);
                    else
                        width = Math.Min(ClipAngle.Width, ClipAngle.Height);
                    break;

                case ClipAngelPlateType.ToPlate:
                    width = Plate1.Width;
                    break;

                case ClipAngelPlateType.ToStiffener:
                    width = Stiffener.Width;
                    secondSpacingMode = 1;
                    Utils.BoltsSpacingChanged(2, L, secondSpacingMode, BoltSecond, ref updatingSecondBolts);
                    break;
            }

            // The mode is always reset to 1, so the side spacing is rebuilt from the left side
            // edge with mode 5.
            secondSpacingMode = 1;
            Utils.BoltsSpacingChanged(5, width, secondSpacingMode + 4, BoltSecond, ref updatingSecondBolts);
        }
    }
}
