/*
 * Twists 3D points around an axis line through Center, rotating each point by an angle
 * proportional to its signed distance along that axis. Deform blends MinAngle and MaxAngle by
 * progress and loads Center and Axis into one shared RotateTransform3D. It then resets that
 * transform's angle before transforming each point. Results go into one of two preallocated
 * collections that alternate between calls, so a returned collection is overwritten by the call
 * after next.
 */
using System;

using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Runtime.CompilerServices;
namespace BraveRex.Media.Animation
{
  public class Twister : Freezable, IDeformer
  {
    private Point3DCollection firstPoints;
    private Point3DCollection secondPoints;
    private AxisAngleRotation3D rotation;
    private RotateTransform3D transform;
    /// <summary>
    /// Chooses which buffer the next Deform fills. Flipping it on each call lets the previous
    /// result be passed back as pointsSrc without being cleared while it is read.
    /// </summary>
    private bool useFirstPoints;

    public static DependencyProperty AxisProperty;
    public static DependencyProperty CenterProperty;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Twister()
    {
      this.firstPoints = new Point3DCollection();
      this.secondPoints = new Point3DCollection();
      this.rotation = new AxisAngleRotation3D();
      this.transform = new RotateTransform3D(this.rotation);
    }

    public Vector3D Axis
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      { return (Vector3D)this.GetValue(Twister.AxisProperty); }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.SetValue(Twister.AxisProperty, value);
      }
    }

    public Point3D Center
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      { return (Point3D)this.GetValue(Twister.CenterProperty); }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.SetValue(Twister.CenterProperty, value);
      }
    }

    public double MinAngle
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      { return (double)this.GetValue(Twister.MinAngleProperty); }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.SetValue(Twister.MinAngleProperty, value);
      }
    }

    public double MaxAngle
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      { return (double)this.GetValue(Twister.MaxAngleProperty); }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.SetValue(Twister.MaxAngleProperty, value);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override Freezable CreateInstanceCore()
    {
      return new Twister();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Point3DCollection Deform(Point3DCollection pointsSrc, double progress)
    {
      Point3DCollection result = this.useFirstPoints ? this.firstPoints : this.secondPoints;
      this.useFirstPoints = !this.useFirstPoints;
      result.Clear();

      // Center and axis are refreshed from the dependency properties on every call, so changes
      // made between calls take effect on the next deformation.
      this.transform.CenterX = this.Center.X;
      this.transform.CenterY = this.Center.Y;
      this.transform.CenterZ = this.Center.Z;
      this.rotation.Axis = this.Axis;

      // A normalized copy is used for the distance projection, so the twist rate does not depend
      // on the length of Axis; rotation.Axis keeps the raw vector.
      Vector3D axis = this.Axis;
      axis.Normalize();
      // Linear blend: with the defaults of -90 and 90, progress 0 gives -90, 0.5 gives 0 and 1
      // gives 90.
      double angle = this.MinAngle + progress * (this.MaxAngle - this.MinAngle);

      foreach (Point3D point in pointsSrc)
      {
        // The angle is in degrees per unit of distance along the axis. With the default axis and
        // center, angle 90 and point (1,2,0), the projection is 2, so the point turns 180 degrees
        // about Y to (-1,2,0).
        this.rotation.Angle = angle * Vector3D.DotProduct(axis, point - this.Center);
        result.Add(this.transform.Transform(point));
      }
      return result;
    }

    public static DependencyProperty MinAngleProperty;
    public static DependencyProperty MaxAngleProperty;
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Twister()
    {
      // By default the twist runs around the Y axis through the origin, between -90 and 90 degrees
      // per unit distance.
      AxisProperty = DependencyProperty.Register("Axis", typeof(Vector3D), typeof(Twister), new PropertyMetadata(new Vector3D(0d, 1d, 0d)));
      CenterProperty = DependencyProperty.Register("Center", typeof(Point3D), typeof(Twister), new PropertyMetadata(new Point3D(0d, 0d, 0d)));
      MinAngleProperty = DependencyProperty.Register("MinAngle", typeof(double), typeof(Twister), new PropertyMetadata(-90d));
      MaxAngleProperty = DependencyProperty.Register("MaxAngle", typeof(double), typeof(Twister), new PropertyMetadata(90d));
    }
  }
}
