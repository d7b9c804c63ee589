/*
 * Holds the change and coerce handlers and CLR wrappers for the brush and font dependency
 * properties. Each static callback casts the sender to VisualLayer, ignores other senders, and
 * forwards to a protected virtual method. The coerce step hands back an unfrozen copy of any
 * frozen brush. The change handlers push the new brush into the hover pen, the hovered drawing
 * group or the fill path, or ask for a new render.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.OldControls.Primitives
{
    public partial class VisualLayer : FrameworkElement
    {
        /// <summary>
        /// Returns without doing anything when the sender is not a VisualLayer, so the cast inside
        /// the virtual handler is never reached with a null instance.
        /// </summary>
        private static void OnHoveredStrokePropertyChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return;
            }
            tb.OnHoveredStrokeChanged((Brush)c.OldValue, (Brush)c.NewValue);
        }
        /// <summary>
        /// When the sender is not a VisualLayer, the value passes through uncoerced rather than
        /// being dropped.
        /// </summary>
        private static object CoerceHoveredStrokeProperty(DependencyObject b, object v)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return v;
            }
            return tb.OnCoerceHoveredStroke((Brush)v);
        }
        /// <summary>
        /// Cloning a frozen brush gives a modifiable copy, so this element can change or animate it
        /// without touching a shared frozen instance. Null and unfrozen brushes are returned as
        /// they are.
        /// </summary>
        protected virtual object OnCoerceHoveredStroke(Brush value)
        {
            if ((value != null) && value.IsFrozen)
            {
                value = value.Clone();
            }

            return (value);
        }
        protected virtual void OnHoveredStrokeChanged(Brush oldValue, Brush newValue)
        {
            // The hover pen takes the brush object itself, so later changes to that brush show up
            // in the pen's strokes. A null value leaves the pen with no brush.
            this.hoverPen.Brush = newValue;
        }
        public Brush HoveredStroke
        {
            get
            {
                return (Brush)GetValue(HoveredStrokeProperty);
            }
            set
            {
                SetValue(HoveredStrokeProperty, value);
            }
        }

        #region public Brush Fill

        private static void OnFillPropertyChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return;
            }
            tb.OnFillChanged((Brush)c.OldValue, (Brush)c.NewValue);
        }
        private static object CoerceFillProperty(DependencyObject b, object v)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return v;
            }
            return tb.OnCoerceFill((Brush)v);
        }
        /// <summary>
        /// Same rule as the other coerce methods, written the other way round: null or unfrozen
        /// values come straight back, and only a frozen brush is cloned.
        /// </summary>
        protected virtual Brush OnCoerceFill(Brush value)
        {
            if (value == null || !value.IsFrozen)
            {

                return value;
            }

            return value.Clone();
        }
        protected virtual void OnFillChanged(Brush oldValue, Brush newValue)
        {
            // Passes the current Geometries collection as both the old and the new value. Whatever
            // OnGeometriesChanged builds from the geometries is then redone while the new Fill is
            // in place.
            OnGeometriesChanged(this.Geometries, this.Geometries);
        }
        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        #endregion

        private static void OnHoveredFillPropertyChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return;
            }
            tb.OnHoveredFillChanged((Brush)c.OldValue, (Brush)c.NewValue);
        }
        private static object CoerceHoveredFillProperty(DependencyObject b, object v)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return v;
            }
            return tb.OnCoerceHoveredFill((Brush)v);
        }
        protected virtual object OnCoerceHoveredFill(Brush value)
        {
            if ((value != null) && value.IsFrozen)
            {
                value = value.Clone();
            }

            return (value);
        }
        protected virtual void OnHoveredFillChanged(Brush oldValue, Brush newValue)
        {
            // Before PLNIBPPIIADPMLOLIFKNGIBLMOBGBLEPDDBM is assigned there are no drawings to
            // update, so the change is ignored here.
            if (this.PLNIBPPIIADPMLOLIFKNGIBLMOBGBLEPDDBM == null)
            {
                return;
            }

            // OfType skips any child that is not a GeometryDrawing. For example, a group holding
            // two GeometryDrawings and one ImageDrawing gets the new brush on the two geometry
            // drawings only. A null newValue clears their brushes.
            foreach (var dr in this.PLNIBPPIIADPMLOLIFKNGIBLMOBGBLEPDDBM.Children.OfType<GeometryDrawing>())
            {
                dr.Brush = newValue;
            }
        }
        public Brush HoveredFill
        {
            get
            {
                return (Brush)GetValue(HoveredFillProperty);
            }
            set
            {
                SetValue(HoveredFillProperty, value);
            }
        }

        #region public Brush Foreground {get;set;}

        private static void OnForegroundPropertyChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return;
            }
            tb.OnForegroundChanged((Brush)c.OldValue, (Brush)c.NewValue);
        }
        private static object CoerceForegroundProperty(DependencyObject b, object v)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return v;
            }
            return tb.OnCoerceForeground((Brush)v);
        }
        protected virtual Brush OnCoerceForeground(Brush value)
        {
            if (value != null && value.IsFrozen)
            {
                value = value.Clone();
            }

            return (value);
        }
        /// <summary>
        /// Left empty so a subclass can react to Foreground changes by overriding it.
        /// </summary>
        protected virtual void OnForegroundChanged(Brush oldValue, Brush newValue)
        {

        }
        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        #endregion

        private static void OnHoveredForegroundPropertyChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return;
            }
            tb.OnHoveredForegroundChanged((Brush)c.OldValue, (Brush)c.NewValue);
        }
        /// <summary>
        /// Clones frozen brushes in the same way as the other coerce methods, so a hovered
        /// foreground can be changed in place.
        /// </summary>
        protected virtual object OnCoerceHoveredForeground(Brush value)
        {
            if ((value != null) && value.IsFrozen)
            {
                value = value.Clone();
            }

            return (value);
        }
        protected virtual void OnHoveredForegroundChanged(Brush oldValue, Brush newValue)
        {
            // With LHELKPFPFCBGCPMKOLLECCKNMJLHJDAJHBBF still null the change is skipped.
            // Otherwise InvalidateVisual schedules a new OnRender pass, which picks up the new
            // brush.
            if (this.LHELKPFPFCBGCPMKOLLECCKNMJLHJDAJHBBF == null)
                return;
            this.InvalidateVisual();
        }
        public Brush HoveredForeground
        {
            get
            {
                return (Brush)GetValue(HoveredForegroundProperty);
            }
            set
            {
                SetValue(HoveredForegroundProperty, value);
            }
        }

        #region public FontFamily FontFamily {get;set;}

        private static void OnFontFamilyPropertyChanged(DependencyObject b, DependencyPropertyChangedEventArgs c)
        {
            var tb = b as VisualLayer;
            if (tb == null)
            {
                return;
            }
            tb.OnFontFamilyChanged((FontFamily)c.OldValue, (FontFamily)c.NewValue);
        }
        /// <summary>
        /// Empty virtual hook, so changing FontFamily on this class by itself triggers no re-layout
        /// or re-render.
        /// </summary>
        protected virtual void OnFontFamilyChanged(FontFamily oldValue, FontFamily newValue)
        {

        }
        public FontFamily FontFamily
        {
            get { return (FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        #endregion
    }
}
