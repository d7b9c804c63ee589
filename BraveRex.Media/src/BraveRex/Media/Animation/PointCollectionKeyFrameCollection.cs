/*
 * Freezable collection of PointCollectionKeyFrame items; CreateInstanceCore returns a new empty
 * instance of this type so that Freezable cloning produces the same collection type.
 */
using System.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
namespace BraveRex.Media.Animation
{
  public class PointCollectionKeyFrameCollection : FreezableCollection<PointCollectionKeyFrame>
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override Freezable CreateInstanceCore()
    {
      return new PointCollectionKeyFrameCollection();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PointCollectionKeyFrameCollection()
    {
    }
  }
}
