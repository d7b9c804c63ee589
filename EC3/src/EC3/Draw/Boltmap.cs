using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Windows.Threading;

using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class Boltmap : IDraw
    {

        #region Enumerations
        //! @brief Enumerazione rappresentante la geometria della mappa.
        public enum BoltmapType
        {
            SingleBolt,
            RectangularMap,
            PolarMap,
            IrregularMap,
            SquareMap
        } // fine enumerazione BoltmapType
        //! @brief Enumerazione rappresentante il tipo dei bulloni della mappa.
        public enum BoltType
        {
            SimpleBolt,
            AnchorBolt
        } // fine enumerazione BoltType
        //! @brief Enumerazione rappresentante il tipo di visualizzazione della mappa.
        public enum ViewType
        {
            Front,
            Left,
            Top
        } // fine enumerazione ViewType
        #endregion

        #region Attributi
        bool _IsSensitive = default;
        bool _IsMirrored = default;
        double _Angle = default;
        double _RotAngle = default;

        double _BoltDiam = default;
        double _HeadDiam = default;
        double _HeadHeight = default;
        double _HoleDiam = default;
        double _Length = default;
        double _Radius = default;
        double _ScaleFack = default;
        double _StrokeThickness = default;

        int _NrRows = default;
        int _NrColumns = default;
        int _NrBoltPolarMap = default;

        string _BoltmapName = default;

        Point _InsPoint = default;
        Point _TransOrigin = default;
        Point _ScaleTransOrigin = default;

        EC3Collection<double> _ColumnsDist = default;
        EC3Collection<double> _RowsDist = default;

        // scelte possibili: Front, Top, Left
        ViewType _View = default;

        // scelte possibili: SquareMap, RectangularMap, PolarMap, IrregularMap, SumpleBolt
        BoltmapType _Type = default;

        SolidColorBrush _FillColor = default;
        SolidColorBrush _StrokeColor = default;
        SolidColorBrush _SelectedColor = default;

        Path _TheBoltmap = default;
        Path _TheFrame = default;

        GeometryGroup _BoltGrpGeom = default;
        GeometryGroup _FrameGrpGeom = default;

        ScaleTransform _ScaleTransBoltMap = default;
        RotateTransform _RotTransBoltmap = default;

        TransformGroup _TransBoltmap = default;
        TransformGroup _TransGrpBoltmap = default;

        EC3Collection<Point> _PathPoints = default;

        // scelte possibili: SimpleBolt, AnchorBolt
        BoltType _BoltType = default;

        // lunghezza effettiva del bullone per l'ancoraggio
        double _EffectiveLength = default;

        AnchorBoltData _AnchBoltMat = default;


        #endregion


        #region Costruttori e distruttore
        //! @brief Costruttore dell'oggetto di default.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Boltmap()
        {
            _ScaleFack = 1.0;
            _StrokeThickness = 1.0;
            _EffectiveLength = 100.0;
            _ColumnsDist = new EC3Collection<double>();
            _RowsDist = new EC3Collection<double>();
            _FillColor = Brushes.White;
            _StrokeColor = Brushes.Black;
            _SelectedColor = Brushes.Red;
            _TheBoltmap = new Path();
            _TheFrame = new Path();
            _BoltGrpGeom = new GeometryGroup();
            _FrameGrpGeom = new GeometryGroup();
            _ScaleTransBoltMap = new ScaleTransform();
            _RotTransBoltmap = new RotateTransform();
            _TransBoltmap = new TransformGroup();
            _TransGrpBoltmap = new TransformGroup();
            _PathPoints = new EC3Collection<Point>();
            Register(this);
            // Setting the property rather than the field also centers the scale and rotation
            // transforms on the insertion point.
            InsertionPoint = new Point(0.0, 0.0);
            // The hole and bolt diameters both start at 10.
            _HoleDiam = _BoltDiam = 10.0;
            _NrColumns = 1;
            _NrRows = 1;
            _Type = BoltmapType.SingleBolt;
            _View = ViewType.Front;
            _IsSensitive = false;
            _StrokeColor = Brushes.Black;
            _TheBoltmap.MouseEnter += new MouseEventHandler(TheBoltmap_MouseEnter);
            _TheBoltmap.MouseLeave += new MouseEventHandler(TheBoltmap_MouseLeave);
            _TheBoltmap.MouseLeftButtonUp += new MouseButtonEventHandler(TheBoltmap_MouseLeftButtonUp);
        }

        //! @brief Costruttore dell'oggetto attraverso le dimensioni dei bulloni della mappa ed i punti di posizionamento.
        //! @param[in]  blt Dimensioni del del bullone della mappa.
        //! @param[in]  insertion Punto d'inserimento.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Boltmap(AnchorBoltData blt, Point insertion)
        {
            _ScaleFack = 1.0;
            _StrokeThickness = 1.0;
            _EffectiveLength = 100.0;
            _ColumnsDist = new EC3Collection<double>();
            _RowsDist = new EC3Collection<double>();
            _FillColor = Brushes.White;
            _StrokeColor = Brushes.Black;
            _SelectedColor = Brushes.Red;
            _TheBoltmap = new Path();
            _TheFrame = new Path();
            _BoltGrpGeom = new GeometryGroup();
            _FrameGrpGeom = new GeometryGroup();
            _ScaleTransBoltMap = new ScaleTransform();
            _RotTransBoltmap = new RotateTransform();
            _TransBoltmap = new TransformGroup();
            _TransGrpBoltmap = new TransformGroup();
            _PathPoints = new EC3Collection<Point>();
            Register(this);
            InsertionPoint = new Point(insertion.X, insertion.Y);
            _View = ViewType.Front;
            _IsSensitive = false;
            _StrokeColor = Brushes.Black;
            _AnchBoltMat = blt;
            _TheBoltmap.MouseEnter += new MouseEventHandler(TheBoltmap_MouseEnter);
            _TheBoltmap.MouseLeave += new MouseEventHandler(TheBoltmap_MouseLeave);
            _TheBoltmap.MouseLeftButtonUp += new MouseButtonEventHandler(TheBoltmap_MouseLeftButtonUp);
        }

        //! @brief Costruttore dell'oggetto attraverso i punti di posizionamento, il diametro del buolone, l'angolo di rotazione ed il numero di elementi che formano la mappa.
        //! @param[in]  center Posizione del centro dell'oggetto.
        //! @param[in]  diam Diametro dei bulloni.
        //! @param[in]   rotAngle Angolo di rotazione se la mappa è di tipo @ref PolarMap.
        //! @param[in]  count Numero dei bulloni se la mappa è di tipo @ref PolarMap.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Boltmap(Point center, double diam, double rotAngle, int count)
        {
            _ScaleFack = 1.0;
            _StrokeThickness = 1.0;
            _EffectiveLength = 100.0;
            _ColumnsDist = new EC3Collection<double>();
            _RowsDist = new EC3Collection<double>();
            _FillColor = Brushes.White;
            _StrokeColor = Brushes.Black;
            _SelectedColor = Brushes.Red;
            _TheBoltmap = new Path();
            _TheFrame = new Path();
            _BoltGrpGeom = new GeometryGroup();
            _FrameGrpGeom = new GeometryGroup();
            _ScaleTransBoltMap = new ScaleTransform();
            _RotTransBoltmap = new RotateTransform();
            _TransBoltmap = new TransformGroup();
            _TransGrpBoltmap = new TransformGroup();
            _PathPoints = new EC3Collection<Point>();
            Register(this);
            // Setting the property also moves the rotation and scale centers to center.
            InsertionPoint = new Point(center.X, center.Y);
            _View = ViewType.Front;
            _Type = BoltmapType.PolarMap;
            _NrBoltPolarMap = count;
            // The diam argument sets the bolt circle radius to half its value.
            _Radius = diam / 2.0;
            _RotAngle = rotAngle;
            _TheBoltmap.MouseEnter += new MouseEventHandler(TheBoltmap_MouseEnter);
            _TheBoltmap.MouseLeave += new MouseEventHandler(TheBoltmap_MouseLeave);
            _TheBoltmap.MouseLeftButtonUp += new MouseButtonEventHandler(TheBoltmap_MouseLeftButtonUp);
        }

        //! @brief Builds a map from its insertion point, its type, the gaps between its rows and
        //! between its columns, and the bolt diameter (bolt and hole alike).
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Boltmap(Point insertion, BoltmapType type, EC3Collection<double> rowsDist, EC3Collection<double> columnsDist, double diam)
            : this()
        {
            InsertionPoint = new Point(insertion.X, insertion.Y);
            _Type = type;
            _RowsDist = rowsDist;
            _ColumnsDist = columnsDist;
            _HoleDiam = _BoltDiam = diam;
        }

        #endregion

        #region Metodi
        //! @brief Metodo che stampa la mappa di bulloni.
        //! @param[in] canvas Contenitore delle primitive grafiche.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Draw(System.Windows.Controls.Canvas canvas)
        {
            // Clearing the geometry groups and transform groups first keeps repeated calls to Draw
            // from piling shapes and transforms on top of the previous drawing. PathPoints is not
            // cleared here, so it gains entries on every call.
            _BoltGrpGeom.Children.Clear();
            _FrameGrpGeom.Children.Clear();
            _TransBoltmap.Children.Clear();
            _TransGrpBoltmap.Children.Clear();
            _TheBoltmap.Data = null;
            _TheFrame.Data = null;

            switch (_Type)
            {
                case BoltmapType.SingleBolt:
                    SingleBolt();
                    break;
                case BoltmapType.RectangularMap:
                    RectangularMap();
                    break;
                case BoltmapType.PolarMap:
                    PolarMap();
                    break;
                case BoltmapType.IrregularMap:
                    IrregularMap();
                    break;
                case BoltmapType.SquareMap:
                    SquareMap();
                    break;
            }

            _TheBoltmap.Data = _BoltGrpGeom;
            _TheBoltmap.Stroke = _StrokeColor;
            _TheBoltmap.Fill = _FillColor;
            // Bolts are stroked at twice the thickness used for the blue axis lines.
            _TheBoltmap.StrokeThickness = _StrokeThickness * 2.0;
            // The bolt path and the frame path share the same transform group, so both scale and
            // rotate together about the same centers.
            _TheBoltmap.RenderTransform = _TransBoltmap;
            _TransBoltmap.Children.Add(_ScaleTransBoltMap);
            _TransBoltmap.Children.Add(_RotTransBoltmap);

            _TheFrame.Data = _FrameGrpGeom;
            _TheFrame.Stroke = System.Windows.Media.Brushes.Blue;
            _TheFrame.StrokeThickness = _StrokeThickness;
            _TheFrame.RenderTransform = _TransBoltmap;
            _TransGrpBoltmap.Children.Add(_ScaleTransBoltMap);
            _TransGrpBoltmap.Children.Add(_RotTransBoltmap);

            _TheBoltmap.Tag = BraveRex.OldControls.ShapeNames.BoltMap;
            _TheFrame.Tag = BraveRex.OldControls.ShapeNames.BoltMap;
            // A WPF element can have only one parent, so both paths must be removed from their
            // previous canvas before Draw is called again.
            canvas.Children.Add(_TheBoltmap);
            canvas.Children.Add(_TheFrame);
        }

        //! @brief Metodo che ricalcola il punto di trasformazione in base al fattore di scala.
        //! @param[in] insP Punto d'inserimento.
        //! @param[in] transPoint Punto di trasformazione.
        //! @param[in] scaleFack Fattore di scala.
        internal static void ModifyTransPoint(Point insP, ref Point transPoint, double scaleFack)
        {
            EC3.Data.Utils.ModifyTransPoint(insP, ref transPoint, scaleFack);
        }

        #endregion

        #region Propriet
        //! @brief Restituisce/imposta se il campo può essere utilizzato.
        public bool IsSensitive
        {
            get { return this._IsSensitive; }
            set { this._IsSensitive = value; }
        }
        //! @brief Restituisce/imposta l'angolo di rotazione.
        public double Angle
        {
            get { return this._Angle; }
            set
            {
                this._Angle = value;
                // The rotation transform is updated at once, so the drawn shapes rotate without
                // calling Draw again.
                this._RotTransBoltmap.Angle = value;
            }
        }
        //! @brief Restituisce/imposta l'angolo di rotazione se la mappa è di tipo @ref PolarMap.
        public double RotAngle
        {
            get { return this._RotAngle; }
            set { this._RotAngle = value; }
        }
        //! @brief Restituisce/imposta il diametro dei bulloni.
        public double BoltDiam
        {
            get { return this._BoltDiam; }
            set { this._BoltDiam = value; }
        }
        //! @brief Restituisce/imposta il diametro della testa dei bulloni.
        public double HeadDiam
        {
            get { return this._HeadDiam; }
            set { this._HeadDiam = value; }
        }
        //! @brief Restituisce/imposta l'altezza della testa dei bulloni.
        public double HeadHeight
        {
            get { return this._HeadHeight; }
            set { this._HeadHeight = value; }
        }
        //! @brief Restituisce/imposta il diametro del foro dei bulloni.
        public double HoleDiam
        {
            get { return this._HoleDiam; }
            set { this._HoleDiam = value; }
        }
        //! @brief Restituisce/imposta la lunghezza del bullone.
        public double Length
        {
            get { return this._Length; }
            set { this._Length = value; }
        }
        //! @brief Restituisce/imposta il raggio della circonferenza dei bulloni se la mappa è di tipo @ref PolarMap.
        public double Radius
        {
            get { return this._Radius; }
            set { this._Radius = value; }
        }
        //! @brief Restituisce/imposta il fattore di scala.
        public double ScaleFactor
        {
            get { return this._ScaleFack; }
            set
            {
                this._ScaleFack = value;
                this._ScaleTransBoltMap.ScaleX = this._ScaleFack;
                this._ScaleTransBoltMap.ScaleY = this._ScaleFack;
                ModifyTransPoint(this._InsPoint, ref this._TransOrigin, this._ScaleFack);
            }
        } //!Fine 
        //! @brief Restituisce/imposta la grossezza dei tratti.
        public double StrockeThickness
        {
            get { return this._StrokeThickness; }
            set { this._StrokeThickness = value; }
        }
        //! @brief Restituisce/imposta il numero di righe dei bulloni.
        public int Rows
        {
            get { return this._NrRows; }
            set { this._NrRows = value; }
        }
        //! @brief Restituisce/imposta il numero di colonne dei bulloni.
        public int Columns
        {
            get { return this._NrColumns; }
            set { this._NrColumns = value; }
        }
        //! @brief Restituisce/imposta il numero dei bulloni sulla circonferenza@ref PolarMap.
        public int BoltCount
        {
            get { return this._NrBoltPolarMap; }
            set { this._NrBoltPolarMap = value; }
        }
        //! @brief Restituisce/imposta il nome della mappa.
        public string Name
        {
            get { return this._BoltmapName; }
            set { this._BoltmapName = value; }
        }
        //! @brief Restituisce/imposta il punto d'inserimento.
        public Point InsertionPoint
        {
            get { return this._InsPoint; }
            set
            {
                this._InsPoint = value;
                this._RotTransBoltmap.CenterX = value.X;
                this._RotTransBoltmap.CenterY = value.Y;
                this._ScaleTransBoltMap.CenterX = value.X;
                this._ScaleTransBoltMap.CenterY = value.Y;
            }
        }
        //! @brief Restituisce/imposta il punto d'inserimento delle trasformazioni.
        public Point TransformOrigin
        {
            get { return this._TransOrigin; }
            set
            {
                this._TransOrigin = value;
                // Moves only the rotation center. The scale center stays where InsertionPoint or
                // ScaleTransOrigin put it.
                this._RotTransBoltmap.CenterX = value.X;
                this._RotTransBoltmap.CenterY = value.Y;
            }
        }
        //! @brief Restituisce/imposta il punto d'inserimento delle trasformazioni nelle trasformazioni.
        public Point ScaleTransOrigin
        {
            get { return this._ScaleTransOrigin; }
            set
            {
                this._ScaleTransOrigin = value;
                this._ScaleTransBoltMap.CenterX = value.X;
                this._ScaleTransBoltMap.CenterY = value.Y;
            }
        }
        //! @brief Restituisce/imposta la distanza fra le colonne.
        public EC3Collection<double> ColumnDist
        {
            get { return this._ColumnsDist; }
            set
            {
                this._ColumnsDist = value;
            }
        }
        //! @brief Restituisce/imposta la distanza fra le righe.
        public EC3Collection<double> RowDist
        {
            get { return this._RowsDist; }
            set
            {
                this._RowsDist = value;
            }
        }
        //! @brief Restituisce/imposta la tipologia di visualizzazione.
        public ViewType View
        {
            get { return this._View; }
            set { this._View = value; }
        }
        //! @brief Restituisce/imposta il tipo d'impiego.
        public BoltmapType Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }
        //! @brief Restituisce/imposta il colore di riempimento.
        public System.Windows.Media.SolidColorBrush FillColor
        {
            get { return this._FillColor; }
            set { this._FillColor = value; }
        }
        //! @brief Restituisce/imposta il colore del contorno.
        public System.Windows.Media.SolidColorBrush StrokeColor
        {
            get { return this._StrokeColor; }
            set { this._StrokeColor = value; }
        }
        //! @brief Restituisce/imposta il colore per la selezione.
        public System.Windows.Media.SolidColorBrush SelectedColor
        {
            get { return this._SelectedColor; }
            set { this._SelectedColor = value; }
        }
        //! @brief Restituisce i punti dei bulloni disegnati.
        public EC3Collection<Point> PathPoints
        {
            get { return this._PathPoints; }
        }
        //! @brief Restituisce/imposta il tipo dei bulloni.
        public BoltType BoltType1
        {
            get { return this._BoltType; }
            set { this._BoltType = value; }
        }
        //! @brief Restituisce/imposta la lunghezza effettiva del bullone per l'ancoraggio.
        public double EffectiveLength
        {
            get { return this._EffectiveLength; }
            set { this._EffectiveLength = value; }
        }
        #endregion

        #region Metodi privati - Disegno bulloni
        //! @brief Metodo che disegna i bulloni di una mappa di bulloni di tipo SingleBolt.
        private void SingleBolt()
        {
            switch (_View)
            {
                case ViewType.Front:
                    DrawBoltHole(_InsPoint);
                    DrawHoleAxes(_InsPoint);
                    break;
                case ViewType.Left:
                case ViewType.Top:
                    DrawBoltSide(_InsPoint);
                    DrawBoltAxis(_InsPoint);
                    break;
            }
        }

        //! @brief Metodo per il disegno della mappa se la tipologia è di tipo RectangularMap.
        private void RectangularMap()
        {
            double width, height;
            Point start = default(Point);
            Point end;

            // Only the first entry of each distance list is used, as a uniform pitch, so both
            // lists need at least one entry. With 3 columns at 50, width is 100 and the first
            // column is at InsertionPoint.X - 50.
            width = (_NrColumns - 1) * _ColumnsDist[0];
            height = (_NrRows - 1) * _RowsDist[0];
            start.X = _InsPoint.X - width / 2.0;
            start.Y = _InsPoint.Y - height / 2.0;

            switch (_View)
            {
                case ViewType.Front:
                    end = new Point(start.X, start.Y);
                    for (int i = 0; i < _NrRows; i++)
                    {
                        for (int j = 0; j < _NrColumns; j++)
                        {
                            DrawBoltHole(end);
                            DrawHoleAxes(end);
                            end.X += _ColumnsDist[0];
                        }
                        end.X = start.X;
                        end.Y += _RowsDist[0];
                    }
                    break;
                case ViewType.Left:
                    // The side and top views stack bolts along Y: one per row in the left view,
                    // one per column in the top view.
                    for (int i = 0; i < _NrRows; i++)
                    {
                        DrawBoltSide(start);
                        DrawBoltAxis(start);
                        start.Y += _RowsDist[0];
                    }
                    break;
                case ViewType.Top:
                    for (int i = 0; i < _NrColumns; i++)
                    {
                        DrawBoltSide(start);
                        DrawBoltAxis(start);
                        start.Y += _ColumnsDist[0];
                    }
                    break;
            }
        }

        //! @brief Metodo per il disegno della mappa se la tipologia è di tipo PolarMap.
        private void PolarMap()
        {
            // Only the front view is handled, so other views of a polar map add no shapes.
            List<Point> points = new List<Point>(EC3.Data.Utils.GetCirclePoints(_Radius, _RotAngle, _InsPoint, _NrBoltPolarMap));
            switch (_View)
            {
                case ViewType.Front:
                    for (int i = 0; i < points.Count; i++)
                    {
                        DrawBoltHole(points[i]);
                        DrawHoleAxes(points[i]);
                    }
                    break;
            }
        }

        //! @brief Metodo per il disegno della mappa se la tipologia è di tipo IrregularMap.
        private void IrregularMap()
        {
            double width = 0.0, height = 0.0;
            Point start, end;

            // The distance lists hold the gaps between bolts, so each line has Count + 1 bolts.
            // With gaps {40, 60}, width is 100 and the bolts sit at X - 50, X - 10 and X + 50.
            for (int i = 0; i < _ColumnsDist.Count; i++)
                width += _ColumnsDist[i];
            for (int i = 0; i < _RowsDist.Count; i++)
                height += _RowsDist[i];

            start = default(Point);
            if (_View == ViewType.Left)
            {
                width = 0.0;
                height = 0.0;
            }
            if (_View == ViewType.Top)
            {
                height = 0.0;
                width = 0.0;
            }
            start.X = _InsPoint.X - width / 2.0;
            start.Y = _InsPoint.Y - height / 2.0;
            // Rows and Columns are overwritten with the gap counts, so after drawing they no
            // longer hold the values set earlier.
            _NrColumns = _ColumnsDist.Count;
            _NrRows = _RowsDist.Count;

            switch (_View)
            {
                case ViewType.Front:
                    end = new Point(start.X, start.Y);
                    DrawBoltHole(end);
                    DrawHoleAxes(end);
                    // The first row is drawn separately. Each later row then adds its gap in Y and
                    // draws the first bolt plus one bolt per column gap.
                    for (int i = 0; i < _NrColumns; i++)
                    {
                        end.X += _ColumnsDist[i];
                        DrawBoltHole(end);
                        DrawHoleAxes(end);
                    }
                    end.X = start.X;
                    for (int i = 0; i < _NrRows; i++)
                    {
                        end.Y += _RowsDist[i];
                        DrawBoltHole(end);
                        DrawHoleAxes(end);
                        for (int j = 0; j < _NrColumns; j++)
                        {
                            end.X += _ColumnsDist[j];
                            DrawBoltHole(end);
                            DrawHoleAxes(end);
                        }
                        end.X = start.X;
                    }
                    break;
                case ViewType.Left:
                    DrawBoltSide(start);
                    DrawBoltAxis(start);
                    for (int i = 0; i < _NrRows; i++)
                    {
                        // Zero gaps are skipped, so bolts that would land on the same spot in the
                        // side view are not drawn twice.
                        if (_RowsDist[i] > 0.0)
                        {
                            start.Y += _RowsDist[i];
                            DrawBoltSide(start);
                            DrawBoltAxis(start);
                        }
                    }
                    break;
                case ViewType.Top:
                    DrawBoltSide(start);
                    DrawBoltAxis(start);
                    for (int i = 0; i < _NrColumns; i++)
                    {
                        start.Y += _ColumnsDist[i];
                        DrawBoltSide(start);
                        DrawBoltAxis(start);
                    }
                    break;
            }
        }

        //! @brief Metodo per il disegno della mappa se la tipologia è di tipo SquareMap (solo i bulloni sul perimetro).
        private void SquareMap()
        {
            double width = 0.0, height = 0.0;
            Point start, end;

            for (int i = 0; i < _ColumnsDist.Count; i++)
                width += _ColumnsDist[i];
            for (int i = 0; i < _RowsDist.Count; i++)
                height += _RowsDist[i];

            start = default(Point);
            if (_View == ViewType.Left)
            {
                width = 0.0;
                height = 0.0;
            }
            // In the top view only the width is zeroed, so the bolts stay offset by half the total
            // row height.
            if (_View == ViewType.Top)
            {
                width = 0.0;
            }
            start.X = _InsPoint.X - width / 2.0;
            start.Y = _InsPoint.Y - height / 2.0;
            _NrColumns = _ColumnsDist.Count;
            _NrRows = _RowsDist.Count;

            switch (_View)
            {
                case ViewType.Front:
                    end = new Point(start.X, start.Y);
                    DrawBoltHole(end);
                    DrawHoleAxes(end);
                    for (int i = 0; i < _NrColumns; i++)
                    {
                        end.X += _ColumnsDist[i];
                        DrawBoltHole(end);
                        DrawHoleAxes(end);
                    }
                    end.X = start.X;
                    for (int i = 0; i < _NrRows; i++)
                    {
                        end.Y += _RowsDist[i];
                        DrawBoltHole(end);
                        DrawHoleAxes(end);
                        for (int j = 0; j < _NrColumns; j++)
                        {
                            end.X += _ColumnsDist[j];
                            // i bulloni interni non vengono disegnati
                            if (j < _NrColumns - 1 & i != _NrRows - 1)
                                continue;
                            DrawBoltHole(end);
                            DrawHoleAxes(end);
                        }
                        end.X = start.X;
                    }
                    break;
                case ViewType.Left:
                    DrawBoltSide(start);
                    DrawBoltAxis(start);
                    for (int i = 0; i < _NrRows; i++)
                    {
                        // The side view of a square map always draws hooks unmirrored.
                        _IsMirrored = false;
                        start.Y += _RowsDist[i];
                        DrawBoltSide(start);
                        DrawBoltAxis(start);
                    }
                    break;
                case ViewType.Top:
                    DrawBoltSide(start);
                    DrawBoltAxis(start);
                    for (int i = 0; i < _NrColumns; i++)
                    {
                        start.Y += _ColumnsDist[i];
                        DrawBoltSide(start);
                        DrawBoltAxis(start);
                    }
                    break;
            }
        }
        #endregion

        #region Metodi privati utilizzati durante il disegno
        //! @brief Metodo per l'aggiunta del cerchio del foro del bullone nella vista frontale.
        //! @param[in]  p Punto centrale del bullone.
        private void DrawBoltHole(Point p)
        {
            EllipseGeometry geom;
            geom = new EllipseGeometry(p, _HoleDiam / 2.0, _HoleDiam / 2.0);
            _BoltGrpGeom.Children.Add(geom);
            _PathPoints.Add(p);
        }

        //! @brief Metodo per il disegno degli assi del foro del bullone nella vista frontale.
        //! @param[in]  p Punto centrale del bullone.
        private void DrawHoleAxes(Point p)
        {
            Point start, end;
            LineGeometry lineV, lineH;
            // Each axis line extends 5 units beyond the bolt radius. With BoltDiam 16, each arm is
            // 13 long. The length depends on BoltDiam, not HoleDiam.
            start = new Point(p.X, p.Y - (_BoltDiam / 2.0 + 5.0));
            end = new Point(p.X, p.Y + (_BoltDiam / 2.0 + 5.0));
            lineV = new LineGeometry(start, end);
            start = new Point(p.X - (_BoltDiam / 2.0 + 5.0), p.Y);
            end = new Point(p.X + (_BoltDiam / 2.0 + 5.0), p.Y);
            lineH = new LineGeometry(start, end);
            _FrameGrpGeom.Children.Add(lineV);
            _FrameGrpGeom.Children.Add(lineH);
            _PathPoints.Add(p);
        }

        //! @brief Metodo per il disegno dell'asse del bullone nelle viste laterale e dall'alto.
        //! @param[in]  p Punto di riferimento del bullone.
        private void DrawBoltAxis(Point p)
        {
            Point start, end;
            double offset;
            if (_BoltType == BoltType.SimpleBolt)
            {
                // A simple bolt axis runs from 1.5 head heights before p to 2 head heights past
                // the shank length.
                start = new Point(p.X - 1.5 * _HeadHeight, p.Y);
                end = new Point(p.X + _Length + 2.0 * _HeadHeight, p.Y);
            }
            else
            {
                // An anchor axis spans from p.X - offset to p.X + EffectiveLength. With the
                // default EffectiveLength of 100 and Length 300, that is from p.X - 200 to p.X +
                // 100.
                offset = _Length - _EffectiveLength;
                start = new Point(p.X - offset, p.Y);
                end = new Point(p.X + _EffectiveLength, p.Y);
            }
            _FrameGrpGeom.Children.Add(new LineGeometry(start, end));
            _PathPoints.Add(p);
        }

        //! @brief Metodo per il disegno del bullone nelle viste laterale e dall'alto.
        //! @param[in]  p Punto di riferimento del bullone.
        private void DrawBoltSide(Point p)
        {
            Rect body, head, nut, washer, plate;
            RectangleGeometry geomBody, geomHead, geomNut, geomWasher, geomPlate;
            double offset, length, shift;
            Point start, end;
            PathFigure pathFigure;
            PathGeometry geomHook;
            double sign;
            SweepDirection direction1, direction2;
            Size sweepS, sweepS2;
            double plateHeight, plateWidth;

            if (_BoltType == BoltType.SimpleBolt)
            {
                // gambo, testa e dado del bullone
                body = new Rect(new Point(p.X - _HeadHeight, p.Y - 0.5 * _BoltDiam), new Size(_HeadHeight + _Length + 1.5 * _HeadHeight, _BoltDiam));
                geomBody = new RectangleGeometry(body, 0.0, 0.0);
                head = new Rect(new Point(p.X - _HeadHeight, p.Y - 0.5 * _HeadDiam), new Size(_HeadHeight, _HeadDiam));
                geomHead = new RectangleGeometry(head, 0.0, 0.0);
                nut = new Rect(new Point(p.X + _Length, p.Y - 0.5 * _HeadDiam), new Size(_HeadHeight, _HeadDiam));
                geomNut = new RectangleGeometry(nut, 0.0, 0.0);
                _BoltGrpGeom.Children.Add(geomBody);
                _BoltGrpGeom.Children.Add(geomHead);
                _BoltGrpGeom.Children.Add(geomNut);
            }
            else
            {
                // For anchor bolts, offset is the part of the length beyond the effective length.
                // For example, with Length 300 and EffectiveLength 100, offset is 200.
                offset = _Length - _EffectiveLength;
                // Anchor bolts read AnchorType from _AnchBoltMat, which only the AnchorBoltData
                // constructor sets. The other constructors leave it null, which draws a straight
                // anchor.
                switch (_AnchBoltMat?.AnchorType)
                {
                    case EC3.Data.AnchorBoltType.Hook:
                        // A hooked anchor loses two bolt diameters of straight shank to the bend.
                        // With Length 300 and BoltDiam 20, the straight part is 260.
                        length = _Length - _BoltDiam * 2.0;
                        break;
                    default:
                        length = _Length;
                        break;
                }
                // shift places the free end of the shank relative to p. With the numbers above,
                // shift is 260 - 200 = 60, so the shank runs from p.X + 60 back to p.X - 200.
                shift = length - offset;

                // rondella
                washer = new Rect(new Point(p.X - 11.0, p.Y - _BoltDiam / 2.0 - 5.0), new Size(11.0, _BoltDiam + 10.0));
                geomWasher = new RectangleGeometry(washer, 0.0, 0.0);
                _BoltGrpGeom.Children.Add(geomWasher);

                // gambo del tirafondo
                start = new Point(p.X, p.Y);
                start.X += shift;
                start.Y += _BoltDiam / 2.0;
                end = start;
                end.X -= length;
                _BoltGrpGeom.Children.Add(new LineGeometry(start, end));
                start = end;
                start.Y -= _BoltDiam;
                _BoltGrpGeom.Children.Add(new LineGeometry(end, start));
                end = start;
                end.X += length;
                _BoltGrpGeom.Children.Add(new LineGeometry(start, end));

                pathFigure = new PathFigure();
                geomHook = new PathGeometry();
                // Mirroring flips the vertical sign and swaps both sweep directions, so the hook
                // bends the other way along the same path.
                sign = _IsMirrored ? -1.0 : 1.0;
                direction1 = _IsMirrored ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
                direction2 = _IsMirrored ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;

                switch (_AnchBoltMat?.AnchorType)
                {
                    case EC3.Data.AnchorBoltType.Hook:
                        // The hook uses arcs of radius one bolt diameter on one side and two
                        // diameters on the other. Every step is a multiple of BoltDiam, so the
                        // hook scales with the bolt.
                        sweepS = new Size(_BoltDiam, _BoltDiam);
                        sweepS2 = new Size(_BoltDiam * 2.0, _BoltDiam * 2.0);
                        pathFigure.StartPoint = end;
                        end.X += _BoltDiam;
                        end.Y -= _BoltDiam * sign;
                        pathFigure.Segments.Add(new ArcSegment(end, sweepS, 90.0, false, direction1, true));
                        end.Y -= _BoltDiam / 2.0 * sign;
                        pathFigure.Segments.Add(new LineSegment(end, true));
                        end.X -= _BoltDiam;
                        end.Y -= _BoltDiam * sign;
                        pathFigure.Segments.Add(new ArcSegment(end, sweepS, 90.0, false, direction1, true));
                        end.X -= _BoltDiam;
                        pathFigure.Segments.Add(new LineSegment(end, true));
                        end.Y -= _BoltDiam * sign;
                        pathFigure.Segments.Add(new LineSegment(end, true));
                        end.X += _BoltDiam;
                        pathFigure.Segments.Add(new LineSegment(end, true));
                        end.X += _BoltDiam * 2.0;
                        end.Y += _BoltDiam * 2.0 * sign;
                        pathFigure.Segments.Add(new ArcSegment(end, sweepS2, 90.0, false, direction2, true));
                        end.Y += _BoltDiam / 2.0 * sign;
                        pathFigure.Segments.Add(new LineSegment(end, true));
                        end.X -= _BoltDiam * 2.0;
                        end.Y += _BoltDiam * 2.0 * sign;
                        pathFigure.Segments.Add(new ArcSegment(end, sweepS2, 90.0, false, direction2, true));
                        geomHook.Figures.Add(pathFigure);
                        _BoltGrpGeom.Children.Add(geomHook);
                        break;
                    case EC3.Data.AnchorBoltType.Plate:
                        // The anchor plate is centered on the bolt axis. With BoltDiam 24 it is 96
                        // tall and 16 wide.
                        plateHeight = _BoltDiam * 4.0;
                        plateWidth = _BoltDiam / 1.5;
                        start = end;
                        start.Y += _BoltDiam;
                        _BoltGrpGeom.Children.Add(new LineGeometry(end, start));
                        plate = new Rect(new Point(end.X, end.Y + _BoltDiam / 2.0 - plateHeight / 2.0), new Size(plateWidth, plateHeight));
                        geomPlate = new RectangleGeometry(plate, 0.0, 0.0);
                        _BoltGrpGeom.Children.Add(geomPlate);
                        break;
                    case EC3.Data.AnchorBoltType.Straight:
                    default:
                        // A straight anchor only closes the shank end with a line one bolt
                        // diameter long.
                        start = end;
                        start.Y += _BoltDiam;
                        _BoltGrpGeom.Children.Add(new LineGeometry(end, start));
                        break;
                }
            }
            _PathPoints.Add(p);
        }

        //! @brief Metodo per l'evidenziazione dell'oggetto al passaggio del mouse.
        //! @param[out] sender Oggetto che scatena l'evento.
        //! @param[out] e Contenitore dell'evento.
        private void TheBoltmap_MouseEnter(object sender, MouseEventArgs e)
        {
            // Highlighting works only while IsSensitive is true.
            if (!IsSensitive)
                return;
            _TheBoltmap.Stroke = _SelectedColor;
            _TheBoltmap.Fill = _SelectedColor;
            _TheBoltmap.StrokeThickness = 5.0;
        }

        //! @brief Metodo per il ripristino dei colori e del tratto dell'oggetto.
        //! @param[out] sender Oggetto che scatena l'evento.
        //! @param[out] e Contenitore dell'evento.
        private void TheBoltmap_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsSensitive)
                return;
            _TheBoltmap.Stroke = _StrokeColor;
            _TheBoltmap.Fill = _FillColor;
            // The thickness is restored to the fixed value 2.0, not to the value Draw set.
            _TheBoltmap.StrokeThickness = 2.0;
        }

        //! @brief Metodo per la gestione del rilascio del tasto sinistro del mouse sull'oggetto.
        //! @param[out] sender Oggetto che scatena l'evento.
        //! @param[out] e Contenitore dell'evento.
        private void TheBoltmap_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            if (!IsSensitive)
                return;
        }
        #endregion

    } // fine classe Boltmap

} // fine namesapce EC3.Draw
