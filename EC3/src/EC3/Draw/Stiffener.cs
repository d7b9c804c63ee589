/*
 * Renders stiffener plates as one WPF Path on a Canvas, shaped as rectangles that stand out
 * radially from a circle. The constructors set default brushes and empty geometry containers,
 * store the dimensions and attach mouse handlers to the Path. Draw clears the previous geometry.
 * For the polar layout it computes Count points spaced evenly on a circle of Radius around
 * InsertionPoint, with a unit outward direction at each, and adds one closed rectangle per point
 * to a shared PathGeometry. CreateEllipse must run before FillPolygPath, because FillPolygPath
 * indexes the lists that CreateEllipse fills. Hover highlighting happens only while IsSensitive is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Controls;
using EC3.Data;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    /// Класс, обозначающий ребра жесткости
    /// </summary>
    public partial class Stiffener : IDraw
    {
        /// <summary>
        /// Тип отображения ребра жесткости
        /// </summary>
        public enum ViewType
        {
            /// <summary>
            /// Отображать вид спереди
            /// </summary>
            Front,
            /// <summary>
            /// Отображать вид сбоку
            /// </summary>
            Left,
            /// <summary>
            /// Отображать вид сверху
            /// </summary>
            Top
        }

        /// <summary>
        /// Тип расположения ребер жесткости
        /// </summary>
        public enum TypeStiffener
        {
            /// <summary>
            /// Отдельные ребра жестскости
            /// </summary>
            Simple,
            /// <summary>
            /// Группа ребер жесткости цилиндра
            /// </summary>
            PolarMap
        }

        /// <summary>
        /// Starts as false, the bool default, so the hover handlers do nothing until a caller sets
        /// IsSensitive.
        /// </summary>
        private bool _isSensitive;

        /// <summary>
        /// Read by the ScaleTransOrigin setter to size the scale transform; the constructors start
        /// it at 1.
        /// </summary>
        private double scaleFactor;

        private double _thickness;

        private string _tag;

        /// <summary>
        /// Centre of the circle; CreateEllipse adds it to each relative point to produce absolute
        /// canvas coordinates.
        /// </summary>
        private Point _insertionPoint;

        /// <summary>
        /// Can be rewritten as a side effect of setting ScaleTransOrigin, because that setter
        /// passes this field by ref.
        /// </summary>
        private Point _tranformOrigin;

        private Point _scaleTranformOrigin;

        private ViewType _view;

        private TypeStiffener _stiffType;

        private double _Height;

        private double _Width;

        private double _Radius;

        private double _rotAngle;

        private int _Count;

        /// <summary>
        /// Absolute positions of the plates' inner edge midpoints, one per plate, rebuilt on every
        /// Draw.
        /// </summary>
        private List<System.Windows.Point> _pathPoints;

        private SolidColorBrush _fillColor;

        private SolidColorBrush _strokeColor;

        private SolidColorBrush _selectedColor;

        /// <summary>
        /// The single shape that carries all plate outlines; its brushes are swapped by the hover
        /// handlers.
        /// </summary>
        private Path _path;

        private double _strockeThickness;

        private GeometryGroup _ellipse;

        /// <summary>
        /// Holds one closed PathFigure per plate and becomes the Path's Data.
        /// </summary>
        private PathGeometry _myPath;

        private System.Windows.Media.ScaleTransform _scale;

        private System.Windows.Media.RotateTransform _rotate;

        private System.Windows.Media.TransformGroup _myTransformGroup;

        /// <summary>
        /// Plate positions relative to the circle centre, before InsertionPoint is added.
        /// </summary>
        private List<System.Windows.Point> _points;

        /// <summary>
        /// Unit vectors pointing from the centre outward through each plate position, matching
        /// PathPoints by index.
        /// </summary>
        private List<System.Windows.Vector> _normals;

        private List<System.Windows.Vector> _interpCircles;
        /// <summary>
        /// Конструктор на основе полярной карты
        /// </summary>
        /// <param name="cnt">Центр ребра</param>
        /// <param name="th">Толщина</param>
        /// <param name="w">Ширина</param>
        /// <param name="h">Высота очертания</param>
        /// <param name="ra">Угол поворота</param>
        /// <param name="r">Радиус окружности</param>
        /// <param name="co">Количество ребер</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Stiffener(Point cnt, double th, double w, double h, double ra, double r, int co)
        {
            scaleFactor = 1;
            _strockeThickness = 1;
            _pathPoints = new List<Point>();
            _fillColor = Brushes.White;
            _strokeColor = Brushes.Black;
            _selectedColor = Brushes.Red;
            _path = new Path();
            _ellipse = new GeometryGroup();
            _myPath = new PathGeometry();
            _scale = new System.Windows.Media.ScaleTransform();
            _rotate = new System.Windows.Media.RotateTransform();
            _myTransformGroup = new System.Windows.Media.TransformGroup();
            _points = new List<Point>();
            _normals = new List<Vector>();
            _interpCircles = new List<Vector>();

            // Runs after every field has been allocated and before any dimension is assigned, so
            // it sees only the default values set above.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);

            // Assigns all seven inputs, then switches the layout to PolarMap so that Draw builds
            // the ring of plates.
            InsertionPoint = cnt;
            Radius = r;
            RotAngle = ra;
            Count = co;
            Height = h;
            Width = w;
            Thickness = th;
            StiffType = TypeStiffener.PolarMap;

            // Handlers are attached once per instance and act only while IsSensitive is true.
            _path.MouseEnter += path_MouseEnter;
            _path.MouseLeave += path_MouseLeave;
            _path.MouseLeftButtonUp += path_MouseLeftButtonUp;
        }
        /// <summary>
        /// Конструктор отдельного ребра
        /// </summary>
        /// <param name="ins">Центр ребра</param>
        /// <param name="th">Толщина</param>
        /// <param name="w">Ширина</param>
        /// <param name="h">Высота очертания</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Stiffener(Point ins, double th, double w, double h)
        {
            scaleFactor = 1;
            _strockeThickness = 1;
            _pathPoints = new List<Point>();
            _fillColor = Brushes.White;
            _strokeColor = Brushes.Black;
            _selectedColor = Brushes.Red;
            _path = new Path();
            _ellipse = new GeometryGroup();
            _myPath = new PathGeometry();
            _scale = new System.Windows.Media.ScaleTransform();
            _rotate = new System.Windows.Media.RotateTransform();
            _myTransformGroup = new System.Windows.Media.TransformGroup();

            _points = new List<Point>();
            _normals = new List<Vector>();
            _interpCircles = new List<Vector>();

            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);

            // StiffType is never set here, so it stays Simple, the first enum member. Radius,
            // RotAngle and Count stay 0, and Draw adds a Path with no figures.
            InsertionPoint = ins;
            Height = h;
            Width = w;
            Thickness = th;

            _path.MouseEnter += path_MouseEnter;
            _path.MouseLeave += path_MouseLeave;
            _path.MouseLeftButtonUp += path_MouseLeftButtonUp;
        }

        /// <summary>
        /// Чувствительность объекта к клику
        /// </summary>
        public bool IsSensitive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isSensitive;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isSensitive = value;
            }
        }
        /// <summary>
        /// Масштабный коэффицент
        /// </summary>
        public double ScaleFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return scaleFactor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                scaleFactor = value;
            }
        }
        /// <summary>
        /// Толщина обводки
        /// </summary>
        public double StrockeThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _strockeThickness;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _strockeThickness = value;
            }
        }
        /// <summary>
        /// Имя
        /// </summary>
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tag = value;
            }
        }
        /// <summary>
        /// Центр
        /// </summary>
        public Point InsertionPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _insertionPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _insertionPoint = value;
            }
        }
        /// <summary>
        /// Точка поворота
        /// </summary>
        public Point TransformOrigin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tranformOrigin;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tranformOrigin = value;
            }
        }
        /// <summary>
        /// Точка масштабирования
        /// </summary>
        public Point ScaleTransOrigin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _scaleTranformOrigin;
            }
            // The setter also refreshes the scale transform and the rotation origin.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _scaleTranformOrigin = value;
                // The scale is copied from ScaleFactor at the moment of assignment, so ScaleFactor
                // must be set first. A later change to ScaleFactor leaves _scale unchanged until
                // this setter runs again.
                _scale.ScaleX = ScaleFactor;
                _scale.ScaleY = ScaleFactor;
                // Passes the rotation origin by reference together with the centre and the factor,
                // so the helper may rewrite TransformOrigin.
                Utils.ModifyTransPoint(InsertionPoint, ref _tranformOrigin, ScaleFactor);
            }
        }
        /// <summary>
        /// Вид
        /// </summary>
        public ViewType View
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _view;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _view = value;
            }
        }
        /// <summary>
        /// Тип расположения ребер
        /// </summary>
        public TypeStiffener StiffType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _stiffType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _stiffType = value;
            }
        }
        /// <summary>
        /// Высота очертания
        /// </summary>
        public double Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Height;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Height = value;
            }
        }
        /// <summary>
        /// Ширина очертания
        /// </summary>
        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Width;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Width = value;
            }
        }
        /// <summary>
        /// Толщина пластины
        /// </summary>
        public double Thickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _thickness;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _thickness = value;
            }
        }
        /// <summary>
        /// Радиус окружности для полярных карт
        /// </summary>
        public double Radius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Radius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Radius = value;
            }
        }
        /// <summary>
        /// Угол поворота
        /// </summary>
        public double RotAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _rotAngle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _rotAngle = value;
            }
        }
        /// <summary>
        /// Количество ребер
        /// </summary>
        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Count;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Count = value;
            }
        }
        /// <summary>
        /// Список точек путей главного Path
        /// </summary>
        public List<Point> PathPoints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the live list, so callers see it emptied and refilled by the next Draw.
                return _pathPoints;
            }
        }
        /// <summary>
        /// Цвет заливки
        /// </summary>
        public SolidColorBrush FillColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fillColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fillColor = value;
            }
        }
        /// <summary>
        /// Цвет обводки
        /// </summary>
        public SolidColorBrush StrokeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _strokeColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _strokeColor = value;
            }
        }
        /// <summary>
        /// Цвет выделенного объекта
        /// </summary>
        public SolidColorBrush SelectedColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _selectedColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _selectedColor = value;
            }
        }

        /// <summary>
        /// Создание ребра
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Draw(Canvas canvas)
        {
            // Clears every collection first, so repeated Draw calls do not stack old figures or
            // points on top of the new ones.
            _myPath.Clear();
            _pathPoints.Clear();
            _points.Clear();
            _normals.Clear();
            _path.Data = null;

            // Only PolarMap adds geometry; a Simple stiffener reaches the styling below with an
            // empty PathGeometry.
            switch (StiffType)
            {
                case TypeStiffener.Simple:
                    {
                        break;
                    }
                case TypeStiffener.PolarMap:
                    {
                        // Order matters: FillPolygPath reads PathPoints[i] and _normals[i], which
                        // exist only after CreateEllipse has added Count entries to each.
                        CreateEllipse();
                        FillPolygPath();
                        break;
                    }
            }

            // Styling is applied after the geometry is built, using the current brush and stroke
            // properties.
            _path.Data = _myPath;
            _path.Stroke = StrokeColor;
            _path.StrokeThickness = StrockeThickness;
            _path.Fill = FillColor;
            // Marks the shape with the stiffener tag value from ShapeNames.
            _path.Tag = ShapeNames.Stiffeners;
            // The Path goes into the children of the canvas that was passed in.
            canvas.Children.Add(_path);
        }
        /// <summary>
        /// Расчет точек ребер, равномерно расположенных по окружности
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateEllipse()
        {
            // p is fixed at (0,0), so each computed point is relative to the circle centre.
            Point p = new Point(0, 0);
            Vector normal = default(Vector);

            // Angular spacing between plates; Count 4 gives π/2. With Count 0 the double division
            // yields infinity without throwing, and the loop below does not run.
            double step = 2 * Math.PI / Count;
            // Converts degrees to radians for the first plate; RotAngle 90 gives π/2.
            double angle = RotAngle / 180 * Math.PI;
            Point origin = new Point(0, 0);
            // Example: Count 4, RotAngle 90, Radius 10 gives relative points (0,10), (-10,0),
            // (0,-10), (10,0), up to rounding of cos and sin.
            for (int i = 0; i < Count; i++)
            {
                origin.X = p.X + Radius * Math.Cos(angle);
                origin.Y = p.Y + Radius * Math.Sin(angle);
                _points.Add(new Point(origin.X, origin.Y));
                // Shifts the point by InsertionPoint; with centre (100,50), the relative point
                // (0,10) becomes (100,60).
                PathPoints.Add(new Point(origin.X + InsertionPoint.X, origin.Y + InsertionPoint.Y));

                // The vector from the centre to the point, scaled to length 1, is the outward
                // direction; (0,10) gives (0,1).
                normal.X = origin.X;
                normal.Y = origin.Y;
                normal.Normalize();
                _normals.Add(new Vector(normal.X, normal.Y));

                // Advances to the next plate, so Count steps together cover one full turn.
                angle += step;
            }
        }

        /// <summary>
        /// Повернуть вектор на 90 градусов
        /// </summary>
        /// <param name="vector">Вектор, который необходимо повернуть</param>
        /// <returns>Повернутый вектор</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector VectorRotated(Vector vector)
        {
            // Maps (x, y) to (-y, x), a quarter turn; for example (1,0) becomes (0,1). WPF's y
            // axis points down, so on screen this turn appears clockwise.
            return new Vector(vector.Y * -1.0, vector.X);
        }

        /// <summary>
        /// Помоляет точку на вектор, с определенной длинной
        /// </summary>
        /// <param name="direction">Направление смещения</param>
        /// <param name="point">Исходная точка</param>
        /// <param name="length">Длина смещения</param>
        /// <returns>Смещенная точка</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Point MultVecAndDouble(Vector direction, Point point, double length)
        {
            // Returns point + direction × length; a negative length moves backwards. For example,
            // (1,0), (110,50) and 20 give (130,50).
            return new Point(point.X + direction.X * length, point.Y + direction.Y * length);
        }

        /// <summary>
        /// Построение контура одного ребра
        /// </summary>
        /// <param name="point">Точка ребра на окружности</param>
        /// <param name="direction">Направление ребра</param>
        /// <returns>Замкнутый контур ребра</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private PathFigure CreatePathFigure(Point point, Vector direction)
        {
            // The rotated vector runs across the plate's thickness, while direction runs along its
            // width away from the circle.
            Vector normal = VectorRotated(direction);

            PathFigure figure = new PathFigure();
            figure.IsClosed = true;

            // The start point lies at the midpoint of the plate's inner edge, so the thickness is
            // split evenly on both sides of the radial line.
            Point startP = new Point(point.X, point.Y);
            figure.StartPoint = startP;

            // Trace with point (110,50), direction (1,0), Thickness 4 and Width 20: the first move
            // goes half the thickness sideways to (110,52).
            Point p2 = MultVecAndDouble(normal, startP, Thickness / 2);
            figure.Segments.Add(new LineSegment(p2, true));

            // Moves outward by Width to (130,52).
            Point p3 = MultVecAndDouble(direction, p2, Width);
            figure.Segments.Add(new LineSegment(p3, true));

            // Moves back across the full thickness to (130,48).
            p2 = MultVecAndDouble(normal, p3, -Thickness);
            figure.Segments.Add(new LineSegment(p2, true));

            // Returns inward by Width to (110,48); IsClosed then draws the last edge back to the
            // start at (110,50).
            p3 = MultVecAndDouble(direction, p2, -Width);
            figure.Segments.Add(new LineSegment(p3, true));

            return figure;
        }

        /// <summary>
        /// Заполнение пути контурами ребер
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillPolygPath()
        {
            // Uses the absolute PathPoints rather than _points, so the figures are already in
            // canvas coordinates.
            for (int i = 0; i < Count; i++)
            {
                _myPath.Figures.Add(CreatePathFigure(PathPoints[i], _normals[i]));
            }
        }

        /// <summary>
        /// Выделение ребра при наведении курсора
        /// </summary>
        /// <param name="sender">Объект</param>
        /// <param name="e">Параметры события</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void path_MouseEnter(object sender, MouseEventArgs e)
        {
            // Highlight uses SelectedColor for both stroke and fill and widens the stroke to 5.
            if (IsSensitive)
            {
                _path.Stroke = SelectedColor;
                _path.Fill = SelectedColor;
                _path.StrokeThickness = 5;
            }
        }
        /// <summary>
        /// Снятие выделения при уходе курсора с ребра
        /// </summary>
        /// <param name="sender">Объект</param>
        /// <param name="e">Параметры события</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void path_MouseLeave(object sender, MouseEventArgs e)
        {
            // Puts the stroke back to StrokeColor and the fill back to FillColor, with a stroke
            // width of 2.
            if (IsSensitive)
            {
                _path.Stroke = StrokeColor;
                _path.Fill = FillColor;
                _path.StrokeThickness = 2;
            }
        }
        /// <summary>
        /// Событие клика (пока не используется)
        /// </summary>
        /// <param name="sender">Объект</param>
        /// <param name="e">Параметры события</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void path_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            if (!IsSensitive)
                return;
        }
    }
}
