using System.Windows;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;


namespace EC3
{
	namespace ParametricCon
	{
		internal partial class DrawAndCalcsRTubeEndplate
        {
			/// <summary>
			/// Clears the canvas first so that each redraw replaces the sketch instead of stacking
			/// over the old one.
			/// </summary>
			private void DrawRTubeEndplateStiffeners()
			{
				canvasMonitoring.Children.Clear();
				PrepareCanvas(InitialPointCol, canvasMonitoring, false);

				// The start point sits far enough above the canvas bottom to leave room for three
				// endplate thicknesses plus MaximaEscala.
				Point P0 = new Point(100, canvasMonitoring.Height - Plaq0.Thickness * 3 - MaximaEscala);
				Point P1, P2;

				//Endplate
				EndplateDrawAndCalcs(P0, 3, 1, 1, rTubeEndplateData.Tube, ref Plaq1, canvasMonitoring, App.RTubeEndplateStiffenersPage.yellowLightBrush, true);

				//Column
				Col = new Profile(new Point(P0.X, P0.Y + Plaq0.Thickness * 3 / 2), Profile.ProfileType.H_Shape, 40, 3 * Plaq0.Thickness, 5, 5);
				Col.View = Profile.ViewType.Top;
				// The column is drawn at the same threefold scale as the endplate, with 30 extra
				// units so it runs past the plate.
				Col.Length = rTubeEndplateData.Height * FactorOfRTubeEndplateWithGeometry * 3 + 30;
				Col.Fill = App.RTubeEndplateStiffenersPage.blueBrush;
				Col.Origin = InitialPoint;
				Col.Scale = ViewScale;
				Col.Draw(canvasMonitoring);

				// WPF draws later children on top, so the stiffeners must be added after the
				// column to stay visible.
				DrawStiffeners(canvasMonitoring);

				// Dimensions
				//[l1]
				if(rTubeEndplateData.Stiffener.L1 != 0)
				{
					// A dimension whose value is zero is not drawn, so its label and linked field
					// are hidden too.
					P1 = Plaq1.PathPoints[2];
					P2 = Plaq1.PathPoints[3];
					DimensionL1 = new Dimension(P1, P2, 20, EC3.Properties.Resources.ColBase_l1, Dimension.DimmLocation.HorizontUp);
					DimensionL1.FontSize = 10;
					DimensionL1.LinkedTextBox = App.RTubeEndplateStiffenersPage.txtl1;
					DimensionL1.Origin = InitialPoint;
					DimensionL1.TextScale = FactorDimensionRTubeEndplate;
					DimensionL1.Scale = ViewScale;
					DimensionL1.Draw(canvasMonitoring);
				}

				//[es]
				if(rTubeEndplateData.Stiffener.Es != 0)
				{
					P1 = new Point(P0.X, Plaq1.PathPoints[0].Y);
					P2 = Plaq1.PathPoints[1];
					// For a negative es the end points are swapped and the negative label is used,
					// so the dimension reads in the opposite direction.
					if(rTubeEndplateData.Stiffener.Es < 0)
						DimensionEs = new Dimension(P2, P1, Plaq1.Width + 20, EC3.Properties.Resources.ColBase_es_Negative, Dimension.DimmLocation.HorizontUp);
					else
						DimensionEs = new Dimension(P1, P2, Plaq1.Width + 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp);
					DimensionEs.FontSize = 20;
					DimensionEs.LinkedTextBox = App.RTubeEndplateStiffenersPage.txtes;
					DimensionEs.Origin = InitialPoint;
					DimensionEs.TextScale = FactorDimensionRTubeEndplate;
					DimensionEs.Scale = ViewScale;
					DimensionEs.Draw(canvasMonitoring);
				}

				//[h1]
				if(rTubeEndplateData.Stiffener.H1 != 0)
				{
					// The h1 dimension uses a 30 offset and h uses 60, so the two vertical
					// dimensions on the left do not overlap.
					P1 = new Point(P0.X, Plaq1.PathPoints[0].Y);
					P2 = new Point(P1.X, Plaq1.PathPoints[1].Y);
					DimensionH1 = new Dimension(P1, P2, 30, EC3.Properties.Resources.ColBase_h1, Dimension.DimmLocation.VerticalLeft);
					DimensionH1.FontSize = 10;
					DimensionH1.LinkedTextBox = App.RTubeEndplateStiffenersPage.txth1;
					DimensionH1.Origin = InitialPoint;
					DimensionH1.TextScale = FactorDimensionRTubeEndplate;
					DimensionH1.Scale = ViewScale;
					DimensionH1.Draw(canvasMonitoring);
				}

				//[h]
				P1 = new Point(P0.X, Plaq1.PathPoints[0].Y);
				// The h dimension is always drawn, whatever its value.
				P2 = Plaq1.PathPoints[2];
				DimensionH = new Dimension(P1, P2, 60, EC3.Properties.Resources.ColBase_h, Dimension.DimmLocation.VerticalLeft);
				DimensionH.FontSize = 10;
				DimensionH.LinkedTextBox = App.RTubeEndplateStiffenersPage.txth;
				DimensionH.Origin = InitialPoint;
				DimensionH.TextScale = FactorDimensionRTubeEndplate;
				DimensionH.Scale = ViewScale;
				DimensionH.Draw(canvasMonitoring);
			}

			private void BitacoraDrawsMonitorForces()
			{	
				Forces afV, afN, afM;
				Point P0, P1;
				canvasForces.Children.Clear();

				// The tube is centred on the force canvas, and the force symbols are placed
				// relative to that centre.
				P0 = new Point(canvasForces.Width / 2, canvasForces.Height / 2);
				DrawTubeFrontView(P0, canvasForces, true);

				//Force and moments
				P1 = new Point(P0.X, P0.Y - rTubeEndplateData.Endplate.Height / 2 * FactorOfRTubeEndplateWithGeometry - MaximaEscala - 20 - 20);

				afV = new Forces(new Point(P1.X - 30, P1.Y + 30), Forces.TypeOfForce.Moment, Forces.MomentDirectionsForceValues.Clockwise, "Down forces[N]");
				afV.LinkedTextBox = EC3.App.RTubeEndplateForcesPage.txtBarV;
				afV.Draw(canvasForces);

				afN = new Forces(new Point(P1.X, P1.Y), Forces.TypeOfForce.AxialForce, Forces.MomentDirectionsForceValues.Clockwise, EC3.Properties.Resources.All_N);
				afN.LinkedTextBox = EC3.App.RTubeEndplateForcesPage.txtBarN;
				afN.Draw(canvasForces);

				// This symbol is raised by MaximaEscala above the axial force so that the two do
				// not overlap.
				afM = new Forces(new Point(P1.X - 30, P1.Y - MaximaEscala), Forces.TypeOfForce.Moment, Forces.MomentDirectionsForceValues.CounterClockwise, "Up forces[N]");
				afM.LinkedTextBox = EC3.App.RTubeEndplateForcesPage.txtBarM;
				afM.Draw(canvasForces);
			}
		}
	}
}
