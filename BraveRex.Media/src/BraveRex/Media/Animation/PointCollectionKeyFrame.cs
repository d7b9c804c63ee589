/*
 * Defines a Freezable key frame that animates a PointCollection, exposing KeyTime and Value as
 * dependency properties and implementing IKeyFrame so the frame can also be used through that
 * interface. InterpolateValue forwards to the subclass's InterpolateValueCore, which fills one of
 * two protected buffers chosen by flip.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace BraveRex.Media.Animation
{
    public abstract class PointCollectionKeyFrame : Freezable, IKeyFrame
    {
        /// <summary>
        /// A key time that is never set defaults to KeyTime.Uniform, and Value defaults to null.
        /// </summary>
        public static DependencyProperty KeyTimeProperty =
            DependencyProperty.Register("KeyTime", typeof(KeyTime), typeof(PointCollectionKeyFrame),
                new PropertyMetadata(KeyTime.Uniform));


        public static DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(PointCollection), typeof(PointCollectionKeyFrame),
                new PropertyMetadata(null));


        public KeyTime KeyTime
        {
            get { return (KeyTime) GetValue(KeyTimeProperty); }
            set { SetValue(KeyTimeProperty, value); }
        }


        public PointCollection Value
        {
            get { return (PointCollection) GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }


        /// <summary>
        /// The explicit IKeyFrame member reads and writes the same ValueProperty as the typed
        /// Value, so both views return the same value.
        /// </summary>
        object IKeyFrame.Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }


        /// <summary>
        /// Buffers owned by this frame and reused on every interpolation; subclasses pick one per
        /// call by reading and then inverting flip.
        /// </summary>
        protected PointCollection ptsDst1, ptsDst2;
        protected bool flip;


        public PointCollection InterpolateValue(PointCollection baseValue, double keyFrameProgress)
        {
            return InterpolateValueCore(baseValue, keyFrameProgress);
        }


        /// <summary>
        /// Both buffers exist from construction, so subclasses can clear and refill them without
        /// null checks.
        /// </summary>
        protected PointCollectionKeyFrame()
        {
            ptsDst1 = new PointCollection();
            ptsDst2 = new PointCollection();
        }


        protected abstract PointCollection InterpolateValueCore(PointCollection baseValue, double keyFrameProgress);
    }
}
