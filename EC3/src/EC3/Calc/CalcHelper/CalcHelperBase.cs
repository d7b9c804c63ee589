/*
 * Turns a base plate's bolt layout into per-row data with effective lengths. FillBoltsListTable
 * orders the bolt spacings by the sign of Mz and builds a cumulative position for each row. It
 * hands each row to FillBoltParamsRow, which classifies the row (outside a flange, end row, next
 * to a stiffener, internal) and sets its geometry. It then computes non-circular and circular
 * lengths from that class, using two private helpers for rows outside the flanges, and takes
 * minima to get LEff1, LEff2 and their group counterparts. Both row methods first consult a
 * numbered check that can cut the work short.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static EC3.Calc.CalcUtils;

namespace EC3.Calc.CalcHelper
{
    /// <summary>
    /// Calculation helper base class
    /// </summary>
    public abstract partial class CalcHelperBase<T> where T : BaseCalHelperInput
    {
        /// <summary>
        /// Kept for derived classes; the methods shown here take everything they need through
        /// parameters.
        /// </summary>
        protected T input;
        /// <summary>
        /// Each filter is expression-bodied, so every read allocates a fresh array of profile type
        /// codes.
        /// </summary>
        protected int[] SectionHFilter => new[] { -1, 10, 11, 12, 13, 14, 15, 20, 21, 22, 23, 24, 25, 30 };
        protected int[] SectionLFilter => new[] { 1, 2, 3, 4 };
        protected int[] SectionRectTubeFilter => new[] { 31, 35, 47 };
        protected int[] SectionCircleTubeFilter => new[] { 36 };

        public CalcHelperBase(T input)
        {
            this.input = input;
        }

        /// <summary>
        /// Splits the plate bolts into rows along plate.L and works out each row's effective
        /// lengths. Returns null when the check 132 succeeds, so callers must handle
        /// null. Row 0 lies on the side chosen by the Mz sign.
        /// </summary>
        protected List<BoltRowData> FillBoltsListTable(Profile profile, Plate plate, Forces forces, Bolt bolt, Welding welding, Shiftting shiftting, ColBaseStiffeners cbs)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(132))
                return null;

            // Rectangular tube types leave the flange weld out of miwUp and miwLow below.
            bool isRectanglTube = SectionRectTubeFilter.Contains(profile.Type);
            var distList = new List<double>(bolt.Parameters.DistanceList);
            bool isDirectLeftRight = true;
            // Negative Mz reverses the spacings and starts from the lower shift and lower edge
            // distance, so row 0 sits at the other end; zero Mz decides by geometry instead.
            if (forces.Mz < 0.0)
            {
                distList.Reverse();
                isDirectLeftRight = false;
            }
            else if (forces.Mz == 0.0)
            {
                double sum = 0;
                distList.ForEach(dist => sum += dist);
                double middleDist = sum / distList.Count;
                // The Upper terms cancel, so this reverses only when half the profile height is
                // less than the mean spacing; e.g. H 200 with spacings 80 and 140 gives 100 < 110,
                // so the order flips. With no spacings the mean is NaN, the comparison is false
                // and nothing flips.
                if (bolt.Parameters.Upper + (profile.H / 2.0) < bolt.Parameters.Upper + middleDist)
                {
                    distList.Reverse();
                    isDirectLeftRight = false;
                }
            }

            double x = 0;
            double hj = 0;
            double tf = profile.Tf;
            double m = 0;
            double e = 0;
            double e1 = 0;
            double e1_1 = 0;
            double miwUp = 0;
            double miwLow = 0;
            double webWidth = profile.W + (welding.RealWeb * 2.0);
            double colSideWD = (plate.W - profile.W) / 2.0;
            double colSideLD = (plate.L - profile.H) / 2.0;
            // Left-to-right order measures from the upper side: x and m start at the upper shift,
            // e is the upper edge distance and e1 the lower one, and hj marks where the lower
            // shift begins.
            if (isDirectLeftRight)
            {
                x = shiftting.Upper;
                m = shiftting.Upper;
                miwUp = shiftting.Upper;
                miwLow = shiftting.Lower;

                e = bolt.Parameters.Upper; // e
                e1 = bolt.Parameters.Lower;
                miwUp += profile.Tf;
                if (!isRectanglTube)
                    miwUp += welding.RealFlange;
                miwLow += profile.Tf;
                if (!isRectanglTube)
                    miwLow += welding.RealFlange;

                hj = plate.L - shiftting.Lower;
                e1_1 = plate.L - shiftting.Lower;
            }
            else
            {
                x = shiftting.Lower;
                m = shiftting.Lower;
                e = bolt.Parameters.Lower; // e
                e1 = bolt.Parameters.Upper;
                miwUp = shiftting.Lower;
                miwLow = shiftting.Upper;

                miwUp += profile.Tf;
                if (!isRectanglTube)
                    miwUp += welding.RealFlange;

                miwLow += profile.Tf;
                if (!isRectanglTube)
                    miwLow += welding.RealFlange;

                hj = plate.L - shiftting.Upper;
                e1_1 = plate.L - shiftting.Upper;
            }

            // x and hj are the thresholds FillBoltParamsRow compares row positions against; e.g.
            // plate.L 400, both shifts 50 and RealFlange 5 give x = 45 and hj = 355, so a row at
            // 40 lies beyond x.
            x -= welding.RealFlange;
            hj += welding.RealFlange;

            List<RowDistData> tList = new List<RowDistData>();
            // d accumulates row positions from the start edge; for e = 40 and spacings 50, 60 the
            // entries sit at 40, 90 and 150, each also holding its neighbouring spacings, with the
            // first row using its edge distance as the earlier one.
            double d = e;
            for (int i = 0; i < distList.Count; i++)
            {
                if (i == 0)
                    tList.Add(new RowDistData(d, d, distList[i]));
                else
                    tList.Add(new RowDistData(distList[i - 1], d, distList[i]));
                d += distList[i];
            }
            // The closing row takes the other edge distance e1 as its next spacing. There are
            // always Count+1 rows; a single row has its edge distance on both sides.
            tList.Add(new RowDistData(distList.Count > 0 ? distList[distList.Count - 1] : d, d, e1));

            List<BoltRowData> boltRowsParamsList = new List<BoltRowData>();
            for (int i = 0; i < distList.Count + 1; i++)
            {
                // With no spacings the single row uses m as its position in place of a row
                // distance.
                if (distList.Count > 0)
                    e = tList[i].D;
                else
                    e = m;
                BoltRowData boltParamsRow = new BoltRowData();
                FillBoltParamsRow(ref boltParamsRow, i, tList, x, miwUp, miwLow, hj, m, e1_1, webWidth, bolt.Parameters.Left, bolt.Parameters.Width, plate, profile, cbs);
                // Here e is the row position, so Hj runs from the row to the far flange's
                // mid-thickness less the flange weld width; e.g. hj 355, row at 40 and tf 10 give
                // 310 minus that width.
                boltParamsRow.Hj = hj - CalcUtils.GetWeldWidth(welding.RealFlange) - e - (tf / 2.0);
                // The first row takes its own position as E1 and the last takes the far edge
                // distance e1; with no spacings the single row is both, and e1 wins because it is
                // written second.
                if (i == 0)
                    boltParamsRow.E1 = e;
                if (i == distList.Count)
                    boltParamsRow.E1 = e1;
                boltRowsParamsList.Add(boltParamsRow);
            }
            for (int i = 0; i < boltRowsParamsList.Count; i++)
            {
                double NcCorner = 0;
                double CpCorner = 0;
                double NcMiddle = 0;

                // The flags are tested in this order and only the first match sets NC and CP, so a
                // row flagged both IsAbove and IsInternalExt uses the outside-flange helpers and
                // gets no NCG or CPG here.
                if (boltRowsParamsList[i].IsAbove)
                {
                    boltRowsParamsList[i].NC = CalcNcViewAboveOnlyColumnWithHorStif(boltRowsParamsList[i].E, boltRowsParamsList[i].Mx, boltRowsParamsList[i].Ex, boltRowsParamsList[i].bpFactor, plate.W, bolt.Parameters.Width, boltRowsParamsList[i].IsNextToVerStif);
                    boltRowsParamsList[i].CP = CalcCpForViewAboveOnlyColumnWithHorStif(boltRowsParamsList[i].E, boltRowsParamsList[i].Mx, bolt.Parameters.Width);
                }
                else
                if (boltRowsParamsList[i].IsInternalExt)
                {
                    // End row without a web stiffener: the group lengths add half the spacing P to
                    // half the individual non-circular length, and P to half the circular one.
                    boltRowsParamsList[i].NC = (4.0 * boltRowsParamsList[i].M) + (1.25 * boltRowsParamsList[i].E);
                    boltRowsParamsList[i].CP = 6.283185307179586 * boltRowsParamsList[i].M;
                    boltRowsParamsList[i].NCG = (2.0 * boltRowsParamsList[i].M) + (0.625 * boltRowsParamsList[i].E) + (0.5 * boltRowsParamsList[i].P);
                    boltRowsParamsList[i].CPG = Math.PI * boltRowsParamsList[i].M + boltRowsParamsList[i].P;
                }
                else
                if (boltRowsParamsList[i].IsNextToHorStif)
                {
                    var B = boltRowsParamsList[i].M;
                    // B is M, scaled by GetCoefficient_a from M, E and the M2 that
                    // FillBoltParamsRow set; the group length subtracts the end-row value 2M +
                    // 0.625E.
                    boltRowsParamsList[i].NC = B * GetCoefficient_a(boltRowsParamsList[i].M, boltRowsParamsList[i].E, boltRowsParamsList[i].M2);
                    boltRowsParamsList[i].CP = 6.283185307179586 * B;
                    boltRowsParamsList[i].NCG = (0.5 * boltRowsParamsList[i].P) + GetCoefficient_a(boltRowsParamsList[i].M, boltRowsParamsList[i].E, boltRowsParamsList[i].M2) * B - (2.0 * B + (0.625) * boltRowsParamsList[i].E);
                    boltRowsParamsList[i].CPG = Math.PI * B + boltRowsParamsList[i].P;
                }
                else
                if (boltRowsParamsList[i].IsInternal)
                {
                    // Internal rows take the group lengths straight from the spacing: P and 2P.
                    boltRowsParamsList[i].NC = (4.0 * boltRowsParamsList[i].M) + (1.25 * boltRowsParamsList[i].E);
                    boltRowsParamsList[i].CP = 6.283185307179586 * boltRowsParamsList[i].M;
                    boltRowsParamsList[i].NCG = boltRowsParamsList[i].P;
                    boltRowsParamsList[i].CPG = (2.0 * boltRowsParamsList[i].P);
                }
                if (boltRowsParamsList[i].IsCorner)
                {
                    // Corner rows cap NC by the plate overhang diagonal times Left/Upper +
                    // Upper/Left, itself limited to 2·Mang + 0.625·Ex + E, and cap CP by 2π·Mang;
                    // a zero NC or CP from above counts as unset and is replaced outright.
                    NcCorner = Math.Sqrt(Math.Pow(colSideWD, 2) + Math.Pow(colSideLD, 2)) * (bolt.Parameters.Left / bolt.Parameters.Upper + bolt.Parameters.Upper / bolt.Parameters.Left);
                    NcCorner = Math.Min(NcCorner, 2 * boltRowsParamsList[i].Mang + 0.625 * boltRowsParamsList[i].Ex + boltRowsParamsList[i].E);
                    CpCorner = 6.283185307179586 * boltRowsParamsList[i].Mang;
                    if (boltRowsParamsList[i].NC == 0)
                        boltRowsParamsList[i].NC = NcCorner;
                    else
                        boltRowsParamsList[i].NC = Math.Min(boltRowsParamsList[i].NC, NcCorner);

                    if (boltRowsParamsList[i].CP == 0)
                        boltRowsParamsList[i].CP = CpCorner;
                    else
                        boltRowsParamsList[i].CP = Math.Min(boltRowsParamsList[i].CP, CpCorner);
                }
                // LEff1 is the smaller of the circular and non-circular lengths and LEff2 the
                // non-circular alone; the G values repeat this for the group lengths.
                boltRowsParamsList[i].LEff1 = Math.Min(boltRowsParamsList[i].CP, boltRowsParamsList[i].NC);
                boltRowsParamsList[i].LEff2 = boltRowsParamsList[i].NC;
                boltRowsParamsList[i].LEff2G = boltRowsParamsList[i].NCG;
                boltRowsParamsList[i].LEff1G = boltRowsParamsList[i].NCG < boltRowsParamsList[i].CPG ? boltRowsParamsList[i].NCG : boltRowsParamsList[i].CPG;
            }
            return boltRowsParamsList;
        }

        private void FillBoltParamsRow(ref BoltRowData boltRow, int rowNum, List<RowDistData> tList, double x, double miwUp, double miwLow, double hj, double dMiw, double e1_1, double webWidth, double kLeft, double kWidth, Plate plate, Profile profile, ColBaseStiffeners cbs)
        {
            // When the check with 136 fails, the row is left as the caller constructed it, with
            // none of the fields below set.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(136))
                return;

            double tD = tList[rowNum].D;
            double colLD = (plate.L - profile.H) / 2.0;
            double colWD = (plate.W - profile.W) / 2.0;
            boltRow.E = kLeft;
            // E is the bolt Left distance and M the gap between half the bolt width and half the
            // web-plus-welds width, taken absolute so it stays non-negative.
            boltRow.M = Math.Abs(kWidth / 2.0 - webWidth / 2.0);
            boltRow.Mx = 0;
            boltRow.Mang = 0;
            boltRow.bpFactor = 0.5;
            // Without a web stiffener, a row before x or after hj lies outside a flange: Ex is its
            // distance to the nearer plate edge and Mx how far it lies past the threshold.
            if (!cbs.IsWeb)
            {
                if (tD < x)
                {
                    boltRow.Ex = tD;
                    boltRow.Mx = x - tD;
                    boltRow.IsAbove = true;
                    double factorL = boltRow.Ex / boltRow.E;
                    double hyp2 = Math.Sqrt(Math.Pow(boltRow.E, 2d) + Math.Pow(boltRow.Ex, 2d));
                    // Mang is set only when the bolts reach past the web width; e.g. E 40 and Ex
                    // 30 give hyp2 50 and factorL 0.75, so Mang = 0.8·(colWD + 0.75·colLD) − 50.
                    if (kWidth / 2.0 - webWidth / 2.0 > 0)
                    {
                        boltRow.Mang = ((boltRow.E / hyp2) * (colWD + factorL * colLD)) - hyp2;
                        boltRow.IsCorner = true;
                    }
                }
                if (tD > hj)
                {
                    boltRow.Ex = plate.L - tD;
                    boltRow.Mx = tD - hj;
                    boltRow.IsAbove = true;
                    double factorL = boltRow.Ex / boltRow.E;
                    double hyp2 = Math.Sqrt(Math.Pow(boltRow.E, 2d) + Math.Pow(boltRow.Ex, 2d));
                    if (kWidth / 2.0 - webWidth / 2.0 > 0)
                    {
                        boltRow.Mang = ((boltRow.E / hyp2) * (colWD + factorL * colLD)) - hyp2;
                        boltRow.IsCorner = true;
                    }
                }
            }
            else
            {
                boltRow.IsInternal = true;
            }
            // End rows: with a web stiffener, M2 is the edge distance less colLD/colWD times the
            // overhang left after M; otherwise Ex is the edge distance and the row is
            // IsInternalExt. P is the single neighbouring spacing.
            if (rowNum == 0)
            {
                if (cbs.IsWeb)
                {
                    boltRow.M2 = tD - (colLD / colWD) * (colWD - boltRow.M);
                    boltRow.IsNextToHorStif = true;
                }
                else
                {
                    boltRow.Ex = tD;
                    boltRow.IsInternalExt = true;
                }
                boltRow.P = tList[rowNum].LD;
            }
            else
            if (rowNum == tList.Count - 1)
            {
                if (cbs.IsWeb)
                {
                    boltRow.M2 = plate.L - tD - (colLD / colWD) * (colWD - boltRow.M);
                    boltRow.IsNextToHorStif = true;
                }
                else
                {
                    boltRow.Ex = plate.L - tD;
                    boltRow.IsInternalExt = true;
                }
                boltRow.P = tList[rowNum].UD;
            }
            else
            {
                // The code reads LD as the spacing to the next row and UD as the spacing to the
                // previous one. With a trapez stiffener, a middle row whose neighbour lies across
                // the plate mid-length is next to it, with M2 its distance to the middle and P the
                // spacing on its other side.
                if (cbs.IsTrapez && tD < plate.L / 2 && tD + tList[rowNum].LD > plate.L / 2)
                {
                    boltRow.Mx = 0;
                    boltRow.M2 = plate.L / 2 - tD;
                    boltRow.IsNextToHorStif = true;
                    boltRow.P = tList[rowNum].UD;
                }
                else
                if (cbs.IsTrapez && tD > plate.L / 2 && tD - tList[rowNum].UD < plate.L / 2)
                {
                    boltRow.Mx = 0;
                    boltRow.M2 = tD - plate.L / 2;
                    boltRow.IsNextToHorStif = true;
                    boltRow.P = tList[rowNum].LD;
                }
                else
                {
                    boltRow.Mx = 0;
                    boltRow.IsInternal = true;
                    // Other middle rows use the mean of both spacings, e.g. 50 and 60 give P = 55.
                    boltRow.P = (tList[rowNum].UD + tList[rowNum].LD) / 2;
                }
            }
        }

        private double CalcNcViewAboveOnlyColumnWithHorStif(double b, double mx, double ex, double bpFactor, double plateW, double kWidth, bool isNextToVerStif)
        {
            // e.g. mx 20, ex 30 and b 40 give 117.5, then 98.75; rows next to a vertical stiffener
            // stop there, while others are also capped by bpFactor·plateW and by half the bolt
            // width plus 2·mx + 0.625·ex.
            double min = (4.0 * mx) + (1.25 * ex);
            min = Math.Min(min, b + (2.0 * mx) + (0.625 * ex));
            if (isNextToVerStif)
                return min;
            min = Math.Min(min, bpFactor * plateW);
            min = Math.Min(min, (0.5 * kWidth) + (2.0 * mx) + (0.625 * ex));
            return min;
        }

        private double CalcCpForViewAboveOnlyColumnWithHorStif(double b, double mx, double kWidth)
        {
            // Smallest of 2π·mx, π·mx plus the bolt width, and π·mx plus twice b; e.g. mx 20,
            // kWidth 100 and b 40 give 125.7, 162.8 and 142.8, so 125.7.
            double min = 6.283185307179586 * mx;
            min = Math.Min(min, Math.PI * mx + kWidth);
            min = Math.Min(min, Math.PI * mx + (2.0 * b));
            return min;
        }
    }
}
