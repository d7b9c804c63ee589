/*
 * Holds the data of a bolted end-plate joint between two beams that meet at an angle, and keeps
 * its derived dimensions, angles and bolt layout consistent. AttachedSelectors hooks
 * OnSubPropertyChanged to this object and to each child part, registers the selectors in the
 * project lists, and then turns IsReCalc on. From then on, edits reach OnSubPropertyChanged. It
 * refreshes the input rules and the drawing, then calls UpdateDimensions, UpdateAngles or
 * Utils.BoltsSpacingChanged. The updatingDimensions and updatingBolts flags stop writes made here
 * from setting off those updates again. CheckPenetrade tests the bolt circles against the plate,
 * beam and stiffener outlines.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using EC3.Draw;

namespace EC3.Data
{
	public class ApexData : ConnData
	{
		/// <summary>
		/// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
		/// with no page or control to report to).
		/// </summary>
		public ApexData()
		{
			plate = new PlateData();
			stiffenerUpper = new StiffenerData();
			stiffenerLower = new StiffenerData();
			bolt = new BoltData();
			endPlateUpperMinRule = new EC3.Validations.CustomRule(string.Empty, string.Empty);
			endPlateLowerMinRule = new EC3.Validations.CustomRule(string.Empty, string.Empty);
			beam1FlangeMinRule = new EC3.Validations.CustomRule(string.Empty, string.Empty);
			beam2FlangeMinRule = new EC3.Validations.CustomRule(string.Empty, string.Empty);
			beam1Material = new BraveRex.Data.MaterialSelector();
			beam2Material = new BraveRex.Data.MaterialSelector();
			plateMaterial = new BraveRex.Data.MaterialSelector();
			beam1Section = new BraveRex.Data.ProfileSelector();
			beam2Section = new BraveRex.Data.ProfileSelector();
			// Angle takes only 120..240 (its setter); an unset 0 is brought to 120, as the setter does.
			angle = 120;
		}

		/// <summary>
		/// The single end plate; Plate1 and Plate2 both read and write this field.
		/// </summary>
		PlateData plate;
		StiffenerData stiffenerUpper;
		StiffenerData stiffenerLower;
		BoltData bolt;
		/// <summary>
		/// Kept in degrees; UpdateDimensions and UpdateAngles derive the beam slope from it as (180
		/// - angle) / 2.
		/// </summary>
		double angle;
		double weldThickFlange;
		double weldThickWeb;
		double weldThickStiffUpper;
		double weldThickStiffLower;
		/// <summary>
		/// Plate length above and below the sloped beam depth; UpdateDimensions keeps plate height
		/// = Beam1 height / cos(slope) + upper + lower.
		/// </summary>
		double endPlateUpper;
		double endPlateLower;
		/// <summary>
		/// 0 after a plate assignment, 1 after an upper edit, 2 after a lower edit;
		/// UpdateDimensions mode 1 keeps the edited end and derives the other.
		/// </summary>
		byte lastEndPlateChanged;
		/// <summary>
		/// True while UpdateDimensions writes EndPlateUpper and EndPlateLower, so their setters
		/// don't call UpdateDimensions again.
		/// </summary>
		bool updatingDimensions;
		/// <summary>
		/// Set to 1 by plate and lower-distance edits and to 2 by upper-distance edits, then handed
		/// to Utils.BoltsSpacingChanged.
		/// </summary>
		byte boltSpacingSource;
		/// <summary>
		/// Held true across bolt writes made here and passed by ref into BoltsSpacingChanged; each
		/// bolt reaction in OnSubPropertyChanged checks it first, so a derived write doesn't start
		/// another.
		/// </summary>
		bool updatingBolts;
		double beamHeight;
		double thicknessFlangeBeam;
		double beamRadius;
		double angleStiffenerUpperValue;
		double angleStiffenerLowerValue;
		/// <summary>
		/// Signed slope in degrees, e.g. 15 for an Angle of 150 and -15 for 210; read by the min
		/// rules and exposed as alpha.
		/// </summary>
		double halfAngle;
		double gammaUpper;
		double betaUpper;
		double gammaLower;
		double betaLower;
		/// <summary>
		/// Beam depths measured along the end plate: section height / cos(slope).
		/// </summary>
		double beam1HeightAngle;
		double beam2HeightAngle;
		/// <summary>
		/// Created with empty texts; their Min is set by OnSubPropertyChanged and
		/// AttachedSelectors.
		/// </summary>
		EC3.Validations.CustomRule endPlateUpperMinRule;
		EC3.Validations.CustomRule endPlateLowerMinRule;
		EC3.Validations.CustomRule beam1FlangeMinRule;
		EC3.Validations.CustomRule beam2FlangeMinRule;
		BraveRex.Data.MaterialSelector beam1Material;
		BraveRex.Data.MaterialSelector beam2Material;
		BraveRex.Data.MaterialSelector plateMaterial;
		BraveRex.Data.ProfileSelector beam1Section;
		BraveRex.Data.ProfileSelector beam2Section;

		public double Beam1HeightAngle
		{
			get { return beam1HeightAngle; }
			set { beam1HeightAngle = value; }
		}

		public double Beam2HeightAngle
		{
			get { return beam2HeightAngle; }
			set { beam2HeightAngle = value; }
		}

		/// <summary>
		/// Every assignment, true or false, recomputes the derived angles; while it is false, the
		/// setters and OnSubPropertyChanged skip dimension, drawing and bolt updates.
		/// </summary>
		[XmlIgnore]
		public override bool IsReCalc
		{
			get { return isReCalc; }

			set
			{
				isReCalc = value;
				UpdateAngles();
			}
		}

		// Vale sempre true per un bullonato
		[XmlIgnore]
		public bool AreWelds
		{
			get { return true; }
		}

		[XmlIgnore]
		public override ConnectionType Type
		{
			get
			{
				return ConnectionType.Apex;
			}
		}

		/// <summary>
		/// Brings derived values in line with loaded data: end plates from plate height in mode 1
		/// (honouring lastEndPlateChanged), then the angles, then bolt rows redistributed over the
		/// plate height in mode 0.
		/// </summary>
		public void Initialize()
		{
			UpdateDimensions(1);
			UpdateAngles();
			Utils.BoltsSpacingChanged(0, plate.Height, boltSpacingSource, bolt, ref updatingBolts);
		}

		/// <summary>
		/// Announces a change by name. The name string itself is passed as sender, so no
		/// sender-specific branch matches. The handler updates the min rules if the name is Angle,
		/// refreshes the preview and drawing, then raises OnPropertyChanged with the same name.
		/// </summary>
		public void SubPropertyChanged(string Name)
		{
			if (this.IsReCalc == false)
				return;
			this.OnSubPropertyChanged(Name, new PropertyChangedEventArgs(Name));
		}

		/// <summary>
		/// Handles PropertyChanged from this object and from each child subscribed in
		/// AttachedSelectors.
		/// </summary>
		private void OnSubPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			string name = e.PropertyName;
			// Index changes from profile or material selectors stop here, before any rule or
			// drawing update.
			if (sender is BraveRex.Data.ProfileSelector && name == DataStrings.Index)
				return;
			if (sender is BraveRex.Data.MaterialSelector && name == DataStrings.Index)
				return;

			// Lower end-plate minimum is the flange thickness in mm over cos|halfAngle| when the
			// lower stiffener is present with a flange, e.g. 10 mm at 15° gives 10 / 0.966 ≈
			// 10.35; otherwise NaN. It is recomputed when Angle or that stiffener's flange
			// changes.
			if (name == DataStrings.Angle || (sender == this.stiffenerLower && (name == DataStrings.FlangeThickness || name == DataStrings.IsFalnge)))
			{
				if (this.StiffenerLower.IsPresent && this.StiffenerLower.IsFalnge)
					this.endPlateLowerMinRule.Min = BraveRex.Converters.Units.ValueToMilli(this.StiffenerLower.FlangeThickness) / Math.Cos(Utils.ConvertAngle(Math.Abs(this.halfAngle), false));
				else
					this.endPlateLowerMinRule.Min = double.NaN;
			}

			if (name == DataStrings.Angle || (sender == this.stiffenerUpper && (name == DataStrings.FlangeThickness || name == DataStrings.IsFalnge)))
			{
				if (this.StiffenerUpper.IsPresent && this.StiffenerUpper.IsFalnge)
					this.endPlateUpperMinRule.Min = BraveRex.Converters.Units.ValueToMilli(this.StiffenerUpper.FlangeThickness) / Math.Cos(Utils.ConvertAngle(Math.Abs(this.halfAngle), false));
				else
					this.endPlateUpperMinRule.Min = double.NaN;
			}

			// The beam flange rules are refreshed on every event, as minus the flange thickness
			// over cos(halfAngle), in mm.
			this.beam1FlangeMinRule.Min = -BraveRex.Converters.Units.ValueToMilli(this.Beam1.FlangeThickness / Math.Cos(Utils.ConvertAngle(this.halfAngle, false)));
			this.beam2FlangeMinRule.Min = -BraveRex.Converters.Units.ValueToMilli(this.Beam2.FlangeThickness / Math.Cos(Utils.ConvertAngle(this.halfAngle, false)));

			// The rules above are updated even while recalculation is off; everything below needs
			// IsReCalc.
			if (!this.IsReCalc)
				return;

			App.ReportFactory.PreviewPage.RemovePreviewEC3();
			App.mainProject.Data.UpdateDraw();

			// Events raised by this object itself end here, after the drawing refresh, so the
			// closing OnPropertyChanged is not called for them.
			if (sender == this)
				return;

			if (sender == this.plate)
			{
				// A plate edit recomputes the end plates in mode 1. A height edit also
				// redistributes bolt rows in mode 2 with spacing source 1. A width edit recentres
				// the bolt columns: plate 200 and bolt width 120 give DistanceSide 40. The guard
				// stops the bolt's own DistanceSide branch from recomputing Width back.
				this.UpdateDimensions(1);
				if (name == DataStrings.Height && !this.updatingBolts)
				{
					this.boltSpacingSource = 1;
					Utils.BoltsSpacingChanged(2, this.plate.Height, this.boltSpacingSource, this.bolt, ref this.updatingBolts);
				}
				if (name == DataStrings.Width && !this.updatingBolts)
				{
					this.updatingBolts = true;
					this.bolt.DistanceSide = (this.plate.Width - this.bolt.Width) / 2.0;
					this.updatingBolts = false;
				}
				// Any plate event leaves the spacing source at 1.
				this.boltSpacingSource = 1;
			}
			else if (sender is BraveRex.Data.ProfileSelector)
			{
				// Only a Beam1 section change resets the end plates, splitting the spare height
				// equally (mode 0); a Beam2 change reaches only the closing notification.
				if (sender == this.Beam1Section)
				{
					this.UpdateDimensions(0);
					this.UpdateAngles();
				}
			}
			else if (sender == this.stiffenerUpper)
			{
				// Stiffener length and height feed gamma and beta, so the angles are recomputed.
				this.UpdateAngles();
			}
			else if (sender == this.stiffenerLower)
			{
				this.UpdateAngles();
			}
			else if (sender == this.bolt)
			{
				// Each bolt edit tells BoltsSpacingChanged which value moved: 1 for the lower
				// distance, 2 for the upper, 0 for the space list, 3 for the row count. The lower
				// and upper edits also record themselves as spacing source 1 or 2.
				if (name == DataStrings.DistanceLower)
				{
					if (!this.updatingBolts)
					{
						this.boltSpacingSource = 1;
						Utils.BoltsSpacingChanged(1, this.plate.Height, this.boltSpacingSource, this.bolt, ref this.updatingBolts);
					}
				}
				else if (name == DataStrings.DistanceUpper)
				{
					if (!this.updatingBolts)
					{
						this.boltSpacingSource = 2;
						Utils.BoltsSpacingChanged(2, this.plate.Height, this.boltSpacingSource, this.bolt, ref this.updatingBolts);
					}
				}
				else if (name == DataStrings.ListSpaces)
				{
					if (!this.updatingBolts)
						Utils.BoltsSpacingChanged(0, this.plate.Height, this.boltSpacingSource, this.bolt, ref this.updatingBolts);
				}
				else if (name == DataStrings.RowsCount)
				{
					if (!this.updatingBolts)
						Utils.BoltsSpacingChanged(3, this.plate.Height, this.boltSpacingSource, this.bolt, ref this.updatingBolts);
				}
				else if (name == DataStrings.Width)
				{
					if (!this.updatingBolts)
					{
						this.updatingBolts = true;
						this.bolt.DistanceSide = (this.plate.Width - this.bolt.Width) / 2.0;
						this.updatingBolts = false;
					}
				}
				else if (name == DataStrings.DistanceSide && !this.updatingBolts)
				{
					this.updatingBolts = true;
					this.bolt.Width = this.plate.Width - this.bolt.DistanceSide * 2.0;
					this.updatingBolts = false;
				}
			}

			// Re-announces the event under the sender's ToString text.
			this.OnPropertyChanged(sender.ToString());
		}

		public double EndPlateUpper
		{
			get { return endPlateUpper; }
			// The value is stored and announced first. When recalculation is on and
			// UpdateDimensions is not running, the upper end is marked as last edited and the
			// plate height is rebuilt to fit (mode 2).
			set
			{
				this.endPlateUpper = value;
				this.OnPropertyChanged(DataStrings.EndPlateUpper);
				if (this.IsReCalc == false || this.updatingDimensions)
					return;
				this.lastEndPlateChanged = 1;
				this.UpdateDimensions(2);
			}
		}

		public double EndPlateLower
		{
			get { return endPlateLower; }
			set
			{
				// Same as EndPlateUpper, marking the lower end (2) and rebuilding the plate height
				// through mode 3.
				this.endPlateLower = value;
				OnPropertyChanged(DataStrings.EndPlateLower);
				if (this.IsReCalc == false || this.updatingDimensions)
					return;
				this.lastEndPlateChanged = 2;
				this.UpdateDimensions(3);
			}
		}

		public double WeldThickStiffLower
		{
			get { return weldThickStiffLower; }
			set
			{
				this.weldThickStiffLower = value;
				OnPropertyChanged(DataStrings.WeldThickStiffLower);
			}
		}

		public double WeldThickStiffUpper
		{
			get { return weldThickStiffUpper; }
			set
			{
				this.weldThickStiffUpper = value;
				OnPropertyChanged(DataStrings.WeldThickStiffUpper);
			}
		}

		public double WeldThickWeb
		{
			get { return weldThickWeb; }
			set
			{
				this.weldThickWeb = value;
				OnPropertyChanged(DataStrings.WeldThickWeb);
			}
		}

		public double WeldThickFlange
		{
			get { return weldThickFlange; }
			set
			{
				this.weldThickFlange = value;
				OnPropertyChanged(DataStrings.WeldThickFlange);
			}
		}

		public double Angle
		{
			get { return angle; }

			set
			{
				// imposta il nuovo valore
				if (value % 360 != 0) angle = value % 360; else angle = value;

				// With recalculation off there is no range check and the end plates are left
				// alone.
				if (!IsReCalc)
				{
					UpdateAngles();
					OnPropertyChanged(DataStrings.Angle);
					return;
				}

				// Accepts 120 to 240 inclusive: it re-splits the end plates (mode 0), recomputes
				// the angles and notifies. Outside that range the setter calls itself with the
				// nearer bound: 90 becomes 120, 300 becomes 240, and -100 (180 + 100 = 280)
				// becomes 120.
				if (Math.Abs(180 - angle) <= 60)
				{
					UpdateDimensions(0);
					UpdateAngles();
					OnPropertyChanged(DataStrings.Angle);
				}
				else if (180 - angle >= 0)
				{
					Angle = 120;
				}
				else if (180 - angle <= 0)
				{
					Angle = 240;
				}
			}
		}

		public BoltData Bolt
		{
			get { return bolt; }
			set { bolt = value; }
		}

		/// <summary>
		/// Each read builds a new ProfileData, an empty one when no section is selected.
		/// </summary>
		[XmlIgnore]
		public ProfileData Beam1
		{
			get
			{
				if (this.Beam1Section.Selected == null)
					return new ProfileData();
				return new ProfileData(this.Beam1Section.Selected);
			}
		}

		[XmlIgnore]
		public ProfileData Beam2
		{
			get
			{
				if (this.Beam2Section.Selected == null)
					return new ProfileData();
				return new ProfileData(this.Beam2Section.Selected);
			}
		}

		/// <summary>
		/// Assigning a plate with recalculation on clears lastEndPlateChanged, so mode 1 splits the
		/// spare height equally.
		/// </summary>
		public PlateData Plate1
		{
			get { return plate; }
			set
			{
				this.plate = value;
				if (!IsReCalc)
					return;
				this.lastEndPlateChanged = 0;
				this.UpdateDimensions(1);
			}
		}

		public PlateData Plate2
		{
			get { return plate; }
			set
			{
				this.plate = value;
				if (!this.IsReCalc)
					return;
				this.lastEndPlateChanged = 0;
				this.UpdateDimensions(1);
			}
		}

		public StiffenerData StiffenerUpper
		{
			get { return stiffenerUpper; }
			set { stiffenerUpper = value; }
		}

		public StiffenerData StiffenerLower
		{
			get { return stiffenerLower; }
			set { stiffenerLower = value; }
		}

		/// <summary>
		/// Mode 0 splits the spare plate height equally between the ends. Modes 2 and 3 rebuild the
		/// plate height from the ends. Any other mode keeps the last edited end, derives the other,
		/// and refits the bolt width to the plate.
		/// </summary>
		private void UpdateDimensions(int mode)
		{
			double height = 0.0;
			// Angle 150 gives (180 - 150) / 2 = 15. Angle 210 gives -15, which Math.Abs makes 15.
			// Negative angles are first raised by 360.
			double slope = this.Angle;
			if (slope < 0.0)
				slope += 360.0;
			slope = (180.0 - slope) / 2.0;
			if (slope > 90.0)
				slope = 90.0 - slope;
			slope = Utils.ConvertAngle(Math.Abs(slope), false);

			// The slope, used as radians, is skipped when it is exactly π/2 (Angle 0 or 360),
			// where cos is zero; the guard flag is still cleared at the end.
			if (slope != 1.5707963267948966)
			{
				// Spare height beyond the sloped beam depth: plate 500 and beam 300 at 15° give
				// 500 - 300 / 0.966 ≈ 189.4, so mode 0 sets each end to ≈ 94.7.
				height = this.plate.Height - this.Beam1.Height / Math.Cos(slope);
				this.Beam1HeightAngle = this.Beam1.Height / Math.Cos(slope);
				this.Beam2HeightAngle = this.Beam2.Height / Math.Cos(slope);
				// Set before the end plates are written, so their setters skip calling
				// UpdateDimensions again.
				this.updatingDimensions = true;

				switch (mode)
				{
					case 0:
						this.EndPlateUpper = height / 2.0;
						this.EndPlateLower = height / 2.0;
						break;
					case 2:
					case 3:
						double plateHeight = this.Beam1.Height / Math.Cos(slope) + this.endPlateUpper + this.endPlateLower;
						// A negative sum leaves the plate height unchanged.
						if (!(plateHeight < 0.0))
							this.plate.Height = plateHeight;
						break;
					default:
						// With height 189.4 and upper 60 edited last, lower becomes 129.4.
						if (this.lastEndPlateChanged == 1)
						{
							this.EndPlateLower = height - this.endPlateUpper;
						}
						else if (this.lastEndPlateChanged == 2)
						{
							this.EndPlateUpper = height - this.endPlateLower;
						}
						else if (this.lastEndPlateChanged == 0)
						{
							this.EndPlateLower = height / 2.0;
							this.EndPlateUpper = height / 2.0;
						}
						// Guarded so the bolt Width branch of OnSubPropertyChanged doesn't
						// recompute DistanceSide.
						this.updatingBolts = true;
						this.Bolt.Width = this.Plate1.Width - this.Bolt.DistanceSide * 2.0;
						this.updatingBolts = false;
						break;
				}
			}

			this.updatingDimensions = false;
		}

		/// <summary>
		/// Calcola gli angoli di Gamma e Beta per la trave superiore e inferiore
		/// </summary>
		private void UpdateAngles()
		{
			// Same slope as UpdateDimensions but kept signed (no Math.Abs), so Angle 210 gives
			// -15.
			this.halfAngle = this.Angle;
			if (this.halfAngle < 0.0)
				this.halfAngle += 360.0;
			this.halfAngle = (180.0 - this.halfAngle) / 2.0;
			if (this.halfAngle > 90.0)
				this.halfAngle = 90.0 - this.halfAngle;

			// gamma = atan(Length / (Height ± Length·tan α)) in degrees, and beta = 90 - gamma ∓
			// α. With α = 15, Length 100 and Height 200, 100 / 226.8 gives gammaUpper ≈ 23.8 and
			// betaUpper ≈ 51.2.
			this.gammaUpper = Math.Abs(Utils.ConvertAngle(Math.Atan(this.StiffenerUpper.Length / (this.StiffenerUpper.Height + this.StiffenerUpper.Length * Math.Tan(Utils.ConvertAngle(this.halfAngle, false)))), true));
			this.betaUpper = Utils.ConvertAngle(1.5707963267948966 - Utils.ConvertAngle(this.gammaUpper, false) - Utils.ConvertAngle(this.halfAngle, false), true);
			this.gammaLower = Math.Abs(Utils.ConvertAngle(Math.Atan(this.StiffenerLower.Length / (this.StiffenerLower.Height - this.StiffenerLower.Length * Math.Tan(Utils.ConvertAngle(this.halfAngle, false)))), true));
			this.betaLower = Utils.ConvertAngle(1.5707963267948966 - Utils.ConvertAngle(this.gammaLower, false) + Utils.ConvertAngle(this.halfAngle, false), true);
			// Beam1 flange thickness, height and radius are divided by cos α.
			this.thicknessFlangeBeam = this.Beam1.FlangeThickness / Math.Cos(Utils.ConvertAngle(this.halfAngle, false));
			this.beamHeight = this.Beam1.Height / Math.Cos(Utils.ConvertAngle(this.halfAngle, false));
			this.beamRadius = this.Beam1.Radius / Math.Cos(Utils.ConvertAngle(this.halfAngle, false));
			// Upper value = 90 + betaUpper + α (≈ 156.2 in the example above); lower value = 180 -
			// betaLower.
			this.angleStiffenerUpperValue = Utils.ConvertAngle(1.5707963267948966 + Utils.ConvertAngle(this.betaUpper, false) + Utils.ConvertAngle(this.halfAngle, false), true);
			this.angleStiffenerLowerValue = Utils.ConvertAngle(3.141592653589793 - Utils.ConvertAngle(this.betaLower, false), true);
		}

		public double alpha
		{
			get { return halfAngle; }
		}

		public double gammaUp
		{
			get { return gammaUpper; }
		}

		public double betaUp
		{
			get { return betaUpper; }
		}

		public double gammaLow
		{
			get { return gammaLower; }
		}

		public double betaLow
		{
			get { return betaLower; }
		}

		public double ThicknessFlangeBeam()
		{
			return this.thicknessFlangeBeam;
		}

		public double BeamHeigth()
		{
			return this.beamHeight;
		}

		public double BeamRadius()
		{
			return this.beamRadius;
		}

		public double angelStiffenerUpper()
		{
			return this.angleStiffenerUpperValue;
		}

		public double angelStiffenerLower()
		{
			return this.angleStiffenerLowerValue;
		}

		/// <summary>
		/// Ritorna TRUE se i bulloni delle travi compenetrano
		/// </summary>
		public bool CheckPenetrade()
		{
			// One bolt column at DistanceSide and one at DistanceSide + Width, since X
			// accumulates. Each column starts at DistanceUpper and steps by ListSpaces: side 40,
			// width 120, upper 50 and spaces [80, 80] give x 40 and 160 at y 50, 130 and 210.
			Point point = new Point(0.0, 0.0);
			EC3Collection<double> spaces = new EC3Collection<double>();
			EC3Collection<double> columns = new EC3Collection<double>();
			for (int index = 0; index < this.Bolt.ListSpaces.Count; index++)
				spaces.Add(this.Bolt.ListSpaces[index]);
			columns.Add(this.Bolt.DistanceSide);
			columns.Add(this.Bolt.Width);

			EC3Collection<Point> boltPoints = new EC3Collection<Point>();
			for (int column = 0; column < columns.Count; column++)
			{
				point.X += columns[column];
				point.Y = this.Bolt.DistanceUpper;
				boltPoints.Add(point);
				for (int row = 0; row < spaces.Count; row++)
				{
					point.Y += spaces[row];
					boltPoints.Add(point);
				}
			}

			point = new Point(0.0, 0.0);
			// The first corner is repeated to close the rectangle, so the edges are consecutive
			// point pairs.
			EC3Collection<Point> plateOutline = new EC3Collection<Point>();
			plateOutline.Add(point);
			point.X = this.Plate1.Width;
			plateOutline.Add(point);
			point.Y = this.Plate1.Height;
			plateOutline.Add(point);
			point.X = 0.0;
			plateOutline.Add(point);
			plateOutline.Add(plateOutline[0]);

			// Beam1's I-section as 13 points, centred on the plate width. It starts at the top
			// flange's left corner at y = EndPlateUpper and walks round flanges and web back to
			// the start.
			EC3Collection<Point> beamOutline = new EC3Collection<Point>();
			point = new Point(0.0, 0.0);
			point.X += (this.Plate1.Width - this.Beam1.Width) / 2.0;
			point.Y += this.EndPlateUpper;
			beamOutline.Add(point);
			point.X += this.Beam1.Width;
			beamOutline.Add(point);
			point.Y += this.Beam1.FlangeThickness;
			beamOutline.Add(point);
			point.X -= (this.Beam1.Width - this.Beam1.WebThickness) / 2.0;
			beamOutline.Add(point);
			point.Y += this.Beam1.Height - 2.0 * this.Beam1.FlangeThickness;
			beamOutline.Add(point);
			point.X += (this.Beam1.Width - this.Beam1.WebThickness) / 2.0;
			beamOutline.Add(point);
			point.Y += this.Beam1.FlangeThickness;
			beamOutline.Add(point);
			point.X -= this.Beam1.Width;
			beamOutline.Add(point);
			point.Y -= this.Beam1.FlangeThickness;
			beamOutline.Add(point);
			point.X += (this.Beam1.Width - this.Beam1.WebThickness) / 2.0;
			beamOutline.Add(point);
			point.Y -= this.Beam1.Height - 2.0 * this.Beam1.FlangeThickness;
			beamOutline.Add(point);
			point.X -= (this.Beam1.Width - this.Beam1.WebThickness) / 2.0;
			beamOutline.Add(point);
			point.Y -= this.Beam1.FlangeThickness;
			beamOutline.Add(point);

			EC3Collection<Point> upperStiffenerOutline = new EC3Collection<Point>();
			EC3Collection<Point> upperFlangeOutline = new EC3Collection<Point>();
			// The upper stiffener runs from the beam top toward y = 0 by its Height, with its
			// flange, if any, at the far end. Absent parts leave empty outlines, which
			// TouchesOutline reports as no contact.
			if (this.StiffenerUpper.IsPresent)
			{
				point = new Point(0.0, 0.0);
				point.X += (this.Plate1.Width - this.StiffenerUpper.Thickness) / 2.0;
				point.Y += this.EndPlateUpper;
				upperStiffenerOutline.Add(point);
				point.Y -= this.StiffenerUpper.Height;
				upperStiffenerOutline.Add(point);
				point.X += this.StiffenerUpper.Thickness;
				upperStiffenerOutline.Add(point);
				point.Y += this.StiffenerUpper.Height;
				upperStiffenerOutline.Add(point);
				point.X -= this.StiffenerUpper.Thickness;
				upperStiffenerOutline.Add(point);

				if (this.StiffenerUpper.IsFalnge)
				{
					point = new Point(0.0, 0.0);
					point.X += (this.Plate1.Width - this.StiffenerUpper.FlangeWidth) / 2.0;
					point.Y += this.EndPlateUpper - this.StiffenerUpper.Height + this.StiffenerUpper.FlangeThickness;
					upperFlangeOutline.Add(point);
					point.Y -= this.StiffenerUpper.FlangeThickness;
					upperFlangeOutline.Add(point);
					point.X += this.StiffenerUpper.FlangeWidth;
					upperFlangeOutline.Add(point);
					point.Y += this.StiffenerUpper.FlangeThickness;
					upperFlangeOutline.Add(point);
					point.X -= this.StiffenerUpper.FlangeWidth;
					upperFlangeOutline.Add(point);
				}
			}

			EC3Collection<Point> lowerStiffenerOutline = new EC3Collection<Point>();
			EC3Collection<Point> lowerFlangeOutline = new EC3Collection<Point>();
			if (this.StiffenerLower.IsPresent)
			{
				// The lower stiffener starts EndPlateLower above the plate's lower edge and
				// extends toward it by its Height.
				point = new Point(0.0, this.Plate1.Height);
				point.X += (this.Plate1.Width - this.StiffenerLower.Thickness) / 2.0;
				point.Y -= this.EndPlateLower;
				lowerStiffenerOutline.Add(point);
				point.Y += this.StiffenerLower.Height;
				lowerStiffenerOutline.Add(point);
				point.X += this.StiffenerLower.Thickness;
				lowerStiffenerOutline.Add(point);
				point.Y -= this.StiffenerLower.Height;
				lowerStiffenerOutline.Add(point);
				point.X -= this.StiffenerLower.Thickness;
				lowerStiffenerOutline.Add(point);

				if (this.StiffenerLower.IsFalnge)
				{
					point = new Point(0.0, this.Plate1.Height);
					point.X += (this.Plate1.Width - this.StiffenerLower.FlangeWidth) / 2.0;
					point.Y -= this.EndPlateLower - this.StiffenerLower.Height;
					lowerFlangeOutline.Add(point);
					point.Y -= this.StiffenerLower.FlangeThickness;
					lowerFlangeOutline.Add(point);
					point.X += this.StiffenerLower.FlangeWidth;
					lowerFlangeOutline.Add(point);
					point.Y += this.StiffenerLower.FlangeThickness;
					lowerFlangeOutline.Add(point);
					point.X -= this.StiffenerLower.FlangeWidth;
					lowerFlangeOutline.Add(point);
				}
			}

			for (int boltIndex = 0; boltIndex < boltPoints.Count; boltIndex++)
			{
				Point center = boltPoints[boltIndex];
				// The bolt diameter, converted with MilliToValue, is the distance passed to
				// FindDist for every edge.
				double radius = BraveRex.Converters.Units.MilliToValue(this.Bolt.Diameter);

				// Returns true on the first edge any bolt reaches. The checks run on the beam,
				// then the plate edges (which pass their index instead of -1), then the stiffeners
				// and flanges.
				if (TouchesOutline(beamOutline, center, radius))
					return true;

				for (int edge = 0; edge < plateOutline.Count - 1; edge++)
				{
					Point start = plateOutline[edge];
					Point end = plateOutline[edge + 1];
					if (Utils.FindDist(start.X, end.X, start.Y, end.Y, center.X, center.Y, radius, edge))
						return true;
				}

				if (TouchesOutline(upperStiffenerOutline, center, radius))
					return true;
				if (TouchesOutline(upperFlangeOutline, center, radius))
					return true;
				if (TouchesOutline(lowerStiffenerOutline, center, radius))
					return true;
				if (TouchesOutline(lowerFlangeOutline, center, radius))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Tests consecutive point pairs; with fewer than two points there is no edge, so the
		/// result is false.
		/// </summary>
		private static bool TouchesOutline(EC3Collection<Point> outline, Point center, double radius)
		{
			for (int edge = 0; edge < outline.Count - 1; edge++)
			{
				Point start = outline[edge];
				Point end = outline[edge + 1];
				if (Utils.FindDist(start.X, end.X, start.Y, end.Y, center.X, center.Y, radius, -1))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Handlers and shared selector lists are wired first, then the end-plate min rules are set
		/// from the current halfAngle. IsReCalc is switched on last, which also recomputes the
		/// angles; before this, no edit triggers a recalculation.
		/// </summary>
		public override void AttachedSelectors(ProjectData data)
		{
			this.Subscribe(this);
			this.Subscribe(plate);
			this.Subscribe(stiffenerUpper);
			this.Subscribe(stiffenerLower);
			this.Subscribe(bolt);
			this.Subscribe(beam1Material);
			this.Subscribe(beam2Material);
			this.Subscribe(beam1Section);
			this.Subscribe(beam2Section);
			this.Subscribe(this.bolt.BoltDiameter);
			this.Subscribe(this.bolt.BoltClass);

			data.General.Materials.Selectors.Add(beam1Material);
			data.General.Materials.Selectors.Add(beam2Material);
			data.General.Materials.Selectors.Add(plateMaterial);
			data.General.Sections.Selectors.Add(beam1Section);
			data.General.Sections.Selectors.Add(beam2Section);
			data.General.DiameterList.Selectors.Add(this.bolt.BoltDiameter);
			data.General.ClassList.Selectors.Add(this.bolt.BoltClass);

			if (this.StiffenerLower.IsPresent && this.StiffenerLower.IsFalnge)
				this.endPlateLowerMinRule.Min = BraveRex.Converters.Units.ValueToMilli(this.StiffenerLower.FlangeThickness) / Math.Cos(Utils.ConvertAngle(Math.Abs(this.halfAngle), false));
			else
				this.endPlateLowerMinRule.Min = double.NaN;

			if (this.StiffenerUpper.IsPresent && this.StiffenerUpper.IsFalnge)
				this.endPlateUpperMinRule.Min = BraveRex.Converters.Units.ValueToMilli(this.StiffenerUpper.FlangeThickness) / Math.Cos(Utils.ConvertAngle(Math.Abs(this.halfAngle), false));
			else
				this.endPlateUpperMinRule.Min = double.NaN;

			this.IsReCalc = true;
		}

		/// <summary>
		/// Removes each handler and selector that AttachedSelectors added; IsReCalc is left as it
		/// is.
		/// </summary>
		public override void DetachedSelectors(ProjectData data)
		{
			this.Unsubscribe(this);
			this.Unsubscribe(plate);
			this.Unsubscribe(stiffenerUpper);
			this.Unsubscribe(stiffenerLower);
			this.Unsubscribe(bolt);
			this.Unsubscribe(beam1Material);
			this.Unsubscribe(beam2Material);
			this.Unsubscribe(beam1Section);
			this.Unsubscribe(beam2Section);
			this.Unsubscribe(this.bolt.BoltDiameter);
			this.Unsubscribe(this.bolt.BoltClass);

			data.General.Materials.Selectors.Remove(beam1Material);
			data.General.Materials.Selectors.Remove(beam2Material);
			data.General.Materials.Selectors.Remove(plateMaterial);
			data.General.Sections.Selectors.Remove(beam1Section);
			data.General.Sections.Selectors.Remove(beam2Section);
			data.General.DiameterList.Selectors.Remove(this.bolt.BoltDiameter);
			data.General.ClassList.Selectors.Remove(this.bolt.BoltClass);
		}

		public BraveRex.Data.MaterialSelector Beam1Material
		{
			get { return beam1Material; }
			set
			{
				// Null is ignored. The old selector leaves the project's material list and the new
				// one joins it; with no project data only the field changes.
				if (value == null)
					return;

				ProjectData projectData = App.mainProject.Data;
				if (projectData != null)
				{
					// Remove the last selection
					projectData.General.Materials.Selectors.Remove(this.beam1Material);
				}

				this.beam1Material = value;

				if (projectData != null)
				{
					// Store the material data the range property
					projectData.General.Materials.Selectors.Add(this.beam1Material);
				}

				OnPropertyChanged(DataStrings.Beam1Material);
			}
		}

		public BraveRex.Data.MaterialSelector Beam2Material
		{
			get { return beam2Material; }
			set
			{
				if (value == null)
					return;

				ProjectData projectData = App.mainProject.Data;
				if (projectData != null)
				{
					// Remove the last selection
					projectData.General.Materials.Selectors.Remove(this.beam2Material);
				}

				this.beam2Material = value;

				if (projectData != null)
				{
					// Store the material data the range property
					projectData.General.Materials.Selectors.Add(this.beam2Material);
				}

				OnPropertyChanged(DataStrings.Beam2Material);
			}
		}

		public BraveRex.Data.MaterialSelector PlateMaterial
		{
			get { return plateMaterial; }
			set
			{
				if (value == null)
					return;

				ProjectData projectData = App.mainProject.Data;
				if (projectData != null)
				{
					// Remove the last selection
					projectData.General.Materials.Selectors.Remove(this.plateMaterial);
				}

				this.plateMaterial = value;

				if (projectData != null)
				{
					// Store the material data the range property
					projectData.General.Materials.Selectors.Add(this.plateMaterial);
				}

				OnPropertyChanged(DataStrings.PlateMaterial);
			}
		}

		public BraveRex.Data.ProfileSelector Beam1Section
		{
			get { return beam1Section; }
			set
			{
				if (value == null)
					return;

				ProjectData projectData = App.mainProject.Data;
				if (projectData != null)
				{
					// Remove the last selection
					projectData.General.Sections.Selectors.Remove(this.beam1Section);
				}

				// The new selector takes over the old one's Filter before replacing it.
				value.Filter = this.beam1Section.Filter;
				this.beam1Section = value;

				if (projectData != null)
				{
					projectData.General.Sections.Selectors.Add(this.beam1Section);
				}

				OnPropertyChanged(DataStrings.Beam1Section);
			}
		}

		public BraveRex.Data.ProfileSelector Beam2Section
		{
			get { return beam2Section; }
			set
			{
				if (value == null)
					return;

				ProjectData projectData = App.mainProject.Data;
				if (projectData != null)
				{
					// Remove the last selection
					projectData.General.Sections.Selectors.Remove(this.beam2Section);
				}

				value.Filter = this.beam2Section.Filter;
				this.beam2Section = value;

				if (projectData != null)
				{
					projectData.General.Sections.Selectors.Add(this.beam2Section);
				}

				OnPropertyChanged(DataStrings.Beam2Section);
			}
		}

		private void Subscribe(BraveRex.Data.BaseData source)
		{
			// Null sources are skipped. Unsubscribe works with a new delegate because delegates
			// compare equal by target and method.
			if (source == null)
				return;
			source.PropertyChanged += new PropertyChangedEventHandler(this.OnSubPropertyChanged);
		}

		private void Unsubscribe(BraveRex.Data.BaseData source)
		{
			if (source == null)
				return;
			source.PropertyChanged -= new PropertyChangedEventHandler(this.OnSubPropertyChanged);
		}
	}
}
