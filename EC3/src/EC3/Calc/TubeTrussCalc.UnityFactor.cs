/*
 * Computes intermediate values for one tube truss joint check and writes them into the result
 * object. It finds the governing chord stress over both chord ends, and from it the stress ratio
 * nVal. It then works out gamma, Beta and, for K and N joints, the overlap lambdaOv, followed by
 * per-brace kn, n_, bep, beff and beov. Chord and brace properties come from class fields, with
 * the diag arrays indexed by brace slot 0 to 2. Earlier results feed later ones: nVal and Beta
 * drive kn, and lambdaOv decides which braces act as overlapping and overlapped in the loop.
 */
using System;

using EC3.Data;

namespace EC3.Calc
{
   public partial class TubeTrussCalc : BaseCalc
   {
        /* Description
         *---------------------------------------------------------
         * Internal check of tube truss.
         * 
         * Input: result - class, which include result of one check
         *---------------------------------------------------------
         */
        private void CalcUnityFactor(TubeTrussResultData result)
        {
            // When this call returns true, the method returns before anything is written to
            // result.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2684))
                return;

            // chord stresses at both ends
            double sigma1Top = ResultToDouble(GetN01Ed(result)) / chordArea + ResultToDouble(GetM01Ed(result)) * 1000d / chordModulus;
            // Each end's stress is N/A plus or minus M*1000/W for the two faces. For example,
            // N=200, A=10, M=3 and W=1000 give 23 for the top face and 17 for the bottom.
            double sigma1Bottom = ResultToDouble(GetN01Ed(result)) / chordArea - ResultToDouble(GetM01Ed(result)) * 1000d / chordModulus;
            double sigma2Top = ResultToDouble(GetN02Ed(result)) / chordArea + (double)(ResultDouble)GetM02Ed(result) * 1000d / chordModulus;
            double sigma2Bottom = ResultToDouble(result.N02Ed) / chordArea - ResultToDouble(GetM02Ed(result)) * 1000d / chordModulus;

            // sigma0Ed takes the end with the larger absolute face stress and, within that end,
            // the face with the larger magnitude, keeping its sign. On a tie between ends, end 2
            // wins; on a tie within an end, the bottom face wins.
            double sigma0Ed;
            if (MathMax(MathAbs(sigma1Top), MathAbs(sigma1Bottom)) > MathMax(MathAbs(sigma2Top), MathAbs(sigma2Bottom)))
                sigma0Ed = MathAbs(sigma1Top) > Math.Abs(sigma1Bottom) ? sigma1Top : sigma1Bottom;
            else
                sigma0Ed = MathAbs(sigma2Top) > MathAbs(sigma2Bottom) ? sigma2Top : sigma2Bottom;
            result.Sigma0Ed.Value = sigma0Ed;

            // Both branches reduce to -sigma0Ed/(fy*gammaM5), so a negative stress gives a
            // positive nVal. For example, -120/(240*1) gives 0.5. A zero or positive stress gives
            // nVal <= 0, and kn later treats that as 1.
            if (result.Sigma0Ed.Value < 0d)
                result.nVal.Value = MathAbs(result.Sigma0Ed.Value) / (chordYieldStrength * gammaM5);
            else
                result.nVal.Value = -result.Sigma0Ed.Value / (chordYieldStrength * gammaM5);

            // This local shadows the field, so every later use of chordThickness in the method,
            // the loop included, takes the plate thickness when a horizontal plate is present.
            double chordThickness = hasHorizontalPlate ? horizontalPlateThickness : this.chordThickness;
            // gamma = b0/(2*t0); b0=200 and t0=10 give 10.
            result.gamma.Value = chordWidth / (2d * chordThickness);
            result.gamma.TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127494);

            double height1 = diagHeights[1];
            double height0 = diagHeights[0];
            double height2 = diagHeights[2];
            double width1 = diagWidths[1];
            double width0 = diagWidths[0];
            double width2 = diagWidths[2];

            // Beta averages the brace sizes over the chord width; a node type not listed here
            // leaves Beta unchanged. K and N joints also take their overlap (negative for a gap).
            switch (nodeType)
            {
                case EC3.Data.TubeTrussData.NodeType.NodeKT:
                    // Example: all six sizes at 100 with a chord width of 200 give 600/1200 = 0.5.
                    result.Beta.Value = (width1 + width0 + width2 + height1 + height0 + height2) / (6d * chordWidth);
                    break;
                case EC3.Data.TubeTrussData.NodeType.NodeK:
                    if (HasDifferences())
                        result.Beta.Value = (height1 + width1 + height0 + width0) / (4d * chordWidth);
                    else
                        result.Beta.Value = (width1 + width0) / (2d * chordWidth);
                    // The argument passed to GetOverlapPercent is 1 only for Diag1_Overlap; every
                    // other overlap type passes 0.
                    result.lambdaOv.Value = GetOverlapPercent(diagOverlapType == EC3.Data.TubeTrussData.DiagOverlapType.Diag1_Overlap ? (byte)1 : (byte)0);
                    break;
                case EC3.Data.TubeTrussData.NodeType.NodeN:
                    if (HasDifferences())
                        result.Beta.Value = (height0 + width0 + height2 + width2) / (4d * chordWidth);
                    else
                        result.Beta.Value = (width0 + width2) / (2d * chordWidth);
                    result.lambdaOv.Value = GetOverlapPercent(0);
                    break;
                case EC3.Data.TubeTrussData.NodeType.NodeX:
                    // An X joint uses the wider of braces 0 and 1.
                    result.Beta.Value = MathMax(width1, width0) / chordWidth;
                    break;
                case EC3.Data.TubeTrussData.NodeType.NodeY:
                    result.Beta.Value = width0 / chordWidth;
                    break;
                case EC3.Data.TubeTrussData.NodeType.NodeT:
                    result.Beta.Value = width2 / chordWidth;
                    break;
            }
            result.Beta.TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127516);

            // Declared outside the loop, so an overlapped index set in one iteration carries into
            // later ones. It starts at 0.
            byte overlappedIndex = 0;
            // The loop runs GetBraceCount(nodeType) times, and GetBraceSlotForNode maps each
            // counter to a slot in the diag arrays and result arrays.
            for (byte braceCounter = 0; braceCounter < GetBraceCount(nodeType); braceCounter++)
            {
                byte brace = GetBraceSlotForNode(braceCounter);
                // By default a brace is treated as its own overlapping brace; only K and N joints
                // with an overlap above Tolerance reassign the overlapping and overlapped slots.
                byte overlappingBrace = brace;
                double braceHeight = diagHeights[brace];
                double braceWidth = diagWidths[brace];

                switch (nodeType)
                {
                    case EC3.Data.TubeTrussData.NodeType.NodeN:
                        if (result.lambdaOv.Value > Tolerance)
                        {
                            overlappingBrace = 0;
                            overlappedIndex = 2;
                        }
                        break;
                    case EC3.Data.TubeTrussData.NodeType.NodeK:
                        if (result.lambdaOv.Value > Tolerance)
                        {
                            switch (diagOverlapType)
                            {
                                case EC3.Data.TubeTrussData.DiagOverlapType.Diag2_Overlap:
                                    overlappingBrace = 0;
                                    overlappedIndex = 1;
                                    break;
                                case EC3.Data.TubeTrussData.DiagOverlapType.Diag1_Overlap:
                                    overlappingBrace = 1;
                                    overlappedIndex = 0;
                                    break;
                            }
                        }
                        break;
                }

                // kn = 1.3 - 0.4*n/Beta, clamped to at most 1. For example, n=0.5 and Beta=0.5
                // give 0.9. A negative value is replaced by 1e-11 rather than 0.
                if (result.nVal.Value > 0d)
                {
                    result.kn[brace].Value = 1.3 - 0.4 * result.nVal.Value / result.Beta.Value;
                    if (result.kn[brace].Value > 1d)
                        result.kn[brace].Value = 1d;
                    else if (result.kn[brace].Value < 0d)
                        result.kn[brace].Value = 1e-11;
                }
                else
                {
                    result.kn[brace].Value = 1d;
                }
                result.kn[brace].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127538);

                // n_ is the brace height divided by the chord width.
                result.n_[brace].Value = braceHeight / chordWidth;
                result.n_[brace].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127554);

                // bep = 10*bi/(b0/t0), capped at bi. With bi=100, b0=200 and t0=10 this gives 50.
                result.bep[brace].Value = 10d * braceWidth / (chordWidth / chordThickness);
                if (result.bep[brace].Value > braceWidth) result.bep[brace].Value = braceWidth;
                result.bep[brace].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127576);

                // From here on, braceWidth, thickness and yield come from the overlapping brace,
                // so beff and beov use its properties while bep above used the brace's own width.
                braceWidth = diagWidths[overlappingBrace];
                double braceThickness = diagThicknesses[overlappingBrace];
                double braceYield = diagYieldStrengths[overlappingBrace];

                // beff = 10/(b0/t0) * (fy0*t0/(fyi*ti)) * bi, capped at bi. For example, b0/t0=20,
                // equal yields, t0=10, ti=5 and bi=100 give 0.5*2*100 = 100, which the cap leaves
                // at 100.
                result.beff[brace].Value = 10d / (chordWidth / chordThickness) * (chordYieldStrength * chordThickness / (braceYield * braceThickness)) * braceWidth;
                if (result.beff[brace].Value > braceWidth) result.beff[brace].Value = braceWidth;
                result.beff[brace].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127592);

                double overlappedWidth;
                double overlappedThickness;
                double overlappedYield;
                if (NeverTrue)
                {
                    overlappedWidth = 0d;
                    overlappedThickness = 0d;
                    overlappedYield = 235d;
                }
                else
                {
                    overlappedWidth = diagWidths[overlappedIndex];
                    overlappedThickness = diagThicknesses[overlappedIndex];
                    overlappedYield = diagYieldStrengths[overlappedIndex];
                }

                // beov applies the same form as beff, but uses the width/thickness ratio, yield
                // and thickness of the overlapped brace in place of the chord's, and is capped at
                // the overlapping brace width.
                result.beov[brace].Value = 10d / (overlappedWidth / overlappedThickness) * (overlappedYield * overlappedThickness / (braceYield * braceThickness)) * braceWidth;
                if (result.beov[brace].Value > braceWidth) result.beov[brace].Value = braceWidth;
                result.beov[brace].TableNumber = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(127608);
            }
        }
    }
}
