/*
 * Base for dimension primitives that exposes geometries, labels and an orientation vector, and
 * leaves enlarging, shrinking and connection-point rearrangement to subclasses. Static helpers
 * project a pin-point span onto the orientation and derive a perpendicular extension-line
 * direction, both rounded with VectorLength. label_SpaceChanged reacts to a label's width change.
 * When the span between the line's connection points is too short for the label, it moves the
 * label beyond one end and asks the subclass to enlarge its geometry to match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using BraveRex.Extensions;

namespace BraveRex.OldControls.Primitives
{
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Essential core class")]
  [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Somewhat logical structure")]
  [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "Not a static holder type")]
  public abstract partial class DimensionBase
  {
    internal const int VectorLength = 11;

    /// <summary>
    /// Shared by all instances and set once in the static constructor to a -90 degree rotation, so
    /// (1,0) maps to (0,-1).
    /// </summary>
    protected static RotateTransform transform;
    protected readonly Vector axisXVector;
    protected double protuberance;

    private Vector orientation;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected DimensionBase()
    {
      this.axisXVector = new Vector(1, 0);
      this.TransferToUIElement();
    }

    static DimensionBase()
    {
      transform = new RotateTransform(-90);
    }

    protected internal abstract List<KeyValuePair<string, Geometry>> Geometries { get; protected set; }

    protected internal abstract List<KeyValuePair<string, LabelDescription>> Labels { get; protected set; }

    public Vector Orientation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return this.orientation; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected set { this.orientation = value; }
    }

    protected internal abstract void EnlargeGeometryAndLabelsBy(double protuberance);

    protected internal abstract void ShrinkGeometryAndLabelsBy(Duration duration, double protuberance);

    internal abstract bool RearrangeConnectionPoints(double distance);

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static Vector GetVector(PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
    {
      Vector vector = pinPoint2.Point - pinPoint1.Point;

      if (!orientation.HasValue)
      {
        return vector;
      }

      Vector orien = orientation.Value;

      // The angle between vector and orientation: for vector (3,4) and orientation (1,0) it is
      // about 53.13 degrees with cosine 0.6, so length 5 gives 3 along the orientation.
      double angle =
        System.Math.Atan2(vector.Y, vector.X) -
        System.Math.Atan2(orien.Y, orien.X);

      return orien.Lenghten(vector.Length * System.Math.Cos(angle)).Round(VectorLength);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal static Vector GetExtensionLineVector(Vector vector)
    {
      return transform.Transform(vector).Normalise().Round(VectorLength);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void label_SpaceChanged(object sender, EventArgs e)
    {
      DimensionLine.LineBase lineBase = this as DimensionLine.LineBase;
      LabelDescription label = sender as LabelDescription;

      // CurrentWidth is squared below so it can be compared with the squared span without taking a
      // square root.
      double labelWidthSquare = label.CurrentWidth;

      Point connection1 = lineBase.ConnectionPoint1.GetPosition();
      Point connection2 = lineBase.ConnectionPoint2.GetPosition();

      Vector diff = connection2 - connection1;
      double diffLenSquare = diff.LengthSquared;

      // The span is shorter than about 1.118 times the label width: a width of 10 gives a
      // threshold of 125, so a span of 11 (121 squared) moves the label outside.
      if (diffLenSquare < labelWidthSquare * labelWidthSquare * 1.25)
      {
        double angle = Vector.AngleBetween(this.axisXVector, this.Orientation);
        Point startPoint = default(Point);
        Point endPoint = default(Point);
        Vector labelOffset = this.Orientation * labelWidthSquare;

        // An orientation pointing left of vertical swaps which shift counts as the outer end and
        // which as the outer start.
        bool flipped = angle >= 90 || angle < -90;
        ShiftOffset outsideEnd = flipped ? ShiftOffset.Left : ShiftOffset.Right;
        ShiftOffset outsideStart = flipped ? ShiftOffset.Right : ShiftOffset.Left;

        if (label.ShiftAlignment == outsideEnd)
        {
          startPoint = lineBase.LineStartPoint;
          endPoint = connection2 + labelOffset;
          label.Edit(connection2, endPoint, label.AnimationDuration);
        }
        else if (label.ShiftAlignment == outsideStart)
        {
          startPoint = connection1 - labelOffset;
          endPoint = lineBase.LineEndPoint;
          label.Edit(startPoint, connection1, label.AnimationDuration);
        }

        // The base implementation is empty; subclasses override it to grow their geometry over the
        // label's animation duration.
        this.EnlargeGeometry(startPoint, endPoint, label.AnimationDuration);
      }
      else if (label.StartPoint != connection1 || label.EndPoint != connection2)
      {
        label.Edit(connection1, connection2, label.AnimationDuration);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void EnlargeGeometry(Point startPoint, Point endPoint, Duration duration)
    {
    }
  }
}
