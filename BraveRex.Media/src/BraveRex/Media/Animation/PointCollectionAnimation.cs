/*
 * Works out the animated value each time the base class's GetCurrentValue calls into
 * GetCurrentValueCore. The start is the value WPF passes in as the origin, and the end is To, or
 * the destination WPF passes in when To is unset. Each tick builds a new collection, so neither
 * input collection is changed. CreateInstanceCore lets Freezable cloning produce this type.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.Media.Animation
{
    /// <summary>
    /// Animates a PointCollection from its current value to To over the duration, blending each
    /// point linearly as the non-discrete key frames do; only points present in both are blended.
    /// </summary>
    public class PointCollectionAnimation : PointCollectionAnimationBase
    {
        /// <summary>
        /// To is a dependency property, so it is copied and frozen together with the animation.
        /// </summary>
        public static readonly DependencyProperty ToProperty =
            DependencyProperty.Register("To", typeof(PointCollection), typeof(PointCollectionAnimation));

        public PointCollectionAnimation()
        {
        }

        public PointCollectionAnimation(PointCollection toValue, Duration duration)
        {
            To = toValue;
            Duration = duration;
        }

        public PointCollection To
        {
            get { return (PointCollection)GetValue(ToProperty); }
            set { SetValue(ToProperty, value); }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new PointCollectionAnimation();
        }

        protected override PointCollection GetCurrentValueCore(PointCollection defaultOriginValue, PointCollection defaultDestinationValue, AnimationClock animationClock)
        {
            var from = defaultOriginValue;
            var to = To ?? defaultDestinationValue;
            // When the clock has no progress or there is no start value, the animation jumps
            // straight to the end value.
            if (animationClock.CurrentProgress == null || from == null)
            {
                return to;
            }
            var pct = animationClock.CurrentProgress.Value;
            // The length is the smaller count: a 3-point start and a 2-point end give 2 points.
            var len = Math.Min(from.Count, to.Count);
            var pts = new PointCollection(len);
            for (var i = 0; i < len; i++)
            {
                // Worked example: at progress 0.25, the points (0,0) and (4,8) give (1,2).
                // Progress 0 gives the start point and progress 1 gives the end point.
                pts.Add(new Point((1.0 - pct) * from[i].X + pct * to[i].X, (1.0 - pct) * from[i].Y + pct * to[i].Y));
            }
            return pts;
        }
    }
}
