/*
 * Computes brace failure resistances of a tubular truss joint from the current node type, the
 * overlap between braces, a width ratio and each brace's height, width, thickness and yield
 * strength. CountForceBraceFailure chooses the route by node type: overlapped braces go through
 * CountOverlapBraceFailure, while gap or single-brace joints use formulas inline, and a KT node
 * recurses as a K node. CountMomentBraceFailure gives the moment counterpart for T and X nodes.
 * Each method writes Value, Exist and TableNumber into caller-supplied TubeVariable arrays indexed
 * by brace slot and returns how many entries it filled.
 */
namespace EC3.Calc
{
    using System.Runtime.CompilerServices;
    using EC3.Data;

    public partial class TubeTrussCalc : BaseCalc
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte CountOverlapBraceFailure(TubeTrussData.NodeType nodeType, byte firstBrace, byte secondBrace, TubeVariable[] effectiveWidths, TubeVariable overlap, TubeVariable[] overlapWidths, TubeVariable[] resistances)
        {
            // Fills the resistances of two overlapping braces, firstBrace and secondBrace, from
            // one shared overlap value, choosing one of three overlap bands, and returns how many
            // entries were marked as existing (0 or 2).
            byte count = 0;
            byte index = 0;
            switch (this.nodeType)
            {
                case TubeTrussData.NodeType.NodeKT:
                {
                    index = firstBrace;
                    break;
                }
                case TubeTrussData.NodeType.NodeK:
                {
                    switch (this.diagOverlapType)
                    {
                        case TubeTrussData.DiagOverlapType.Diag1_Overlap:
                            index = 1;
                            break;

                        case TubeTrussData.DiagOverlapType.Diag2_Overlap:
                            index = 0;
                            break;
                    }
                    break;
                }
                case TubeTrussData.NodeType.NodeN:
                {
                    index = 0;
                    break;
                }
            }
            // Pass 0 handles firstBrace and pass 1 handles secondBrace, so both braces use the
            // same overlap but their own section data and widths.
            for (byte pass = 0; pass <= 1; pass++)
            {
                index = (pass == 0) ? firstBrace : secondBrace;
                // Each pass reads the height, width, thickness and yield strength of its own
                // brace, as it does its effective and overlap widths.
                double height = this.diagHeights[index];
                double width = this.diagWidths[index];
                double thickness = this.diagThicknesses[index];
                double yieldStrength = this.diagYieldStrengths[index];
                // From just above Tolerance up to 50, the height term grows linearly with overlap:
                // with overlap 30, height 100, thickness 5, effective width 80 and overlap width
                // 60, the bracket is 80 + 60 + 2·100·0.6 − 20 = 240, giving
                // yieldStrength·5·240/gammaM5.
                if ((overlap.Value > Tolerance) && (overlap.Value < 50.0))
                {
                    // Circular braces carry an extra factor of π/4 (0.785398…) on the same bracket
                    // that rectangular braces use.
                    if (this.IsCircular(index))
                    {
                        resistances[index].Value = 0.78539816339744828 * yieldStrength * thickness * (effectiveWidths[index].Value + overlapWidths[index].Value + 2.0 * height * (overlap.Value / 50.0) - 4.0 * thickness) / this.gammaM5;
                    }
                    else
                    {
                        resistances[index].Value = yieldStrength * thickness * (effectiveWidths[index].Value + overlapWidths[index].Value + 2.0 * height * (overlap.Value / 50.0) - 4.0 * thickness) / this.gammaM5;
                    }
                }
                else if ((overlap.Value >= 50.0) && (overlap.Value < 80.0))
                {
                    // From 50 up to just below 80 the height term stays at its full 2·height, so
                    // the result no longer depends on the overlap value inside this band.
                    if (this.IsCircular(index))
                    {
                        resistances[index].Value = 0.78539816339744828 * yieldStrength * thickness * (effectiveWidths[index].Value + overlapWidths[index].Value + 2.0 * height - 4.0 * thickness) / this.gammaM5;
                    }
                    else
                    {
                        resistances[index].Value = yieldStrength * thickness * (effectiveWidths[index].Value + overlapWidths[index].Value + 2.0 * height - 4.0 * thickness) / this.gammaM5;
                    }
                }
                else if (overlap.Value >= 80.0)
                {
                    if (this.IsCircular(index))
                    {
                        // From 80 upward, the width of this brace replaces its effective width.
                        resistances[index].Value = 0.78539816339744828 * yieldStrength * thickness * (width + overlapWidths[index].Value + 2.0 * height - 4.0 * thickness) / this.gammaM5;
                    }
                    else
                    {
                        resistances[index].Value = yieldStrength * thickness * (width + overlapWidths[index].Value + 2.0 * height - 4.0 * thickness) / this.gammaM5;
                    }
                }
                // At or below Tolerance, including negative overlap, none of the bands above is
                // taken, Exist stays as the caller left it, and this pass adds nothing to the
                // count.
                if (overlap.Value > Tolerance)
                {
                    resistances[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127752);
                    resistances[index].Exist = true;
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Dispatches on the nodeType argument to fill force resistances for every brace in the
        /// node and returns the number of entries filled; for KT it returns 3 after merging two
        /// overlap checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte CountForceBraceFailure(TubeTrussData.NodeType nodeType, TubeVariable widthRatio, TubeVariable[] effectiveWidths, TubeVariable overlapRatio, TubeVariable[] overlapWidths, TubeVariable[] resistances)
        {
            byte count = 0;
            switch (nodeType)
            {
                case TubeTrussData.NodeType.NodeKT:
                {
                    TubeVariable[] overlapResistances = new TubeVariable[3];
                    for (byte k = 0; k < 3; k++)
                    {
                        overlapResistances[k] = new TubeVariable();
                    }
                    TubeVariable overlap = new TubeVariable();
                    // When the third brace carries practically no axial force, the KT node is
                    // handled entirely as a K node by recursing with NodeK.
                    if (MathAbs(this.diagAxialForces[2]) < Tolerance)
                    {
                        count = this.CountForceBraceFailure(TubeTrussData.NodeType.NodeK, widthRatio, effectiveWidths, overlapRatio, overlapWidths, resistances);
                        return count;
                    }
                    overlap.Value = this.GetOverlapPercent(0);
                    if (overlap.Value > Tolerance)
                    {
                        // The first pair, braces 0 and 2, writes straight into the caller's
                        // resistances array.
                        count = this.CountOverlapBraceFailure(TubeTrussData.NodeType.NodeK, 0, 2, effectiveWidths, overlap, overlapWidths, resistances);
                    }
                    else
                    {
                        count = this.CountForceBraceFailure(TubeTrussData.NodeType.NodeK, widthRatio, effectiveWidths, overlapRatio, overlapWidths, resistances);
                    }
                    overlap.Value = this.GetOverlapPercent(1);
                    if (overlap.Value > Tolerance)
                    {
                        overlap.Value = this.GetOverlapPercent(1);
                        // The second pair, braces 1 and 2, writes into the separate
                        // overlapResistances array so that the first pair's value for brace 2
                        // survives for the comparison below.
                        count = this.CountOverlapBraceFailure(TubeTrussData.NodeType.NodeK, 1, 2, effectiveWidths, overlap, overlapWidths, overlapResistances);
                    }
                    else
                    {
                        count = this.CountForceBraceFailure(TubeTrussData.NodeType.NodeK, widthRatio, effectiveWidths, overlapRatio, overlapWidths, overlapResistances);
                    }
                    // Brace 1 takes its value from the second check, and brace 2 keeps whichever
                    // of the two checks gave the smaller Value; the count is fixed at 3 however
                    // many entries the calls filled.
                    resistances[1] = overlapResistances[1];
                    if (resistances[2].Value > overlapResistances[2].Value)
                    {
                        resistances[2] = overlapResistances[2];
                    }
                    return 3;
                }
                case TubeTrussData.NodeType.NodeK:
                case TubeTrussData.NodeType.NodeN:
                {
                    // For K and N nodes a positive overlap ratio sends brace 0 and the slot of the
                    // second brace through the overlap formulas, with the ratio itself used as the
                    // overlap value.
                    if (overlapRatio.Value > Tolerance)
                    {
                        count = this.CountOverlapBraceFailure(nodeType, 0, this.GetBraceSlotForNode(1), effectiveWidths, overlapRatio, overlapWidths, resistances);
                    }
                    else if (this.HasDifferences())
                    {
                        // Without overlap, and only when HasDifferences is true, each brace gets
                        // the gap formula; if neither condition holds, nothing is written and 0 is
                        // returned.
                        for (byte k = 0; k < this.GetBraceCount(this.nodeType); k++)
                        {
                            byte index = this.GetBraceSlotForNode(k);
                            double height = this.diagHeights[index];
                            double thickness = this.diagThicknesses[index];
                            double yieldStrength = this.diagYieldStrengths[index];
                            if (this.IsCircular(index))
                            {
                                // The gap formula counts the width and the effective width once
                                // each, plus 2·height − 4·thickness.
                                resistances[index].Value = 0.78539816339744828 * yieldStrength * thickness * (2.0 * height - 4.0 * thickness + this.diagWidths[index] + effectiveWidths[index].Value) / this.gammaM5;
                            }
                            else
                            {
                                resistances[index].Value = yieldStrength * thickness * (2.0 * height - 4.0 * thickness + this.diagWidths[index] + effectiveWidths[index].Value) / this.gammaM5;
                            }
                            resistances[index].Exist = true;
                            resistances[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127784);
                            count++;
                        }
                    }
                    break;
                }
                case TubeTrussData.NodeType.NodeX:
                case TubeTrussData.NodeType.NodeY:
                case TubeTrussData.NodeType.NodeT:
                {
                    // X, Y and T nodes get a force resistance here only when HasDifferences is
                    // true and the width ratio is high enough; otherwise the count stays 0.
                    if (this.HasDifferences())
                    {
                        for (byte k = 0; k < this.GetBraceCount(this.nodeType); k++)
                        {
                            byte index = this.GetBraceSlotForNode(k);
                            // The threshold sits just below 0.85 so that a ratio computed as 0.85
                            // with rounding error still qualifies; the ratio is the same for every
                            // brace, so either all braces are filled or none.
                            if (widthRatio.Value >= 0.849999999999)
                            {
                                double height = this.diagHeights[index];
                                double thickness = this.diagThicknesses[index];
                                double yieldStrength = this.diagYieldStrengths[index];
                                if (this.IsCircular(index))
                                {
                                    // Unlike the K/N gap formula, the effective width is counted
                                    // twice here and the brace width not at all.
                                    resistances[index].Value = 0.78539816339744828 * yieldStrength * thickness * (2.0 * height - 4.0 * thickness + 2.0 * effectiveWidths[index].Value) / this.gammaM5;
                                }
                                else
                                {
                                    resistances[index].Value = yieldStrength * thickness * (2.0 * height - 4.0 * thickness + 2.0 * effectiveWidths[index].Value) / this.gammaM5;
                                }
                                resistances[index].Exist = true;
                                resistances[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127768);
                                count++;
                            }
                        }
                    }
                    break;
                }
            }
            return count;
        }

        /// <summary>
        /// Fills moment resistances for T and X nodes only, one per brace slot, when the width
        /// ratio lies in its band, and returns how many were filled; other node types return 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte CountMomentBraceFailure(TubeVariable widthRatio, TubeVariable[] effectiveWidths, TubeVariable[] resistances)
        {
            byte count = 0;
            if ((this.nodeType == TubeTrussData.NodeType.NodeT) || (this.nodeType == TubeTrussData.NodeType.NodeX))
            {
                for (byte k = 0; k < this.GetBraceCount(this.nodeType); k++)
                {
                    byte index = this.GetBraceSlotForNode(k);
                    double height = this.diagHeights[index];
                    double width = this.diagWidths[index];
                    double thickness = this.diagThicknesses[index];
                    double yieldStrength = this.diagYieldStrengths[index];
                    // Both limits carry a small tolerance, so the band is 0.85 to 1.0 inclusive
                    // even when the ratio has rounding error.
                    if ((widthRatio.Value >= 0.849999999999) && (widthRatio.Value <= 1.000000000001))
                    {
                        // The plastic modulus is reduced by the part of the brace wall outside its
                        // effective width: with width 100, effective width 50, height 150 and
                        // thickness 5, the reduction is 0.5·100·145·5 = 36250, and an effective
                        // width equal to the width removes nothing; KnmmToKnm then scales the
                        // result.
                        resistances[index].Value = KnmmToKnm * (yieldStrength * (this.plasticModuli[index] - (1.0 - effectiveWidths[index].Value / width) * width * (height - thickness) * thickness)) / this.gammaM5;
                        resistances[index].Exist = true;
                        resistances[index].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127800);
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
