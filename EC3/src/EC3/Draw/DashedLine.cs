/*
 * Draws a straight line from a start point to an end point as a WPF shape, using a repeating
 * pattern of long bar, gap, short bar, gap. The constructor fixes both points and the unit
 * direction, and builds a first set of pattern start points with a pen width of 1. Whenever WPF
 * asks for the geometry, the bar and gap lengths are rescaled from StrokeThickness and the start
 * points are recomputed. One open PathFigure is then rebuilt from whole patterns plus a last
 * pattern cut off at the end point.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    //首先定义一个新类，实现虚线效果
    //代表虚线对象的类
    public class DashedLine : System.Windows.Shapes.Shape
    {
        //虚线的起止点
        private Point _StartPoint;
        private Point _EndPoint;
        //虚线的整体几何路径（点集合的）
        private List<Point> _Points;
        //虚线的特征几何路径
        private PathFigure _DLFigure;
        //表示虚线方向的向量
        private Vector _DashedLineVector;
        //一条虚线中虚线小节的数量
        private int _IterationCount;
        //画笔宽度，虚线样式的基本单位
        private double _PenLength = 0;
        //虚线的总长度
        private double _Length;
        //几个公开属性，描述虚线样式
        //起始点
        public Point StartPoint
        {
            get
            {
                return _StartPoint;
            }
        }
        //终点
        public Point EndPoint
        {
            get
            {
                return _EndPoint;
            }
        }
        //长横线的长度
        public double LongBarLength
        {
            get
            {
                return _LongBarLength;
            }
            // A value set here lasts only until the next geometry build, because InitialPattern
            // then overwrites all three lengths from the pen width.
            set
            {
                _LongBarLength = value;
            }
        }
        //短横线的长度
        public double ShortBarLength
        {
            get
            {
                return _ShortBarLength;
            }
            set
            {
                _ShortBarLength = value;
            }
        }
        //横线之间间隔的长度
        public double GapLength
        {
            get
            {
                return _GapLength;
            }
            set
            {
                _GapLength = value;
            }
        }
        //长横长度
        private double _LongBarLength;
        //短横长度
        private double _ShortBarLength;
        //间隔长度
        private double _GapLength;

        //构造方法，先为起止点赋初值
        public DashedLine(Point ps, Point pe)
        {
            _StartPoint = ps;
            _EndPoint = new Point(pe.X, pe.Y);
            _PenLength = 1.0; //为了考虑比例，这里将画笔宽度的初值设为1
            _Length = GetDistance(_StartPoint, _EndPoint);
            _Points = new List<Point>();
            _DLFigure = new PathFigure();
            // Both the direction and the pattern lengths must exist before the points are
            // generated, since each point is an offset of one pattern length along the direction.
            ComputeDashedLineVector();
            InitialPattern();
            GenerateDashedLinePointsCollection();

        }
        //必须重写 DefiningGeometry 属性才能根据虚线效果产生虚线的图形
        protected override Geometry DefiningGeometry
        {
            get
            {
                this.Tag = ShapeNames.DesLine;
                _Length = GetDistance(_StartPoint, _EndPoint);
                // Scaling by StrokeThickness keeps the proportions for any pen width; a thickness
                // of 2 gives bars of 30 and 4 with gaps of 6.
                _PenLength = StrokeThickness;
                InitialPattern();
                GenerateDashedLinePointsCollection();
                PathGeometry geometry = new PathGeometry();
                GenerateDashesPath();
                _DLFigure.IsClosed = false;
                geometry.Figures.Add(_DLFigure); //将这条虚线放入路径
                return geometry;
            }
        }
        //从点 p 开始，按照虚线样式生成一个虚线小节（长横、间隔、短横、间隔），加入路径
        private void ProducePattern(Point p)
        {
            // The four segments together advance exactly one pattern length, so each pattern ends
            // where the next stored start point lies; bars are stroked and gaps are not.
            Point newPoint = AddVectorToPoint(_DashedLineVector, p, LongBarLength);
            _DLFigure.Segments.Add(new LineSegment(newPoint, true));
            newPoint = AddVectorToPoint(_DashedLineVector, newPoint, GapLength);
            _DLFigure.Segments.Add(new LineSegment(newPoint, false));
            newPoint = AddVectorToPoint(_DashedLineVector, newPoint, ShortBarLength);
            _DLFigure.Segments.Add(new LineSegment(newPoint, true));
            newPoint = AddVectorToPoint(_DashedLineVector, newPoint, GapLength);
            _DLFigure.Segments.Add(new LineSegment(newPoint, false));
        }
        //根据虚线几何图形生成虚线路径，这里其实是产生 PathFigure 的几何图形，而 DefiningGeometry 方法返回的对象是 PathGeometry 类型
        private void GenerateDashesPath()
        {
            _DLFigure.Segments.Clear(); //清空路径，然后加上起始点
            _DLFigure.StartPoint = _Points[0];
            // _Points holds _IterationCount + 1 start points; each but the last gets a whole
            // pattern, and the last gets a pattern cut off at the end point.
            for (int i = 0; i < _IterationCount; i++)
            {
                ProducePattern(_Points[i]); //生成虚线
            }
            // With pen width 1 and a length of 100, the pattern is 23 long and four whole patterns
            // end at 92. The remaining 8 draws only part of a long bar.
            ProducePartialPattern(_Points[_IterationCount], GetDistance(_Points[_IterationCount], _EndPoint));
            // This unstroked segment moves the path back to the start point without drawing
            // anything, since the figure is left open.
            _DLFigure.Segments.Add(new LineSegment(_Points[0], false));
        }
        //从点 p 开始生成虚线小节，但总长度不超过 remaining
        private void ProducePartialPattern(Point p, double remaining)
        {
            double[] lengths = { LongBarLength, GapLength, ShortBarLength, GapLength };
            // The loop stops as soon as remaining reaches zero, so coincident start and end points
            // draw nothing; even indices are bars and are stroked.
            for (int k = 0; k < lengths.Length && remaining > 0; k++)
            {
                double len = Math.Min(lengths[k], remaining);
                p = AddVectorToPoint(_DashedLineVector, p, len);
                _DLFigure.Segments.Add(new LineSegment(p, k % 2 == 0));
                remaining -= len;
            }
        }
        //产生各个虚线结点的集合
        private void GenerateDashedLinePointsCollection()
        {
            double patternLength = LongBarLength + GapLength + ShortBarLength + GapLength;
            // Subtracting the remainder before dividing counts only the whole patterns that fit: a
            // length of 100 with a pattern of 23 gives 4.
            double remainder = _Length % patternLength;
            _IterationCount = (int)((_Length - remainder) / patternLength);
            _Points.Clear();
            _Points.Add(_StartPoint);
            Point p = new Point(_StartPoint.X, _StartPoint.Y);
            // This yields _IterationCount + 1 points: the start point plus the end of every whole
            // pattern.
            for (int i = 1; i <= _IterationCount; i++)
            {
                p = AddVectorToPoint(_DashedLineVector, p, patternLength);
                _Points.Add(p);
            }
        }
        //虚线样式初始化
        private void InitialPattern()
        {
            // These lengths make a whole pattern 23 times the pen width.
            ShortBarLength = _PenLength * 2;
            LongBarLength = _PenLength * 15;
            GapLength = _PenLength * 3;
        }

        //求方向向量，由起点指向终点
        private void ComputeDashedLineVector()
        {
            // Normalizing end-to-start and then negating it gives a unit vector pointing from the
            // start toward the end point.
            double deltaX = _StartPoint.X - _EndPoint.X;
            double deltaY = _StartPoint.Y - _EndPoint.Y; //线段在 Y 方向的投影

            _DashedLineVector = new Vector();
            _DashedLineVector.X = deltaX;
            _DashedLineVector.Y = deltaY;
            _DashedLineVector.Normalize();  //对向量做归一化
            _DashedLineVector.Negate();
        }

        private Vector GetNormalVector(Vector va) //垂直向量
        {
            // Rotates the vector a quarter turn, mapping (x, y) to (-y, x).
            return new Vector(va.Y * (-1.0), va.X);
        }

        //求 point 点沿方向向量 direction 的 factor 倍移动的结果，如果 factor 是负数，沿 direction 的负方向移动
        private Point AddVectorToPoint(Vector direction, Point point, double factor)
        {
            // Because this class always passes its unit direction, factor is the distance moved.
            return new Point(point.X + direction.X * factor, point.Y + direction.Y * factor);
        }
        //计算两点之间的距离 
        private double GetDistance(Point p1, Point p2)
        {
            return Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2));
        }

    }
}
