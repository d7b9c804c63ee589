using EC3.Data;
using EC3.Properties;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EC3.Calc
{
    public partial class ApexCalc : BaseCalc
    {
        /// <summary>
        /// Per-bolt tension resistance for the bolt limit at the end of the row loop; each row is
        /// capped at twice this value, whatever it holds when CalculateRowResistances runs.
        /// </summary>
        private double boltTensionResistance;

        /// <summary>
        /// Works out each row's tension resistance in order and returns their sum. Each finished
        /// row is added to a running list, so the group checks for a later row can look back at the
        /// rows before it. Every row ends with EffectiveTensionResistance equal to its final
        /// TensionResistance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateRowResistances(List<RowData> rowsData, ConnectionParameters parameters, double boltCapacity)
        {
            double mode1Length = 0.0;
            double mode2Length = 0.0;
            List<RowTensionData> list = new List<RowTensionData>();
            // Tension resistance of one bolt, 0.9 * fu * As / gammaM2, before ValueToKilo scaling;
            // for example 0.9 * 800 * 245 / 1.25 = 141120.
            double tensionResistancePerBolt = BraveRex.Converters.Units.ValueToKilo(0.9 * parameters.UltimateStrength * parameters.TensileArea / parameters.GammaM2);
            double total = 0.0;
            for (int i = 0; i < rowsData.Count; i++)
            {
                // Each row is taken to hold two bolts, so its bolt capacity is twice the per-bolt
                // figure passed in.
                rowsData[i].Results.BoltsCapacity = 2.0 * boltCapacity;
                mode1Length = rowsData[i].Lengths.Mode1Length;
                mode2Length = rowsData[i].Lengths.Mode2Length;
                double edgeDistance = rowsData[i].Geometry.EdgeDistance;
                // The edge distance used in mode 2 is capped at 1.25 times the weld distance; with
                // weld distance 40 the limit is 50, so an edge of 60 becomes 50.
                double edgeLimit = 1.25 * this.GetWeldDistance(rowsData[i].Geometry);
                if (edgeDistance > edgeLimit)
                {
                    edgeDistance = edgeLimit;
                }
                rowsData[i].Results.Mode1PlasticMoment = this.PlasticMoment(mode1Length, parameters);
                rowsData[i].Results.Mode2PlasticMoment = this.PlasticMoment(mode2Length, parameters);
                // Mode 1 is four plastic moments over the weld distance, and mode 2 mixes plate
                // bending with the pull of both bolts over the lever weld distance plus edge
                // distance. Mode 3 is the two bolts alone.
                rowsData[i].Results.Mode1Resistance = 4.0 * this.PlasticMoment(mode1Length, parameters) / this.GetWeldDistance(rowsData[i].Geometry);
                rowsData[i].Results.Mode2Resistance = (2.0 * this.PlasticMoment(mode2Length, parameters) + edgeDistance * (2.0 * tensionResistancePerBolt)) / (this.GetWeldDistance(rowsData[i].Geometry) + edgeDistance);
                rowsData[i].Results.Mode3Resistance = 2.0 * tensionResistancePerBolt;
                // This minimum of the three modes is later overwritten by CombineModes, which may
                // leave out modes 2 and 3.
                rowsData[i].Results.TensionResistance = Math.Min(rowsData[i].Results.Mode1Resistance, Math.Min(rowsData[i].Results.Mode2Resistance, rowsData[i].Results.Mode3Resistance));
                if (rowsData[i].Geometry.InGroup)
                {
                    // Web resistance in tension is only worked out for rows in a group; for rows
                    // outside a group this step never runs.
                    rowsData[i].Results.WebResistance = rowsData[i].Lengths.WebEffectiveLength * parameters.WebThickness * BraveRex.Converters.Units.ValueToMega(parameters.WebYieldStrength) / parameters.GammaM0 / 1000.0;
                }
                RowResults values = rowsData[i].Results;
                // Only a grouped row that is not the first of its group is checked as part of a
                // group, because the first row has no earlier partner rows in the list.
                bool flag = !rowsData[i].Geometry.IsFirstInGroup && rowsData[i].Geometry.InGroup;
                if (flag)
                {
                    rowsData[i].Results.GroupResistance = this.CalculateGroupResistance(i, list, rowsData[i].Results.GroupRows, parameters, tensionResistancePerBolt, rowsData[i].Lengths.CircularGroupLength, rowsData[i].Lengths.NonCircularGroupLength);
                    rowsData[i].Results.WebGroupResistance = this.CalculateWebGroupResistance(i, list, rowsData[i].Results.WebGroupRows, parameters, tensionResistancePerBolt, rowsData[i].Lengths.CircularGroupLength, rowsData[i].Lengths.NonCircularGroupLength);
                }
                // CombineModes reads GroupResistance from the results, so the group step above
                // must run first.
                rowsData[i].Results.TensionResistance = this.CombineModes(values.Mode1Resistance, values.GroupResistance, values.Mode2Resistance, values.Mode3Resistance, flag);
                if (flag)
                {
                    rowsData[i].Results.TensionResistance = Math.Min(rowsData[i].Results.TensionResistance, rowsData[i].Results.WebGroupResistance);
                }
                if (rowsData[i].Geometry.InGroup)
                {
                    rowsData[i].Results.TensionResistance = Math.Min(rowsData[i].Results.TensionResistance, rowsData[i].Results.WebResistance);
                }
                rowsData[i].Results.TensionResistance = Math.Min(rowsData[i].Results.TensionResistance, this.boltTensionResistance * 2.0);
                // The row is added only after its own result is final; the group methods therefore
                // see only earlier rows.
                list.Add(new RowTensionData(rowsData[i].Geometry.InGroup, i, rowsData[i].Results.TensionResistance, rowsData[i].Lengths.CircularGroupLength, rowsData[i].Lengths.NonCircularGroupLength, rowsData[i].Geometry.WeldDistance, edgeDistance));
                rowsData[i].Results.EffectiveTensionResistance = rowsData[i].Results.TensionResistance;
                total += rowsData[i].Results.EffectiveTensionResistance;
            }
            return total;
        }

        /// <summary>
        /// Starts from mode 1 and takes the lesser with modes 2 and 3 only when CheckAllModes is
        /// true, and with the group value only when checkGroup is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CombineModes(double mode1, double group, double mode2, double mode3, bool checkGroup)
        {
            double result = mode1;
            if (this.CheckAllModes())
            {
                result = this.Lesser(result, mode2);
                result = this.Lesser(result, mode3);
            }
            if (checkGroup)
            {
                result = this.Lesser(result, group);
            }
            return result;
        }

        /// <summary>
        /// Walks back from the most recent row through the contiguous in-group rows, stopping at
        /// the first row outside a group. For each widening group it works out a web yield
        /// resistance over the summed effective lengths and records it. It then returns the
        /// smallest amount left for the current row once the earlier rows' resistances are taken
        /// off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateWebGroupResistance(int rowIndex, List<RowTensionData> internalFtRd, List<GroupCapacityRow> list, ConnectionParameters parameters, double tensionResistancePerBolt, double circularLength, double nonCircularLength)
        {
            // Large start value, so that if the row just before is not in a group the loop stops
            // at once and the result places no practical limit.
            double num = 100000000000.0;
            double nonCircular = nonCircularLength;
            double circular = circularLength;
            double previousResistance = 0.0;
            string resultText = (rowIndex + 1).ToString();
            for (int i = internalFtRd.Count - 1; i >= 0; i--)
            {
                if (!internalFtRd[i].InGroup)
                {
                    break;
                }
                previousResistance += internalFtRd[i].TensionResistance;
                nonCircular += internalFtRd[i].NonCircularLength;
                circular += internalFtRd[i].CircularLength;
                // The shorter of the summed non-circular and circular lengths governs, times web
                // thickness and yield strength over gammaM0.
                double groupResistance = Math.Min(nonCircular, circular) * parameters.WebThickness * BraveRex.Converters.Units.ValueToMega(parameters.WebYieldStrength) / parameters.GammaM0 / 1000.0;
                resultText = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2758), (i + 1).ToString(), resultText);
                this.AddGroupRow(list, groupResistance, Resources.All_leftBreket + resultText + Resources.All_rightBreket);
                // Capacity left for the current row: for example, a group value of 250 with
                // earlier rows at 100 and 80 leaves 70.
                num = Math.Min(num, groupResistance - previousResistance);
            }

            return num;
        }

        /// <summary>
        /// Like the web group check, but for each widening group it works out the plate's three
        /// modes with the combined bolt count and lengths. The smallest group value less the
        /// earlier rows' resistances is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateGroupResistance(int rowIndex, List<RowTensionData> internalFtRd, List<GroupCapacityRow> list, ConnectionParameters parameters, double tensionResistancePerBolt, double circularLength, double nonCircularLength)
        {
            double num = 100000000000.0;
            double nonCircular = nonCircularLength;
            double circular = circularLength;
            double previousResistance = 0.0;
            // Starts at the current row's two bolts; each earlier row added to the group brings
            // two more, so three rows give six bolts in mode 3.
            double boltCount = 2.0;
            string resultText = (rowIndex + 1).ToString();
            for (int i = internalFtRd.Count - 1; i >= 0; i--)
            {
                if (!internalFtRd[i].InGroup)
                {
                    break;
                }
                boltCount += 2.0;
                previousResistance += internalFtRd[i].TensionResistance;
                nonCircular += internalFtRd[i].NonCircularLength;
                circular += internalFtRd[i].CircularLength;
                double mode1Moment = this.PlasticMoment(Math.Min(nonCircular, circular), parameters);
                double mode2Moment = this.PlasticMoment(nonCircular, parameters);
                // The weld and edge distances of the farthest row reached so far are used for the
                // whole group.
                double mode1 = 4.0 * mode1Moment / internalFtRd[i].WeldDistance;
                double mode2 = (2.0 * mode2Moment + internalFtRd[i].EdgeDistance * boltCount * tensionResistancePerBolt) / (internalFtRd[i].WeldDistance + internalFtRd[i].EdgeDistance);
                double mode3 = boltCount * tensionResistancePerBolt;
                double groupResistance = Math.Min(mode1, Math.Min(mode2, mode3));
                resultText = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(2776), (i + 1).ToString(), resultText);
                this.AddGroupRow(list, groupResistance, Resources.All_leftBreket + resultText + Resources.All_rightBreket);
                num = Math.Min(num, groupResistance - previousResistance);
            }

            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddGroupRow(List<GroupCapacityRow> list, double value, string rowsText)
        {
            GroupCapacityRow groupCapacityRow = new GroupCapacityRow();
            groupCapacityRow.Value = (ResultDouble)value;
            groupCapacityRow.Num = rowsText;
            list.Add(groupCapacityRow);
        }

        /// <summary>
        /// Adds the reduced tension resistances of all rows before rowIndex, not counting that row
        /// itself; rowIndex 0 gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double SumReducedResistances(int rowIndex, List<RowData> rowsData)
        {
            double num = 0.0;
            for (int i = 0; i < rowIndex; i++)
            {
                num += rowsData[i].Results.ReducedTensionResistance;
            }
            return num;
        }

        /// <summary>
        /// Plastic moment 0.25 * leff * tf^2 * fy / gammaM0 before ValueToKilo scaling; for example
        /// leff 200, tf 20, fy 355, gammaM0 1.0 give 7100000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double PlasticMoment(double effectiveLength, ConnectionParameters parameters)
        {
            return BraveRex.Converters.Units.ValueToKilo(0.25 * effectiveLength * Power(parameters.PlateThickness, 2.0) * this.YieldStrength(parameters.PlateMaterial) / parameters.GammaM0);
        }

        /// <summary>
        /// Non-circular effective length of a row in the plate extension, taken as the least of
        /// several limits. With mx 30, ex 40, edge 50 and gauge 100 the first three give 170, 135
        /// and 135, and a plate width of 200 gives 100, so the result is 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ExtensionNonCircularLength(double edge, double mx, double ex, double plateWidth, double boltGauge)
        {
            double result = 4.0 * mx + 1.25 * ex;
            result = this.Lesser(result, edge + 2.0 * mx + 0.625 * ex);
            if (!this.IgnoresWidthLimits())
            {
                result = this.Lesser(result, 0.5 * plateWidth);
            }
            result = this.Lesser(result, 0.5 * boltGauge + 2.0 * mx + 0.625 * ex);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ExtensionCircularLength(double edge, double mx, double boltGauge)
        {
            // Starts from the circular pattern 2 * pi * mx; with mx 30 that is about 188.5.
            double result = 6.2831853071795862 * mx;
            // When width limits are ignored, the edge limit is only applied when CheckAllModes is
            // true, and the gauge limit is never applied.
            if (this.IgnoresWidthLimits())
            {
                if (this.CheckAllModes())
                {
                    result = this.Lesser(result, Math.PI * mx + 2.0 * edge);
                }
            }
            else
            {
                // With mx 30, gauge 100 and edge 50, both limits give about 194.2, so the circular
                // value of 188.5 governs.
                result = Math.Min(result, Math.PI * mx + boltGauge);
                result = this.Lesser(result, Math.PI * mx + 2.0 * edge);
            }
            return result;
        }
    }
}
