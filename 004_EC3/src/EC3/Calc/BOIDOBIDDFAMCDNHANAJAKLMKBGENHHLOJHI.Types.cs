using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class BOIDOBIDDFAMCDNHANAJAKLMKBGENHHLOJHI
    {
        internal partial class CalcHelper
        {
        }

        internal partial struct FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC
        {
        }

        internal partial struct IFAFEMJMNHPPNKPNDALDKOMNODMNKLGIJOMF
        {
        }
    }
}
