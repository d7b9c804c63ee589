/*
 * Exposes the profile's settings as public properties over its private fields, and draws the
 * H-shaped outline for the current view. Most accessors only read or write one field, but a few
 * setters do more. IDType turns a numeric index into a ProfileType, the point setters move the
 * centres of the rotate and scale transforms, and CutObject passes its geometry on to CutByObject.
 * InsertionPoint and TransformOrigin both set the rotate centre, so whichever is assigned last
 * decides it.
 */
using System.Windows;
using System.Windows.Media;

namespace BraveRex.OldControls
{
public partial class Profile : IDraw
{ 
	public int IDType { 
		get{
			return selectedIndex;
		}
		// The checks run top to bottom and the first match wins. -1 and any number that no check
		// lists, such as 5 or 7, end as H_Shape; for example, 19 gives HH_Shape and 1004 gives
		// C_Shape.
		set{ 
			selectedIndex = value;
			int id = selectedIndex;
			if(id == -1 || (id >= 10 && id <= 15) || (id >= 20 && id <= 25) || id == 30) {
				this.profileType = ProfileType.H_Shape;
				return;
			}
			if(id == 16 || id == 19) {
				this.profileType = ProfileType.HH_Shape;
				return;
			}
			if(id >= 1 && id <= 4){
				this.profileType = ProfileType.L_Shape;
				return;
			}
			if(id == 6 || id == 8 || id == 9) {
				this.profileType = ProfileType.LL_Shape;
				return;
			}
			if((id >= 26 && id <= 29) || id == 32 || id == 33) {
				this.profileType = ProfileType.T_Shape;
				return;
			}
			if(id == 37 || id == 38 || id == 42 || id == 1004 || id == 46) {
				this.profileType = ProfileType.C_Shape;
				return;
			}
			if(id == 39 || id == 40) {
				this.profileType = ProfileType.JC_Shape;
				return;
			}
			if(id == 48) {
				this.profileType = ProfileType.CJ_Shape;
				return;
			}
			if(id == 36) {
				this.profileType = ProfileType.O_Shape;
				return;
			}
			if(id == 31 || id == 35 || id == 47) {
				this.profileType = ProfileType.D_Shape;
				return;
			}
			if(id == 45 || id == 1005 || id == 1010) {
				this.profileType = ProfileType.G_Shape;
				return;
			}
			this.profileType = ProfileType.H_Shape;
		} }
	public string Name { 
		get{
			return typeName;
		}
		set{ 
			typeName = value;
		} }
	public ProfileType Type {
		get {
			return this.profileType;
		}
		set {
			this.profileType = value;
		}
	}
	public Direction SideDirection { 
		get{
			return direction;
		}
		set{ 
			direction = value;
		} }
	public Point InsertionPoint
	{
		get
		{
			return dragStartPoint;
		}
		set 
		{
			// Sets the rotate and scale centres together, so a later TransformOrigin or
			// ScaleTransOrigin assignment overrides one of them again.
			this.dragStartPoint = value;
			rotateTransform.CenterX = dragStartPoint.X;
			rotateTransform.CenterY = dragStartPoint.Y;
			scaleTransform.CenterX = dragStartPoint.X; 
			scaleTransform.CenterY = dragStartPoint.Y;
		}
	}
	
	public Point TransformOrigin { 
		get{
			return scaleReferenceStart;
		}
		set{ 
			this.scaleReferenceStart = value;
			this.rotateTransform.CenterX = value.X;
			this.rotateTransform.CenterY = value.Y;
		}
	}
	public Point ScaleTransOrigin
	{
		get
		{
			return scaleReferenceEnd;
		}
		set
		{
			this.scaleReferenceEnd = value;
			this.scaleTransform.CenterX = value.X;
			this.scaleTransform.CenterY = value.Y;
		}
	}

	public Geometry Cutting {
		get{
			return this.geometry;
		}
		set{
			this.geometry = value;
		}
	}

	public ViewType View {
		get {
			return viewType;
		}
		set {
			viewType = value;
		}
	}

	public SolidColorBrush FillColor { 
		get{
			return fillBrush;
		}
		set{ 
			fillBrush = value;
		} 
	}
	public SolidColorBrush StrokeColor {
		get {
			return strokeBrush;
		}
		set { 
			strokeBrush = value;
		} 
	}
	public SolidColorBrush SelectedColor {
		get {
			return highlightBrush;
		}
		set { 
			highlightBrush = value; } }

	public EC3Collection<Point> PathPoints{ 
		get{
			return points;
		} 
	}
	public EC3Collection<System.Windows.Shapes.Path> Figures{ 
		get{
			return paths;
		} 
	}

	public Geometry CutObject
	{
		get
		{
			return hitGeometry;
		}
		set
		{
			hitGeometry = value;
			// Runs the cut on every assignment, even when the same geometry is assigned again.
			CutByObject(value);
		}
	}
	public bool IsStartGaped
	{
		get
		{
			return isMirrored;
		}
		set
		{
			isMirrored = value;
		}
	}
	public bool IsEndGaped
	{
		get
		{
			return isLocked;
		}
		set
		{
			isLocked = value;
		}
	}
	public object Tag
	{
		get
		{
			return shapeName;
		}
		set
		{
			shapeName = value;
		}
	}

	/// <summary>
	/// Appends figures to pathGeometry for the Section, Side or Top view, and any other view adds
	/// nothing. The outline is built around InsertionPoint, and figures already in the geometry are
	/// not removed here.
	/// </summary>
	void DrawAsHShape()
	{
		Point point;
		Point start;
		double num;
		double width;
		double num2;
		double height;
		Size rad;
		Size size;
		point = new Point(InsertionPoint.X, InsertionPoint.Y);
		switch (viewType)
		{
		case ViewType.Section:
			start = new Point(point.X - this.width / 2, point.Y - this.height / 2);
			figure4.StartPoint = start;
			num = tf - rs;
			width = this.width;
			// Half the width less half of tw and both radii; a width of 100 with tw 6, rs 8 and ra
			// 8 gives 50 - 3 - 16 = 31.
			num2 = this.width / 2 - tw / 2 - rs - ra;
			// The straight inner height loses both flange thicknesses and both ra arcs: a height
			// of 200 with tf 10 and ra 8 gives 200 - 20 - 16 = 164.
			height = this.height - this.tf * 2 - this.ra * 2;
			rad = new Size(this.ra, this.ra);
			size = new Size(this.rs, this.rs);
			DrawBeamProfile(figure4, start, num, width, num2, height, rad, size);
			pathGeometry.Figures.Add(figure4);
			break;
		case ViewType.Side:
			DrawChannelProfile(figure1, figure2, figure3, point);
			pathGeometry.Figures.Add(figure1);
			pathGeometry.Figures.Add(figure2);
			pathGeometry.Figures.Add(figure3);
			break;
		case ViewType.Top:
			DrawFlatProfile(figure6, point, this.width);
			pathGeometry.Figures.Add(figure6);
			break;
		}
	}
}
}
