/*
 * Steps a point collection animation from the base value straight to Value: progress below 1.0
 * copies the base points, and progress of 1.0 or more copies Value's points into one of the two
 * buffers from PointCollectionKeyFrame.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace BraveRex.Media.Animation
{
    public class DiscretePointCollectionKeyFrame : PointCollectionKeyFrame
    {
        protected override Freezable CreateInstanceCore()
        {
            return new DiscretePointCollectionKeyFrame();
        }


        protected override PointCollection InterpolateValueCore(PointCollection baseValue, double keyFrameProgress)
        {
            // Because flip is toggled on each call, the collection returned by one call is only
            // cleared and refilled two calls later.
            var pts = flip ? ptsDst1 : ptsDst2;
            flip = !flip;


            pts.Clear();
            if (keyFrameProgress < 1.0)
            {
                for (var i = 0; i < baseValue.Count; i++)
                    pts.Add(baseValue[i]);
            }
            else
            {
                for (var i = 0; i < Value.Count; i++)
                    pts.Add(Value[i]);
            }


            return pts;
        }
    }
}
