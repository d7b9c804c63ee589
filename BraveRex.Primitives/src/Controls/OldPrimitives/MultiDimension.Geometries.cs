using System;
using System.Windows;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// A multi-dimension is laid out through the segments of its figures, not as a whole: like the
    /// newer MultiDimension, its own layout members are not implemented.
    /// </summary>
    public partial class MultiDimension
    {
        protected internal override void InitializeGeometries(double protuberance)
        {
            throw new NotImplementedException();
        }

        protected internal override void EditGeometries(Duration duration, double protuberance)
        {
            throw new NotImplementedException();
        }

        internal override bool RearrangeConnectionPoints(double distance)
        {
            throw new NotImplementedException();
        }
    }
}
