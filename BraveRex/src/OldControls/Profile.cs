/*
 * Builds a profile shape for a WPF canvas. The partial class implements IDraw and keeps
 * dimensions, transform state, brushes, WPF Path and geometry objects and helper lines together in
 * one instance. Two constructors run nearly the same setup: create the drawing objects, call
 * Initialize(this), then set the insertion point, the dimensions and the mouse handlers. The first
 * takes a ProfileType and default dimensions. The second takes an integer type id and explicit
 * height, width and thicknesses. Both stop early, leaving every field at its default, when a
 * guarded check at the start returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BraveRex.OldControls
{
  public partial class Profile : IDraw
  {
    private bool isHighlighted;

    /// <summary>
    /// Height, width and the two radii get values in both constructors. The rest (extraLength,
    /// edgeOffset, angle-related values and so on) keep their defaults unless other code sets them.
    /// </summary>
    private double height;

    private double width;

    private double extraLength;

    private double rootRadius;

    private double toeRadius;

    private double flangeThickness;

    private double webThickness;

    private double edgeOffset;

    private double angle;

    private double scaleX;

    private double scaleY;

    private int selectedIndex;

    private string typeName;

    private bool isMirrored;

    private bool isLocked;

    private object shapeName;

    /// <summary>
    /// Pass-through to axisX with no validation or change notification; AxisY works the same way
    /// over axisY.
    /// </summary>
    public DashedLine AxisX
    {
      get
      {
        return this.axisX;
      }
      set
      {
        this.axisX = value;
      }
    }

    public DashedLine AxisY
    {
      get
      {
        return this.axisY;
      }
      set
      {
        this.axisY = value;
      }
    }

    private Profile.ProfileType profileType;

    private Profile.ViewType viewType;

    private Profile.Direction direction;

    private System.Windows.Point dragStartPoint;

    private System.Windows.Point scaleReferenceStart;

    private System.Windows.Point scaleReferenceEnd;

    private System.Windows.Media.Geometry geometry;

    private System.Windows.Media.SolidColorBrush strokeBrush;

    private System.Windows.Media.SolidColorBrush fillBrush;

    private System.Windows.Media.SolidColorBrush highlightBrush;

    private System.Windows.Shapes.Path profilePath;

    private System.Windows.Shapes.Path outlinePath;

    private System.Windows.Media.PathGeometry pathGeometry;

    private System.Windows.Media.PathGeometry outlineGeometry;

    private System.Windows.Media.GeometryGroup geometryGroup;

    private System.Windows.Media.CombinedGeometry combinedGeometry;

    /// <summary>
    /// Seven separate PathFigure objects are created empty in each constructor; nothing here adds
    /// segments or attaches them to pathGeometry.
    /// </summary>
    private System.Windows.Media.PathFigure figure1;

    private System.Windows.Media.PathFigure figure2;

    private System.Windows.Media.PathFigure figure3;

    private System.Windows.Media.PathFigure figure4;

    private System.Windows.Media.PathFigure figure5;

    private System.Windows.Media.PathFigure figure6;

    private System.Windows.Media.PathFigure figure7;

    private System.Windows.Media.ScaleTransform scaleTransform;

    private System.Windows.Media.RotateTransform rotateTransform;

    private System.Windows.Media.TransformGroup transformGroup;

    /// <summary>
    /// The points and paths collections start empty in both constructors.
    /// </summary>
    private EC3Collection<System.Windows.Point> points;

    private EC3Collection<System.Windows.Shapes.Path> paths;

    private System.Windows.Media.Geometry hitGeometry;

    private System.Windows.Controls.Canvas canvas;

    private GapLine startGapLine;

    private GapLine endGapLine;

    private DashedLine axisX;

    private DashedLine axisY;

    private double offsetX;

    private double offsetY;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Profile(System.Windows.Point insertPoint, Profile.ProfileType type)
    {
      // If this check returns true, the constructor returns before any assignment, so brushes,
      // paths and collections stay null and later members that use them would find null
      // references.
      if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(416))
        return;
      PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
      this.isHighlighted = false;
      this.angle = 0.0;
      this.scaleX = 1.0;
      this.scaleY = 1.0;
      this.direction = Profile.Direction.Right;
      // The casts need the brush helpers to return SolidColorBrush instances; any other Brush type
      // would throw InvalidCastException here.
      this.strokeBrush = (System.Windows.Media.SolidColorBrush)BlackBrush();
      this.fillBrush = (System.Windows.Media.SolidColorBrush)LightGrayBrush();
      this.highlightBrush = (System.Windows.Media.SolidColorBrush)RedBrush();
      this.profilePath = new System.Windows.Shapes.Path();
      this.outlinePath = new System.Windows.Shapes.Path();
      this.pathGeometry = new System.Windows.Media.PathGeometry();
      this.outlineGeometry = new System.Windows.Media.PathGeometry();
      this.geometryGroup = new System.Windows.Media.GeometryGroup();
      this.combinedGeometry = new System.Windows.Media.CombinedGeometry();
      this.figure1 = new System.Windows.Media.PathFigure();
      this.figure2 = new System.Windows.Media.PathFigure();
      this.figure3 = new System.Windows.Media.PathFigure();
      this.figure4 = new System.Windows.Media.PathFigure();
      this.figure5 = new System.Windows.Media.PathFigure();
      this.figure6 = new System.Windows.Media.PathFigure();
      this.figure7 = new System.Windows.Media.PathFigure();
      this.scaleTransform = new System.Windows.Media.ScaleTransform();
      this.rotateTransform = new System.Windows.Media.RotateTransform();
      this.transformGroup = new System.Windows.Media.TransformGroup();
      this.points = new EC3Collection<System.Windows.Point>();
      this.paths = new EC3Collection<System.Windows.Shapes.Path>();
      this.offsetX = 0.0;
      this.offsetY = 0.0;
      // By this call every brush, path, geometry, transform and collection is non-null, but
      // InsertionPoint, profileType and the dimensions still hold their defaults.
      Initialize(this);
      this.InsertionPoint = insertPoint;
      // The transform origin starts at the same point as the insertion point.
      this.TransformOrigin = insertPoint;
      this.profileType = type;
      // Defaults are 100 high by 50 wide with 5 for both radii; webThickness and flangeThickness
      // are not set here and stay 0.0.
      this.height = 100.0;
      this.width = 50.0;
      this.rootRadius = 5.0;
      this.toeRadius = 5.0;
      this.viewType = Profile.ViewType.Section;
      // Both constructors start every profile in Section view with IsEndGaped set and shapeName
      // set to ShapeNames.Profile.
      this.IsEndGaped = true;
      this.shapeName = ShapeNames.Profile;
      // All three handlers go on profilePath only, so outlinePath gets no mouse events from here;
      // the mouse-down handler is Profile_MouseEnter.
      AddMouseEnterHandler(this.profilePath, new MouseEventHandler(NormalPath_MouseEnter));
      AddMouseLeaveHandler(this.profilePath, new MouseEventHandler(NormalPath_MouseLeave));
      AddMouseDownHandler(this.profilePath, new MouseButtonEventHandler(Profile_MouseEnter));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Profile(System.Windows.Point insertPoint, int id_type, double height, double width, double tw, double tf)
    {
      if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(424))
        return;
      // Unlike the first constructor, this one calls parameterless Initialize() before any field
      // is set, and still calls Initialize(this) later.
      Initialize();
      this.isHighlighted = false;
      this.angle = 0.0;
      this.scaleX = 1.0;
      this.scaleY = 1.0;
      this.direction = Profile.Direction.Right;
      this.strokeBrush = (System.Windows.Media.SolidColorBrush)BlackBrush();
      this.fillBrush = (System.Windows.Media.SolidColorBrush)LightGrayBrush();
      this.highlightBrush = (System.Windows.Media.SolidColorBrush)RedBrush();
      this.profilePath = new System.Windows.Shapes.Path();
      this.outlinePath = new System.Windows.Shapes.Path();
      this.pathGeometry = new System.Windows.Media.PathGeometry();
      this.outlineGeometry = new System.Windows.Media.PathGeometry();
      this.geometryGroup = new System.Windows.Media.GeometryGroup();
      this.combinedGeometry = new System.Windows.Media.CombinedGeometry();
      this.figure1 = new System.Windows.Media.PathFigure();
      this.figure2 = new System.Windows.Media.PathFigure();
      this.figure3 = new System.Windows.Media.PathFigure();
      this.figure4 = new System.Windows.Media.PathFigure();
      this.figure5 = new System.Windows.Media.PathFigure();
      this.figure6 = new System.Windows.Media.PathFigure();
      this.figure7 = new System.Windows.Media.PathFigure();
      this.scaleTransform = new System.Windows.Media.ScaleTransform();
      this.rotateTransform = new System.Windows.Media.RotateTransform();
      this.transformGroup = new System.Windows.Media.TransformGroup();
      this.points = new EC3Collection<System.Windows.Point>();
      this.paths = new EC3Collection<System.Windows.Shapes.Path>();
      this.offsetX = 0.0;
      this.offsetY = 0.0;
      Initialize(this);
      this.InsertionPoint = insertPoint;
      this.TransformOrigin = insertPoint;
      this.IDType = id_type;
      // The dimensions are stored as given with no range check, so zero or negative height, width,
      // tw or tf are kept unchanged. For example, (100, 50, 5.6, 8.5) gives webThickness 5.6 and
      // flangeThickness 8.5.
      this.height = height;
      this.width = width;
      this.webThickness = tw;
      this.flangeThickness = tf;
      // The radii are always reset to 5.0 here, whatever the passed dimensions, so a 20-wide
      // profile still gets 5.0 root and toe radii.
      this.rootRadius = 5.0;
      this.toeRadius = 5.0;
      this.viewType = Profile.ViewType.Section;
      this.IsEndGaped = true;
      this.shapeName = ShapeNames.Profile;
      AddMouseEnterHandler(this.profilePath, new MouseEventHandler(NormalPath_MouseEnter));
      AddMouseLeaveHandler(this.profilePath, new MouseEventHandler(NormalPath_MouseLeave));
      AddMouseDownHandler(this.profilePath, new MouseButtonEventHandler(Profile_MouseEnter));
    }
  }
}
