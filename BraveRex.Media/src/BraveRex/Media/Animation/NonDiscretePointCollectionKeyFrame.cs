/*
 * Blends each base point toward the matching point of Value, with the weight supplied by a
 * subclass through GetProgress, so subclasses only define the progress curve while this loop stays
 * shared.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace BraveRex.Media.Animation
{
    public abstract class NonDiscretePointCollectionKeyFrame : PointCollectionKeyFrame
    {
        protected override PointCollection InterpolateValueCore(PointCollection baseValue, double keyFrameProgress)
        {
            var pts = flip ? ptsDst1 : ptsDst2;
            flip = !flip;


            pts.Clear();
            // Points beyond the shorter collection are dropped, and an empty collection on either
            // side gives an empty result.
            var len = Math.Min(baseValue.Count, Value.Count);
            var pct = GetProgress(keyFrameProgress);
            for (var i = 0; i < len; i++)
            {
                var src = baseValue[i];
                var dst = Value[i];
                // With pct 0.25, src (0,0) and dst (8,4), the new point is (2,1).
                pts.Add(new Point((1.0 - pct) * src.X + pct * dst.X, (1.0 - pct) * src.Y + pct * dst.Y));
            }


            return pts;
        }
        
        
        protected abstract double GetProgress(double keyFrameProgress);
    }
}
