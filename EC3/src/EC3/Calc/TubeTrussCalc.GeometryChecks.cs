/*
 * Checks the joint geometry of a tube truss node against fixed limits and collects a message for
 * each limit that is broken. CheckGeometry uses the node type to pick which diagonal slots take
 * part. It derives angle, width, slenderness and gap or overlap values from the class's diagonal,
 * chord and gap fields, and passes each one to AddGeometryMessage with its limit.
 * AddGeometryMessage appends a GeometryMessage to the shared geometryMessages list only when the
 * comparison fails. CheckGeometry then reports whether that list holds anything; the list is not
 * cleared here.
 */
using EC3.Data ;

namespace EC3.Calc
{
    public partial class TubeTrussCalc : BaseCalc
    {
        /// <summary>
        /// Records a message only when ratio breaks the limit, so a passing check leaves no trace.
        /// type is the numeric check id (1 to 21 in CheckGeometry) and is stored with the value,
        /// limit, name and unit.
        /// </summary>
        private void AddGeometryMessage(int type, double ratio, string str, LimitType limit, double value2, string name, UnitType unit)
        {
            // Each case states the condition that must hold and negates it. Because every
            // comparison with NaN is false, a NaN ratio counts as failed, e.g. 0/0 from a zero
            // brace width over a zero chord width.
            bool failed;
            switch (limit)
            {
                case LimitType.Limit_LT:
                    failed = !(ratio < value2);
                    break;
                case LimitType.Limit_LE:
                    failed = !(ratio <= value2);
                    break;
                case LimitType.Limit_GT:
                    failed = !(ratio > value2);
                    break;
                case LimitType.Limit_GE:
                    failed = !(ratio >= value2);
                    break;
                // A limit type other than the four comparisons never produces a message.
                default:
                    failed = false;
                    break;
            }

            if (failed)
            {
                geometryMessages.Add(new GeometryMessage(type, ratio, str, limit, value2, name, unit));
            }
        }

        /// <summary>
        /// Reads diagAngles, diagWidths, diagHeights and diagThicknesses by slot index, plus
        /// chordWidth, gapG, gapG1, gapG2 and diagOverlapType, so these must be set before the
        /// call.
        /// </summary>
        private bool CheckGeometry()
        {
            double ratio = 0d;
            double lowerLimit = 0d;
            double upperLimit = 0d;

            // Flags which of the three diagonal slots take part; each check block below runs only
            // for flagged slots.
            bool[] direction = new bool[3];

            TubeTrussData.NodeType node = nodeType;

            // Slot 1 is used by K, KT and X nodes.
            direction[1] = (node == TubeTrussData.NodeType.NodeK || node == TubeTrussData.NodeType.NodeKT || node == TubeTrussData.NodeType.NodeX);
            // Slot 0 is used by every node type except T, so a T node checks only slot 2.
            direction[0] = !(node == TubeTrussData.NodeType.NodeT);
            // Slot 2 is used by KT, T and N nodes. For example, a KT node checks all three slots,
            // an N node checks slots 0 and 2, and a K or X node checks slots 0 and 1.
            direction[2] = (node == TubeTrussData.NodeType.NodeKT || node == TubeTrussData.NodeType.NodeT || node == TubeTrussData.NodeType.NodeN);

            // The brace angle must be strictly greater than 30, so exactly 30 fails. Slot 2 gets
            // no angle check.
            lowerLimit = 30d;
            if (direction[1])
            {
                ratio = diagAngles[1];
                AddGeometryMessage(1, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127906), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_Angle);
            }
            if (direction[0])
            {
                ratio = diagAngles[0];
                AddGeometryMessage(2, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127914), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_Angle);
            }

            // The brace-to-chord width ratio must satisfy 0.25 < ratio <= 0.85. For example, a 100
            // wide brace on a 200 wide chord gives 0.5 and passes, while 180/200 = 0.9 fails the
            // upper check (message 4, 6 or 8).
            lowerLimit = 0.25;
            upperLimit = 0.85;
            if (direction[1])
            {
                // A zero chordWidth with a nonzero brace width makes the ratio infinite, which
                // passes the lower check and fails the upper one.
                ratio = diagWidths[1] / chordWidth;
                AddGeometryMessage(3, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127922), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_None);
                AddGeometryMessage(4, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127936), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }
            if (direction[0])
            {
                ratio = diagWidths[0] / chordWidth;
                AddGeometryMessage(5, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127950), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_None);
                AddGeometryMessage(6, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127964), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }
            if (direction[2])
            {
                ratio = diagWidths[2] / chordWidth;
                AddGeometryMessage(7, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127978), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_None);
                AddGeometryMessage(8, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127992), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }

            // Height over thickness of each flagged brace must not exceed 35. For example, 120/4 =
            // 30 passes, while 150/4 = 37.5 adds message 9, 10 or 11.
            upperLimit = 35d;
            if (direction[1])
            {
                ratio = diagHeights[1] / diagThicknesses[1];
                AddGeometryMessage(9, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128006), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }
            if (direction[0])
            {
                ratio = diagHeights[0] / diagThicknesses[0];
                AddGeometryMessage(10, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128020), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }
            if (direction[2])
            {
                ratio = diagHeights[2] / diagThicknesses[2];
                AddGeometryMessage(11, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128034), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }

            // The same limit of 35 applies to width over thickness and gives messages 12 to 14.
            upperLimit = 35d;
            if (direction[1])
            {
                ratio = diagWidths[1] / diagThicknesses[1];
                AddGeometryMessage(12, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128048), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }
            if (direction[0])
            {
                ratio = diagWidths[0] / diagThicknesses[0];
                AddGeometryMessage(13, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128062), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }
            if (direction[2])
            {
                ratio = diagWidths[2] / diagThicknesses[2];
                AddGeometryMessage(14, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128076), LimitType.Limit_LE, upperLimit, string.Empty, UnitType.Unit_None);
            }

            // Gap or overlap checks depend on the node type; T, X and any other unlisted type skip
            // them. A negative gap selects the overlap percent check instead of the gap check.
            switch (node)
            {
                case TubeTrussData.NodeType.NodeKT:
                    // gapG1 is paired with slots 1 and 2. A negative value checks the overlap of
                    // slot 1, which must exceed 25 percent; otherwise the gap limit adds the
                    // thicknesses of those slots.
                    if (gapG1 < 0d)
                    {
                        lowerLimit = 25d;
                        ratio = GetOverlapPercent(1);
                        AddGeometryMessage(17, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128192), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_Percent);
                    }
                    else
                    {
                        // A zero or positive gap must exceed the sum of the two brace thicknesses.
                        // For example, thicknesses 4 and 5 require a gap above 9, so a gap of 0 or
                        // 8 adds message 20.
                        ratio = gapG1;
                        lowerLimit = diagThicknesses[1] + diagThicknesses[2];
                        AddGeometryMessage(20, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128212), LimitType.Limit_GT, lowerLimit, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128220), UnitType.Unit_SteelConnect);
                    }

                    // gapG2 is paired with slots 2 and 0. A negative value checks the overlap of
                    // slot 0; otherwise the gap limit adds the thicknesses of those slots.
                    if (gapG2 < 0d)
                    {
                        lowerLimit = 25d;
                        ratio = GetOverlapPercent(0);
                        AddGeometryMessage(18, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128234), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_Percent);
                    }
                    else
                    {
                        ratio = gapG2;
                        lowerLimit = diagThicknesses[2] + diagThicknesses[0];
                        AddGeometryMessage(21, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128254), LimitType.Limit_GT, lowerLimit, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128262), UnitType.Unit_SteelConnect);
                    }
                    break;

                case TubeTrussData.NodeType.NodeK:
                    if (gapG < 0d)
                    {
                        lowerLimit = 25d;
                        // diagOverlapType decides which brace's overlap is checked. Any other
                        // value adds no overlap message, even though gapG is negative.
                        switch (diagOverlapType)
                        {
                            case TubeTrussData.DiagOverlapType.Diag1_Overlap:
                                ratio = GetOverlapPercent(1);
                                AddGeometryMessage(15, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128090), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_Percent);
                                break;
                            case TubeTrussData.DiagOverlapType.Diag2_Overlap:
                                ratio = GetOverlapPercent(0);
                                AddGeometryMessage(16, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128110), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_Percent);
                                break;
                        }
                    }
                    else
                    {
                        // A K node's single gap must exceed the thicknesses of slots 1 and 0
                        // combined; failing this adds message 19.
                        ratio = gapG;
                        lowerLimit = diagThicknesses[1] + diagThicknesses[0];
                        AddGeometryMessage(19, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128130), LimitType.Limit_GT, lowerLimit, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128136), UnitType.Unit_SteelConnect);
                    }
                    break;

                // An N node repeats the gapG2 check of the KT case with the same ids, 18 and 21.
                case TubeTrussData.NodeType.NodeN:
                    if (gapG2 < 0d)
                    {
                        lowerLimit = 25d;
                        ratio = GetOverlapPercent(0);
                        AddGeometryMessage(18, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128150), LimitType.Limit_GT, lowerLimit, string.Empty, UnitType.Unit_Percent);
                    }
                    else
                    {
                        ratio = gapG2;
                        lowerLimit = diagThicknesses[2] + diagThicknesses[0];
                        AddGeometryMessage(21, ratio, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128170), LimitType.Limit_GT, lowerLimit, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128178), UnitType.Unit_SteelConnect);
                    }
                    break;
            }

            // Counts every message in the list, so messages added before this call also make the
            // result true.
            return geometryMessages.Count > 0;
        }
    }
}
