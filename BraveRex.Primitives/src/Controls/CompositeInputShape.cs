/*
 * An abstract WPF shape whose visual children are the part providers in PartProviders, and which
 * turns pointer input on their pieces into named-element clicks and hover highlighting. Mouse, pen
 * and touch releases all lead into one hit test that looks for a geometry DrawingVisual or a label
 * TextBlock inside each DimensionableShapePartProvider's hit-testable containers, then raises the
 * bubbling ElementClick event with the geometry's name. Geometries and labels are paired by index
 * within a provider, and a label is matched to its geometry when its text equals the geometry
 * name. Hover state lives in protected fields: entering the shape applies the orange pen and
 * brush, and leaving restores the saved pen and label brush.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using BraveRex.Controls.Input;
using BraveRex.Controls.Primitives;

namespace BraveRex.Controls
{
  /// <summary>
  /// Child elements declared in XAML go into PartProviders.
  /// </summary>
  [ContentProperty("PartProviders")]
  public abstract class CompositeInputShape : Shape
  {
    /// <summary>
    /// Bubbling routing lets ancestors handle clicks from any CompositeInputShape with a single
    /// handler.
    /// </summary>
    public static readonly RoutedEvent ElementClickEvent =
        EventManager.RegisterRoutedEvent("ElementClick", RoutingStrategy.Bubble, typeof(EventHandler<ShapeElementEventArgs>), typeof(CompositeInputShape));

    public event EventHandler<ShapeElementEventArgs> ElementClick
    {
      add { AddHandler(ElementClickEvent, value); }
      remove { RemoveHandler(ElementClickEvent, value); }
    }

    /// <summary>
    /// Overrides can add to or replace the raise; the click paths pass the matched geometry visual
    /// as originalSource.
    /// </summary>
    protected virtual void OnClick(object originalSource, string elementName)
    {
      RaiseEvent(new ShapeElementEventArgs(ElementClickEvent, this, originalSource, elementName));
    }

    /// <summary>
    /// The key is read-only and protected, so only this class and subclasses can replace the
    /// collection, through the protected setter. Both callbacks forward to the virtual hooks below.
    /// </summary>
    protected static readonly DependencyPropertyKey PartProvidersPropertyKey =
        DependencyProperty.RegisterReadOnly("PartProviders", typeof(ShapePartProviderCollection), typeof(CompositeInputShape),
        new UIPropertyMetadata(null, PartProvidersPropertyChangedCallback, PartProvidersPropertyCoerceValueCallback));

    public static readonly DependencyProperty PartProvidersProperty = PartProvidersPropertyKey.DependencyProperty;

    /// <summary>
    /// Coercion is forwarded to the instance hook; for any other owner type the value passes
    /// through unchanged.
    /// </summary>
    private static object PartProvidersPropertyCoerceValueCallback(DependencyObject d, object value)
    {
      CompositeInputShape owner = d as CompositeInputShape;
      if (owner != null)
        return owner.OnCoercePartProviders((ShapePartProviderCollection)value);

      return value;
    }

    private static void PartProvidersPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      CompositeInputShape owner = d as CompositeInputShape;
      if (owner != null)
        owner.OnPartProvidersChanged((ShapePartProviderCollection)e.OldValue, (ShapePartProviderCollection)e.NewValue);
    }

    /// <summary>
    /// Default hook: no coercion.
    /// </summary>
    protected virtual ShapePartProviderCollection OnCoercePartProviders(ShapePartProviderCollection value)
    {
      return value;
    }

    protected virtual void OnPartProvidersChanged(ShapePartProviderCollection oldValue,
        ShapePartProviderCollection newValue)
    {
    }

    [Category("Common Properties")]
    public ShapePartProviderCollection PartProviders
    {
      get { return (ShapePartProviderCollection)GetValue(PartProvidersProperty); }
      protected set { SetValue(PartProvidersPropertyKey, value); }
    }

    /// <summary>
    /// hoverPen and hoverBrush are the highlight styles. hoveredPen and hoveredBrush hold what
    /// UnhoverShape restores, and hoveredGeometry and hoveredLabel are the items currently
    /// highlighted.
    /// </summary>
    protected Pen hoverPen;
    protected Pen hoveredPen;
    protected Brush hoverBrush;
    protected Brush hoveredBrush;
    protected DrawingVisual hoveredGeometry;
    protected TextBlock hoveredLabel;

    public CompositeInputShape()
        : base()
    {
      hoverPen = new Pen();
      hoverPen.Brush = Brushes.Orange;
      hoverPen.Thickness = 1;
      hoverBrush = Brushes.OrangeRed;
      // Creating the collection here means VisualChildrenCount and GetVisualChild have a
      // collection from construction on.
      PartProviders = new ShapePartProviderCollection(this, this);
    }

    /// <summary>
    /// Gives the top-left corner at which every part is arranged, by default the center; for
    /// example, finalSize 200×100 gives (100, 50).
    /// </summary>
    protected virtual Point CalculateZeroOffset(Size finalSize)
    {
      return new Point(finalSize.Width / 2, finalSize.Height / 2);
    }

    /// <summary>
    /// Widens the base method to protected internal so code in the same assembly can register
    /// logical children.
    /// </summary>
    protected internal void AddLogicalChild(object child)
    {
      base.AddLogicalChild(child);
    }

    protected internal void RemoveLogicalChild(object child)
    {
      base.RemoveLogicalChild(child);
    }

    /// <summary>
    /// Each provider is one visual child, so child indexes map directly onto collection indexes.
    /// </summary>
    protected override int VisualChildrenCount
    {
      get { return PartProviders.Count; }
    }

    protected override Visual GetVisualChild(int index)
    {
      return PartProviders[index];
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
      // The rect's size comes from the defining geometry's bounds, not from finalSize, and the
      // same rect is shared by every part.
      Rect rect = new Rect(CalculateZeroOffset(finalSize), DefiningGeometry.Bounds.Size);
      foreach (ShapePartProvider part in PartProviders)
      {
        part.Arrange(rect);
      }
      return base.ArrangeOverride(finalSize);
    }

    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      base.OnMouseLeftButtonUp(e);
      // Mouse events promoted from a pen or finger were already handled by the stylus or touch override.
      if (e.StylusDevice != null)
        return;
      OnElementStateChanged(new PointHitTestParameters(e.GetPosition(this)));
    }

    protected override void OnStylusUp(StylusEventArgs e)
    {
      base.OnStylusUp(e);
      // Finger contacts are handled by OnTouchUp.
      if (e.StylusDevice.TabletDevice != null && e.StylusDevice.TabletDevice.Type == TabletDeviceType.Touch)
        return;
      OnElementStateChanged(new PointHitTestParameters(e.GetPosition(this)));
    }

    /// <summary>
    /// The callback skips the shape itself. A DrawingVisual hit is matched by identity and stops
    /// the test after one click. A TextBlock hit is matched by text in every dimensionable provider
    /// and then continues, so one hit test can raise several clicks.
    /// </summary>
    private void OnElementStateChanged(HitTestParameters hitParams)
    {
      VisualTreeHelper.HitTest(this, null,
      new HitTestResultCallback(delegate(HitTestResult result)
      {
        // Guards the callback against a null result.
        if (result == null)
          return HitTestResultBehavior.Continue;

        DependencyObject hit = result.VisualHit;

        if (hit == this)
          return HitTestResultBehavior.Continue;

        if (hit is DrawingVisual)
        {
          foreach (ShapePartProvider item in PartProviders)
          {
            if (item is DimensionableShapePartProvider)
            {
              DimensionableShapePartProvider part = item as DimensionableShapePartProvider;
              ShapePartContainer<GeometryShapePart> geometries = part.GetHitTestableGeometries();

              foreach (DrawingVisual visual in geometries.GetContainerVisual().Children)
              {
                if (visual.Equals(result.VisualHit as DrawingVisual))
                {
                  GeometryShapePart activeGeometry = geometries.FindByVisual(result.VisualHit as Visual);
                  // The geometry visual is passed as the event's original source, along with the
                  // geometry's name.
                  OnClick(visual, activeGeometry.Name);
                  return HitTestResultBehavior.Stop;
                }
              }
            }
          }
        }
        else if (hit is TextBlock)
        {
          foreach (ShapePartProvider item in PartProviders)
          {
            if (item is DimensionableShapePartProvider)
            {
              DimensionableShapePartProvider part = item as DimensionableShapePartProvider;
              ShapePartContainer<GeometryShapePart> geometries = part.GetHitTestableGeometries();
              GeometryShapePart activeGeometry = geometries.FindByName((hit as TextBlock).Text);
              if (activeGeometry != null)
              {
                int geometryIndex = geometries.IndexOf(activeGeometry);
                // This relies on the container's visual children having the same order as the
                // geometry list.
                OnClick(geometries.GetContainerVisual().Children[geometryIndex] as DrawingVisual, activeGeometry.Name);
              }
            }
          }
        }
        return HitTestResultBehavior.Continue;
      }), hitParams);
    }

    protected override void OnTouchUp(TouchEventArgs e)
    {
      base.OnTouchUp(e);
      TouchPoint hitPoint = e.GetTouchPoint(this);
      // Hit testing with an ellipse over the contact bounds lets any element overlapping the
      // finger area be hit, so one release may click several elements.
      OnElementStateChanged(new GeometryHitTestParameters(new EllipseGeometry(hitPoint.Bounds)));
    }

    protected override void OnMouseEnter(MouseEventArgs e)
    {
      base.OnMouseEnter(e);
      // Hover is evaluated only on entering the shape; moving within it does not change the
      // highlighted part.
      UpdateHoveredPart(e.GetPosition(this));
    }

    private void UpdateHoveredPart(Point position)
    {
      // Only the topmost visual at the point is considered.
      UpdateHoveredPart(VisualTreeHelper.HitTest(this, position));
    }

    private void UpdateHoveredPart(HitTestResult hitResult)
    {
      if (hitResult == null)
        return;

      if (hitResult.VisualHit is DrawingVisual)
      {
        foreach (ShapePartProvider item in PartProviders)
        {
          if (item is DimensionableShapePartProvider)
          {
            DimensionableShapePartProvider part = item as DimensionableShapePartProvider;
            ShapePartContainer<GeometryShapePart> geometries = part.GetHitTestableGeometries();
            ShapePartContainer<LabelShapePart> labels = part.GetHitTestableLabels();
            // This is set for each dimensionable provider visited, so with several providers the
            // last one's DimensionPen is what UnhoverShape restores.
            hoveredPen = part.DimensionPen;

            foreach (DrawingVisual visual in geometries.GetContainerVisual().Children)
            {
              if (visual.Equals(hitResult.VisualHit as DrawingVisual))
              {
                GeometryShapePart activeGeometry = geometries.FindByVisual(hitResult.VisualHit as Visual);
                int geometryIndex = geometries.IndexOf(activeGeometry);
                hoveredGeometry = visual;
                // Each mutation is wrapped in BeginInit and EndInit.
                BeginInit();
                foreach (GeometryDrawing shape in hoveredGeometry.Drawing.Children.OfType<GeometryDrawing>())
                  shape.Pen = hoverPen;
                EndInit();
                // The label at the same index as the geometry is expected to be a Decorator whose
                // Child is the TextBlock.
                Decorator decorator = labels.GetContainerVisual().Children[geometryIndex] as Decorator;
                hoveredLabel = decorator.Child as TextBlock;
                // A clone of the original foreground is kept before the label is recolored, so
                // UnhoverShape can put it back.
                hoveredBrush = (hoveredLabel.Foreground).Clone();
                BeginInit();
                hoveredLabel.Foreground = hoverBrush;
                EndInit();
              }
            }
          }
        }
      }

      if (hitResult.VisualHit is TextBlock)
      {
        hoveredLabel = hitResult.VisualHit as TextBlock;
        // The brush is saved even when no provider has a geometry with this label's text.
        hoveredBrush = (hoveredLabel.Foreground).Clone();

        foreach (ShapePartProvider item in PartProviders)
        {
          if (item is DimensionableShapePartProvider)
          {
            DimensionableShapePartProvider part = item as DimensionableShapePartProvider;
            ShapePartContainer<GeometryShapePart> geometries = part.GetHitTestableGeometries();
            GeometryShapePart activeGeometry = geometries.FindByName(hoveredLabel.Text);
            hoveredPen = part.DimensionPen;
            if (activeGeometry != null)
            {
              BeginInit();
              hoveredLabel.Foreground = hoverBrush;
              EndInit();
              int geometryIndex = geometries.IndexOf(activeGeometry);
              hoveredGeometry = geometries.GetContainerVisual().Children[geometryIndex] as DrawingVisual;
              BeginInit();
              foreach (GeometryDrawing shape in hoveredGeometry.Drawing.Children.OfType<GeometryDrawing>())
                shape.Pen = hoverPen;
              EndInit();
            }
          }
        }
      }
    }

    protected override void OnMouseLeave(MouseEventArgs e)
    {
      base.OnMouseLeave(e);
      UnhoverShape();
    }

    /// <summary>
    /// The geometry gets back the saved dimension pen rather than its own earlier pen, and the
    /// label gets its cloned brush. Both references are cleared, so a second leave does nothing.
    /// </summary>
    private void UnhoverShape()
    {
      if (hoveredGeometry != null)
      {
        BeginInit();
        foreach (GeometryDrawing shape in hoveredGeometry.Drawing.Children.OfType<GeometryDrawing>())
          shape.Pen = hoveredPen;
        EndInit();
        hoveredGeometry = null;
      }
      if (hoveredLabel != null)
      {
        BeginInit();
        hoveredLabel.Foreground = hoveredBrush;
        EndInit();
      }
      // Cleared whether or not a label was hovered.
      hoveredLabel = null;
    }
  }
}
