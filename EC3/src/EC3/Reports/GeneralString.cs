/*
 * Holds five read-only strings that a static constructor sets once, each from a call to the same
 * method with its own integer argument, so callers read fixed values through plain fields.
 */
namespace EC3.Reports
{
    using EC3.Properties;
    using BraveRex;
    using OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK;

    public static class GeneralString
    {
        public static readonly string v_ym0;
        public static readonly string v_ym1;
        public static readonly string v_ym2;
        public static readonly string v_ym3;
        public static readonly string v_ym3ser;

        /// <summary>
        /// The runtime runs this once, before the first read of any field, so no reader sees an
        /// unset value; an exception thrown here makes the class unusable.
        /// </summary>
        static GeneralString()
        {
            v_ym0 = BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(0xa194);
            v_ym1 = BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(0xa1a2);
            v_ym2 = BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(0xa1b0);
            v_ym3 = BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(0xa1be);
            v_ym3ser = BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(0xa1cc);
        }
    }
}
