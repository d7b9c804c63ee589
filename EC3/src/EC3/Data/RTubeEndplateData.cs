/*
 * Holds the input for a bolted end-plate joint between an upper and a lower column section, and
 * keeps the plate, edge offsets and bolt layout consistent as parts change. AttachedSelectors
 * subscribes PropertyChanged2 to the connection and its parts and registers the selectors in the
 * project's shared lists. From then on, while IsReCalc is set, each change clears the report
 * preview, redraws, and is dispatched by sender. Plate size edits recompute E1/E2 and the bolt
 * spacing, section choices re-pick the larger column through CheckBeamColumn and resize the plate,
 * and bolt edits keep spacings and distances in step through Utils.BoltsSpacingChanged. The flags
 * m_AdjustEnabled and m_BoltsReCalc are toggled around assignments so the events those assignments
 * raise do not re-enter the same step. CheckPenetrade tests the outer bolts against the plate
 * edges and the lower column's I-shaped outline.
 */
namespace EC3.Data
{
    using System;
    using System.Windows;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;
    using BraveRex;
    using BraveRex.Converters;
    using BraveRex.Data;
    using BraveRex.Reporting;
    using EC3.Draw;

    public class RTubeEndplateData : ConnData, ITubeEndPlateImport
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
        /// with no page or control to report to).
        /// </summary>
        public RTubeEndplateData()
        {
            // These are the part objects AttachedSelectors later subscribes to; m_ColumnLarge and
            // m_ColumnSmall stay empty until CheckBeamColumn replaces them from two selected
            // sections.
            m_ProfileFirst = new ProfileData();
            m_ProfileSecond = new ProfileData();
            m_ColumnLarge = new ProfileData();
            m_ColumnSmall = new ProfileData();
            m_EndPlate = new PlateData();
            m_Bolts = new BoltData();
            m_WebStiffeners = new StiffenerCutData();
            m_TrapezStiffeners = new StiffenerCutData();
            stiffenersWeb = new EC3Collection<EC3Collection<System.Windows.Point>>();
            // Selectors start with nothing selected, so ColumnUp and ColumnLow return an empty
            // ProfileData until a section is chosen.
            m_StiffMaterial = new MaterialSelector();
            m_ColumnUpMaterial = new MaterialSelector();
            m_ColumnUpSection = new ProfileSelector();
            m_ColumnLowMaterial = new MaterialSelector();
            m_ColumnLowSection = new ProfileSelector();
            m_PlateMaterial = new MaterialSelector();
            m_BoltMaterial = new MaterialSelector();
        }

        #region Fields
        /// <summary>
        /// The only value set on these two profiles here is their Length, which becomes the web
        /// stiffener height plus 0.02 when that height changes.
        /// </summary>
        private ProfileData m_ProfileFirst;
        private ProfileData m_ProfileSecond;
        /// <summary>
        /// Larger and smaller of the two selected column sections by section height H, rebuilt by
        /// CheckBeamColumn; plate sizing in AdjustColumn reads only m_ColumnLarge.
        /// </summary>
        private ProfileData m_ColumnLarge;
        private ProfileData m_ColumnSmall;
        private PlateData m_EndPlate;
        private BoltData m_Bolts;
        private ConnectProfileType m_ProfType;
        private StiffenerCutData m_WebStiffeners;
        private StiffenerCutData m_TrapezStiffeners;
        private LocationStiffeners m_StiffenersLocation;
        public EC3Collection<EC3Collection<System.Windows.Point>> stiffenersWeb;
        private double m_WeldThick;
        private double m_WeldThickStiffHor;
        private double m_WeldThickStiffVer;
        /// <summary>
        /// Edge offsets from the larger column to the plate: plate height = column height + 2*E1
        /// and plate width = column width + 2*E2, with column width and height swapped when
        /// ColumnRotated is set.
        /// </summary>
        private double m_E1;
        private double m_E2;
        private double m_ReductCoeffBeta;
        private int m_BoltCount;
        /// <summary>
        /// Set to 1 on a lower end distance edit or any plate edit, and to 2 on an upper end
        /// distance edit; the last value is passed to Utils.BoltsSpacingChanged for later
        /// spacing-list and row-count edits.
        /// </summary>
        private byte m_SpacingCheck;
        /// <summary>
        /// True while bolt values are written by this class or by Utils.BoltsSpacingChanged, which
        /// receives it by ref. The bolt branch of PropertyChanged2 ignores events while it is set,
        /// so a recalculated value does not start another recalculation.
        /// </summary>
        private bool m_BoltsReCalc;
        /// <summary>
        /// Guard of AdjustColumn, which runs only while this is true. Each case clears it around
        /// its assignment, so the E1/E2 setters that the assignment triggers call back and return
        /// at once instead of recursing.
        /// </summary>
        private bool m_AdjustEnabled;
        private bool m_ColumnRotated;
        /// <summary>
        /// True only when the lower section's H is strictly greater than the upper's; equal heights
        /// count the upper column as the larger one.
        /// </summary>
        private bool m_IsLowColumnLarge;
        protected MaterialSelector m_StiffMaterial;
        private MaterialSelector m_ColumnUpMaterial;
        private ProfileSelector m_ColumnUpSection;
        private MaterialSelector m_ColumnLowMaterial;
        private ProfileSelector m_ColumnLowSection;
        private MaterialSelector m_PlateMaterial;
        private MaterialSelector m_BoltMaterial;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Always RTubeEndplate; marked XmlIgnore, so it is neither written to nor read from XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override ConnectionType Type
        {
            get
            {
                return ConnectionType.RTubeEndplate;
            }
        }

        /// <summary>
        /// Always true and not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AreWelds
        {
            get { return true; }
        }

        public double E1
        {
            get { return this.m_E1; }
            // While IsReCalc is set, a new E1 recomputes the plate height (AdjustColumn mode 1): a
            // larger column height of 0.30 with E1 0.05 gives 0.30 + 2*0.05 = 0.40.
            set
            {
                this.m_E1 = value;
                this.OnPropertyChanged(DataStrings.E1);
                if (this.IsReCalc)
                    this.AdjustColumn(1);
            }
        }

        public double E2
        {
            get { return this.m_E2; }
            // Mode 2 does the same for the width: column width 0.20 with E2 0.04 gives a plate
            // width of 0.28, using the column height instead when ColumnRotated is set.
            set
            {
                this.m_E2 = value;
                this.OnPropertyChanged(DataStrings.E2);
                if (this.IsReCalc)
                    this.AdjustColumn(2);
            }
        }

        public double ReductCoeffBeta
        {
            get { return this.m_ReductCoeffBeta; }
            set
            {
                this.m_ReductCoeffBeta = value;
                this.OnPropertyChanged(DataStrings.ReductCoeffBeta);
            }
        }

        public double WeldThick
        {
            get { return this.m_WeldThick; }
            set
            {
                this.m_WeldThick = value;
                this.OnPropertyChanged(DataStrings.WeldThick);
            }
        }

        public bool IsLowColumnLarge
        {
            get { return this.m_IsLowColumnLarge; }
        }

        public int BoltCount
        {
            get { return this.m_BoltCount; }
            set
            {
                this.m_BoltCount = value;
                this.OnPropertyChanged(DataStrings.BoltCount);
            }
        }

        #region UpColumn
        [System.Xml.Serialization.XmlIgnore]
        public ProfileData ColumnUp
        {
            // Reading this has a side effect: with a section selected it calls CheckBeamColumn,
            // which rebuilds ColumnLarge and ColumnSmall once both sections are chosen. Each read
            // returns a new ProfileData, an empty one when nothing is selected.
            get
            {
                if (this.ColumnUpSection.Selected == null)
                    return new ProfileData();
                this.CheckBeamColumn();
                return new ProfileData(this.ColumnUpSection.Selected);
            }
        }
        #endregion

        #region LowColumn
        public ProfileData ColumnLow
        {
            // Unlike ColumnUp, this getter does not refresh ColumnLarge/ColumnSmall; each read
            // builds a new ProfileData, so two reads give different objects.
            get
            {
                if (this.ColumnLowSection.Selected == null)
                    return new ProfileData();
                return new ProfileData(this.ColumnLowSection.Selected);
            }
        }
        #endregion

        #region LargeColumn

        public ProfileData ColumnLarge
        {
            // Returns the object CheckBeamColumn last assigned. That object is replaced rather
            // than updated, so a reference kept across a section change points to the old one.
            get
            {
                return this.m_ColumnLarge;
            }
        }

        public ProfileData ColumnSmall
        {
            get
            {
                return this.m_ColumnSmall;
            }
        }
        #endregion


        public PlateData EndPlate
        {
            get { return this.m_EndPlate; }
            set
            {
                this.m_EndPlate = value;
                this.OnPropertyChanged(DataStrings.EndPlate);
            }
        }
        public BoltData Bolts
        {
            get { return this.m_Bolts; }
            set
            {
                this.m_Bolts = value;
                this.OnPropertyChanged(DataStrings.Bolts);
            }
        }

        #region Rotation
        public bool ColumnRotated
        {
            get
            {
                return this.m_ColumnRotated;
            }
            set
            {
                // Rotation swaps which column dimension lies along the plate width and height, so
                // both plate sizes are recomputed from the current E1 and E2 (mode 4).
                this.m_ColumnRotated = value;
                this.OnPropertyChanged(DataStrings.ColumnRotated);
                if (this.IsReCalc)
                    this.AdjustColumn(4);
            }
        }
        #endregion


		public LocationStiffeners StiffenersLocation
		{
			get
			{
				return this.m_StiffenersLocation;
			}
			set
			{
				this.m_StiffenersLocation = value;
				this.OnPropertyChanged(DataStrings.StiffenersLocation);
				// Without IsReCalc only the enum is stored, and the stiffener objects keep their
				// IsPresent flags.
				if (!this.IsReCalc)
					return;

				// IsReCalc is cleared while the IsPresent flags change, so events from the
				// stiffener objects return early in PropertyChanged2. It is set again before the
				// combined IsStiffenersPresent is announced once.
				this.IsReCalc = false;
				// NoStiffener clears both flags, DiagonalStiffeners enables only the web
				// stiffeners and FlangeStiffeners only the trapezoid ones; any other value leaves
				// both flags unchanged. The fields are written directly, so the WebStiffeners and
				// TrapezStiffeners names are not raised from here.
				if (this.m_StiffenersLocation == LocationStiffeners.NoStiffener)
				{
					this.m_WebStiffeners.IsPresent = false;
					this.m_TrapezStiffeners.IsPresent = false;
				}
				else if (this.m_StiffenersLocation == LocationStiffeners.DiagonalStiffeners)
				{
					this.m_WebStiffeners.IsPresent = true;
					this.m_TrapezStiffeners.IsPresent = false;
				}
				else if (this.m_StiffenersLocation == LocationStiffeners.FlangeStiffeners)
				{
					this.m_WebStiffeners.IsPresent = false;
					this.m_TrapezStiffeners.IsPresent = true;
				}

				this.IsReCalc = true;
				this.OnPropertyChanged(DataStrings.IsStiffenersPresent);
			}
		}

        /// <summary>
        /// Тип фасонки
        /// </summary>
        [XmlIgnore]
        public ConnectProfileType ProfType
        {
            // Stored without a change notification and not serialized.
            get { return this.m_ProfType; }
            set { this.m_ProfType = value; }
        }

		#region IsWebStiffenersPresent
		virtual public bool IsWebStiffenersPresent
        {
            get
            {
                return this.m_WebStiffeners.IsPresent;
            }
            set
            {
                // Both the specific name and IsStiffenersPresent are raised, because the combined
                // flag is derived from this one.
                this.m_WebStiffeners.IsPresent = value;
                OnPropertyChanged(DataStrings.WebStiffeners);
                this.OnPropertyChanged(DataStrings.IsStiffenersPresent);
            }
        }
        #endregion

        #region IsStiffenersPresent
        public bool IsStiffenersPresent
        {
            get
            {
                // Derived only, true when either stiffener kind is present; it has no setter and
                // is announced by the setters of its two parts.
                return (this.IsWebStiffenersPresent || this.IsTrapezStiffenersPresent);
            }
        }
        #endregion

        #region IsTrapezStiffenersPresent
        public bool IsTrapezStiffenersPresent
        {
            get
            {
                return this.m_TrapezStiffeners.IsPresent;
            }
            set
            {
                this.m_TrapezStiffeners.IsPresent = value;
                this.OnPropertyChanged(DataStrings.TrapezStiffeners);
                this.OnPropertyChanged(DataStrings.IsStiffenersPresent);
            }
        }
        #endregion

        #region TrapezStiffeners
        /// <summary>
        /// Элементы жесткости трапециевидного выреза
        /// </summary>
        public StiffenerCutData TrapezStiffeners
        {
            get
            {
                return this.m_TrapezStiffeners;
            }
            set
            {
                this.m_TrapezStiffeners = value;
                OnPropertyChanged(DataStrings.TrapezStiffeners);
            }
        }
        #endregion

        #region WebStiffeners
        /// <summary>
        /// Элементы жесткости по типу ребра
        /// </summary>
        public StiffenerCutData WebStiffeners
        {
            get
            {
                return this.m_WebStiffeners;
            }
            set
            {
                this.m_WebStiffeners = value;
                this.OnPropertyChanged(DataStrings.WebStiffeners);
            }
        }
        #endregion

        #region WeldThickStiffHor
        public double WeldThickStiffHor
        {
            get { return this.m_WeldThickStiffHor; }
            set
            {
                this.m_WeldThickStiffHor = value;
                this.OnPropertyChanged(DataStrings.WeldThickStiffHor);
            }
        }
        #endregion

        #region WeldThickStiffVer
        public double WeldThickStiffVer
        {
            get { return this.m_WeldThickStiffVer; }
            set
            {
                this.m_WeldThickStiffVer = value;
                OnPropertyChanged(DataStrings.WeldThickStiffVer);
            }
        }
        #endregion

        #region StiffMaterial
        public MaterialSelector StiffMaterial
        {
            // The getter returns and the setter stores m_StiffMaterial.
            get { return this.m_StiffMaterial; }
            set
            {
                // A null value is ignored, and the current selector is kept.
                if (value == null)
                    return;

                // The project's material list holds this connection's selector. The old one is
                // removed before the swap and the new one added after, so the list never holds
                // both. With no project data only the field changes.
                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(this.m_StiffMaterial);

                this.m_StiffMaterial = value;
                if (data != null)
                    data.General.Materials.Selectors.Add(this.m_StiffMaterial);

                this.OnPropertyChanged(DataStrings.StiffMaterial);
            }
        }
        #endregion

        #region Column and plate selectors
        public MaterialSelector ColumnUpMaterial
        {
            get { return this.m_ColumnUpMaterial; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(this.m_ColumnUpMaterial);

                this.m_ColumnUpMaterial = value;
                if (data != null)
                    data.General.Materials.Selectors.Add(this.m_ColumnUpMaterial);

                this.OnPropertyChanged(DataStrings.ColumnUpMaterial);
            }
        }

        public ProfileSelector ColumnUpSection
        {
            get { return this.m_ColumnUpSection; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Sections.Selectors.Remove(this.m_ColumnUpSection);

                // The new section selector takes over the old selector's Filter before replacing
                // it, so the filter carries over to the new selector.
                value.Filter = this.m_ColumnUpSection.Filter;
                this.m_ColumnUpSection = value;
                if (data != null)
                    data.General.Sections.Selectors.Add(this.m_ColumnUpSection);

                this.OnPropertyChanged(DataStrings.ColumnUpSection);
            }
        }

        public MaterialSelector ColumnLowMaterial
        {
            get { return this.m_ColumnLowMaterial; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(this.m_ColumnLowMaterial);

                this.m_ColumnLowMaterial = value;
                if (data != null)
                    data.General.Materials.Selectors.Add(this.m_ColumnLowMaterial);

                this.OnPropertyChanged(DataStrings.ColumnLowMaterial);
            }
        }

        public ProfileSelector ColumnLowSection
        {
            get { return this.m_ColumnLowSection; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Sections.Selectors.Remove(this.m_ColumnLowSection);

                value.Filter = this.m_ColumnLowSection.Filter;
                this.m_ColumnLowSection = value;
                if (data != null)
                    data.General.Sections.Selectors.Add(this.m_ColumnLowSection);

                this.OnPropertyChanged(DataStrings.ColumnLowSection);
            }
        }

        public MaterialSelector PlateMaterial
        {
            get { return this.m_PlateMaterial; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(this.m_PlateMaterial);

                this.m_PlateMaterial = value;
                if (data != null)
                    data.General.Materials.Selectors.Add(this.m_PlateMaterial);

                this.OnPropertyChanged(DataStrings.PlateMaterial);
            }
        }

        public MaterialSelector BoltMaterial
        {
            get { return this.m_BoltMaterial; }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(this.m_BoltMaterial);

                this.m_BoltMaterial = value;
                if (data != null)
                    data.General.Materials.Selectors.Add(this.m_BoltMaterial);

                this.OnPropertyChanged(DataStrings.BoltMaterial);
            }
        }
        #endregion

        #endregion Properties

        #region Methods
        #region Public Methods++++++++++++++++++++++++++++++++++++++++++
        public void Initialize()
        {
            // Order matters: the larger column must be known before the plate height and width are
            // derived from E1 and E2, and the plate height must be set before the bolt rows are
            // laid out over it.
            this.CheckBeamColumn();
            this.AdjustColumn(1);
            this.AdjustColumn(2);
            // The current bolt gauge Bolts.Width is appended as a column spacing.
            this.Bolts.ListSpacesColumn.Add(this.Bolts.Width);
            // m_BoltsReCalc is held true during the layout, so the bolt events it raises are
            // ignored by PropertyChanged2; this overload takes neither the spacing check nor the
            // flag.
            this.m_BoltsReCalc = true;
            Utils.BoltsSpacingChanged(0, this.EndPlate.Height, this.Bolts);
            this.m_BoltsReCalc = false;
        }

        public void SubPropertyChanged(string Name)
        {
            // Runs the change handler with Name as both sender and property name. A string sender
            // matches none of the parts, so when IsReCalc is set the effect is a cleared preview,
            // a redraw and OnPropertyChanged(Name) on this connection.
            this.PropertyChanged2(Name, new PropertyChangedEventArgs(Name));
        }
        #endregion Public Methods------------------------------------------

        #region Private Methods+++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// Обработчик событий
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertyChanged2(object sender, PropertyChangedEventArgs e)
		{
            // Index changes from section or material selectors are dropped before anything else,
            // so setting an index through SetColumnUp and similar methods causes no redraw by
            // itself.
            if (sender is ProfileSelector && e.PropertyName == DataStrings.Index)
                return;

            if (sender is MaterialSelector && e.PropertyName == DataStrings.Index)
                return;

            // While IsReCalc is unset, for example while StiffenersLocation switches the
            // stiffeners, no event has any effect.
            if (!this.IsReCalc)
                return;

            // Any accepted change invalidates the report preview and redraws the project before
            // the sender-specific handling below.
            App.ReportFactory.PreviewPage.RemovePreviewEC3();
            App.mainProject.Data.UpdateDraw();

            // Events raised by the connection itself stop here, once they have caused the redraw.
            if (sender == this)
                return;

            // A change in a part is announced again on the connection, under the part's ToString()
            // text.
            this.OnPropertyChanged(sender.ToString());

            if (sender == this.EndPlate)
            {
                // On a plate width edit, E2 is recomputed from the new width (mode 0) and the
                // current gauge is appended as a column spacing. The layout is then reset to two
                // bolt columns and spread across the plate width, and the first resulting column
                // spacing becomes the new gauge. m_BoltsReCalc keeps the resulting bolt events out
                // of the bolt branch.
                if (e.PropertyName.CompareTo(DataStrings.Width) == 0)
                {
                    this.AdjustColumn(0);
                    this.m_BoltsReCalc = true;
                    this.Bolts.ListSpacesColumn.Add(this.Bolts.Width);
                    this.Bolts.ColumnCount = 2;
                    Utils.BoltsSpacingChanged(4, this.EndPlate.Width, this.Bolts);
                    this.Bolts.Width = this.Bolts.ListSpacesColumn[0];
                    this.m_BoltsReCalc = false;
                }
                else if (e.PropertyName.CompareTo(DataStrings.Height) == 0)
                {
                    // On a plate height edit, E1 is recomputed (mode 3) and the bolt rows are laid
                    // out again over the new height.
                    this.AdjustColumn(3);
                    this.m_BoltsReCalc = true;
                    Utils.BoltsSpacingChanged(0, this.EndPlate.Height, this.Bolts);
                    this.m_BoltsReCalc = false;
                }

                // Any plate event resets the spacing check to 1, even when the changed name was
                // neither Width nor Height.
                this.m_SpacingCheck = 1;
                return;
            }

            if (sender is ProfileSelector)
            {
                // A new choice in either section selector re-picks the larger column and
                // recomputes both plate sizes with the current E1 and E2.
                if (sender == this.ColumnUpSection && e.PropertyName.CompareTo(DataStrings.Selected) == 0)
                {
                    this.CheckBeamColumn();
                    this.AdjustColumn(4);
                }

                if (sender == this.ColumnLowSection && e.PropertyName.CompareTo(DataStrings.Selected) == 0)
                {
                    this.CheckBeamColumn();
                    this.AdjustColumn(4);
                }

                return;
            }

            if (sender == this.WebStiffeners)
            {
                // The stiffener height drives the profile lengths: 0.30 gives 0.32.
                // CheckBeamColumn sets that length on ColumnLarge and ColumnSmall, and this branch
                // sets it on the two other profiles.
                if (e.PropertyName.CompareTo(DataStrings.Height) == 0)
                {
                    this.CheckBeamColumn();
                    this.m_ProfileFirst.Length = this.WebStiffeners.Height + 0.02;
                    this.m_ProfileSecond.Length = this.WebStiffeners.Height + 0.02;
                }

                return;
            }

            // The remaining events matter only when they come from the bolt group; each case below
            // does nothing while m_BoltsReCalc is set.
            if (sender != this.Bolts)
                return;

            if (e.PropertyName.CompareTo(DataStrings.DistanceLower) == 0)
            {
                if (this.m_BoltsReCalc)
                    return;

                // An edit of the lower end distance records check 1 and lays out the rows again in
                // mode 1; the upper distance below records 2 and uses mode 2.
                this.m_SpacingCheck = 1;
                Utils.BoltsSpacingChanged(1, this.EndPlate.Height, this.m_SpacingCheck, this.Bolts, ref this.m_BoltsReCalc);
            }
            else if (e.PropertyName.CompareTo(DataStrings.DistanceUpper) == 0)
            {
                if (this.m_BoltsReCalc)
                    return;

                this.m_SpacingCheck = 2;
                Utils.BoltsSpacingChanged(2, this.EndPlate.Height, this.m_SpacingCheck, this.Bolts, ref this.m_BoltsReCalc);
            }
            else if (e.PropertyName.CompareTo(DataStrings.ListSpaces) == 0)
            {
                if (this.m_BoltsReCalc)
                    return;

                // Spacing-list and row-count edits reuse the last recorded spacing check.
                Utils.BoltsSpacingChanged(0, this.EndPlate.Height, this.m_SpacingCheck, this.Bolts, ref this.m_BoltsReCalc);
            }
            else if (e.PropertyName.CompareTo(DataStrings.RowsCount) == 0)
            {
                if (this.m_BoltsReCalc)
                    return;

                Utils.BoltsSpacingChanged(3, this.EndPlate.Height, this.m_SpacingCheck, this.Bolts, ref this.m_BoltsReCalc);
            }
            else if (e.PropertyName.CompareTo(DataStrings.Width) == 0)
            {
                if (this.m_BoltsReCalc)
                    return;

                // The gauge and side distance are kept consistent with the plate width: plate 0.30
                // and gauge 0.20 give a side distance of (0.30 - 0.20)/2 = 0.05, and the
                // DistanceSide branch below does the inverse. The flag stops the event of the
                // written value from bouncing back.
                this.m_BoltsReCalc = true;
                this.Bolts.DistanceSide = (this.EndPlate.Width - this.Bolts.Width) / 2;
                this.m_BoltsReCalc = false;
            }
            else if (e.PropertyName.CompareTo(DataStrings.DistanceSide) == 0)
            {
                if (this.m_BoltsReCalc)
                    return;

                this.m_BoltsReCalc = true;
                this.Bolts.Width = this.EndPlate.Width - this.Bolts.DistanceSide * 2;
                this.m_BoltsReCalc = false;
            }
        }

        #region Adjust Column
        /// <summary>
        /// Подстройка размеров пластины и отступов от колонны
        /// 0 - отступ E2, 1 - высота пластины, 2 - ширина пластины,
        /// 3 - отступ E1, 4 - ширина и высота пластины
        /// </summary>
		private void AdjustColumn(int mode)
		{
            // Returns at once unless m_AdjustEnabled is true; this is how the nested calls from
            // the E1/E2 setters end.
            if (!this.m_AdjustEnabled)
                return;

            switch (mode)
            {
                // Mode 0 derives E2 from the plate width: plate 0.30 and column width 0.20 give E2
                // = 0.05. Mode 3 derives E1 from the height in the same way. ColumnRotated swaps
                // the column width and height in every mode.
                case 0:
                    this.m_AdjustEnabled = false;
                    this.E2 = (this.EndPlate.Width - (this.ColumnRotated ? this.m_ColumnLarge.Height : this.m_ColumnLarge.Width)) / 2;
                    this.m_AdjustEnabled = true;
                    break;
                case 1:
                    this.m_AdjustEnabled = false;
                    this.EndPlate.Height = (this.ColumnRotated ? this.m_ColumnLarge.Width : this.m_ColumnLarge.Height) + this.m_E1 * 2;
                    this.m_AdjustEnabled = true;
                    break;
                case 2:
                    this.m_AdjustEnabled = false;
                    this.EndPlate.Width = (this.ColumnRotated ? this.m_ColumnLarge.Height : this.m_ColumnLarge.Width) + this.m_E2 * 2;
                    this.m_AdjustEnabled = true;
                    break;
                case 3:
                    this.m_AdjustEnabled = false;
                    this.E1 = (this.EndPlate.Height - (this.ColumnRotated ? this.m_ColumnLarge.Width : this.m_ColumnLarge.Height)) / 2;
                    this.m_AdjustEnabled = true;
                    break;
                case 4:
                    this.m_AdjustEnabled = false;
                    // Mode 4 sets both plate sizes from the current E1 and E2, read through their
                    // properties.
                    this.EndPlate.Width = (this.ColumnRotated ? this.m_ColumnLarge.Height : this.m_ColumnLarge.Width) + this.E2 * 2;
                    this.EndPlate.Height = (this.ColumnRotated ? this.m_ColumnLarge.Width : this.m_ColumnLarge.Height) + this.E1 * 2;
                    this.m_AdjustEnabled = true;
                    break;
            }
		}
        #endregion

		/// <summary>
		/// Определение большей и меньшей колонны
		/// </summary>
		private void CheckBeamColumn()
		{
			// Both sections are needed; with either one missing, ColumnLarge and ColumnSmall keep
			// their previous objects.
			if (this.ColumnUpSection.Selected == null || this.ColumnLowSection.Selected == null)
				return;

			double upHeight = (double)this.ColumnUpSection.Selected.H;
			double lowHeight = (double)this.ColumnLowSection.Selected.H;

			// Compares section heights H: an upper column of 0.40 over a lower one of 0.30 makes
			// the upper one large. Equal heights fall to the last branch, which also picks the
			// upper.
			if (upHeight > lowHeight)
			{
				this.m_ColumnLarge = new ProfileData(this.ColumnUpSection.Selected);
				this.m_ColumnSmall = new ProfileData(this.ColumnLowSection.Selected);
				this.m_IsLowColumnLarge = false;
			}
			else if (upHeight < lowHeight)
			{
				this.m_ColumnLarge = new ProfileData(this.ColumnLowSection.Selected);
				this.m_ColumnSmall = new ProfileData(this.ColumnUpSection.Selected);
				this.m_IsLowColumnLarge = true;
			}
			else
			{
				this.m_ColumnLarge = new ProfileData(this.ColumnUpSection.Selected);
				this.m_ColumnSmall = new ProfileData(this.ColumnLowSection.Selected);
				this.m_IsLowColumnLarge = false;
			}

			this.m_ColumnLarge.Length = this.WebStiffeners.Height + 0.02;
			this.m_ColumnSmall.Length = this.WebStiffeners.Height + 0.02;
		}

		/// <summary>
		/// Проверка пересечения болтов с контуром колонны и краями пластины
		/// </summary>
		/// <returns></returns>
        public bool CheckPenetrade()
        {
            // Coordinates start at the plate corner from which DistanceUpper and DistanceSide are
            // measured, with X along the plate width and Y along its height.
            System.Windows.Point cumulativeOffset = new System.Windows.Point(0, 0);
            EC3Collection<double> verticalSpaces = new EC3Collection<double>();
            EC3Collection<double> horizontalSpaces = new EC3Collection<double>();

            // The vertical gaps are the upper end distance followed by each row spacing, and the
            // horizontal gaps are the side distance followed by each column spacing, so running
            // sums give the bolt positions.
            verticalSpaces.Add(this.Bolts.DistanceUpper);
            for (int i = 0; i < this.Bolts.ListSpaces.Count; i++)
            {
                verticalSpaces.Add(this.Bolts.ListSpaces[i]);
            }

            horizontalSpaces.Add(this.Bolts.DistanceSide);
            for (int i = 0; i < this.Bolts.ListSpacesColumn.Count; i++)
            {
                horizontalSpaces.Add(this.Bolts.ListSpacesColumn[i]);
            }

            // Координаты крайних болтов
            EC3Collection<System.Windows.Point> boltPoints = new EC3Collection<System.Windows.Point>();
            cumulativeOffset = new System.Windows.Point(0, 0);
            for (int i = 0; i < horizontalSpaces.Count; i++)
            {
                cumulativeOffset.X += horizontalSpaces[i];
                cumulativeOffset.Y = 0;
                for (int j = 0; j < verticalSpaces.Count; j++)
                {
                    cumulativeOffset.Y += verticalSpaces[j];
                    // Only bolts in the first or last column or row are kept. With X gaps [0.05,
                    // 0.10, 0.10] and Y gaps [0.04, 0.12, 0.12], the middle column at X = 0.15
                    // keeps only Y = 0.04 and Y = 0.28, while the outer columns keep all three
                    // rows.
                    if (i <= 0 || i >= horizontalSpaces.Count - 1 || j <= 0 || j >= verticalSpaces.Count - 1)
                        boltPoints.Add(cumulativeOffset);
                }
            }

            // Координаты точек отрисовки границ пластины
            cumulativeOffset = new System.Windows.Point(0, 0);
            EC3Collection<System.Windows.Point> platePoints = new EC3Collection<System.Windows.Point>();
            // The plate is a closed rectangle: four corners with the first repeated, giving four
            // edges numbered 0 to 3.
            platePoints.Add(cumulativeOffset);
            cumulativeOffset.X = this.EndPlate.Width;
            platePoints.Add(cumulativeOffset);
            cumulativeOffset.Y = this.EndPlate.Height;
            platePoints.Add(cumulativeOffset);
            cumulativeOffset.X = 0;
            platePoints.Add(cumulativeOffset);
            platePoints.Add(platePoints[0]);

            // Координаты точек отрисовки профиля колонны Low
            EC3Collection<System.Windows.Point> points = new EC3Collection<System.Windows.Point>();
            // The lower column is drawn as an I-section from its Width, Height, FlangeThickness
            // and WebThickness, centred across the plate width and offset E1 along the height. For
            // a plate of 0.30 and a column of 0.20 it starts at X = 0.05, then walks 12 edges back
            // to its first point.
            cumulativeOffset = new System.Windows.Point(0, 0);
            cumulativeOffset.X += (this.EndPlate.Width - this.ColumnLow.Width) / 2;
            cumulativeOffset.Y += this.m_E1;
            points.Add(cumulativeOffset);
            cumulativeOffset.X += this.ColumnLow.Width;
            points.Add(cumulativeOffset);
            cumulativeOffset.Y += this.ColumnLow.FlangeThickness;
            points.Add(cumulativeOffset);
            cumulativeOffset.X -= (this.ColumnLow.Width - this.ColumnLow.WebThickness) / 2;
            points.Add(cumulativeOffset);
            cumulativeOffset.Y += this.ColumnLow.Height - 2 * this.ColumnLow.FlangeThickness;
            points.Add(cumulativeOffset);
            cumulativeOffset.X += (this.ColumnLow.Width - this.ColumnLow.WebThickness) / 2;
            points.Add(cumulativeOffset);
            cumulativeOffset.Y += this.ColumnLow.FlangeThickness;
            points.Add(cumulativeOffset);
            cumulativeOffset.X -= this.ColumnLow.Width;
            points.Add(cumulativeOffset);
            cumulativeOffset.Y -= this.ColumnLow.FlangeThickness;
            points.Add(cumulativeOffset);
            cumulativeOffset.X += (this.ColumnLow.Width - this.ColumnLow.WebThickness) / 2;
            points.Add(cumulativeOffset);
            cumulativeOffset.Y -= this.ColumnLow.Height - 2 * this.ColumnLow.FlangeThickness;
            points.Add(cumulativeOffset);
            cumulativeOffset.X -= (this.ColumnLow.Width - this.ColumnLow.WebThickness) / 2;
            points.Add(cumulativeOffset);
            cumulativeOffset.Y -= this.ColumnLow.FlangeThickness;
            points.Add(cumulativeOffset);

            // Returns true as soon as Utils.FindDist reports a hit for any kept bolt against any
            // profile or plate edge; false means no kept bolt hit any edge. The bolt diameter is
            // converted from millimetres by Units.MilliToValue, and the last argument is -1 for
            // profile edges and the edge index for plate edges.
            for (int i = 0; i < boltPoints.Count; i++)
            {
                for (int j = 0; j < points.Count - 1; j++)
                {
                    if (Utils.FindDist(points[j].X, points[j + 1].X, points[j].Y, points[j + 1].Y,
                        boltPoints[i].X, boltPoints[i].Y, Units.MilliToValue(this.Bolts.Diameter), -1))
                    {
                        return true;
                    }
                }

                for (int j = 0; j < platePoints.Count - 1; j++)
                {
                    if (Utils.FindDist(platePoints[j].X, platePoints[j + 1].X, platePoints[j].Y, platePoints[j + 1].Y,
                        boltPoints[i].X, boltPoints[i].Y, Units.MilliToValue(this.Bolts.Diameter), j))
                    {
                        return true;
                    }
                }
            }

            return false;
		}

		#region SetColumn

		public void SetColumnUp(int index)
		{
			// Only the selector index is set, and PropertyChanged2 drops Index events, so any
			// recalculation comes from the section selector's Selected change.
			this.m_ColumnUpSection.Index = index; 
		}

		public void SetColumnLow(int index)
		{
            this.m_ColumnLowSection.Index = index; 
		}

		#endregion

		#region SetMaterial

		public void SetMaterialUp(int index)
		{
            // As with the section setters, PropertyChanged2 drops the Index event from the
            // material selector.
            this.m_ColumnUpMaterial.Index = index; 
		}

		public void SetMaterialLow(int index)
		{
            this.m_ColumnLowMaterial.Index = index; 
		}
		#endregion

		public void SetParameters()
		{

		}

		private void AddHandler(BaseData data)
		{
			// Null parts are skipped. A second AttachedSelectors call without DetachedSelectors in
			// between would subscribe again and run PropertyChanged2 twice per event.
			if (data == null)
				return;
			data.PropertyChanged += this.PropertyChanged2;
		}

		private void RemoveHandler(BaseData data)
		{
			if (data == null)
				return;
			data.PropertyChanged -= this.PropertyChanged2;
		}

		#endregion Private Methods--------------------------------------
	#endregion Methods

		#region AttachedSelectors
		/// <summary>
        /// Добавление выбора всех списков
        /// </summary>
        /// <param name="data">Выбранные данные</param>
        public override void AttachedSelectors(ProjectData data)
        {
            // Subscribing the connection itself routes its own changes through PropertyChanged2,
            // where they only cause a redraw. The trapezoid stiffeners and the stiffener material
            // selector are not subscribed, so their changes never reach the handler.
            this.AddHandler(this);
            this.AddHandler(this.m_ProfileFirst);
            this.AddHandler(this.m_ProfileSecond);
            this.AddHandler(this.EndPlate);
            this.AddHandler(this.WebStiffeners);
            this.AddHandler(this.Bolts);
            this.AddHandler(this.Bolts.BoltDiameter);
            this.AddHandler(this.Bolts.BoltClass);
            this.AddHandler(this.ColumnUpMaterial);
            this.AddHandler(this.ColumnLowMaterial);
            this.AddHandler(this.PlateMaterial);
            this.AddHandler(this.BoltMaterial);
            this.AddHandler(this.ColumnUpSection);
            this.AddHandler(this.ColumnLowSection);

            // Each selector is added to the matching project-wide list; DetachedSelectors removes
            // the same set.
            data.General.Materials.Selectors.Add(this.ColumnUpMaterial);
            data.General.Materials.Selectors.Add(this.ColumnLowMaterial);
            data.General.Materials.Selectors.Add(this.PlateMaterial);
            data.General.Materials.Selectors.Add(this.BoltMaterial);
            // The stiffeners' material is listed with the project's materials like the other
            // parts' (else only its setter lists it, when a project is read, and a new project's
            // stiffeners have no material).
            data.General.Materials.Selectors.Add(this.StiffMaterial);
            data.General.Sections.Selectors.Add(this.ColumnUpSection);
            data.General.Sections.Selectors.Add(this.ColumnLowSection);
            data.General.DiameterList.Selectors.Add(this.Bolts.BoltDiameter);
            data.General.ClassList.Selectors.Add(this.Bolts.BoltClass);

            // IsReCalc is set only after every subscription and registration, so recalculation
            // starts once the connection is fully attached.
            this.IsReCalc = true;
        }

		/// <summary>
        /// Удаление выбора из всех списков
        /// </summary>
        /// <param name="data">Выбранные данные</param>
        public override void DetachedSelectors(ProjectData data)
        {
            // Undoes AttachedSelectors item by item, including the stiffener material; IsReCalc is
            // left as it is.
            this.RemoveHandler(this);
            this.RemoveHandler(this.m_ProfileFirst);
            this.RemoveHandler(this.m_ProfileSecond);
            this.RemoveHandler(this.EndPlate);
            this.RemoveHandler(this.WebStiffeners);
            this.RemoveHandler(this.Bolts);
            this.RemoveHandler(this.Bolts.BoltDiameter);
            this.RemoveHandler(this.Bolts.BoltClass);
            this.RemoveHandler(this.ColumnUpMaterial);
            this.RemoveHandler(this.ColumnLowMaterial);
            this.RemoveHandler(this.PlateMaterial);
            this.RemoveHandler(this.BoltMaterial);
            this.RemoveHandler(this.ColumnUpSection);
            this.RemoveHandler(this.ColumnLowSection);

            data.General.Materials.Selectors.Remove(this.ColumnUpMaterial);
            data.General.Materials.Selectors.Remove(this.ColumnLowMaterial);
            data.General.Materials.Selectors.Remove(this.PlateMaterial);
            data.General.Materials.Selectors.Remove(this.BoltMaterial);
            data.General.Materials.Selectors.Remove(this.StiffMaterial);
            data.General.Sections.Selectors.Remove(this.ColumnUpSection);
            data.General.Sections.Selectors.Remove(this.ColumnLowSection);
            data.General.DiameterList.Selectors.Remove(this.Bolts.BoltDiameter);
            data.General.ClassList.Selectors.Remove(this.Bolts.BoltClass);
        }
        #endregion
    }
}
