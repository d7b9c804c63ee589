/*
 * Builds the drawing of a profile cross-section from WPF shapes. Each constructor creates the
 * paths, geometries, figures and transforms the drawing uses, then calls AddTransformations. It
 * then sets the insertion point, transform origin, sizes, gap sizes and section view, and attaches
 * mouse handlers to the profile path. The short constructor uses fixed sizes and the long one
 * takes sizes and thicknesses from the caller. Both repeat the same setup in the same order, so a
 * field initialised in one must also be initialised in the other.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    /// Представляет чертеж профильного сечения
    /// </summary>
    public partial class Profile : IDraw
    {
        /// <summary>
        /// Neither constructor assigns this flag, length, the offsets, index, label, isMirrored,
        /// isVisible, the three points, geometry, highlightColor, clipGeometry, canvas, the gap
        /// lines, the axes, angle or distance. After construction they hold false, zero, (0,0) or
        /// null.
        /// </summary>
        private bool isHighlighted;
        /// <summary>
        /// The quick constructor sets height 100 and width 50. The full constructor stores the
        /// caller's values without checking for zero or negative sizes.
        /// </summary>
        private double height;
        private double width;
        private double length;
        /// <summary>
        /// Both constructors set gapLength and gapWidth to 5.
        /// </summary>
        private double gapLength;
        private double gapWidth;
        /// <summary>
        /// Only the full constructor sets the two thicknesses. After the quick constructor both
        /// stay 0.
        /// </summary>
        private double flangeThickness;
        private double webThickness;
        private double offsetX;
        private double offsetY;
        /// <summary>
        /// Both constructors start scale and drawLevel at 1.
        /// </summary>
        private double scale;
        private double drawLevel;
        private int index;
        private string label;
        private bool isMirrored;
        private bool isVisible;
        /// <summary>
        /// Typed as object and set to ShapeNames.Profile by both constructors.
        /// </summary>
        private object name;
        private ProfileType profileType;
        private ViewType viewType;
        private Direction direction;
        private Point startPoint;
        private Point endPoint;
        private Point centerPoint;
        private Geometry geometry;
        /// <summary>
        /// highlightColor is not set here and stays null. abordColor starts black and fillColor
        /// starts red.
        /// </summary>
        private SolidColorBrush highlightColor;
        private SolidColorBrush abordColor;
        private SolidColorBrush fillColor;
        private Path profile;
        private Path contour;
        private PathGeometry outerGeometry;
        private PathGeometry innerGeometry;
        private GeometryGroup geometryGroup;
        private CombinedGeometry combinedGeometry;
        /// <summary>
        /// Both constructors create all seven figures empty.
        /// </summary>
        private PathFigure firstFigure;
        private PathFigure secondFigure;
        private PathFigure thirdFigure;
        private PathFigure fourthFigure;
        private PathFigure fifthFigure;
        private PathFigure sixthFigure;
        private PathFigure seventhFigure;
        /// <summary>
        /// These three transforms exist before AddTransformations runs in either constructor.
        /// </summary>
        private ScaleTransform scaleTransform;
        private RotateTransform rotateTransform;
        private TransformGroup transformGroup;
        /// <summary>
        /// Both collections start empty.
        /// </summary>
        private EC3Collection<Point> figures;
        private EC3Collection<Path> arrowsList;
        private Geometry clipGeometry;
        private Canvas canvas;
        private GapLine startGapLine;
        private GapLine endGapLine;
        private DashedLine axisX;
        private DashedLine axisY;
        private double angle;
        private double distance;

        #region IDraw Members

        /// <summary>
        /// Координатная ось X
        /// </summary>
        public DashedLine AxisX { get { return axisX; } set { axisX = value; } }

        /// <summary>
        /// Координатная ось Y
        /// </summary>
        public DashedLine AxisY { get { return axisY; } set { axisY = value; } }

        #endregion

        /// <summary>
        /// Быстрое создание профиля
        /// </summary>
        /// <param name="insertPoint">Точка вставки</param>
        /// <param name="type">Тип профиля</param>
        public Profile( Point insertPoint, ProfileType type )
        {
            // Default scale, level, direction and brushes are assigned first, before any shape
            // objects are created.
            scale                               = 1;
            drawLevel                           = 1;
            direction                           = Direction.Right;
            abordColor                          = Brushes.Black;
            fillColor                           = Brushes.Red;
            profile                             = new Path();
            contour                             = new Path();
            outerGeometry                       = new PathGeometry();
            innerGeometry                       = new PathGeometry();
            geometryGroup                       = new GeometryGroup();
            combinedGeometry                    = new CombinedGeometry();
            firstFigure                         = new PathFigure();
            secondFigure                        = new PathFigure();
            thirdFigure                         = new PathFigure();
            fourthFigure                        = new PathFigure();
            fifthFigure                         = new PathFigure();
            sixthFigure                         = new PathFigure();
            seventhFigure                       = new PathFigure();
            scaleTransform                      = new ScaleTransform();
            rotateTransform                     = new RotateTransform();
            transformGroup                      = new TransformGroup();
            figures                             = new EC3Collection<Point>();
            arrowsList                          = new EC3Collection<Path>();

            // Runs only after every path, geometry, figure, transform and collection field has
            // been created, and before the insertion point is assigned. Keep this order when
            // adding new fields.
            AddTransformations();

            // The insertion point and the transform origin both receive the same point, so at
            // construction the two coincide.
            InsertionPoint                      = insertPoint;
            TransformOrigin                     = insertPoint;
            profileType                         = type;
            height                              = 100;
            width                               = 50;
            gapLength                           = 5;
            gapWidth                            = 5;
            // A new profile always starts as a section view with its end gaped.
            viewType                            = ViewType.Section;
            IsEndGaped                          = true;
            name                                = ShapeNames.Profile;
            // Handlers go only on the profile path. The contour path gets no mouse events.
            profile.MouseEnter                  += Shape_MouseEnter;
            profile.MouseLeave                  += Shape_MouseLeave;
            profile.MouseLeftButtonDown         += Shape_MouseLeftButtonDown;
        }

        /// <summary>
        /// Создает новый экземпляр класса <see cref="Profile"/>
        /// </summary>
        /// <param name="insertPoint">Точка вставки профиля</param>
        /// <param name="type">Тип профиля</param>
        /// <param name="height">Высота профиля</param>
        /// <param name="width">Ширина профиля</param>
        /// <param name="tw">Толщина профиля</param>
        /// <param name="tf">Толщина полки профиля</param>
        public Profile( Point insertPoint, ProfileType type, double height, double width, double tw, double tf )
        {
            // Same defaults and object creation as the quick constructor, in the same order.
            scale                               = 1;
            drawLevel                           = 1;
            direction                           = Direction.Right;
            abordColor                          = Brushes.Black;
            fillColor                           = Brushes.Red;
            profile                             = new Path();
            contour                             = new Path();
            outerGeometry                       = new PathGeometry();
            innerGeometry                       = new PathGeometry();
            geometryGroup                       = new GeometryGroup();
            combinedGeometry                    = new CombinedGeometry();
            firstFigure                         = new PathFigure();
            secondFigure                        = new PathFigure();
            thirdFigure                         = new PathFigure();
            fourthFigure                        = new PathFigure();
            fifthFigure                         = new PathFigure();
            sixthFigure                         = new PathFigure();
            seventhFigure                       = new PathFigure();
            scaleTransform                      = new ScaleTransform();
            rotateTransform                     = new RotateTransform();
            transformGroup                      = new TransformGroup();
            figures                             = new EC3Collection<Point>();
            arrowsList                          = new EC3Collection<Path>();

            AddTransformations();

            InsertionPoint                      = insertPoint;
            TransformOrigin                     = insertPoint;
            profileType                         = type;
            // The height and width parameters shadow the fields, so "this." is required. Without
            // it the parameter would be assigned to itself and the field would stay 0.
            this.height                         = height;
            this.width                          = width;
            // The fifth argument, tw, becomes webThickness and the sixth, tf, becomes
            // flangeThickness. For example, new Profile(p, t, 200, 100, 5.6, 8.5) gives height
            // 200, width 100, webThickness 5.6 and flangeThickness 8.5. Passing tw and tf in the
            // reverse order swaps them silently.
            webThickness                        = tw;
            flangeThickness                     = tf;
            // Gap sizes are fixed at 5 and do not depend on the given dimensions.
            gapLength                           = 5;
            gapWidth                            = 5;
            viewType                            = ViewType.Section;
            IsEndGaped                          = true;
            name                                = ShapeNames.Profile;
            // Same three handlers as the quick constructor, attached only to the profile path.
            profile.MouseEnter                  += Shape_MouseEnter;
            profile.MouseLeave                  += Shape_MouseLeave;
            profile.MouseLeftButtonDown         += Shape_MouseLeftButtonDown;
        }
    }
}
