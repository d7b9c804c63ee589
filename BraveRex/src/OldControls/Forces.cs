/*
 * Draws one load symbol onto a WPF Canvas: a straight arrow for a line force, or a half-circle arc
 * with an arrowhead for a moment, each with a text label. Draw is the entry point. It clears the
 * shared geometry and transform groups, then calls DrawLineForce or DrawMoment by force type to
 * fill MarkGeom and place the TextBlock. It then applies stroke, transforms and tags, and adds
 * both elements to the canvas. Property setters write into the same transform objects that Draw
 * puts into the render groups, so once Draw has run, rotation and scale changes show at once.
 * Mouse handlers recolour the symbol and focus an attached editing control while IsSensitive is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BraveRex.OldControls {
	public class Forces : IDraw {

		#region IDraw Members

		/// <summary>
		/// When false, the mouse handlers neither highlight the symbol nor focus TextBoxControl.
		/// </summary>
		bool isSensitive = true;
		public bool IsSensitive {
			get { return isSensitive; }
			set { isSensitive = value; }
		}
		public bool IsDashed { get; set; }

		double fontScale = 1;

		double thickness = 1;
		/// <summary>
		/// Multiplies the base width held in Thickness; Draw sets the stroke width to their
		/// product, 3 × 1 = 3 with the defaults.
		/// </summary>
		public double StrockeThickness { 
			get { return thickness; } 
			set { thickness = value; }
		}

		double angle = 0;
		public double RotationAngle {
			get { return angle; }
			set {
				angle = value;
				// Updates the transforms Draw places in the render groups, so a drawn symbol and
				// its label rotate without another Draw.
				RotateTransform.Angle = angle;
				textRotateTransform.Angle = angle;
			}
		}

		double scale = 1;
		public double ScaleFactor {
			get { return scale; }
			set {
				scale = value;
				// No scale centre is set, so scaling pivots on each element's local origin rather
				// than on TransformOrigin.
				ScaleTransform.ScaleX = value;
				ScaleTransform.ScaleY = value;
				textScaleTransform.ScaleX = value;
				textScaleTransform.ScaleY = value;
			}
		}

		double textSize = 20;
		public double TextSize {
			get { return textSize; }
			set {
				textSize = value;
				// DrawLineForce and DrawMoment reassign FontSize from textSize, so the value set
				// here lasts only until the next Draw.
				TextBlock.FontSize = value * fontScale;
			}
		}
		/// <summary>
		/// Length of the arrow shaft, and for a moment the distance between the arc's endpoints;
		/// the arc radius is half of it.
		/// </summary>
		double size = 60;
		public double Size {
			get { return size; }
			set { size = value; }
		}

		double force = 3;
		/// <summary>
		/// Despite its name, this is the base stroke width that Draw multiplies by
		/// StrockeThickness.
		/// </summary>
		public double Thickness {
			get { return force; }
			set { force = value; }
		}
		List<double> dashArray;
		public List<double> DashArray {
			get { return dashArray; }
			set { dashArray = value; }
		}

		string textString;
		public string Text {
			get { return textString; }
			set {
				TextBlock.Text = value;
				textString = value;
				TextBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
				TextBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;
			}
		}

		Point start;
		public Point Start {
			get { return start; }
			set { start = value; }
		}

		Point transformOrigin;
		public Point TransformOrigin {
			get { return transformOrigin; }
			set {
				transformOrigin = value;
				// Only the symbol's rotation pivot is set here; the label's pivot is derived from
				// this point at every Draw.
				RotateTransform.CenterX = value.X;
				RotateTransform.CenterY = value.Y;
			}
		}

		Point textTransformOrigin;
		public Point TextTransformOrigin {
			get { return textTransformOrigin; }
			set {
				// Any value set here is replaced at the next Draw, which recomputes the label
				// pivot from TransformOrigin.
				textTransformOrigin = value;
				textRotateTransform.CenterX = value.X;
				textRotateTransform.CenterY = value.Y;
			}
		}

		EC3Collection<Point> points = new EC3Collection<Point>();

		SolidColorBrush strokeColor = Brushes.Black;
		public SolidColorBrush StrokeColor {
			get { return strokeColor; }
			set { strokeColor = value; }
		}

		SolidColorBrush selectedColor = Brushes.Red;
		public SolidColorBrush SelectedColor {
			get { return selectedColor; }
			set { selectedColor = value; }
		}

		Path markPath = new Path();
		public Path MarkPath {
			get { return markPath; }
			protected set { markPath = value; }
		}
		GeometryGroup markGeom = new GeometryGroup();
		public GeometryGroup MarkGeom {
			get { return markGeom; }
			protected set { markGeom = value; }
		}

		TextBlock textBlock = new TextBlock();
		public TextBlock TextBlock {
			get { return textBlock; }
			protected set { textBlock = value; }
		}

		public Control TextBoxControl { get; set; }

		ScaleTransform ScaleTransform = new ScaleTransform();
		RotateTransform RotateTransform = new RotateTransform();
		TransformGroup transGroup = new TransformGroup();
		ScaleTransform textScaleTransform = new ScaleTransform();
		RotateTransform textRotateTransform = new RotateTransform();
		TransformGroup textTransGroup = new TransformGroup();

		/// <summary>
		/// Sign multipliers for the moment arrowhead; Draw resets them before each DrawMoment call,
		/// and they stay -1 until then.
		/// </summary>
		int SI = -1;
		int SJ = -1;

		public enum FType { Moment, LineForce };
		FType type;
		public FType ForceType {
			get { return type; }
			set { type = value; }
		}

		public enum Position { Left, Right, Up, Down };
		Position textPos;
		public Position TextPosition {
			get { return textPos; }
			set { textPos = value; }
		}

		public enum Direction { Left, Right, Up, Down };
		Direction dir;
		public Direction ForceDirection {
			get { return dir; }
			set { dir = value; }
		}
		
		SweepDirection sweepDir = SweepDirection.Clockwise;
		public SweepDirection MomentDirection {
			get { return sweepDir; }
			set { sweepDir = value; }
		}

		SolidColorBrush txtClr;
		public SolidColorBrush ForceTextColor {
			get { return txtClr; }
			set { txtClr = value; }
		}

		/// <summary>
		/// The shape and the label get the same three handlers, so hovering over or clicking either
		/// one highlights both.
		/// </summary>
		void AssignEventHanlders() {
			// force callback functions for highlighting of the force
			MarkPath.MouseEnter += new MouseEventHandler(OnMouseEnter);
			MarkPath.MouseLeave += new MouseEventHandler(OnMouseLeave);
			MarkPath.MouseLeftButtonUp += new MouseButtonEventHandler(OnMouseLeftButtonUp);
			TextBlock.MouseEnter += new MouseEventHandler(OnMouseEnter);
			TextBlock.MouseLeave += new MouseEventHandler(OnMouseLeave);
			TextBlock.MouseLeftButtonUp += new MouseButtonEventHandler(OnMouseLeftButtonUp);
		}

		/// <summary>
		/// dir is not assigned, so it keeps the enum default Direction.Left.
		/// </summary>
		public Forces(Point start) {
			this.start = start;
			this.textString = "F";
			this.type = FType.LineForce;
			AssignEventHanlders();
		}

		/// <summary>
		/// Moments default to Down and line forces to Right, both with an empty label.
		/// </summary>
		public Forces(Point start, FType type) {
			this.start = start;
			this.type = type;
			switch(type) {
				case FType.Moment:
					this.textString = "";
					this.dir = Direction.Down;
					break;
				case FType.LineForce:
					this.textString = "";
					this.dir = Direction.Right;
					break;
			}
			AssignEventHanlders();
		}

		/// <summary>
		/// text may be any string, but DrawMoment reads Text.Length, so a moment needs a non-null
		/// text.
		/// </summary>
		public Forces(Point start, Direction dir, FType type, string text) {
			this.start = start;
			this.dir = dir;
			this.type = type;
			this.textString = text;
			AssignEventHanlders();
		}

		//draw the content of this object to the specified canvas
		public void Draw(Canvas canvas) {
			// Clearing first lets Draw run again on the same object without stacking old geometry
			// or duplicate transforms in the groups.
			MarkGeom.Children.Clear();
			transGroup.Children.Clear();
			textTransGroup.Children.Clear();
			MarkPath.Data = null;

			if(type == FType.LineForce) {
				DrawLineForce(canvas);
			} else if(type == FType.Moment) {
				// SI and SJ flip the arrowhead strokes. They are 1 for a clockwise moment and
				// -1 otherwise.
				if(sweepDir == SweepDirection.Clockwise) {
					SJ = 1;
					SI = 1;
				} else {
					SJ = -1;
					SI = -1;
				}
				DrawMoment(canvas);
			}

			MarkPath.Data = MarkGeom;
			MarkPath.Stroke = strokeColor;
			MarkPath.StrokeThickness = force * thickness;
			if(dashArray != null) {
				for(int i = 0; i < dashArray.Count; i++) {
					MarkPath.StrokeDashArray.Add(dashArray[i]);
				}
			}

			// The Draw helpers write the textTransformOrigin field directly, bypassing its setter,
			// so the label's rotation centre is synced here.
			textRotateTransform.CenterX = textTransformOrigin.X;
			textRotateTransform.CenterY = textTransformOrigin.Y;
			// A TransformGroup applies its children in order: rotation about the pivot comes
			// before scaling, so the pivot is in unscaled coordinates.
			transGroup.Children.Add(RotateTransform);
			transGroup.Children.Add(ScaleTransform);
			textTransGroup.Children.Add(textRotateTransform);
			textTransGroup.Children.Add(textScaleTransform);
			MarkPath.RenderTransform = transGroup;
			TextBlock.RenderTransform = textTransGroup;

			MarkPath.SetValue(FrameworkElement.TagProperty, ShapeNames.Forces);
			TextBlock.SetValue(FrameworkElement.TagProperty, ShapeNames.ForcesText);

			// Both elements are added as children on every call, so a caller that redraws onto a
			// canvas must first remove them from it.
			canvas.Children.Add(MarkPath);
			canvas.Children.Add(TextBlock);
		}

		#endregion

		void DrawLineForce(Canvas c) {
			// p1 becomes the arrow tip at distance Size from start, which is the tail; p2 becomes
			// the label anchor.
			Point p1 = new Point(start.X, start.Y);
			Point p2 = new Point(start.X, start.Y);
			Point arrow1, arrow2;

			switch(dir) {
				case Direction.Up:
					p1.Y -= size;
					arrow1 = new Point(p1.X - 7, p1.Y + 15);
					arrow2 = new Point(p1.X + 7, p1.Y + 15);
					p2.X += 5;
					p2.Y -= size / 2;
					// Raises the label by half the text size so it sits roughly centred on the
					// shaft midpoint, 5 units to its right.
					p2.Y -= textSize / 2;
					Canvas.SetLeft(TextBlock, p2.X);
					Canvas.SetTop(TextBlock, p2.Y);
					break;
				case Direction.Left:
					p1.X -= size;
					arrow1 = new Point(p1.X + 15, p1.Y - 7);
					arrow2 = new Point(p1.X + 15, p1.Y + 7);
					p2.X -= size / 2;
					// Right and bottom anchoring reads the canvas's set Width and Height, not its
					// rendered size, so both must be set on the canvas.
					Canvas.SetRight(TextBlock, c.Width - p2.X);
					Canvas.SetBottom(TextBlock, c.Height - p2.Y);
					break;
				case Direction.Down:
					p1.Y += size;
					arrow1 = new Point(p1.X - 7, p1.Y - 15);
					arrow2 = new Point(p1.X + 7, p1.Y - 15);
					p2.X += 5;
					p2.Y += size / 2;
					p2.Y -= textSize;
					Canvas.SetLeft(TextBlock, p2.X);
					Canvas.SetTop(TextBlock, p2.Y);
					break;
				case Direction.Right:
				default:
					p1.X += size;
					// Example: start (100,100), Size 60 gives tip (160,100) and head strokes to
					// (145,93) and (145,107); each head line runs 15 back and 7 aside.
					arrow1 = new Point(p1.X - 15, p1.Y - 7);
					arrow2 = new Point(p1.X - 15, p1.Y + 7);
					p2.X += size / 2;
					// In the example p2 is (130,100), so the label's bottom-right corner sits at
					// the shaft midpoint, above the shaft.
					Canvas.SetRight(TextBlock, c.Width - p2.X);
					Canvas.SetBottom(TextBlock, c.Height - p2.Y);
					break;
			}

			MarkGeom.Children.Add(new LineGeometry(start, p1));
			MarkGeom.Children.Add(new LineGeometry(p1, arrow1));
			MarkGeom.Children.Add(new LineGeometry(p1, arrow2));
			MarkPath.Data = MarkGeom;

			TextBlock.Text = Text;
			TextBlock.FontSize = textSize;
			TextBlock.Foreground = Brushes.Black;
			// Expresses the symbol's pivot relative to the label anchor p2, so that both rotate
			// about the same canvas point when the label's corner sits at p2.
			textTransformOrigin.X = transformOrigin.X - p2.X;
			textTransformOrigin.Y = transformOrigin.Y - p2.Y;
		}

		void DrawMoment(Canvas c) {
			Point p1 = new Point(start.X, start.Y);
			Point p2 = new Point(start.X, start.Y);
			// Rough label width: text size times character count, e.g. 20 × 2 = 40 for a
			// two-letter label.
			double cords = textSize * Text.Length;
			Point c1, c2;

			// Only Right and Down place the label on the canvas; Up, Left and the default case
			// leave its position as it was.
			switch(dir) {
				case Direction.Up:
					p1.Y -= size;
					c1 = new Point(p1.X + 12 * SJ, p1.Y - 10 * SI);
					c2 = new Point(p1.X + 15 * SJ, p1.Y + 5 * SI);
					break;
				case Direction.Right:
					p1.X += size;
					c1 = new Point(p1.X - 10, p1.Y - 12 * SI);
					c2 = new Point(p1.X + 5, p1.Y - 15 * SI);
					p2.X += size / 2 + cords / 2;
					if(sweepDir == SweepDirection.Clockwise) {
						p2.Y -= size / 2;
						Canvas.SetBottom(TextBlock, c.Height - p2.Y);
					} else {
						// SI is -1 here, so this moves p2 down by Size / 2 and a counterclockwise
						// moment's label sits below start rather than above it.
						p2.Y -= size / 2 * SI;
						Canvas.SetTop(TextBlock, p2.Y);
					}
					Canvas.SetRight(TextBlock, c.Width - p2.X);
					break;
				case Direction.Left:
					p1.X -= size;
					c1 = new Point(p1.X + 12 * SJ, p1.Y - 10 * SI);
					c2 = new Point(p1.X + 15 * SJ, p1.Y + 5 * SI);
					break;
				case Direction.Down:
					p1.Y += size;
					// Example: start (100,100), Size 60, TextSize 20, clockwise: p1 (100,160),
					// head strokes to (112,150) and (115,165); the label's left edge is at x 130
					// and its bottom at y 150.
					c1 = new Point(p1.X + 12 * SJ, p1.Y - 10 * SI);
					c2 = new Point(p1.X + 15 * SJ, p1.Y + 5 * SI);
					p2.X += size / 2;
					p2.Y += size;
					p2.Y -= textSize / 2;
					Canvas.SetLeft(TextBlock, p2.X);
					Canvas.SetBottom(TextBlock, c.Height - p2.Y);
					break;
				default:
					p1.X += size;
					c1 = new Point(p1.X + 12 * SJ, p1.Y - 10 * SI);
					c2 = new Point(p1.X + 15 * SJ, p1.Y + 5 * SI);
					p2.X += size / 2 + 5;
					p2.Y += size / 2;
					p2.Y -= textSize / 2;
					break;
			}

			// start and p1 are exactly one diameter apart, so the arc is a half circle and
			// sweepDir alone decides which side it bulges toward.
			ArcSegment pathArcSegment = new ArcSegment(p1, new Size(size / 2, size / 2), 180, false, sweepDir, true);
			PathFigure pathMainFigure = new PathFigure();
			PathGeometry pathMainGeometry = new PathGeometry();
			pathMainFigure.StartPoint = start;
			pathMainFigure.Segments.Add(pathArcSegment);
			pathMainGeometry.Figures.Add(pathMainFigure);
			MarkGeom.Children.Add(pathMainGeometry);
			MarkGeom.Children.Add(new LineGeometry(p1, c1));
			MarkGeom.Children.Add(new LineGeometry(p1, c2));
			MarkPath.Data = MarkGeom;

			TextBlock.Text = Text;
			TextBlock.FontSize = textSize;
			TextBlock.Foreground = Brushes.Black;
			textTransformOrigin.X = transformOrigin.X - p2.X;
			// Unlike the line-force version, this adds Size to the vertical offset.
			textTransformOrigin.Y = transformOrigin.Y - p2.Y + size;
		}

		void OnMouseEnter(object snder, MouseEventArgs e) {
			if(this.IsSensitive == true) {
				// The stroke is swapped on the existing path, so the highlight shows without a
				// redraw.
				this.markPath.Stroke = this.selectedColor;
				TextBlock.Foreground = this.selectedColor;
			}
		}

		void OnMouseLeave(object sender, MouseEventArgs e) {
			if(IsSensitive == true) {
				this.markPath.Stroke = this.strokeColor;
				// The label goes back to black, the colour the Draw helpers give it.
				TextBlock.Foreground = Brushes.Black;
			}
		}

		void OnMouseLeftButtonUp(object sender, MouseEventArgs e) {
			if(IsSensitive && TextBoxControl != null) {
				TextBoxControl.Focus();
				// The control is matched by its exact runtime type name, so a subclass with a
				// different name is only focused.
				if(TextBoxControl.GetType().Name.CompareTo("TextBox") == 0) {
					((TextBox)TextBoxControl).SelectAll();
				} else if(TextBoxControl.GetType().Name.CompareTo("ComboBox") == 0) {
					((ComboBox)TextBoxControl).Focusable = true;
				}
			}
		}
	}
}
