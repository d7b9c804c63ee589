/*
 * Draws two diagrams onto WPF canvases held as fields: a top view of an endplate with its
 * stiffener plate, a gray H-shape profile and up to four dimension lines, and a column view with
 * three force symbols. Each dimension and force symbol is linked to a text box on the stiffeners
 * or forces page. The stiffener drawing depends on order: DrawStiffenerPlate fills plate9 through
 * ref before its PathPoints are read for the dimensions. Both methods clear their canvas first, so
 * a redraw replaces the old picture instead of stacking on it.
 */
using System.Windows;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;
using Forces = BraveRex.OldControls.Forces;


namespace EC3.Draw
{
		internal partial class RTubeEndplateDraw
        {
			/// <summary>
			/// Redraws fourthCanvas from endplateData; a dimension whose value is zero is left out.
			/// </summary>
			private void DrawRTubeEndplateStiffeners()
			{
				fourthCanvas.Children.Clear();
				CreateBackColumnSupDraw(rightCenter, fourthCanvas, false);

				// The start point sits far enough above the canvas bottom to leave room for three
				// endplate thicknesses plus MarkerSize.
				Point P0 = new Point(100, fourthCanvas.Height - plate5.Thick * 3 - MarkerSize);
				Point P1, P2;

				//Endplate
				DrawStiffenerPlate(P0, 3, 1, 1, endplateData.ColumnLarge, ref plate9, fourthCanvas, System.Windows.Media.Brushes.Black, true);

				//Column
				profile5 = new Profile(new Point(P0.X, P0.Y + plate5.Thick * 3 / 2), Profile.ProfileType.H_Shape, 40, 3 * plate5.Thick, 5, 5);
				profile5.View = Profile.ViewType.Top;
				// The profile length is three times the scaled E1+E2 plus a 30 margin, e.g. E1=40,
				// E2=60, UnitScale=1 gives 330.
				profile5.Length = (endplateData.E1 + endplateData.E2) * UnitScale * 3 + 30;
				profile5.StrokeColor = System.Windows.Media.Brushes.Gray;
				profile5.ScaleTransOrigin = leftCenter;
				profile5.StrockeThickness = sideScale;
				profile5.Draw(fourthCanvas);

				// The column corners are drawn after the profile, so they are painted over it.
				DrawColumnCorners(fourthCanvas, true);

				// Dimensions
				//[l1]
				if(endplateData.WebStiffeners.L1 != 0)
				{
					// l1 spans the plate9 path from its third to its fourth point.
					P1 = plate9.PathPoints[2];
					P2 = plate9.PathPoints[3];
					dimension11 = new Dimension(P1, P2, 20, EC3.Properties.Resources.ColBase_l1, Dimension.DimmLocation.HorizontUp);
					dimension11.TextSize = 10;
					dimension11.TextBoxControl = EC3.App.RTubeEndplateStiffenersPage.txtl1;
					dimension11.ScaleTransOrigin = leftCenter;
					dimension11.TextScale = sideHeightScale;
					dimension11.StrockeThickness = sideScale;
					dimension11.Draw(fourthCanvas);
				}

				//[es]
				if(endplateData.WebStiffeners.Es != 0)
				{
					P1 = new Point(P0.X, plate9.PathPoints[0].Y);
					P2 = plate9.PathPoints[1];
					// A negative Es swaps the endpoints, which reverses the direction of the
					// dimension.
					if(endplateData.WebStiffeners.Es < 0)
						dimension12 = new Dimension(P2, P1, plate9.Width + 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp);
					else
						dimension12 = new Dimension(P1, P2, plate9.Width + 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp);
					// es uses text size 20, while the other dimensions use 10.
					dimension12.TextSize = 20;
					dimension12.TextBoxControl = EC3.App.RTubeEndplateStiffenersPage.txtes;
					dimension12.ScaleTransOrigin = leftCenter;
					dimension12.TextScale = sideHeightScale;
					dimension12.StrockeThickness = sideScale;
					dimension12.Draw(fourthCanvas);
				}

				//[h1]
				if(endplateData.WebStiffeners.H1 != 0)
				{
					P1 = new Point(P0.X, plate9.PathPoints[0].Y);
					P2 = new Point(P1.X, plate9.PathPoints[1].Y);
					dimension13 = new Dimension(P1, P2, 30, EC3.Properties.Resources.ColBase_h1, Dimension.DimmLocation.VerticalLeft);
					dimension13.TextSize = 10;
					dimension13.TextBoxControl = EC3.App.RTubeEndplateStiffenersPage.txth1;
					dimension13.ScaleTransOrigin = leftCenter;
					dimension13.TextScale = sideHeightScale;
					dimension13.StrockeThickness = sideScale;
					dimension13.Draw(fourthCanvas);
				}

				//[h]
				P1 = new Point(P0.X, plate9.PathPoints[0].Y);
				// h is always drawn, without the nonzero check the other dimensions have; its
				// offset of 60 against h1's 30 sets it farther out on the left.
				P2 = plate9.PathPoints[2];
				dimension14 = new Dimension(P1, P2, 60, EC3.Properties.Resources.ColBase_h, Dimension.DimmLocation.VerticalLeft);
				dimension14.TextSize = 10;
				dimension14.TextBoxControl = EC3.App.RTubeEndplateStiffenersPage.txth;
				dimension14.ScaleTransOrigin = leftCenter;
				dimension14.TextScale = sideHeightScale;
				dimension14.StrockeThickness = sideScale;
				dimension14.Draw(fourthCanvas);
			}

			/// <summary>
			/// Redraws thirdCanvas with the column centred and the V, N and M symbols placed above
			/// the endplate.
			/// </summary>
			private void BitacoraDrawsMonitorForces()
			{	
				Forces afV, afN, afM;
				Point P0, P1;
				thirdCanvas.Children.Clear();

				P0 = new Point(thirdCanvas.Width / 2, thirdCanvas.Height / 2);
				CreateColumnSupDraw(P0, thirdCanvas, true);

				//Force and moments
				P1 = new Point(P0.X, P0.Y - endplateData.EndPlate.Height / 2 * UnitScale - MarkerSize - 20 - 20);

				// P1 lies half the scaled endplate height plus MarkerSize plus 40 above the
				// centre; with height 200, UnitScale 1, MarkerSize 10 and a centre Y of 200, that
				// gives 50. The V symbol sits 30 left of and 30 below P1.
				afV = new Forces(new Point(P1.X - 30, P1.Y + 30), Forces.Direction.Right, Forces.FType.Moment, "Down forces[N]");
				afV.TextBoxControl = EC3.App.RTubeEndplateForcesPage.txtBarV;
				afV.Draw(thirdCanvas);

				// N is the only symbol placed exactly at P1.
				afN = new Forces(new Point(P1.X, P1.Y), Forces.Direction.Down, Forces.FType.LineForce, EC3.Properties.Resources.All_N);
				afN.TextBoxControl = EC3.App.RTubeEndplateForcesPage.txtBarN;
				afN.Draw(thirdCanvas);

				// This symbol is raised by MarkerSize above the axial force so that the two do
				// not overlap.
				afM = new Forces(new Point(P1.X - 30, P1.Y - MarkerSize), Forces.Direction.Left, Forces.FType.Moment, "Up forces[N]");
				afM.TextBoxControl = EC3.App.RTubeEndplateForcesPage.txtBarM;
				afM.Draw(thirdCanvas);
			}
		}
}
