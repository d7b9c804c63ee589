using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    internal partial class RTubeEndplateCalc
    {
        internal partial struct RowGeometry
        {
        }

        internal partial struct EffectiveLengthSet
        {
        }

        /// <summary>The obfuscator's start-up call for an instance, which does nothing.</summary>
        private static void InitializeInstance(object instance)
        {
        }
    }
}
