/*
 * Holds the input data of a connection that joins an upper and a lower column through an endplate
 * with bolts, web stiffeners and welds, and keeps the derived dimensions consistent as inputs
 * change. Changes reach OnSubPropertyChanged, which AttachedSelectors subscribes to this object
 * and its sub data; the handler does nothing until AttachedSelectors sets IsReCalc.
 * UpdateConsequenzialValues ties the edge distances E1 and E2, the endplate width and the bolt
 * circle together, and m_IsUpdateEnabled stops its own property writes from recursing.
 * GetProfileProperty needs both column sections selected before ColumnLarge and ColumnSmall can be
 * used. CheckPenetrade tests the outer holes of the bolt grid against the column and plate
 * outlines.
 */
using BraveRex.Data;
using System;
using System.Windows;
using System.Xml.Serialization;
using System.ComponentModel;
using EC3.Validations;
using Units = BraveRex.Converters.Units;
using EC3.Draw;

namespace EC3.Data
{
    /// <summary>
    /// Connection data for the upper/lower column endplate joint, also exposed through
    /// ITubeEndPlateImport for the penetration check.
    /// </summary>
    public class CTubeEndplateData : ConnData, ITubeEndPlateImport
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
        /// with no page or control to report to).
        /// </summary>
        public CTubeEndplateData()
        {
            // The width rule gets its minimum of 2.0 only in AttachedSelectors; the stiffener
            // rules get their maxima from OnSubPropertyChanged.
            propertyWidth = new CustomRule(string.Empty, string.Empty);
            propertyStiffEs = new CustomRule(string.Empty, string.Empty);
            propertyStiffL1 = new CustomRule(string.Empty, string.Empty);
            propertyStiffHeight = new CustomRule(string.Empty, string.Empty);
        }

        /// <summary>
        /// Version marker for this class, built from CurrentVersion.
        /// </summary>
        public ClassVersion<CTubeEndplateData> _CTubeEndplateDataVersion = new ClassVersion<CTubeEndplateData>(CurrentVersion, false);
        private MaterialSelector m_ColumnUpMaterial = new MaterialSelector();
        private MaterialSelector m_ColumnLowMaterial = new MaterialSelector();
        private ProfileSelector m_ColumnUpSection = new ProfileSelector();
        private ProfileSelector m_ColumnLowSection = new ProfileSelector();
        private MaterialSelector m_PlateMaterial = new MaterialSelector();
        private MaterialSelector m_BoltMaterial = new MaterialSelector();
        /// <summary>
        /// Current version number handed to _CTubeEndplateDataVersion.
        /// </summary>
        public static uint CurrentVersion => 1u;

        /// <summary>
        /// columnUp and columnLow are passed to the attach and detach helpers, which skip them
        /// while they are null; the ColumnUp and ColumnLow properties build fresh objects from the
        /// selectors instead.
        /// </summary>
        private ProfileData columnUp = null;
        private ProfileData columnLow = null;
        /// <summary>
        /// Filled only by GetProfileProperty: the deeper and the shallower of the two selected
        /// sections, each with a length derived from the stiffener height.
        /// </summary>
        private ProfileData columnLarge = null;
        private ProfileData columnSmall = null;
        private PlateData endPlate = new PlateData();
        private BoltData bolts = new BoltData();
        //Tipo di profilo reallizzabile con la connessione 
        private ConnectProfileType profType;
        //Classi di validazione
        private CustomRule propertyWidth;
        /// <summary>
        /// Limits for the stiffener inputs, refreshed whenever the plate width, the column sections
        /// or the stiffeners change.
        /// </summary>
        private CustomRule propertyStiffEs;
        private CustomRule propertyStiffL1;
        private CustomRule propertyStiffHeight;

        //Guards against re-entrant updates
        private bool m_IsUpdatingBolts;
        /// <summary>
        /// Cleared while UpdateConsequenzialValues writes E1, E2 or the plate width, so the
        /// setters' own calls back into it return at once.
        /// </summary>
        private bool m_IsUpdateEnabled = true;
        /// <summary>
        /// True when the lower column's section is deeper than the upper one; set by
        /// GetProfileProperty.
        /// </summary>
        private bool m_IsLowColumnLarge;

        //-------------------------------------------------------
        [XmlIgnore]
        public override ConnectionType Type => ConnectionType.CTubeEndplate;

        [XmlIgnore]
        public bool AreWelds => true;


        #region Parameters
        //Stiffeners in web
        private StiffenerCutData m_WebStiffeners = new StiffenerCutData();
        /// <summary>
        /// Follows BoltCount: each BoltCount notice this object raises copies the count here in
        /// OnSubPropertyChanged.
        /// </summary>
        private double m_StiffenersNumber = 4;
        protected MaterialSelector m_StiffMaterial = new MaterialSelector();


        //Connection welds between column and endplate
        private double m_WeldThickStiffHor = 0;
        private double m_WeldThickStiffVer = 0;
        private double m_ReductCoeffBeta = 0.0;
        private double m_WeldThick = 0;

        /// <summary>
        /// Used as the divisor of the bolt circle in CalculateBoltMap.
        /// </summary>
        private int m_BoltCount = 4;

        //Endplate dimensions
        private double m_E1 = 0.040;
        /// <summary>
        /// E2 is the distance from the bolt circle to the plate edge on each side;
        /// UpdateConsequenzialValues recomputes it from E1 and the plate width.
        /// </summary>
        private double m_E2 = 0.035;
        /// <summary>
        /// Derived bolt circle values written by UpdateConsequenzialValues and CalculateBoltMap;
        /// their setters raise no notice.
        /// </summary>
        private double m_BoltArcLength = 0;
        private double m_BoltMapDiam = 0;
        private double m_BoltMapLength = 0;

        #endregion

        #region InitializeConn member

        /// <summary>
        /// Order matters: the profiles are read first so ColumnLarge exists, then E1 and E2 are
        /// each propagated, and then the bolts are respaced with m_IsUpdatingBolts set so the bolt
        /// notices raised during respacing are ignored.
        /// </summary>
        public void Initialize()
        {
            // Throws if either column section has no selection, since GetProfileProperty reads the
            // selected height directly.
            GetProfileProperty();
            UpdateConsequenzialValues(1);
            UpdateConsequenzialValues(2);
            m_IsUpdatingBolts = true;
            Utils.BoltsSpacingChanged(0, EndPlate.Height, Bolts);
            m_IsUpdatingBolts = false;
        }

        #endregion

        #region Property changed

        /// <summary>
        /// Lets outside code raise a change of this object by name; the sender is the name string,
        /// so none of the handler's sender branches match and it is just forwarded as a property
        /// change.
        /// </summary>
        public void SubPropertyChanged(string Name)
        {
            OnSubPropertyChanged(Name, new PropertyChangedEventArgs(Name));
        }

        /// <summary>
        /// Reacts to changes of the attached sub data and keeps the dependent values consistent
        /// </summary>
        private void OnSubPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Index changes on selectors are ignored here; only the Selected notice of a section
            // selector leads to a recomputation.
            if (sender is ProfileSelector && e.PropertyName == DataStrings.Index)
                return;
            if (sender is MaterialSelector && e.PropertyName == DataStrings.Index)
                return;
            // Before AttachedSelectors sets IsReCalc, for example while a project is being read,
            // no change is acted on.
            if (!IsReCalc)
                return;

            // Any change that gets this far drops the preview page and redraws the project.
            App.ReportFactory.PreviewPage.RemovePreviewEC3();
            App.mainProject.Data.UpdateDraw();

            // Changes raised by this object itself only keep StiffenersNumber equal to BoltCount;
            // nothing else is forwarded.
            if (sender == this)
            {
                if (e.PropertyName == DataStrings.BoltCount)
                    StiffenersNumber = BoltCount;
                return;
            }

            // Republishes the sub data change under the sender's ToString text so bindings on this
            // object refresh.
            OnPropertyChanged(sender.ToString());

            if (sender == endPlate)
            {
                if (e.PropertyName == DataStrings.Width)
                {
                    UpdateConsequenzialValues(0);
                    // Half the free width between plate edge and the smaller column, minus the
                    // stiffener offset; for example width 0.35 and column height 0.2 leave 0.075,
                    // and an Es of 0.01 leaves 0.065 before Units.ValueToMilli converts it.
                    propertyStiffEs.Max = Units.ValueToMilli(0.5 * (EndPlate.Width - ColumnSmall.Height) - WebStiffeners.Es);
                    propertyStiffL1.Max = Units.ValueToMilli(0.5 * (EndPlate.Width - ColumnSmall.Height) - WebStiffeners.L1);
                }
                return;
            }

            if (sender is ProfileSelector)
            {
                // Only the two column section selectors count; any other selector's change stops
                // here.
                if ((sender == ColumnUpSection || sender == ColumnLowSection) && e.PropertyName == DataStrings.Selected)
                {
                    GetProfileProperty();
                    // Case 3 rebuilds the plate width from the new larger column and the current
                    // E1 and E2.
                    UpdateConsequenzialValues(3);
                    propertyStiffEs.Max = Units.ValueToMilli(0.5 * (EndPlate.Width - ColumnSmall.Height) - WebStiffeners.Es);
                    propertyStiffL1.Max = Units.ValueToMilli(0.5 * (EndPlate.Width - ColumnSmall.Height) - WebStiffeners.L1);
                }
                return;
            }

            if (sender == bolts)
            {
                // m_IsUpdatingBolts keeps a BoltCount notice raised during the respacing from
                // starting another respacing.
                if (e.PropertyName == DataStrings.BoltCount && !m_IsUpdatingBolts)
                {
                    m_IsUpdatingBolts = true;
                    Utils.BoltsSpacingChanged(5, EndPlate.Width, bolts);
                    m_IsUpdatingBolts = false;
                }
                return;
            }

            if (sender == m_WebStiffeners)
            {
                if (e.PropertyName == DataStrings.Height)
                {
                    // Both columns are drawn 0.02 longer than the stiffeners, for example 0.32 for
                    // a stiffener height of 0.3; these lines need GetProfileProperty to have run,
                    // or the fields are still null.
                    columnLarge.Length = WebStiffeners.Height + 0.02;
                    columnSmall.Length = WebStiffeners.Height + 0.02;
                }
                else if (e.PropertyName == DataStrings.Es)
                {
                    propertyStiffEs.Max = Units.ValueToMilli(0.5 * (EndPlate.Width - ColumnSmall.Height) - WebStiffeners.Es);
                    propertyStiffL1.Max = Units.ValueToMilli(0.5 * (EndPlate.Width - ColumnSmall.Height) - WebStiffeners.L1);
                }
                // The height limit is refreshed on every stiffener change, not only on a height
                // change.
                propertyStiffHeight.Max = Units.ValueToMilli(WebStiffeners.Height);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Stored on the stiffener data itself; the setter raises both names so bindings on
        /// IsStiffenersPresent refresh too.
        /// </summary>
        public bool IsWebStiffenersPresent
        {
            get
            {
                return WebStiffeners.IsPresent;
            }
            set
            {
                WebStiffeners.IsPresent = value;
                OnPropertyChanged(DataStrings.WebStiffeners);
                OnPropertyChanged(DataStrings.IsStiffenersPresent);
            }
        }

        public bool IsStiffenersPresent
        {
            get
            {
                return IsWebStiffenersPresent;
            }
        }

        /// <summary>
        /// Read-only here; its value comes from the height comparison in GetProfileProperty.
        /// </summary>
        public bool IsLowColumnLarge
        {
            get { return m_IsLowColumnLarge; }
        }

        /// <summary>
        /// Replacing the object does not move the PropertyChanged subscription made in
        /// AttachedSelectors, which stays on the previous instance.
        /// </summary>
        public virtual StiffenerCutData WebStiffeners
        {
            get { return m_WebStiffeners; }
            set
            {
                m_WebStiffeners = value;
                OnPropertyChanged(DataStrings.WebStiffeners);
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

        public virtual MaterialSelector StiffMaterial
        {
            get { return m_StiffMaterial; }
            set
            {
                // A null value is ignored; otherwise the old selector is taken out of the
                // project's material list and the new one put in its place.
                if (value == null) return;
                ProjectData project = App.mainProject.Data;
                if (project != null) project.General.Materials.Selectors.Remove(m_StiffMaterial);
                m_StiffMaterial = value;
                if (project != null) project.General.Materials.Selectors.Add(m_StiffMaterial);
                OnPropertyChanged(DataStrings.StiffMaterial);
            }
        }

        /// <summary>
        /// When recalculation is on, a new E1 recomputes E2, the bolt circle diameter and the arc
        /// length for the current plate width.
        /// </summary>
        public double E1
        {
            get { return m_E1; }
            set
            {
                m_E1 = value;
                OnPropertyChanged(DataStrings.E1);
                if (IsReCalc)
                {
                    UpdateConsequenzialValues(1);
                }
            }
        }

        /// <summary>
        /// When recalculation is on, a new E2 recomputes E1 and the bolt circle so the plate width
        /// stays fixed.
        /// </summary>
        public double E2
        {
            get { return m_E2; }
            set
            {
                m_E2 = value;
                OnPropertyChanged(DataStrings.E2);
                if (IsReCalc)
                {
                    UpdateConsequenzialValues(2);
                }
            }
        }



        /// <summary>
        /// Written by CalculateBoltMap; the length of the bolt circle divided by BoltCount.
        /// </summary>
        public double BoltArcLength
        {
            get { return m_BoltArcLength; }
            set { m_BoltArcLength = value; }
        }

        /// <summary>
        /// Diameter of the circle the bolts sit on: the larger column width plus 2 times E1.
        /// </summary>
        public double BoltMapDiam
        {
            get { return m_BoltMapDiam; }
            set { m_BoltMapDiam = value; }
        }

        /// <summary>
        /// Circumference of the bolt circle, pi times BoltMapDiam.
        /// </summary>
        public double BoltMapLength
        {
            get { return m_BoltMapLength; }
            set { m_BoltMapLength = value; }
        }

        //Connection welds properties
        public double WeldThickStiffHor
        {
            get { return m_WeldThickStiffHor; }
            set {
                m_WeldThickStiffHor = value;
                OnPropertyChanged(DataStrings.WeldThickStiffHor);
            }
        }

        public double WeldThickStiffVer
        {
            get { return m_WeldThickStiffVer; }
            set
            {
                m_WeldThickStiffVer = value;
                OnPropertyChanged(DataStrings.WeldThickStiffVer);
            }
        }

        public double ReductCoeffBeta
        {
            get { return m_ReductCoeffBeta; }
            set
            {
                m_ReductCoeffBeta = value;
                OnPropertyChanged(DataStrings.ReductCoeffBeta);
            }
        }


        public double WeldThick
        {
            get { return m_WeldThick; }
            set
            {
                m_WeldThick = value;
                OnPropertyChanged(DataStrings.WeldThick);
            }
        }

        /// <summary>
        /// Setting the count raises its notice (which also updates StiffenersNumber via the
        /// handler) and recomputes the arc length between bolts.
        /// </summary>
        public int BoltCount
        {
            get { return m_BoltCount; }
            set
            {
                m_BoltCount = value;
                OnPropertyChanged(DataStrings.BoltCount);
                CalculateBoltMap();
            }
        }
        #endregion

        #region Profiles Properties

        //Profiles used for the connection
        [XmlIgnore]
        public ProfileData ColumnUp
        {
            // Each read builds a new ProfileData and, when a section is selected, also reruns
            // GetProfileProperty, which replaces ColumnLarge and ColumnSmall.
            get
            {
                // With no selection an empty ProfileData is returned and the larger/smaller
                // columns are left as they were.
                if (ColumnUpSection.Selected == null)
                    return new ProfileData();
                GetProfileProperty();
                return new ProfileData(ColumnUpSection.Selected);
            }
        }

        public ProfileData ColumnLow
        {
            // A new instance on each read, empty when no section is selected, so changes made to
            // the returned object are not kept.
            get { return ColumnLowSection.Selected == null ? new ProfileData() : new ProfileData(ColumnLowSection.Selected); }
        }

        public ProfileData ColumnLarge
        {
            // Null until GetProfileProperty has run.
            get { return columnLarge; }
        }

        //Smaller of the two columns, up and low
        public ProfileData ColumnSmall
        {
            get { return columnSmall; }
        }

        #endregion

        #region Endplate Properties
        //Endplate data
        public PlateData EndPlate
        {
            get { return endPlate; }
            // The new plate is not subscribed to OnSubPropertyChanged by this setter;
            // AttachedSelectors subscribes whichever plate is held when it runs.
            set {
                endPlate = value;
                OnPropertyChanged(DataStrings.EndPlate);
            }
        }
        //Bolts data
        public BoltData Bolts
        {
            get { return bolts; }
            set {
                bolts = value;
                OnPropertyChanged(DataStrings.Bolts);
            }
        }
        //Profile type value
        [XmlIgnore]
        public ConnectProfileType ProfType
        {
            // Not serialized; a plain field with no notice.
            get { return profType; }
            set { profType = value; }
        }
        #endregion

        #region Selectors Properties

        public MaterialSelector ColumnUpMaterial
        {
            get { return m_ColumnUpMaterial; }
            set
            {
                // Null is ignored; the old selector is replaced in the project's material list
                // when a project is loaded, so the list keeps one entry for this slot.
                if (value == null) return;
                ProjectData project = App.mainProject.Data;
                if (project != null) project.General.Materials.Selectors.Remove(m_ColumnUpMaterial);
                m_ColumnUpMaterial = value;
                if (project != null) project.General.Materials.Selectors.Add(m_ColumnUpMaterial);
                OnPropertyChanged(DataStrings.ColumnUpMaterial);
            }
        }

        public ProfileSelector ColumnUpSection
        {
            get { return m_ColumnUpSection; }
            set
            {
                if (value == null) return;
                ProjectData project = App.mainProject.Data;
                if (project != null) project.General.Sections.Selectors.Remove(m_ColumnUpSection);
                // The new section selector takes over the filter of the one it replaces before it
                // is registered with the project.
                value.Filter = m_ColumnUpSection.Filter;
                m_ColumnUpSection = value;
                if (project != null) project.General.Sections.Selectors.Add(m_ColumnUpSection);
                OnPropertyChanged(DataStrings.ColumnUpSection);
            }
        }

        public MaterialSelector ColumnLowMaterial
        {
            get { return m_ColumnLowMaterial; }
            set
            {
                if (value == null) return;
                ProjectData project = App.mainProject.Data;
                if (project != null) project.General.Materials.Selectors.Remove(m_ColumnLowMaterial);
                m_ColumnLowMaterial = value;
                if (project != null) project.General.Materials.Selectors.Add(m_ColumnLowMaterial);
                OnPropertyChanged(DataStrings.ColumnLowMaterial);
            }
        }

        public ProfileSelector ColumnLowSection
        {
            get { return m_ColumnLowSection; }
            set
            {
                // Same swap as ColumnUpSection: null ignored, filter carried over, project section
                // list updated.
                if (value == null) return;
                ProjectData project = App.mainProject.Data;
                if (project != null) project.General.Sections.Selectors.Remove(m_ColumnLowSection);
                value.Filter = m_ColumnLowSection.Filter;
                m_ColumnLowSection = value;
                if (project != null) project.General.Sections.Selectors.Add(m_ColumnLowSection);
                OnPropertyChanged(DataStrings.ColumnLowSection);
            }
        }

        public MaterialSelector PlateMaterial
        {
            get { return m_PlateMaterial; }
            set
            {
                if (value == null) return;
                ProjectData project = App.mainProject.Data;
                if (project != null) project.General.Materials.Selectors.Remove(m_PlateMaterial);
                m_PlateMaterial = value;
                if (project != null) project.General.Materials.Selectors.Add(m_PlateMaterial);
                OnPropertyChanged(DataStrings.PlateMaterial);
            }
        }

        public MaterialSelector BoltMaterial
        {
            get { return m_BoltMaterial; }
            set
            {
                if (value == null) return;
                ProjectData project = App.mainProject.Data;
                if (project != null) project.General.Materials.Selectors.Remove(m_BoltMaterial);
                m_BoltMaterial = value;
                if (project != null) project.General.Materials.Selectors.Add(m_BoltMaterial);
                OnPropertyChanged(DataStrings.BoltMaterial);
            }
        }

        #endregion

        #region [PRIVATE METHODS]
        /// <summary>
        /// Recalculates the values depending on the changed one
        /// </summary>
        /// <param name="which">0: endplate width, 1: E1, 2: E2, 3: column profiles</param>
        private void UpdateConsequenzialValues(int which)
        {
            // Returns when called back from inside one of the cases below, which is how the E1, E2
            // and plate width setters avoid looping.
            if (!m_IsUpdateEnabled)
                return;

            double plateDimm;
            switch (which)
            {
                case 0:
                    m_IsUpdateEnabled = false;
                    // Case 0, plate width changed: E2 absorbs the change; width 0.35 with a 0.2
                    // wide column and E1 0.04 gives plateDimm 0.28 and E2 0.035.
                    plateDimm = ColumnLarge.Width + E1 * 2.0;
                    E2 = (EndPlate.Width - plateDimm) / 2.0;
                    m_IsUpdateEnabled = true;
                    break;
                case 1:
                    m_IsUpdateEnabled = false;
                    // Case 1, E1 changed: with the same numbers the bolt circle diameter is 0.28,
                    // E2 is 0.035 and, with 4 bolts, the arc length is about 0.22.
                    plateDimm = ColumnLarge.Width + E1 * 2.0;
                    BoltMapDiam = plateDimm;
                    E2 = (EndPlate.Width - plateDimm) / 2.0;
                    CalculateBoltMap();
                    m_IsUpdateEnabled = true;
                    break;
                case 2:
                    m_IsUpdateEnabled = false;
                    // Case 2, E2 changed: the plate width is kept; width 0.35, column 0.2 and E2
                    // 0.035 give a bolt circle of 0.28 and E1 of (0.35 - 0.2 - 0.07) / 2 = 0.04.
                    plateDimm = ColumnLarge.Width;
                    BoltMapDiam = EndPlate.Width - E2 * 2.0;
                    E1 = (EndPlate.Width - plateDimm - E2 * 2.0) / 2.0;
                    CalculateBoltMap();
                    m_IsUpdateEnabled = true;
                    break;
                case 3:
                    m_IsUpdateEnabled = false;
                    // Case 3, column profiles changed: E1 and E2 are kept and the plate width is
                    // rebuilt; a 0.2 column with E1 0.04 and E2 0.035 gives 0.2 + 0.08 + 0.07 =
                    // 0.35.
                    plateDimm = ColumnLarge.Width;
                    BoltMapDiam = ColumnLarge.Width + E1 * 2.0;
                    EndPlate.Width = plateDimm + E1 * 2.0 + E2 * 2.0;
                    CalculateBoltMap();
                    m_IsUpdateEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Length of the bolt circle and arc length between two bolts
        /// </summary>
        private void CalculateBoltMap()
        {
            // BoltCount is an int promoted to double, so a count of zero gives an infinite arc
            // length, or NaN when the circle is also zero.
            BoltMapLength = Math.PI * BoltMapDiam;
            BoltArcLength = BoltMapLength / BoltCount;
        }

        /// <summary>
        /// get chosen profile properties
        /// </summary>
        private void GetProfileProperty()
        {
            // Both sections must have a selection, or reading H throws.
            double heightUp = (double)ColumnUpSection.Selected.H;
            double heightLow = (double)ColumnLowSection.Selected.H;
            if (heightUp > heightLow)
            {
                columnLarge = new ProfileData(ColumnUpSection.Selected);
                columnSmall = new ProfileData(ColumnLowSection.Selected);
                m_IsLowColumnLarge = false;
            }
            else if (heightUp < heightLow)
            {
                columnLarge = new ProfileData(ColumnLowSection.Selected);
                columnSmall = new ProfileData(ColumnUpSection.Selected);
                m_IsLowColumnLarge = true;
            }
            else
            {
                // Equal heights are treated like a deeper upper column.
                columnLarge = new ProfileData(ColumnUpSection.Selected);
                columnSmall = new ProfileData(ColumnLowSection.Selected);
                m_IsLowColumnLarge = false;
            }
            // Both lengths follow the stiffener height plus 0.02, matching the update done when
            // the stiffener height changes.
            columnLarge.Length = WebStiffeners.Height + 0.02;
            columnSmall.Length = WebStiffeners.Height + 0.02;
        }

        private void AttachedBaseData(BaseData data)
        {
            // Null members are skipped, so parts not yet built can be passed in.
            if (data == null) return;
            data.PropertyChanged += OnSubPropertyChanged;
        }

        private void DetachedBaseData(BaseData data)
        {
            if (data == null) return;
            data.PropertyChanged -= OnSubPropertyChanged;
        }
        #endregion

        #region PUBLIC METHOD
        public void SetColumnUp(int index)
        {
            // The handler ignores this Index notice itself and reacts only to the Selected notice
            // the selector raises.
            ColumnUpSection.Index = index;
        }

        public void SetColumnLow(int index)
        {
            ColumnLowSection.Index = index;
        }

        public void SetMaterialUp(int index)
        {
            ColumnUpMaterial.Index = index;
        }

        public void SetMaterialLow(int index)
        {
            ColumnLowMaterial.Index = index;
        }
        /// <summary>
        /// Set the endplate width from the column heights and the bolt diameter
        /// </summary>
        public void SetParameters()
        {
            // Width is the deeper column plus 0.006 times the bolt diameter; heights 0.2 and 0.16
            // with diameter 20 give 0.2 + 0.12 = 0.32.
            EndPlate.Width = Math.Max(ColumnLow.Height, ColumnUp.Height) + 0.006 * (double)Bolts.Diameter;
        }


        #endregion

        #region [ITubeEndPlateImport Members]

        /// <summary>
        /// Check for penetration of the bolt holes into the column and the endplate edges
        /// </summary>
        /// <returns></returns>
        public bool CheckPenetrade()
        {
            // Point is a value type, so each Add below stores a copy and the same variable can
            // keep moving.
            Point point;
            EC3Collection<double> ecCollection = new EC3Collection<double>();
            EC3Collection<double> ecCollection1 = new EC3Collection<double>();

            //Spaces between the bolt rows
            ecCollection.Add(Bolts.DistanceUpper);
            // Row offsets: the distance from the top first, then each spacing between rows.
            for (int index = 0; index < Bolts.ListSpaces.Count; ++index)
                ecCollection.Add(Bolts.ListSpaces[index]);

            //Spaces between the bolt columns
            ecCollection1.Add(Bolts.DistanceSide);
            // Column offsets: the distance from the side first, then each spacing between columns.
            for (int index = 0; index < Bolts.ListSpacesColumn.Count; ++index)
                ecCollection1.Add(Bolts.ListSpacesColumn[index]);

            //Holes on the border of the bolt grid
            EC3Collection<Point> holes = new EC3Collection<Point>();
            point = new Point(0.0, 0.0);
            for (int column = 0; column < ecCollection1.Count; ++column)
            {
                point.X += ecCollection1[column];
                // Y restarts for each column so the row offsets accumulate from the top again.
                point.Y = 0.0;
                for (int row = 0; row < ecCollection.Count; ++row)
                {
                    point.Y += ecCollection[row];
                    // Only holes in the first or last row or column are kept; a 3 by 3 grid yields
                    // 8 holes, the middle one skipped.
                    if (column <= 0 || column >= ecCollection1.Count - 1 || row <= 0 || row >= ecCollection.Count - 1)
                        holes.Add(point);
                }
            }

            //Endplate outline
            point = new Point(0.0, 0.0);
            EC3Collection<Point> plate = new EC3Collection<Point>();
            plate.Add(point);
            point.X = EndPlate.Width;
            plate.Add(point);
            point.Y = EndPlate.Height;
            plate.Add(point);
            point.X = 0.0;
            plate.Add(point);
            // Repeating the first corner closes the rectangle so the segment loop below also
            // checks the left edge.
            plate.Add(plate[0]);

            //Column outline
            EC3Collection<Point> profile = new EC3Collection<Point>();
            point = new Point(0.0, 0.0);
            // The I-section of the upper column, centred across the plate width and starting E1
            // from the bottom edge; the 13 points walk its outline with flanges and web and end on
            // the start point.
            point.X += (EndPlate.Width - ColumnUp.Width) / 2.0;
            point.Y += m_E1;
            profile.Add(point);
            point.X += ColumnUp.Width;
            profile.Add(point);
            point.Y += ColumnUp.FlangeThickness;
            profile.Add(point);
            point.X -= (ColumnUp.Width - ColumnUp.WebThickness) / 2.0;
            profile.Add(point);
            point.Y += ColumnUp.Height - 2.0 * ColumnUp.FlangeThickness;
            profile.Add(point);
            point.X += (ColumnUp.Width - ColumnUp.WebThickness) / 2.0;
            profile.Add(point);
            point.Y += ColumnUp.FlangeThickness;
            profile.Add(point);
            point.X -= ColumnUp.Width;
            profile.Add(point);
            point.Y -= ColumnUp.FlangeThickness;
            profile.Add(point);
            point.X += (ColumnUp.Width - ColumnUp.WebThickness) / 2.0;
            profile.Add(point);
            point.Y -= ColumnUp.Height - 2.0 * ColumnUp.FlangeThickness;
            profile.Add(point);
            point.X -= (ColumnUp.Width - ColumnUp.WebThickness) / 2.0;
            profile.Add(point);
            point.Y -= ColumnUp.FlangeThickness;
            profile.Add(point);

            // Each kept hole is tested against every outline segment, with the bolt diameter
            // converted by Units.MilliToValue; the first hit ends the check with true.
            for (int index1 = 0; index1 < holes.Count; ++index1)
            {
                for (int index2 = 0; index2 < profile.Count - 1; ++index2)
                {
                    if (Utils.FindDist(profile[index2].X, profile[index2 + 1].X, profile[index2].Y, profile[index2 + 1].Y, holes[index1].X, holes[index1].Y, Units.MilliToValue(Bolts.Diameter), -1))
                        return true;
                }
                for (int index2 = 0; index2 < plate.Count - 1; ++index2)
                {
                    // For the plate the segment index is passed to Utils.FindDist in place of -1.
                    if (Utils.FindDist(plate[index2].X, plate[index2 + 1].X, plate[index2].Y, plate[index2 + 1].Y, holes[index1].X, holes[index1].Y, Units.MilliToValue(Bolts.Diameter), index2))
                        return true;
                }
            }
            return false;
        }


        #endregion

        #region ITemplateImport
        /// <summary>
        /// Subscribes the handler to this object and its sub data and lists the selectors in the
        /// project; IsReCalc is turned on last so the handler reacts only once everything is
        /// attached.
        /// </summary>
        public override void AttachedSelectors(ProjectData data)
        {
            AttachedBaseData(this);
            AttachedBaseData(columnUp);
            AttachedBaseData(columnLow);
            AttachedBaseData(endPlate);
            AttachedBaseData(m_WebStiffeners);
            AttachedBaseData(bolts);
            AttachedBaseData(bolts.BoltDiameter);
            AttachedBaseData(bolts.BoltClass);
            AttachedBaseData(m_ColumnUpMaterial);
            AttachedBaseData(m_ColumnLowMaterial);
            AttachedBaseData(m_PlateMaterial);
            AttachedBaseData(m_BoltMaterial);
            AttachedBaseData(m_ColumnUpSection);
            AttachedBaseData(m_ColumnLowSection);
            data.General.Materials.Selectors.Add(m_ColumnUpMaterial);
            data.General.Materials.Selectors.Add(m_ColumnLowMaterial);
            data.General.Materials.Selectors.Add(m_PlateMaterial);
            data.General.Materials.Selectors.Add(m_BoltMaterial);
            // The stiffeners' material is listed with the project's materials like the other
            // parts' (else only its setter lists it, when a project is read, and a new project's
            // stiffeners have no material).
            data.General.Materials.Selectors.Add(m_StiffMaterial);
            data.General.Sections.Selectors.Add(m_ColumnUpSection);
            data.General.Sections.Selectors.Add(m_ColumnLowSection);
            data.General.DiameterList.Selectors.Add(bolts.BoltDiameter);
            data.General.ClassList.Selectors.Add(bolts.BoltClass);
            // Minimum for the width rule, set only once the connection is attached to a project.
            propertyWidth.Min = 2.0;
            IsReCalc = true;
        }

        /// <summary>
        /// Mirrors AttachedSelectors: unsubscribes the same objects and removes the same selectors,
        /// including the stiffeners' material, from the project's lists; IsReCalc is left as it is.
        /// </summary>
        public override void DetachedSelectors(ProjectData data)
        {
            DetachedBaseData(this);
            DetachedBaseData(columnUp);
            DetachedBaseData(columnLow);
            DetachedBaseData(endPlate);
            DetachedBaseData(m_WebStiffeners);
            DetachedBaseData(bolts);
            DetachedBaseData(bolts.BoltDiameter);
            DetachedBaseData(bolts.BoltClass);
            DetachedBaseData(m_ColumnUpMaterial);
            DetachedBaseData(m_ColumnLowMaterial);
            DetachedBaseData(m_PlateMaterial);
            DetachedBaseData(m_BoltMaterial);
            DetachedBaseData(m_ColumnUpSection);
            DetachedBaseData(m_ColumnLowSection);
            data.General.Materials.Selectors.Remove(m_ColumnUpMaterial);
            data.General.Materials.Selectors.Remove(m_ColumnLowMaterial);
            data.General.Materials.Selectors.Remove(m_PlateMaterial);
            data.General.Materials.Selectors.Remove(m_BoltMaterial);
            data.General.Materials.Selectors.Remove(m_StiffMaterial);
            data.General.Sections.Selectors.Remove(m_ColumnUpSection);
            data.General.Sections.Selectors.Remove(m_ColumnLowSection);
            data.General.DiameterList.Selectors.Remove(bolts.BoltDiameter);
            data.General.ClassList.Selectors.Remove(bolts.BoltClass);
        }

        #endregion
    }
}
