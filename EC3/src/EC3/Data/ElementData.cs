/*
 * ElementData holds one connection element: the current connection type plus one data object per
 * connection kind, all created up front so each kind keeps its inputs when the type is switched.
 * Setting Type raises change notification, asks an attached project to redraw, then resets and
 * relabels the results import through readSecondary. The indexer and ConnData map a type to its
 * data object. Attaching or detaching a project forwards to the selector hooks of every data
 * object, not only the current one. DefaultName, IconBig and IconSmall choose resource strings and
 * styles by type.
 */
using System;

using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using BraveRex.Data;

namespace EC3.Data {
public class ElementData : ElementBase<ProjectData, GeneralData, ElementData, IssueData> {
#region Declarations

	/// <summary>
	/// The constructor never assigns this field, so it holds the enum's default value until Type is
	/// set, and SetDefaultName runs with that value.
	/// </summary>
	private ConnectionType _identType;
	private ApexData _ApexData;
	private BCFData _BCFData;
	private ColBaseData _ColBaseData;
	private BBClipData _BBClipData;
	private SpliceData _SpliceData;
	private RTubeEndplateData _RTubeEndplateData;
	private CTubeEndplateData _CTubeEndplateData;
	private RTubeBaseData _RTubeBaseData;
	private CTubeBaseData _CTubeBaseData;
	private TubeTrussData _TubeTrussData;
	private CodeParametersData _CodeParameters;
	private EC3.ImportRSA.ResultsImport _ResultsImport;

#endregion Declarations



	/// <summary>
	/// Every data object, the code parameters and the import object are created here, so the
	/// indexer and properties return null only if a setter has been given null.
	/// </summary>
	public ElementData() {
		_ApexData = new ApexData();
		_BCFData = new BCFData();
		_ColBaseData = new ColBaseData();
		_BBClipData = new BBClipData();
		_SpliceData = new SpliceData();
		_RTubeEndplateData = new RTubeEndplateData();
		_CTubeEndplateData = new CTubeEndplateData();
		_RTubeBaseData = new RTubeBaseData();
		_CTubeBaseData = new CTubeBaseData();
		_TubeTrussData = new TubeTrussData();
		_CodeParameters = new CodeParametersData();
		_ResultsImport = new EC3.ImportRSA.ResultsImport();
		SetDefaultName();
	}


	#region Properties

	/// <summary>
	/// A type outside the listed cases falls through to the literal text "DefaultName" rather than
	/// a resource string.
	/// </summary>
	public override String DefaultName {
		get {
			switch (_identType) {
				case ConnectionType.Apex: return Properties.Resources.ConApexName;
					case ConnectionType.BCF: return Properties.Resources.ConBCFName;
					case ConnectionType.ColBase: return Properties.Resources.ConColBaseName;
					case ConnectionType.Splice: return Properties.Resources.ConSpliceName;
					case ConnectionType.BBClip: return Properties.Resources.ConBBClipName;
					case ConnectionType.RTubeEndplate: return Properties.Resources.ConRTubeEndplateName;
					case ConnectionType.CTubeEndplate: return Properties.Resources.ConCTubeEndplateName;
					case ConnectionType.RTubeBase: return Properties.Resources.ConRTubeBaseName;
					case ConnectionType.CTubeBase: return Properties.Resources.ConCTubeBaseName;
					case ConnectionType.TubeTruss: return Properties.Resources.ConTubeTrussName;
				default: return "DefaultName"; }
			}
		}

	public override Enum ElementType { get { return Type; } }

	public ConnectionType Type {
		// Simple getter for IdentType
		get { return _identType; }

		// There is no equality check, so assigning the current type again still notifies, redraws
		// and clears the import data. readSecondary runs whether or not a project is attached.
		set {
			_identType = value;
			OnPropertyChanged(DataStrings.Type);
			if ( MainProject != null) {

				// Update Draw with new type
				MainProject.UpdateDraw();

			}
			readSecondary();}

		}

	/// <summary>
	/// A value outside the ten cases returns the apex data, so callers never get null from this
	/// indexer for an unknown type.
	/// </summary>
	public ConnData this[ConnectionType type] {
		get{
			switch (type) {
				case ConnectionType.Apex: return _ApexData;
				case ConnectionType.BCF: return _BCFData;
				case ConnectionType.ColBase: return _ColBaseData;
				case ConnectionType.BBClip: return _BBClipData;
				case ConnectionType.Splice: return _SpliceData;
				case ConnectionType.RTubeEndplate: return _RTubeEndplateData;
				case ConnectionType.CTubeEndplate: return _CTubeEndplateData;
				case ConnectionType.RTubeBase: return _RTubeBaseData;
				case ConnectionType.CTubeBase: return _CTubeBaseData;
				case ConnectionType.TubeTruss: return _TubeTrussData;
				default: return _ApexData;}
			}
		}

	public ConnData ConnData { // Returns the connection data of the current type
		get { return this[_identType]; }
		}

	/// <summary>
	/// These setters neither raise change notification nor attach or detach selectors. Selectors
	/// are wired to a project only in OnProjectAttached and OnProjectDetached.
	/// </summary>
	public ApexData ApexData {
		get { return _ApexData; }
		set { _ApexData = value; }
		}

	public BCFData BCFData {
		get { return _BCFData; }
		set { _BCFData = value; }
		}

	public ColBaseData ColBaseData {
		get { return _ColBaseData; }
		set { _ColBaseData = value; }
		}

	public BBClipData BBClipData {
		get { return _BBClipData; }
		set { _BBClipData = value; }
		}

	public SpliceData SpliceData {
		get { return _SpliceData; }
		set { _SpliceData = value; }
		}

	public RTubeEndplateData RTubeEndplateData {
		get { return _RTubeEndplateData; }
		set { _RTubeEndplateData = value; }
		}

	public CTubeEndplateData CTubeEndplateData {
		get { return _CTubeEndplateData; }
		set { _CTubeEndplateData = value; }
		}

	public RTubeBaseData RTubeBaseData {
		get { return _RTubeBaseData; }
		set { _RTubeBaseData = value; }
		}

	public CTubeBaseData CTubeBaseData {
		get { return _CTubeBaseData; }
		set { _CTubeBaseData = value; }
		}

	public TubeTrussData TubeTrussData {
			get { return _TubeTrussData; }
			set { _TubeTrussData = value; }
		}
	#endregion Properties

	/// <summary>
	/// After the element's type changed (App.ProjectChanged): each section selector of the current
	/// type's data whose section is not one its filter shows takes the first section of the
	/// project's list that it shows; a selector whose section fits keeps it. Nothing names the
	/// original's choice, so this is the plainest reset that leaves no section of the wrong shape.
	/// </summary>
	public void SetSteelSections() {
		var project = MainProject;
		// An element with no project, general data or section list leaves its selectors untouched.
		if (project == null || project.General == null || project.General.Sections == null)
			return;
		var sections = project.General.Sections.Items;
		// DeclaredOnly makes each class level report only its own fields, so climbing BaseType
		// visits every field once.
		const System.Reflection.BindingFlags fields = System.Reflection.BindingFlags.Instance
			| System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic
			| System.Reflection.BindingFlags.DeclaredOnly;
		ConnData conn = ConnData;
		// The walk stops before ConnData, so fields declared on ConnData itself are never scanned.
		for (Type t = conn.GetType(); t != null && t != typeof(ConnData); t = t.BaseType)
			foreach (var f in t.GetFields(fields)) {
				// Fields that are not ProfileSelector instances come out null here and are
				// skipped.
				var selector = f.GetValue(conn) as ProfileSelector;
				// A selector keeps a section its filter accepts; an empty selector or one holding
				// a rejected section is reset.
				if (selector == null || (selector.Selected != null && selector.CheckFilter(this, selector.Selected)))
					continue;
				// The first accepted section in list order wins. For sections A, B, C where the
				// filter accepts only B and C and A is selected, B becomes selected. If no section
				// passes, Selected keeps its old value.
				foreach (var section in sections)
					if (selector.CheckFilter(this, section)) { selector.Selected = section; break; }
			}
	}

	// Attaching and Detaching Selector Managment for each connection part
	protected override void OnProjectDetached(BraveRex.Data.CommonData value) {

		// A value that is not a ProjectData, including null, is ignored.
		var previousProject = value as ProjectData;
		if (previousProject == null) {
			return;
		}

		// All ten data objects detach, not just the current type, because each keeps its selectors
		// across type changes.
		_ApexData.DetachedSelectors(previousProject);
		_BCFData.DetachedSelectors(previousProject);
		_ColBaseData.DetachedSelectors(previousProject);
		_BBClipData.DetachedSelectors(previousProject);
		_SpliceData.DetachedSelectors(previousProject);
		_RTubeEndplateData.DetachedSelectors(previousProject);
		_CTubeEndplateData.DetachedSelectors(previousProject);
		_RTubeBaseData.DetachedSelectors(previousProject);
		_CTubeBaseData.DetachedSelectors(previousProject);
		_TubeTrussData.DetachedSelectors(previousProject);
		}

	protected override void OnProjectAttached(BraveRex.Data.CommonData value) {

		var newProject = value as ProjectData;
		if (newProject == null) {
			return;
		}

		_ApexData.AttachedSelectors( newProject);
		_BCFData.AttachedSelectors( newProject);
		_ColBaseData.AttachedSelectors( newProject);
		_BBClipData.AttachedSelectors( newProject);
		_SpliceData.AttachedSelectors( newProject);
		_RTubeEndplateData.AttachedSelectors( newProject);
		_CTubeEndplateData.AttachedSelectors( newProject);
		_RTubeBaseData.AttachedSelectors( newProject);
		_CTubeBaseData.AttachedSelectors( newProject);
		_TubeTrussData.AttachedSelectors( newProject);
		// The redraw runs only after every data object has attached its selectors to the new
		// project.
		MainProject.UpdateDraw();}

	private void readSecondary() {
		// The import data is cleared before relabelling, so each type change starts the import
		// empty.
		this.ResultsImport.ClearData();
		switch (_identType) {
			case ConnectionType.Apex: {
				this.ResultsImport.SecondaryName = Properties.Resources.ApexGeom_Beam1;
				this.ResultsImport.PrimaryName = Properties.Resources.ApexGeom_Beam2;
				break;
				}
			case ConnectionType.BCF: {
				this.ResultsImport.SecondaryName = Properties.Resources.All_Column;
				this.ResultsImport.PrimaryName = Properties.Resources.All_Beam;
				break;
				}
			// Column bases import a single member, the column, so the secondary member is hidden.
			// These cases return instead of break, with the same effect because nothing follows
			// the switch.
			case ConnectionType.ColBase:
				case ConnectionType.RTubeBase:
				case ConnectionType.CTubeBase: {
					this.ResultsImport.PrimaryName = Properties.Resources.All_Column;
					this.ResultsImport.SecondaryExist = Visibility.Hidden;
				return;}
			// Here the secondary label is the main beam and the primary label is the secondary
			// beam, as the resources are assigned.
			case ConnectionType.BBClip: {
				this.ResultsImport.SecondaryName = Properties.Resources.BBClip_MainBeam;
				this.ResultsImport.PrimaryName = Properties.Resources.BBClip_SecondaryBeam;
				break;
				}
			// Splice uses the same two beam labels as Apex.
			case ConnectionType.Splice: {
				this.ResultsImport.SecondaryName = Properties.Resources.ApexGeom_Beam1;
				this.ResultsImport.PrimaryName = Properties.Resources.ApexGeom_Beam2;
				break;
				}
			case ConnectionType.RTubeEndplate:
				case ConnectionType.CTubeEndplate: {
					this.ResultsImport.SecondaryName = Properties.Resources.TubeSplice_ProfUp;
					this.ResultsImport.PrimaryName = Properties.Resources.TubeSplice_ProfLow;
				break;}
			// Diagonal visibility is read from the truss flags at the moment the type is set, so
			// later flag changes are not reflected until readSecondary runs again.
			case ConnectionType.TubeTruss: {
				this.ResultsImport.PrimaryName = Properties.Resources.Chord;
				this.ResultsImport.SecondaryName = Properties.Resources.Diagonal3;
				this.ResultsImport.SecondaryExist = _TubeTrussData.IsDiag3Exist ? Visibility.Visible : Visibility.Hidden;
				this.ResultsImport.Diag1Exist = _TubeTrussData.IsDiag1Exist ? Visibility.Visible : Visibility.Hidden;
				this.ResultsImport.Diag2Exist = _TubeTrussData.IsDiag2Exist ? Visibility.Visible : Visibility.Hidden;
				break;}
			// Other types keep whatever names remain after ClearData.
			default: break; }
		}

	/// <summary>
	/// Unlike ResultsImport, replacing CodeParameters raises change notification.
	/// </summary>
	public CodeParametersData CodeParameters { get { return _CodeParameters; } set { _CodeParameters = value; this.OnPropertyChanged(DataStrings.CodeParameters); } }
	public EC3.ImportRSA.ResultsImport ResultsImport { get { return _ResultsImport; } set { _ResultsImport = value; } }

	/// <summary>
	/// The small icon is the same style as the big one.
	/// </summary>
	public override Style IconSmall { get { return this.IconBig; } }

	/// <summary>
	/// Defines Icons For CondataSelector.
	/// </summary>
	public override Style IconBig
	{
		// The rectangular and circular tube variants share one style per family, endplate and
		// base. An unmatched type uses the "NullIcon" resource. The as cast yields null if a
		// resource is not a Style.
		get
		{
			switch (Type)
			{
				case EC3.Data.ConnectionType.Apex: return (Application.Current.Resources[DataStrings.IconApexStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.BCF: return (Application.Current.Resources[DataStrings.IconBCFStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.BBClip: return (Application.Current.Resources[DataStrings.IconBBClipStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.Splice: return (Application.Current.Resources[DataStrings.IconSpliceStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.ColBase: return (Application.Current.Resources[DataStrings.IconColBaseStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.RTubeEndplate: return (System.Windows.Application.Current.Resources[DataStrings.IconTubeEndplateStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.CTubeEndplate: return (System.Windows.Application.Current.Resources[DataStrings.IconTubeEndplateStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.RTubeBase: return (System.Windows.Application.Current.Resources[DataStrings.IconTubeBaseStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.CTubeBase: return (System.Windows.Application.Current.Resources[DataStrings.IconTubeBaseStyle] as System.Windows.Style);
					case EC3.Data.ConnectionType.TubeTruss: return (System.Windows.Application.Current.Resources[DataStrings.IconTubeTrussStyle] as System.Windows.Style);
				default: return System.Windows.Application.Current.Resources["NullIcon"] as System.Windows.Style;
			}
		}
	}

		/// <summary>
		/// Read-only pair of the type before and after a change, fixed in the constructor.
		/// </summary>
		public class ProjectTypeEventArgs : EventArgs {
        #region Declarations
        private ConnectionType _previousType;
        private ConnectionType _nextType;
        #endregion Declarations

        #region Properties
        public ConnectionType NextType {
            get { return _nextType; }
            }

        public ConnectionType PreviousType {
            get { return _previousType; }
            }
        #endregion Properties

        public ProjectTypeEventArgs(ConnectionType previousType, ConnectionType nextType) {
            _nextType = nextType;
            _previousType = previousType;}

        }

	}


}
