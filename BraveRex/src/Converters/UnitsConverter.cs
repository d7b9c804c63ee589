/*
 * Overrides the base converter's factor update so its factors follow the force factor of the
 * shared UnitsHelper instance.
 */
using BraveRex.Data;

namespace BraveRex.Converters {
    public class UnitsConverter : DoubleDataToStringConverter {
        public UnitsConverter() : base() {
        }

        protected override void M_FactorChange() {
            // Testing whether Unit is default
            bool isDefaultUnit = UnitsHelper.Instance.ForceFactor == 0 ? true : UnitsHelper.Instance.ForceFactor == m_BackFactor;
            if (isDefaultUnit) return;
          
            m_Factor = 1 / UnitsHelper.Instance.ForceFactor;
            m_BackFactor = UnitsHelper.Instance.ForceFactor;
        }
    }
}
