/*
 * Holds a label's text, the segment it is placed along, and both its home and current alignment,
 * and reports edits through two events. Changed fires on every edit. SpaceChanged fires only when
 * the segment's squared length or CurrentWidth actually changes, so listeners can redo sizing only
 * when the available room moves. The current alignment can be overridden and later restored to the
 * home values with ResetAlignment.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.Controls.OldPrimitives
{
  public class LabelDescription
  {
    public event EventHandler Changed;

    public event EventHandler SpaceChanged;

    public string Text { get; private set; }

    public Point StartPoint { get; private set; }

    public Point EndPoint { get; private set; }

    public ShiftOffset ShiftAlignment { get; protected set; }

    public AlignmentX AlignmentX { get; protected set; }

    public AlignmentY AlignmentY { get; protected set; }

    protected internal AlignmentX CurrentAlignmentX { get; protected set; }

    protected internal AlignmentY CurrentAlignmentY { get; protected set; }

    public Duration AnimationDuration { get; protected set; }

    private double width;

    public double CurrentWidth
    {
      get { return this.width; }
      set
      {
        // Exact equality skips raising SpaceChanged when the same width is set again; the field
        // starts at 0, so a first set of 0 raises nothing.
        if (this.width == value) return;

        this.width = value;

        this.OnSpaceChanged();
      }
    }

    /// <summary>
    /// Squared distance between StartPoint and EndPoint, kept so Edit can detect a length change
    /// without taking a square root.
    /// </summary>
    private double lengthSquared;

    public LabelDescription(string text, Point startPoint, Point endPoint, AlignmentX alignmentX, AlignmentY alignmentY, ShiftOffset shiftAlignment = ShiftOffset.Auto)
    {
      this.Text = text;

      this.StartPoint = startPoint;

      ShiftAlignment = shiftAlignment;

      // The current alignment starts equal to the home alignment that ResetAlignment later
      // restores.
      this.CurrentAlignmentX = this.AlignmentX = alignmentX;
      this.CurrentAlignmentY = this.AlignmentY = alignmentY;

      this.EndPoint = endPoint;

      this.lengthSquared = (endPoint - startPoint).LengthSquared;
    }

    public void Edit(Point startPoint, Point endPoint, Duration animationDuration = default(Duration))
    {
      this.StartPoint = startPoint;
      this.EndPoint = endPoint;

      this.AnimationDuration = animationDuration;

      this.OnChanged();

      // Changed has already fired, so SpaceChanged handlers see the new points. Moving (0,0)-(3,4)
      // to (10,10)-(13,14) keeps 25, so only Changed fires.
      if (this.lengthSquared != (endPoint - startPoint).LengthSquared)
      {
        this.lengthSquared = (endPoint - startPoint).LengthSquared;

        this.OnSpaceChanged();
      }
    }

    public void EditCurrentAlignment(AlignmentX currentAlignmentX, AlignmentY currentAlignmentY)
    {
      this.CurrentAlignmentX = currentAlignmentX;
      this.CurrentAlignmentY = currentAlignmentY;

      this.OnChanged();
    }

    public void ResetAlignment()
    {
      this.CurrentAlignmentX = this.AlignmentX;
      this.CurrentAlignmentY = this.AlignmentY;

      // Drops any duration left by the last Edit, so the reset is not animated with it.
      AnimationDuration = new Duration();

      this.OnChanged();
    }

    public void EditShiftAlignment(ShiftOffset shiftAlignment)
    {
      ShiftAlignment = shiftAlignment;

      this.OnChanged();
    }

    private void OnChanged()
    {
      if (this.Changed != null)
        this.Changed(this, new EventArgs());
    }

    private void OnSpaceChanged()
    {
      if (this.SpaceChanged != null)
        this.SpaceChanged(this, new EventArgs());
    }
  }
}
