#if (SHARPENS_110 || SHARPENS_115 || SHARPENS_120 || SHARPENS_130 || SHARPENS_131 || SHARPENS_200)
using ModuleBIM.Collection;
using ModuleBIM.Data;
using ModuleBIM.Object;
using ModuleBIM.Utils;
#elif (SHARPENS_79 || SHARPENS_80 || SHARPENS_90 || SHARPENS_100)
using EC3.Collection;
using EC3.Data;
using EC3.Object;
using EC3.Utils;
#endif
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class Profile : IDraw
    {
        #region Properties
        public bool IsSensitive { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public double Length { get; set; }
        public double ra { get; set; }
        public double rs { get; set; }
        public double tf { get; set; }
        public double tw { get; set; }
        public double StratAxisLength { get; set; }
        public double EndAxisLength { get; set; }
        public double MiddleDistance { get; set; }
        #endregion

        #region Constructeur

        #region Constructeur Global

        public Profile(Point insertPoint, int id_type, double height, double width, double tw, double tf)
        {
            InsertionPoint = insertPoint;
            TransformOrigin = insertPoint;
            ra = 5;
            rs = 5;
            this.tf = tf;
            IDType = id_type;
            View = ViewType.Section;
            Tag = ShapeNames.Profile;
            Scale = 1;
            ProfileThickness = 1;
            IsEndGaped = true;
            PathPoints = new EC3Collection<Point>();
            gplist = new EC3Collection<Path>();
            Form = Direction.Right;

            Height = height;
            Width = width;
            this.tw = tw;

            #region Couleurs
            FillColor = (SolidColorBrush)DefaultFillColor;
            ProfileColor = (SolidColorBrush)DefaultProfileColor;
            SelectionColor = (SolidColorBrush)DefaultSelectionColor;
            #endregion

            //Création de l'objet Path
            PathMain = new Path();
            PathSelection = new Path();
            PathFree = new PathGeometry();
            RectGeom = new PathGeometry();

            #region Comportement du mesh
            PathMain.MouseEnter += Path_MouseEnter;
            PathMain.MouseLeave += Path_MouseLeave;
            PathMain.MouseDown += Path_MouseDown;
            #endregion

            #region Form de la path

            myPathFigure = new PathFigure();
            PathFigureTop = new PathFigure();
            PathFigureBottom = new PathFigure();
            PathFigureLeft = new PathFigure();
            PathFigureRight = new PathFigure();
            PathFigureInner = new PathFigure();
            PathFigureOuter = new PathFigure();

            gp = new GeometryGroup();

            combinedGeometry = new CombinedGeometry();

            #endregion
            #region TransformationGroup

            TransformationGroup = new TransformGroup();
            tgs = new ScaleTransform();
            tgr = new RotateTransform();
            #endregion
        }
        #endregion
        #endregion


        #region Tracé
        public void Draw(Canvas c)
        {
            ParentCanvas = c;

            #region Réinitialisation
            PathFigureRight.Segments.Clear();
            PathFigureInner.Segments.Clear();
            PathFigureOuter.Segments.Clear();
            myPathFigure.Segments.Clear();
            PathFigureTop.Segments.Clear();
            PathFigureBottom.Segments.Clear();
            PathFigureLeft.Segments.Clear();
            PathFree.Figures.Clear();
            combinedGeometry.Geometry1 = null;
            combinedGeometry.Geometry2 = null;
            TransformationGroup.Children.Clear();
            PathMain.Data = null;
            PathPoints.Clear();
            gplist.Clear();
            #endregion

            if (Form == Direction.Left)
                Length *= -1;

            switch (IDType)
            {
                case (int)ProfileType.L_Shape:
                    HH_Shape();
                    break;
                case (int)ProfileType.CJ_Shape:
                    CJ_Shape();
                    break;
                case (int)ProfileType.C_Shape:
                    C_Shape();
                    break;
                case (int)ProfileType.JC_Shape:
                    JC_Shape();
                    break;
                case (int)ProfileType.G_Shape:
                    break;
                case (int)ProfileType.HH_Shape:
                    I_Shape();
                    break;
                case (int)ProfileType.T_Shape:
                    T_Shape();
                    break;
                case (int)ProfileType.H_Shape:
                    H_Shape();
                    break;
                case (int)ProfileType.O_Shape:
                    O_Shape();
                    break;
                case (int)ProfileType.LL_Shape:
                    LL_Shape();
                    break;
                case (int)ProfileType.D_Shape:
                    D_Shape();
                    break;
                default:
                    break;
            }

            if (Form == Direction.Left)
                Length *= -1;

            TransformationGroup.Children.Add(tgs);
            TransformationGroup.Children.Add(tgr);

            #region Remplissage couleur
            PathMain.Name = Tag.ToString();
            PathMain.Stroke = ProfileColor;
            PathMain.StrokeThickness = ProfileThickness;
            PathMain.Fill = FillColor;

            if ((IDType == (int)ProfileType.O_Shape || IDType == (int)ProfileType.D_Shape) && View == ViewType.Start)
                PathMain.Data = combinedGeometry;
            else
                PathMain.Data = PathFree;

            PathMain.RenderTransform = TransformationGroup;
            gplist.Add(PathMain);
            PathMain.Cursor = PathCursor;
            PathMain.Tag = Tag;
            #endregion

            #region Ajout de la path au Canvas
            c.Children.Add(PathMain);
            #endregion

            if (View == ViewType.Side || View == ViewType.Top)
            {
                TopLine = new GapLine(PathPoints[1], PathPoints[2]);
                TopLine.Stroke = DefaultProfileColor;
                TopLine.RenderTransform = TransformationGroup;
                TopLine.IsGapLine = IsStartGaped;

                BottomLine = new GapLine(PathPoints[0], PathPoints[3]);
                BottomLine.Stroke = DefaultGapColor;
                BottomLine.RenderTransform = TransformationGroup;
                BottomLine.IsGapLine = IsEndGaped;

                StartAxisLine.Stroke = DefaultProfileColor;
                StartAxisLine.RenderTransform = TransformationGroup;

                c.Children.Add(TopLine);
                c.Children.Add(BottomLine);
                c.Children.Add(StartAxisLine);
            }
            else
            {
                StartAxisLine.Stroke = Brushes.Black;
                StartAxisLine.RenderTransform = TransformationGroup;
                EndAxisLine.Stroke = DefaultProfileColor;
                EndAxisLine.RenderTransform = TransformationGroup;

                c.Children.Add(StartAxisLine);
                c.Children.Add(EndAxisLine);
            }
        }
        #endregion
    }
}
