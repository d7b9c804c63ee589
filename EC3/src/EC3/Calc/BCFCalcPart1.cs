/*
 * Works out the tension resistance of each bolt row in turn and returns the sum. For each row,
 * CalculateRowsResistance computes two sets of single-row mode resistances: one from FlangeLengths
 * and FlangeGeometry, the other from EffectiveLengthSet and RowGeometry. Active rows also get a
 * web value. The row result is then capped by group values from the three group routines. Those
 * routines walk back through lists of earlier rows that gain one entry after each row, so a row is
 * only ever grouped with rows before it. Each group step is also recorded as a labelled entry in
 * the row's GroupCapacityRow lists, and boltTensionResistance must already hold its value when the
 * calculation runs.
 */
using System;
using System.Collections.Generic;

namespace EC3.Calc
{
    public partial class BCFCalc : BaseCalc
    {
        /// <summary>
        /// Per-bolt tension value, read but not assigned here; a row holds two bolts, so it is
        /// doubled both for BoltPairResistance and for the final cap on FtRd.
        /// </summary>
        private double boltTensionResistance;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateRowsResistance(System.Collections.Generic.List<EC3.Calc.BCFCalc.BoltRowCheck> rows, EC3.Calc.BCFCalc.CheckState bCFDATA, double critFordLimit)
        {
            // Lists of earlier rows for the group checks: flangeRows carries EffectiveLengthSet
            // lengths and RowGeometry values, plateRows carries FlangeLengths and FlangeGeometry
            // values. Both get this row's entry only at the end of the iteration.
            List<BCFCalc.GroupRow> flangeRows = null;
            List<BCFCalc.GroupRow> plateRows = null;
            double flangeLength1 = 0.0;
            double flangeLength2 = 0.0;
            flangeRows = new List<BCFCalc.GroupRow>();
            plateRows = new List<BCFCalc.GroupRow>();
            // Per-bolt tension resistance in the 0.9·fub·As/γM2 form, shared by every row's bolt
            // mode and by the group routines.
            double boltResistance = BraveRex.Converters.Units.ValueToKilo(0.9 * bCFDATA.BoltFub * bCFDATA.BoltAs / bCFDATA.Ym2);
            double totalResistance = 0.0;
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].RowResistances.BoltPairResistance = 2.0 * this.boltTensionResistance;
                double plateLength1 = rows[i].FlangeLengths.LEff1;
                double plateLength2 = rows[i].FlangeLengths.LEff2;
                // Edge distance n is the smaller of the two sides' effective e, limited to 1.25·m;
                // for example, e values of 40 and 35 with m of 30 give min(35, 37.5) = 35.
                double minEdgeDistance = Math.Min(rows[i].FlangeGeometry.EffE, rows[i].RowGeometry.EffE);
                double plateN = Math.Min(minEdgeDistance, 1.25 * rows[i].FlangeGeometry.EffM);
                rows[i].RowResistances.Mpl1fcRd = FlangePlasticMoment(plateLength1, bCFDATA);
                rows[i].RowResistances.Mpl2fcRd = FlangePlasticMoment(plateLength2, bCFDATA);
                // First mode uses the first effective length; a result of zero or below becomes
                // NaN so the NaN checks in GetRowResistance skip it.
                rows[i].RowResistances.FlangeMode1 = (4.0 * FlangePlasticMoment(plateLength1, bCFDATA) / rows[i].FlangeGeometry.EffM);
                if (rows[i].RowResistances.FlangeMode1 <= 0.0)
                {
                    rows[i].RowResistances.FlangeMode1 = double.NaN;
                }
                // Second mode adds both bolts' resistance acting at lever n to twice the moment
                // from the second length, then divides by m + n.
                rows[i].RowResistances.FlangeMode2 = (2.0 * FlangePlasticMoment(plateLength2, bCFDATA) + plateN * (boltResistance * 2.0)) / (rows[i].FlangeGeometry.EffM + plateN);
                if (rows[i].RowResistances.FlangeMode2 <= 0.0)
                {
                    rows[i].RowResistances.FlangeMode2 = double.NaN;
                }
                flangeLength1 = rows[i].EffectiveLengthSet.LEff1;
                flangeLength2 = rows[i].EffectiveLengthSet.LEff2;
                // For this second set, m comes from GetEffectiveM on RowGeometry, and n is bounded
                // the same way as above.
                double flangeM = GetEffectiveM(rows[i].RowGeometry);
                double flangeN = Math.Min(minEdgeDistance, 1.25 * flangeM);
                rows[i].RowResistances.Mpl1Rd = PlatePlasticMoment(flangeLength1, bCFDATA);
                rows[i].RowResistances.Mpl2epRd = PlatePlasticMoment(flangeLength2, bCFDATA);
                rows[i].RowResistances.PlateMode1 = (4.0 * PlatePlasticMoment(flangeLength1, bCFDATA) / flangeM);
                if (rows[i].RowResistances.PlateMode1 <= 0.0)
                {
                    rows[i].RowResistances.PlateMode1 = double.NaN;
                }
                rows[i].RowResistances.PlateMode2 = (2.0 * PlatePlasticMoment(flangeLength2, bCFDATA) + flangeN * (boltResistance * 2.0)) / (flangeM + flangeN);
                if (rows[i].RowResistances.PlateMode2 <= 0.0)
                {
                    rows[i].RowResistances.PlateMode2 = double.NaN;
                }
                // Bolt mode is both bolts of the row at full tension resistance, independent of
                // plate or flange bending.
                rows[i].RowResistances.Mode3 = 2.0 * boltResistance;
                if (rows[i].RowGeometry.IsActive)
                {
                    // Web tension over the first effective length is length × web thickness ×
                    // converted fy / γM0, divided by 1000. Only active rows get a fresh value
                    // here, and FtwcRd is only read for active rows below.
                    rows[i].RowResistances.FtwcRd = rows[i].EffectiveLengthSet.LEff1 * bCFDATA.ColumnWebThickness * BraveRex.Converters.Units.ValueToMega(bCFDATA.ColumnWebFy) / bCFDATA.Ym0 / 1000.0;
                }
                BCFCalc.RowResistances rowResult = rows[i].RowResistances;
                // A row joins the group checks only when it is active and its
                // DACCFDNDELLCCCDNIGHPCFEHFOBGIIINCJHO flag is false; inGroup also decides whether
                // the flange and web group values cap FtRd.
                bool inGroup = !rows[i].RowGeometry.DACCFDNDELLCCCDNIGHPCFEHFOBGIIINCJHO && rows[i].RowGeometry.IsActive;
                if (inGroup)
                {
                    // Both group routines run before this row is appended to flangeRows, so they
                    // see earlier rows only and start their length sums from this row's own
                    // lengths.
                    rows[i].RowResistances.GroupFlangeResistance = this.CalculateGroupFlangeResistance(i, flangeRows, rows[i].RowResistances.FlangeGroups, bCFDATA, boltResistance, rows[i].EffectiveLengthSet.LEffCpG, rows[i].EffectiveLengthSet.LEffNcG);
                    rows[i].RowResistances.GroupWebResistance = this.CalculateGroupWebResistance(i, flangeRows, rows[i].RowResistances.WebGroups, bCFDATA, boltResistance, rows[i].EffectiveLengthSet.LEffCpG, rows[i].EffectiveLengthSet.LEffNcG);
                }
                // FtRd starts as the minimum of the single-row modes, plus the flange group value
                // when inGroup; the caps that follow can only lower it.
                rows[i].RowResistances.FtRd = this.GetRowResistance(rowResult.PlateMode1, rowResult.GroupFlangeResistance, rowResult.PlateMode2, rowResult.Mode3, rowResult.FlangeMode1, rowResult.FlangeMode2, inGroup);
                // Plate group check runs for every row, whatever inGroup is, and draws on
                // plateRows.
                rows[i].RowResistances.GroupPlateResistance = this.CalculateGroupPlateResistance(i, plateRows, rows[i].RowResistances.PlateGroups, bCFDATA, boltResistance, rows[i].FlangeLengths.LEffCpG, rows[i].FlangeLengths.LEffNcG);
                rows[i].RowResistances.FtRd = Math.Min(rows[i].RowResistances.FtRd, rows[i].RowResistances.GroupPlateResistance);
                if (inGroup)
                {
                    rows[i].RowResistances.FtRd = Math.Min(rows[i].RowResistances.FtRd, rows[i].RowResistances.GroupWebResistance);
                }
                if (rows[i].RowGeometry.IsActive)
                {
                    rows[i].RowResistances.FtRd = Math.Min(rows[i].RowResistances.FtRd, rows[i].RowResistances.FtwcRd);
                }
                // Final cap keeps FtRd at or below 2 × boltTensionResistance.
                rows[i].RowResistances.FtRd = Math.Min(rows[i].RowResistances.FtRd, this.boltTensionResistance * 2.0);
                // Entries are appended after FtRd is final, so a later row's group check subtracts
                // this capped value.
                flangeRows.Add(new BCFCalc.GroupRow(rows[i].RowGeometry.IsActive, i, rows[i].RowResistances.FtRd, rows[i].EffectiveLengthSet.LEffCpG, rows[i].EffectiveLengthSet.LEffNcG, rows[i].RowGeometry.EffM, flangeN));
                plateRows.Add(new BCFCalc.GroupRow(rows[i].FlangeGeometry.IsActive, i, rows[i].RowResistances.FtRd, rows[i].FlangeLengths.LEffCpG, rows[i].FlangeLengths.LEffNcG, rows[i].FlangeGeometry.EffM, plateN));
                rows[i].RowResistances.Ft1Rd = rows[i].RowResistances.FtRd;
                // Running total of capped row values, returned to the caller.
                totalResistance += rows[i].RowResistances.Ft1Rd;
            }
            return totalResistance;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateGroupWebResistance(int rowIndex, List<EC3.Calc.BCFCalc.GroupRow> internalFtRd, List<EC3.Data.GroupCapacityRow> list, EC3.Calc.BCFCalc.CheckState bCFDATA, double boltResistance, double circularLength, double nonCircularLength)
        {
            // This start value is returned unchanged when no earlier row is active, for example
            // for the first row or when the row just before is inactive.
            double minResistance = 100000000000.0;
            double sumNonCircular = nonCircularLength;
            double sumCircular = circularLength;
            double previousResistance = 0.0;
            string rowsLabel = (rowIndex + 1).ToString();
            // Walks back from the most recent row, widening the group by one row per step, and
            // stops at the first inactive row, so a group is always a run of contiguous active
            // rows.
            for (int i = internalFtRd.Count - 1; i >= 0; i--)
            {
                if (!internalFtRd[i].IsActive)
                {
                    break;
                }
                previousResistance += internalFtRd[i].Resistance;
                sumNonCircular += internalFtRd[i].NonCircularLength;
                sumCircular += internalFtRd[i].CircularLength;
                // Group web resistance uses the smaller of the summed lengths; for example, own
                // lengths 100/120 plus an earlier row's 90/80 give sums 190 and 200, so 190 is
                // used.
                double groupResistance = Math.Min(sumNonCircular, sumCircular) * bCFDATA.ColumnWebThickness * BraveRex.Converters.Units.ValueToMega(bCFDATA.ColumnWebFy) / bCFDATA.Ym0 / 1000.0;
                // Passes the 1-based number of the added row and the label so far to a looked-up
                // format, so the label builds on itself at each step.
                rowsLabel = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3036), (i + 1).ToString(), rowsLabel);
                this.AddCapacityRow(list, groupResistance, EC3.Properties.Resources.All_leftBreket + rowsLabel + EC3.Properties.Resources.All_rightBreket);
                // The group leaves for this row its resistance minus the FtRd already given to the
                // included earlier rows; a group of 300 with earlier rows at 120 and 100 leaves
                // 80. The smallest remainder over all group sizes is returned.
                minResistance = Math.Min(minResistance, groupResistance - previousResistance);
            }
            return minResistance;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateGroupPlateResistance(int rowIndex, List<EC3.Calc.BCFCalc.GroupRow> internalFtRd, List<EC3.Data.GroupCapacityRow> list, EC3.Calc.BCFCalc.CheckState bCFDATA, double boltResistance, double circularLength, double nonCircularLength)
        {
            double minResistance = 100000000000.0;
            double sumNonCircular = nonCircularLength;
            double sumCircular = circularLength;
            double previousResistance = 0.0;
            // Starts at the current row's two bolts and gains two per earlier row, so a three-row
            // group uses 6 × boltResistance for the bolt mode.
            double boltCount = 2.0;
            string rowsLabel = (rowIndex + 1).ToString();
            for (int i = internalFtRd.Count - 1; i >= 0; i--)
            {
                if (!internalFtRd[i].IsActive)
                {
                    break;
                }
                boltCount += 2.0;
                previousResistance += internalFtRd[i].Resistance;
                sumNonCircular += internalFtRd[i].NonCircularLength;
                sumCircular += internalFtRd[i].CircularLength;
                // Group modes use the summed lengths as the single-row modes do: the first mode
                // takes the smaller sum, the second takes the non-circular sum. m and n come from
                // the earliest row reached at this step.
                double mode1Moment = FlangePlasticMoment(Math.Min(sumNonCircular, sumCircular), bCFDATA);
                double mode2Moment = FlangePlasticMoment(sumNonCircular, bCFDATA);
                double mode1 = (4.0 * mode1Moment) / internalFtRd[i].EffM;
                double mode2 = (2.0 * mode2Moment + internalFtRd[i].EdgeN * boltCount * boltResistance) / (internalFtRd[i].EffM + internalFtRd[i].EdgeN);
                double mode3 = boltCount * boltResistance;
                double groupResistance = Math.Min(mode1, Math.Min(mode2, mode3));
                rowsLabel = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3054), (i + 1).ToString(), rowsLabel);
                this.AddCapacityRow(list, groupResistance, EC3.Properties.Resources.All_leftBreket + rowsLabel + EC3.Properties.Resources.All_rightBreket);
                // The remainder is taken as an absolute value here, so a group value of 200
                // against 250 already assigned gives 50.
                minResistance = Math.Min(minResistance, Math.Abs(groupResistance - previousResistance));
            }
            return minResistance;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateGroupFlangeResistance(int rowIndex, List<EC3.Calc.BCFCalc.GroupRow> internalFtRd, List<EC3.Data.GroupCapacityRow> list, EC3.Calc.BCFCalc.CheckState bCFDATA, double boltResistance, double circularLength, double nonCircularLength)
        {
            // Same steps as the plate group routine, except that moments come from
            // PlatePlasticMoment and the remainder keeps its sign. It can therefore be negative
            // when earlier rows already exceed the group value.
            double minResistance = 100000000000.0;
            double sumNonCircular = nonCircularLength;
            double sumCircular = circularLength;
            double previousResistance = 0.0;
            double boltCount = 2.0;
            string rowsLabel = (rowIndex + 1).ToString();
            for (int i = internalFtRd.Count - 1; i >= 0; i--)
            {
                if (!internalFtRd[i].IsActive)
                {
                    break;
                }
                boltCount += 2.0;
                previousResistance += internalFtRd[i].Resistance;
                sumNonCircular += internalFtRd[i].NonCircularLength;
                sumCircular += internalFtRd[i].CircularLength;
                double mode1Moment = PlatePlasticMoment(Math.Min(sumNonCircular, sumCircular), bCFDATA);
                double mode2Moment = PlatePlasticMoment(sumNonCircular, bCFDATA);
                double mode1 = (4.0 * mode1Moment) / internalFtRd[i].EffM;
                double mode2 = (2.0 * mode2Moment + internalFtRd[i].EdgeN * boltCount * boltResistance) / (internalFtRd[i].EffM + internalFtRd[i].EdgeN);
                double mode3 = boltCount * boltResistance;
                double groupResistance = Math.Min(mode1, Math.Min(mode2, mode3));
                rowsLabel = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3072), (i + 1).ToString(), rowsLabel);
                this.AddCapacityRow(list, groupResistance, EC3.Properties.Resources.All_leftBreket + rowsLabel + EC3.Properties.Resources.All_rightBreket);
                minResistance = Math.Min(minResistance, groupResistance - previousResistance);
            }
            return minResistance;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double GetRowResistance(double flangeMode1, double flangeGroup, double flangeMode2, double boltMode3, double plateMode1, double plateMode2, bool semiCompact)
        {
            double result = 0.0;
            // If flange mode 1 is skipped, result stays 0.0, and the later minimum steps keep it
            // at zero unless Minimum treats zero specially.
            if (!IsNotANumber(flangeMode1))
            {
                result = flangeMode1;
            }
            // Each later check can only lower result, and values flagged NaN by the caller are
            // skipped.
            if (!IsNotANumber(plateMode1))
            {
                result = Minimum(result, plateMode1);
            }
            if (!IsNotANumber(flangeMode2))
            {
                // Math.Min would return NaN if given NaN, but the check above keeps NaN out.
                result = Math.Min(result, flangeMode2);
            }
            if (!double.IsNaN(plateMode2))
            {
                result = Minimum(result, plateMode2);
            }
            if (!IsNotANumber(boltMode3))
            {
                result = Minimum(result, boltMode3);
            }
            // The group value counts only when the row was in a group; otherwise whatever the
            // caller passed is ignored.
            if (semiCompact)
            {
                result = Minimum(result, flangeGroup);
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddCapacityRow(List<EC3.Data.GroupCapacityRow> list, double value, string includeMessage)
        {
            // Appends one labelled value to the given list, so entries appear in call order.
            list.Add(new EC3.Data.GroupCapacityRow
            {
                Value = value,
                Num = includeMessage
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double SumPreviousRowsResistance(int count, List<EC3.Calc.BCFCalc.BoltRowCheck> rows)
        {
            // Adds Acceptance.Ft1Rd of the first count rows. A count of 0 gives 0, and a count
            // above rows.Count throws ArgumentOutOfRangeException.
            double sum = 0.0;
            for (int i = 0; i < count; i++)
            {
                sum += rows[i].Acceptance.Ft1Rd;
            }
            return sum;
        }
    }
}
