/*
 * Animates a PointCollection through a list of key frames by resolving each frame's key time to a
 * concrete TimeSpan and interpolating between the frames on either side of the current clock time.
 * GetNaturalDurationCore and GetCurrentValueCore both start from GetResolvedKeyFramesDuration.
 * GetCurrentValueCore then ranks the frames with ResolveKeyTime and lets the chosen frame
 * interpolate. It then adds the origin value for additive runs and per-iteration offsets taken
 * from the latest frame and from AccumulationPoint. Key frames arrive either by assigning
 * KeyFrames or as XAML children through the content property and IAddChild.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.Media.Animation
{
    /// <summary>
    /// XAML child elements go into KeyFrames, the same collection that AddChild fills.
    /// </summary>
    [ContentProperty("KeyFrames")]
    public class PointCollectionAnimationUsingKeyFrames : PointCollectionAnimationBase, IKeyFrameAnimation, IAddChild
    {
        /// <summary>
        /// This property is registered without metadata, so KeyFrames reads null until a collection
        /// is assigned; assign one before calling AddChild or animating.
        /// </summary>
        public static DependencyProperty KeyFramesProperty =
            DependencyProperty.Register(nameof(KeyFrames), typeof(PointCollectionKeyFrameCollection), typeof(PointCollectionAnimationUsingKeyFrames));

        public PointCollectionKeyFrameCollection KeyFrames
        {
            get => (PointCollectionKeyFrameCollection)GetValue(KeyFramesProperty);
            set => SetValue(KeyFramesProperty, value);
        }

        /// <summary>
        /// The default is (0,0), which GetCurrentValueCore treats as no per-iteration offset.
        /// </summary>
        public static DependencyProperty AccumulationPointProperty =
            DependencyProperty.Register(nameof(AccumulationPoint), typeof(Point), typeof(PointCollectionAnimationUsingKeyFrames), new PropertyMetadata(new Point(0d, 0d)));

        /// <summary>
        /// This is the IKeyFrameAnimation view of the same dependency property; the getter casts to
        /// the typed collection, and the setter hands the list to SetValue, which checks it against
        /// the registered collection type.
        /// </summary>
        System.Collections.IList IKeyFrameAnimation.KeyFrames
        {
            get => (PointCollectionKeyFrameCollection)GetValue(KeyFramesProperty);
            set => SetValue(KeyFramesProperty, value);
        }

        public bool IsAdditive
        {
            get => (bool)GetValue(IsAdditiveProperty);
            set => SetValue(IsAdditiveProperty, value);
        }

        /// <summary>
        /// When true, each iteration after the first adds the value of the latest key frame once
        /// more.
        /// </summary>
        public bool IsCumulative
        {
            get => (bool)GetValue(IsCumulativeProperty);
            set => SetValue(IsCumulativeProperty, value);
        }

        /// <summary>
        /// This offset is added to every point once per completed iteration, whether or not
        /// IsCumulative is set.
        /// </summary>
        public Point AccumulationPoint
        {
            get => (Point)GetValue(AccumulationPointProperty);
            set => SetValue(AccumulationPointProperty, value);
        }

        /// <summary>
        /// Freezable cloning calls this to get a blank instance of the exact type before it copies
        /// the property values.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new PointCollectionAnimationUsingKeyFrames();
        }

        /// <summary>
        /// A child that is not a PointCollectionKeyFrame becomes null through the as cast and is
        /// added as null.
        /// </summary>
        public void AddChild(object child)
        {
            KeyFrames.Add(child as PointCollectionKeyFrame);
        }

        /// <summary>
        /// Text content has no meaning for this animation, so XAML text inside it is rejected.
        /// </summary>
        public void AddText(string childText)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// The result is the largest TimeSpan key time; Percent, Uniform and Paced frames are
        /// skipped because their times depend on this result. Frames at 0.5 s, 2 s and 30% give 2
        /// s. With no frames, only non-TimeSpan frames, or only 0 s frames (hasDuration is set only
        /// for a time above zero), the result falls back to 1 s.
        /// </summary>
        private TimeSpan GetResolvedKeyFramesDuration()
        {
            TimeSpan resolvedDuration = new TimeSpan();
            bool hasDuration = false;

            if (KeyFrames.Count > 0)
            {
                foreach (PointCollectionKeyFrame keyFrame in KeyFrames)
                {
                    KeyTime keyTime = keyFrame.KeyTime;

                    if (keyTime.Type == KeyTimeType.TimeSpan)
                    {
                        TimeSpan keyTimeTimeSpan = keyTime.TimeSpan;

                        if (keyTimeTimeSpan > resolvedDuration)
                        {
                            resolvedDuration = keyTimeTimeSpan;
                            hasDuration = true;
                        }
                    }
                }
            }

            if (!hasDuration)
            {
                resolvedDuration = TimeSpan.FromSeconds(1.0);
            }

            return resolvedDuration;
        }

        /// <summary>
        /// Returns the <see cref="PointCollectionKeyFrame.KeyTime" /> of a key frame in
        /// terms of a concrete time, not one of the special KeyTime values.
        /// </summary>
        /// <param name="keyFrame">The key frame whose concrete time to resolve.</param>
        /// <param name="resolvedKeyFramesDuration">The animation's resolved key frames duration.</param>
        /// <param name="keyFrameCount">The number of key frames in the animation.</param>
        /// <returns>The <see cref="PointCollectionKeyFrame.KeyTime" /> of the key frame.</returns>
        private TimeSpan ResolveKeyTime(PointCollectionKeyFrame keyFrame, TimeSpan resolvedKeyFramesDuration, int keyFrameCount)
        {
            // For a Percent frame, 0.25 of 2 s gives 500 ms; any unhandled key time type resolves
            // to zero.
            TimeSpan resolvedTime;
            KeyTime keyTime = keyFrame.KeyTime;
            KeyTimeType keyTimeType = keyTime.Type;

            switch (keyTimeType)
            {
                case KeyTimeType.Uniform:
                case KeyTimeType.Paced:
                    // Uniform or Paced frames are spaced evenly by their position in the list.
                    // With 2 s and 4 frames, they resolve to 500, 1000, 1500 and 2000 ms.
                    int keyFrameIndex = ((System.Collections.IList)KeyFrames).IndexOf(keyFrame);
                    // IndexOf returns the frame's first position. Dividing index+1 by the count
                    // puts the last Uniform frame exactly at the end of the span.
                    resolvedTime = TimeSpan.FromMilliseconds(resolvedKeyFramesDuration.TotalMilliseconds * (keyFrameIndex + 1) / keyFrameCount);
                    break;
                case KeyTimeType.TimeSpan:
                    resolvedTime = keyTime.TimeSpan;
                    break;
                case KeyTimeType.Percent:
                    resolvedTime = TimeSpan.FromMilliseconds(keyTime.Percent * resolvedKeyFramesDuration.TotalMilliseconds);
                    break;
                default:
                    resolvedTime = new TimeSpan();
                    break;
            }

            return resolvedTime;
        }

        /// <summary>
        /// Finds the <see cref="PointCollectionKeyFrame" /> with the longest duration.
        /// </summary>
        /// <returns>The longest <see cref="PointCollectionKeyFrame" />.</returns>
        private PointCollectionKeyFrame FindLongestKeyFrame(TimeSpan resolvedKeyFramesDuration)
        {
            // Only a strictly later time replaces the current best, so on ties the earlier frame
            // in the list wins. The result stays null when no frame resolves above zero.
            PointCollectionKeyFrame longestKeyFrame = null;
            TimeSpan nextKeyTime = new TimeSpan();
            TimeSpan longestKeyTime = new TimeSpan();

            if (KeyFrames.Count > 0)
            {
                foreach (PointCollectionKeyFrame keyFrame in KeyFrames)
                {
                    nextKeyTime = this.ResolveKeyTime(keyFrame, resolvedKeyFramesDuration, KeyFrames.Count);

                    if (nextKeyTime > longestKeyTime)
                    {
                        longestKeyFrame = keyFrame;
                        longestKeyTime = nextKeyTime;
                    }
                }
            }

            return longestKeyFrame;
        }

        /// <summary>
        /// The result is the largest TimeSpan key time, or 1 s when there is none, as computed by
        /// GetResolvedKeyFramesDuration.
        /// </summary>
        protected override Duration GetNaturalDurationCore(Clock clock)
        {
            return new Duration(this.GetResolvedKeyFramesDuration());
        }

        protected override PointCollection GetCurrentValueCore(PointCollection defaultOriginValue, PointCollection defaultDestinationValue, AnimationClock animationClock)
        {
            TimeSpan resolvedKeyFramesDuration = new TimeSpan();
            TimeSpan currentAnimationTime = new TimeSpan();
            double animationProgress = 0.0;

            // A clock with no progress yields no value.
            if (animationClock.CurrentProgress == null)
            {
                return null;
            }

            resolvedKeyFramesDuration = this.GetResolvedKeyFramesDuration();
            // Key times are resolved against this span, so with a Duration of 4 s a 50% frame sits
            // at 2 s even when the frames' own span is 1 s.
            TimeSpan animationDuration = this.Duration.HasTimeSpan ? this.Duration.TimeSpan : resolvedKeyFramesDuration;
            // For example, 4 s at progress 0.25 gives 1000 ms.
            currentAnimationTime = TimeSpan.FromMilliseconds(animationDuration.TotalMilliseconds * animationClock.CurrentProgress.Value);
            int keyFrameCount = KeyFrames.Count;

            PointCollectionKeyFrame previousKeyFrame = null;
            PointCollectionKeyFrame nextKeyFrame = null;
            // One pass picks previous as the latest frame strictly before the current time and
            // next as the earliest frame at or after it. The strict comparisons keep the first
            // listed frame when two share a time. Frames at 500, 1000 and 1500 ms with the current
            // time at 1000 ms give previous 500 and next 1000.
            foreach (PointCollectionKeyFrame keyFrame in KeyFrames)
            {
                TimeSpan keyTime = this.ResolveKeyTime(keyFrame, animationDuration, keyFrameCount);

                if (keyTime < currentAnimationTime
                    && (previousKeyFrame == null || keyTime > this.ResolveKeyTime(previousKeyFrame, animationDuration, keyFrameCount)))
                {
                    previousKeyFrame = keyFrame;
                }

                if (currentAnimationTime <= keyTime
                    && (nextKeyFrame == null || keyTime < this.ResolveKeyTime(nextKeyFrame, animationDuration, keyFrameCount)))
                {
                    nextKeyFrame = keyFrame;
                }
            }

            PointCollectionKeyFrame interpolatingKeyFrame;
            PointCollection baseValue;

            // Before the first frame, the segment starts from the origin value. A first frame at 0
            // ms would divide by zero, so progress is set to 1 instead. With the first frame at
            // 800 ms and the current time at 200 ms, progress is 0.25.
            if (previousKeyFrame == null)
            {
                interpolatingKeyFrame = nextKeyFrame;
                baseValue = defaultOriginValue;
                double firstKeyTime = this.ResolveKeyTime(nextKeyFrame, animationDuration, keyFrameCount).TotalMilliseconds;
                animationProgress = firstKeyTime > 0 ? currentAnimationTime.TotalMilliseconds / firstKeyTime : 1.0;
            }
            else if (nextKeyFrame == null)
            {
                // Past the last frame, the value holds at that frame, interpolated from its own
                // value at progress 1.
                interpolatingKeyFrame = previousKeyFrame;
                baseValue = previousKeyFrame.Value;
                animationProgress = 1.0;
            }
            else
            {
                // Between two frames, progress is the fraction of the gap already covered:
                // previous 500 ms, next 1500 ms and current 1000 ms give 0.5.
                interpolatingKeyFrame = nextKeyFrame;
                baseValue = previousKeyFrame.Value;
                double previousKeyTime = this.ResolveKeyTime(previousKeyFrame, animationDuration, keyFrameCount).TotalMilliseconds;
                double nextKeyTime = this.ResolveKeyTime(nextKeyFrame, animationDuration, keyFrameCount).TotalMilliseconds;
                animationProgress = (currentAnimationTime.TotalMilliseconds - previousKeyTime) / (nextKeyTime - previousKeyTime);
            }

            var currentValue = interpolatingKeyFrame.InterpolateValue(baseValue, animationProgress);

            // The reference check skips a segment that already starts from the origin, so the
            // origin is not added twice. Only the first min(count) points are shifted; any extra
            // points keep their interpolated value.
            if (this.IsAdditive && baseValue != defaultOriginValue)
            {
                int count = Math.Min(currentValue.Count, defaultOriginValue.Count);

                for (int i = 0; i < count; i++)
                {
                    var point = currentValue[i];

                    point.X += defaultOriginValue[i].X;
                    point.Y += defaultOriginValue[i].Y;

                    // Point is a struct, so the changed copy must be written back before the
                    // collection changes.
                    currentValue[i] = point;
                }
            }

            if (this.IsCumulative)
            {
                var currentIteration = animationClock.CurrentIteration;

                // CurrentIteration counts from 1, so iteration 3 adds twice the value of the frame
                // with the latest resolved key time. The addition is done point by point over the
                // shorter of the two collections.
                if (currentIteration.HasValue && currentIteration.Value > 1)
                {
                    var valueToAdd = FindLongestKeyFrame(animationDuration).Value;
                    var iterationsToAdd = currentIteration.Value - 1;
                    int count = Math.Min(currentValue.Count, valueToAdd.Count);

                    for (int i = 0; i < count; i++)
                    {
                        var point = currentValue[i];

                        point.X += iterationsToAdd * valueToAdd[i].X;
                        point.Y += iterationsToAdd * valueToAdd[i].Y;

                        currentValue[i] = point;
                    }
                }
            }

            // This runs whenever AccumulationPoint is non-zero, even with IsCumulative false. With
            // (10, 0) and iteration 3, each X grows by 20.
            if (AccumulationPoint != new Point())
            {
                var currentIteration = animationClock.CurrentIteration;

                if (currentIteration.HasValue && currentIteration.Value > 1)
                {
                    var iterationsToAdd = currentIteration.Value - 1;

                    for (int i = 0; i < currentValue.Count; i++)
                    {
                        var point = currentValue[i];

                        point.X += iterationsToAdd * AccumulationPoint.X;
                        point.Y += iterationsToAdd * AccumulationPoint.Y;

                        currentValue[i] = point;
                    }
                }
            }

            return currentValue;
        }
    }
}
