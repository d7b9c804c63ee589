/*
 * Stores the input for a joint where a chord meets up to three diagonal members: section and
 * material selectors, optional plates, member angles, node type and weld and stiffener sizes. It
 * also keeps the eccentricity e0 and the gaps g, g1 and g2 consistent with each other.
 * AttachedSelectors subscribes DataData_PropertyChanged to this object, its section and material
 * selectors and its plates, adds the selectors to the project's shared lists and sets IsReCalc.
 * Each geometry setter stores its value, raises a notification and, when IsReCalc is set and no
 * calculation is running, records which input changed and calls CalculateGeom. CalculateGeom
 * writes the derived values back through those same setters while _isCalculating blocks re-entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace EC3.Data
{
  public class TubeTrussData : ConnData
  {
    /// <summary>
    /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
    /// with no page or control to report to).
    /// </summary>
    public TubeTrussData()
    {
        // Creating every plate and selector here means the getters never return null before a
        // project is attached. It also matters because the section setters copy Filter from the
        // current selector, so that selector must already exist.
        _horizontalPlate = new PlateData();
        _verticalPlate = new PlateData();
        _CrossPlate_diag12 = new PlateData();
        _CrossPlate_diag13 = new PlateData();
        _CrossPlate_diag32 = new PlateData();
        _chordMaterial = new BraveRex.Data.MaterialSelector();
        _diag1Material = new BraveRex.Data.MaterialSelector();
        _diag2Material = new BraveRex.Data.MaterialSelector();
        _diag3Material = new BraveRex.Data.MaterialSelector();
        _chordSection = new BraveRex.Data.ProfileSelector();
        _diag1Section = new BraveRex.Data.ProfileSelector();
        _diag2Section = new BraveRex.Data.ProfileSelector();
        _diag3Section = new BraveRex.Data.ProfileSelector();
        _horizontalPlateMaterial = new BraveRex.Data.MaterialSelector();
        _verticalPlateMaterial = new BraveRex.Data.MaterialSelector();
        _crossPlateDiag12Material = new BraveRex.Data.MaterialSelector();
        _crossPlateDiag13Material = new BraveRex.Data.MaterialSelector();
        _crossPlateDiag32Material = new BraveRex.Data.MaterialSelector();
    }

    #region Fields
    /// <summary>
    /// This is π/180, so angles in degrees become radians for Math.Sin and Math.Tan. For example,
    /// 45° becomes about 0.7854 rad.
    /// </summary>
    private const double Deg2Rad = 0.017453292519943295;

    /// <summary>
    /// Selects which formulas CalculateGeom runs. It keeps its last value until a setter or the
    /// plate-thickness handler overwrites it, and it starts as Eccentricity because that member is
    /// 0.
    /// </summary>
    private ChangedParameter _changedParameter;

    private PlateData _horizontalPlate;
    private PlateData _verticalPlate;
    private PlateData _CrossPlate_diag12;
    private PlateData _CrossPlate_diag13;
    private PlateData _CrossPlate_diag32;

    private BraveRex.Data.MaterialSelector _chordMaterial;
    private BraveRex.Data.MaterialSelector _diag1Material;
    private BraveRex.Data.MaterialSelector _diag2Material;
    private BraveRex.Data.MaterialSelector _diag3Material;

    private BraveRex.Data.ProfileSelector _chordSection;
    private BraveRex.Data.ProfileSelector _diag1Section;
    private BraveRex.Data.ProfileSelector _diag2Section;
    private BraveRex.Data.ProfileSelector _diag3Section;

    /// <summary>
    /// These hold e0, g, g1 and g2. Each can be typed in by the user or written back by
    /// CalculateGeom, depending on which input changed last.
    /// </summary>
    private double _eccE0, _g, _g1, _g2;

    private SectionPosition
      _chordPosition, _diag1Position, _diag2Position, _diag3Position;

    private BraveRex.Data.MaterialSelector _horizontalPlateMaterial, _verticalPlateMaterial;
    private BraveRex.Data.MaterialSelector _crossPlateDiag12Material;
    private BraveRex.Data.MaterialSelector _crossPlateDiag13Material;
    private BraveRex.Data.MaterialSelector _crossPlateDiag32Material;

    private NodeType _node;

    private bool _existHorizontalPlate;
    private bool _existVerticalPlate;
    private bool _existCrossPlate_diag12;
    private bool _existCrossPlate_diag13;
    private bool _existCrossPlate_diag32;
    /// <summary>
    /// This is set to true for the length of CalculateGeom. The setters that CalculateGeom calls
    /// see it and return before starting another calculation, which prevents endless mutual
    /// recursion.
    /// </summary>
    private bool _isCalculating;

    /// <summary>
    /// These hold the member angles in degrees for diagonals 1 and 2. They feed the sine and
    /// tangent terms in CalculateGeom.
    /// </summary>
    private double _q1, _q2;
    private DiagOverlapType _DiagOverlap;
    private bool existStiffWeb_diag1;
    private bool existStiffWeb_diag2;
    private bool existStiffWeb_diag3;
    private double thickStiffWeb;
    private double weldStiffWeb;
    private double weldThickDiag1;
    private double weldThickDiag2;
    private double weldThickDiag3;
    #endregion

    [XmlIgnore]
    public override ConnectionType Type
    {
      get { return ConnectionType.TubeTruss; }
    }

    /// <summary>
    /// Subscribes one shared handler to this object and to each section selector, material selector
    /// and plate, and registers the selectors with the project's material and section lists.
    /// IsReCalc is set at the end, so setters that run before this call only store and notify
    /// without recalculating.
    /// </summary>
    public override void AttachedSelectors(ProjectData data)
    {
      this.AttachSelector(this);
      this.AttachSelector(this.ChordSection);
      this.AttachSelector(this.Diag1Section);
      this.AttachSelector(this.Diag2Section);
      this.AttachSelector(this.Diag3Section);
      this.AttachSelector(this.ChordMaterial);
      this.AttachSelector(this.Diag1Material);
      this.AttachSelector(this.Diag2Material);
      this.AttachSelector(this.Diag3Material);
      this.AttachSelector(this.HorizontalPlate);
      this.AttachSelector(this.VerticalPlate);
      this.AttachSelector(this.CrossPlateDiag12);
      this.AttachSelector(this.CrossPlateDiag13);
      this.AttachSelector(this.CrossPlateDiag32);

      // The plate material selectors are registered here next to the member ones, so the project's
      // material list holds all nine.
      data.General.Materials.Selectors.Add(this.ChordMaterial);
      data.General.Materials.Selectors.Add(this.Diag1Material);
      data.General.Materials.Selectors.Add(this.Diag2Material);
      data.General.Materials.Selectors.Add(this.Diag3Material);
      data.General.Materials.Selectors.Add(this.HorizontalPlateMaterial);
      data.General.Materials.Selectors.Add(this.VerticalPlateMaterial);
      data.General.Materials.Selectors.Add(this.CrossPlateDiag12Material);
      data.General.Materials.Selectors.Add(this.CrossPlateDiag13Material);
      data.General.Materials.Selectors.Add(this.CrossPlateDiag32Material);

      data.General.Sections.Selectors.Add(this.ChordSection);
      data.General.Sections.Selectors.Add(this.Diag1Section);
      data.General.Sections.Selectors.Add(this.Diag2Section);
      data.General.Sections.Selectors.Add(this.Diag3Section);

      this.IsReCalc = true;
    }

    /// <summary>
    /// Mirrors AttachedSelectors. It unsubscribes the same sources and removes the same selectors
    /// from the project's lists. It does not change IsReCalc.
    /// </summary>
    public override void DetachedSelectors(ProjectData data)
    {
      this.DetachSelector(this);
      this.DetachSelector(this.ChordSection);
      this.DetachSelector(this.Diag1Section);
      this.DetachSelector(this.Diag2Section);
      this.DetachSelector(this.Diag3Section);
      this.DetachSelector(this.ChordMaterial);
      this.DetachSelector(this.Diag1Material);
      this.DetachSelector(this.Diag2Material);
      this.DetachSelector(this.Diag3Material);
      this.DetachSelector(this.HorizontalPlate);
      this.DetachSelector(this.VerticalPlate);
      this.DetachSelector(this.CrossPlateDiag12);
      this.DetachSelector(this.CrossPlateDiag13);
      this.DetachSelector(this.CrossPlateDiag32);

      data.General.Materials.Selectors.Remove(this.ChordMaterial);
      data.General.Materials.Selectors.Remove(this.Diag1Material);
      data.General.Materials.Selectors.Remove(this.Diag2Material);
      data.General.Materials.Selectors.Remove(this.Diag3Material);
      data.General.Materials.Selectors.Remove(this.HorizontalPlateMaterial);
      data.General.Materials.Selectors.Remove(this.VerticalPlateMaterial);
      data.General.Materials.Selectors.Remove(this.CrossPlateDiag12Material);
      data.General.Materials.Selectors.Remove(this.CrossPlateDiag13Material);
      data.General.Materials.Selectors.Remove(this.CrossPlateDiag32Material);

      data.General.Sections.Selectors.Remove(this.ChordSection);
      data.General.Sections.Selectors.Remove(this.Diag1Section);
      data.General.Sections.Selectors.Remove(this.Diag2Section);
      data.General.Sections.Selectors.Remove(this.Diag3Section);
    }

    /// <summary>
    /// The central change handler. Index changes from selectors are ignored, and a change on this
    /// object with an empty property name refreshes the imported results. Later steps only run when
    /// IsReCalc is set: the report preview is dropped and the drawing is updated, and a change from
    /// any source other than this object is then forwarded as a change named after that sender.
    /// </summary>
    private void DataData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      // Changes to a selector's Index are dropped before any redraw or recalculation happens.
      if (sender is BraveRex.Data.ProfileSelector && e.PropertyName == DataStrings.Index) return;
      if (sender is BraveRex.Data.MaterialSelector && e.PropertyName == DataStrings.Index) return;

      // The result-import visibility follows the node type. For example, NodeN leaves Diag1Exist
      // hidden and shows Diag2Exist and SecondaryExist, because IsDiag1Exist is false while
      // IsDiag2Exist and IsDiag3Exist are true.
      if (sender == this && e.PropertyName == "")
      {
        App.mainProject.Data.Element.ResultsImport.ClearData();
        App.mainProject.Data.Element.ResultsImport.Diag1Exist =
          IsDiag1Exist ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        App.mainProject.Data.Element.ResultsImport.Diag2Exist =
          IsDiag2Exist ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        App.mainProject.Data.Element.ResultsImport.SecondaryExist =
          IsDiag3Exist ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
      }

      if (!this.IsReCalc) return;

      App.ReportFactory.PreviewPage.RemovePreviewEC3();
      App.mainProject.Data.UpdateDraw();

      if (sender == this) return;

      // A new horizontal plate thickness changes t_cr in CalculateGeom, so the gaps are re-derived
      // from the current e0. _isCalculating is cleared first so that the setters CalculateGeom
      // calls do not recalculate again.
      if (sender == this.HorizontalPlate && e.PropertyName.CompareTo(DataStrings.Thickness) == 0)
      {
        _changedParameter = ChangedParameter.Eccentricity;
        _isCalculating = false;
        this.CalculateGeom();
      }
      OnPropertyChanged(sender.ToString());
    }
    /// <summary>
    /// Adding or removing a new delegate built from the same instance and method works because
    /// delegate equality compares the target and the method. Passing null does nothing.
    /// </summary>
    private void AttachSelector(BraveRex.Data.BaseData p)
    {
      if (p == null) return;
      p.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(DataData_PropertyChanged);
    }
    private void DetachSelector(BraveRex.Data.BaseData p)
    {
      if (p == null) return;
      p.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(DataData_PropertyChanged);
    }
    #region From the ConnData
    /// <summary>
    /// The material setters share one pattern. Null is ignored, the old selector is taken out of
    /// the project's material list, the new one is added, and a notification is raised, so the list
    /// keeps the current selector and not a stale one.
    /// </summary>
    public BraveRex.Data.MaterialSelector ChordMaterial
    {
      get
      {
        return this._chordMaterial;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._chordMaterial != null)
          data.General.Materials.Selectors.Remove(this._chordMaterial);
        this._chordMaterial = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._chordMaterial);
        }
        OnPropertyChanged(DataStrings.ChordMaterial);
      }
    }
    public BraveRex.Data.MaterialSelector Diag1Material
    {
      get
      {
        return this._diag1Material;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._diag1Material != null)
          data.General.Materials.Selectors.Remove(this._diag1Material);
        this._diag1Material = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._diag1Material);
        }
        OnPropertyChanged(DataStrings.Diag1Material);
      }
    }
    public BraveRex.Data.MaterialSelector Diag2Material
    {
      get
      {
        return this._diag2Material;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._diag2Material != null)
          data.General.Materials.Selectors.Remove(this._diag2Material);
        this._diag2Material = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._diag2Material);
        }
        OnPropertyChanged(DataStrings.Diag2Material);
      }
    }
    public BraveRex.Data.MaterialSelector Diag3Material
    {
      get
      {
        return this._diag3Material;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._diag3Material != null)
          data.General.Materials.Selectors.Remove(this._diag3Material);
        this._diag3Material = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._diag3Material);
        }
        OnPropertyChanged(DataStrings.Diag3Material);
      }
    }

    /// <summary>
    /// Null is ignored, and the new selector takes over the Filter of the one it replaces. This
    /// reads _chordSection before the swap, which relies on the field never being null; the
    /// constructor and the null check keep it that way. The same steps apply to the three diagonal
    /// section setters.
    /// </summary>
    public BraveRex.Data.ProfileSelector ChordSection
    {
      get
      {
        return this._chordSection;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null)
          data.General.Sections.Selectors.Remove(this._chordSection);
        value.Filter = this._chordSection.Filter;
        this._chordSection = value;
        if (data != null)
        {
          data.General.Sections.Selectors.Add(this._chordSection);
        }
        OnPropertyChanged(DataStrings.ChordSection);
      }
    }
    public BraveRex.Data.ProfileSelector Diag1Section
    {
      get
      {
        return this._diag1Section;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null)
          data.General.Sections.Selectors.Remove(this._diag1Section);
        value.Filter = this._diag1Section.Filter;
        this._diag1Section = value;
        if (data != null)
        {
          data.General.Sections.Selectors.Add(this._diag1Section);
        }
        this.OnPropertyChanged(DataStrings.Diag1Section);
      }
    }
    public BraveRex.Data.ProfileSelector Diag2Section
    {
      get
      {
        return this._diag2Section;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null)
          data.General.Sections.Selectors.Remove(this._diag2Section);
        value.Filter = this._diag2Section.Filter;
        this._diag2Section = value;
        if (data != null)
        {
          data.General.Sections.Selectors.Add(this._diag2Section);
        }
        this.OnPropertyChanged(DataStrings.Diag2Section);
      }
    }
    public BraveRex.Data.ProfileSelector Diag3Section
    {
      get
      {
        return this._diag3Section;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null)
          data.General.Sections.Selectors.Remove(this._diag3Section);
        value.Filter = this._diag3Section.Filter;
        this._diag3Section = value;
        if (data != null)
        {
          data.General.Sections.Selectors.Add(this._diag3Section);
        }
        this.OnPropertyChanged(DataStrings.Diag3Section);
      }
    }

    /// <summary>
    /// Each read builds a new ProfileData from the selected section, or an empty one when nothing
    /// is selected. Callers therefore get a snapshot, and edits to it do not reach the selector.
    /// </summary>
    [XmlIgnore]
    public ProfileData Chord
    {
      get { return ChordSection.Selected != null ? new ProfileData(ChordSection.Selected) : new ProfileData(); }
    }
    [XmlIgnore]
    public ProfileData Diag1
    {
      get { return Diag1Section.Selected != null ? new ProfileData(Diag1Section.Selected) : new ProfileData(); }
    }
    [XmlIgnore]
    public ProfileData Diag2
    {
      get { return Diag2Section.Selected != null ? new ProfileData(Diag2Section.Selected) : new ProfileData(); }
    }
    [XmlIgnore]
    public ProfileData Diag3
    {
      get { return Diag3Section.Selected != null ? new ProfileData(Diag3Section.Selected) : new ProfileData(); }
    }
    /// <summary>
    /// Diagonal 1 takes part only in KT, K and X nodes.
    /// </summary>
    [XmlIgnore]
    public bool IsDiag1Exist
    {
      get
      {
        return _node == NodeType.NodeKT ||
          _node == NodeType.NodeK || _node == NodeType.NodeX;
      }
    }
    /// <summary>
    /// Diagonal 2 is present for every node type except NodeT, including NodeUnknown and NodeY.
    /// </summary>
    [XmlIgnore]
    public bool IsDiag2Exist
    {
      get
      {
        return _node != NodeType.NodeT;
      }
    }
    /// <summary>
    /// Diagonal 3 takes part only in T, N and KT nodes.
    /// </summary>
    [XmlIgnore]
    public bool IsDiag3Exist
    {
      get
      {
        return _node == NodeType.NodeT ||
          _node == NodeType.NodeN || _node == NodeType.NodeKT;
      }
    }
    /// <summary>
    /// This is true only for a K node whose gap is negative. For example, g = -5 on NodeK gives
    /// true, while the same g on NodeKT gives false.
    /// </summary>
    [XmlIgnore]
    public bool ExistOverlapDiags12
    {
      get { return _node == NodeType.NodeK && _g < 0; }
    }
    /// <summary>
    /// These flags tell which gap and eccentricity inputs apply to the current node. Each depends
    /// only on _node, which is why the Node setter raises a notification for each of them.
    /// </summary>
    [XmlIgnore]
    public bool ExistSpacing_g
    {
      get { return _node == NodeType.NodeK; }
    }
    [XmlIgnore]
    public bool ExistSpacing_g1
    {
      get { return _node == NodeType.NodeKT; }
    }
    [XmlIgnore]
    public bool ExistSpacing_g2
    {
      get
      {
        return _node == NodeType.NodeKT || _node == NodeType.NodeN;
      }
    }
    [XmlIgnore]
    public bool ExistEccentricity
    {
      get
      {
        return _node == NodeType.NodeKT || _node == NodeType.NodeN ||
          _node == NodeType.NodeK;
      }
    }
    #endregion
    #region Fields
    /// <summary>
    /// The plate properties are plain. Replacing a plate here does not move the event subscription
    /// from AttachedSelectors to the new plate.
    /// </summary>
    public PlateData HorizontalPlate
    {
      get { return _horizontalPlate; }
      set { _horizontalPlate = value; }
    }

    public PlateData VerticalPlate
    {
      get { return _verticalPlate; }
      set { _verticalPlate = value; }
    }

    public PlateData CrossPlateDiag12
    {
      get { return _CrossPlate_diag12; }
      set { _CrossPlate_diag12 = value; }
    }

    public PlateData CrossPlateDiag13
    {
      get { return _CrossPlate_diag13; }
      set { _CrossPlate_diag13 = value; }
    }

    public PlateData CrossPlateDiag32
    {
      get { return _CrossPlate_diag32; }
      set { _CrossPlate_diag32 = value; }
    }

    public BraveRex.Data.MaterialSelector HorizontalPlateMaterial
    {
      get { return _horizontalPlateMaterial; }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._horizontalPlateMaterial != null)
          data.General.Materials.Selectors.Remove(this._horizontalPlateMaterial);
        this._horizontalPlateMaterial = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._horizontalPlateMaterial);
        }
        OnPropertyChanged(DataStrings.HorizontalPlateMaterial);
      }
    }

    public BraveRex.Data.MaterialSelector VerticalPlateMaterial
    {
      get { return this._verticalPlateMaterial; }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._verticalPlateMaterial != null)
          data.General.Materials.Selectors.Remove(this._verticalPlateMaterial);
        this._verticalPlateMaterial = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._verticalPlateMaterial);
        }
        OnPropertyChanged(DataStrings.VerticalPlateMaterial);
      }
    }
    public BraveRex.Data.MaterialSelector CrossPlateDiag12Material
    {
      get
      {
        return this._crossPlateDiag12Material;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._crossPlateDiag12Material != null)
          data.General.Materials.Selectors.Remove(this._crossPlateDiag12Material);
        this._crossPlateDiag12Material = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._crossPlateDiag12Material);
        }
        OnPropertyChanged(DataStrings.CrossPlateDiag12Material);
      }
    }
    public BraveRex.Data.MaterialSelector CrossPlateDiag13Material
    {
      get { return _crossPlateDiag13Material; }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._crossPlateDiag13Material != null)
          data.General.Materials.Selectors.Remove(this._crossPlateDiag13Material);
        this._crossPlateDiag13Material = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._crossPlateDiag13Material);
        }
        OnPropertyChanged(DataStrings.CrossPlateDiag13Material);
      }
    }
    public BraveRex.Data.MaterialSelector CrossPlateDiag32Material
    {
      get
      {
        return _crossPlateDiag32Material;
      }
      set
      {
        if (value == null) return;
        ProjectData data = App.mainProject.Data;

        if (data != null && this._crossPlateDiag32Material != null)
          data.General.Materials.Selectors.Remove(this._crossPlateDiag32Material);
        this._crossPlateDiag32Material = value;
        if (data != null)
        {
          data.General.Materials.Selectors.Add(this._crossPlateDiag32Material);
        }
        OnPropertyChanged(DataStrings.CrossPlateDiag32Material);
      }
    }

    #region Booleans
    /// <summary>
    /// Turning the horizontal plate on or off changes t_cr in CalculateGeom, so the gaps are
    /// recomputed from the current e0 in Eccentricity mode.
    /// </summary>
    public bool IsHorizontalPlateExist
    {
      get { return _existHorizontalPlate; }
      set
      {
        _existHorizontalPlate = value;
        OnPropertyChanged(DataStrings.IsHorizontalPlateExist);
        if (!IsReCalc || _isCalculating) return;
        _changedParameter = ChangedParameter.Eccentricity;
        CalculateGeom();
      }
    }
    public bool IsVerticalPlateExist
    {
      get { return _existVerticalPlate; }
      set
      {
        _existVerticalPlate = value;
        OnPropertyChanged(DataStrings.IsVerticalPlateExist);
      }
    }
    public bool ExistCrossPlateDiag12
    {
      get { return _existCrossPlate_diag12; }
      set { _existCrossPlate_diag12 = value; }
    }
    public bool ExistCrossPlateDiag13
    {
      get { return _existCrossPlate_diag13; }
      set { _existCrossPlate_diag13 = value; }
    }
    public bool ExistCrossPlateDiag32
    {
      get { return _existCrossPlate_diag32; }
      set { _existCrossPlate_diag32 = value; }
    }
    #endregion

    /// <summary>
    /// The four position setters recalculate without changing _changedParameter, so they repeat the
    /// most recent solving mode with the new Height or Width choice.
    /// </summary>
    public SectionPosition ChordPosition
    {
      get { return _chordPosition; }
      set
      {
        _chordPosition = value;
        OnPropertyChanged(DataStrings.ChordPosition);
        if (!IsReCalc || _isCalculating) return;
        CalculateGeom();
      }
    }
    public SectionPosition Diag1Position
    {
      get { return _diag1Position; }
      set
      {
        _diag1Position = value;
        OnPropertyChanged(DataStrings.Diag1Position);
        if (!IsReCalc || _isCalculating) return;
        CalculateGeom();
      }
    }

    public SectionPosition Diag2Position
    {
      get { return _diag2Position; }
      set
      {
        _diag2Position = value;
        OnPropertyChanged(DataStrings.Diag2Position);
        if (!IsReCalc || _isCalculating) return;
        CalculateGeom();
      }
    }

    public SectionPosition Diag3Position
    {
      get { return _diag3Position; }
      set
      {
        _diag3Position = value;
        OnPropertyChanged(DataStrings.Diag3Position);
        if (!IsReCalc || _isCalculating) return;
        CalculateGeom();
      }

    }

    public DiagOverlapType DiagOverlap
    {
      get { return _DiagOverlap; }
      set
      {
        _DiagOverlap = value;
        OnPropertyChanged(DataStrings.DiagOverlap);
      }
    }
    #region Geometria
    /// <summary>
    /// Setting g1 puts CalculateGeom in Gap1 mode, which derives e0 from g1 and then g2 from the
    /// new e0.
    /// </summary>
    public double g1
    {
      get { return _g1; }
      set
      {
        _g1 = value;
        OnPropertyChanged(DataStrings.g1);
        if (!IsReCalc || _isCalculating) return;
        _changedParameter = ChangedParameter.Gap1;
        CalculateGeom();
      }
    }
    public double g2
    {
      get { return _g2; }
      set
      {
        _g2 = value;
        OnPropertyChanged(DataStrings.g2);
        if (!IsReCalc || _isCalculating) return;
        _changedParameter = ChangedParameter.Gap2;
        CalculateGeom();
      }
    }
    /// <summary>
    /// ExistOverlapDiags12 is also announced because it reads _g.
    /// </summary>
    public double g
    {
      get { return _g; }
      set
      {
        _g = value;
        OnPropertyChanged(DataStrings.g);
        OnPropertyChanged(DataStrings.ExistOverlapDiags12);
        if (!IsReCalc || _isCalculating) return;
        _changedParameter = ChangedParameter.Gap;
        CalculateGeom();
      }
    }

    /// <summary>
    /// A new angle keeps the stored gap or eccentricity fixed, depending on the node, and
    /// re-derives the other values in Angle1 mode.
    /// </summary>
    public double Q1
    {
      get { return _q1; }
      set
      {
        _q1 = value;
        OnPropertyChanged(DataStrings.Q1);
        if (!IsReCalc || _isCalculating) return;
        _changedParameter = ChangedParameter.Angle1;
        CalculateGeom();
      }
    }
    public double Q2
    {
      get { return _q2; }
      set
      {
        _q2 = value;
        OnPropertyChanged(DataStrings.Q2);
        if (!IsReCalc || _isCalculating) return;
        _changedParameter = ChangedParameter.Angle2;
        CalculateGeom();
      }
    }

    /// <summary>
    /// The Node setter notifies every derived existence flag, because each one reads _node. It then
    /// recalculates in Eccentricity mode, so the gaps follow the stored e0 under the new node's
    /// formulas.
    /// </summary>
    public NodeType Node
    {
      get { return _node; }
      set
      {
        _node = value;
        OnPropertyChanged(DataStrings.Node);
        OnPropertyChanged(DataStrings.IsDiag1Exist);
        OnPropertyChanged(DataStrings.IsDiag2Exist);
        OnPropertyChanged(DataStrings.IsDiag3Exist);
        OnPropertyChanged(DataStrings.ExistOverlapDiags12);
        OnPropertyChanged(DataStrings.ExistSpacing_g);
        OnPropertyChanged(DataStrings.ExistSpacing_g1);
        OnPropertyChanged(DataStrings.ExistSpacing_g2);
        OnPropertyChanged(DataStrings.ExistEccentricity);
        if (!IsReCalc || _isCalculating) return;
        _changedParameter = ChangedParameter.Eccentricity;
        CalculateGeom();
      }
    }
    /// <summary>
    /// Setting e0 holds it fixed and re-derives the gaps. When CalculateGeom assigns e0 itself, the
    /// setter returns before changing _changedParameter, because _isCalculating is set.
    /// </summary>
    public double e0
    {
      get { return _eccE0; }
      set
      {
        _eccE0 = value;
        OnPropertyChanged(DataStrings.e0);
        OnPropertyChanged(DataStrings.ExistOverlapDiags12);
        if (!IsReCalc || _isCalculating) return;
        _changedParameter = ChangedParameter.Eccentricity;
        CalculateGeom();
      }
    }

    public double WeldThickDiag1
    {
      get { return weldThickDiag1; }
      set
      {
        weldThickDiag1 = value;
        this.OnPropertyChanged(DataStrings.WeldThickDiag1);
      }
    }
    public double WeldThickDiag2
    {
      get { return weldThickDiag2; }
      set
      {
        weldThickDiag2 = value;
        this.OnPropertyChanged(DataStrings.WeldThickDiag2);
      }
    }
    public double WeldThickDiag3
    {
      get { return weldThickDiag3; }
      set
      {
        weldThickDiag3 = value;
        this.OnPropertyChanged(DataStrings.WeldThickDiag3);
      }
    }
    #endregion
    #region Stiffening
    public bool ExistStiffWebDiag1
    {
      get { return existStiffWeb_diag1; }
      set
      {
        existStiffWeb_diag1 = value;
      }
    }
    public bool ExistStiffWebDiag2
    {
      get { return existStiffWeb_diag2; }
      set
      {
        existStiffWeb_diag2 = value;
      }
    }
    public bool ExistStiffWebDiag3
    {
      get { return existStiffWeb_diag3; }
      set
      {
        existStiffWeb_diag3 = value;
      }
    }
    public double ThickStiffWeb
    {
      get { return thickStiffWeb; }
      set { thickStiffWeb = value; }
    }
    public double WeldThickStiffWeb
    {
      get { return weldStiffWeb; }
      set { weldStiffWeb = value; }
    }
    #endregion

    #endregion

    #region Geometry calcs
    /// <summary>
    /// Brings e0, g, g1 and g2 back into agreement after one of them, an angle, the node or the
    /// plate changes. Derived values are assigned through the public setters in order, so later
    /// formulas in a branch read the backing fields those setters have just updated. Combinations
    /// of mode and node that no branch lists leave every value unchanged. An angle of 0 makes the
    /// sine and tangent zero, and because double arithmetic does not throw, the results become
    /// infinity or NaN.
    /// </summary>
    private void CalculateGeom()
    {
      _isCalculating = true;

      double scale = 1d;
      // t_cr is 0 without a horizontal plate. Position_0 takes the section Height and any other
      // position takes the Width, so the member's depth across the chord can be either dimension.
      // scale is 1, so values stay in the profile's own units.
      double t_cr = _existHorizontalPlate ? scale * _horizontalPlate.Thickness : 0d;
      double h_ch = scale * (ChordPosition == SectionPosition.Position_0 ? Chord.Height : Chord.Width);
      double h_diag1 = scale * (Diag1Position == SectionPosition.Position_0 ? Diag1.Height : Diag1.Width);
      double h_diag2 = scale * (Diag2Position == SectionPosition.Position_0 ? Diag2.Height : Diag2.Width);
      double h_diag3 = scale * (Diag3Position == SectionPosition.Position_0 ? Diag3.Height : Diag3.Width);

      double sinan1 = Math.Sin(_q1 * Deg2Rad);
      double tanan1 = Math.Tan(_q1 * Deg2Rad);
      double sinan2 = Math.Sin(_q2 * Deg2Rad);
      double tanan2 = Math.Tan(_q2 * Deg2Rad);

      switch (_changedParameter)
      {
        #region g
        case ChangedParameter.Gap:
          // The K-joint relation solved for e0 from g. For example, with q1 = q2 = 45°, h_ch =
          // 200, both diagonals 100, t_cr = 0 and g = 20, each half-width term is 50/0.7071 =
          // 70.71. That gives e0 = (20 + 141.42)/(1 + 1) - 100 = -19.29.
          e0 = (_g + (0.5 * h_diag1 / sinan1 + 0.5 * h_diag2 / sinan2)) / (1d / tanan1 + 1d / tanan2)
            - 0.5 * h_ch - t_cr;
          // This reads the _eccE0 just written by the line above. Continuing the example, g1 =
          // (100 - 19.29)/1 - 70.71 = 10 and g2 = 10, so g1 + g2 gives back g = 20.
          g1 = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1;
          g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2;
          break;
        #endregion
        #region g1
        case ChangedParameter.Gap1:
          // The gap g1 is measured to diagonal 3, so half of h_diag3 is added and the result is
          // scaled by tan q1. For example, with g1 = 10, h_diag1 = h_diag3 = 100, h_ch = 200 and
          // q1 = 45°, e0 = (10 + 70.71 + 50)·1 - 100 = 30.71.
          e0 = (_g1 + 0.5 * h_diag1 / sinan1 + 0.5 * h_diag3) * tanan1 - 0.5 * h_ch - t_cr;
          // With q2 = 45° and h_diag2 = 100, the example continues as g2 = (100 + 30.71)/1 - 70.71
          // - 50 = 10.
          g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2 - 0.5 * h_diag3;
          break;
        #endregion
        #region g2
        case ChangedParameter.Gap2:
          switch (_node)
          {
            case NodeType.NodeKT:
              // This mirrors the Gap1 case with the roles of diagonals 1 and 2 swapped: e0 comes
              // from g2 and angle q2, and then g1 comes from the new e0.
              e0 = (_g2 + 0.5 * h_diag2 / sinan2 + 0.5 * h_diag3) * tanan2 - 0.5 * h_ch - t_cr;
              g1 = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1 - 0.5 * h_diag3;
              break;
            case NodeType.NodeN:
              // For an N node only e0 is derived from g2. The other gaps keep their stored values.
              e0 = (0.5 * h_diag3 + _g2 + 0.5 * h_diag2 / sinan2) * tanan2 - 0.5 * h_ch - t_cr;
              break;
          }
          break;
        #endregion
        #region Angle of diagonal 1
        case ChangedParameter.Angle1:
          switch (_node)
          {
            // In a KT node e0 stays fixed when an angle changes, and both gaps to diagonal 3 are
            // recomputed from it.
            case NodeType.NodeKT:
              g1 = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1 - 0.5 * h_diag3;
              g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2 - 0.5 * h_diag3;
              break;
            case NodeType.NodeK:
              // In a K node the stored g stays fixed. e0 is solved from g with the new angle
              // first, and then g1 and g2 are derived from that e0.
              e0 = (_g + (0.5 * h_diag1 / sinan1 + 0.5 * h_diag2 / sinan2)) / (1d / tanan1 + 1d / tanan2)
                - 0.5 * h_ch - t_cr;
              g1 = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1;
              g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2;
              break;
          }
          break;
        #endregion
        #region Angle of diagonal 2
        case ChangedParameter.Angle2:
          switch (_node)
          {
            case NodeType.NodeK:
              e0 = (_g + (0.5 * h_diag1 / sinan1 + 0.5 * h_diag2 / sinan2)) / (1d / tanan1 + 1d / tanan2)
                - 0.5 * h_ch - t_cr;
              g1 = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1;
              g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2;
              break;
            case NodeType.NodeN:
              // For an N node the new q2 re-derives e0 from the stored g2, using the same formula
              // as the Gap2 case.
              e0 = (0.5 * h_diag3 + _g2 + 0.5 * h_diag2 / sinan2) * tanan2 - 0.5 * h_ch - t_cr;
              break;
            case NodeType.NodeKT:
              g1 = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1 - 0.5 * h_diag3;
              g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2 - 0.5 * h_diag3;
              break;
          }
          break;
        #endregion
        #region e0
        case ChangedParameter.Eccentricity:
          switch (_node)
          {
            case NodeType.NodeKT:
              // Holding e0 fixed, each gap is the chord half-depth plus e0 plus t_cr, divided by
              // the tangent, minus the diagonal's half-width along the chord and half of h_diag3.
              g1 = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1 - 0.5 * h_diag3;
              g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2 - 0.5 * h_diag3;
              // This uses the g1 and g2 just written. For example, g1 = g2 = 10 and h_diag3 = 100
              // give g = 120.
              g = _g1 + h_diag3 + _g2;
              break;
            case NodeType.NodeN:
              // Like the other branches, this one includes the plate thickness t_cr and
              // divides the chord half-height, e0 and t_cr by tan.
              g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2 - 0.5 * h_diag3;
              break;
            case NodeType.NodeK:
              // Here g is the sum of the two expressions for g1 and g2. For example, e0 = 0, h_ch
              // = 200, both diagonals 100 and both angles 45° give g1 = g2 = 100 - 70.71 = 29.29
              // and g = 58.58.
              g = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1
                + (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2;
              g1 = (0.5 * h_ch + _eccE0 + t_cr) / tanan1 - 0.5 * h_diag1 / sinan1;
              g2 = (0.5 * h_ch + _eccE0 + t_cr) / tanan2 - 0.5 * h_diag2 / sinan2;
              break;
          }
          break;
        #endregion
      }

      // Clearing the flag lets later user edits start a new calculation.
      _isCalculating = false;
    }
    #endregion

    /// <summary>
    /// Names the input that triggered CalculateGeom, which holds that input and derives the others
    /// from it.
    /// </summary>
    private enum ChangedParameter
    {
      Eccentricity = 0,
      Gap = 1,
      Gap1 = 2,
      Gap2 = 3,
      Angle1 = 4,
      Angle2 = 5,
    }

    public enum DiagOverlapType
    {
      Diag1_Overlap = 0,
      Diag2_Overlap = 1,
    }

    /// <summary>
    /// NodeType decides which diagonals exist, which gap and eccentricity inputs apply, and which
    /// branch CalculateGeom uses. NodeUnknown is the only negative value.
    /// </summary>
    public enum NodeType
    {
      NodeUnknown = -1,
      NodeKT = 0,
      NodeK = 1,
      NodeN = 2,
      NodeX = 3,
      NodeY = 4,
      NodeT = 5,
    }

    /// <summary>
    /// Position_0 makes CalculateGeom use a section's Height and Position_90 makes it use the
    /// Width.
    /// </summary>
    public enum SectionPosition
    {
      Position_0 = 0,
      Position_90 = 1,
    }
  }
}
