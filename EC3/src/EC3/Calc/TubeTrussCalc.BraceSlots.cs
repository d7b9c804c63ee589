/*
 * Derives per-brace figures for a tube truss joint from the node type: how many braces it has,
 * whether the chord or any brace section is non-square beyond Tolerance, a brace's negated gap as
 * a percent of its projected length, and which slot each brace index maps to.
 */
using System;
using EC3.Calc;
using static EC3.Data.TubeTrussData;

namespace EC3.Calc
{
    public partial class TubeTrussCalc : BaseCalc
    {
        /// <summary>
        /// Checks the chord first, then braces 0 to count-1, returning true at the first
        /// height/width difference above Tolerance; node types with no listed count check only the
        /// chord.
        /// </summary>
        private bool HasDifferences()
        {
            if (Math.Abs(chordHeight - chordWidth) > Tolerance)
                return true;

            for (byte i = 0; i < GetBraceCount(nodeType); i++)
            {
                if (Math.Abs(diagHeights[i] - diagWidths[i]) > Tolerance)
                    return true;
            }
            return false;
        }

        private byte GetBraceCount(NodeType type)
        {
            switch (type)
            {
                case NodeType.NodeKT:
                    return 3;
                case NodeType.NodeK:
                case NodeType.NodeN:
                case NodeType.NodeX:
                    return 2;
                case NodeType.NodeY:
                case NodeType.NodeT:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Length is height over sine of the angle: height 100 at 30 degrees gives 200, so a stored
        /// gap of -10 becomes 10 and yields 5 percent. KT brace 2 and unlisted node types keep gap
        /// 0 and return 0.
        /// </summary>
        private double GetOverlapPercent(byte brace)
        {
            double gap = 0.0;
            switch (nodeType)
            {
                case NodeType.NodeKT:
                    if (brace == 0)
                        gap = -gapG2;
                    else if (brace == 1)
                        gap = -gapG1;
                    break;
                case NodeType.NodeK:
                    gap = -gapG;
                    break;
                case NodeType.NodeN:
                    gap = -gapG2;
                    break;
            }

            double length = diagHeights[brace] / Math.Sin(Deg2Rad * diagAngles[brace]);
            return 100.0 * (gap / length);
        }

        /// <summary>
        /// Maps braces 0, 1, 2 to slots 2, 1, 3; other indices give 0.
        /// </summary>
        private byte GetBraceSlotForThree(byte brace)
        {
            switch (brace)
            {
                case 0:
                    return 2;
                case 1:
                    return 1;
                case 2:
                    return 3;
                default:
                    return 0;
            }
        }

        private byte GetBraceSlotForTwo(byte brace)
        {
            switch (brace)
            {
                case 0:
                    return 2;
                case 1:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// T nodes put brace 0 in slot 2; N nodes put brace 1 in slot 2, otherwise it stays 1.
        /// </summary>
        private byte GetBraceSlotForNode(byte brace)
        {
            switch (brace)
            {
                case 0:
                    return nodeType == NodeType.NodeT ? (byte)2 : (byte)0;
                case 1:
                    return nodeType == NodeType.NodeN ? (byte)2 : brace;
                case 2:
                    return 2;
                default:
                    return 0;
            }
        }
    }
}
