/*
 * Builds a single geometry made of a straight line between two points, with an optional marker
 * shape drawn at either end. Eight dependency properties hold the endpoints, the two marker point
 * lists, their sizes and whether each marker is closed. Every property change goes through a
 * static callback to a protected virtual handler and then into UpdateGeometry, which rewrites the
 * inherited geometry from scratch. UpdateGeometry writes the unfilled line first and then calls
 * DrawPattern once for each end, passing the opposite endpoint so the marker turns to face along
 * the line. DrawPattern reuses one scale, rotate and translate transform group held by the
 * instance, setting all three parts before it maps any marker points.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.Windows;

namespace BraveRex.Media
{
    public class ArrowGeometry : GeometryBaseImpl
    {
        #region Static Fields (8) 
    
        public static readonly DependencyProperty EndPatternProperty;
        public static readonly DependencyProperty EndPatternSizeProperty;
        public static readonly DependencyProperty EndPointProperty;
        public static readonly DependencyProperty IsEndPatternClosedProperty;
        public static readonly DependencyProperty IsStartPatternClosedProperty;
        public static readonly DependencyProperty StartPatternProperty;
        public static readonly DependencyProperty StartPatternSizeProperty;
        public static readonly DependencyProperty StartPointProperty;
    
        #endregion Static Fields 
    
        #region Fields (5) 
    
        /// <summary>
        /// Shared by both DrawPattern calls; each call overwrites scale, angle and offset before
        /// transforming, so the start marker's settings never carry over into the end marker.
        /// </summary>
        private readonly ScaleTransform scaleTransform;
        private readonly RotateTransform rotateTransform;
        private readonly TransformGroup transformGroup;
        private readonly TranslateTransform translateTransform;
        /// <summary>
        /// Marker-space axis that angles are measured from: after rotation, a marker point lying
        /// along (0, -1) points from the decorated endpoint toward the other endpoint.
        /// </summary>
        private readonly Vector referenceDirection = new Vector(0, -1);
    
        #endregion Fields 
    
        #region Constructors (1) 
    
        static ArrowGeometry()
        {
            // Both endpoints default to (0,0); while they are equal, UpdateGeometry clears the
            // geometry instead of drawing.
            StartPointProperty = DependencyProperty.Register("StartPoint", typeof(Point), typeof(ArrowGeometry), new UIPropertyMetadata(new Point(), OnStartPointPropertyChanged));
            EndPointProperty = DependencyProperty.Register("EndPoint", typeof(Point), typeof(ArrowGeometry), new UIPropertyMetadata(new Point(), OnEndPointPropertyChanged));
            StartPatternProperty = DependencyProperty.Register("StartPattern", typeof(PointCollection), typeof(ArrowGeometry), new UIPropertyMetadata(null, OnStartPatternPropertyChanged));
            EndPatternProperty = DependencyProperty.Register("EndPattern", typeof(PointCollection), typeof(ArrowGeometry), new UIPropertyMetadata(null, OnEndPatternPropertyChanged));
            // A 5x5 default means marker coordinates of 1 become 5 units once scaled.
            StartPatternSizeProperty = DependencyProperty.Register("StartPatternSize", typeof(Size), typeof(ArrowGeometry), new UIPropertyMetadata(new Size(5, 5), OnStartPatternSizePropertyChanged));
            EndPatternSizeProperty = DependencyProperty.Register("EndPatternSize", typeof(Size), typeof(ArrowGeometry), new UIPropertyMetadata(new Size(5, 5), OnEndPatternSizePropertyChanged));
            // Every registration has a change callback, so changing any of the eight values
            // rebuilds the whole geometry.
            IsStartPatternClosedProperty = DependencyProperty.Register("IsStartPatternClosed", typeof(bool), typeof(ArrowGeometry), new PropertyMetadata(false, OnIsStartPatternClosedPropertyChanged));
            IsEndPatternClosedProperty = DependencyProperty.Register("IsEndPatternClosed", typeof(bool), typeof(ArrowGeometry), new PropertyMetadata(false, OnIsEndPatternClosedPropertyChanged));
        }
    
        public ArrowGeometry()
        {
            // Pattern points are scaled to the marker size, turned to face along the line, then
            // moved to the end being decorated (see DrawPattern).
            this.scaleTransform = new ScaleTransform();
            this.rotateTransform = new RotateTransform();
            this.translateTransform = new TranslateTransform();
            this.transformGroup = new TransformGroup();
            this.transformGroup.Children.Add(this.scaleTransform);
            this.transformGroup.Children.Add(this.rotateTransform);
            this.transformGroup.Children.Add(this.translateTransform);
        }

        #endregion Constructors 
    
        #region Properties (8) 
    
        /// <summary>
        /// Marker points in unscaled marker space, drawn at EndPoint; null or fewer than two points
        /// means no end marker.
        /// </summary>
        public PointCollection EndPattern
        {
            get { return (PointCollection)GetValue(EndPatternProperty); }
            set { SetValue(EndPatternProperty, value); }
        }
    
        /// <summary>
        /// Per-axis multipliers for EndPattern coordinates, applied before rotation.
        /// </summary>
        public Size EndPatternSize
        {
            get { return (Size)GetValue(EndPatternSizeProperty); }
            set { SetValue(EndPatternSizeProperty, value); }
        }
    
        public Point EndPoint
        {
            get { return (Point)GetValue(EndPointProperty); }
            set { SetValue(EndPointProperty, value); }
        }
    
        /// <summary>
        /// Passed as the isClosed flag of the end marker's figure, so true joins its last point
        /// back to its first.
        /// </summary>
        public bool IsEndPatternClosed
        {
            get { return (bool)GetValue(IsEndPatternClosedProperty); }
            set { SetValue(IsEndPatternClosedProperty, value); }
        }
    
        public bool IsStartPatternClosed
        {
            get { return (bool)GetValue(IsStartPatternClosedProperty); }
            set { SetValue(IsStartPatternClosedProperty, value); }
        }
    
        public PointCollection StartPattern
        {
            get { return (PointCollection)GetValue(StartPatternProperty); }
            set { SetValue(StartPatternProperty, value); }
        }
    
        public Size StartPatternSize
        {
            get { return (Size)GetValue(StartPatternSizeProperty); }
            set { SetValue(StartPatternSizeProperty, value); }
        }
    
        public Point StartPoint
        {
            get { return (Point)GetValue(StartPointProperty); }
            set { SetValue(StartPointProperty, value); }
        }
    
        #endregion Properties 
    
        #region Methods (19) 
    
        // Private Methods (9) 
    
        private void DrawPattern(StreamGeometryContext context, Point p1, Point p2, PointCollection pattern, Size patternSize, bool isClosed)
        {
            // One segment needs at least two points; with null or shorter input this end stays
            // bare, but the line itself is still drawn.
            if (pattern == null || pattern.Count < 2)
            {
                return;
            }

            var p = p2 - p1;
            // Example: p1=(0,0), p2=(10,0) gives p=(10,0) and an angle of 90 degrees, and rotating
            // (0,-1) by 90 degrees yields (1,0), pointing toward p2.
            var a = Vector.AngleBetween(referenceDirection, p);
            // Marker coordinates are multiplied by the size: the point (1, 0.5) with a 5x5 size
            // becomes (5, 2.5) before rotation.
            this.scaleTransform.ScaleX = patternSize.Width;
            this.scaleTransform.ScaleY = patternSize.Height;
            // The offset is applied after rotation, so it is not rotated. For p1=(20,20) and a 5x5
            // size it is (17.5, 17.5), and that is where the marker origin lands.
            this.translateTransform.X = p1.X - patternSize.Width / 2;
            this.translateTransform.Y = p1.Y - patternSize.Height / 2;
            this.rotateTransform.Angle = a;
            // Transforms a copied list so the PointCollection held by the property is left as the
            // caller set it.
            var points = pattern.ToList();
            for (int i = 0; i < points.Count; i++)
            {
                points[i] = this.transformGroup.Transform(points[i]);
            }

            // A separate figure from the line, filled, and closed only when the matching
            // IsXPatternClosed flag is true.
            context.BeginFigure(points[0], true, isClosed);
            for (int i = 1; i < points.Count; i++)
            {
                // Each segment is stroked, with smooth joins between segments.
                context.LineTo(points[i], true, true);
            }
        }

        /// <summary>
        /// Each static callback is registered in the static constructor; the cast guard skips
        /// non-ArrowGeometry objects, and the old and new values are unboxed to the property's type
        /// for the instance handler.
        /// </summary>
        private static void OnStartPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as ArrowGeometry;
            if (arrow != null)
            {
                arrow.OnStartpointChanged((Point)e.OldValue, (Point)e.NewValue);
            }
        }

        private static void OnEndPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as ArrowGeometry;
            if (arrow != null)
            {
                arrow.OnEndPointChanged((Point)e.OldValue, (Point)e.NewValue);
            }
        }

        private static void OnStartPatternPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as ArrowGeometry;
            if (arrow != null)
            {
                arrow.OnStartPatternChanged((PointCollection)e.OldValue, (PointCollection)e.NewValue);
            }
        }

        private static void OnEndPatternPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as ArrowGeometry;
            if (arrow != null)
            {
                arrow.OnEndPatternChanged((PointCollection)e.OldValue, (PointCollection)e.NewValue);
            }
        }

        private static void OnStartPatternSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as ArrowGeometry;
            if (arrow != null)
            {
                arrow.OnStartPatternSizeChanged((Size)e.OldValue, (Size)e.NewValue);
            }
        }

        private static void OnEndPatternSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as ArrowGeometry;
            if (arrow != null)
            {
                arrow.OnEndPatternSizeChanged((Size)e.OldValue, (Size)e.NewValue);
            }
        }

        private static void OnIsStartPatternClosedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as ArrowGeometry;
            if (arrow != null)
            {
                arrow.OnIsStartPatternClosedChanged((bool)e.OldValue, (bool)e.NewValue);
            }
        }

        private static void OnIsEndPatternClosedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as ArrowGeometry;
            if (arrow != null)
            {
                arrow.OnIsEndPatternClosedChanged((bool)e.OldValue, (bool)e.NewValue);
            }
        }

        // Protected Methods (9) 

        protected virtual void OnEndPatternChanged(PointCollection oldValue, PointCollection newValue)
        {
            // Every On...Changed handler rebuilds the full geometry, using the new value for its
            // own property and the current values for the rest. An override that does not call the
            // base handler leaves the geometry out of step with that property.
            UpdateGeometry(this.StartPoint, this.EndPoint, this.StartPattern, newValue, this.StartPatternSize, this.EndPatternSize, this.IsStartPatternClosed, this.IsEndPatternClosed);
        }
    
        protected virtual void OnEndPatternSizeChanged(Size oldValue, Size newValue)
        {
            UpdateGeometry(this.StartPoint, this.EndPoint, this.StartPattern, this.EndPattern, this.StartPatternSize, newValue, this.IsStartPatternClosed, this.IsEndPatternClosed);
        }
    
        protected virtual void OnEndPointChanged(Point oldValue, Point newValue)
        {
            UpdateGeometry(this.StartPoint, newValue, this.StartPattern, this.EndPattern, this.StartPatternSize, this.EndPatternSize, this.IsStartPatternClosed, this.IsEndPatternClosed);
        }
    
        protected virtual void OnIsEndPatternClosedChanged(bool oldValue, bool newValue)
        {
            UpdateGeometry(this.StartPoint, this.EndPoint, this.StartPattern, this.EndPattern, this.StartPatternSize, this.EndPatternSize, this.IsStartPatternClosed, newValue);
        }
    
        protected virtual void OnIsStartPatternClosedChanged(bool oldValue, bool newValue)
        {
            UpdateGeometry(this.StartPoint, this.EndPoint, this.StartPattern, this.EndPattern, this.StartPatternSize, this.EndPatternSize, newValue, this.IsEndPatternClosed);
        }
    
        /// <summary>
        /// Same pattern as the other handlers, with the new start point as the first argument.
        /// </summary>
        protected virtual void OnStartpointChanged(Point oldValue, Point newValue)
        {
            UpdateGeometry(newValue, this.EndPoint, this.StartPattern, this.EndPattern, this.StartPatternSize, this.EndPatternSize, this.IsStartPatternClosed, this.IsEndPatternClosed);
        }
    
        protected virtual void OnStartPatternChanged(PointCollection oldValue, PointCollection newValue)
        {
            UpdateGeometry(this.StartPoint, this.EndPoint, newValue, this.EndPattern, this.StartPatternSize, this.EndPatternSize, this.IsStartPatternClosed, this.IsEndPatternClosed);
        }
    
        protected virtual void OnStartPatternSizeChanged(Size oldValue, Size newValue)
        {
            UpdateGeometry(this.StartPoint, this.EndPoint, this.StartPattern, this.EndPattern, newValue, this.EndPatternSize, this.IsStartPatternClosed, this.IsEndPatternClosed);
        }

        /// <summary>
        /// Freezable calls this to get a fresh instance when cloning; the new object gets its own
        /// transform objects from the instance constructor rather than sharing these.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new ArrowGeometry();
        }
    
        // Helpers (1) 
    
        private void UpdateGeometry(Point startPoint, Point endPoint, PointCollection startPattern, PointCollection endPattern, Size startPatternSize, Size endPatternSize, bool isStartClosed, bool isEndClosed)
        {
            // Equal endpoints give no direction to face the markers along, so the geometry is
            // emptied and neither the line nor the markers are drawn.
            if (startPoint != endPoint)
            {
                // Opening the context replaces the previous content, and disposing it at the end
                // of the using block finishes the new content, so all figures must be written
                // inside this block.
                using (var context = this.geometry.Open())
                {
                    // The line figure is neither filled nor closed, so it only contributes a
                    // stroke.
                    context.BeginFigure(startPoint, false, false);
                    context.LineTo(endPoint, true, true);
                    this.DrawPattern(context, startPoint, endPoint, startPattern, startPatternSize, isStartClosed);
                    // The arguments are swapped for the end marker, so it rotates to face from
                    // EndPoint toward StartPoint, mirroring the start marker.
                    this.DrawPattern(context, endPoint, startPoint, endPattern, endPatternSize, isEndClosed);
                }
            }
            else
            {
                // Leaves an empty geometry rather than stale figures from the last time the
                // endpoints differed.
                this.geometry.Clear();
            }
        }

        #endregion Methods 
    }
}
