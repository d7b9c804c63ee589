/*
 * Holds the input for a connection of a column to a foundation through an end plate and anchor
 * bolts: the column and wedge sections, the plate, the foundation block, web stiffeners, welds,
 * and foundation and grout resistances, with the selectors that pick their materials and sections.
 * AttachedSelectors subscribes subPropertyChanged to this object and its parts and registers the
 * selectors in the project's shared lists, and DetachedSelectors undoes both, so the two are
 * called in pairs. Each change that reaches subPropertyChanged first updates the maxima of the
 * effective-height and edge-distance rules from the plate, foundation and bolt sizes. Only when
 * IsReCalc is on does it also drop the report preview and redraw. The resistance setters turn
 * IsReCalc off while they announce a change, so those values never cause a redraw.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using BraveRex.Data;
using BraveRex.Converters;
using BraveRex.Reporting;
using System.Windows;
using System.Xml.Serialization;
using System.ComponentModel;
using BraveRex;
using BraveRex.Controls;
using EC3.Validations;
namespace EC3.Data
{
    public class ColBaseParentData : ConnData
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules. A
        /// rule is registered under the page that shows its control and that control's name (the
        /// page names App.GetPageByName takes, the names the pages give their controls), where the
        /// input check looks it up: the anchors' effective height on the type's foundation page,
        /// the edge distances d1 and d2 on its connectors page (the circular base places its
        /// anchors by e1 and e2, so there d1 and d2 have no control).
        /// </summary>
        public ColBaseParentData()
        {
            _wedge = new ProfileData();
            _column = new ProfileData();
            _endPlate = new PlateData();
            _foundPlate = new BoxData();
            _webStiffeners = new StiffenerCutData();
            _anchorBolts = new AnchorBoltData();
            // Type is virtual, so a derived class's override decides the pages chosen here, even
            // though that class's own constructor body has not run yet.
            bool circular = Type == ConnectionType.CTubeBase;
            string connectors = Type == ConnectionType.RTubeBase ? DataStrings.RTubeBaseConnectors : DataStrings.ColBaseConnectors;
            txtHeffRule = new CustomRule(circular ? DataStrings.CTubeBaseFoundation : Type == ConnectionType.RTubeBase ? DataStrings.RTubeBaseFoundation : DataStrings.ColBaseFoundation, "txtheff");
            // The circular base still gets d1 and d2 rule objects, so subPropertyChanged and
            // AttachedSelectors can set their Max without checking the connection type.
            txtd1 = circular ? new CustomRule(string.Empty, string.Empty) : new CustomRule(connectors, "txtD1");
            txtd2 = circular ? new CustomRule(string.Empty, string.Empty) : new CustomRule(connectors, "txtD2");
            m_ColumnMaterial = new MaterialSelector();
            m_FundationMaterial = new MaterialSelector();
            m_GruotMaterial = new MaterialSelector();
            m_ColumnSection = new ProfileSelector();
            m_WedgeMaterial = new MaterialSelector();
            m_WedgeSection = new ProfileSelector();
            m_PlateMaterial = new MaterialSelector();
            m_BoltMaterial = new MaterialSelector();
            m_StiffMaterial = new MaterialSelector();
        }

        /// <summary>
        /// Both are subscribed by AttachedSelectors, but the Wedge and Column properties build new
        /// ProfileData from the selected sections instead of returning these.
        /// </summary>
        protected ProfileData _wedge;
        protected ProfileData _column;
        protected PlateData _endPlate;
        protected BoxData _foundPlate;
        protected StiffenerCutData _webStiffeners;
        protected AnchorBoltData _anchorBolts;
        /// <summary>
        /// Its Max follows the foundation thickness in millimetres; subPropertyChanged keeps it in
        /// step.
        /// </summary>
        protected CustomRule txtHeffRule;
        /// <summary>
        /// Max of d1 (and of d2 for width) is half of what the plate dimension in millimetres
        /// leaves after one hole diameter per entry of the bolts' space list.
        /// </summary>
        protected CustomRule txtd1;
        protected CustomRule txtd2;
        protected double _weldThickWeb;
        protected double _weldThickStiffHor;
        protected double _weldThickStiffVer;
        protected double _weldThickWedge;
        /// <summary>
        /// _ep1 and _ep2 are the margins by which the end plate exceeds the column on each side,
        /// along its height and width; PlateHeigthChanged derives either the margins from the plate
        /// or the plate from the margins.
        /// </summary>
        protected double _ep1;
        protected double _ep2;
        protected double _cl;
        protected double _wedgeLength;
        protected bool _columnRotated;
        protected double _tg;
        protected double _ReductCoeffBeta;
        protected double _charResistFoot;
        protected double _charResistGrout;
        protected double _gamma;
        protected double _frictCoeffGrout;

        protected byte m_plateEP;

        protected bool m_changedFlagsEndplate;
        protected bool m_changedFlagsBlts;

        protected bool m_isWedgePresent;

        /// <summary>
        /// Guard for PlateHeigthChanged: nothing is recomputed while it is false, and it is cleared
        /// during each recomputation so that nested calls return at once.
        /// </summary>
        protected bool m_isRecalc;

        /// <summary>
        /// The resistance setters set these to DataStrings.Manual; IsMaterialSourceItemsChanged,
        /// which copies a material's resistance, leaves them unchanged.
        /// </summary>
        protected string m_isManualFoot;
        protected string m_isManualGruot;

        /// <summary>
        /// AttachedSelectors and each selector's own setter put it in a project-wide list: the two
        /// sections go to Sections, foundation and grout to Concretes, the rest to Materials.
        /// </summary>
        protected MaterialSelector m_ColumnMaterial;
        protected MaterialSelector m_FundationMaterial;
        protected MaterialSelector m_GruotMaterial;
        protected ProfileSelector m_ColumnSection;
        protected MaterialSelector m_WedgeMaterial;
        protected ProfileSelector m_WedgeSection;
        protected MaterialSelector m_PlateMaterial;
        protected MaterialSelector m_BoltMaterial;
        protected MaterialSelector m_StiffMaterial;

        /// <summary>
        /// Derived connections override this; the constructor reads it to choose the pages of its
        /// input rules.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.ColBase; }
        }

        /// <summary>
        /// Always true for this connection, and not serialized.
        /// </summary>
        [XmlIgnore]
        public bool AreWelds
        {
            get { return true; }
        }
        /// <summary>
        /// Does nothing here; derived classes can override it.
        /// </summary>
        public virtual void Initialize()
        {
        }
        /// <summary>
        /// Passes the name itself as sender, so none of the part checks in subPropertyChanged
        /// match. When IsReCalc is on, the preview is dropped, the drawing is updated and the event
        /// is raised again under Name, since a string's ToString gives the string back.
        /// </summary>
        public virtual void SubPropertyChanged(string Name)
        {
            subPropertyChanged(Name, new PropertyChangedEventArgs(Name));
        }
        /// <summary>
        /// Handler for PropertyChanged of this object, its plate, bolts, foundation, stiffeners and
        /// selectors. Rule maxima are kept current even while recalculation is off; redrawing and
        /// forwarding happen only when it is on.
        /// </summary>
        protected virtual void subPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes of a selector's Index are ignored entirely: no rule update, no redraw, no
            // forwarding.
            if ((sender is ProfileSelector || sender is MaterialSelector) && e.PropertyName == DataStrings.Index)
            {
                return;
            }
            if ((sender == _foundPlate && e.PropertyName == DataStrings.Thickness) ||
                (sender == _anchorBolts && e.PropertyName == DataStrings.HeightEffective))
            {
                // The effective height may not exceed the foundation thickness, taken in
                // millimetres.
                txtHeffRule.Max = Units.ValueToMilli(_foundPlate.Thickness);
            }
            if (sender == _endPlate)
            {
                if (e.PropertyName == DataStrings.Height)
                {
                    // Example: plate height 300 mm, two entries in ListSpaces and holes of 22 mm
                    // give 0.5 × (300 − 44) = 128 mm as the largest d1.
                    txtd1.Max = 0.5 * (Units.ValueToMilli(_endPlate.Height) - _anchorBolts.ListSpaces.Count * _anchorBolts.BoltDiameter.Selected.HoleDiameter);
                }
                // A Length change of the plate recomputes d2 from the plate's Width.
                if (e.PropertyName == DataStrings.Length)
                {
                    txtd2.Max = 0.5 * (Units.ValueToMilli(_endPlate.Width) - _anchorBolts.ListSpacesColumn.Count * _anchorBolts.BoltDiameter.Selected.HoleDiameter);
                }
            }
            // A change raised by the bolt diameter selector matches both this block and the next
            // one, so d1 and d2 are both recomputed.
            if ((sender == _anchorBolts && (e.PropertyName == DataStrings.RowsCount || e.PropertyName == DataStrings.ListSpaces)) ||
                sender == _anchorBolts.BoltDiameter)
            {
                txtd1.Max = 0.5 * (Units.ValueToMilli(_endPlate.Height) - _anchorBolts.ListSpaces.Count * _anchorBolts.BoltDiameter.Selected.HoleDiameter);
            }
            if ((sender == _anchorBolts && (e.PropertyName == DataStrings.ColumnCount || e.PropertyName == DataStrings.ListSpacesColumn)) ||
                sender == _anchorBolts.BoltDiameter)
            {
                txtd2.Max = 0.5 * (Units.ValueToMilli(_endPlate.Width) - _anchorBolts.ListSpacesColumn.Count * _anchorBolts.BoltDiameter.Selected.HoleDiameter);
            }
            // With recalculation off, only the rule maxima above change.
            if (!IsReCalc)
            {
                return;
            }
            // The report preview is removed before the drawing is updated, so no preview of the
            // old values stays in view.
            App.ReportFactory.PreviewPage.RemovePreviewEC3();
            App.mainProject.Data.UpdateDraw();
            // This handler is also subscribed to this object's own PropertyChanged, so forwarding
            // this object's changes would call it again without end. A part's change is forwarded
            // under the part's ToString text, not under the property name.
            if (sender != this)
            {
                OnPropertyChanged(sender.ToString());
            }
        }
        [XmlIgnore]
        public virtual ProfileData Wedge
        {
            get
            {
                // With no section chosen, an empty ProfileData is returned. Each read builds a new
                // object, so changes made to the returned object are not kept.
                if (WedgeSection.Selected == null)
                {
                    return new ProfileData();
                }

                return new ProfileData(WedgeSection.Selected);
            }
        }

        [XmlIgnore]
        public virtual ProfileData Column
        {
            get
            {
                // Same as Wedge: a new ProfileData on each read, empty when no column section is
                // selected.
                if (ColumnSection.Selected == null)
                {
                    return new ProfileData();
                }

                return new ProfileData(ColumnSection.Selected);
            }
        }
        /// <summary>
        /// The setter only stores and announces the value; the plate height follows from it only
        /// through PlateHeigthChanged case 1.
        /// </summary>
        public virtual double EndPlate1
        {
            get { return _ep1; }
            set
            {
                _ep1 = value;
                OnPropertyChanged(DataStrings.EndPlate1);
            }
        }
        public virtual double ColumnLength
        {
            get { return _cl; }
            set
            {
                _cl = value;
                OnPropertyChanged(DataStrings.ColumnLength);
            }
        }
        public virtual bool ColumnRotated
        {
            get { return _columnRotated; }
            set
            {
                _columnRotated = value;
                OnPropertyChanged(DataStrings.ColumnRotated);
            }
        }
        public virtual double EndPlate2
        {
            get { return _ep2; }
            set
            {
                _ep2 = value;
                OnPropertyChanged(DataStrings.EndPlate2);
            }
        }
        public virtual double WeldThickStiffHor
        {
            get { return _weldThickStiffHor; }
            set
            {
                _weldThickStiffHor = value;
                OnPropertyChanged(DataStrings.WeldThickStiffHor);
            }
        }
        public virtual double WeldThickStiffVer
        {
            get { return _weldThickStiffVer; }
            set
            {
                _weldThickStiffVer = value;
                OnPropertyChanged(DataStrings.WeldThickStiffVer);
            }
        }

        public virtual double WeldThickWeb
        {
            get { return _weldThickWeb; }
            set
            {
                _weldThickWeb = value;
                OnPropertyChanged(DataStrings.WeldThickWeb);
            }
        }

        public virtual double WedgeLength
        {
            get { return _wedgeLength; }
            set
            {
                _wedgeLength = value;
                OnPropertyChanged(DataStrings.WedgeLength);
            }
        }
        public virtual double WeldThickWedge
        {
            get { return _weldThickWedge; }
            set
            {
                _weldThickWedge = value;
                OnPropertyChanged(DataStrings.WeldThickWedge);
            }
        }
        public virtual double CharResistFoot
        {
            get { return _charResistFoot; }
            set
            {
                _charResistFoot = value;
                // A value typed in by the user marks the foundation resistance as manual.
                // Recalculation is off while the change is announced, so listeners see the new
                // value without redrawing or rebuilding the preview; then it is as it was (off
                // while a project file is read).
                IsManualFoot = DataStrings.Manual;
                bool reCalc = IsReCalc;
                IsReCalc = false;
                OnPropertyChanged(DataStrings.CharResistFoot);
                IsReCalc = reCalc;
            }
        }

        /// <summary>
        /// Recalculation is suppressed while this change is announced, as for the resistance
        /// values. It is written when null too (the material chosen from the list), so a read,
        /// whose resistance setters mark it manual, gives back the flag saved (so IsManualGruot).
        /// </summary>
        [XmlElement(IsNullable = true)]
        public virtual string IsManualFoot
        {
            get { return m_isManualFoot; }
            set
            {
                m_isManualFoot = value;
                bool reCalc = IsReCalc;
                IsReCalc = false;
                OnPropertyChanged(DataStrings.IsManualFoot);
                IsReCalc = reCalc;
            }
        }

        /// <summary>
        /// Copies the resistance of the material chosen from a list into the foundation's field
        /// (num true) or the grout's field (num false). The fields are written directly, so the
        /// manual flags stay unchanged.
        /// </summary>
        public virtual void IsMaterialSourceItemsChanged(Material mt, bool num)
        {
            if (num)
            {
                _charResistFoot = (double)mt.Resistance;
            }
            else
            {
                _charResistGrout = (double)mt.Resistance;
            }
            // The change is announced without a redraw. Afterwards IsReCalc is true whatever it
            // was before, unlike the setters, which restore the earlier state.
            IsReCalc = false;
            if (num)
            {
                OnPropertyChanged(DataStrings.CharResistFoot);
            }
            else
            {
                OnPropertyChanged(DataStrings.CharResistGrout);
            }
            IsReCalc = true;
        }

        /// <summary>
        /// Works like CharResistFoot for the grout: marks IsManualGruot manual, then announces with
        /// recalculation off.
        /// </summary>
        public virtual double CharResistGrout
        {
            get { return _charResistGrout; }
            set
            {
                _charResistGrout = value;
                IsManualGruot = DataStrings.Manual;
                bool reCalc = IsReCalc;
                IsReCalc = false;
                OnPropertyChanged(DataStrings.CharResistGrout);
                IsReCalc = reCalc;
            }
        }

        /// <summary>
        /// Serialized even when null and announced with recalculation off, in the same way as
        /// IsManualFoot.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public virtual string IsManualGruot
        {
            get { return m_isManualGruot; }
            set
            {
                m_isManualGruot = value;
                bool reCalc = IsReCalc;
                IsReCalc = false;
                OnPropertyChanged(DataStrings.IsManualGruot);
                IsReCalc = reCalc;
            }
        }

        /// <summary>
        /// Gamma, FrictCoeffGrout, Tg and ReductCoeffBeta announce their change with IsReCalc left
        /// as it is, unlike the resistance setters.
        /// </summary>
        public virtual double Gamma
        {
            get { return _gamma; }
            set
            {
                _gamma = value;
                OnPropertyChanged(DataStrings.Gamma);
            }
        }
        public virtual double FrictCoeffGrout
        {
            get { return _frictCoeffGrout; }
            set
            {
                _frictCoeffGrout = value;
                OnPropertyChanged(DataStrings.FrictCoeffGrout);
            }
        }
        public virtual double Tg
        {
            get { return _tg; }
            set
            {
                _tg = value;
                OnPropertyChanged(DataStrings.Tg);
            }
        }
        public virtual double ReductCoeffBeta
        {
            get { return _ReductCoeffBeta; }
            set
            {
                _ReductCoeffBeta = value;
                OnPropertyChanged(DataStrings.ReductCoeffBeta);
            }
        }
        /// <summary>
        /// Only stores and announces the plate; the subscriptions made by AttachedSelectors are not
        /// changed here.
        /// </summary>
        public virtual PlateData EndPlate
        {
            get { return _endPlate; }
            set
            {
                _endPlate = value;
                OnPropertyChanged(DataStrings.EndPlate);
            }
        }
        /// <summary>
        /// A read-only alias of IsWebStiffenersPresent here; a derived class may override it.
        /// </summary>
        public virtual bool IsStiffenersPresent
        {
            get { return IsWebStiffenersPresent; }
        }
        /// <summary>
        /// The flag is stored in the stiffener object, so assigning another WebStiffeners object
        /// changes it too. Both names are raised so that bindings to either one refresh.
        /// </summary>
        public virtual bool IsWebStiffenersPresent
        {
            get { return _webStiffeners.IsPresent; }
            set
            {
                _webStiffeners.IsPresent = value;
                OnPropertyChanged(DataStrings.WebStiffeners);
                OnPropertyChanged(DataStrings.IsStiffenersPresent);
            }
        }
        public virtual StiffenerCutData WebStiffeners
        {
            get { return _webStiffeners; }
            set
            {
                _webStiffeners = value;
                OnPropertyChanged(DataStrings.WebStiffeners);
            }
        }
        public virtual AnchorBoltData AnchorBolts
        {
            get { return _anchorBolts; }
            set
            {
                _anchorBolts = value;
                OnPropertyChanged(DataStrings.AnchorBolts);
            }
        }

        public virtual BoxData FoundPlate
        {
            get { return _foundPlate; }
            set
            {
                _foundPlate = value;
                OnPropertyChanged(DataStrings.FoundPlate);
            }
        }

        public virtual bool IsWedgePresent
        {
            get { return m_isWedgePresent; }
            set
            {
                m_isWedgePresent = value;
                OnPropertyChanged(DataStrings.IsWedgePresent);
            }
        }

        /// <summary>
        /// Keeps the end plate and the margins _ep1 and _ep2 consistent in the direction num picks;
        /// any other num does nothing. If a setter throws, m_isRecalc stays false and later calls
        /// do nothing.
        /// </summary>
        protected virtual void PlateHeigthChanged(int num)
        {
            double w = 0d;

            if (!m_isRecalc)
            {
                return;
            }
            switch (num)
            {
                // The width margin follows the plate: plate width 260 and column width 200 give
                // (260 − 200) / 2 = 30.
                case 0:
                    m_isRecalc = false;
                    w = Column.Width;
                    EndPlate2 = (EndPlate.Width - w) / 2.0;
                    m_isRecalc = true;
                    break;
                // The plate height follows the column: column height 300 and _ep1 of 50 give 300 +
                // 2 × 50 = 400.
                case 1:
                    m_isRecalc = false;
                    w = Column.Height;
                    EndPlate.Height = w + _ep1 * 2.0;
                    m_isRecalc = true;
                    break;
                // The plate width follows the column width and _ep2, as in case 1.
                case 2:
                    m_isRecalc = false;
                    w = Column.Width;
                    EndPlate.Width = w + _ep2 * 2.0;
                    m_isRecalc = true;
                    break;
                // The reverse of case 1: plate height 400 and column height 300 give _ep1 = 50.
                case 3:
                    m_isRecalc = false;
                    w = Column.Height;
                    EndPlate1 = (EndPlate.Height - w) / 2.0;
                    m_isRecalc = true;
                    break;
                // Both margins follow the plate, as in cases 0 and 3 together. Column is built
                // anew for each read.
                case 4:
                    m_isRecalc = false;
                    w = Column.Width;
                    EndPlate2 = (EndPlate.Width - w) / 2.0;
                    w = Column.Height;
                    EndPlate1 = (EndPlate.Height - w) / 2.0;
                    m_isRecalc = true;
                    break;
            }
        }
        /// <summary>
        /// With flg true, radians become degrees (π/2 gives 90); with flg false, degrees become
        /// radians (180 gives π).
        /// </summary>
        protected virtual double ConvertAngle(double ang, bool flg)
        {
            if (flg)
            {
                return ang * 180.0 / Math.PI;
            }
            else
            {
                return ang * Math.PI / 180.0;
            }
        }
        /// <summary>
        /// Subscribes the handler before registering the selectors, so changes that the lists raise
        /// reach subPropertyChanged. Because += does not check for duplicates, a second attach
        /// without a detach in between would run the handler twice per change.
        /// </summary>
        public override void AttachedSelectors(ProjectData data)
        {
            SetPropertyChanged(this);
            SetPropertyChanged(_wedge);
            SetPropertyChanged(_column);
            SetPropertyChanged(_endPlate);
            SetPropertyChanged(_anchorBolts);
            SetPropertyChanged(_foundPlate);
            SetPropertyChanged(_webStiffeners);
            SetPropertyChanged(_anchorBolts.BoltDiameter);
            SetPropertyChanged(_anchorBolts.BoltClass);
            SetPropertyChanged(m_ColumnMaterial);
            SetPropertyChanged(m_FundationMaterial);
            SetPropertyChanged(m_GruotMaterial);
            SetPropertyChanged(m_WedgeMaterial);
            SetPropertyChanged(m_PlateMaterial);
            SetPropertyChanged(m_BoltMaterial);
            SetPropertyChanged(m_ColumnSection);
            SetPropertyChanged(m_WedgeSection);

            // Selectors are added to the project's shared lists, which serve the material,
            // concrete, section, diameter and class choices.
            data.General.Materials.Selectors.Add(m_ColumnMaterial);
            data.General.Materials.Selectors.Add(m_WedgeMaterial);
            data.General.Materials.Selectors.Add(m_PlateMaterial);
            data.General.Materials.Selectors.Add(m_BoltMaterial);
            // The stiffeners' material is listed with the project's materials like the other
            // parts' (else only its setter lists it, when a project is read, and a new project's
            // stiffeners have no material).
            data.General.Materials.Selectors.Add(m_StiffMaterial);
            data.General.Concretes.Selectors.Add(m_FundationMaterial);
            data.General.Concretes.Selectors.Add(m_GruotMaterial);
            data.General.Sections.Selectors.Add(m_ColumnSection);
            data.General.Sections.Selectors.Add(m_WedgeSection);
            data.General.DiameterList.Selectors.Add(_anchorBolts.BoltDiameter);
            data.General.ClassList.Selectors.Add(_anchorBolts.BoltClass);

            // Without a selected bolt diameter there is no hole size, so the d1 and d2 maxima keep
            // their current values.
            if (_anchorBolts.BoltDiameter.Selected == null)
            {
                return;
            }
            txtd1.Max = 0.5 * (Units.ValueToMilli(_endPlate.Height) - _anchorBolts.ListSpaces.Count * _anchorBolts.BoltDiameter.Selected.HoleDiameter);
            txtd2.Max = 0.5 * (Units.ValueToMilli(_endPlate.Width) - _anchorBolts.ListSpacesColumn.Count * _anchorBolts.BoltDiameter.Selected.HoleDiameter);
        }
        /// <summary>
        /// Reverses AttachedSelectors. Each -= removes one subscription, so one detach balances one
        /// attach.
        /// </summary>
        public override void DetachedSelectors(ProjectData data)
        {
            UnSetPropertyChanged(this);
            UnSetPropertyChanged(_wedge);
            UnSetPropertyChanged(_column);
            UnSetPropertyChanged(_endPlate);
            UnSetPropertyChanged(_anchorBolts);
            UnSetPropertyChanged(_foundPlate);
            UnSetPropertyChanged(_webStiffeners);
            UnSetPropertyChanged(_anchorBolts.BoltDiameter);
            UnSetPropertyChanged(_anchorBolts.BoltClass);
            UnSetPropertyChanged(m_ColumnMaterial);
            UnSetPropertyChanged(m_FundationMaterial);
            UnSetPropertyChanged(m_GruotMaterial);
            UnSetPropertyChanged(m_WedgeMaterial);
            UnSetPropertyChanged(m_PlateMaterial);
            UnSetPropertyChanged(m_BoltMaterial);
            UnSetPropertyChanged(m_ColumnSection);
            UnSetPropertyChanged(m_WedgeSection);

            data.General.Materials.Selectors.Remove(m_ColumnMaterial);
            data.General.Materials.Selectors.Remove(m_WedgeMaterial);
            data.General.Materials.Selectors.Remove(m_PlateMaterial);
            data.General.Materials.Selectors.Remove(m_BoltMaterial);
            data.General.Materials.Selectors.Remove(m_StiffMaterial);
            data.General.Sections.Selectors.Remove(m_ColumnSection);
            data.General.Sections.Selectors.Remove(m_WedgeSection);
            data.General.DiameterList.Selectors.Remove(_anchorBolts.BoltDiameter);
            data.General.ClassList.Selectors.Remove(_anchorBolts.BoltClass);
            data.General.Concretes.Selectors.Remove(m_FundationMaterial);
            data.General.Concretes.Selectors.Remove(m_GruotMaterial);
        }
        /// <summary>
        /// A null value is ignored and the current selector stays. Otherwise the old selector
        /// leaves the project list, and the new one joins it when a project is loaded; with no
        /// project data only the field changes. The other selector setters follow the same pattern.
        /// </summary>
        public virtual MaterialSelector ColumnMaterial
        {
            get { return m_ColumnMaterial; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Materials.Selectors.Remove(m_ColumnMaterial);
                }
                m_ColumnMaterial = value;
                if (data != null)
                {
                    data.General.Materials.Selectors.Add(m_ColumnMaterial);
                }
                OnPropertyChanged(DataStrings.ColumnMaterial);
            }
        }

        public virtual MaterialSelector FundationMaterial
        {
            get { return m_FundationMaterial; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Concretes.Selectors.Remove(m_FundationMaterial);
                }
                m_FundationMaterial = value;
                if (data != null)
                {
                    data.General.Concretes.Selectors.Add(m_FundationMaterial);
                }
                OnPropertyChanged(DataStrings.FundationMaterial);
            }
        }
        public virtual MaterialSelector GruotMaterial
        {
            get { return m_GruotMaterial; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Concretes.Selectors.Remove(m_GruotMaterial);
                }
                m_GruotMaterial = value;
                if (data != null)
                {
                    data.General.Concretes.Selectors.Add(m_GruotMaterial);
                }
                OnPropertyChanged(DataStrings.GruotMaterial);
            }
        }
        public virtual ProfileSelector ColumnSection
        {
            get { return m_ColumnSection; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Sections.Selectors.Remove(m_ColumnSection);
                }
                // The incoming selector takes over the current selector's Filter before replacing
                // it, so the filter carries over.
                value.Filter = m_ColumnSection.Filter;
                m_ColumnSection = value;
                if (data != null)
                {
                    data.General.Sections.Selectors.Add(m_ColumnSection);
                }
                OnPropertyChanged(DataStrings.ColumnSection);
            }
        }
        public virtual MaterialSelector WedgeMaterial
        {
            get { return m_WedgeMaterial; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Materials.Selectors.Remove(m_WedgeMaterial);
                }
                m_WedgeMaterial = value;
                if (data != null)
                {
                    data.General.Materials.Selectors.Add(m_WedgeMaterial);
                }
                OnPropertyChanged(DataStrings.WedgeMaterial);
            }
        }
        public virtual ProfileSelector WedgeSection
        {
            get { return m_WedgeSection; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Sections.Selectors.Remove(m_WedgeSection);
                }
                // The Filter carries over to the new wedge selector, as it does for ColumnSection.
                value.Filter = m_WedgeSection.Filter;
                m_WedgeSection = value;
                if (data != null)
                {
                    data.General.Sections.Selectors.Add(m_WedgeSection);
                }
                OnPropertyChanged(DataStrings.WedgeSection);
            }
        }
        public virtual MaterialSelector PlateMaterial
        {
            get { return m_PlateMaterial; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Materials.Selectors.Remove(m_PlateMaterial);
                }
                m_PlateMaterial = value;
                if (data != null)
                {
                    data.General.Materials.Selectors.Add(m_PlateMaterial);
                }
                OnPropertyChanged(DataStrings.PlateMaterial);
            }
        }
        public virtual MaterialSelector BoltMaterial
        {
            get { return m_BoltMaterial; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Materials.Selectors.Remove(m_BoltMaterial);
                }
                m_BoltMaterial = value;
                if (data != null)
                {
                    data.General.Materials.Selectors.Add(m_BoltMaterial);
                }
                OnPropertyChanged(DataStrings.BoltMaterial);
            }
        }

        public virtual MaterialSelector StiffMaterial
        {
            get { return m_StiffMaterial; }
            set
            {
                if (value == null)
                {
                    return;
                }
                ProjectData data = App.mainProject.Data;
                if (data != null)
                {
                    data.General.Materials.Selectors.Remove(m_StiffMaterial);
                }
                m_StiffMaterial = value;
                if (data != null)
                {
                    data.General.Materials.Selectors.Add(m_StiffMaterial);
                }
                OnPropertyChanged(DataStrings.StiffMaterial);
            }
        }
        /// <summary>
        /// Null parts are skipped, and the same applies to UnSetPropertyChanged.
        /// </summary>
        protected virtual void SetPropertyChanged(BaseData data)
        {
            if (data == null)
            {
                return;
            }
            data.PropertyChanged += subPropertyChanged;
        }
        protected virtual void UnSetPropertyChanged(BaseData data)
        {
            if (data == null)
            {
                return;
            }
            data.PropertyChanged -= subPropertyChanged;
        }
        /// <summary>
        /// Returns false here; a derived connection can override the check.
        /// </summary>
        public virtual bool CheckPenetrade()
        {
            return false;
        }
    }
}
