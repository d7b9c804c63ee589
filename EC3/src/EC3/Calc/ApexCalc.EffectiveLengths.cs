/*
 * Computes effective lengths for each bolt row of a connection, picking formulas by whether the
 * row is an extension row, sits next to a stiffener, or is neither. CalculateEffectiveLengths
 * fills a RowLengths value for each row, derives the combined lengths through the two small
 * selector methods, and writes the result back to the row.
 */
using System;
using System.Collections.Generic;

using BraveRex.Data;
using SQX = BraveRex.Converters.Units;

using MDQ = EC3.Data;

namespace EC3.Calc
{
    public partial class ApexCalc : BaseCalc
    {
        /// <summary>
        /// Supplies the plate and bolt widths, converted to millimetres, for extension rows; it
        /// must be assigned before such a row is processed, or the member access throws.
        /// </summary>
        private MDQ.ApexData _apex;

        // ---------------------------------------------------------------------------
        private double CalculateDBasedOnStrength(int index, ApexCalc.RowLengths rows)
        {
            // Takes the smaller of the two group lengths; for example, 151.25 against 205.66 gives
            // 151.25.
            if (rows.GroupLeffNc < rows.GroupLeffCp)
                return rows.GroupLeffNc;
            else
                return rows.GroupLeffCp;
        }

        private double CalculateDBasedOnBuckling(int index, ApexCalc.RowLengths rows)
        {
            return rows.GroupLeffNc;
        }

        // ---------------------------------------------------------------------------
        private void CalculateEffectiveLengths(System.Collections.Generic.List<ApexCalc.BoltRow> rowsData)
        {
            // When this check returns false, no row's lengths are changed.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(100))
            {
                for (int index = 0; index < rowsData.Count; index++)
                {
                    RowLengths lengths = default(RowLengths);
                    // A positive Mx marks an extension row; its group lengths stay at the struct
                    // default of zero, so the strength-based group length below also comes out as
                    // zero.
                    if (rowsData[index].Input.Mx > 0)
                    {
                        lengths.LeffNc = ExtensionNonCircularLength(rowsData[index].Input.E, rowsData[index].Input.Mx, rowsData[index].Input.Ex, SQX.ValueToMilli(_apex.Plate1.Width), SQX.ValueToMilli(_apex.Bolt.Width));
                        lengths.LeffCp = ExtensionCircularLength(rowsData[index].Input.E, rowsData[index].Input.Mx, SQX.ValueToMilli(_apex.Bolt.Width));
                        rowsData[index].Lengths = lengths;
                    }
                    else if (rowsData[index].Input.NextToStiffener)
                    {
                        // chi is the coefficient GetCoefficient_a returns for this row's m, e and
                        // m2, and it scales m in both non-circular lengths below.
                        double chi = CalcUtils.GetCoefficient_a(rowsData[index].Input.M, rowsData[index].Input.E, rowsData[index].Input.M2);
                        lengths.LeffNc = rowsData[index].Input.M * chi;
                        lengths.LeffCp = 2 * Math.PI * rowsData[index].Input.M;
                        // With chi 6, m 40, e 50 and p 80, this gives 240 + 40 - 111.25 = 208.75.
                        lengths.GroupLeffNc = chi * rowsData[index].Input.M + 0.5 * rowsData[index].Input.P - (2 * rowsData[index].Input.M + 0.625 * rowsData[index].Input.E);
                        lengths.GroupLeffCp = Math.PI * rowsData[index].Input.M + rowsData[index].Input.P;
                        rowsData[index].Lengths = lengths;
                    }
                    else
                    {
                        lengths.LeffNc = 4 * rowsData[index].Input.M + 1.25 * rowsData[index].Input.E;
                        lengths.LeffCp = 2 * Math.PI * rowsData[index].Input.M;
                        // Only the last row uses the end-row group formulas; m 40, e 50 and p 80
                        // give 151.25 and about 205.66.
                        if (index == rowsData.Count - 1)
                        {
                            lengths.GroupLeffNc = 2 * rowsData[index].Input.M + 0.625 * rowsData[index].Input.E + 0.5 * rowsData[index].Input.P;
                            lengths.GroupLeffCp = Math.PI * rowsData[index].Input.M + rowsData[index].Input.P;
                        }
                        else
                        {
                            // Inner rows take their group lengths from the pitch p alone.
                            lengths.GroupLeffNc = rowsData[index].Input.P;
                            lengths.GroupLeffCp = 2 * rowsData[index].Input.P;
                        }
                    }
                    lengths.Leff1 = GetLeff1(lengths.LeffCp, lengths.LeffNc);
                    lengths.Leff2 = lengths.LeffNc;
                    // Both selectors read the group lengths set in the branches above, so they
                    // must run after them.
                    lengths.GroupLeff2 = CalculateDBasedOnBuckling(index, lengths);
                    lengths.GroupLeff1 = CalculateDBasedOnStrength(index, lengths);
                    rowsData[index].Lengths = lengths;
                }
            }
        }
    }
}
