/*
 * Compares DimensionBase values by forwarding to their own Equals and GetHashCode, so hashed
 * collections use that type's equality.
 */
using System;
using System.Collections.Generic;

namespace BraveRex.Controls.Primitives {
	public class DimensionBaseComparer : IEqualityComparer<DimensionBase> {
		public bool Equals(DimensionBase x, DimensionBase y) {
			return x.Equals(y);
		}

		public int GetHashCode(DimensionBase obj) {
			return obj.GetHashCode();
		}
	}
}
