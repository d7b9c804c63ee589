using System;
using System.Collections.Generic;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// A multi-dimension is laid out through the segments of its figures, not as a whole; its own
    /// layout members are not implemented (as in MultiDimension.2.cs).
    /// </summary>
    public partial class MultiDimension
    {
        protected internal override IEnumerable<KeyValuePair<string, ILabel>> Labels
        {
            get { throw new NotImplementedException(); }
        }

        internal override bool RearrangeConnectionPoints(double distance, double protuberance)
        {
            throw new NotImplementedException();
        }

        protected internal override void InitializeGeometries(double protuberance, double padding)
        {
            throw new NotImplementedException();
        }

        protected internal override void EditGeometries(double protuberance, double padding, bool ProhibitAnibation = false)
        {
            throw new NotImplementedException();
        }
    }
}
