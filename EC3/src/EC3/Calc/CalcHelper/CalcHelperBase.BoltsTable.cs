/*
 * Builds the bolt-row table for a column base plate. FillBaseBoltsListTable first maps the plate,
 * profile and weld sizes into a DistForTension frame for either bending direction, and turns the
 * bolt spacings into lists of row and column positions. It then asks FillCol (rectangular tube) or
 * FillRow (H section) to classify each bolt and set its lever arms, edge distances, pitch and
 * pattern flags. A second pass derives circular and non-circular effective lengths per bolt and
 * for the group, keeping the smaller value where a bolt matches more than one pattern. The single
 * DistForTension instance is mutated along the way, so its fields must be set in the order shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EC3.Data;

namespace EC3.Calc.CalcHelper
{
    public abstract partial class CalcHelperBase<T> where T : BaseCalHelperInput
    {
        /// <summary>
        /// 填入底部螺栓组数据
        /// 修改：原来只能计算沿x轴方向的力矩抗拔，现在需扩展到y轴方向的力矩
        /// 修改：故新增了参数进行判断myDirectionCheck
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected List<BoltRowData> FillBaseBoltsListTable(Profile profile, Plate plate, Forces forces, Bolt bolt, Welding welding, Shiftting shiftting, 
            ColBaseStiffeners cbs, bool MyDirectionCheck = false)
        {
            // Holds the geometry in the bending frame; it is mutated throughout, including uDist
            // for each row in the table loop.
            DistForTension dis = new DistForTension();
            // Copies the spacings so that the swap and Reverse below never change the bolt's own
            // lists.
            List<double> rowDataList = new List<double>(bolt.Parameters.DistanceList);
            List<double> colDataList = new List<double>(bolt.Parameters.DisColList);
            // Totals are taken before any swap, so unKnownDownDist always pairs plate.L with
            // DistanceList and unKnownRightDist pairs plate.W with DisColList, whichever direction
            // is checked.
            double rowsDistSumm = Utils.SummSpaces(rowDataList);
            double coldsDistSumm = Utils.SummSpaces(colDataList);

            // For the y direction the spacing lists trade roles, so the rest of the method can
            // keep treating rows as the lines across the bending axis.
            if (MyDirectionCheck)         //是否y轴矩形执行算法
            {
                //显然，此时x方向的左右变成了上下方向
                rowDataList = new List<double>(bolt.Parameters.DisColList);
                colDataList = new List<double>(bolt.Parameters.DistanceList);
            }

            // Stays true for a non-negative moment; false means the rows were reversed, and the
            // upper and lower edge distances are then swapped below.
            bool isRowReverse = true;

            // A negative moment about the checked axis reverses the row spacings so that they
            // count from the other edge. Example: spacings [100, 250], Upper 60 and plate.L 500
            // leave 90 at the far edge; reversed, the rows sit at 90, 340, 440 instead of 60, 160,
            // 410.
            if ((!MyDirectionCheck && forces.Mz < 0) || (MyDirectionCheck && forces.My < 0))
            {
                rowDataList.Reverse();
                isRowReverse = false;
            }

            dis.plateW = plate.W;
            dis.plateH = plate.L;
            dis.profileW = profile.W;
            dis.profileH = profile.H;
            dis.profileTw = profile.Tw;
            dis.profileTf = profile.Tf;

            // In the y direction plate and profile widths and heights are exchanged, so every
            // later distance is measured in the rotated frame; Tw and Tf are not exchanged.
            if (MyDirectionCheck)
            {
                dis.plateW = plate.L;
                dis.plateH = plate.W;
                dis.profileW = profile.H;
                dis.profileH = profile.W;
            }

            // Overhangs of the plate beyond the profile on each side, assuming a centred profile.
            // Example: plate W 400 and L 500 with profile W 200 and H 300 give HorCanti 100 and
            // VerCanti 100.
            dis.VerCanti = (dis.plateH - dis.profileH) / 2d;
            dis.HorCanti = (dis.plateW - dis.profileW) / 2d;

            // Outer profile faces measured from the left and upper plate edges; with the example
            // above this gives left 100, right 300, upper 100 and lower 400.
            dis.leFlDist = dis.HorCanti;
            dis.riFlDist = dis.leFlDist + dis.profileW;
            dis.upFlDist = dis.VerCanti;
            dis.doFlDist = dis.upFlDist + dis.profileH;

            // Edge distances on the far sides of the bolt group. Example: plate.L 500,
            // DistanceList summing to 350 and Upper 60 give 90.
            double unKnownDownDist = plate.L - rowsDistSumm - bolt.Parameters.Upper;
            double unKnownRightDist = plate.W - coldsDistSumm - bolt.Parameters.Left;

            //MyDirectionCheck == false      mz算法，x轴方向，dll三个
            if (!MyDirectionCheck)
            {
                // Left and right edges stay fixed; only the upper and lower edges depend on
                // whether the rows were reversed.
                dis.lDist = bolt.Parameters.Left;
                dis.rDist = unKnownRightDist;

                if (isRowReverse)
                {
                    dis.uDist = bolt.Parameters.Upper;
                    dis.dDist = unKnownDownDist;
                }
                else
                {
                    dis.uDist = unKnownDownDist;
                    dis.dDist = bolt.Parameters.Upper;
                }
            }

            //MyDirectionCheck == true      my算法，y轴方向，dll两个
            if (MyDirectionCheck)
            {
                // In the rotated frame the original upper and lower edges become left and right,
                // and the original left and right edges become upper and lower, in an order chosen
                // by isRowReverse.
                dis.lDist = bolt.Parameters.Upper;
                dis.rDist = unKnownDownDist;
                if (isRowReverse)
                {
                    dis.uDist = unKnownRightDist;
                    dis.dDist = bolt.Parameters.Left;
                }
                else
                {
                    dis.uDist = bolt.Parameters.Left;
                    dis.dDist = unKnownRightDist;
                }
            }

            // Width between the two outer bolt lines.
            dis.wDist = dis.plateW - dis.lDist - dis.rDist;

            // Inner faces offset by the weld are taken before the outer faces are widened below;
            // running the two groups the other way round would shift the inner faces by the weld
            // twice.
            dis.upFlDistDo = dis.upFlDist + welding.RealFlange;
            dis.doFlDistUp = dis.doFlDist - welding.RealFlange;
            dis.leFlDistRi = dis.leFlDist + welding.RealWeb;

            // Outer flange and wall faces move outward by the weld size, so lever arms measured
            // from them reach the edge of the weld.
            dis.upFlDist -= welding.RealFlange;
            dis.leFlDist -= welding.RealWeb;
            dis.riFlDist += welding.RealWeb;
            dis.doFlDist += welding.RealFlange;

            //begin y axis
            List<RowDistData> verticalDistList = new List<RowDistData>();

            // Each row entry receives the spacing before it, its distance from the upper edge and
            // the spacing after it; the first row passes the upper edge distance in place of a
            // preceding spacing. Example: uDist 60 and spacings [100, 250] give rows at 60 and 160
            // here and a last row at 410 below.
            double prevBottomDist = dis.uDist;
            for (int i = 0; i < rowDataList.Count; i++)
            {
                if (i == 0)
                    verticalDistList.Add(new RowDistData(prevBottomDist, prevBottomDist, rowDataList[i]));
                else
                    verticalDistList.Add(new RowDistData(rowDataList[i - 1], prevBottomDist, rowDataList[i]));
                prevBottomDist += rowDataList[i];
            }

            // N spacings give N + 1 rows; the appended last row takes the lower edge distance as
            // its following spacing. With no spacings the list stays empty and the table gets no
            // rows.
            if (rowDataList.Count > 0)
                verticalDistList.Add(new RowDistData(rowDataList[rowDataList.Count - 1], prevBottomDist, dis.dDist));

            //begin x axis
            List<ColDistData> horizontalDistList = new List<ColDistData>();

            // Columns are built the same way from the left edge, with the right edge distance
            // closing the last entry.
            double prevRightDist = dis.lDist;
            for (int i = 0; i < colDataList.Count; i++)
            {
                if (i == 0)
                    horizontalDistList.Add(new ColDistData(prevRightDist, prevRightDist, colDataList[i]));
                else
                    horizontalDistList.Add(new ColDistData(colDataList[i - 1], prevRightDist, colDataList[i]));
                prevRightDist += colDataList[i];
            }

            if (colDataList.Count > 0)
                horizontalDistList.Add(new ColDistData(colDataList[colDataList.Count - 1], prevRightDist, dis.rDist));


            List<BoltRowData> tableDataList = new List<BoltRowData>();

            // By integer division only the first half of the columns is visited: 4 columns give
            // columns 0 and 1, and 3 columns give only column 0. The fillers therefore always
            // receive a column list with at least two entries.
            for (int row = 0; row < verticalDistList.Count; row++)
            {
                for (int col = 0; col < horizontalDistList.Count / 2; col++)
                {
                    if (verticalDistList.Count <= 0)
                        break;

                    // Overwrites the shared uDist with this row's distance from the upper edge;
                    // Hj, E1 and the corner formula later read this value instead of the original
                    // edge distance.
                    dis.uDist = verticalDistList[row].D;

                    BoltRowData b = new BoltRowData();
                    // Rectangular tube profiles go through FillCol and H sections through FillRow;
                    // any other type keeps the row's default values.
                    if (SectionRectTubeFilter.Contains(profile.Type))
                        FillCol(ref b, row, col, verticalDistList, horizontalDistList, dis, welding, cbs, MyDirectionCheck);
                    else if (SectionHFilter.Contains(profile.Type))
                        FillRow(ref b, row, col, verticalDistList, horizontalDistList, dis, welding, cbs, MyDirectionCheck);

                    // Lever arm from this row to the widened lower face, less the weld width and
                    // half the flange thickness.
                    b.Hj = dis.doFlDist - CalcUtils.GetWeldWidth(welding.RealFlange) - dis.uDist - (profile.Tf / 2);
                    // The first row takes its own position, which equals the upper edge distance.
                    // Row index rowDataList.Count is the appended last row and takes the lower
                    // edge distance.
                    if (row == 0)
                        b.E1 = dis.uDist;
                    if (row == rowDataList.Count)
                        b.E1 = dis.dDist;
                    tableDataList.Add(b);
                }
            }

            // Second pass, computing effective lengths from the flags set by the fillers. The
            // else-if chain runs only the first flag that matches, so a row flagged both
            // IsInternalExt and IsInternal uses the end-row formulas.
            for (int i = 0; i < tableDataList.Count; i++)
            {
                double NC1 = 0;
                double CP1 = 0;
                double sum = 0;

                // Rows on the overhang get their lengths from helper methods that also take mx,
                // ex, the bp factor, the plate width and the vertical-stiffener flag.
                if (tableDataList[i].IsAbove)
                {
                    tableDataList[i].NC =
                            GetBoltRowStrengthBp(tableDataList[i].E, tableDataList[i].Mx, tableDataList[i].Ex,
                            tableDataList[i].bpFactor, dis.plateW, tableDataList[i].wDistAbove, tableDataList[i].IsNextToVerStif);

                    tableDataList[i].CP =
                            GetBoltRowDistanceBp(tableDataList[i].E, tableDataList[i].Mx, tableDataList[i].wDistAbove);
                }
                else if (tableDataList[i].IsInternalExt)
                {
                    // End row near an edge: the non-circular length is the smaller of 4m + 1.25e
                    // and 2m + 0.625e + ex, and the circular length is the smaller of 2πm and πm +
                    // 2ex. Example: m 40, e 50 and ex 45 give NC = min(222.5, 156.25) = 156.25 and
                    // CP = min(251.3, 215.7) = 215.7.
                    tableDataList[i].NC =
                            4 * tableDataList[i].M +
                            1.25 * tableDataList[i].E;

                    tableDataList[i].NC =
                            Math.Min(tableDataList[i].NC, 2 * tableDataList[i].M
                                       + 0.625 * tableDataList[i].E + tableDataList[i].Ex);

                    tableDataList[i].CP = 2 * Math.PI * tableDataList[i].M;

                    tableDataList[i].CP =
                        Math.Min(tableDataList[i].CP, Math.PI * tableDataList[i].M +
                        2 * tableDataList[i].Ex);

                    // Group values add half the pitch to the single-row expressions, and each is
                    // again capped by an edge term.
                    tableDataList[i].NCG = 2 * tableDataList[i].M +
                            0.625 * tableDataList[i].E + 0.5 *
                            tableDataList[i].P;

                    tableDataList[i].NCG = Math.Min(tableDataList[i].NCG,
                        tableDataList[i].Ex + 0.5 * tableDataList[i].P);

                    tableDataList[i].CPG = Math.PI * tableDataList[i].M +
                            tableDataList[i].P;

                    tableDataList[i].CPG = Math.Min(tableDataList[i].CPG,
                        2 * tableDataList[i].Ex + tableDataList[i].P);
                }
                else if (tableDataList[i].IsNextToHorStif)
                {
                    // Row next to a horizontal stiffener: both lengths scale with m, and the
                    // non-circular ones use the coefficient GetCoefficient_a returns for m, e and
                    // m2.
                    sum = tableDataList[i].M;

                    tableDataList[i].NC =
                            sum * CalcUtils.GetCoefficient_a(tableDataList[i].M,
                            tableDataList[i].E, tableDataList[i].M2);

                    tableDataList[i].CP =
                            2 * Math.PI * sum;

                    tableDataList[i].NCG =
                            0.5 * tableDataList[i].P + CalcUtils.GetCoefficient_a(tableDataList[i].M,
                            tableDataList[i].E, tableDataList[i].M2) * sum -
                            (2 * sum + 0.625 * tableDataList[i].E);

                    tableDataList[i].CPG =
                            Math.PI * sum + tableDataList[i].P;
                }
                else if (tableDataList[i].IsInternal)
                {
                    // Internal row: NC = 4m + 1.25e and CP = 2πm, and inside a group it
                    // contributes p and 2p. Example: m 40, e 50 and p 80 give NC 222.5, CP 251.3,
                    // NCG 80 and CPG 160.
                    tableDataList[i].NC = 4 * tableDataList[i].M +
                        (1.25 * tableDataList[i].E);

                    tableDataList[i].CP =
                            2 * Math.PI * tableDataList[i].M;

                    tableDataList[i].NCG =
                            tableDataList[i].P;

                    tableDataList[i].CPG = 2 *
                            tableDataList[i].P;
                }


                // Runs after the pattern chain, so a row next to a vertical stiffener is further
                // limited by NC1 and CP1.
                if (tableDataList[i].IsNextToVerStif)
                {
                    sum = tableDataList[i].M;

                    NC1 = sum * CalcUtils.GetCoefficient_a(tableDataList[i].M,
                            tableDataList[i].E, tableDataList[i].M2) + tableDataList[i].E -
                            (2 * sum + 0.625 * tableDataList[i].Ex);

                    NC1 = Math.Min(NC1,
                        sum * CalcUtils.GetCoefficient_a(tableDataList[i].M,
                            tableDataList[i].E, tableDataList[i].M2));

                    CP1 = 2 * Math.PI * sum;

                    CP1 = Math.Min(CP1,
                        Math.PI * sum + 2 * tableDataList[i].E);

                    // A length of 0 means no earlier branch set it, so NC1 is taken as it is;
                    // otherwise the smaller value governs. CP is handled the same way below.
                    if (tableDataList[i].NC == 0)
                        tableDataList[i].NC = NC1;
                    else
                        tableDataList[i].NC =
                            Math.Min(tableDataList[i].NC, NC1);
                    
                    if (tableDataList[i].CP == 0)
                        tableDataList[i].CP = CP1;
                    else
                        tableDataList[i].CP =
                            Math.Min(tableDataList[i].CP, CP1);
                }

                // Corner bolt: the non-circular length scales the diagonal of the two overhangs by
                // lDist/uDist + uDist/lDist, with uDist holding the value last written by the
                // table loop, and is capped by 2 Mang + 0.625 ex + e. The circular length is 2π
                // Mang.
                if (tableDataList[i].IsCorner)
                {
                    NC1 = Math.Sqrt(Math.Pow(dis.HorCanti, 2) +
                        Math.Pow(dis.VerCanti, 2)) * ((double)dis.lDist / dis.uDist + (double)dis.uDist / dis.lDist);

                    NC1 = Math.Min(NC1, 2 * tableDataList[i].Mang +
                        0.625 * tableDataList[i].Ex + tableDataList[i].E);

                    CP1 = 2 * Math.PI * tableDataList[i].Mang;

                    if (tableDataList[i].NC == 0)
                        tableDataList[i].NC = NC1;
                    else
                        tableDataList[i].NC =
                            Math.Min(tableDataList[i].NC, NC1);
                    
                    if (tableDataList[i].CP == 0)
                        tableDataList[i].CP = CP1;
                    else
                        tableDataList[i].CP =
                            Math.Min(tableDataList[i].CP, CP1);
                }

                // The first single-row length is the smaller of the circular and non-circular
                // values, and the second is the non-circular one; the group lengths follow the
                // same rule.
                tableDataList[i].LEff1 = Math.Min(tableDataList[i].CP, tableDataList[i].NC);
                tableDataList[i].LEff2 = tableDataList[i].NC;

                tableDataList[i].LEff2G = tableDataList[i].NCG;
                tableDataList[i].LEff1G = (tableDataList[i].NCG < tableDataList[i].CPG) ? tableDataList[i].NCG : tableDataList[i].CPG;
            }


            return tableDataList;
        }

        /// <summary>
        /// Classifies one bolt of a rectangular tube base from its row and column positions and the
        /// stiffener layout, setting e, m, ex, mx, m2, pitch and the pattern flags on b. The first
        /// and last rows are compared with the flange faces, and the other rows are internal. The
        /// trapezoidal-stiffener block runs after the earlier branches and overwrites the fields
        /// where its conditions match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillCol(ref BoltRowData b, int r, int c, List<RowDistData> rowList, List<ColDistData> colList, DistForTension dis, Welding wdata, ColBaseStiffeners cbs, bool myDirectionCheck)
        {
            // rowDist and colDist are the bolt's distances from the upper and left plate edges in
            // the current frame.
            double rowDist = rowList[r].D;
            double colDist = colList[c].D;

            //Tstub defaults
            b.E = dis.lDist;
            // e already defaults to the left edge distance; the outer lever arms start at 0 unless
            // a branch below sets them.
            b.Mx = 0;
            b.Mang = 0;
            // The column list holds at least two entries here, so the divisor is at least 1; 3
            // columns give 0.5.
            b.bpFactor = 1 / (double)(colList.Count - 1);
            b.wDistAbove = colList[c].RiD;

            // Unstiffened base: m is the horizontal gap between the left bolt line and the widened
            // outer wall face.
            if (!cbs.IsWeb && !cbs.IsTrapez)
            {
                b.M = Math.Abs(dis.leFlDist - dis.lDist);

                // A first row above the upper face sits on the overhang, with ex as its edge
                // distance and mx as its gap to the face. Otherwise it is an end row inside the
                // flange line, with the spacing below it as pitch.
                if (r == 0)
                {
                    //row distance handling
                    if (rowDist < dis.upFlDist)
                    {
                        b.Ex = rowDist;
                        b.Mx = dis.upFlDist - rowDist;
                        b.IsAbove = true;
                        b.IsTopFlangeTstub = true;
                    }
                    else
                    {
                        b.Ex = rowDist;
                        b.IsInternalExt = true;
                        b.IsInternal = true;
                        b.P = rowList[r].LD;
                        b.IsWebTstub = true;
                    }

                    #region LtZJ  == LtZJ-Corner

                    // Left corner: the bolt lies left of the wall and above the upper face.
                    // Example: e 50, ex 50 and both faces at 94 give tmp 70.71, g1 1 and Mang ≈
                    // 0.7071 × 188 − 70.71 ≈ 62.2. The doubled plus is a unary plus and changes
                    // nothing.
                    if ((colDist < dis.leFlDist && rowDist < dis.upFlDist))
                    {
                        b.Ex = rowDist;
                        double g1 = b.Ex / b.E;
                        double tmp = Math.Sqrt(Math.Pow(b.E, 2) + +Math.Pow(b.Ex, 2));
                        b.Mang = b.E / tmp * (dis.leFlDist + g1 * dis.upFlDist) - tmp;
                        b.IsCorner = true;
                        b.IsTopFlangeTstub = true;
                    }

                    #endregion
                    #region RtZJ == RtZJ-Corner

                    // Right corner, beyond the right face, uses the same Mang expression built
                    // from leFlDist and upFlDist.
                    if ((colDist > dis.riFlDist && rowDist < dis.upFlDist))
                    {
                        b.Ex = rowDist;
                        double g = b.Ex / b.E;
                        double tmp = Math.Sqrt(Math.Pow(b.E, 2) + +Math.Pow(b.Ex, 2));
                        b.Mang = b.E / tmp * (dis.leFlDist + g * dis.upFlDist) - tmp;
                        b.IsCorner = true;
                        b.IsTopFlangeTstub = true;
                    }
                    #endregion
                }
                else if (r == rowList.Count - 1)
                {
                    #region row distance handling
                    // The last row mirrors the first, with plateH − rowDist as its edge distance
                    // and the spacing above it as pitch.
                    if (rowDist > dis.doFlDist)
                    {
                        b.Ex = dis.plateH - rowDist;
                        b.Mx = rowDist - dis.doFlDist;
                        b.IsAbove = true;
                        b.IsLowFlangeTstub = true;
                    }
                    else
                    {
                        b.Ex = dis.plateH - rowDist;
                        b.IsInternalExt = true;
                        b.IsInternal = true;
                        b.P = rowList[r].UD;
                        b.IsWebTstub = true;
                    }
                    #endregion

                    #region LbZJ == LbZJ-Corner

                    // Lower corners compute Mang with the same expression as the upper ones, still
                    // built from upFlDist.
                    if ((colDist < dis.leFlDist && rowDist > dis.doFlDist))
                    {
                        b.Ex = dis.plateH - rowDist;
                        double g1 = b.Ex / b.E;
                        double tmp = Math.Sqrt(Math.Pow(b.E, 2) + +Math.Pow(b.Ex, 2));
                        b.Mang = b.E / tmp * (dis.leFlDist + g1 * dis.upFlDist) - tmp;
                        b.IsCorner = true;
                        b.IsLowFlangeTstub = true;
                    }
                    #endregion
                    #region RbZJ == RbZJ-Corner
                    if ((colDist > dis.riFlDist && rowDist > dis.doFlDist))
                    {
                        b.Ex = dis.plateH - rowDist;
                        double g1 = b.Ex / b.E;
                        double tmp = Math.Sqrt(Math.Pow(b.E, 2) + +Math.Pow(b.Ex, 2));
                        b.Mang = b.E / tmp * (dis.leFlDist + g1 * dis.upFlDist) - tmp;
                        b.IsCorner = true;
                        b.IsLowFlangeTstub = true;
                    }
                    #endregion
                }
                else
                {
                    // Middle rows are internal, with the mean of the spacings above and below as
                    // pitch.
                    b.IsInternal = true;
                    b.P = (rowList[r].UD + rowList[r].LD) / 2;
                    b.IsWebTstub = true;
                }
            }
            else if (cbs.IsWeb)
            {
                // Web-stiffened base; the first branch applies only when there are more than two
                // columns and the outer rows lie outside both flange faces.
                b.M = Math.Abs(dis.leFlDist - dis.lDist);
                //is column and evrything is go right(stiffeners is corresponding from upFlDist to doFlDist)
                if (colList.Count > 2 && rowList[0].D < dis.upFlDist && rowList[rowList.Count - 1].D > dis.doFlDist)
                {
                    // Outer rows sit on the overhang, while rows 1 and Count − 2 lie next to the
                    // flange, which acts as a horizontal stiffener, with m2 measured to that face.
                    // With three rows, row 1 matches the r == 1 branch first.
                    if (r == 0)
                    {
                        //row handling
                        b.Ex = rowDist;
                        b.Mx = dis.upFlDist - rowDist;
                        b.IsAbove = true;
                        b.IsTopFlangeTstub = true;
                    }
                    else if (r == 1)
                    {
                        //row stiff
                        b.M2 = rowDist - dis.upFlDist;
                        b.IsNextToHorStif = true;
                        b.IsInternal = true;
                        b.P = rowList[r].LD;
                        b.IsWebTstub = true;
                    }
                    else if (r == rowList.Count - 1)
                    {
                        b.Ex = dis.plateH - rowDist;
                        b.Mx = rowDist - dis.doFlDist;
                        b.IsAbove = true;
                        b.IsLowFlangeTstub = true;
                    }
                    else if (r == rowList.Count - 2)
                    {
                        b.M2 = dis.doFlDist - rowDist;
                        b.IsNextToHorStif = true;
                        b.IsInternal = true;
                        b.P = rowList[r].UD;
                        b.IsWebTstub = true;
                    }
                    else
                    {
                        b.IsInternal = true;
                        b.P = (rowList[r].UD + rowList[r].LD) / 2;
                        b.IsWebTstub = true;
                    }
                }
                else
                {
                    // Otherwise m2 is measured to a line of slope VerCanti/HorCanti at horizontal
                    // offset HorCanti − m. Example: VerCanti 100, HorCanti 100, m 40 and rowDist
                    // 100 give m2 = 100 − 60 = 40.
                    if (r == 0)
                    {
                        b.M2 = rowDist - dis.VerCanti / dis.HorCanti * (dis.HorCanti - b.M);
                        b.IsNextToHorStif = true;
                        b.IsInternal = true;
                        b.P = rowList[r].LD;
                        b.IsWebTstub = true;
                    }
                    else if (r == rowList.Count - 1)
                    {
                        // Same measure for the last row, taken from the lower plate edge.
                        b.M2 = dis.plateH - rowDist - dis.VerCanti / dis.HorCanti * (dis.HorCanti - b.M);
                        b.IsNextToHorStif = true;
                        b.IsInternal = true;
                        b.P = rowList[r].UD;
                        b.IsWebTstub = true;
                    }
                    else
                    {
                        b.IsInternal = true;
                        b.P = (rowList[r].UD + rowList[r].LD) / 2;
                        b.IsWebTstub = true;
                    }
                }
            }

            // Independent of the branches above, so when IsWeb is also set this block runs
            // afterwards and overwrites e, m, m2 and pitch where its conditions hold; flags set
            // earlier stay set.
            if (cbs.IsTrapez && cbs.IsFlange)
            {
                //boltCol on the RIGHT SIDE (under row above flange and left corner flange)
                if (colDist > dis.leFlDistRi)
                {
                    // Columns right of the web face plus weld lie inside the profile. The first of
                    // them, whose left neighbour lies left of the outer wall face, is next to the
                    // stiffener: e is the row's edge distance, m is the gap to the flange face and
                    // m2 is the gap to the web face. In the y direction the stiffener thickness is
                    // taken off both.
                    if (colDist > dis.leFlDistRi && (colDist - colList[c].LeD) < dis.leFlDist)
                    {
                        //above
                        if (rowDist < dis.upFlDist)
                        {
                            b.IsNextToHorStif = true;
                            b.E = rowDist;
                            if (!myDirectionCheck)
                            {
                                b.M = dis.upFlDist - rowDist;
                                b.M2 = colDist - dis.leFlDistRi;
                            }
                            else
                            {
                                b.M = dis.upFlDist - rowDist - cbs.ThicknessTrapez;
                                b.M2 = colDist - dis.leFlDistRi - cbs.ThicknessTrapez;
                            }
                            b.P = colList[c].RiD;
                            b.IsTopFlangeTstub = true;
                        }

                        // Same treatment for a row below the lower face, measured from the lower
                        // plate edge.
                        if (rowDist > dis.doFlDist)
                        {
                            b.IsNextToHorStif = true;
                            b.E = dis.plateH - rowDist;
                            if (!myDirectionCheck)
                            {
                                b.M = rowDist - dis.doFlDist;
                                b.M2 = colDist - dis.leFlDistRi;
                            }
                            else
                            {
                                b.M = rowDist - dis.doFlDist - cbs.ThicknessTrapez;
                                b.M2 = colDist - dis.leFlDistRi - cbs.ThicknessTrapez;
                            }
                            b.P = colList[c].RiD;
                            b.IsLowFlangeTstub = true;
                        }
                    }
                    else
                    {
                        // Further inner columns are internal, with the mean of the neighbouring
                        // column spacings as pitch; this block leaves rows between the flange
                        // faces unchanged.
                        if (rowDist < dis.upFlDist)
                        {
                            //above
                            b.IsInternal = true;
                            b.E = rowDist;
                            if (!myDirectionCheck)
                            {
                                b.M = dis.upFlDist - rowDist;
                            }
                            else
                            {
                                b.M = dis.upFlDist - rowDist - cbs.ThicknessTrapez;
                            }
                            b.P = (colList[c].LeD + colList[c].RiD) / 2;
                            b.IsTopFlangeTstub = true;
                        }

                        if (rowDist > dis.doFlDist)
                        {
                            //below
                            b.IsInternal = true;
                            b.E = dis.plateH - rowDist;
                            if (!myDirectionCheck)
                            {
                                b.M = rowDist - dis.doFlDist;
                            }
                            else
                            {
                                b.M = rowDist - dis.doFlDist - cbs.ThicknessTrapez;
                            }
                            b.P = (colList[c].LeD + colList[c].RiD) / 2;
                            b.IsLowFlangeTstub = true;
                        }
                    }
                }
                //this column isn't possed right to web(Stif) continue calculation, col w/out holes on the RIGHT SIDE
                else
                {
                    // Columns left of the web face: the stiffener thickness comes off m in the x
                    // direction and off mx in the y direction.
                    if (!myDirectionCheck)
                    {
                        b.M = Math.Abs(dis.leFlDist - dis.lDist - cbs.ThicknessTrapez);
                    }
                    else
                    {
                        b.M = Math.Abs(dis.leFlDist - dis.lDist);
                    }

                    //above
                    if (rowDist < dis.upFlDist)
                    {
                        // Rows on the overhang lie next to the vertical stiffener, with mx
                        // measured to the flange face and m2 from the column to the wall face.
                        if (!myDirectionCheck)
                        {
                            b.Mx = dis.upFlDist - rowDist;
                            b.M2 = dis.leFlDist - colDist - cbs.ThicknessTrapez;
                        }
                        else
                        {
                            b.Mx = dis.upFlDist - rowDist - cbs.ThicknessTrapez;
                            b.M2 = dis.leFlDist - colDist;
                        }
                        b.IsNextToVerStif = true;
                        b.IsTopFlangeTstub = true;
                    }
                    //below
                    else if (rowDist > dis.doFlDist)
                    {
                        if (!myDirectionCheck)
                        {
                            b.Mx = rowDist - dis.doFlDist;
                            b.M2 = dis.leFlDist - colDist - cbs.ThicknessTrapez;
                        }
                        else
                        {
                            b.Mx = rowDist - dis.doFlDist - cbs.ThicknessTrapez;
                            b.M2 = dis.leFlDist - colDist;
                        }
                        b.IsNextToVerStif = true;
                        b.IsLowFlangeTstub = true;
                    }
                    else if (rowDist > dis.upFlDist && (rowDist - rowList[r].UD) < dis.upFlDist)
                    {
                        // The first row below the upper face, whose upper neighbour lies above
                        // that face, sits next to the flange acting as a horizontal stiffener,
                        // with m2 measured to the weld-offset inner face.
                        b.Mx = 0;
                        if (!myDirectionCheck)
                        {
                            b.M2 = rowDist - dis.upFlDistDo - cbs.ThicknessTrapez;
                        }
                        else
                        {
                            b.M2 = rowDist - dis.upFlDistDo;
                        }
                        b.IsNextToHorStif = true;
                        b.IsInternal = true;
                        b.P = rowList[r].LD;
                        b.IsWebTstub = true;
                    }
                    else if (rowDist < dis.doFlDist && (rowDist + rowList[r].LD) > dis.doFlDist)
                    {
                        // Likewise the last row above the lower face, with m2 measured to the
                        // lower inner face less the weld.
                        b.Mx = 0;
                        if (!myDirectionCheck)
                        {
                            b.M2 = dis.doFlDistUp - rowDist - cbs.ThicknessTrapez;
                        }
                        else
                        {
                            b.M2 = dis.doFlDistUp - rowDist;
                        }
                        b.IsNextToHorStif = true;
                        b.IsInternal = true;
                        b.P = rowList[r].UD;
                        b.IsWebTstub = true;
                    }
                    else
                    {
                        // Remaining rows between the flanges are internal, with the mean
                        // neighbouring spacing as pitch.
                        b.Mx = 0;
                        b.IsInternal = true;
                        b.P = (rowList[r].UD + rowList[r].LD) / 2;
                        b.IsWebTstub = true;
                    }
                }
            }
        }
    }
}
