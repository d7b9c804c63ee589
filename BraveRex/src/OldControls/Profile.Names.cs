using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BraveRex.OldControls
{
    /// <summary>
    /// The profile's pieces name its fields in two ways: the fields declared in Profile.cs and the
    /// names of Profile.SideAndBox.cs. Each name below stands for the field it is the same value as, worked
    /// out from the order of the declarations and from what each piece does with it.
    /// </summary>
    public partial class Profile
    {
        private double _sideOffset { get { return extraLength; } set { extraLength = value; } }
        private double _profileWidth { get { return width; } set { width = value; } }
        private double _profileHeight { get { return height; } set { height = value; } }
        private EC3Collection<Point> _points { get { return points; } set { points = value; } }
        private PathFigure _outlineFigure { get { return figure1; } set { figure1 = value; } }
        private PathGeometry _outlineGeometry { get { return pathGeometry; } set { pathGeometry = value; } }
        private CombinedGeometry _combinedGeometry { get { return combinedGeometry; } set { combinedGeometry = value; } }
        private DashedLine _horizontalCenterLine { get { return axisX; } set { axisX = value; } }
        private DashedLine _verticalCenterLine { get { return axisY; } set { axisY = value; } }
        private double _wallThicknessX { get { return webThickness; } set { webThickness = value; } }
        private double _wallThicknessY { get { return flangeThickness; } set { flangeThickness = value; } }
        private double _cornerRadius { get { return rootRadius; } set { rootRadius = value; } }
        private ViewType _viewType { get { return viewType; } set { viewType = value; } }
        private double _rotationAngle { get { return angle; } set { angle = value; } }
        private Point _rotationCenter { get { return scaleReferenceStart; } set { scaleReferenceStart = value; } }
        private Path _profilePath { get { return profilePath; } set { profilePath = value; } }
        private GapLine _fillPath { get { return endGapLine; } set { endGapLine = value; } }
        private GapLine _contourPath { get { return startGapLine; } set { startGapLine = value; } }
        private double _startCutAngle { get { return offsetX; } set { offsetX = value; } }
        private double _endCutAngle { get { return offsetY; } set { offsetY = value; } }
        private Geometry _cutObject { get { return hitGeometry; } set { hitGeometry = value; } }
        private SolidColorBrush _highlightBrush { get { return highlightBrush; } set { highlightBrush = value; } }
    }
}
