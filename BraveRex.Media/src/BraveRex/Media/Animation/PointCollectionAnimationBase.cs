/*
 * WPF's animation clock calls the untyped GetCurrentValue. That method casts both default values
 * to PointCollection and passes them to the typed overload, which calls the abstract core that
 * each subclass implements. TargetPropertyType limits this animation to PointCollection
 * properties. IsAdditive and IsCumulative are registered on this type with false as their default.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BraveRex.Media.Animation
{
    /// <summary>
    /// Base of the animations that animate a PointCollection value, in the form of WPF's own
    /// typed animation bases: the untyped GetCurrentValue hands on to the typed core.
    /// </summary>
    public abstract class PointCollectionAnimationBase : AnimationTimeline
    {
        public static readonly DependencyProperty IsAdditiveProperty =
            DependencyProperty.Register("IsAdditive", typeof(bool), typeof(PointCollectionAnimationBase), new PropertyMetadata(false));

        public static readonly DependencyProperty IsCumulativeProperty =
            DependencyProperty.Register("IsCumulative", typeof(bool), typeof(PointCollectionAnimationBase), new PropertyMetadata(false));

        public override Type TargetPropertyType
        {
            get { return typeof(PointCollection); }
        }

        /// <summary>
        /// Hides Freezable's Clone to return the typed base. The copy itself is still made by
        /// base.Clone through the subclass's CreateInstanceCore.
        /// </summary>
        public new PointCollectionAnimationBase Clone()
        {
            return (PointCollectionAnimationBase)base.Clone();
        }

        /// <summary>
        /// Sealed, so every call goes through the typed path. A null default casts through as null,
        /// and a value of another type throws InvalidCastException.
        /// </summary>
        public sealed override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
        {
            return GetCurrentValue((PointCollection)defaultOriginValue, (PointCollection)defaultDestinationValue, animationClock);
        }

        public PointCollection GetCurrentValue(PointCollection defaultOriginValue, PointCollection defaultDestinationValue, AnimationClock animationClock)
        {
            return GetCurrentValueCore(defaultOriginValue, defaultDestinationValue, animationClock);
        }

        protected abstract PointCollection GetCurrentValueCore(PointCollection defaultOriginValue, PointCollection defaultDestinationValue, AnimationClock animationClock);
    }
}
