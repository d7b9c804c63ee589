/*
 * Validates two selected Robot bars as a beam splice and copies their section, material, a
 * generated bolt and cover-plate layout, and the end forces for every load case into the project
 * data. UpdateConnection first collects every validation error into ResultsImport.ListErrors and
 * stops if any were found. It then writes the SpliceData parameters and rebuilds the splice case
 * list. The selection, bar and case services and the force results it reads (selBars, barsSrv,
 * casesSrv, barsForces) are inherited from ConnImport. ChangeBarsConnection later swaps which bar
 * is primary and which is secondary in the imported results.
 */
using System;
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;
using BraveRex.Converters;
using RobotOM;
using System.Windows.Media.Media3D;
using Material = BraveRex.Data.Material;

namespace EC3.ImportRSA
{
	public class SpliceImport : ConnImport
	{
		/// <summary>
		/// Runs in four stages: validation, section and material lookup, bolt and plate geometry,
		/// then loads. Index 0 of every per-bar list is the primary bar and index 1 the secondary
		/// bar.
		/// </summary>
		public override void UpdateConnection(ProjectData projectData)
		{
			ResultsImport resultsImport = projectData.Element.ResultsImport;

			// Every later step indexes bars 0 and 1, so any other selection count stops here with
			// a single error.
			if (selBars.Count != 2)
			{
				resultsImport.ListErrors.Add(Properties.Resources.Import_IncorrectSelection);
				return;
			}

			int commonNode = -1;

			// Each list holds one vector per bar, in the order returned by barsSrv.GetMany; Robot
			// collections are 1-based, hence i - 1 when indexing bars.
			List<Vector3D> localX = new List<Vector3D>();
			List<Vector3D> localY = new List<Vector3D>();
			List<Vector3D> localZ = new List<Vector3D>();

			// локальные оси стержней
			IRobotCollection selectedBars = barsSrv.GetMany(selBars);
			List<RobotBar> bars = new List<RobotBar>();

			for (int i = 1; i <= selectedBars.Count; i++)
			{
				bars.Add(selectedBars.Get(i) as RobotBar);

				double xx, xy, xz, yx, yy, yz, zx, zy, zz;
				bars[i - 1].GetLocalMtx(out xx, out xy, out xz, out yx, out yy, out yz, out zx, out zy, out zz);

				localX.Add(new Vector3D(xx, xy, xz));
				localY.Add(new Vector3D(yx, yy, yz));
				localZ.Add(new Vector3D(zx, zy, zz));
			}

			// общий узел стержней
			if (bars[0].StartNode == bars[1].StartNode || bars[0].StartNode == bars[1].EndNode)
			{
				// The primary bar's start node is tested before its end node, so if both ends are
				// shared the start node wins.
				commonNode = bars[0].StartNode;
			}
			else if (bars[0].EndNode == bars[1].StartNode || bars[0].EndNode == bars[1].EndNode)
			{
				commonNode = bars[0].EndNode;
			}

			// A missing common node only records an error. Execution continues so that the later
			// checks can add their own errors to the same list.
			if (commonNode == -1)
			{
				resultsImport.ListErrors.Add(Properties.Resources.Import_HaveNotCommonNode);
			}

			// Each local axis of the first bar is paired with the same axis of the second through
			// AreParallelVectors; any failing pair adds a single positions error.
			if (!AreParallelVectors(localX[0], localX[1]) || !AreParallelVectors(localY[0], localY[1]) || !AreParallelVectors(localZ[0], localZ[1]))
			{
				resultsImport.ListErrors.Add(Properties.Resources.Import_IncorrectBarsPositions);
			}

			// получаем сечения и материалы стержней
			List<IRobotLabel> barSectionLabel = new List<IRobotLabel>();
			List<IRobotLabel> barMaterialLabel = new List<IRobotLabel>();
			foreach (RobotBar bar in bars)
			{
				barSectionLabel.Add(bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION));
				barMaterialLabel.Add(bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL));
			}

			// Labels are compared by UniqueId, so two bars count as matching only when they share
			// the same Robot label.
			if (barSectionLabel[0].UniqueId != barSectionLabel[1].UniqueId)
			{
				resultsImport.ListErrors.Add(Properties.Resources.Import_ProfilesBeamsDiffrent);
			}

			if (barMaterialLabel[0].UniqueId != barMaterialLabel[1].UniqueId)
			{
				resultsImport.ListErrors.Add(Properties.Resources.Import_MaterialsBeamsDiffrent);
			}

			List<IRobotBarSectionData> sections = new List<IRobotBarSectionData>();
			List<IRobotMaterialData> materials = new List<IRobotMaterialData>();
			for (int i = 0; i < 2; i++)
			{
				sections.Add(barSectionLabel[i].Data as IRobotBarSectionData);
				materials.Add(barMaterialLabel[i].Data as IRobotMaterialData);
			}

			// Both bars must pass IsSectionI and be steel, otherwise an error is added.
			if (!IsSectionI(sections[0].ShapeType) || !IsSectionI(sections[1].ShapeType))
			{
				resultsImport.ListErrors.Add(Properties.Resources.Import_IncorrectBeamsProfile);
			}

			if (materials[0].Type != IRobotMaterialType.I_MT_STEEL || materials[1].Type != IRobotMaterialType.I_MT_STEEL)
			{
				resultsImport.ListErrors.Add(Properties.Resources.Import_IncorrectBeamsMaterial);
			}

			// The gathered checks end here, so the user sees all validation failures at once and
			// no connection data is changed.
			if (resultsImport.ListErrors.Count > 0)
			{
				return;
			}

			SpliceData connData = projectData.Element.ConnData as SpliceData;
			if (connData == null)
			{
				return;
			}
			// IsReCalc stays false while the parameters below are written and is set back to true
			// once the flange plate is done.
			connData.IsReCalc = false;

			// получаем новое сечение с параметрами стержней
			Section newSection = CreateNewSectionFromRSA(sections[0]);

			// Sections are matched by Name. An existing entry is reused; otherwise the new section
			// is appended and its index is the last position. The material lookup below follows
			// the same rule.
			int index = -1;
			for (int i = 0; i < projectData.General.Sections.Items.Count; i++)
			{
				if (projectData.General.Sections.Items[i].Name == newSection.Name)
				{
					index = i;
					break;
				}
			}

			if (index != -1)
			{
				connData.BeamSection.Index = index;
			}
			else
			{
				projectData.General.Sections.Items.Add(newSection);
				connData.BeamSection.Index = projectData.General.Sections.Items.Count - 1;
			}

			// получение нового материала стержней
			Material newMaterial = CreateNewMaterialFromRSA(materials[0]);

			index = -1;
			for (int i = 0; i < projectData.General.Materials.Items.Count; i++)
			{
				if (projectData.General.Materials.Items[i].Name == newMaterial.Name)
				{
					index = i;
					break;
				}
			}

			if (index != -1)
			{
				connData.BeamMaterial.Index = index;
			}
			else
			{
				projectData.General.Materials.Items.Add(newMaterial);
				connData.BeamMaterial.Index = projectData.General.Materials.Items.Count - 1;
			}

			// параметры соединения
			connData.A = 0.01;

			// An index stays -1 when no bolt of that diameter exists in DiameterList. If two
			// entries match the same diameter, the later one wins.
			int indexM6 = -1;
			int indexM8 = -1;
			int indexM10 = -1;
			int indexM12 = -1;
			int indexM16 = -1;
			int indexM20 = -1;

			for (int i = 0; i < projectData.General.DiameterList.Items.Count; i++)
			{
				EC3.Data.Bolt bolt = projectData.General.DiameterList.Items[i];

				if (Math.Abs(6d - bolt.Diameter) < 1e-05)
				{
					indexM6 = i;
				}
				else if (Math.Abs(8d - bolt.Diameter) < 1e-05)
				{
					indexM8 = i;
				}
				else if (Math.Abs(10d - bolt.Diameter) < 1e-05)
				{
					indexM10 = i;
				}
				else if (Math.Abs(12d - bolt.Diameter) < 1e-05)
				{
					indexM12 = i;
				}
				else if (Math.Abs(16d - bolt.Diameter) < 1e-05)
				{
					indexM16 = i;
				}
				else if (Math.Abs(20d - bolt.Diameter) < 1e-05)
				{
					indexM20 = i;
				}
			}

			// болты и накладка стенки
			double webClearHeight = connData.Beams.Height - 2d * (connData.Beams.FlangeThickness + connData.Beams.Radius);

			// The web bolt size follows beam height. For example, Height 0.2 is not below 0.121
			// but is below 0.201, so M12 is chosen.
			if (connData.Beams.Height < 0.121)
			{
				connData.BoltWeb.BoltDiameter.Index = indexM8;
			}
			else if (connData.Beams.Height < 0.201)
			{
				connData.BoltWeb.BoltDiameter.Index = indexM12;
			}
			else if (connData.Beams.Height < 0.301)
			{
				connData.BoltWeb.BoltDiameter.Index = indexM16;
			}
			else
			{
				connData.BoltWeb.BoltDiameter.Index = indexM20;
			}

			// Edge distance is 2.5 and pitch 3.25 bolt diameters, each rounded up to a multiple of
			// five before Units.ValueToKilo converts them. Example: a diameter of 16 gives edge 40
			// and pitch 52, which rounds to 55.
			double edge = CeilingToFive(2.5 * connData.BoltWeb.Diameter);
			double pitch = CeilingToFive(3.25 * connData.BoltWeb.Diameter);
			edge = Units.ValueToKilo(edge);
			pitch = Units.ValueToKilo(pitch);

			// Rows fill the clear web height less two edges, clamped to 1..4. If that height is
			// 2.5 pitches, Ceiling gives 3 rows.
			int rowsCount = Math.Max(1, (int)Math.Ceiling((webClearHeight - 2d * edge) / pitch));
			if (rowsCount > 4)
			{
				rowsCount = 4;
			}
			// Columns are one fewer than rows but at least two: 4 rows give 3 columns, while 3 or
			// 1 rows give 2.
			int columnCount = Math.Max(2, rowsCount - 1);

			connData.BoltWeb.DistanceUpper = edge;
			connData.BoltWeb.DistanceLower = edge;
			connData.BoltWeb.DistanceSide = edge;
			connData.BoltWeb.RowsCount = rowsCount;
			connData.BoltWeb.ColumnCount = columnCount;

			double webWidth = 0d;
			double webHeight = 0d;

			// Plate height is (rows - 1) pitches plus an edge above and below. For example, 3 rows
			// give 2 pitch + 2 edge.
			connData.BoltWeb.ListSpaces.Clear();
			for (int i = 1; i < rowsCount; i++)
			{
				connData.BoltWeb.ListSpaces.Add(pitch);
				webHeight += pitch;
			}
			webHeight += 2d * edge;

			connData.BoltWeb.ListSpacesColumn.Clear();
			for (int i = 1; i < columnCount; i++)
			{
				connData.BoltWeb.ListSpacesColumn.Add(pitch);
				webWidth += 2d * pitch;
			}
			// The width has a bolt group on each side of gap A: 2 pitches per column step, four
			// edges, plus A. With 2 columns that is 2 pitch + 4 edge + A.
			webWidth += 2d * edge * 2d + connData.A;

			connData.SplicesWeb.Height = webHeight;
			connData.SplicesWeb.Width = webWidth;
			// Web thickness is scaled with ValueToMilli, rounded up to a multiple of five, then
			// scaled back.
			connData.SplicesWeb.Thickness = Units.ValueToKilo(CeilingToFive(Units.ValueToMilli(connData.Beams.WebThickness)));

			// Eswh is the plate extent on one side of gap A. Eswu and Eswl are the equal margins
			// left above and below the plate within the beam height.
			connData.Eswh = 0.5 * (connData.SplicesWeb.Width - connData.A);
			connData.Eswu = connData.Eswl = 0.5 * (connData.Beams.Height - connData.SplicesWeb.Height);

			// болты и накладка полки
			if (connData.Beams.Width < 0.051)
			{
				// The flange bolt size follows beam width. For example, Width 0.15 is not below
				// 0.141 but is below 0.171, so M12 is chosen.
				connData.BoltFlange.BoltDiameter.Index = indexM6;
			}
			else if (connData.Beams.Width < 0.101)
			{
				connData.BoltFlange.BoltDiameter.Index = indexM8;
			}
			else if (connData.Beams.Width < 0.141)
			{
				connData.BoltFlange.BoltDiameter.Index = indexM10;
			}
			else if (connData.Beams.Width < 0.171)
			{
				connData.BoltFlange.BoltDiameter.Index = indexM12;
			}
			else
			{
				connData.BoltFlange.BoltDiameter.Index = indexM16;
			}

			// Flange plates always get two bolt rows and one more column than the web layout, so
			// this depends on BoltWeb.ColumnCount having been set above.
			rowsCount = 2;
			columnCount = connData.BoltWeb.ColumnCount + 1;

			edge = CeilingToFive(2.5 * connData.BoltFlange.Diameter);
			pitch = CeilingToFive(3.25 * connData.BoltFlange.Diameter);
			edge = Units.ValueToKilo(edge);
			pitch = Units.ValueToKilo(pitch);

			connData.BoltFlange.DistanceUpper = edge;
			connData.BoltFlange.DistanceLower = edge;
			connData.BoltFlange.DistanceSide = edge;
			connData.BoltFlange.RowsCount = rowsCount;
			connData.BoltFlange.ColumnCount = columnCount;

			connData.BoltFlange.ListSpaces.Clear();
			// The single row spacing spans the flange width minus an edge distance on each side.
			connData.BoltFlange.ListSpaces.Add(connData.Beams.Width - 2d * edge);

			double flangeWidth = 0d;

			connData.BoltFlange.ListSpacesColumn.Clear();
			for (int i = 1; i < columnCount; i++)
			{
				connData.BoltFlange.ListSpacesColumn.Add(pitch);
				flangeWidth += 2d * pitch;
			}
			// The width follows the same two-sided pattern as the web plate: 2 pitches per column
			// step, four edges, plus A.
			flangeWidth += 2d * edge * 2d + connData.A;

			connData.SplicesFlange.Width = flangeWidth;
			connData.SplicesFlange.Height = connData.Beams.Width;
			connData.SplicesFlange.Thickness = Units.ValueToKilo(CeilingToFive(Units.ValueToMilli(connData.Beams.FlangeThickness)));

			// SplicesFlange.Height was just set to the beam width, so Esf1 comes out as zero here.
			connData.Esf1 = 0.5 * (connData.Beams.Width - connData.SplicesFlange.Height);
			connData.Esf2 = 0.5 * (connData.SplicesFlange.Width - connData.A);
			connData.IsFlangeSlices = false;
			connData.IsReCalc = true;

			connData.BoltWeb.RowsCount = connData.BoltWeb.RowsCount;
			connData.BoltWeb.ColumnCount = connData.BoltWeb.ColumnCount;
			connData.BoltFlange.RowsCount = connData.BoltFlange.RowsCount;
			connData.BoltFlange.ColumnCount = connData.BoltFlange.ColumnCount;

			// нагрузки
			projectData.Issue.SpliceCases.Cases.Items.Clear();

			IRobotCase robotCase = null;
			RobotCaseCollection cases = casesSrv.GetAll();

			// A bar whose start node is the common node is read at relative position 0, otherwise
			// at 1, so forces are always taken at the splice.
			bool primaryAtStart = bars[0].StartNode == commonNode;
			bool secondaryAtStart = bars[1].StartNode == commonNode;
			double primaryPosition = primaryAtStart ? 0d : 1d;
			double secondaryPosition = secondaryAtStart ? 0d : 1d;

			// Each simple case and combination adds one SpliceForces. Code combinations add one
			// per component. Other case types are skipped.
			for (int caseIndex = 1; caseIndex <= cases.Count; caseIndex++)
			{
				robotCase = cases.Get(caseIndex) as IRobotCase;

				switch (robotCase.Type)
				{
					case IRobotCaseType.I_CT_SIMPLE:
					{
						SpliceForces forces = new SpliceForces();
						forces.Name = robotCase.Name;

						// Primary bar forces go into Forces and secondary bar forces into
						// ForcesLeft.
						SetBarForces(forces.Forces, barsForces.Value(bars[0].Number, robotCase.Number, primaryPosition), primaryAtStart);
						SetBarForces(forces.ForcesLeft, barsForces.Value(bars[1].Number, robotCase.Number, secondaryPosition), secondaryAtStart);

						projectData.Issue.SpliceCases.Add(forces);
						break;
					}
					case IRobotCaseType.I_CT_COMBINATION:
					{
						IRobotCaseCombination combination = robotCase as IRobotCaseCombination;
						// The name starts from the combination name and appends each case number
						// and factor. A separator goes between entries but not after the last.
						string name = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128494), combination.Name);

						for (int j = 1; j <= combination.CaseFactors.Count; j++)
						{
							IRobotCaseFactor factor = combination.CaseFactors.Get(j);
							name += string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128508), factor.CaseNumber.ToString(), factor.Factor.ToString());

							if (j < combination.CaseFactors.Count)
							{
								name += OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128526);
							}
						}

						SpliceForces forces = new SpliceForces();
						forces.Name = name;

						SetBarForces(forces.Forces, barsForces.Value(bars[0].Number, robotCase.Number, primaryPosition), primaryAtStart);
						SetBarForces(forces.ForcesLeft, barsForces.Value(bars[1].Number, robotCase.Number, secondaryPosition), secondaryAtStart);

						projectData.Issue.SpliceCases.Add(forces);
						break;
					}
					case IRobotCaseType.I_CT_CODE_COMBINATION:
					{
						IRobotCodeCombination codeCombination = robotCase as IRobotCodeCombination;

						// Component numbers are 1-based and are passed to ValueEx, so each
						// component's forces are read separately.
						for (int component = 1; component <= codeCombination.Components.Count; component++)
						{
							string name = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128532), codeCombination.Name, component.ToString());
							IRobotCodeCmbComponent cmbComponent = codeCombination.Components.Get(component);

							for (int j = 1; j <= cmbComponent.Count; j++)
							{
								IRobotCodeCmbFactor factor = cmbComponent.Get(j);
								name += string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128554), factor.CaseNumber.ToString(), factor.Factor.ToString());

								if (j < cmbComponent.Count)
								{
									name += OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128572);
								}
							}

							SpliceForces forces = new SpliceForces();
							forces.Name = name;

							SetBarForces(forces.Forces, barsForces.ValueEx(bars[0].Number, robotCase.Number, component, primaryPosition), primaryAtStart);
							SetBarForces(forces.ForcesLeft, barsForces.ValueEx(bars[1].Number, robotCase.Number, component, secondaryPosition), secondaryAtStart);

							projectData.Issue.SpliceCases.Add(forces);
						}
						break;
					}
				}
			}

			resultsImport.NodeNumber = commonNode.ToString();
			resultsImport.PrimaryNumber = bars[0].Number.ToString();
			resultsImport.SecondaryNumber = bars[1].Number.ToString();
			// After the loop robotCase is the last case read, so LoadCaseNumber shows that case.
			// It stays unset when the model has no cases.
			if (robotCase != null)
			{
				resultsImport.LoadCaseNumber = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128578), robotCase.Number.ToString(), robotCase.Name);
			}
			resultsImport.IsChangeBars = true;
		}

		private static void SetBarForces(ForcesData forces, IRobotBarForceData data, bool atStart)
		{
			// Axial force and moment are negated. Shear keeps its sign at a bar start and is
			// negated at a bar end. For example, FZ = 5 at an end gives VBarForce = -5.
			forces.NBarForce = -data.FX;
			forces.VBarForce = (atStart ? 1d : -1d) * data.FZ;
			forces.Moment = -data.MY;
		}

		private static double CeilingToFive(double value)
		{
			// Rounds up to the next multiple of five: 12.3 → 13 → 13 + 5 - 3 = 15, while 20 stays
			// 20.
			double result = Math.Ceiling(value);
			int rest = (int)result % 5;
			return rest == 0 ? result : result + 5d - rest;
		}

		public override void ChangeBarsConnection(ProjectData projectData)
		{
			// Does nothing unless the element holds SpliceData and the current force is a
			// SpliceForces.
			SpliceData spliceData = projectData.Element.ConnData as SpliceData;

			if (spliceData == null)
			{
				return;
			}

			ResultsImport resultsImport = projectData.Element.ResultsImport;

			string primaryNumber = resultsImport.PrimaryNumber;
			string secondaryNumber = resultsImport.SecondaryNumber;

			SpliceForces currentForce = projectData.Issue.CurrentForce as SpliceForces;
			if (currentForce == null)
			{
				return;
			}

			double primaryN, primaryV, primaryM;
			resultsImport.GetPrimaryForces(out primaryN, out primaryV, out primaryM);

			double secondaryN, secondaryV, secondaryM;
			resultsImport.GetSecondaryForces(out secondaryN, out secondaryV, out secondaryM);

			// Only the current case's Forces receives the former secondary values; ForcesLeft is
			// left as it was.
			currentForce.Forces.NBarForce = secondaryN;
			currentForce.Forces.VBarForce = secondaryV;
			currentForce.Forces.Moment = secondaryM;

			// Both values are read before either setter runs, so the primary and secondary forces
			// and bar numbers swap without loss.
			resultsImport.SetSecondaryForces(primaryN, primaryV, primaryM);
			resultsImport.SetPrimaryForces(secondaryN, secondaryV, secondaryM);

			resultsImport.PrimaryNumber = secondaryNumber;
			resultsImport.SecondaryNumber = primaryNumber;
		}
	}
}
