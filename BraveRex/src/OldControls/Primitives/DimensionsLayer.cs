/*
 * A ScalableLayer whose measure pass reports a zero desired size to its parent without measuring
 * any content.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace BraveRex.OldControls.Primitives
{
    public class DimensionsLayer : ScalableLayer
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            return default(Size);
        }
    }
}
