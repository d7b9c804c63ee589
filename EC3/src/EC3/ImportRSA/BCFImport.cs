/*
 * Reads two selected bars from a Robot model and turns them into a steel beam-to-column connection
 * with one set of joint forces per load case. UpdateConnection finds the node the bars share, or
 * the end of one bar that lies on the other, and decides which bar is the column. It then checks
 * sections, materials and the angle between the bars, collecting every problem in the import
 * results; nothing is written to the project while any error is listed. When the checks pass, it
 * links the sections and materials into the project lists, sets the connection data and rebuilds
 * the force list from all supported load cases. ChangeBarsConnection later swaps the column and
 * beam roles in data that is already imported.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using EC3.Data;
using EC3.Properties;
using BraveRex.Data;
using RobotOM;

#endregion

namespace EC3.ImportRSA
{
	/// <summary>
	/// Import of a beam-to-column joint; selBars, barsSrv, nodesSrv, casesSrv, barsForces and dx
	/// are used here but not declared in this class.
	/// </summary>
	public class BCFImport : ConnImport
	{
		#region Methods

		/// <summary>
		/// Обновление соединения
		/// </summary>
		/// <param name="projectData"></param>
		public override void UpdateConnection(ProjectData projectData)
		{
			// Validation errors are collected here, and the check near the end returns once any
			// error is listed. Only the wrong-count case below returns at once.
			var results = projectData.Element.ResultsImport;
			if (selBars.Count != 2)
			{
				results.ListErrors.Add(Resources.Import_IncorrectSelection);
				return;
			}

			// Passed to IsNodeOnBar for the inner-node tests.
			const double tolerance = 0.001;
			double dirX, dirY, dirZ, yAxisX, yAxisY, yAxisZ, zAxisX, zAxisY, zAxisZ;

			//////////////////////////////////
			//			Работа	
			//////////////////////////////////
			var barDirections = new List<Vector3D>();
			var barYAxes = new List<Vector3D>();
			// Robot collections are 1-based, so the loop runs from 1 to Count and stores into
			// 0-based lists.
			var selected = barsSrv.GetMany(selBars);
			var bars = new List<RobotBar>();
			for (var index = 1; index <= selected.Count; index++)
			{
				bars.Add(selected.Get(index) as RobotBar);
				// The local x axis becomes the bar direction. The local y axis is kept only for
				// the parallel check below.
				bars[index - 1].GetLocalMtx(out dirX, out dirY, out dirZ, out yAxisX, out yAxisY, out yAxisZ, out zAxisX, out zAxisY, out zAxisZ);
				barDirections.Add(new Vector3D(dirX, dirY, dirZ));
				barYAxes.Add(new Vector3D(yAxisX, yAxisY, yAxisZ));
			}

			// This adds an error but does not stop the method, so the remaining checks can still
			// add their own errors.
			if (!AreParallelVectors(barYAxes[0], barYAxes[1]))
			{
				results.ListErrors.Add(Resources.Import_IncorrectBarsPositions);
			}

			//////////////////////////////////
			//			Логика
			//////////////////////////////////
			var commonNode = -1;
			// Set when the joint lies inside the column rather than at one of its ends. The column
			// forces are then read on both sides of the node.
			var isInnerNode = false;
			var columnIndex = -1;
			var beamIndex = -1;

			// A shared end node is tested first. Only when no end is shared does the search move
			// on to an end lying on the other bar.
			if (bars[0].StartNode == bars[1].StartNode || bars[0].StartNode == bars[1].EndNode)
			{
				commonNode = bars[0].StartNode;
			}
			else if (bars[0].EndNode == bars[1].StartNode || bars[0].EndNode == bars[1].EndNode)
			{
				commonNode = bars[0].EndNode;
			}

			// Four tests are tried in turn, and the first match wins. An end of bars[1] lying on
			// bars[0] makes bars[0] the column; an end of bars[0] lying on bars[1] makes bars[1]
			// the column.
			if (commonNode == -1)
			{
				// An end of one bar may lie on the other bar
				var nodeA = nodesSrv.Get(bars[0].StartNode) as IRobotNode;
				var nodeB = nodesSrv.Get(bars[0].EndNode) as IRobotNode;
				var nodeC = nodesSrv.Get(bars[1].StartNode) as IRobotNode;
				// The tested node lies on bars[0] when it is within the tolerance of its line and
				// between its two nodes.
				if (IsNodeOnBar(nodeA, nodeB, nodeC, tolerance))
				{
					commonNode = bars[1].StartNode;
					isInnerNode = true;
					columnIndex = 0;
					beamIndex = 1;
				}

				if (!isInnerNode)
				{
					nodeC = nodesSrv.Get(bars[1].EndNode) as IRobotNode;
					if (IsNodeOnBar(nodeA, nodeB, nodeC, tolerance))
					{
						commonNode = bars[1].EndNode;
						isInnerNode = true;
						columnIndex = 0;
						beamIndex = 1;
					}
				}

				if (!isInnerNode)
				{
					nodeA = nodesSrv.Get(bars[1].StartNode) as IRobotNode;
					nodeB = nodesSrv.Get(bars[1].EndNode) as IRobotNode;
					nodeC = nodesSrv.Get(bars[0].StartNode) as IRobotNode;
					if (IsNodeOnBar(nodeA, nodeB, nodeC, tolerance))
					{
						commonNode = bars[0].StartNode;
						isInnerNode = true;
						columnIndex = 1;
						beamIndex = 0;
					}
				}

				if (!isInnerNode)
				{
					nodeA = nodesSrv.Get(bars[1].StartNode) as IRobotNode;
					nodeB = nodesSrv.Get(bars[1].EndNode) as IRobotNode;
					nodeC = nodesSrv.Get(bars[0].EndNode) as IRobotNode;
					if (IsNodeOnBar(nodeA, nodeB, nodeC, tolerance))
					{
						commonNode = bars[0].EndNode;
						isInnerNode = true;
						columnIndex = 1;
						beamIndex = 0;
					}
				}
			}

			// Without a shared node the method still continues so that the other checks can report
			// their errors. It returns before any data is written.
			if (commonNode == -1)
			{
				results.ListErrors.Add(Resources.Import_HaveNotCommonNode);
			}

			// One entry per bar, in the same order as bars, so columnIndex and beamIndex select
			// from these lists too.
			var sectionsRSA = new List<IRobotBarSectionData>();
			var materialsRSA = new List<IRobotMaterialData>();
			foreach (var bar in bars)
			{
				var label = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
				sectionsRSA.Add(label.Data as IRobotBarSectionData);
				label = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
				materialsRSA.Add(label.Data as IRobotMaterialData);
			}

			// The column is the bar closer to the vertical
			if (beamIndex == -1 && columnIndex == -1)
			{
				// For a shared end node the column is the bar closest to vertical in either
				// direction. With angles of 10° and 80° to +Z, 10 < 180 − 80, so bar 0 is the
				// column. With 170° and 100°, 100 is not less than 10, so the upward distances 10
				// and 80 are compared and bar 0 is again the column.
				var vertical = new Vector3D(0d, 0d, 1d);
				var firstAngle = Vector3D.AngleBetween(barDirections[0], vertical);
				var secondAngle = Vector3D.AngleBetween(barDirections[1], vertical);
				if (Math.Min(firstAngle, secondAngle) < 180d - Math.Max(firstAngle, secondAngle))
				{
					columnIndex = firstAngle < secondAngle ? 0 : 1;
				}
				else
				{
					columnIndex = 180d - firstAngle < 180d - secondAngle ? 0 : 1;
				}
				beamIndex = 1 - columnIndex;
			}

			if (!IsSectionI(sectionsRSA[columnIndex].ShapeType))
			{
				results.ListErrors.Add(Resources.Import_IncorrectColumnProfile);
			}

			if (!IsSectionI(sectionsRSA[beamIndex].ShapeType))
			{
				results.ListErrors.Add(Resources.Import_IncorrectBeamProfile);
			}

			if (materialsRSA[columnIndex].Type != IRobotMaterialType.I_MT_STEEL)
			{
				results.ListErrors.Add(Resources.Import_IncorrectColumnMaterial);
			}

			if (materialsRSA[beamIndex].Type != IRobotMaterialType.I_MT_STEEL)
			{
				results.ListErrors.Add(Resources.Import_IncorrectBeamMaterial);
			}

			// Bar directions pointing away from the common node
			var directions = new Vector3D[2];
			for (var index = 0; index < 2; index++)
			{
				// The local x axis points from start to end, so it is negated when the common node
				// is the end node. A column rising from the node and a horizontal beam then give
				// 90°.
				directions[index] = bars[index].StartNode == commonNode ? barDirections[index] : -barDirections[index];
			}

			var angle = Vector3D.AngleBetween(directions[0], directions[1]);
			if (angle > 135d)
			{
				results.ListErrors.Add(Resources.Import_IncorrectBeamAngle);
			}

			// Every check has run by this point, so the user sees all problems at once and the
			// project data stays unchanged.
			if (results.ListErrors.Count > 0)
			{
				return;
			}

			var bcfBeam = projectData.Element.ConnData as BCFData;
			// Cleared before the indices and angle below are written. SetConnection is then called
			// once after all of them are set.
			bcfBeam.IsReCalc = false;

			// Sections are matched by name and the first match is reused. An unmatched section is
			// appended and its new last index is stored. The same pattern is repeated for the beam
			// section and for both materials.
			var sections = projectData.General.Sections.Items;
			var sectionRSA = CreateNewSectionFromRSA(sectionsRSA[columnIndex]);
			var foundIndex = -1;
			for (var index = 0; index < sections.Count; index++)
			{
				if (sections[index].Name == sectionRSA.Name)
				{
					foundIndex = index;
					break;
				}
			}

			if (foundIndex != -1)
			{
				bcfBeam.ColumnSection.Index = foundIndex;
			}
			else
			{
				sections.Add(sectionRSA);
				bcfBeam.ColumnSection.Index = sections.Count - 1;
			}

			foundIndex = -1;
			sectionRSA = CreateNewSectionFromRSA(sectionsRSA[beamIndex]);
			for (var index = 0; index < sections.Count; index++)
			{
				if (sections[index].Name == sectionRSA.Name)
				{
					foundIndex = index;
					break;
				}
			}

			if (foundIndex != -1)
			{
				bcfBeam.BeamSection.Index = foundIndex;
			}
			else
			{
				sections.Add(sectionRSA);
				bcfBeam.BeamSection.Index = sections.Count - 1;
			}

			var materials = projectData.General.Materials.Items;
			var materialRSA = CreateNewMaterialFromRSA(materialsRSA[columnIndex]);
			foundIndex = -1;
			for (var index = 0; index < materials.Count; index++)
			{
				if (materials[index].Name == materialRSA.Name)
				{
					foundIndex = index;
					break;
				}
			}

			if (foundIndex != -1)
			{
				bcfBeam.ColumnMaterial.Index = foundIndex;
			}
			else
			{
				materials.Add(materialRSA);
				bcfBeam.ColumnMaterial.Index = materials.Count - 1;
			}

			foundIndex = -1;
			materialRSA = CreateNewMaterialFromRSA(materialsRSA[beamIndex]);
			for (var index = 0; index < materials.Count; index++)
			{
				if (materials[index].Name == materialRSA.Name)
				{
					foundIndex = index;
					break;
				}
			}

			if (foundIndex != -1)
			{
				bcfBeam.BeamMaterial.Index = foundIndex;
			}
			else
			{
				materials.Add(materialRSA);
				bcfBeam.BeamMaterial.Index = materials.Count - 1;
			}

			bcfBeam.Angle = angle;
			BCFData.SetConnection(bcfBeam);
			// The previous imported cases are cleared before the loop adds a fresh set for every
			// supported case.
			projectData.Element.CodeParameters.BeamLength = bars[beamIndex].Length;
			projectData.Issue.BCFCases.Cases.Items.Clear();

			var beam = bars[beamIndex];
			var column = bars[columnIndex];
			IRobotCase loadCase = null;
			var cases = casesSrv.GetAll();
			for (var caseIndex = 1; caseIndex <= cases.Count; caseIndex++)
			{
				loadCase = cases.Get(caseIndex) as IRobotCase;
				var forceName = string.Empty;
				IRobotCodeCombination codeCombination = null;
				var componentCount = 1;
				// Simple and ordinary combination cases give one force set each. A code
				// combination gives one per component. Any other case type is skipped by continue,
				// which moves to the next case.
				switch (loadCase.Type)
				{
					case IRobotCaseType.I_CT_SIMPLE:
						forceName = loadCase.Name;
						break;
					case IRobotCaseType.I_CT_COMBINATION:
						{
							var combination = loadCase as IRobotCaseCombination;
							forceName = string.Format("", combination.Name);
							for (var factorIndex = 1; factorIndex <= combination.CaseFactors.Count; factorIndex++)
							{
								var factor = combination.CaseFactors.Get(factorIndex);
								forceName = forceName + string.Format("", factor.CaseNumber.ToString(), factor.Factor.ToString());
								if (factorIndex < combination.CaseFactors.Count)
								{
									forceName = forceName + "";
								}
							}
						}
						break;
					case IRobotCaseType.I_CT_CODE_COMBINATION:
						codeCombination = loadCase as IRobotCodeCombination;
						componentCount = codeCombination.Components.Count;
						break;
					default:
						continue;
				}

				for (var component = 1; component <= componentCount; component++)
				{
					// A relative position along the beam of 0 means its start node and 1 means its
					// end node. The forces are read at the end that touches the joint.
					var beamPosition = beam.StartNode == commonNode ? 0d : 1d;
					RobotBarForceData beamForce;
					if (codeCombination != null)
					{
						forceName = string.Format("", codeCombination.Name, component.ToString());
						var cmbComponent = codeCombination.Components.Get(component);
						for (var factorIndex = 1; factorIndex <= cmbComponent.Count; factorIndex++)
						{
							var factor = cmbComponent.Get(factorIndex);
							forceName = forceName + string.Format("", factor.CaseNumber.ToString(), factor.Factor.ToString());
							if (factorIndex < cmbComponent.Count)
							{
								forceName = forceName + "";
							}
						}
						// Code combinations need ValueEx with the component number. Other cases
						// use Value without one.
						beamForce = barsForces.ValueEx(beam.Number, loadCase.Number, component, beamPosition);
					}
					else
					{
						beamForce = barsForces.Value(beam.Number, loadCase.Number, beamPosition);
					}

					var forces = new BCFForces();
					forces.Name = forceName;
					// The signs of the axial force and moment are flipped, and the shear sign
					// depends on which beam end is at the joint. This keeps the forces in the same
					// sense whichever way the beam was drawn.
					forces.BeamForces.NBarForce = -beamForce.FX;
					forces.BeamForces.VBarForce = (beam.StartNode == commonNode ? 1d : -1d) * beamForce.FZ;
					forces.BeamForces.Moment = -beamForce.MY;

					if (isInnerNode)
					{
						// Column forces just below and just above the node
						var columnStart = nodesSrv.Get(column.StartNode) as IRobotNode;
						var columnEnd = nodesSrv.Get(column.EndNode) as IRobotNode;
						var joint = nodesSrv.Get(commonNode) as IRobotNode;
						var columnVector = new Vector3D(columnEnd.X - columnStart.X, columnEnd.Y - columnStart.Y, columnEnd.Z - columnStart.Z);
						var jointVector = new Vector3D(joint.X - columnStart.X, joint.Y - columnStart.Y, joint.Z - columnStart.Z);
						// The relative position of the joint along the column: a joint 3 m from
						// the start of a 6 m column gives 0.5. The lower forces are then read at
						// 0.5 − dx and the upper forces at 0.5 + dx.
						var position = jointVector.Length / columnVector.Length;
						var lowForce = codeCombination != null ? barsForces.ValueEx(column.Number, loadCase.Number, component, position - dx) : barsForces.Value(column.Number, loadCase.Number, position - dx);
						var upForce = codeCombination != null ? barsForces.ValueEx(column.Number, loadCase.Number, component, position + dx) : barsForces.Value(column.Number, loadCase.Number, position + dx);
						forces.UpForces.NBarForce = -upForce.FX;
						forces.UpForces.VBarForce = upForce.FZ;
						forces.UpForces.Moment = -upForce.MY;
						forces.LowForces.NBarForce = -lowForce.FX;
						forces.LowForces.VBarForce = -lowForce.FZ;
						forces.LowForces.Moment = -lowForce.MY;
					}
					else
					{
						// Upper column is a connected bar parallel to the column
						var connectedBars = nodesSrv.GetConnectedBars(commonNode.ToString());
						IRobotBar upperBar = null;
						for (var index = 1; index <= connectedBars.Count; index++)
						{
							var connected = barsSrv.Get(connectedBars.Get(index)) as IRobotBar;
							if (connected.Number == column.Number || connected.Number == beam.Number)
							{
								continue;
							}

							connected.GetLocalMtx(out dirX, out dirY, out dirZ, out yAxisX, out yAxisY, out yAxisZ, out zAxisX, out zAxisY, out zAxisZ);
							if (AreParallelVectors(barDirections[columnIndex], new Vector3D(dirX, dirY, dirZ)))
							{
								upperBar = connected;
								break;
							}
						}

						if (upperBar != null)
						{
							var upForce = codeCombination != null ? barsForces.ValueEx(upperBar.Number, loadCase.Number, component, upperBar.StartNode == commonNode ? 0d : 1d) : barsForces.Value(upperBar.Number, loadCase.Number, upperBar.StartNode == commonNode ? 0d : 1d);
							forces.UpForces.NBarForce = -upForce.FX;
							forces.UpForces.VBarForce = upForce.FZ;
							// The moment sign depends on which end of the upper bar is at the
							// joint, as with the beam above.
							forces.UpForces.Moment = (upperBar.StartNode == commonNode ? -1d : 1d) * upForce.MY;
						}
						else
						{
							// No upper column was found, so the upper forces keep the values
							// BCFForces starts with. The flag is left in the import results.
							results.IsChangeBars = true;
						}

						var lowForce = codeCombination != null ? barsForces.ValueEx(column.Number, loadCase.Number, component, column.StartNode == commonNode ? 0d : 1d) : barsForces.Value(column.Number, loadCase.Number, column.StartNode == commonNode ? 0d : 1d);
						forces.LowForces.NBarForce = -lowForce.FX;
						forces.LowForces.VBarForce = -lowForce.FZ;
						forces.LowForces.Moment = (column.StartNode == commonNode ? 1d : -1d) * lowForce.MY;
					}

					projectData.Issue.BCFCases.Add(forces);
				}
			}

			// loadCase holds the last case the loop fetched, including a skipped type. It stays
			// null only when the model has no cases.
			if (loadCase != null)
				results.LoadCaseNumber = string.Format("", loadCase.Number.ToString(), loadCase.Name);
			results.NodeNumber = commonNode.ToString();
			results.PrimaryNumber = beam.Number.ToString();
			results.SecondaryNumber = column.Number.ToString();
		}

		#endregion
		/// <summary>
		/// Обновление связей
		/// </summary>
		/// <param name="projectData"> </param>
		public override void ChangeBarsConnection(ProjectData projectData)
		{
			// Does nothing unless the element's connection data is BCFData.
			var BCFdata = projectData.Element.ConnData as BCFData;
			if (BCFdata != null)
			{
				string primaryNumber, numberSecondary;
				int columnSectionIndex, beamSectionIndex, columnMaterialIndex, beamMaterialIndex;
				double endPlateLower, endPlateUpper;
				double primaryForceX, primaryForceZ, primaryMomentY;
				double secondaryForceX, secondaryForceZ, secondaryMomentY;
				var results = projectData.Element.ResultsImport;
				primaryNumber = results.PrimaryNumber;
				// The primary and secondary bar numbers are exchanged in the import results,
				// together with the section and material indices below.
				numberSecondary = projectData.Element.ResultsImport.SecondaryNumber;
				columnSectionIndex = BCFdata.ColumnSection.Index;
				beamSectionIndex = BCFdata.BeamSection.Index;
				columnMaterialIndex = BCFdata.ColumnMaterial.Index;
				beamMaterialIndex = BCFdata.BeamMaterial.Index;
				results.PrimaryNumber = numberSecondary;
				results.SecondaryNumber = primaryNumber;
				endPlateUpper = BCFdata.EndPlateUpper;
				// Both end plate values are read before the index swap and written back after it,
				// so they end with the values they had before.
				endPlateLower = BCFdata.EndPlateLower;
				//Swap sections and materials
				BCFdata.ColumnSection.Index = beamSectionIndex;
				BCFdata.BeamSection.Index = columnSectionIndex;
				BCFdata.ColumnMaterial.Index = beamMaterialIndex;
				BCFdata.BeamMaterial.Index = columnMaterialIndex;
				BCFdata.EndPlateLower = endPlateLower;
				BCFdata.EndPlateUpper = endPlateUpper;
				// Reset after the swap so the end plate takes the width of Beam.
				BCFdata.EndPlate.Width = BCFdata.Beam.Width;
				primaryForceX = 0;
				primaryForceZ = 0;
				primaryMomentY = 0;
				secondaryForceX = 0;
				secondaryForceZ = 0;
				secondaryMomentY = 0;
				results.GetPrimaryForces(out primaryForceX, out primaryForceZ, out primaryMomentY);
				results.GetSecondaryForces(out secondaryForceX, out secondaryForceZ, out secondaryMomentY);
				// The current force set gets the old secondary forces as beam forces and the old
				// primary forces as lower column forces. The results then store the two sets
				// swapped, so a second call swaps them back.
				var bcfForces = projectData.Issue.CurrentForce as BCFForces;
				bcfForces.BeamForces.NBarForce = secondaryForceX;
				bcfForces.BeamForces.VBarForce = secondaryForceZ;
				bcfForces.BeamForces.Moment = secondaryMomentY;
				bcfForces.LowForces.NBarForce = primaryForceX;
				bcfForces.LowForces.VBarForce = primaryForceZ;
				bcfForces.LowForces.Moment = primaryMomentY;
				//Swap primary and secondary forces
				results.SetSecondaryForces(primaryForceX, primaryForceZ, primaryMomentY);
				results.SetPrimaryForces(secondaryForceX, secondaryForceZ, secondaryMomentY);
			}
		}
		#region Constructors
		public BCFImport()
		{
		}
		#endregion
	}
}
