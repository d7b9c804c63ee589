/*
 * Lets hash-based collections compare DimensionBase values through the type's own Equals and
 * GetHashCode.
 */
using System.Collections.Generic;

namespace BraveRex.Controls.Primitives
{
    public class DimensionBaseComparer :
        IEqualityComparer<DimensionBase>
    {
        #region Constructor
        #endregion

        #region Methods
        /// <summary>
        /// The call is made on x, so a null x throws NullReferenceException.
        /// </summary>
        public bool Equals(DimensionBase x, DimensionBase y)
        {
            return x.Equals(y);
        }
        public int GetHashCode(DimensionBase obj)
        {
            return obj.GetHashCode();
        }
        #endregion
    }
}
