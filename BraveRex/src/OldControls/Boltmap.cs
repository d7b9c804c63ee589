/*
 * Draws a group of bolts on a WPF canvas as two Path shapes. A front view shows hole circles with
 * centre crosses, and a side view shows bolt outlines with axis lines. Draw clears the shared
 * geometry groups and then runs the layout method chosen by Type, which works out each bolt centre
 * from InsertionPoint and the spacing lists. Each centre goes through the symbol helpers, which
 * append filled outlines to PathGeom1, centre lines to PathGeom2, and record the point in
 * PathPoints. A scale and a rotation transform are attached to the shapes, so Angle and
 * ScaleFactor move the drawing without rebuilding geometry.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BraveRex.OldControls
{
	public class Boltmap : IDraw
	{
		private bool _isSensitive = false;
		private double _angle = 0.0;
		private double _rotAngle = 0.0;
		private double _scaleFactor = 1.0;
		private double _boltDiam;
		private double _holeDiam;
		private double _length;
		private double _radius;
		private double _strokeThickness = 1.0;
		/// <summary>
		/// Used only for anchor bolts: the part of Length drawn to the right of the bolt centre,
		/// with the rest extending to the left.
		/// </summary>
		private double _effectiveLength = 100.0;
		private int _rows;
		private int _columns;
		private int _boltCount;
		private string _name;
		private Point _insertionPoint;
		private Point _transformOrigin;
		private Point _scaleTransOrigin;
		/// <summary>
		/// Spacings between columns and between rows. The rectangular layout reads only entry 0,
		/// while the irregular and square layouts read every entry and add one bolt per entry after
		/// the first.
		/// </summary>
		private EC3Collection<double> _columnDist = new EC3Collection<double>();
		private EC3Collection<double> _rowDist = new EC3Collection<double>();
		private ViewType _view;
		private BoltType _boltType = BoltType.SimpleBolt;
		private BoltmapType _type;
		private SolidColorBrush _fillColor = Brushes.White;
		private SolidColorBrush _strokeColor = Brushes.Black;
		private SolidColorBrush _selectedColor = Brushes.Red;
		/// <summary>
		/// BoltSymbol carries the filled hole and outline geometry and reacts to the mouse;
		/// BoltmapSymbol carries the thin centre and axis lines.
		/// </summary>
		private Path BoltSymbol = new Path();
		private Path BoltmapSymbol = new Path();
		private GeometryGroup PathGeom1 = new GeometryGroup();
		private GeometryGroup PathGeom2 = new GeometryGroup();
		/// <summary>
		/// BoltTrans scales and BoltmapTrans rotates; both centres follow InsertionPoint unless
		/// ScaleTransOrigin or TransformOrigin is set afterwards.
		/// </summary>
		private ScaleTransform BoltTrans = new ScaleTransform();
		private RotateTransform BoltmapTrans = new RotateTransform();
		private TransformGroup GroupTrans1 = new TransformGroup();
		private TransformGroup GroupTrans2 = new TransformGroup();
		/// <summary>
		/// Has no setter and is appended to but never cleared here, so it grows with every Draw.
		/// Front-view bolts are recorded twice, once by CirclePoint and once by LinePoints.
		/// </summary>
		private EC3Collection<Point> _pathPoints = new EC3Collection<Point>();

		/// <summary>
		/// Defaults to one front-view bolt, 10 units across in both bolt and hole diameter, at the
		/// origin; the mouse handlers are attached once here.
		/// </summary>
		public Boltmap()
		{
			InsertionPoint = new Point( 0.0, 0.0 );
			BoltDiam = 10.0;
			HoleDiam = 10.0;
			Columns = 1;
			Rows = 1;
			Type = BoltmapType.SingleBolt;
			View = ViewType.Front;
			IsSensitive = false;
			StrokeColor = Brushes.Black;
			BoltSymbol.MouseEnter += new MouseEventHandler( Bopath_MouseEnter );
			BoltSymbol.MouseLeave += new MouseEventHandler( Bopath_MouseLeave );
			BoltSymbol.MouseLeftButtonUp += new MouseButtonEventHandler( BoltSymbol_MouseLeftButtonUp );
		}

		/// <summary>
		/// Builds a polar map of count bolts on a circle of diameter diam. BoltDiam and HoleDiam
		/// are not set here and stay at zero until assigned, so holes and crosses have no size
		/// until then.
		/// </summary>
		public Boltmap( System.Windows.Point center, double diam, double rotAngle, int count )
		{
			// The InsertionPoint setter also moves the rotation and scale centres to the centre.
			InsertionPoint = center;
			View = ViewType.Front;
			Type = BoltmapType.PolarMap;
			BoltCount = count;
			Radius = diam / 2.0;
			RotAngle = rotAngle;
			BoltSymbol.MouseEnter += new MouseEventHandler( Bopath_MouseEnter );
			BoltSymbol.MouseLeave += new MouseEventHandler( Bopath_MouseLeave );
			BoltSymbol.MouseLeftButtonUp += new MouseButtonEventHandler( BoltSymbol_MouseLeftButtonUp );
		}

		/// <summary>
		/// Rebuilds all geometry from the current properties and adds both shapes to canvas; the
		/// transforms are re-added to freshly cleared groups on each call.
		/// </summary>
		public void Draw( Canvas canvas )
		{
			PathGeom1.Children.Clear();
			PathGeom2.Children.Clear();
			GroupTrans1.Children.Clear();
			GroupTrans2.Children.Clear();
			BoltSymbol.Data = null;
			BoltmapSymbol.Data = null;

			// Each layout method only appends to PathGeom1, PathGeom2 and PathPoints; a Type with
			// no case leaves both geometries empty.
			switch ( Type )
			{
				case BoltmapType.SingleBolt:
					SimplePath();
					break;
				case BoltmapType.RectangularMap:
					RectangularMapPoints();
					break;
				case BoltmapType.PolarMap:
					PolarMapPoints();
					break;
				case BoltmapType.IrregularMap:
					IrregularMapPoints();
					break;
				case BoltmapType.SquareMap:
					SquareMapPoints();
					break;
			}

			BoltSymbol.Data = PathGeom1;
			BoltSymbol.Stroke = StrokeColor;
			BoltSymbol.Fill = FillColor;
			// Drawn at twice StrockeThickness, which matches the 2.0 restored by the mouse-leave
			// handler when the thickness is at its default of 1.0.
			BoltSymbol.StrokeThickness = StrockeThickness * 2.0;
			BoltSymbol.RenderTransform = GroupTrans1;
			GroupTrans1.Children.Add( BoltTrans );
			GroupTrans1.Children.Add( BoltmapTrans );

			// Centre lines are always blue and drawn at the plain stroke thickness, so they stay
			// thinner than the bolt outlines.
			BoltmapSymbol.Data = PathGeom2;
			BoltmapSymbol.Stroke = Brushes.Blue;
			BoltmapSymbol.StrokeThickness = StrockeThickness;
			BoltmapSymbol.RenderTransform = GroupTrans1;
			GroupTrans2.Children.Add( BoltTrans );
			GroupTrans2.Children.Add( BoltmapTrans );

			// Both shapes carry the same tag, so a hit on either one identifies the bolt map.
			BoltSymbol.Tag = ShapeNames.BoltMap;
			BoltmapSymbol.Tag = ShapeNames.BoltMap;
			canvas.Children.Add( BoltSymbol );
			canvas.Children.Add( BoltmapSymbol );
		}

		public bool IsSensitive
		{
			get { return _isSensitive; }
			set { _isSensitive = value; }
		}

		/// <summary>
		/// Rotation is applied through the render transform, so changing it turns the existing
		/// drawing without calling Draw again.
		/// </summary>
		public double Angle
		{
			get { return _angle; }
			set
			{
				_angle = value;
				BoltmapTrans.Angle = value;
			}
		}

		public double RotAngle
		{
			get { return _rotAngle; }
			set { _rotAngle = value; }
		}

		public double BoltDiam
		{
			get { return _boltDiam; }
			set { _boltDiam = value; }
		}

		public double HoleDiam
		{
			get { return _holeDiam; }
			set { _holeDiam = value; }
		}

		public double Length
		{
			get { return _length; }
			set { _length = value; }
		}

		public double Radius
		{
			get { return _radius; }
			set { _radius = value; }
		}

		/// <summary>
		/// Scales around the scale centre and passes the insertion point and the transform origin
		/// to DrawCanvasUtils.ModifyTransPoint, which receives the origin by reference.
		/// </summary>
		public double ScaleFactor
		{
			get { return _scaleFactor; }
			set
			{
				_scaleFactor = value;
				BoltTrans.ScaleX = _scaleFactor;
				BoltTrans.ScaleY = _scaleFactor;
				DrawCanvasUtils.ModifyTransPoint( _insertionPoint, ref _transformOrigin, _scaleFactor );
			}
		}

		public double StrockeThickness
		{
			get { return _strokeThickness; }
			set { _strokeThickness = value; }
		}

		public int Rows
		{
			get { return _rows; }
			set { _rows = value; }
		}

		public int Columns
		{
			get { return _columns; }
			set { _columns = value; }
		}

		public int BoltCount
		{
			get { return _boltCount; }
			set { _boltCount = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Moves both the rotation and the scale centres to the new point, overriding any earlier
		/// TransformOrigin or ScaleTransOrigin.
		/// </summary>
		public Point InsertionPoint
		{
			get { return _insertionPoint; }
			set
			{
				_insertionPoint = value;
				BoltmapTrans.CenterX = value.X;
				BoltmapTrans.CenterY = value.Y;
				BoltTrans.CenterX = value.X;
				BoltTrans.CenterY = value.Y;
			}
		}

		/// <summary>
		/// Changes only the rotation centre; the scale centre stays where it was.
		/// </summary>
		public Point TransformOrigin
		{
			get { return _transformOrigin; }
			set
			{
				_transformOrigin = value;
				BoltmapTrans.CenterX = value.X;
				BoltmapTrans.CenterY = value.Y;
			}
		}

		public Point ScaleTransOrigin
		{
			get { return _scaleTransOrigin; }
			set
			{
				_scaleTransOrigin = value;
				BoltTrans.CenterX = value.X;
				BoltTrans.CenterY = value.Y;
			}
		}

		public EC3Collection<double> ColumnDist
		{
			get { return _columnDist; }
			set
			{
				_columnDist = value;
			}
		}

		public EC3Collection<double> RowDist
		{
			get { return _rowDist; }
			set
			{
				_rowDist = value;
			}
		}

		public ViewType View
		{
			get { return _view; }
			set { _view = value; }
		}

		public BoltmapType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public SolidColorBrush FillColor
		{
			get { return _fillColor; }
			set { _fillColor = value; }
		}

		public SolidColorBrush StrokeColor
		{
			get { return _strokeColor; }
			set { _strokeColor = value; }
		}

		public SolidColorBrush SelectedColor
		{
			get { return _selectedColor; }
			set { _selectedColor = value; }
		}

		public EC3Collection<Point> PathPoints
		{
			get { return _pathPoints; }
		}

		public BoltType BoltType1
		{
			get { return _boltType; }
			set { _boltType = value; }
		}

		public double EffectiveLength
		{
			get { return _effectiveLength; }
			set { _effectiveLength = value; }
		}

		/// <summary>
		/// A single bolt: a side outline with an axis for left and top views, or a hole with a
		/// cross for the front view.
		/// </summary>
		private void SimplePath()
		{
			switch ( View )
			{
				case ViewType.Left:
				case ViewType.Top:
					BoltSideSymbol( _insertionPoint );
					AxisLine( _insertionPoint );
					break;
				case ViewType.Front:
					CirclePoint( _insertionPoint );
					LinePoints( _insertionPoint );
					break;
			}
		}

		/// <summary>
		/// Evenly spaced grid centred on InsertionPoint, so ColumnDist and RowDist each need at
		/// least one entry.
		/// </summary>
		private void RectangularMapPoints()
		{
			// With 3 columns at spacing 50, w is 100, so p1.X sits 50 left of the insertion point
			// and the bolts fall at −50, 0 and +50.
			double w = ( Columns - 1 ) * ColumnDist[0];
			double h = ( Rows - 1 ) * RowDist[0];
			Point p1 = new Point();
			p1.X = _insertionPoint.X - w / 2.0;
			p1.Y = InsertionPoint.Y - h / 2.0;
			Point pt;

			switch ( View )
			{
				case ViewType.Front:
					pt = new Point( p1.X, p1.Y );
					for ( int r = 0; r < Rows; r++ )
					{
						for ( int c = 0; c < Columns; c++ )
						{
							CirclePoint( pt );
							LinePoints( pt );
							pt.X += ColumnDist[0];
						}
						pt.X = p1.X;
						pt.Y += RowDist[0];
					}
					break;
				// Side views draw one outline per row or per column, stepping down the canvas from
				// p1.
				case ViewType.Left:
					for ( int r = 0; r < Rows; r++ )
					{
						BoltSideSymbol( p1 );
						AxisLine( p1 );
						p1.Y += RowDist[0];
					}
					break;
				case ViewType.Top:
					for ( int c = 0; c < Columns; c++ )
					{
						BoltSideSymbol( p1 );
						AxisLine( p1 );
						p1.Y += ColumnDist[0];
					}
					break;
			}
		}

		/// <summary>
		/// Only the front view is drawn for polar maps; other views produce no geometry.
		/// </summary>
		private void PolarMapPoints()
		{
			// DrawCanvasUtils.GetCirclePoints supplies the bolt centres from the radius, the
			// starting angle, the centre and the bolt count.
			List<Point> tpli1 = new List<Point>( DrawCanvasUtils.GetCirclePoints( Radius, RotAngle, _insertionPoint, BoltCount ) );

			switch ( View )
			{
				case ViewType.Front:
					for ( int i = 0; i < tpli1.Count; i++ )
					{
						CirclePoint( tpli1[i] );
						LinePoints( tpli1[i] );
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Grid with individual spacings: each list entry is a gap, so ColumnDist {40, 60} gives 3
		/// bolts per row spanning 100, centred on InsertionPoint.
		/// </summary>
		private void IrregularMapPoints()
		{
			double w = 0.0;
			double h = 0.0;
			for ( int c = 0; c < ColumnDist.Count; c++ )
				w = w + ColumnDist[c];
			for ( int r = 0; r < RowDist.Count; r++ )
				h = h + RowDist[r];

			Point p1 = new Point();
			// Side views start at the insertion point itself instead of being centred on the total
			// span.
			if ( View == ViewType.Left || View == ViewType.Top )
			{
				w = 0.0;
				h = 0.0;
			}
			p1.X = _insertionPoint.X - w / 2.0;
			p1.Y = InsertionPoint.Y - h / 2.0;
			// Columns and Rows are overwritten with the gap counts, so values set earlier are lost
			// after a Draw with this layout.
			Columns = ColumnDist.Count;
			Rows = RowDist.Count;
			Point pt;

			switch ( View )
			{
				// The first row of bolts is drawn before the loop, and each RowDist entry then
				// adds one more full row below it.
				case ViewType.Front:
					pt = new Point( p1.X, p1.Y );
					CirclePoint( pt );
					LinePoints( pt );
					for ( int c = 0; c < Columns; c++ )
					{
						pt.X += ColumnDist[c];
						CirclePoint( pt );
						LinePoints( pt );
					}
					pt.X = p1.X;
					for ( int r = 0; r < Rows; r++ )
					{
						pt.Y += RowDist[r];
						CirclePoint( pt );
						LinePoints( pt );
						for ( int c = 0; c < Columns; c++ )
						{
							pt.X += ColumnDist[c];
							CirclePoint( pt );
							LinePoints( pt );
						}
						pt.X = p1.X;
					}
					break;
				case ViewType.Left:
					BoltSideSymbol( p1 );
					AxisLine( p1 );
					for ( int r = 0; r < Rows; r++ )
					{
						p1.Y += RowDist[r];
						BoltSideSymbol( p1 );
						AxisLine( p1 );
					}
					break;
				case ViewType.Top:
					BoltSideSymbol( p1 );
					AxisLine( p1 );
					for ( int c = 0; c < Columns; c++ )
					{
						p1.Y += ColumnDist[c];
						BoltSideSymbol( p1 );
						AxisLine( p1 );
					}
					break;
			}
		}

		/// <summary>
		/// Same gap-based grid as the irregular layout, but interior bolts are skipped so only the
		/// perimeter is drawn.
		/// </summary>
		private void SquareMapPoints()
		{
			double w = 0.0;
			double h = 0.0;
			for ( int c = 0; c < ColumnDist.Count; c++ )
				w = w + ColumnDist[c];
			for ( int r = 0; r < RowDist.Count; r++ )
				h = h + RowDist[r];

			Point p1 = new Point();
			if ( View == ViewType.Left )
			{
				w = 0.0;
				h = 0.0;
			}
			// The top view keeps h, so its column of outlines is centred vertically by half the
			// total row spacing.
			if ( View == ViewType.Top )
				w = 0.0;
			p1.X = _insertionPoint.X - w / 2.0;
			p1.Y = InsertionPoint.Y - h / 2.0;
			Columns = ColumnDist.Count;
			Rows = RowDist.Count;
			Point pt;

			switch ( View )
			{
				case ViewType.Front:
					pt = new Point( p1.X, p1.Y );
					CirclePoint( pt );
					LinePoints( pt );
					for ( int c = 0; c < Columns; c++ )
					{
						pt.X += ColumnDist[c];
						CirclePoint( pt );
						LinePoints( pt );
					}
					pt.X = p1.X;
					// With ColumnDist and RowDist both {50, 50}, the full first row, the first and
					// last bolt of the middle row, and the full last row give 8 bolts, leaving the
					// centre empty.
					for ( int r = 0; r < Rows; r++ )
					{
						pt.Y += RowDist[r];
						CirclePoint( pt );
						LinePoints( pt );
						for ( int c = 0; c < Columns; c++ )
						{
							pt.X += ColumnDist[c];
							// Only the outline of the square is drawn
							if ( c >= Columns - 1 || r == Rows - 1 )
							{
								CirclePoint( pt );
								LinePoints( pt );
							}
						}
						pt.X = p1.X;
					}
					break;
				case ViewType.Left:
					BoltSideSymbol( p1 );
					AxisLine( p1 );
					for ( int r = 0; r < Rows; r++ )
					{
						p1.Y += RowDist[r];
						BoltSideSymbol( p1 );
						AxisLine( p1 );
					}
					break;
				case ViewType.Top:
					BoltSideSymbol( p1 );
					AxisLine( p1 );
					for ( int c = 0; c < Columns; c++ )
					{
						p1.Y += ColumnDist[c];
						BoltSideSymbol( p1 );
						AxisLine( p1 );
					}
					break;
			}
		}

		/// <summary>
		/// Hole circle of radius HoleDiam/2 at the bolt centre, added to the filled geometry.
		/// </summary>
		private void CirclePoint( System.Windows.Point b )
		{
			PathGeom1.Children.Add( new EllipseGeometry( b, HoleDiam / 2.0, HoleDiam / 2.0 ) );
			PathPoints.Add( b );
		}

		// Draw the centre cross of a bolt
		private void LinePoints( System.Windows.Point b )
		{
			// Each arm reaches BoltDiam/2 + 5 from the centre; for BoltDiam 10 the cross is 20
			// wide and 20 high.
			System.Windows.Point c = new System.Windows.Point( b.X, b.Y - ( BoltDiam / 2.0 + 5.0 ) );
			System.Windows.Point d = new System.Windows.Point( b.X, b.Y + ( BoltDiam / 2.0 + 5.0 ) );
			var verticalGeo = new LineGeometry( c, d );
			c = new System.Windows.Point( b.X - ( BoltDiam / 2.0 + 5.0 ), b.Y );
			d = new System.Windows.Point( b.X + ( BoltDiam / 2.0 + 5.0 ), b.Y );
			var horizontalGeo = new LineGeometry( c, d );
			PathGeom2.Children.Add( verticalGeo );
			PathGeom2.Children.Add( horizontalGeo );
			PathPoints.Add( b );
		}

		// Draw the side outline of a bolt or an anchor bolt
		private void BoltSideSymbol( System.Windows.Point b )
		{
			// Anchor bolt: a head rectangle to the left of b and three sides of a shank rectangle
			// that are open at the right end. With Length 150 and EffectiveLength 100, the shank
			// runs from b.X − 50 to b.X + 100.
			if ( BoltType1 != BoltType.SimpleBolt )
			{
				// shift works out to EffectiveLength, which places the right end of the shank that
				// far past b.
				double distance = Length - EffectiveLength;
				double len = Length;
				double shift = len - distance;
				Rect headRect = new Rect( new Point( b.X - 11.0, b.Y - BoltDiam / 2.0 - 5.0 ), new Size( 11.0, BoltDiam + 10.0 ) );
				PathGeom1.Children.Add( new RectangleGeometry( headRect, 0.0, 0.0 ) );
				Point p1 = new Point( b.X + shift, b.Y + BoltDiam / 2.0 );
				Point p2 = new Point( p1.X - len, p1.Y );
				PathGeom1.Children.Add( new LineGeometry( p1, p2 ) );
				p1 = new Point( p2.X, p2.Y - BoltDiam );
				PathGeom1.Children.Add( new LineGeometry( p2, p1 ) );
				p2 = new Point( p1.X + len, p1.Y );
				PathGeom1.Children.Add( new LineGeometry( p1, p2 ) );
			}
			else
			{
				// Simple bolt: the shank spans from b.X − 11 to b.X + Length + 18, which covers
				// the 11-wide head before b and the 11-wide nut starting at b.X + Length.
				Rect shankRect = new Rect( new Point( b.X - 11.0, b.Y - BoltDiam / 2.0 ), new Size( 11.0 + Length + 11.0 + 7.0, BoltDiam ) );
				RectangleGeometry shankGeo = new RectangleGeometry( shankRect, 0.0, 0.0 );
				Rect headRect = new Rect( new Point( b.X - 11.0, b.Y - BoltDiam / 2.0 - 5.0 ), new Size( 11.0, BoltDiam + 10.0 ) );
				RectangleGeometry headGeo = new RectangleGeometry( headRect, 0.0, 0.0 );
				Rect nutRect = new Rect( new Point( b.X + Length, b.Y - BoltDiam / 2.0 - 5.0 ), new Size( 11.0, BoltDiam + 5.0 + 5.0 ) );
				RectangleGeometry nutGeo = new RectangleGeometry( nutRect, 0.0, 0.0 );
				PathGeom1.Children.Add( shankGeo );
				PathGeom1.Children.Add( headGeo );
				PathGeom1.Children.Add( nutGeo );
			}
			PathPoints.Add( b );
		}

		// Draw the axis line of a bolt in side view
		private void AxisLine( System.Windows.Point b )
		{
			Point c;
			Point d;
			// The anchor axis spans exactly the shank, from b.X − (Length − EffectiveLength) to
			// b.X + EffectiveLength.
			if ( BoltType1 != BoltType.SimpleBolt )
			{
				double distance = Length - EffectiveLength;
				c = new System.Windows.Point( b.X - distance, b.Y );
				d = new System.Windows.Point( b.X + EffectiveLength, b.Y );
			}
			else
			{
				// The simple-bolt axis overhangs the shank by 5 at each end: 16 before b and
				// Length + 23 after it.
				c = new System.Windows.Point( b.X - 11.0 - 5.0, b.Y );
				d = new System.Windows.Point( b.X + Length + 11.0 + 7.0 + 5.0, b.Y );
			}
			PathGeom2.Children.Add( new LineGeometry( c, d ) );
			PathPoints.Add( b );
		}

		private void BoltSymbol_MouseLeftButtonUp( object sender, MouseButtonEventArgs e )
		{
		}

		// Mouse 
		private void Bopath_MouseEnter( object sender, MouseEventArgs e )
		{
			// Highlighting is off unless IsSensitive is set; only the bolt shape changes, not the
			// centre lines.
			if ( !IsSensitive )
				return;
			BoltSymbol.Stroke = SelectedColor;
			BoltSymbol.Fill = SelectedColor;
			BoltSymbol.StrokeThickness = 5.0;
		}

		private void Bopath_MouseLeave( object sender, MouseEventArgs e )
		{
			if ( !IsSensitive )
				return;
			BoltSymbol.Stroke = StrokeColor;
			BoltSymbol.Fill = FillColor;
			// Restores a fixed thickness of 2.0 rather than the value computed in Draw.
			BoltSymbol.StrokeThickness = 2.0;
		}

		/// <summary>
		/// SimpleBolt selects the head, shank and nut drawing; any other value selects the anchor
		/// drawing, which uses EffectiveLength.
		/// </summary>
		public enum BoltType
		{
			SimpleBolt = 0,
			AnchorBolt = 1,
		}

		public enum BoltmapType
		{
			SingleBolt = 0,
			RectangularMap = 1,
			PolarMap = 2,
			IrregularMap = 3,
			SquareMap = 4,
		}

		public enum ViewType
		{
			Front = 0,
			Left = 1,
			Top = 2,
		}
	}
}
