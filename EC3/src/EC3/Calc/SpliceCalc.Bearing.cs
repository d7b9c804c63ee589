/*
 * Computes bolt-group geometry and bearing checks for a splice from a BoltData's row spacings
 * (ListSpaces) and column spacings (ListSpacesColumn). Several methods halve the spacings and then
 * call ReduceToMidpoints in a loop. Each pass averages neighbours and adds the first and last
 * averages to two running totals, until one value is left. PolarMoment turns such a total into a
 * reference line and sums squared distances over every row–column pair. The bearing methods take
 * the smallest spacings, combine capped factors with the material's Maximum, a thickness and the
 * bolt Diameter, then divide by n.
 */
using EC3.Data;
using BraveRex.Converters;
using BraveRex.Data;
using System;
using System.Collections.Generic;

namespace EC3.Calc
{
    public partial class SpliceCalc : BaseCalc
    {
        /// <summary>
        /// With no row or column spacings the reference stays 0 and that list holds a single 0, so
        /// the sum still covers at least one pair.
        /// </summary>
        private double PolarMoment(BoltData b)
        {
            List<double> l = new List<double>();
            double d1 = 0;
            double d2 = 0;

            int i = 0;
            while (i <= b.ListSpaces.Count - 1)
            {
                l.Add(b.ListSpaces[i] / 2);
                i++;
            }

            if (l.Count != 0)
            {
                // d2 starts from the last half-spacing. The swapped arguments below make it gather
                // the first average of each pass. For ListSpaces [60, 60] the halves are [30, 30],
                // d2 = 30, and one pass adds 30, so d2 = 60.
                d1 += l[0];
                d2 += l[l.Count - 1];
                while (ReduceToMidpoints(ref l, ref d2, ref d1)) ;
            }

            l = new List<double>();
            double d3 = 0;
            double d4 = 0;

            i = 0;
            while (i <= b.ListSpacesColumn.Count - 1)
            {
                l.Add(b.ListSpacesColumn[i] / 2);
                i++;
            }

            if (l.Count != 0)
            {
                d3 += l[0];
                d4 += l[l.Count - 1];
                while (ReduceToMidpoints(ref l, ref d3, ref d4)) ;
            }

            // Each bolt line's distance from the reference is the first entry followed by
            // |reference − cumulative spacing|. For [60, 60] with reference 60, rows = [60, 0,
            // 60].
            List<double> rows = new List<double>();
            List<double> columns = new List<double>();
            rows.Add(d2);
            columns.Add(d3);

            double s = 0;
            i = 0;
            while (i <= b.ListSpaces.Count - 1)
            {
                s += b.ListSpaces[i];
                rows.Add(Math.Abs(d2 - s));
                i++;
            }

            s = 0;
            i = 0;
            while (i <= b.ListSpacesColumn.Count - 1)
            {
                s += b.ListSpacesColumn[i];
                columns.Add(Math.Abs(d3 - s));
                i++;
            }

            // Every row distance is paired with every column distance, so three rows and two
            // columns give six r² + c² terms.
            double p = 0;
            foreach (double r in rows)
            {
                foreach (double c in columns)
                    p += Math.Pow(ToMilli(r), 2) + Math.Pow(ToMilli(c), 2);
            }

            return p;
        }

        /// <summary>
        /// Returns the larger of the two reduction totals, or 0 with no column spacings. For [60,
        /// 80]: d2 = 30 and d1 = 40, then the single pass adds 35 to each, giving 65 and 75, so the
        /// result is 75.
        /// </summary>
        private double ColumnSpacingRule(BoltData b)
        {
            List<double> l = new List<double>();
            double d1 = 0;
            double d2 = 0;

            #region ColumnRule

            int i = 0;
            while (i <= b.ListSpacesColumn.Count - 1)
            {
                l.Add(b.ListSpacesColumn[i] / 2);
                i++;
            }

            if (l.Count == 0)
                return 0;

            d2 += l[0];
            d1 += l[l.Count - 1];
            while (ReduceToMidpoints(ref l, ref d1, ref d2)) ;

            return System.Math.Max(d1, d2);

            #endregion
        }

        private double PlateBearingResistance(BoltData b, PlateData c, Material m, double n)
        {
            // 10000 marks "no spacing found" and is reset to 0 below, which also happens if no
            // spacing is under 10000.
            double d1 = 10000;
            int i = 0;
            while (i <= b.ListSpacesColumn.Count - 1)
            {
                d1 = Math.Min(d1, b.ListSpacesColumn[i]);
                i++;
            }

            double d2 = 10000;
            int j = 0;
            while (j <= b.ListSpaces.Count - 1)
            {
                d2 = System.Math.Min(d2, b.ListSpaces[j]);
                j++;
            }

            if (d1 == 10000)
                d1 = 0;
            if (d2 == 10000)
                d2 = 0;

            d1 = BraveRex.Converters.Units.ValueToMilli(d1);
            d2 = ToMilli(d2);

            double e1 = BraveRex.Converters.Units.ValueToMilli(b.Width);
            double e2 = ToMilli(Math.Min(b.DistanceUpper, b.DistanceLower));
            double d0 = b.BoltDiameter.Selected.HoleDiameter;

            // A non-positive term falls back to 2.5, leaving the other term to decide. Example
            // with d0 = 22: spacing 70 gives 2.75 and e2 = 40 gives 3.39, so l3 is capped at 2.5.
            double l1 = 1.4 * (d2 / d0) - (1.7);
            if (l1 <= 0)
                l1 = 2.5;

            double l2 = 2.8 * (e2 / d0) - (1.7);
            if (l2 <= 0)
                l2 = 2.5;

            double l3 = Math.Min(l1, l2);
            l3 = Math.Min(l3, 2.5);

            // This is the bolt class TensRes over the material Maximum, limited to 1.
            double a = Math.Min(1, b.BoltClass.Selected.TensRes / BraveRex.Converters.Units.ValueToMega((double)m.Maximum));

            double a1 = d1 / (3 * d0) - 0.25;
            // A zero spacing would give -1/4 and a zero width 0. The fallback of 1 leaves the factor
            // to the strength ratio instead.
            if (a1 <= 0)
                a1 = 1;

            // A zero Width gives 0 here, and the fallback of 1 then leaves the minimum to the
            // other factors.
            double a2 = e1 / (3 * d0);
            if (a2 <= 0)
                a2 = 1;

            a = Math.Min(a, Math.Min(a1, a2));

            return Math.Abs(l3 * a * BraveRex.Converters.Units.ValueToMega((double)m.Maximum) * ToMilli(c.Thickness) * b.Diameter) / n;
        }

        /// <summary>
        /// Uses the same reduction as ColumnSpacingRule, applied to the row spacings instead.
        /// </summary>
        private double SpacingRule(BoltData b)
        {
            List<double> l = new List<double>();
            double d1 = 0;
            double d2 = 0;

            #region SpacesRule

            int i = 0;
            while (i <= b.ListSpaces.Count - 1)
            {
                l.Add(b.ListSpaces[i] / 2);
                i++;
            }

            if (l.Count == 0)
                return 0;

            d2 += l[0];
            d1 += l[l.Count - 1];
            while (ReduceToMidpoints(ref l, ref d1, ref d2)) ;

            return System.Math.Max(d1, d2);

            #endregion
        }

        /// <summary>
        /// Uses the first-average total added to Width. For [60, 60] this gives Width + 60. An
        /// empty list returns 0, not Width.
        /// </summary>
        private double EdgeDistance(BoltData b)
        {
            List<double> l = new List<double>();
            double d1 = 0;
            double d2 = 0;

            #region ColumnRule

            int i = 0;
            while (i <= b.ListSpacesColumn.Count - 1)
            {
                l.Add(b.ListSpacesColumn[i] / 2);
                i++;
            }

            if (l.Count == 0)
                return 0;

            d1 += l[0];
            d2 += l[l.Count - 1];
            while (ReduceToMidpoints(ref l, ref d1, ref d2)) ;

            return b.Width + d1;

            #endregion
        }

        /// <summary>
        /// Takes half the width left after the spacing span, capped by Height. Width 200 and spcs
        /// 120 give 40, and Height 30 gives 30.
        /// </summary>
        private double EdgeDistance(PlateData b, double spcs)
        {
            return Math.Min(b.Height, (b.Width / 2 - spcs / 2));
        }

        /// <summary>
        /// Replaces b with its neighbour averages, which is one entry shorter. It returns false and
        /// changes nothing once b has fewer than two entries, so a caller's loop ends after Count −
        /// 1 passes.
        /// </summary>
        private bool ReduceToMidpoints(ref List<double> b, ref double c, ref double d)
        {
            List<double> l = new List<double>();

            int i = 0;
            while (i <= b.Count - 2)
            {
                l.Add((b[i] + b[i + 1]) / 2);
                i++;
            }

            if (l.Count == 0)
                return false;

            c += l[0];
            d += l[l.Count - 1];

            b = l;
            return true;
        }

        /// <summary>
        /// Follows PlateBearingResistance but has no edge-distance term. Only the smallest row
        /// spacing sets l1, capped at 2.5, and the smallest column spacing limits l2 alongside the
        /// strength ratio. It uses the profile's FlangeThickness.
        /// </summary>
        private double ProfileBearingResistance(BoltData b, ProfileData p, Material m, double n)
        {
            double l = 10000;
            int i = 0;
            while (i <= b.ListSpacesColumn.Count - 1)
            {
                l = Math.Min(l, b.ListSpacesColumn[i]);
                i++;
            }

            double d5 = 10000;
            i = 0;
            while (i <= b.ListSpaces.Count - 1)
            {
                d5 = Math.Min(d5, b.ListSpaces[i]);
                i++;
            }

            if (l == 10000)
                l = 0;
            if (d5 == 10000)
                d5 = 0;

            l = ToMilli(l);
            d5 = ToMilli(d5);

            double d0 = b.BoltDiameter.Selected.HoleDiameter;

            double l1 = 1.4 * (d5 / d0) - 1.7;
            if (l1 <= 0)
                l1 = 2.5;
            l1 = Math.Min(2.5, l1);

            double l2 = Math.Min(1, b.BoltClass.Selected.TensRes / BraveRex.Converters.Units.ValueToMega((double)m.Maximum));

            double l3 = l / (3 * d0) - 0.25;
            if (l3 <= 0)
                l3 = 1;
            l2 = Math.Min(l2, l3);

            return Math.Abs(l1 * l2 * BraveRex.Converters.Units.ValueToMega((double)m.Maximum) * ToMilli(p.FlangeThickness) * b.Diameter) / n;
        }
    }
}
