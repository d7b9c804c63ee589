/*
 * Point-collection key frame that eases its progress through a KeySpline: GetProgress maps the
 * linear progress within the frame onto the spline curve. CreateInstanceCore returns this type, so
 * Freezable clones keep the spline behaviour.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Runtime.CompilerServices;
namespace BraveRex.Media.Animation
{
  public class SplinePointCollectionKeyFrame : NonDiscretePointCollectionKeyFrame
  {
    public static DependencyProperty KeySplineProperty;

    public KeySpline KeySpline
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      { return (KeySpline)this.GetValue(SplinePointCollectionKeyFrame.KeySplineProperty); }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.SetValue(SplinePointCollectionKeyFrame.KeySplineProperty, value);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override Freezable CreateInstanceCore()
    {
      return new SplinePointCollectionKeyFrame();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override double GetProgress(double keyFrameProgress)
    {
      // GetSplineProgress returns the curve's value at this progress; with the default spline, an
      // input of 0.25 returns 0.25.
      return this.KeySpline.GetSplineProgress(keyFrameProgress);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SplinePointCollectionKeyFrame()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static SplinePointCollectionKeyFrame()
    {
      // The default spline has control points (0,0) and (1,1), which gives linear progress until
      // another spline is assigned.
      KeySplineProperty = DependencyProperty.Register("KeySpline", typeof(KeySpline), typeof(SplinePointCollectionKeyFrame), new PropertyMetadata(new KeySpline(0d, 0d, 1d, 1d)));
    }
  }
}
