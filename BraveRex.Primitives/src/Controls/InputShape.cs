/*
 * Provides an abstract WPF shape whose drawing is split into named parts held in containers of
 * visuals, and which raises a bubbling ElementClick event naming the part under a released mouse
 * button, pen or finger. The constructor creates two hit-testable containers, geometries and then
 * labels. Their ContainerVisuals become this element's visual and logical children. Subclasses
 * fill the containers through the AddShapePart and InsertShapePart helpers, or register more
 * containers. A private Pen follows the Stroke* dependency properties through their change
 * callbacks, and each change pushes a fresh copy of it to every part in geometries; layout
 * measures DefiningGeometry plus stroke thickness and copies a computed ZeroOffset onto every
 * container visual.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using BraveRex.Controls.Input;
using BraveRex.Controls.Primitives;

namespace BraveRex.Controls
{
  /// <summary>
  /// Represents an abstracte shape that processes mouse events.
  /// </summary>
  /// <inheritdoc />
  public abstract class InputShape : Shape
  {
    /// <summary>
    /// Visual children of this element in the order they were added; VisualChildrenCount and
    /// GetVisualChild read from it, so a container added later renders above earlier ones, and
    /// OnZeroOffsetChanged moves all of them together.
    /// </summary>
    protected readonly VisualCollection containerVisuals;
    /// <summary>
    /// Created first in the constructor; it is the only container that OnPenChanged updates when a
    /// stroke property changes.
    /// </summary>
    protected readonly ShapePartContainer<GeometryShapePart> geometries;
    /// <summary>
    /// Created after geometries, so its visual sits above the geometry parts.
    /// </summary>
    protected readonly ShapePartContainer<ILabelShapePart> labels;
    /// <summary>
    /// Maps each hit-testable container's ContainerVisual to its container, so HitTestCallback can
    /// find which container owns a hit visual. Containers added through CreateContainer or
    /// AddContainer are not in it, so their visuals never raise ElementClick.
    /// </summary>
    protected readonly Dictionary<ContainerVisual, IShapePartContainer<IShapePart>> hitTestableShapeParts;

    /// <summary>
    /// Kept in step with the Stroke* properties by their change callbacks; it is only handed out as
    /// copies through the Pen property.
    /// </summary>
    private readonly Pen pen = new Pen();
    /// <summary>
    /// Set on each arrange from CalculateZeroOffset and applied to all container visuals.
    /// </summary>
    private Vector _zeroOffset;

    #region Events and DependencyProperties

    /// <summary>
    /// Registered in the static constructor with bubble routing, so handlers on ancestor elements
    /// also receive clicks on parts.
    /// </summary>
    public static readonly RoutedEvent ElementClickEvent;

    /// <summary>
    /// The hovered values are only stored and reported to virtual change hooks, which do nothing in
    /// this class; subclasses decide how to use them.
    /// </summary>
    public static readonly DependencyProperty HoveredFillProperty;
    public static readonly DependencyProperty HoveredStrokeProperty;
    public static readonly DependencyProperty HoveredStrokeThiknessProperty;
    /// <summary>
    /// Foreground and the font properties reuse TextBlock's properties through AddOwner in the
    /// static constructor.
    /// </summary>
    public static readonly DependencyProperty ForegroundProperty;
    public static readonly DependencyProperty HoveredForegroundProperty;
    public static readonly DependencyProperty FontFamilyProperty;
    public static readonly DependencyProperty FontSizeProperty;
    public static readonly DependencyProperty FontStretchProperty;
    public static readonly DependencyProperty FontStyleProperty;
    public static readonly DependencyProperty FontWeightProperty;

    #endregion

    #region Additional properties

    /// <summary>
    /// Gets the pen.
    /// </summary>
    /// <value>
    /// The pen.
    /// </value>
    protected Pen Pen
    {
      // Returns a new clone on every read, so each geometry part gets its own pen and edits to the
      // private field reach parts only when OnPenChanged runs again.
      get { return pen.Clone(); }
    }

    /// <summary>
    /// Gets the zero offset.
    /// </summary>
    /// <value>
    /// The zero offset.
    /// </value>
    protected Vector ZeroOffset
    {
      get { return _zeroOffset; }
      set
      {
        _zeroOffset = value;
        // Every assignment pushes the offset to the container visuals, even when the value is
        // unchanged.
        OnZeroOffsetChanged(_zeroOffset);
      }
    }

    #endregion

    #region Events and DependencyProperties

    #region ElementClick event and it's routed methods

    /// <summary>
    /// Occurs when a specific element is clicked.
    /// </summary>
    public event EventHandler<ShapeElementEventArgs> ElementClick
    {
      // Handlers are stored by the routed event system rather than in a delegate field, so they
      // fire for events raised through RaiseEvent in OnClick.
      add { AddHandler(ElementClickEvent, value); }
      remove { RemoveHandler(ElementClickEvent, value); }
    }

    protected virtual void OnClick(object originalSource, string elementName)
    {
      // HitTestCallback calls this once for each matching part, so overlapping parts can each
      // raise ElementClick for a single input.
      this.RaiseEvent(new ShapeElementEventArgs(InputShape.ElementClickEvent, this, originalSource, elementName));
    }

    #endregion

    #region HoveredFill

    /// <summary>
    /// Coerce callback that forwards to the instance hook so subclasses can change coercion; for an
    /// owner that is not an InputShape the value passes through unchanged.
    /// </summary>
    private static object ProcessHoveredFill(DependencyObject d, object o)
    {
      var shape = d as InputShape;

      return shape == null ? o : shape.OnCoerceHoveredFill((Brush)o);
    }

    private static void HoveredFillChanged(DependencyObject d,
                                           DependencyPropertyChangedEventArgs e)
    {
      var shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      // Both values are cast to Brush; a null old or new value arrives as null.
      shape.OnHoveredFillChanged((Brush)e.OldValue, (Brush)e.NewValue);
    }


    /// <summary>
    /// Null stays null, and an unfrozen brush is kept as the same instance. A frozen brush, such as
    /// a shared predefined one, is replaced by its Clone, which is not frozen, so the stored value
    /// can later be changed or animated.
    /// </summary>
    protected virtual object OnCoerceHoveredFill(Brush value)
    {
      if (value == null)
      {
        return null;
      }

      if (value.IsFrozen)
      {
        value = value.Clone();
      }

      return value;
    }

    protected virtual void OnHoveredFillChanged(Brush oldValue, Brush newValue) { }

    /// <summary>
    /// Gets or sets the hovered fill.
    /// </summary>
    public Brush HoveredFill
    {
      get { return (Brush)GetValue(HoveredFillProperty); }
      set { SetValue(HoveredFillProperty, value); }
    }

    #endregion

    #region HoveredStroke

    private static object ProcessHoveredStroke(DependencyObject d, object o)
    {
      InputShape shape = d as InputShape;

      return shape == null ? o : shape.OnCoerceHoveredStroke((Brush)o);
    }

    private static void HoveredStrokeChanged(DependencyObject d,
                                             DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnHoveredStrokeChanged((Brush)e.OldValue, (Brush)e.NewValue);
    }


    /// <summary>
    /// Same rule as OnCoerceHoveredFill: null stays null, and a frozen brush is stored as an
    /// unfrozen clone.
    /// </summary>
    protected virtual object OnCoerceHoveredStroke(Brush value)
    {
      if (value == null)
      {
        return null;
      }

      if (value.IsFrozen)
      {
        value = value.Clone();
      }

      return value;
    }

    protected virtual void OnHoveredStrokeChanged(Brush oldValue, Brush newValue) { }


    /// <summary>
    /// Gets or sets the hovered stroke.
    /// </summary>
    public Brush HoveredStroke
    {
      get { return (Brush)GetValue(HoveredStrokeProperty); }
      set { SetValue(HoveredStrokeProperty, value); }
    }

    #endregion

    #region HoveredStrokeThikness

    /// <summary>
    /// No coerce callback is registered for this property, so unlike StrokeThickness a negative
    /// value is stored as given.
    /// </summary>
    private static void HoveredStrokeThiknessChanged(DependencyObject d,
                                                     DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnHoveredStrokeThiknessChanged((double)e.OldValue, (double)e.NewValue);
    }


    protected virtual void OnHoveredStrokeThiknessChanged(double oldValue, double newValue) { }

    /// <summary>
    /// Gets or sets the hovered stroke thikness.
    /// </summary>
    public double HoveredStrokeThikness
    {
      get { return (double)GetValue(HoveredStrokeThiknessProperty); }
      set { SetValue(HoveredStrokeThiknessProperty, value); }
    }

    #endregion

    #region Foreground

    private static object ProcessForeground(DependencyObject d, object o)
    {
      InputShape shape = d as InputShape;

      return shape == null ? o : shape.OnCoerceForeground((Brush)o);
    }

    private static void ForegroundChanged(DependencyObject d,
                                          DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnForegroundChanged((Brush)e.OldValue, (Brush)e.NewValue);
    }


    /// <summary>
    /// Returns Brush rather than object, and ProcessForeground hands the result back as the coerced
    /// value in the same way; a frozen brush becomes an unfrozen clone.
    /// </summary>
    protected virtual Brush OnCoerceForeground(Brush value)
    {
      if (value == null)
      {
        return null;
      }

      if (value.IsFrozen)
      {
        value = value.Clone();
      }

      return value;
    }

    protected virtual void OnForegroundChanged(Brush oldValue, Brush newValue) { }

    /// <summary>
    /// Gets or sets the foreground.
    /// </summary>
    public Brush Foreground
    {
      get { return (Brush)GetValue(ForegroundProperty); }
      set { SetValue(ForegroundProperty, value); }
    }

    #endregion

    #region HoveredForeground

    private static object ProcessHoveredForeground(DependencyObject d, object o)
    {
      InputShape shape = d as InputShape;

      return shape == null ? o : shape.OnCoerceHoveredForeground((Brush)o);
    }

    private static void HoveredForegroundChanged(DependencyObject d,
                                                 DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnHoveredForegroundChanged((Brush)e.OldValue, (Brush)e.NewValue);
    }


    /// <summary>
    /// Same rule as the other brush coercions: null stays null, and a frozen brush is stored as an
    /// unfrozen clone.
    /// </summary>
    protected virtual object OnCoerceHoveredForeground(Brush value)
    {
      if (value == null)
      {
        return null;
      }

      if (value.IsFrozen)
      {
        value = value.Clone();
      }

      return value;
    }

    protected virtual void OnHoveredForegroundChanged(Brush oldValue, Brush newValue) { }

    /// <summary>
    /// Gets or sets the hovered foreground.
    /// </summary>
    public Brush HoveredForeground
    {
      get { return (Brush)GetValue(HoveredForegroundProperty); }
      set { SetValue(HoveredForegroundProperty, value); }
    }

    #endregion

    #region FontFamily

    private static void FontFamilyChanged(DependencyObject d,
                                          DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnFontFamilyChanged((FontFamily)e.OldValue, (FontFamily)e.NewValue);
    }

    protected virtual void OnFontFamilyChanged(FontFamily oldValue,
                                               FontFamily newValue) { }

    /// <summary>
    /// Gets or sets the font family.
    /// </summary>
    public FontFamily FontFamily
    {
      get { return (FontFamily)GetValue(FontFamilyProperty); }
      set { SetValue(FontFamilyProperty, value); }
    }

    #endregion

    #region FontSize

    private static void FontSizeChanged(DependencyObject d,
                                        DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;
      // Written as a single guarded call, but it behaves like the other callbacks and ignores
      // owners that are not an InputShape.
      if (shape != null)
        shape.OnFontSizeChanged((double)e.OldValue, (double)e.NewValue);
    }

    protected virtual void OnFontSizeChanged(double oldValue, double newValue) { }

    /// <summary>
    /// Gets or sets the size of the font.
    /// </summary>
    public double FontSize
    {
      get { return (double)GetValue(FontSizeProperty); }
      set { SetValue(FontSizeProperty, value); }
    }

    #endregion

    #region FontStretch

    private static void FontStretchChanged(DependencyObject d,
                                           DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnFontStretchChanged((FontStretch)e.OldValue, (FontStretch)e.NewValue);
    }


    protected virtual void OnFontStretchChanged(FontStretch oldValue, FontStretch newValue) { }

    /// <summary>
    /// Gets or sets the font stretch.
    /// </summary>
    public FontStretch FontStretch
    {
      get { return (FontStretch)GetValue(FontStretchProperty); }
      set { SetValue(FontStretchProperty, value); }
    }

    #endregion

    #region FontStyle

    private static void FontStyleChanged(DependencyObject d,
                                         DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnFontStyleChanged((FontStyle)e.OldValue, (FontStyle)e.NewValue);
    }


    protected virtual void OnFontStyleChanged(FontStyle oldValue, FontStyle newValue) { }

    /// <summary>
    /// Gets or sets the font style.
    /// </summary>
    public FontStyle FontStyle
    {
      get { return (FontStyle)GetValue(FontStyleProperty); }
      set { SetValue(FontStyleProperty, value); }
    }

    #endregion

    #region FontWeight

    private static void FontWeightChanged(DependencyObject d,
                                          DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnFontWeightChanged((FontWeight)e.OldValue, (FontWeight)e.NewValue);
    }


    protected virtual void OnFontWeightChanged(FontWeight oldValue, FontWeight newValue) { }


    /// <summary>
    /// Gets or sets the font weight.
    /// </summary>
    public FontWeight FontWeight
    {
      get { return (FontWeight)GetValue(FontWeightProperty); }
      set { SetValue(FontWeightProperty, value); }
    }

    #endregion

    #region Stroke

    /// <summary>
    /// Attached to Shape.StrokeProperty through OverrideMetadata, so it runs for Stroke changes on
    /// this type and its subclasses.
    /// </summary>
    private static void StrokeChanged(DependencyObject d,
                                      DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnStrokeChanged((Brush)e.OldValue, (Brush)e.NewValue);
    }


    /// <summary>
    /// Copies the brush into the private pen and then refreshes every geometry part. An override
    /// that does not call the base leaves the parts with the old brush.
    /// </summary>
    protected virtual void OnStrokeChanged(Brush oldValue, Brush newValue)
    {
      this.pen.Brush = newValue;
      this.OnPenChanged();
    }

    #endregion

    #region StrokeThikness

    private static object ProcessStrokeThikness(DependencyObject d, object o)
    {
      var shape = d as InputShape;

      return shape == null ? o : shape.OnCoerceStrokeThikness((double)o);
    }

    private static void StrokeThiknessChanged(DependencyObject d,
                                              DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      // NewValue here is already the coerced, absolute thickness.
      shape.OnStrokeThicknessChanged((double)e.OldValue, (double)e.NewValue);
    }


    protected virtual object OnCoerceStrokeThikness(double value)
    {
      // Whatever GetValueOrDefault returns is passed through Math.Abs, so a result below zero,
      // such as -3, is stored as 3; MeasureOverride and CalculateZeroOffset both add this value.
      return Math.Abs(MathExtensions.GetValueOrDefault(value));
    }

    protected virtual void OnStrokeThicknessChanged(double oldValue, double newValue)
    {
      this.pen.Thickness = newValue;
      this.OnPenChanged();
    }

    #endregion

    #region StrokeStartLineCap

    private static void StrokeStartLineCapChanged(DependencyObject d,
                                                  DependencyPropertyChangedEventArgs e)
    {
      var shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnStrokeStartLineCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
    }


    /// <summary>
    /// This hook and each of the Stroke* hooks below follow the same pattern: write one pen
    /// property, then call OnPenChanged so the geometry parts receive a fresh copy.
    /// </summary>
    protected virtual void OnStrokeStartLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
    {
      this.pen.StartLineCap = newValue;
      this.OnPenChanged();
    }

    #endregion

    #region StrokeEndLineCap

    private static void StrokeEndLineCapChanged(DependencyObject d,
                                                DependencyPropertyChangedEventArgs e)
    {
      var shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnStrokeEndLineCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
    }

    protected virtual void OnStrokeEndLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
    {
      this.pen.EndLineCap = newValue;
      this.OnPenChanged();
    }

    #endregion

    #region StrokeLineJoin

    private static void StrokeLineJoinChanged(DependencyObject d,
                                              DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnStrokeLineJoinChanged((PenLineJoin)e.OldValue, (PenLineJoin)e.NewValue);
    }


    protected virtual void OnStrokeLineJoinChanged(PenLineJoin oldValue, PenLineJoin newValue)
    {
      this.pen.LineJoin = newValue;
      this.OnPenChanged();
    }

    #endregion

    #region StrokeMiterLimit

    private static void StrokeMiterLimitChanged(DependencyObject d,
                                                DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnStrokeMiterLimitChanged((double)e.OldValue, (double)e.NewValue);
    }


    protected virtual void OnStrokeMiterLimitChanged(double oldValue, double newValue)
    {
      this.pen.MiterLimit = newValue;
      this.OnPenChanged();
    }

    #endregion

    #region StrokeDashCap

    private static void StrokeDashCapChanged(DependencyObject d,
                                             DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnStrokeDashCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
    }


    protected virtual void OnStrokeDashCapChanged(PenLineCap oldValue, PenLineCap newValue)
    {
      this.pen.DashCap = newValue;
      this.OnPenChanged();
    }

    #endregion

    #region StrokeDashArray

    private static void StrokeDashArrayChanged(DependencyObject d,
                                               DependencyPropertyChangedEventArgs e)
    {
      var shape = d as InputShape;

      if (shape == null)
      {
        return;
      }

      shape.OnStrokeDashArrayChanged((DoubleCollection)e.OldValue, (DoubleCollection)e.NewValue);
    }

    protected virtual void OnStrokeDashArrayChanged(DoubleCollection oldValue,
                                                    DoubleCollection newValue)
    {
      // Null removes the dash style from the pen. A non-null array builds a new DashStyle that
      // uses the current StrokeDashOffset, and that style is not frozen, so later offset changes
      // can edit it in place.
      if (newValue == null)
      {
        this.pen.DashStyle = null;
      }
      else
      {
        this.pen.DashStyle = new DashStyle(newValue, this.StrokeDashOffset);
      }

      this.OnPenChanged();
    }

    #endregion

    #region StrokeDashOffset

    private static void StrokeDashOffsetChanged(DependencyObject d,
                                                DependencyPropertyChangedEventArgs e)
    {
      InputShape shape = d as InputShape;

      if (shape == null) return;

      shape.OnStrokeDashOffsetChanged((double)e.OldValue, (double)e.NewValue);
    }


    protected virtual void OnStrokeDashOffsetChanged(double oldValue, double newValue)
    {
      // With no dash array the pen holds the shared frozen solid style, so the offset is only
      // stored in the property; it reaches the pen the next time StrokeDashArray is set.
      if (this.pen.DashStyle != null && !this.pen.DashStyle.IsFrozen)
      {
        this.pen.DashStyle.Offset = newValue;
      }

      // Parts are refreshed even when the offset did not reach the pen because no dash style is
      // set.
      this.OnPenChanged();
    }

    #endregion

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes the <see cref="InputShape"/> class.
    /// </summary>
    static InputShape()
    {
      #region Dependency properties initialization

      // Stretch defaults to None for this type, so the geometry is not scaled to the layout slot;
      // instead the ZeroOffset positions the container visuals.
      Shape.StretchProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata((Stretch.None)));

      // OverrideMetadata on the inherited Shape properties attaches change callbacks that keep the
      // private pen in step; they run only for InputShape and derived types.
      Shape.StrokeStartLineCapProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(StrokeStartLineCapChanged)
      );

      Shape.StrokeEndLineCapProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(StrokeEndLineCapChanged)
      );

      Shape.StrokeDashOffsetProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(StrokeDashOffsetChanged)
      );

      // Handlers must match EventHandler<ShapeElementEventArgs>, which is the type the
      // ElementClick accessors take.
      ElementClickEvent = EventManager.RegisterRoutedEvent(
        "ElementClick",
        RoutingStrategy.Bubble,
        typeof(EventHandler<ShapeElementEventArgs>),
        typeof(InputShape));

      #region Dependency properties registration

      // AddOwner reuses TextBlock's property identifier; this metadata supplies only the change
      // callback.
      FontSizeProperty = TextBlock.FontSizeProperty.AddOwner(
        typeof(InputShape),
        new FrameworkPropertyMetadata(FontSizeChanged)
      );

      HoveredFillProperty = DependencyProperty.Register(
        "HoveredFill",
        typeof(Brush),
        typeof(InputShape),
        new FrameworkPropertyMetadata(null, HoveredFillChanged, ProcessHoveredFill)
      );

      HoveredStrokeProperty = DependencyProperty.Register(
        "HoveredStroke",
        typeof(Brush),
        typeof(InputShape),
        new FrameworkPropertyMetadata(null, HoveredStrokeChanged, ProcessHoveredStroke)
      );

      // The default is written as 0.0 because a dependency property of type double rejects an int
      // default value at registration.
      HoveredStrokeThiknessProperty = DependencyProperty.Register(
        "HoveredStrokeThikness",
        typeof(double),
        typeof(InputShape),
        new FrameworkPropertyMetadata((0.0), HoveredStrokeThiknessChanged)
      );

      // The default is a Clone of TextBlock's default Foreground, not TextBlock's own instance.
      // The change and coerce callbacks route to the virtual hooks.
      ForegroundProperty = TextBlock.ForegroundProperty.AddOwner(
        typeof(InputShape),
        new FrameworkPropertyMetadata(
          (TextBlock.ForegroundProperty.DefaultMetadata.DefaultValue as Brush).Clone(),
          ForegroundChanged,
          ProcessForeground
        )
      );

      HoveredForegroundProperty = DependencyProperty.Register(
        "HoveredForeground",
        typeof(Brush),
        typeof(InputShape),
        new FrameworkPropertyMetadata(null, HoveredForegroundChanged, ProcessHoveredForeground)
      );

      FontFamilyProperty = TextBlock.FontFamilyProperty.AddOwner(
        typeof(InputShape),
        new FrameworkPropertyMetadata(FontFamilyChanged)
      );

      FontStretchProperty = TextBlock.FontStretchProperty.AddOwner(
        typeof(InputShape),
        new FrameworkPropertyMetadata(FontStretchChanged)
      );

      FontStyleProperty = TextBlock.FontStyleProperty.AddOwner(
        typeof(InputShape),
        new FrameworkPropertyMetadata(FontStyleChanged)
      );

      FontWeightProperty = TextBlock.FontWeightProperty.AddOwner(
        typeof(InputShape),
        new FrameworkPropertyMetadata(FontWeightChanged)
      );

      #endregion

      #region Stroke

      Shape.StrokeProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(StrokeChanged)
      );

      // Keeps Shape's default thickness while adding the coerce callback, so no negative thickness
      // reaches the pen.
      Shape.StrokeThicknessProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(Shape.StrokeThicknessProperty.DefaultMetadata.DefaultValue,StrokeThiknessChanged, ProcessStrokeThikness)
      );

      Shape.StrokeMiterLimitProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(StrokeMiterLimitChanged)
      );

      Shape.StrokeLineJoinProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(StrokeLineJoinChanged)
      );

      Shape.StrokeDashCapProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(StrokeDashCapChanged)
      );

      Shape.StrokeDashArrayProperty.OverrideMetadata(
        typeof(InputShape),
        new FrameworkPropertyMetadata(StrokeDashArrayChanged)
      );

      #endregion

      #endregion
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="InputShape"/> class.
    /// </summary>
    public InputShape()
    {
      // The dictionary and the visual collection must exist before CreateHitTestableContainer
      // runs, because that method writes to both.
      this.hitTestableShapeParts = new Dictionary<ContainerVisual, IShapePartContainer<IShapePart>>();

      // Passing this makes the collection parent its visuals to this element.
      this.containerVisuals = new VisualCollection(this);

      // Created first, so geometries is visual child 0 and renders beneath the labels added next.
      this.geometries = this.CreateHitTestableContainer<GeometryShapePart>();

      this.labels = this.CreateHitTestableContainer<ILabelShapePart>();
    }

    #endregion

    #region Routed method overrides

    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      base.OnMouseLeftButtonUp(e);
      // Mouse events promoted from a pen or finger were already tested by the stylus or touch override.
      if (e.StylusDevice != null)
        return;

      // Tests a single point under the released button; HitTestCallback may receive several
      // results, from top to bottom.
      Point point = e.GetPosition(this);
      VisualTreeHelper.HitTest(
              this,
              null,
              HitTestCallback,
              new PointHitTestParameters(point)
            );
    }

    protected override void OnStylusUp(StylusEventArgs e)
    {
      base.OnStylusUp(e);
      // Finger contacts are tested by OnTouchUp.
      if (e.StylusDevice.TabletDevice != null && e.StylusDevice.TabletDevice.Type == TabletDeviceType.Touch)
        return;

      // Pen input is tested at a single point, like the mouse.
      Point point = e.GetPosition(this);

      VisualTreeHelper.HitTest(
              this,
              null,
              HitTestCallback,
              new PointHitTestParameters(point)
            );
    }

    protected override void OnTouchUp(TouchEventArgs e)
    {
      base.OnTouchUp(e);

      // Touch tests the contact's bounding rectangle rather than a point. An ellipse filling that
      // rectangle can hit several parts, and each of those parts raises ElementClick.
      TouchPoint point = e.GetTouchPoint(this);
      VisualTreeHelper.HitTest(
              this,
              null,
              HitTestCallback,
              new GeometryHitTestParameters(new EllipseGeometry(point.Bounds))
            );
    }

    /// <summary>
    /// For each reported visual, walks up the visual tree until it reaches this element, looking
    /// for a parent that is a registered hit-testable ContainerVisual. When that container's
    /// FindByVisual maps the current node to a part, OnClick is raised with the part's name.
    /// Continue then lets visuals lower under the same input be tested too. A hit that climbs to
    /// this element without a match returns Stop, which ends the hit test for all remaining
    /// visuals.
    /// </summary>
    private HitTestResultBehavior HitTestCallback(HitTestResult htr)
    {
      // A null result ends the test.
      if (htr == null) return HitTestResultBehavior.Stop;

      DependencyObject dependencyHit = htr.VisualHit;

      // A hit on this element's own rendering, outside any container, ends the test.
      if (dependencyHit == this) return HitTestResultBehavior.Stop;

      DependencyObject parent = null;

      // Example: a hit on visual V whose parent is the geometries ContainerVisual G finds G in the
      // dictionary on the first pass and asks G for V. If V sits under W inside G, the first pass
      // sees W, which is not a key, and moves to W. The second pass then sees G and asks for W, so
      // a part is looked up by its topmost visual in the container.
      while (parent != this)
      {
        parent = VisualTreeHelper.GetParent(dependencyHit);

        var cv = parent as ContainerVisual;
        IShapePartContainer<IShapePart> container;

        if (cv != null && this.hitTestableShapeParts.TryGetValue(cv, out container))
        {
          var visualHit = dependencyHit as Visual;

          if (visualHit != null)
          {
            // FindByVisual may return null for a visual that belongs to no part; the walk then
            // carries on upward.
            IShapePart shapePart = container.FindByVisual(visualHit);

            if (shapePart != null)
            {
              string name = shapePart.Name;

              OnClick(visualHit, name);

              // Continue lets visuals below this one at the same position also be checked, so
              // overlapping parts each raise ElementClick.
              return HitTestResultBehavior.Continue;
            }
          }
        }

        dependencyHit = parent;
      }

      // Reached when the walk arrives at this element without finding a part.
      return HitTestResultBehavior.Stop;
    }

    #endregion

    #region Visual layer management

    /// <summary>
    /// Adds the provided object to the logical tree of this element.
    /// </summary>
    /// <param name="child">The child.</param>
    protected internal new void AddLogicalChild(object child)
    {
      // The new modifier hides FrameworkElement's protected member to widen its access to
      // protected internal, so other types in this assembly can add logical children; it only
      // forwards to the base.
      base.AddLogicalChild(child);
    }

    /// <summary>
    /// Removes the provided object from the logical tree of this element.
    /// </summary>
    /// <param name="child">The child.</param>
    protected internal new void RemoveLogicalChild(object child)
    {
      // Widened in the same way as AddLogicalChild and only forwards to the base.
      base.RemoveLogicalChild(child);
    }

    /// <inheritdoc />
    protected override int VisualChildrenCount
    {
      // Only the container visuals count as visual children.
      get { return this.containerVisuals.Count; }
    }

    /// <inheritdoc />
    protected override Visual GetVisualChild(int index)
    {
      // Index follows the order in which containers were added.
      return containerVisuals[index];
    }

    #endregion

    #region Measuring

    /// <summary>
    /// Called when the <see cref="ZeroOffset"/> property has changed.
    /// </summary>
    /// <param name="zeroOffset"></param>
    protected virtual void OnZeroOffsetChanged(Vector zeroOffset)
    {
      // OfType skips anything in the collection that is not a ContainerVisual. A container added
      // after an arrange keeps its default offset until the next arrange sets ZeroOffset again.
      foreach (var containerVisual in this.containerVisuals.OfType<ContainerVisual>())
      {
        containerVisual.Offset = zeroOffset;
      }
    }

    /// <summary>
    /// Calculates the zero offset.
    /// </summary>
    /// <param name="finalSize">The final size.</param>
    /// <returns></returns>
    protected virtual Vector CalculateZeroOffset(Size finalSize)
    {
      // Adds the full StrokeThickness, then halves the whole sum. Example: a final size of 200 by
      // 100, a desired size of 102 by 52 and thickness 2 give ((200 - 102 + 2) / 2, (100 - 52 + 2)
      // / 2) = (50, 25).
      var halfStroke = StrokeThickness;
      return new Vector((finalSize.Width - this.DesiredSize.Width + halfStroke) / 2,
                        (finalSize.Height - this.DesiredSize.Height + halfStroke) / 2);
    }

    /// <summary>
    /// Invokes when pen changed.
    /// </summary>
    protected virtual void OnPenChanged()
    {
      // Only the geometries container is updated; labels and other containers keep their pens.
      // Each part gets its own clone through the Pen getter, which replaces any pen AddShapePart
      // gave a named part, and unnamed parts in geometries receive one too.
      foreach (var shapePart in this.geometries)
      {
        shapePart.Pen = Pen;
      }
    }

    /// <inheritdoc />
    protected override Size MeasureOverride(Size availableSize)
    {
      Size ret;

      // Takes the size of the subclass's DefiningGeometry bounds and widens it by one stroke
      // thickness on each axis. Example: bounds of 100 by 50 with thickness 2 give a desired size
      // of 102 by 52; availableSize is not consulted.
      ret = DefiningGeometry.Bounds.Size;

      ret.Width = ret.Width + StrokeThickness;
      ret.Height = ret.Height + StrokeThickness;

      return ret;
    }

    /// <inheritdoc />
    protected override Size ArrangeOverride(Size finalSize)
    {
      // Computed from finalSize and the DesiredSize from the last measure; the setter moves every
      // container visual.
      this.ZeroOffset = CalculateZeroOffset(finalSize);
      return base.ArrangeOverride(finalSize);
    }

    #endregion

    #region Container consturctors

    protected ShapePartContainer<T> CreateContainer<T>() where T : class, IShapePart
    {
      // A new container whose visual is added as a visual and logical child but not to
      // hitTestableShapeParts, so its parts are drawn but never raise ElementClick.
      var container = new ShapePartContainer<T>();

      var cv = container.Container;
      this.containerVisuals.Add(cv);
      this.AddLogicalChild(cv);

      return container;
    }

    protected ShapePartContainer<T> CreateHitTestableContainer<T>() where T : class, IShapePart
    {
      var container = new ShapePartContainer<T>();

      var cv = container.Container;
      this.containerVisuals.Add(cv);
      this.AddLogicalChild(cv);

      // This registration is the only difference from CreateContainer, and it lets HitTestCallback
      // map hits in this visual to parts.
      this.hitTestableShapeParts.Add(cv, container);

      return container;
    }

    protected void AddContainer(IShapePartContainer<IShapePart> container)
    {
      // Attaches an existing container's visual without hit testing; VisualCollection.Add rejects
      // a visual that already has a parent.
      var cv = container.Container;
      this.containerVisuals.Add(cv);
      this.AddLogicalChild(cv);
    }

    protected void AddHitTestableContainer(IShapePartContainer<IShapePart> container)
    {
      var cv = container.Container;
      this.containerVisuals.Add(cv);
      this.AddLogicalChild(cv);

      // Registering the same container twice fails, either at VisualCollection.Add or at
      // Dictionary.Add, which throws on a duplicate key.
      this.hitTestableShapeParts.Add(cv, container);
    }

    protected void RemoveContainer(IShapePartContainer<IShapePart> container)
    {
      var cv = container.Container;

      // Works for both kinds of container, because Dictionary.Remove returns false for a container
      // that was never hit-testable. The logical child is removed before the visual leaves the
      // collection.
      this.hitTestableShapeParts.Remove(cv);
      this.RemoveLogicalChild(cv);
      this.containerVisuals.Remove(cv);
    }

    #endregion

    #region Adding / Removing Shape Parts

    /// <summary>
    /// Removes the shape part.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="container">The container.</param>
    /// <returns></returns>
    protected static bool RemoveShapePart(string name,
                                          IShapePartContainer<GeometryShapePart> container)
    {
      // Returns whatever the container's RemoveByName reports.
      return container.RemoveByName(name);
    }

    /// <summary>
    /// Adds the shape parts.
    /// </summary>
    /// <param name="parts">The parts.</param>
    /// <param name="pen">The pen.</param>
    /// <param name="brush">The brush.</param>
    /// <param name="geometryParts">The geometry parts.</param>
    protected void AddShapeParts(ILookup<string, Geometry> parts, Pen pen,
                                 Brush brush, ShapePartContainer<GeometryShapePart> geometryParts)
    {
      foreach (var part in parts)
      {
        // Each grouping, that is all geometries sharing one key, becomes one part appended to
        // geometryParts.
        AddShapePart(part, pen, brush, geometryParts);
      }
    }


    /// <summary>
    /// Adds the shape part.
    /// </summary>
    /// <param name="part">The part.</param>
    /// <param name="pen">The pen.</param>
    /// <param name="brush">The brush.</param>
    /// <param name="geometryParts">The geometry parts.</param>
    protected static void AddShapePart(IGrouping<string, Geometry> part, Pen pen,
                                       Brush brush, ShapePartContainer<GeometryShapePart> geometryParts)
    {
      var partName = part.Key;

      // All geometries of the group go into one GeometryShapePart under the group's key.
      var newPart = new GeometryShapePart(part);

      // A null or empty key leaves the part without the given brush and pen, so such a part keeps
      // whatever GeometryShapePart assigns by default.
      bool isUnnamed = string.IsNullOrEmpty(partName);

      if (brush != null && !isUnnamed)
      {
        // Each named part gets its own clone, so changing one part's brush leaves the caller's
        // brush and the other parts untouched.
        newPart.Brush = brush.Clone();
      }
      if (pen != null && !isUnnamed)
      {
        // Cloned for the same reason. If geometryParts is the geometries container, the next
        // OnPenChanged replaces this pen with a copy of the shape's own pen.
        var newPen = pen.Clone();
        newPen.Thickness = pen.Thickness;

        newPart.Pen = newPen;
      }

      geometryParts.Add(newPart);
    }

    /// <summary>
    /// Inserts the shape part.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="part">The part.</param>
    /// <param name="pen">The pen.</param>
    /// <param name="brush">The brush.</param>
    /// <param name="geometryParts">The geometry parts.</param>
    protected static void InsertShapePart(int index, IGrouping<string, Geometry> part, Pen pen,
                                          Brush brush, ShapePartContainer<GeometryShapePart> geometryParts)
    {
      var partName = part.Key;

      // Same rules as the grouping AddShapePart, but the part is placed at index instead of
      // appended.
      var newPart = new GeometryShapePart(part);

      bool isUnnamed = string.IsNullOrEmpty(partName);

      if (brush != null && !isUnnamed)
      {
        newPart.Brush = brush.Clone();
      }
      if (pen != null && !isUnnamed)
      {
        var newPen = pen.Clone();
        newPen.Thickness = pen.Thickness;

        newPart.Pen = newPen;
      }

      geometryParts.Insert(index, newPart);
    }


    /// <summary>
    /// Adds the shape part.
    /// </summary>
    /// <param name="part">The part.</param>
    /// <param name="pen">The pen.</param>
    /// <param name="brush">The brush.</param>
    /// <param name="geometryParts">The geometry parts.</param>
    protected static void AddShapePart(KeyValuePair<string, Geometry> part, Pen pen,
                                       Brush brush, ShapePartContainer<GeometryShapePart> geometryParts)
    {
      var partName = part.Key;

      // A single key and value pair becomes a part holding one geometry; the naming, brush and pen
      // rules match the grouping overload.
      var newPart = new GeometryShapePart(part.Key, new[] { part.Value });

      bool isUnnamed = string.IsNullOrEmpty(partName);

      if (brush != null && !isUnnamed)
      {
        newPart.Brush = brush.Clone();
      }
      if (pen != null && !isUnnamed)
      {
        var newPen = pen.Clone();
        newPen.Thickness = pen.Thickness;

        newPart.Pen = newPen;
      }

      geometryParts.Add(newPart);
    }


    /// <summary>
    /// Inserts the shape part.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="part">The part.</param>
    /// <param name="pen">The pen.</param>
    /// <param name="brush">The brush.</param>
    /// <param name="geometryParts">The geometry parts.</param>
    protected static void InsertShapePart(int index, KeyValuePair<string, Geometry> part, Pen pen,
                                          Brush brush, ShapePartContainer<GeometryShapePart> geometryParts)
    {
      var partName = part.Key;

      // Single-geometry counterpart of the grouping InsertShapePart, placing the new part at
      // index.
      var newPart = new GeometryShapePart(part.Key, new[] { part.Value });

      bool isUnnamed = string.IsNullOrEmpty(partName);

      if (brush != null && !isUnnamed)
      {
        newPart.Brush = brush.Clone();
      }
      if (pen != null && !isUnnamed)
      {
        var newPen = pen.Clone();
        newPen.Thickness = pen.Thickness;

        newPart.Pen = newPen;
      }

      geometryParts.Insert(index, newPart);
    }

    #endregion
  }
}
