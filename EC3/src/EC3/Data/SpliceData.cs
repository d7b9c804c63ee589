/*
 * Holds the data of a beam splice connection: the beam section and materials, the web and flange
 * splice plates, their bolts and welds, and the edge distances between them. It keeps paired
 * quantities consistent. A plate width and its edge distance, or a plate height and its upper and
 * lower distances, are rebuilt from each other by the UpdateWeb/Flange Distances/Plate helpers and
 * by Utils.BoltsSpacingChanged. The property setters start this work directly, and changes in
 * sub-objects start it through OnSubObjPropertyChanged. Because each recomputation writes through
 * setters that raise more events, the isUpdating and isSpacingChanging flags stop the bounce-back.
 * All recalculation waits for IsReCalc, which AttachedSelectors turns on after subscribing the
 * handler and registering the selectors in the project lists; Initialize recomputes every derived
 * value in one pass.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Xaml;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media.Media3D;

using BraveRex.Data;
using EC3.Data;
using BraveRex.Converters;

using EC3.Validations;

namespace EC3.Data
{
    /// <summary>
    /// Several paired values are kept in step here: Eswu + web plate height + Eswl equals the beam
    /// height, web plate width equals A + 2·Eswh, flange plate width equals A + 2·Esf2, and flange
    /// plate height equals beam width − 2·Esf1, each after Utils.Round.
    /// </summary>
    public class SpliceData : ConnData
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
        /// with no page or control to report to).
        /// </summary>
        public SpliceData()
        {
            beamProfile = new ProfileData();
            splicesWeb = new PlateData();
            splicesFlange = new PlateData();
            boltWeb = new BoltData();
            boltFlange = new BoltData();
            clearHeightRule = new CustomRule(string.Empty, string.Empty);
            webWidthRule = new CustomRule(string.Empty, string.Empty);
            flangeEdgeRule = new CustomRule(string.Empty, string.Empty);
            webEdgeRule = new CustomRule(string.Empty, string.Empty);
            // These selectors only join the project's material and section lists in
            // AttachedSelectors, and leave them in DetachedSelectors.
            beamMaterial = new MaterialSelector();
            webSpliceMaterial = new MaterialSelector();
            flangeSpliceMaterial = new MaterialSelector();
            beamSection = new ProfileSelector();
        }

        /// <summary>
        /// Each of the four SplTo fields holds one of these values, and the IsSplace/IsFlange Bolt
        /// and Weld properties combine them in pairs.
        /// </summary>
        public enum ConnectType
        {
            Bolted,
            Welded
        }

        // Internal variables
        #region Private Members

        /// <summary>
		/// Beams section (Section of the member being spliced).
		/// </summary>
        private ProfileData beamProfile;

        /// <summary>
		/// Splice plate of the web.
		/// </summary>
        private PlateData splicesWeb;

        /// <summary>
		/// Splice plate of the flange.
		/// </summary>
        private PlateData splicesFlange;

        /// <summary>
		/// Bolt data for the web.
		/// </summary>
        private BoltData boltWeb;

        /// <summary>
		/// Bolt data for the flange.
		/// </summary>
        private BoltData boltFlange;

        /// <summary>
		/// Weld size of connection between flange splice plate and beam.
		/// </summary>
        private double weldThickFlange;

        /// <summary>
		/// Weld size of connection between web splice plate and beam.
		/// </summary>
        private double weldThickWeb;

        /// <summary>
		/// Edge distance of the web splice plate along the beam.
		/// </summary>
        private double eswh;

        /// <summary>
		/// Distance from the upper edge of the beam to the web splice plate.
		/// </summary>
        private double eswu;

        /// <summary>
		/// Distance from the lower edge of the beam to the web splice plate.
		/// </summary>
        private double eswl;

        /// <summary>
		/// Inner distance between the plates.
		/// </summary>
        private double innerDistance;

        /// <summary>
		/// Distance from the flange edge to the flange splice plate.
		/// </summary>
        private double esf1;

        /// <summary>
		/// Edge distance of the flange splice plate along the beam.
		/// </summary>
        private double esf2;

        /// <summary>
		/// Connection type between splice web and other plate web.
		/// </summary>
        private EC3.Data.SpliceData.ConnectType splToWeb1;

        /// <summary>
		/// Connection type between splice web and other plate flange.
		/// </summary>
        private EC3.Data.SpliceData.ConnectType splToWeb2;

        /// <summary>
		/// Connection type between splice flange and other plate web.
		/// </summary>
        private EC3.Data.SpliceData.ConnectType splToFlange1;

        /// <summary>
		/// Connection type between splice flange and other plate flange.
		/// </summary>
        private EC3.Data.SpliceData.ConnectType splToFlange2;

        /// <summary>
		/// Whether the flanges are spliced too.
		/// </summary>
        private bool isFlangeSlices;

        /// <summary>
		/// Set while dependent distances are being recomputed.
		/// </summary>
        private bool isUpdating;

        /// <summary>
		/// Set while the bolt spacing is being recomputed.
		/// </summary>
        private bool isSpacingChanging;

        /// <summary>
		/// Which of the web plate distances was edited last (1 upper, 2 lower).
		/// </summary>
        private byte webDistanceMode;

        /// <summary>
		/// Spacing mode of the web bolts.
		/// </summary>
        private byte webBoltMode;

        /// <summary>
		/// Side distance mode of the web bolts.
		/// </summary>
        private byte webSideMode;

        /// <summary>
        /// Spacing mode of the flange bolts.
        /// </summary>
        private byte flangeBoltMode;

        /// <summary>
        /// Side distance mode of the flange bolts.
        /// </summary>
        private byte flangeSideMode;
        #endregion

        #region Validation
        /// <summary>
        /// Its Max is set to ValueToMilli(H − 2·ES) of the selected profile, in AttachedSelectors
        /// and whenever a section is selected; for H 300 and ES 20 it is ValueToMilli(260).
        /// </summary>
        private CustomRule clearHeightRule;

        /// <summary>
        /// Its Max follows the web plate: ValueToMilli(splicesWeb.Width) − 1, refreshed each time
        /// the plate raises a Width change.
        /// </summary>
        private CustomRule webWidthRule;

        /// <summary>
        /// Its Min is ValueToMilli(ES) of the selected profile, set at the same points as
        /// clearHeightRule.
        /// </summary>
        private CustomRule flangeEdgeRule;

        /// <summary>
        /// Its Min is also ValueToMilli(ES), so the flange and web edge rules share one lower
        /// bound.
        /// </summary>
        private CustomRule webEdgeRule;

        #endregion

        // Data Selectors
        #region Data Selectors

        /// <summary>
        /// Backing field of BeamMaterial.
        /// </summary>
        private MaterialSelector beamMaterial;

        /// <summary>
        /// Backing field of WebSpliceMaterial.
        /// </summary>
        private MaterialSelector webSpliceMaterial;

        /// <summary>
        /// Backing field of FlangeSpliceMaterial.
        /// </summary>
        private MaterialSelector flangeSpliceMaterial;

        /// <summary>
        /// Backing field of BeamSection.
        /// </summary>
        private ProfileSelector beamSection;
        #endregion

        /// <summary>
        /// Not serialized, because the value is fixed by the class and never stored.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get
            {
                return ConnectionType.Splice;
            }
        }

		#region Initialization

		/// <summary>
		/// Rebuilds all derived distances, web first and flange only when flanges are spliced. Each
		/// bolt group is spaced twice: rows over the plate height, then columns over the edge
		/// distance along the beam.
		/// </summary>
		public void Initialize()
		{
            // Mode 0 makes UpdateWebDistances centre the plate: for beam height 300 and plate
            // height 200, Eswl and Eswu both become 50, and any earlier choice of the upper or
            // lower side is dropped.
            webDistanceMode = 0;
            // This runs before UpdateWebPlate and the bolt spacing, though it only sets Eswl and
            // Eswu and none of the values they read.
            UpdateWebDistances(0);
            UpdateWebPlate(0);
            // Code 0 with the plate height lays out the rows. The flag is passed by reference, and
            // the bolt branches of OnSubObjPropertyChanged return while it is set.
            Utils.BoltsSpacingChanged(0, SplicesWeb.Height, webBoltMode, BoltWeb, ref this.isSpacingChanging);
            // Column codes are 4 to 7, measured against Eswh, and the side mode goes in offset by
            // 4, so an unset webSideMode of 0 is passed as 4.
            Utils.BoltsSpacingChanged(4, Eswh, webSideMode + 4, BoltWeb, ref this.isSpacingChanging);

            // The flange plate, distances and bolts are left untouched while flanges are not
            // spliced.
            if (!IsFlangeSlices)
                return;

            UpdateFlangeDistances(0);
            UpdateFlangePlate(0);
            Utils.BoltsSpacingChanged(0, SplicesFlange.Height, flangeBoltMode, BoltFlange, ref this.isSpacingChanging);
            Utils.BoltsSpacingChanged(4, Esf2, flangeSideMode + 4, BoltFlange, ref this.isSpacingChanging);
        }
        #endregion
		/// <summary>
		/// Builds a new ProfileData on each read, so edits to the returned object are not kept.
		/// With no section selected it is an empty profile, so the distance helpers still get an
		/// object to read Height and Width from.
		/// </summary>
		[XmlIgnore]
		public ProfileData Beams
		{
			get
			{
                if (this.BeamSection.Selected == null)
				{
					return new ProfileData();
				}
				return new ProfileData(this.BeamSection.Selected);
            }
		}

		#region Properties

		/// <summary>
		/// True when either web joint is bolted. It can be true together with IsSplaceWeld when the
		/// two joints differ, and the SplToWeb setters raise change notices for both names.
		/// </summary>
		[XmlIgnore]
		public bool IsSplaceBolt
		{
			get
			{
				return this.splToWeb1 == EC3.Data.SpliceData.ConnectType.Bolted || this.splToWeb2 == EC3.Data.SpliceData.ConnectType.Bolted;
			}
		}

		[XmlIgnore]
		public bool IsSplaceWeld
		{
			get
			{
				return this.splToWeb1 == EC3.Data.SpliceData.ConnectType.Welded || this.splToWeb2 == EC3.Data.SpliceData.ConnectType.Welded;
			}
		}

		/// <summary>
		/// Same rule for the two flange joints; the SplToFlange setters raise change notices for it
		/// and for IsFlangeWeld.
		/// </summary>
		[XmlIgnore]
		public bool IsFlangeBolt
		{
			get
			{
				return this.splToFlange1 == EC3.Data.SpliceData.ConnectType.Bolted || this.splToFlange2 == EC3.Data.SpliceData.ConnectType.Bolted;
			}
		}

		[XmlIgnore]
		public bool IsFlangeWeld
		{
			get
			{
				return this.splToFlange1 == EC3.Data.SpliceData.ConnectType.Welded || this.splToFlange2 == EC3.Data.SpliceData.ConnectType.Welded;
			}
		}
		#endregion

        /// <summary>
        /// Passes the name as both sender and property name. A string sender matches none of the
        /// object branches, so with IsReCalc on the call clears the preview, redraws and re-raises
        /// OnPropertyChanged(Name); with it off, nothing happens.
        /// </summary>
        public void SubPropertyChanged(string Name)
        {
            OnSubObjPropertyChanged(Name, new PropertyChangedEventArgs(Name));
        }

		#region Event Handlers

		/// <summary>
		/// Central handler for this object and every sub-object attached in AttachedSelectors. It
		/// refreshes the rule bounds, then only if IsReCalc is on redraws and picks one branch by
		/// sender to update the dependent plate, distances or bolt spacing.
		/// </summary>
		private void OnSubObjPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
            // Index notifications from selectors end here without redraw or recalculation, while
            // Selected notifications go on.
            if (sender is ProfileSelector && e.PropertyName == DataStrings.Index)
                return;
            if (sender is MaterialSelector && e.PropertyName == DataStrings.Index)
                return;

            // The bounds are read from beamSection.Selected, whichever ProfileSelector raised the
            // change.
            if (sender is ProfileSelector && e.PropertyName == DataStrings.Selected)
            {
                clearHeightRule.Max = BraveRex.Converters.Units.ValueToMilli((double)beamSection.Selected.H - 2 * (double)beamSection.Selected.ES);
                flangeEdgeRule.Min = BraveRex.Converters.Units.ValueToMilli((double)beamSection.Selected.ES);
                webEdgeRule.Min = BraveRex.Converters.Units.ValueToMilli((double)beamSection.Selected.ES);
            }
            // This and the profile bounds above are refreshed even while IsReCalc is off.
            if (sender == splicesWeb && e.PropertyName == DataStrings.Width)
                webWidthRule.Max = BraveRex.Converters.Units.ValueToMilli(splicesWeb.Width) - 1;

            // Everything below is recalculation and redraw, which stay off until AttachedSelectors
            // sets IsReCalc.
            if (!IsReCalc)
                return;

            // Any change that gets this far clears the report preview and redraws the project.
            App.ReportFactory.PreviewPage.RemovePreviewEC3();
            App.mainProject.Data.UpdateDraw();

            // AttachHandler(this) routes this object's own notifications here. Without this
            // return, the re-raise below would call OnPropertyChanged again with this as sender
            // and recurse without end.
            if (sender == this)
                return;
            // Re-raises the sub-object change on this connection under the sender's ToString text.
            OnPropertyChanged(sender.ToString());

            // A web plate width change moves Eswh. A height change recomputes the upper and lower
            // distances and respaces the bolt rows over the new height.
            if (sender == splicesWeb)
            {
                if (e.PropertyName == DataStrings.Width)
                {
                    // When UpdateWebPlate(1) itself writes the width, isUpdating is set, so the
                    // change does not bounce back into Eswh.
                    if (!isUpdating)
                        UpdateWebPlate(0);
                }
                else if (e.PropertyName == DataStrings.Height)
                {
                    // Mode 1 behaves like mode 0: the side last edited by the user keeps its value
                    // and the other side takes up the difference.
                    if (!isUpdating)
                        UpdateWebDistances(1);
                    if (!isSpacingChanging)
                        Utils.BoltsSpacingChanged(0, SplicesWeb.Height, webBoltMode, BoltWeb, ref this.isSpacingChanging);
                }
                return;
            }

            // A new beam section changes both height and width, so the web distances and, if
            // spliced, the flange distances are recomputed in mode 0.
            if (sender is ProfileSelector)
            {
                UpdateWebDistances(0);
                if (IsFlangeSlices)
                    UpdateFlangeDistances(0);
                return;
            }

            // The flange plate height lies across the beam width: with width 150 and height 120,
            // UpdateFlangeDistances(0) sets Esf1 to 15.
            if (sender == splicesFlange)
            {
                if (!IsFlangeSlices)
                    return;
                if (e.PropertyName == DataStrings.Width)
                {
                    if (!isUpdating)
                        UpdateFlangePlate(0);
                }
                else if (e.PropertyName == DataStrings.Height)
                {
                    if (!isUpdating)
                        UpdateFlangeDistances(0);
                    // This still runs when UpdateFlangeDistances(1) set the height, because only
                    // the distance update is guarded by isUpdating.
                    if (!isSpacingChanging)
                        Utils.BoltsSpacingChanged(0, SplicesFlange.Height, flangeBoltMode, BoltFlange, ref this.isSpacingChanging);
                }
                return;
            }

            // Bolt changes made by Utils.BoltsSpacingChanged return at once. A user edit is passed
            // on with a code naming the edited value: 1 lower, 2 upper, 0 spacing list, 3 row
            // count, 5 and 6 the two side distances, 4 column list, 7 column count.
            if (sender == boltWeb)
            {
                if (isSpacingChanging)
                    return;

                if (e.PropertyName == DataStrings.DistanceLower)
                {
                    // Remembers that the lower end distance was edited last. Later row respacing,
                    // such as after a plate height change, passes this mode again.
                    webBoltMode = 1;
                    Utils.BoltsSpacingChanged(1, SplicesWeb.Height, webBoltMode, BoltWeb, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.DistanceUpper)
                {
                    webBoltMode = 2;
                    Utils.BoltsSpacingChanged(2, SplicesWeb.Height, webBoltMode, BoltWeb, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.ListSpaces)
                {
                    Utils.BoltsSpacingChanged(0, SplicesWeb.Height, webBoltMode, BoltWeb, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.RowsCount)
                {
                    Utils.BoltsSpacingChanged(3, SplicesWeb.Height, webBoltMode, BoltWeb, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.DistanceSide)
                {
                    // The side modes work like the row modes for columns: 1 after a left side
                    // edit, 2 after a right side edit, passed as 5 or 6.
                    webSideMode = 1;
                    Utils.BoltsSpacingChanged(5, Eswh, webSideMode + 4, BoltWeb, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.DistanceSideRight)
                {
                    webSideMode = 2;
                    Utils.BoltsSpacingChanged(6, Eswh, webSideMode + 4, BoltWeb, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.ListSpacesColumn)
                {
                    Utils.BoltsSpacingChanged(4, Eswh, webSideMode + 4, BoltWeb, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.ColumnCount)
                {
                    Utils.BoltsSpacingChanged(7, Eswh, webSideMode + 4, BoltWeb, ref this.isSpacingChanging);
                }
                return;
            }

            // Flange bolt edits are ignored while flanges are not spliced, so the flange modes
            // keep their earlier values.
            if (sender == boltFlange)
            {
                if (!IsFlangeSlices || isSpacingChanging)
                    return;

                if (e.PropertyName == DataStrings.DistanceLower)
                {
                    flangeBoltMode = 1;
                    Utils.BoltsSpacingChanged(1, SplicesFlange.Height, flangeBoltMode, BoltFlange, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.DistanceUpper)
                {
                    flangeBoltMode = 2;
                    Utils.BoltsSpacingChanged(2, SplicesFlange.Height, flangeBoltMode, BoltFlange, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.ListSpaces)
                {
                    Utils.BoltsSpacingChanged(0, SplicesFlange.Height, flangeBoltMode, BoltFlange, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.RowsCount)
                {
                    Utils.BoltsSpacingChanged(3, SplicesFlange.Height, flangeBoltMode, BoltFlange, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.DistanceSide)
                {
                    flangeSideMode = 1;
                    Utils.BoltsSpacingChanged(5, Esf2, flangeSideMode + 4, BoltFlange, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.DistanceSideRight)
                {
                    flangeSideMode = 2;
                    Utils.BoltsSpacingChanged(6, Esf2, flangeSideMode + 4, BoltFlange, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.ListSpacesColumn)
                {
                    Utils.BoltsSpacingChanged(4, Esf2, flangeSideMode + 4, BoltFlange, ref this.isSpacingChanging);
                }
                else if (e.PropertyName == DataStrings.ColumnCount)
                {
                    Utils.BoltsSpacingChanged(7, Esf2, flangeSideMode + 4, BoltFlange, ref this.isSpacingChanging);
                }
            }
        }
		#endregion
        #region Checks
        /// <summary>
        /// Only stores and notifies; no distance or bolt value depends on the weld sizes here.
        /// </summary>
        public double WeldThickWeb 
        { 
            get { return weldThickWeb; }
            set 
            { 
                weldThickWeb = value;

                OnPropertyChanged(DataStrings.WeldThickWeb);
            }
        }

        public double WeldThickFlange
        {
            get { return weldThickFlange; }
            set 
            {
                weldThickFlange = value;

                OnPropertyChanged(DataStrings.WeldThickFlange);
            }
        }

		/// <summary>
		/// With recalculation on, a user edit sets the web plate width to A + 2·Eswh (A 10 and Eswh
		/// 95 give 200), then respaces the bolt columns over the new edge distance.
		/// </summary>
		public double Eswh
		{
			get
			{
                return eswh;
			}
			set
			{
                eswh = value;
				this.OnPropertyChanged(DataStrings.Eswh);
				if (!this.IsReCalc)
				{
					return;
				}
				// When UpdateWebPlate(0) is writing Eswh, the width is not written back, but the
				// column respacing below still runs.
				if (!this.isUpdating)
				{
					UpdateWebPlate(1);
				}
				if (!this.isSpacingChanging)
				{
					Utils.BoltsSpacingChanged(4, Eswh, webSideMode + 4, BoltWeb, ref this.isSpacingChanging);
				}
			}
		}

		/// <summary>
		/// Editing the upper distance makes it the fixed side: the lower one becomes beam height −
		/// plate height − Eswu, so 300 − 200 − 30 gives 70.
		/// </summary>
		public double Eswu
		{
			get
			{
                return eswu;
			}
			set
			{
                eswu = value;
				this.OnPropertyChanged(DataStrings.Eswu);
				if (!this.IsReCalc)
				{
					return;
				}
				// Writes made by UpdateWebDistances return here, so they do not change
				// webDistanceMode.
				if (this.isUpdating)
				{
					return;
				}
				this.webDistanceMode = 1;
				UpdateWebDistances(2);
			}
		}

		/// <summary>
		/// Mirror of Eswu: the lower distance is fixed and mode 2 recomputes Eswu from it.
		/// </summary>
		public double Eswl
		{
			get
			{
                return eswl;
			}
			set
			{
                eswl = value;
				this.OnPropertyChanged(DataStrings.Eswl);
				if (!this.IsReCalc)
				{
					return;
				}
				if (this.isUpdating)
				{
					return;
				}
				this.webDistanceMode = 2;
				UpdateWebDistances(3);
			}
		}

		/// <summary>
		/// Changing the inner distance keeps the plate widths and moves the edge distances: with
		/// width 200 and A 10, Eswh becomes 95.
		/// </summary>
		public double A
		{
			get
			{
                return innerDistance;
			}
			set
			{
                innerDistance = value;
				this.OnPropertyChanged(DataStrings.A);
				if (!this.IsReCalc)
				{
					return;
				}
				if (this.isUpdating)
				{
					return;
				}
				UpdateWebPlate(0);
				if (IsFlangeSlices)
				{
					UpdateFlangePlate(0);
				}
			}
		}

		/// <summary>
		/// Drives the flange plate height as beam width − 2·Esf1; UpdateFlangeDistances does
		/// nothing while flanges are not spliced.
		/// </summary>
		public double Esf1
		{
			get
			{
                return esf1;
			}
			set
			{
                esf1 = value;
				this.OnPropertyChanged(DataStrings.Esf1);
				if (!this.IsReCalc)
				{
					return;
				}
				if (this.isUpdating)
				{
					return;
				}
				UpdateFlangeDistances(1);
			}
		}

		/// <summary>
		/// Sets the flange plate width to A + 2·Esf2 and respaces the flange bolt columns, only
		/// while flanges are spliced.
		/// </summary>
		public double Esf2
		{
			get
			{
                return esf2;
			}
			set
			{
                esf2 = value;
				this.OnPropertyChanged(DataStrings.Esf2);
				if (!this.IsReCalc)
				{
					return;
				}
				if (!this.IsFlangeSlices)
				{
					return;
				}
				if (!this.isUpdating)
				{
					UpdateFlangePlate(1);
				}
				if (!this.isSpacingChanging)
				{
					Utils.BoltsSpacingChanged(4, Esf2, flangeSideMode + 4, BoltFlange, ref this.isSpacingChanging);
				}
			}
		}

		public PlateData SplicesWeb
		{
			get
			{
				return splicesWeb;
			}
			set
			{
				splicesWeb = value;
				OnPropertyChanged(DataStrings.SplicesWeb);
			}
		}

		public PlateData SplicesFlange
		{
			get
			{
				return splicesFlange;
			}
			set
			{
				splicesFlange = value;
				OnPropertyChanged(DataStrings.SplicesFlange);
			}
		}

		/// <summary>
		/// Turning splicing on rebuilds the flange distances, plate width and both bolt layouts in
		/// the same order as Initialize. Turning it off only notifies, so the flange values stay as
		/// they were.
		/// </summary>
		public bool IsFlangeSlices
		{
			get
			{
				return isFlangeSlices;
			}
			set
			{
                isFlangeSlices = value;
				this.OnPropertyChanged(DataStrings.IsFlangeSlices);
				if (!this.IsReCalc || !IsFlangeSlices)
				{
					return;
				}
				UpdateFlangeDistances(0);
				UpdateFlangePlate(0);
				if (this.isSpacingChanging)
				{
					return;
				}
				Utils.BoltsSpacingChanged(0, this.SplicesFlange.Height, flangeBoltMode, this.BoltFlange, ref this.isSpacingChanging);
				Utils.BoltsSpacingChanged(4, Esf2, flangeSideMode + 4, BoltFlange, ref this.isSpacingChanging);
			}
		}

		/// <summary>
		/// Also raises the two derived names, so anything bound to IsSplaceBolt or IsSplaceWeld
		/// sees the new state.
		/// </summary>
		public ConnectType SplToWeb1
		{
			get
			{
				return splToWeb1;
			}
			set
			{
                splToWeb1 = value;
				OnPropertyChanged(DataStrings.SplToWeb1);
				OnPropertyChanged(DataStrings.IsSplaceBolt);
				OnPropertyChanged(DataStrings.IsSplaceWeld);
			}
		}

		public ConnectType SplToWeb2
		{
			get
			{
				return splToWeb2;
			}
			set
			{
                splToWeb2 = value;
				OnPropertyChanged(DataStrings.SplToWeb2);
				OnPropertyChanged(DataStrings.IsSplaceBolt);
				OnPropertyChanged(DataStrings.IsSplaceWeld);
            }
		}

		public ConnectType SplToFlange1
		{
			get
			{
				return splToFlange1;
			}
			set
			{
                splToFlange1 = value;
				OnPropertyChanged(DataStrings.SplToFlange1);
				OnPropertyChanged(DataStrings.IsFlangeBolt);
				OnPropertyChanged(DataStrings.IsFlangeWeld);
			}
		}

		public ConnectType SplToFlange2
		{
			get
			{
				return splToFlange2;
			}
			set
			{
                splToFlange2 = value;
				OnPropertyChanged(DataStrings.SplToFlange2);
				OnPropertyChanged(DataStrings.IsFlangeBolt);
				OnPropertyChanged(DataStrings.IsFlangeWeld);
			}
		}

		/// <summary>
		/// Keeps Eswu + web plate height + Eswl equal to the beam height. Modes 0 and 1 follow
		/// webDistanceMode (0 centres the plate), mode 2 keeps Eswu and mode 3 keeps Eswl.
		/// isUpdating makes the Eswl and Eswu setters skip their own recalculation.
		/// </summary>
		private void UpdateWebDistances(int mode)
		{
			isUpdating = true;
			switch (mode)
			{
				case 0:
				case 1:
					if (webDistanceMode == 1)
					{
						Eswl = Utils.Round(this.Beams.Height - this.SplicesWeb.Height - Eswu);
					}
					else if (webDistanceMode == 2)
					{
						Eswu = Utils.Round(this.Beams.Height - this.SplicesWeb.Height - Eswl);
					}
					else
					{
						// Both halves are rounded separately, so an odd difference can give a sum
						// that differs slightly from the beam height.
						Eswl = Utils.Round((this.Beams.Height - this.SplicesWeb.Height) / 2);
						Eswu = Utils.Round((this.Beams.Height - this.SplicesWeb.Height) / 2);
					}
					break;

				case 2:
					Eswl = Utils.Round(this.Beams.Height - this.SplicesWeb.Height - Eswu);
					break;

				case 3:
					Eswu = Utils.Round(this.Beams.Height - this.SplicesWeb.Height - Eswl);
					break;

				default:
					return;
			}
			isUpdating = false;
		}

		/// <summary>
		/// Mode 0 derives Esf1 from the plate height, and mode 1 derives the plate height from
		/// Esf1, which in turn raises the plate's Height event into the handler.
		/// </summary>
		private void UpdateFlangeDistances(int mode)
		{
			if (!IsFlangeSlices)
			{
				return;
			}
			isUpdating = true;
			switch (mode)
			{
				case 0:
					Esf1 = Utils.Round((Beams.Width - SplicesFlange.Height) / 2);
					break;

				case 1:
					SplicesFlange.Height = Utils.Round(Beams.Width - 2 * Esf1);
					break;

				default:
					return;
			}
			isUpdating = false;
		}

		/// <summary>
		/// Mode 0 sets Eswh = (Width − A) / 2, and mode 1 sets Width = A + 2·Eswh. Called with mode
		/// 0 after width or A changes, and mode 1 after an Eswh edit.
		/// </summary>
		private void UpdateWebPlate(int mode)
		{
			isUpdating = true;
			switch (mode)
			{
				case 0:
					Eswh = Utils.Round((SplicesWeb.Width - A) / 2);
					break;

				case 1:
					SplicesWeb.Width = Utils.Round(A + 2 * Eswh);
					break;

				default:
					return;
			}
			isUpdating = false;
		}

		/// <summary>
		/// Same pair of rules along the beam for the flange plate, using Esf2 in place of Eswh.
		/// </summary>
		private void UpdateFlangePlate(int mode)
		{
			isUpdating = true;
			if (!IsFlangeSlices)
			{
				return;
			}
			switch (mode)
			{
				case 0:
					Esf2 = Utils.Round((SplicesFlange.Width - A) / 2);
					break;

				case 1:
					SplicesFlange.Width = Utils.Round(A + 2 * Esf2);
					break;

				default:
					return;
			}
			isUpdating = false;
		}

		public BoltData BoltWeb
		{
			get
			{
				return boltWeb;
			}
			set
			{
				boltWeb = value;
				OnPropertyChanged(DataStrings.BoltWeb);
			}
		}

		public BoltData BoltFlange
		{
			get
			{
				return boltFlange;
			}
			set
			{
				boltFlange = value;
				OnPropertyChanged(DataStrings.BoltFlange);
			}
		}
        #endregion
        #region Selectors

        /// <summary>
        /// Subscribes the handler to this object and every sub-object, registers the eight
        /// selectors in the project lists, and sets the rule bounds if a section is already chosen.
        /// IsReCalc is turned on last, so changes raised before then skip the recalculation
        /// branches.
        /// </summary>
        public override void AttachedSelectors(ProjectData data)
        {
            // The connection's own notifications reach the handler too. After a redraw they stop
            // at the sender == this check.
            AttachHandler(this);
            AttachHandler(beamProfile);
            AttachHandler(splicesWeb);
            AttachHandler(splicesFlange);
            AttachHandler(boltWeb);
            AttachHandler(boltFlange);
            AttachHandler(boltWeb.BoltDiameter);
            AttachHandler(boltFlange.BoltDiameter);
            AttachHandler(boltWeb.BoltClass);
            AttachHandler(boltFlange.BoltClass);
            AttachHandler(beamMaterial);
            AttachHandler(webSpliceMaterial);
            AttachHandler(flangeSpliceMaterial);
            AttachHandler(beamSection);

            // Each selector registered here is removed again by DetachedSelectors, one for one.
            data.General.Materials.Selectors.Add(beamMaterial);
            data.General.Materials.Selectors.Add(webSpliceMaterial);
            data.General.Materials.Selectors.Add(flangeSpliceMaterial);
            data.General.Sections.Selectors.Add(beamSection);
            data.General.DiameterList.Selectors.Add(boltWeb.BoltDiameter);
            data.General.DiameterList.Selectors.Add(boltFlange.BoltDiameter);
            data.General.ClassList.Selectors.Add(boltWeb.BoltClass);
            data.General.ClassList.Selectors.Add(boltFlange.BoltClass);

            // Without a selected section, the rule bounds keep their earlier values until a
            // Selected change arrives.
            if (beamSection.Selected != null)
            {
                clearHeightRule.Max = BraveRex.Converters.Units.ValueToMilli((double)beamSection.Selected.H - 2 * (double)beamSection.Selected.ES);
                flangeEdgeRule.Min = BraveRex.Converters.Units.ValueToMilli((double)beamSection.Selected.ES);
                webEdgeRule.Min = BraveRex.Converters.Units.ValueToMilli((double)beamSection.Selected.ES);
            }
            this.IsReCalc = true;
        }

        /// <summary>
        /// Mirrors AttachedSelectors step for step: the same fourteen handlers are removed, and the
        /// same eight selectors leave the project lists.
        /// </summary>
        public override void DetachedSelectors(ProjectData data)
        {
            DetachHandler(this);
            DetachHandler(beamProfile);
            DetachHandler(splicesWeb);
            DetachHandler(splicesFlange);
            DetachHandler(boltWeb);
            DetachHandler(boltFlange);
            DetachHandler(boltWeb.BoltDiameter);
            DetachHandler(boltFlange.BoltDiameter);
            DetachHandler(boltWeb.BoltClass);
            DetachHandler(boltFlange.BoltClass);
            DetachHandler(beamMaterial);
            DetachHandler(webSpliceMaterial);
            DetachHandler(flangeSpliceMaterial);
            DetachHandler(beamSection);

            data.General.Materials.Selectors.Remove(beamMaterial);
            data.General.Materials.Selectors.Remove(webSpliceMaterial);
            data.General.Materials.Selectors.Remove(flangeSpliceMaterial);
            data.General.Sections.Selectors.Remove(beamSection);
            data.General.DiameterList.Selectors.Remove(boltWeb.BoltDiameter);
            data.General.DiameterList.Selectors.Remove(boltFlange.BoltDiameter);
            data.General.ClassList.Selectors.Remove(boltWeb.BoltClass);
            data.General.ClassList.Selectors.Remove(boltFlange.BoltClass);
        }

        #region Public Selectors

        /// <summary>
        /// Material used for the beams of the connection.
        /// </summary>
        public MaterialSelector BeamMaterial
        {
            get
            {
                return beamMaterial;
            }
            // A null value is ignored. Otherwise the old selector leaves the materials list and
            // the new one joins it, so the list holds the current selector; with no project data
            // only the field changes.
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(this.beamMaterial);

                this.beamMaterial = value;

                if (data != null)
                    data.General.Materials.Selectors.Add(this.beamMaterial);

                OnPropertyChanged(DataStrings.BeamMaterial);
            }
        }

        /// <summary>
        /// Material used for the web splice of the connection.
        /// </summary>
        public MaterialSelector WebSpliceMaterial
        {
            get
            {
                return webSpliceMaterial;
            }
            set
            {
                if (value == null)
                    return;

                ProjectData data = App.mainProject.Data;
                if (data != null)
                    data.General.Materials.Selectors.Remove(webSpliceMaterial);

                webSpliceMaterial = value;

                if (data != null)
                    data.General.Materials.Selectors.Add(webSpliceMaterial);

                OnPropertyChanged(DataStrings.WebSpliceMaterial);
            }
        }

        /// <summary>
        /// Material used for the flange splice of the connection.
        /// </summary>
        public MaterialSelector FlangeSpliceMaterial
		{
			get
			{
				return flangeSpliceMaterial;
			}
			set
			{
				if (value == null)
					return;

				ProjectData data = App.mainProject.Data;
				if (data != null)
				{
					data.General.Materials.Selectors.Remove(flangeSpliceMaterial);
				}

				flangeSpliceMaterial = value;

				if (data != null)
				{
					data.General.Materials.Selectors.Add(flangeSpliceMaterial);
				}

				// Refreshes the UI for the ComponentModel
				OnPropertyChanged(DataStrings.FlangeSpliceMaterial);
            }
		}

		/// <summary>
		/// Profile used for the beam section.
		/// </summary>
		public ProfileSelector BeamSection
		{
			get
			{
				return beamSection;
            }
			set
			{
				if (value == null)
					return;

				ProjectData data = App.mainProject.Data;
				if (data != null)
					data.General.Sections.Selectors.Remove(this.beamSection);

				// The new selector takes over the current selector's Filter before it replaces it.
				value.Filter = this.beamSection.Filter;
				this.beamSection = value;

				if (data != null)
					data.General.Sections.Selectors.Add(this.beamSection);

				// Refreshes the UI for the ComponentModel
				OnPropertyChanged(DataStrings.BeamSection);
			}
		}
		#endregion
		#region Private selectors

		/// <summary>
		/// Null items are skipped, so a missing sub-object does not stop the others from being
		/// attached.
		/// </summary>
		private void AttachHandler(BaseData item)
		{
			if (item == null)
			{
				return;
			}
			item.PropertyChanged += new PropertyChangedEventHandler(OnSubObjPropertyChanged);
		}

		private void DetachHandler(BaseData item)
		{
			if (item == null)
				return;

			// Removing a new delegate works because delegates compare equal by target and method,
			// so the handler added in AttachHandler is the one removed.
			item.PropertyChanged -= new PropertyChangedEventHandler(OnSubObjPropertyChanged);
		}
        #endregion
        #endregion
    }
}
