/*
 * Moves a TranslateTransform to a target offset, animating X and Y together over the duration when
 * it has a time span (not Automatic or Forever), or otherwise jumping there at once.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using BraveRex.Common;

namespace BraveRex.Abstractions.Geometries
{
    static class AnimationExtensions
    {
        public static void AnimateTo(this TranslateTransform transform, double x, double y, Duration duration)
        {
            if (duration.HasTimeSpan)
            {
                transform.BeginAnimation(TranslateTransform.XProperty, new DoubleAnimation(x, duration));
                transform.BeginAnimation(TranslateTransform.YProperty, new DoubleAnimation(y, duration));
            }
            else
            {
                // Passing null removes any running animation on the property; without it, an
                // active animation would keep overriding the local X and Y values set below.
                transform.BeginAnimation(TranslateTransform.XProperty, null);
                transform.BeginAnimation(TranslateTransform.YProperty, null);
                transform.X = x;
                transform.Y = y;
            }
        }
    }
}
