/*
 * Builds this element's visual children from grouped geometries and grouped text labels, giving
 * each group one DrawingVisual that is registered as both a visual and a logical child. Geometry
 * groups are styled per key with clones of Fill and Stroke, while label groups use a clone of
 * Foreground. The Add methods fill the per-key dictionaries, which the matching Clear methods
 * empty along with removing the children, so a Clear call is expected before geometries or labels
 * are added again. A change to a geometry or a finished Add call invalidates measure.
 */
namespace BraveRex.OldControls.Primitives
{
  using System.Linq;
  using BraveRex.Controls.OldPrimitives;
  using System.Runtime.CompilerServices;
  using System.Windows;
  using System.Windows.Media;
  using System.Collections.Generic;
  using System;

  public partial class VisualLayer : FrameworkElement
  {
    #region Properties

    /// <summary>
    /// Returns the live dictionary, not a copy. It maps each non-null group key to that group's
    /// DrawingGroup, is filled by AddGeometries and is emptied by ClearChildrenGeometries.
    /// </summary>
    public Dictionary<string, DrawingGroup> GeometryDrawings
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _geometryDrawings; }
    }
    #endregion

    #region Constructor

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VisualLayer()
    {
      // Every lookup starts empty. The fake pen is gray and 3 units thick, and the hover pen is
      // created with round caps and joins but no brush or thickness set.
      _geometryDrawings = new Dictionary<string, DrawingGroup>();

        _brushes = new Dictionary<string, Brush>();
        _pens = new Dictionary<string, Pen>();
      _foregroundBrushes = new Dictionary<string, Brush>();

      fakePenThikness = 3;
      fakePen = new Pen(Brushes.Gray, fakePenThikness);

      hoverPen = new Pen { StartLineCap = PenLineCap.Round, EndLineCap = PenLineCap.Round, LineJoin = PenLineJoin.Round };

      _geometryDrawingByGeometry = new Dictionary<Geometry,GeometryDrawing>();

      _glyphDrawingByLabel = new Dictionary<LabelDescription, DrawingGroup>();
      _childrenGeometries = new Dictionary<DrawingVisual, string>();
      _childrenLabels = new Dictionary<DrawingVisual, string>();
      _labelDrawings = new Dictionary<string, DrawingGroup>();
    }
    #endregion

    #region Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void ClearChildrenGeometries(ILookup<string, Geometry> geometriesLookup)
    {
      // Leaves all children and caches untouched when this guard call returns true.
      if(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(128)) return; 
      foreach (DrawingVisual child in _childrenGeometries.Keys)
      {
        this.RemoveVisualChild(child);
        RemoveLogicalChild(child);
      }
      // The geometry-to-drawing cache is cleared together with the children, so drawings are never
      // reused across rebuilds.
      _childrenGeometries.Clear();
      _geometryDrawings.Clear();
      _geometryDrawingByGeometry.Clear();
      _pens.Clear();
      _brushes.Clear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void AddChildrenGeometries(ILookup<string, Geometry> geometriesInfo)
    {
      // Each group becomes its own child visual. The lookup is kept for later use, and measure is
      // invalidated so layout picks up the new content.
      foreach (IGrouping<string, Geometry> geometries in geometriesInfo) AddGeometries(geometries);
      _currentGeometries = geometriesInfo;
      this.InvalidateMeasure();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void AddGeometries(IGrouping<string, Geometry> geometries, GuidelineSet guidelines = null)
    {
      if(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(132)) return; 
      
      string geometryKey = geometries.Key;
      // A null or empty key means unstyled, so the group's drawings get neither fill nor stroke.
      bool noStyle = string.IsNullOrEmpty(geometryKey);

      #region brush
      Brush brush;
      if (Fill != null && !noStyle)
      {
        // The clone lets this group's brush be changed through _brushes without touching Fill or
        // other groups.
        brush = Fill.Clone();
        _brushes[geometryKey] = brush;
      }
      else
        brush = null;
      #endregion

      #region pen
      Pen pen;
      if (Stroke != null && !noStyle)
      {
        Brush strokeBrush = Stroke.Clone();
        // Stroke thickness passes through ScaleThikness, so in device-pixel mode it stays a fixed
        // physical width.
        pen = new Pen(strokeBrush, ScaleThikness(StrokeThickness)) { StartLineCap = PenLineCap.Round, EndLineCap = PenLineCap.Round, LineJoin = PenLineJoin.Round };
        _pens[geometryKey] = pen;
      }
      else
        pen = null;
      #endregion

      DrawingGroup geometryDrawings = CreateDrawings(geometries, brush, pen);
      // A null key is kept out of the dictionary but is still recorded as the child's value in
      // _childrenGeometries.
      if (geometryKey != null) _geometryDrawings.Add(geometryKey, geometryDrawings);
      DrawingVisual drawingVisual = CreateDrawingVisual(geometryDrawings);

      _childrenGeometries.Add(drawingVisual, geometries.Key);
      this.AddVisualChild(drawingVisual);
      AddLogicalChild(drawingVisual);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual DrawingGroup CreateDrawings(IGrouping<string, Geometry> geometries, Brush fill, Pen pen)
    {
      DrawingGroup geometryDrawings = new DrawingGroup() { GuidelineSet = new GuidelineSet() };
      DrawingCollection geometryDrawingsChildren = geometryDrawings.Children;
      foreach (Geometry geometry in geometries)
      {
        // A geometry already drawn in an earlier group reuses its cached GeometryDrawing. That
        // drawing keeps the brush and pen of the first group it was created for. Only the first
        // sighting subscribes to Changed.
        if (!_geometryDrawingByGeometry.ContainsKey(geometry))
        {
          geometry.Changed += geometryChanged;
          GeometryDrawing geometryDrawing = new GeometryDrawing(fill, pen, geometry);
          geometryDrawingsChildren.Add(geometryDrawing);
          _geometryDrawingByGeometry.Add(geometry, geometryDrawing);
        }
        else
        {
          geometryDrawingsChildren.Add(_geometryDrawingByGeometry[geometry]);
        }
      }
      return geometryDrawings;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void geometryChanged(object sender, EventArgs e)
    {
      this.InvalidateMeasure();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual double ScaleThikness(double thikness)
    {
      if (StrokeThiknessType == ThiknessType.DevicePixel)
      {
        if (Application.Current != null)
        {
          Window mainWindow = Application.Current.MainWindow;
          if (mainWindow != null)
          {
            try
            {
              // Divides by the device scale. For example, at 144 DPI M11 is 1.5, so a thickness of
              // 3 becomes 2 device-independent units, which renders as 3 device pixels. Any
              // exception, such as a window without a presentation source, leaves the thickness
              // unscaled.
              thikness *= 1 / PresentationSource.FromVisual(mainWindow).CompositionTarget.TransformToDevice.M11;
            }
            catch { }
          }
        }
      }
      return thikness;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static DrawingVisual CreateDrawingVisual(Drawing drawing)
    {
      DrawingVisual result = new DrawingVisual();
      // Disposing the context closes it and commits the drawing into the visual. The visual
      // renders nothing until then.
      using (DrawingContext dc = result.RenderOpen())
      {
        dc.DrawDrawing(drawing);
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void ClearChildrenLabels(ILookup<string, LabelDescription> labelsLookup)
    {
      foreach (DrawingVisual child in _childrenLabels.Keys)
      {
        this.RemoveVisualChild(child);
        RemoveLogicalChild(child);
      }
      // Removes every label child and empties all label caches, including the foreground brush
      // clones.
      _glyphDrawingByLabel.Clear();
      _childrenLabels.Clear();
      _labelDrawings.Clear();
      _foregroundBrushes.Clear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void AddChildrenLabels(ILookup<string, LabelDescription> labelsInfo)
    {
      foreach (IGrouping<string, LabelDescription> geometries in labelsInfo) AddLabels(geometries);
      _currentLabels = labelsInfo;
      this.InvalidateMeasure();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void AddLabels(IGrouping<string, LabelDescription> geometries)
    {
      // Adds no labels for this group when the guard call returns true.
      if(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(136)) return; 
      
      string geometryKey = geometries.Key;

      #region Foreground Brush

      Brush foreground;
      if (Foreground != null)
      {
        foreground = Foreground.Clone();
        _foregroundBrushes[geometryKey] = foreground;
      }
      else
        foreground = null;
      #endregion

      DrawingGroup drawings = new DrawingGroup();
      DrawingCollection drawingsChildren = drawings.Children;
      foreach (LabelDescription label in geometries)
      {
        // Each label gets its own group and transform so it can be positioned independently of the
        // others.
        DrawingGroup glyphDrawings = new DrawingGroup();
        glyphDrawings.Transform = GetLabelTransform();

        GlyphRunDrawing glyphDrawing = new GlyphRunDrawing(foreground, CreateGlyphRun(label, FontFamily, FontStyle, FontStretch, FontWeight, FontSize));
          // The same GlyphRunDrawing goes into both the per-key group stored in _labelDrawings and
          // the label's own transformed group.
          drawingsChildren.Add(glyphDrawing);

        glyphDrawings.Children.Add(glyphDrawing);
        // Adding a label that is already a key here throws, so a label may appear only once before
        // the next ClearChildrenLabels.
        _glyphDrawingByLabel.Add(label, glyphDrawings);

        // Position runs only after the label's group is registered, and it runs again on every
        // Changed event of the label.
        Position(label);

        DrawingVisual drawingVisual = CreateDrawingVisual(glyphDrawings);

        _childrenLabels.Add(drawingVisual, geometryKey);
        this.AddVisualChild(drawingVisual);
        AddLogicalChild(drawingVisual);

        label.Changed += (o, e) => Position(o as LabelDescription);
      }
      _labelDrawings.Add(geometryKey, drawings);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual TransformGroup GetLabelTransform()
    {
      TransformGroup tsGroup;
      // Both transforms start as identity. Because rotation comes first, it turns the glyphs about
      // the origin before the translation moves them.
      tsGroup = new TransformGroup();
      tsGroup.Children.Add(new RotateTransform());
      tsGroup.Children.Add(new TranslateTransform());
      return tsGroup;
    }
    #endregion
  }
}
