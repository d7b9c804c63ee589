/*
 * Exposes the profile's dimensions and transforms through IDraw and renders the profile onto a
 * canvas. Draw clears every figure, geometry, transform and list left by an earlier call, then
 * lets a shape method chosen by profileType fill the figures. It wraps the result in one Path
 * under a scale-then-rotate transform group, which the gap lines and axes share. Setting
 * RotationAngle or ScaleFactor changes those transforms directly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraveRex.OldControls {
	public partial class Profile : IDraw {
		public bool IsSensitive { get { return isHighlighted; } set { isHighlighted = value; } }
		public double Height { get { return height; } set { height = value; } }
		public double Width { get { return width; } set { width = value; } }
		public double Length { get { return extraLength; } set { extraLength = value; } }
		public double ra { get { return rootRadius; } set { rootRadius = value; } }
		public double rs { get { return toeRadius; } set { toeRadius = value; } }
		public double tf { get { return flangeThickness; } set { flangeThickness = value; } }
		public double tw { get { return webThickness; } set { webThickness = value; } }
		public double StratAxisLength { get { return offsetX; } set { offsetX = value; } }
		public double EndAxisLength { get { return offsetY; } set { offsetY = value; } }
		public double MiddleDistance { get { return edgeOffset; } set { edgeOffset = value; } }
		
		public double RotationAngle {
			get {
				return this.angle;
			}
			set {
				this.angle = value;
				// This rotate transform is the one Draw places in transformGroup, so a drawn
				// profile turns without a new Draw; CutByObject is also run again on an existing
				// hitGeometry.
				this.rotateTransform.Angle = this.angle;
				if(this.hitGeometry != null) {
					CutByObject(this.hitGeometry);
				}
			}
		}

		public double ScaleFactor {
			get { return scaleX; }
			set {
				scaleX = value;
				// One factor drives both axes, so the scaling is always uniform.
				this.scaleTransform.ScaleX = this.scaleX;
				this.scaleTransform.ScaleY = this.scaleX;
				DrawCanvasUtils.ModifyTransPoint(this.dragStartPoint, ref this.scaleReferenceStart, this.scaleX);
			}
		}

		public double StrockeThickness { get { return scaleY; } set { scaleY = value; } }

		public void Draw(Canvas canvas) {
			this.canvas = canvas;

			//Reset the previous drawing
			this.figure1.Segments.Clear();
			this.figure2.Segments.Clear();
			this.figure3.Segments.Clear();
			this.figure4.Segments.Clear();
			this.figure5.Segments.Clear();
			this.figure6.Segments.Clear();
			this.figure7.Segments.Clear();
			this.pathGeometry.Figures.Clear();
			this.combinedGeometry.Geometry1 = null;
			this.combinedGeometry.Geometry2 = null;
			this.transformGroup.Children.Clear();
			this.profilePath.Data = null;
			// The points and paths lists are cleared as well, so a repeated Draw keeps no entries
			// from the last call.
			this.points.Clear();
			this.paths.Clear();

			//Profile direction
			if(this.direction == Direction.Left) {
				// A left-facing profile is drawn with a negated extraLength, and the flip after
				// the shape methods restores it. For example, 500 becomes -500 while drawing and
				// 500 again afterwards, so Length keeps its sign.
				this.extraLength *= -1d;
			}

			switch(this.profileType) {
				case ProfileType.LL_Shape:
					DrawAsLLShape();
					break;
				case ProfileType.H_Shape:
					DrawAsHShape();
					break;
				case ProfileType.CJ_Shape:
					DrawAsCJShape();
					break;
				case ProfileType.HH_Shape:
					DrawAsHHShape();
					break;
				case ProfileType.O_Shape:
					DrawAsOShape();
					break;
				case ProfileType.D_Shape:
					DrawAsDShape();
					break;
				case ProfileType.L_Shape:
					DrawAsLShape();
					break;
				case ProfileType.C_Shape:
					DrawAsCShape();
					break;
				case ProfileType.JC_Shape:
					DrawAsJCShape();
					break;
				case ProfileType.T_Shape:
					DrawAsTShape();
					break;
				default:
					break;
			}

			if(this.direction == Direction.Left) {
				this.extraLength *= -1d;
			}

			// TransformGroup applies its children in order, so the profile is scaled first and
			// then rotated.
			this.transformGroup.Children.Add(this.scaleTransform);
			this.transformGroup.Children.Add(this.rotateTransform);

			//Draw the profile
			this.profilePath.Name = this.typeName;
			this.profilePath.Stroke = this.strokeBrush;
			this.profilePath.StrokeThickness = this.scaleY;
			this.profilePath.Fill = this.fillBrush;
			// Round and D sections are shown through combinedGeometry; every other case shows the
			// figures in pathGeometry.
			if((this.profileType == ProfileType.O_Shape || this.profileType == ProfileType.D_Shape)
				&& this.viewType == ViewType.Section) {
				this.profilePath.Data = this.combinedGeometry;
			} else {
				this.profilePath.Data = this.pathGeometry;
			}
			this.profilePath.RenderTransform = this.transformGroup;
			this.paths.Add(this.profilePath);
			this.profilePath.Clip = this.geometry;
			this.profilePath.Tag = Tag;
			canvas.Children.Add(this.profilePath);

			//Gap lines if it's a side or top view
			if(this.View == ViewType.Side || this.View == ViewType.Top) {
				//Gap start line
				this.startGapLine = new GapLine(PathPoints[1], PathPoints[2]);
				// The gap lines join path points 1 and 2 at the start and points 0 and 3 at the
				// end, so these views need PathPoints up to index 3; sharing transformGroup keeps
				// the lines aligned with the profile.
				startGapLine.Stroke = Brushes.Black;
				startGapLine.RenderTransform = this.transformGroup;
				startGapLine.IsGapLine = this.IsStartGaped;
				//Gap end line
				this.endGapLine = new GapLine(PathPoints[0], PathPoints[3]);
				endGapLine.Stroke = Brushes.Gray;
				endGapLine.RenderTransform = this.transformGroup;
				endGapLine.IsGapLine = this.IsEndGaped;

				axisX.Stroke = Brushes.Black;
				axisX.RenderTransform = this.transformGroup;

				canvas.Children.Add(this.startGapLine);
				canvas.Children.Add(this.endGapLine);
				canvas.Children.Add(this.axisX);
				// Side and top views stop here, so axisY is never added for them.
				return;
			}

			//Axis lines
			if(this.axisX != null) {
				axisX.Stroke = Brushes.Black;
				axisX.RenderTransform = this.transformGroup;
				canvas.Children.Add(this.axisX);
			}
			if(this.axisY != null) {
				axisY.Stroke = Brushes.Black;
				axisY.RenderTransform = this.transformGroup;
				canvas.Children.Add(this.axisY);
			}
		}
	}
}
