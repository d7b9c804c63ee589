/*
 * Works out the tension resistance of the bolt rows in a bolted end-plate or base-plate joint.
 * CalculateDistancesForTension runs once per bolt. It sorts the bolt into a T-stub (top flange,
 * web or bottom flange) and records the lever arms, edge distances and pitch on its BoltRowData.
 * From those per-bolt values, FillcapacityOfRows finds each row's resistance over the failure
 * modes, and its group walks take off the capacity already given to earlier internal rows.
 * FillBaseTensionCapacityOfRows instead gathers the bolts into three T-stub groups. GetMeffRd
 * supplies the plastic plate moment used by every mode.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows;

using EC3.Data;
using BraveRex;
using BraveRex.Converters;

using static EC3.Calc.CalcUtils;
using static System.Math;

using ResourcesLocale = EC3.Properties.Resources;

#endregion

namespace EC3.Calc.CalcHelper
{
    /// <summary>
    ///     Класс для расчетов однорядного таврового соединения по EC3
    /// </summary>
    public abstract partial class CalcHelperBase<T> where T : BaseCalHelperInput
    {
        #region protected methods

        /// <summary>
        /// Fills one bolt's geometry from its row and column position. rowD is measured from the
        /// top edge and colD from the left edge, so plateH - rowD is the distance to the bottom
        /// edge. The stiffener flags and the force direction choose exactly one of the five
        /// classification blocks below; checked case by case, each combination matches only one
        /// block. The bolt is passed by ref, so the flags set here are added to whatever it already
        /// carries.
        /// </summary>
        private void CalculateDistancesForTension(
            ref BoltRowData boltData,
            int rowIdx,
            int colIdx,
            List<RowDistData> rowList,
            List<ColDistData> colList,
            DistForTension leftDistances,
            Welding weld,
            ColBaseStiffeners coBrStif, bool isXaxisForce) // is force is axial - X or moment - Y
        {
            // D is the absolute position of the row or column. The UD/LD and LeD/RiD members are
            // the spacings to the neighbouring row or column.
            double rowD = rowList[rowIdx].D;
            double colD = colList[colIdx].D;

            // The default end distance is lDist. Some flange branches below replace it with a
            // vertical edge distance.
            boltData.E = leftDistances.lDist;
            // Mx and Mang are cleared so that GetGreaterM falls back to M unless a branch below
            // sets them.
            boltData.Mx = 0;
            boltData.Mang = 0;
            // Spreads the bolt-plate share over the column gaps, for example three columns give
            // 0.5.
            boltData.bpFactor = 1d / (colList.Count - 1);

            boltData.wDistAbove = colList[colIdx].RiD;

            double leFlDist = 0;
            double upFlDist = 0;

            // These locals may be replaced by the stiffener offset Es. They feed only the corner
            // tests below; the later blocks read the leftDistances fields directly.
            leFlDist = leftDistances.leFlDist;
            upFlDist = leftDistances.upFlDist;

            // Which stiffener acts as the side boundary depends on the force direction. For a
            // moment it is the flange stiffener, for an axial force the trapezoidal one.
            if (!isXaxisForce && coBrStif.IsFlange ||
                isXaxisForce && coBrStif.IsTrapez)
            {
                leFlDist = coBrStif.Es;
            }

            if (!isXaxisForce && coBrStif.IsTrapez ||
                isXaxisForce && coBrStif.IsFlange)
            {
                upFlDist = coBrStif.Es;
            }


            // The bolt is a corner bolt when it lies both inside the side boundary and above the
            // top boundary.
            if (colD < leFlDist && rowD < upFlDist)
            {
                boltData.Ex = leftDistances.uDist;
                double cos = boltData.Ex / boltData.E;
                double z = Sqrt(Pow(boltData.E, 2) + Pow(boltData.Ex, 2));
                // Worked example: E=40, Ex=30 gives z=50 and cos=0.75. With leFlDist=100 and
                // upFlDist=80, Mang = 0.8*(100+60) - 50 = 78.
                boltData.Mang = boltData.E / z * (leFlDist + cos * upFlDist) - z;

                boltData.IsCorner = true;
                boltData.IsTopFlangeTstub = true;
            }

            // This is the bottom-corner mirror of the test above. plateH - upFlDist stands in for
            // the lower boundary.
            if (colD < leFlDist && rowD > leftDistances.plateH - upFlDist)
            {
                boltData.Ex = leftDistances.dDist;
                double cos = boltData.Ex / boltData.E;
                double z = Sqrt(Pow(boltData.E, 2) + Pow(boltData.Ex, 2));
                boltData.Mang = boltData.E / z * (leFlDist + cos * upFlDist) - z;

                boltData.IsCorner = true;
                boltData.IsLowFlangeTstub = true;
            }


            // Moment case without trapezoidal stiffeners. The lever arm is measured across the
            // width, from the profile web plus weld to the bolt line.
            if (!isXaxisForce && !coBrStif.IsTrapez)
            {
                boltData.M = Abs(leftDistances.wDist / 2 - leftDistances.profileTw / 2 - weld.RealWeb);

                // Branches are tried top to bottom. A bolt gets the first matching position: above
                // the top flange, below the bottom flange, first row under the top flange, last
                // row above the bottom flange, or plain internal.
                if (rowD < leftDistances.upFlDist) // болт находится выше верхнего пояса
                {
                    // The bolt lies left of plate mid-width while its right neighbour lies past
                    // it, so a central web stiffener sits between them. For example plateW=300,
                    // ThicknessWeb=10, RealWeb=6, colD=100 gives M2 = 150-5-6-100 = 39.
                    if (coBrStif.IsWeb && colD < leftDistances.plateW / 2 && colD + colList[colIdx].RiD > leftDistances.plateW / 2)
                    {
                        boltData.M2 = leftDistances.plateW / 2 - coBrStif.ThicknessWeb / 2 - weld.RealWeb - colD;
                        boltData.IsNextToVerStif = true;
                    }

                    // This is the mirror case: the bolt lies right of mid-width and its left
                    // neighbour lies left of it.
                    if (coBrStif.IsWeb && colD > leftDistances.plateW / 2 && colD - colList[colIdx].LeD < leftDistances.plateW / 2)
                    {
                        boltData.M2 = colD - leftDistances.plateW / 2 - coBrStif.ThicknessWeb / 2 - weld.RealWeb;
                        boltData.IsNextToVerStif = true;
                    }

                    boltData.Ex = rowD;
                    // For a bolt outside the flange, Mx is the distance from the bolt to the
                    // flange line.
                    boltData.Mx = leftDistances.upFlDist - rowD;
                    boltData.IsAbove = true;
                    boltData.IsTopFlangeTstub = true;
                }

                else if (rowD > leftDistances.doFlDist) // болт находится ниже нижнего пояса
                {
                    // These are the same vertical-stiffener checks as for bolts above the top
                    // flange.
                    if (coBrStif.IsWeb && colD < leftDistances.plateW / 2 && colD + colList[colIdx].RiD > leftDistances.plateW / 2)
                    {
                        boltData.M2 = leftDistances.plateW / 2 - coBrStif.ThicknessWeb / 2 - weld.RealWeb - colD;
                        boltData.IsNextToVerStif = true;
                    }

                    if (coBrStif.IsWeb && colD > leftDistances.plateW / 2 && colD - colList[colIdx].LeD < leftDistances.plateW / 2)
                    {
                        boltData.M2 = colD - leftDistances.plateW / 2 - coBrStif.ThicknessWeb / 2 - weld.RealWeb;
                        boltData.IsNextToVerStif = true;
                    }

                    // Ex takes the fixed bottom distance dDist, not plateH - rowD.
                    boltData.Ex = leftDistances.dDist;
                    boltData.Mx = rowD - leftDistances.doFlDist;
                    boltData.IsAbove = true;
                    boltData.IsLowFlangeTstub = true;
                }

                else if (rowD > leftDistances.upFlDist && rowD - rowList[rowIdx].UD < leftDistances.upFlDist)
                {
                    // The row above this bolt lies beyond the top flange. The bolt is therefore
                    // bounded by the flange, and M2 is measured from upFlDistDo less the flange
                    // thickness.
                    boltData.M2 = rowD - leftDistances.upFlDistDo - leftDistances.profileTf;
                    boltData.IsNextToHorStif = true;
                    boltData.IsInternal = true;
                    // Only the spacing to the row below counts as pitch, because the row above is
                    // cut off by the flange.
                    boltData.P = rowList[rowIdx].LD;
                    boltData.IsWebTstub = true;
                }

                else if (rowD < leftDistances.doFlDist && rowD + rowList[rowIdx].LD > leftDistances.doFlDist)
                {
                    // Mirror case: the row below lies beyond the bottom flange, so only the upper
                    // spacing is used as pitch.
                    boltData.M2 = leftDistances.doFlDistUp - rowD - leftDistances.profileTf;
                    boltData.IsNextToHorStif = true;
                    boltData.IsInternal = true;
                    boltData.P = rowList[rowIdx].UD;
                    boltData.IsWebTstub = true;
                }

                else
                {
                    boltData.IsInternal = true;
                    // An unbounded internal row takes the mean of its two spacings, for example
                    // UD=80 and LD=60 give P=70.
                    boltData.P = (rowList[rowIdx].UD + rowList[rowIdx].LD) / 2;
                    boltData.IsWebTstub = true;
                }

            }

            // Exactly one flange-type stiffener acts as the side boundary: trapezoidal for a
            // moment, flange stiffener for an axial force.
            if (!isXaxisForce && coBrStif.IsTrapez && !coBrStif.IsFlange ||
                isXaxisForce && !coBrStif.IsTrapez && coBrStif.IsFlange)
            {
                // The trapezoidal plate thickness is taken off the lever arm only in the moment
                // case.
                if (!isXaxisForce)
                {
                    boltData.M = Abs(leftDistances.leFlDist - leftDistances.lDist - coBrStif.ThicknessTrapez);
                }
                else
                {
                    boltData.M = Abs(leftDistances.leFlDist - leftDistances.lDist);
                }

                // The bolt column lies beyond leFlDist, so the bolt sits in a flange-type T-stub
                // across the stiffener.
                if (colD > leftDistances.leFlDist)
                {
                    // The left neighbour column lies on the other side of leFlDist, so this is the
                    // first column past the stiffener and it is bounded by it (IsNextToHorStif).
                    if (colD > leftDistances.leFlDist && colD - colList[colIdx].LeD < leftDistances.leFlDist)
                    {
                        if (rowD < leftDistances.upFlDist)
                        {
                            boltData.IsNextToHorStif = true;
                            // The end distance becomes vertical: top edge to bolt.
                            boltData.E = rowD;

                            if (!isXaxisForce)
                            {
                                boltData.M = leftDistances.upFlDist - rowD;
                            }
                            else
                            {
                                // For an axial force the lever arm runs to the plate mid-height,
                                // less half the web thickness and the weld.
                                boltData.M = leftDistances.plateH / 2 - leftDistances.profileTw / 2 - weld.RealWeb - rowD;
                            }

                            // M2 is the bolt's distance past leFlDistRi. The pitch is taken
                            // one-sided from the right spacing.
                            boltData.M2 = colD - leftDistances.leFlDistRi;
                            boltData.P = colList[colIdx].RiD;
                            boltData.IsTopFlangeTstub = true;
                        }

                        // Same as the top case but for rows below the bottom flange. The edge
                        // distance is measured from the bottom.
                        if (rowD > leftDistances.doFlDist)
                        {
                            boltData.IsNextToHorStif = true;
                            boltData.E = leftDistances.plateH - rowD;

                            if (!isXaxisForce)
                            {
                                boltData.M = rowD - leftDistances.doFlDist;
                            }
                            else
                            {
                                boltData.M = rowD - leftDistances.plateH / 2 - leftDistances.profileTw / 2 - weld.RealWeb;
                            }

                            boltData.M2 = colD - leftDistances.leFlDistRi;
                            boltData.P = colList[colIdx].RiD;
                            boltData.IsLowFlangeTstub = true;
                        }
                    }

                    else
                    {
                        // Columns further out are not bounded by the stiffener and use the mean
                        // column spacing as pitch.
                        if (rowD < leftDistances.upFlDist)
                        {
                            boltData.IsInternal = true;
                            boltData.E = rowD;

                            if (!isXaxisForce)
                            {
                                boltData.M = leftDistances.upFlDist - rowD;
                            }
                            else
                            {
                                boltData.M = leftDistances.plateH / 2 - leftDistances.profileTw / 2 - weld.RealWeb - rowD;
                            }

                            boltData.P = (colList[colIdx].LeD + colList[colIdx].RiD) / 2;
                            boltData.IsTopFlangeTstub = true;
                        }

                        if (rowD > leftDistances.doFlDist)
                        {
                            boltData.IsInternal = true;
                            boltData.E = leftDistances.plateH - rowD;

                            if (!isXaxisForce)
                            {
                                boltData.M = rowD - leftDistances.doFlDist;
                            }
                            else
                            {
                                boltData.M = rowD - leftDistances.plateH / 2 - leftDistances.profileTw / 2 - weld.RealWeb;
                            }

                            boltData.P = (colList[colIdx].LeD + colList[colIdx].RiD) / 2;
                            boltData.IsLowFlangeTstub = true;
                        }
                    }
                }

                else
                {
                    // A bolt column inside leFlDist belongs to the web T-stub whatever its row.
                    boltData.IsWebTstub = true;

                    // The first and last rows are end rows. They are flagged IsInternalExt, which
                    // later keeps them out of group checks, and they use a one-sided pitch.
                    if (rowIdx == 0)
                    {
                        boltData.Ex = rowD;
                        boltData.IsInternalExt = true;
                        boltData.IsInternal = true;
                        boltData.P = rowList[rowIdx].LD;
                    }
                    else if (rowIdx == rowList.Count - 1)
                    {
                        // For the last row, Ex is the distance from the bolt to the bottom edge.
                        boltData.Ex = leftDistances.plateH - rowD;
                        boltData.IsInternalExt = true;
                        boltData.IsInternal = true;
                        boltData.P = rowList[rowIdx].UD;
                    }
                    else
                    {
                        boltData.IsInternal = true;
                        boltData.P = (rowList[rowIdx].UD + rowList[rowIdx].LD) / 2;
                    }
                }
            }

            // Axial force with no stiffeners: the lever arm is measured across the width. Only the
            // outer rows can fall outside the flanges.
            if (isXaxisForce && !coBrStif.IsTrapez && !coBrStif.IsFlange)
            {
                // A bolt in the first or last row that lies past its flange becomes an
                // outside-flange T-stub. If it does not, it is an end row of the web T-stub.
                boltData.M = Abs(leftDistances.leFlDist - leftDistances.lDist);

                if (rowIdx == 0)
                {
                    if (rowD < leftDistances.upFlDist)
                    {
                        boltData.Ex = rowD;
                        boltData.Mx = leftDistances.upFlDist - rowD;
                        boltData.IsAbove = true;
                        boltData.IsTopFlangeTstub = true;
                    }

                    else
                    {
                        boltData.Ex = rowD;
                        boltData.IsInternalExt = true;
                        boltData.IsInternal = true;
                        boltData.P = rowList[rowIdx].LD;
                        boltData.IsWebTstub = true;
                    }
                }
                else if (rowIdx == rowList.Count - 1)
                {
                    if (rowD > leftDistances.doFlDist)
                    {
                        boltData.Ex = leftDistances.plateH - rowD;
                        boltData.Mx = rowD - leftDistances.doFlDist;
                        boltData.IsAbove = true;
                        boltData.IsLowFlangeTstub = true;
                    }

                    else
                    {
                        boltData.Ex = leftDistances.plateH - rowD;
                        boltData.IsInternalExt = true;
                        boltData.IsInternal = true;
                        boltData.P = rowList[rowIdx].UD;
                        boltData.IsWebTstub = true;
                    }

                }
                else
                {
                    // Middle rows are always treated as plain internal web rows here, whatever
                    // their position relative to the flanges.
                    boltData.IsInternal = true;
                    boltData.P = (rowList[rowIdx].UD + rowList[rowIdx].LD) / 2;
                    boltData.IsWebTstub = true;
                }
            }

            // Axial force with only a trapezoidal stiffener. The rows are split by the flanges
            // and, if present, by a web stiffener at plate mid-height.
            if (isXaxisForce && coBrStif.IsTrapez && !coBrStif.IsFlange)
            {
                // The lever arm here is taken to the bolt's own column position, not to lDist.
                boltData.M = Abs(leftDistances.leFlDist - colD); // определить расстояние до обуха стойки

                if (rowD < leftDistances.upFlDist)
                {
                    boltData.Ex = rowD;
                    // The trapezoidal thickness is taken off the outside-flange lever arm.
                    boltData.Mx = leftDistances.upFlDist - rowD - coBrStif.ThicknessTrapez;
                    boltData.IsAbove = true;
                    boltData.IsTopFlangeTstub = true;
                }

                else if (rowD > leftDistances.doFlDist)
                {
                    boltData.Ex = leftDistances.dDist;
                    boltData.Mx = rowD - leftDistances.doFlDist - coBrStif.ThicknessTrapez;
                    boltData.IsAbove = true;
                    boltData.IsLowFlangeTstub = true;
                }
                else if (rowD > leftDistances.upFlDist && rowD - rowList[rowIdx].UD < leftDistances.upFlDist)
                {
                    // This branch differs from the moment case: the flange thickness is not
                    // subtracted, and the bolt is not flagged IsInternal.
                    boltData.M2 = rowD - leftDistances.upFlDistDo;
                    boltData.IsNextToHorStif = true;
                    boltData.P = rowList[rowIdx].LD;
                    boltData.IsWebTstub = true;
                }

                else if (rowD < leftDistances.doFlDist && rowD + rowList[rowIdx].LD > leftDistances.doFlDist)
                {
                    boltData.M2 = leftDistances.doFlDistUp - rowD;
                    boltData.IsNextToHorStif = true;
                    boltData.P = rowList[rowIdx].UD;
                    boltData.IsWebTstub = true;
                }

                else if (coBrStif.IsWeb && rowD < leftDistances.plateH / 2 && rowD + rowList[rowIdx].LD > leftDistances.plateH / 2)
                {
                    // A web stiffener at mid-height lies between this row and the one below. For
                    // example plateH=400, rowD=180, ThicknessWeb=10, RealWeb=6 gives M2 =
                    // 200-180-5-6 = 9.
                    boltData.M2 = leftDistances.plateH / 2 - rowD - coBrStif.ThicknessWeb / 2 - weld.RealWeb;
                    boltData.IsNextToHorStif = true;
                    boltData.P = rowList[rowIdx].UD;
                    boltData.IsWebTstub = true;
                }

                else if (coBrStif.IsWeb && rowD > leftDistances.plateH / 2 && rowD - rowList[rowIdx].UD < leftDistances.plateH / 2)
                {
                    // Mirror case: the stiffener lies between this row and the one above.
                    boltData.M2 = rowD - leftDistances.plateH / 2 - coBrStif.ThicknessWeb / 2 - weld.RealWeb;
                    boltData.IsNextToHorStif = true;
                    boltData.P = rowList[rowIdx].LD;
                    boltData.IsWebTstub = true;
                }

                else
                {
                    // A row that none of the boundaries reach uses the mean row spacing.
                    boltData.IsInternal = true;
                    boltData.P = (rowList[rowIdx].UD + rowList[rowIdx].LD) / 2;
                    boltData.IsWebTstub = true;
                }
            }

            // Both stiffener types are present. Here the force direction only decides which lever
            // arms lose the trapezoidal thickness.
            if (coBrStif.IsTrapez && coBrStif.IsFlange)
            {
                if (!isXaxisForce)
                {
                    boltData.M = Abs(leftDistances.leFlDist - leftDistances.lDist - coBrStif.ThicknessTrapez);
                }
                else
                {
                    boltData.M = Abs(leftDistances.leFlDist - leftDistances.lDist);
                }

                // Columns beyond leFlDist are handled as in the single-stiffener flange case, with
                // thickness corrections added.
                if (colD > leftDistances.leFlDist)
                {
                    if (colD > leftDistances.leFlDist && colD - colList[colIdx].LeD < leftDistances.leFlDist)
                    {
                        if (rowD < leftDistances.upFlDist)
                        {
                            boltData.IsNextToHorStif = true;
                            boltData.E = rowD;

                            if (!isXaxisForce)
                            {
                                boltData.M = leftDistances.upFlDist - rowD;
                                boltData.M2 = colD - leftDistances.leFlDistRi;
                            }
                            else
                            {
                                // For an axial force both M and M2 lose the trapezoidal thickness.
                                // For a moment neither does.
                                boltData.M = leftDistances.upFlDist - rowD - coBrStif.ThicknessTrapez;
                                boltData.M2 = colD - leftDistances.leFlDistRi - coBrStif.ThicknessTrapez;
                            }

                            boltData.P = colList[colIdx].RiD;
                            boltData.IsTopFlangeTstub = true;
                        }

                        if (rowD > leftDistances.doFlDist)
                        {
                            boltData.IsNextToHorStif = true;
                            boltData.E = leftDistances.plateH - rowD;
                            if (!isXaxisForce)
                            {
                                boltData.M = rowD - leftDistances.doFlDist;
                                boltData.M2 = colD - leftDistances.leFlDistRi;
                            }
                            else
                            {
                                boltData.M = rowD - leftDistances.doFlDist - coBrStif.ThicknessTrapez;
                                boltData.M2 = colD - leftDistances.leFlDistRi - coBrStif.ThicknessTrapez;
                            }

                            boltData.P = colList[colIdx].RiD;
                            boltData.IsLowFlangeTstub = true;
                        }
                    }

                    else
                    {
                        // Columns further out use the mean column spacing and are internal.
                        if (rowD < leftDistances.upFlDist)
                        {
                            boltData.IsInternal = true;
                            boltData.E = rowD;

                            if (!isXaxisForce)
                            {
                                boltData.M = leftDistances.upFlDist - rowD;
                            }
                            else
                            {
                                boltData.M = leftDistances.upFlDist - rowD - coBrStif.ThicknessTrapez;
                            }

                            boltData.P = (colList[colIdx].LeD + colList[colIdx].RiD) / 2;
                            boltData.IsTopFlangeTstub = true;
                        }

                        if (rowD > leftDistances.doFlDist)
                        {
                            boltData.IsInternal = true;
                            boltData.E = leftDistances.plateH - rowD;

                            if (!isXaxisForce)
                            {
                                boltData.M = rowD - leftDistances.doFlDist;
                            }
                            else
                            {
                                boltData.M = rowD - leftDistances.doFlDist - coBrStif.ThicknessTrapez;
                            }

                            boltData.P = (colList[colIdx].LeD + colList[colIdx].RiD) / 2;
                            boltData.IsLowFlangeTstub = true;
                        }
                    }
                }

                else
                {
                    // A column inside leFlDist is bounded sideways by the stiffener
                    // (IsNextToVerStif). Rows outside the flanges also get Mx.
                    if (rowD < leftDistances.upFlDist)
                    {
                        // Ex takes the fixed top distance uDist.
                        boltData.Ex = leftDistances.uDist;

                        if (!isXaxisForce)
                        {
                            boltData.Mx = leftDistances.upFlDist - rowD;
                            boltData.M2 = leftDistances.leFlDist - colD - coBrStif.ThicknessTrapez;
                        }
                        else
                        {
                            // The thickness goes onto Mx for an axial force and onto M2 for a
                            // moment, the reverse of the web-row branches below.
                            boltData.Mx = leftDistances.upFlDist - rowD - coBrStif.ThicknessTrapez;
                            boltData.M2 = leftDistances.leFlDist - colD;
                        }

                        boltData.IsNextToVerStif = true;
                        boltData.IsTopFlangeTstub = true;
                    }
                    else if (rowD > leftDistances.doFlDist)
                    {
                        boltData.Ex = leftDistances.dDist;
                        if (!isXaxisForce)
                        {
                            boltData.Mx = rowD - leftDistances.doFlDist;
                            boltData.M2 = leftDistances.leFlDist - colD - coBrStif.ThicknessTrapez;
                        }
                        else
                        {
                            boltData.Mx = rowD - leftDistances.doFlDist - coBrStif.ThicknessTrapez;
                            boltData.M2 = leftDistances.leFlDist - colD;
                        }

                        boltData.IsNextToVerStif = true;
                        boltData.IsLowFlangeTstub = true;
                    }

                    else if (rowD > leftDistances.upFlDist && rowD - rowList[rowIdx].UD < leftDistances.upFlDist)
                    {
                        // The first row under the top flange loses the trapezoidal thickness from
                        // M2 only in the moment case.
                        if (!isXaxisForce)
                        {
                            boltData.M2 = rowD - leftDistances.upFlDistDo - coBrStif.ThicknessTrapez;
                        }
                        else
                        {
                            boltData.M2 = rowD - leftDistances.upFlDistDo;
                        }

                        boltData.IsNextToHorStif = true;
                        boltData.IsInternal = true;
                        boltData.P = rowList[rowIdx].LD;
                        boltData.IsWebTstub = true;
                    }

                    else if (rowD < leftDistances.doFlDist && rowD + rowList[rowIdx].LD > leftDistances.doFlDist)
                    {
                        if (!isXaxisForce)
                        {
                            boltData.M2 = leftDistances.doFlDistUp - rowD - coBrStif.ThicknessTrapez;
                        }
                        else
                        {
                            boltData.M2 = leftDistances.doFlDistUp - rowD;
                        }

                        boltData.IsNextToHorStif = true;
                        boltData.IsInternal = true;
                        boltData.P = rowList[rowIdx].UD;
                        boltData.IsWebTstub = true;
                    }

                    else
                    {
                        // Internal rows that no boundary reaches use the mean row spacing.
                        boltData.IsInternal = true;
                        boltData.P = (rowList[rowIdx].UD + rowList[rowIdx].LD) / 2;
                        boltData.IsWebTstub = true;
                    }
                }
            }
        }

        /// <summary>
        /// Group effective length for one row. It starts from rowD times the coefficient from
        /// GetCoefficient_a.
        /// </summary>
        private double CalculateLEff1G(double mang, double p, double rowD, double upFlDist)
        {
            double leffncG = rowD * CalcUtils.GetCoefficient_a(rowD, mang, upFlDist);
            // The second term is smaller when mang < 2*rowD + 0.625*p. For example rowD=30, p=60
            // and mang=40 give leff - 57.5.
            leffncG = Min(leffncG, leffncG - (2 * rowD + 0.625 * p) + mang);

            return leffncG;
        }

        /// <summary>
        /// Circular-pattern group length: the smaller of 2πm and πm + 2p.
        /// </summary>
        private double CalculateLEff2G(double p, double mang)
        {
            double leffcpG = 2 * PI * mang;
            // For example m=40: 2πm ≈ 251.3, and with p=50, πm + 2p ≈ 225.7, which is returned.
            leffcpG = Min(leffcpG, 1 * PI * mang + 2 * p);

            return leffcpG;
        }

        #region public methods

        /// <summary>
        ///     Вычисление сопротивления групп болтов на растяжение (верхний пояс, стенка, нижний пояс)
        /// </summary>
        protected List<GroupCalcData> FillBaseTensionCapacityOfRows(List<BoltRowData> boltsData,
            Forces forces, Bolt bolt, Profile profile, Plate plate, CodeParameters cp)
        {
            // There is one accumulator per T-stub. A bolt flagged for more than one T-stub is
            // added to each of those groups.
            List<GroupCalcData> retList = new List<GroupCalcData>();
            GroupCalcData upFlangeGroupData = new GroupCalcData();
            GroupCalcData lowFlangeGroupData = new GroupCalcData();
            GroupCalcData webGroupData = new GroupCalcData();

            for (int i = 0; i < boltsData.Count; i++)
            {

                if (boltsData[i].IsTopFlangeTstub == true)
                {
                    // Reassigned so the accumulated values carry over whether GroupCalcData is a
                    // class or a struct.
                    upFlangeGroupData = FillWebPlateCopingTension(boltsData, upFlangeGroupData, i);

                    // If any bolt lies outside the flange, nb is the count of those bolts.
                    // Otherwise it grows by two for each flagged bolt.
                    if (upFlangeGroupData.isAbove >= 1)
                        upFlangeGroupData.nb = upFlangeGroupData.isAbove;
                    else
                        upFlangeGroupData.nb += 2;

                    // Cleared after each accumulation, so the flange groups never use the summed
                    // group length.
                    upFlangeGroupData.LeffModel1Group = 0;
                    // The flange T-stub length is the smallest single-bolt LEff1 seen so far.
                    upFlangeGroupData.LeffTstub = upFlangeGroupData.LeffModel1;

                    upFlangeGroupData.Mpl1Rd = GetMeffRd(upFlangeGroupData.LeffTstub, plate.Resistance, plate.T, cp.Ym0);
                    // Meff comes from the most recently added bolt, because
                    // FillWebPlateCopingTension overwrites it each time.
                    upFlangeGroupData.Ft12Rd = 2 * upFlangeGroupData.Mpl1Rd / upFlangeGroupData.Meff;
                }

                // Same sequence as the top flange, for bolts in the bottom flange T-stub.
                if (boltsData[i].IsLowFlangeTstub == true)
                {
                    lowFlangeGroupData = FillWebPlateCopingTension(boltsData, lowFlangeGroupData, i);

                    if (lowFlangeGroupData.isAbove >= 1)
                        lowFlangeGroupData.nb = lowFlangeGroupData.isAbove;
                    else
                        lowFlangeGroupData.nb += 2;

                    lowFlangeGroupData.LeffModel1Group = 0;

                    lowFlangeGroupData.LeffTstub = lowFlangeGroupData.LeffModel1;
                    lowFlangeGroupData.Mpl1Rd = GetMeffRd(lowFlangeGroupData.LeffTstub, plate.Resistance, plate.T, cp.Ym0);
                    lowFlangeGroupData.Ft12Rd = 2 * lowFlangeGroupData.Mpl1Rd / lowFlangeGroupData.Meff;
                }



                if (boltsData[i].IsWebTstub == true)
                {
                    webGroupData = FillWebPlateCopingTension(boltsData, webGroupData, i);

                    // The web values are set only once at least one internal bolt has been added.
                    // They are recomputed on every later web bolt, so the final values cover all
                    // of them.
                    if (webGroupData.isInternal >= 1)
                    {
                        // Two bolts are counted for each internal row.
                        webGroupData.nb = 2 * webGroupData.isInternal;
                        // The web T-stub takes the smaller of the single-bolt minimum and the
                        // summed group length of the internal bolts.
                        webGroupData.LeffTstub = Math.Min(webGroupData.LeffModel1, webGroupData.LeffModel1Group);
                        webGroupData.numOfIntenalRows = webGroupData.isInternal;


                        // 6.25
                        webGroupData.FtWcRd = GetCapacityOfWebInTension(profile, cp, webGroupData);
                        // 6.27
                        webGroupData.BeffWC = webGroupData.LeffTstub;
                        // The web group uses the same plate properties as the flange groups.
                        webGroupData.Mpl1Rd = GetMeffRd(webGroupData.LeffTstub, plate.Resistance, plate.T, cp.Ym0);
                        webGroupData.Ft12Rd = 2 * webGroupData.Mpl1Rd / webGroupData.Meff;



                    }
                }
            }

            // The order is fixed at top flange, web, bottom flange, so a group's index identifies
            // it.
            retList.Add(upFlangeGroupData);
            retList.Add(webGroupData);
            retList.Add(lowFlangeGroupData);

            return retList;
        }

        /// <summary>
        /// Adds bolt i to a group's running totals and returns the updated group.
        /// </summary>
        private GroupCalcData FillWebPlateCopingTension(List<BoltRowData> boltsData, GroupCalcData groupData, int i)
        {

            // Only internal bolts add their LEff1G to the group length and raise the internal
            // count.
            if (boltsData[i].IsInternal)
            {
                groupData.LeffModel1Group += boltsData[i].LEff1G;
                groupData.isInternal++;
            }

            // A zero LeffModel1 means the group has no bolt yet, so the first bolt's LEff1 is
            // taken directly.
            if (groupData.LeffModel1 == 0)
            {
                groupData.LeffModel1 = boltsData[i].LEff1;
                groupData.Meff = GetGreaterM(boltsData[i]);
            }
            else
            {
                groupData.LeffModel1 = Math.Min(groupData.LeffModel1, boltsData[i].LEff1);
                // Both branches overwrite Meff with this bolt's governing lever arm rather than
                // keeping a maximum.
                groupData.Meff = GetGreaterM(boltsData[i]);
            }


            // The isAbove count drives nb in FillBaseTensionCapacityOfRows.
            if (boltsData[i].IsAbove)
                groupData.isAbove++;

            return groupData;
        }

        /// <summary>
        ///     Получение сопротивления стойки
        /// </summary>
        private double GetCapacityOfWebInTension(Profile profile, CodeParameters cp, GroupCalcData groupData)
        {
            // Column web resistance to transverse tension, reduced by the shear interaction factor
            // omega.
            double a;

            // 6.25
            a = profile.Avy;
            // When Avy is zero, the omega already stored on groupData is left as it is and used
            // below.
            if (a != 0)
                groupData.omega = 1 / Sqrt(1 + 1.3 * Pow((groupData.LeffTstub * profile.Tw) / (2 * a), 2));
            // For example LeffTstub=200, Tw=10 and Avy=2000 give (2000/4000)² = 0.25, then 1 +
            // 0.325, so omega ≈ 0.869.
            return groupData.omega * groupData.LeffTstub * profile.Tw * profile.Resistance.ValueToKilo() / cp.Ym0;

        }

        /// <summary>
        ///     Вычисление сопротивления на растяжение с учетом всех режимов отказов
        /// </summary>
        protected List<BoltRowCapacity> FillcapacityOfRows(out double njRd, List<BoltRowData> rowsData, Bolt bolt,
                          Profile profile, Plate plate, CodeParameters cp, bool isOnlyAxialForce = false)
        {
            // internalRows collects each finished row so that the group walks of later rows can
            // look back over them.
            List<BoltRowCapacity> ret = new List<BoltRowCapacity>();
            List<RowCalcData> internalRows = new List<RowCalcData>();

            // Running sum of the row resistances, returned through njRd.
            double ftJRd = 0;

            for (int i = 0; i < rowsData.Count; i++)
            {

                // Row values use twice the per-bolt BpRd and FtRd held on the class, one pair per
                // row.
                BoltRowCapacity br = new BoltRowCapacity
                {
                    BpRd = 2 * BpRd
                };

                double leff1 = rowsData[i].LEff1;
                double leff2 = rowsData[i].LEff2;

                // m is the largest applicable lever arm from GetGreaterM.
                double mang = GetGreaterM(rowsData[i]);
                double e = rowsData[i].E;
                // The edge distance used in mode 2 is capped at 1.25m. For example m=40 and E=60
                // give e=50.
                if (e > 1.25 * mang)
                    e = 1.25 * mang;

                br.Mpl1Rd = GetMeffRd(leff1, plate.Resistance, plate.T, cp.Ym0);
                br.Mpl2Rd = GetMeffRd(leff2, plate.Resistance, plate.T, cp.Ym0);

                // Mode 1: the plate yields fully, 4·Mpl1/m.
                br.Ft1Rd = Round(4 * GetMeffRd(leff1, plate.Resistance, plate.T, cp.Ym0) / mang, 2);

                // Mode 2: the plate yields and the bolts fail, (2·Mpl2 + e·ΣFt)/(m+e).
                br.Ft2Rd = Round((2 * GetMeffRd(leff2, plate.Resistance, plate.T, cp.Ym0) + e * (FtRd * 2)) / (mang + e), 2);
                // Mode 3: the row's bolts fail alone.
                br.Ft3Rd = Round(FtRd * 2, 2);

                br.FtRd = Min(br.Ft1Rd, Min(br.Ft2Rd, br.Ft3Rd));

                // Only internal rows check the web in tension, using the row's NC as the effective
                // width.
                if (rowsData[i].IsInternal)
                {
                    br.FtWbRd = Round(rowsData[i].NC * profile.Tw * profile.Resistance.ValueToKilo() / cp.Ym0, 2);
                }

                // Group checks apply only to internal rows that are not end rows, and never when
                // only an axial force acts.
                bool isGroupRow = !rowsData[i].IsInternalExt && rowsData[i].IsInternal && !isOnlyAxialForce;

                if (isGroupRow)
                {
                    // Both group results are the smallest capacity left for this row after taking
                    // off what earlier rows in the same contiguous group already use.
                    br.FtRdGMin = CalculateModel1GRes(i, internalRows, br.Ft1RdGList, plate.Resistance, plate.T, cp.Ym0, FtRd, rowsData[i].CPG, rowsData[i].NCG);
                    br.FtWbRdGMin = CalculateModel3GRes(i, internalRows, br.FtWbRdGList, profile.Resistance, profile.Tf, cp.Ym0, FtRd, rowsData[i].CPG, rowsData[i].NCG);

                }

                // GetMinFtRd replaces the plain three-mode minimum and folds in the group mode-1
                // result for group rows.
                br.FtRd = GetMinFtRd(br.Ft1Rd, br.FtRdGMin, br.Ft2Rd, br.Ft3Rd, isGroupRow);

                // Group rows are also capped by the group web result.
                if (isGroupRow)
                {
                    br.FtRd = Min(br.FtRd, br.FtWbRdGMin);
                }

                if (rowsData[i].IsInternal)
                {
                    br.FtRd = Min(br.FtRd, br.FtWbRd);
                }
                // Every row is finally capped by twice the bolt-plate value.
                br.FtRd = Min(br.FtRd, BpRd * 2);

                // Recorded only after the row's final FtRd is known. Later rows' group walks
                // subtract this value as capacity already used.
                internalRows.Add(new RowCalcData(rowsData[i].IsInternal, i, br.FtRd, rowsData[i].CPG, rowsData[i].NCG, mang, e));
                br.FtjRd = br.FtRd;

                ftJRd += br.FtjRd;

                ret.Add(br);
            }

            // njRd is the sum of all row resistances.
            njRd = ftJRd;
            return ret;
        }

        /// <summary>
        ///     Расчетный пластический момент сопротивления полки T-образного элемента
        /// </summary>
        private double GetMeffRd(double leffns, double profileResistance, double plateT, double ym0)
        {
            // Mpl = 0.25·leff·t²·f/γM0. For example leff=200 and t=20 give 0.25·200·400 = 20000
            // times the converted strength over γM0.
            return 0.25 * leffns * Pow(plateT, 2) * profileResistance.ValueToKilo() / ym0;
        }

        /// <summary>
        ///     определение большего момента М для задачи
        /// </summary>
        private double GetGreaterM(BoltRowData r)
        {
            // M is the default. Mx takes over only when it is positive, and Mang only when both Mx
            // and Mang are positive.
            double mang = r.M;

            // For example M=30, Mx=25, Mang=40 gives 40. With Mx=0 the result is 30 whatever Mang
            // is.
            if (r.Mx > 0)
            {
                if (r.Mang > 0)
                {
                    mang = Max(r.Mx, r.Mang);
                }
                else
                {
                    mang = r.Mx;
                }
            }

            return mang;

        }

        /// <summary>
        ///     определение Frd  для групповых режимов отказов (7.4.7.2)
        /// </summary>
        private double CalculateModel1GRes(int j, List<RowCalcData> internalFtRd, List<GroupCapacityRow> list,
            double profileR, double plateT, double ym0, double ft, double cp, double nc)
        {
            // Starts at a large value. If the previous row is not internal, or no row precedes it,
            // 1e11 is returned and the group never governs.
            double ftRd = 1e11;
            double leffcpG = cp;
            double leffncG = nc;
            double ftG = 0;
            // Starts with the current row's own two bolts.
            double nbs = 2;

            // Walks back from the most recently added row, growing the group one earlier row at a
            // time.
            int i = internalFtRd.Count - 1;

            while (i >= 0)
            {
                // The walk stops at the first non-internal row, so only a contiguous run of
                // internal rows forms a group.
                if (!internalFtRd[i].IsInternal)
                    break;

                // For example, with current row j=2 and rows 1 and 0 internal, the first pass
                // covers rows 1–2 with nbs=4 and the second covers rows 0–2 with nbs=6.
                nbs = nbs + 2;
                // ftG sums the resistances already assigned to the earlier rows in the group.
                ftG = ftG + internalFtRd[i].Value;
                leffncG = leffncG + internalFtRd[i].LeffncG;
                leffcpG = leffcpG + internalFtRd[i].LeffcpG;

                // Mode 1 uses the smaller of the summed lengths. Mode 2 uses the non-circular sum
                // alone.
                double leffg = Min(leffncG, leffcpG);
                double leffgncG = leffncG;


                double ftMpl12Rd = GetMeffRd(leffg, profileR, plateT, ym0);
                double ftRdNg = GetMeffRd(leffgncG, profileR, plateT, ym0);

                // The lever arms m and e are taken from the furthest row reached, not from the
                // current row.
                double ftGM12Ng = 4 * ftMpl12Rd / internalFtRd[i].M;

                double ftgm2Ng = (2 * ftRdNg + internalFtRd[i].N * nbs * ft) / (internalFtRd[i].M + internalFtRd[i].N);
                double ftGm3Ng = nbs * ft;
                double result = Min(ftGM12Ng, Min(ftgm2Ng, ftGm3Ng));

                // What the group can carry minus what earlier rows already take is the share left
                // for row j. The label names the row range j+1 to i+1 using the resource bracket
                // and minus strings.
                AddGroupCapacityRow(list, result - ftG,
                   ResourcesLocale.All_leftBreket + (j + 1) + ResourcesLocale.All_minus + (i + 1) + ResourcesLocale.All_rightBreket);
                // The smallest share over all group sizes governs.
                ftRd = Min(ftRd, result - ftG);

                i--;

            }

            return ftRd;
        }

        /// <summary>
        ///     определение Frd  для групповых режимов отказов (7.4.7.3)
        /// </summary>
        private double CalculateModel3GRes(int j, List<RowCalcData> internalFtRd, List<GroupCapacityRow> list,
            double profileR, double flangeT, double ym0, double ft, double cp, double nc)
        {
            // Same backward walk as CalculateModel1GRes, but it checks the web or flange strip
            // rather than the plate modes, so bolt counts are not needed.
            double ftRd = 1e11;
            double leffcpG = cp;
            double leffncG = nc;
            double ftG = 0;


            // The walk again stops at the first non-internal row.
            int i = internalFtRd.Count - 1;
            while (i >= 0)
            {
                if (!internalFtRd[i].IsInternal)
                    break;

                ftG = ftG + internalFtRd[i].Value;

                leffncG = leffncG + internalFtRd[i].LeffncG;
                leffcpG = leffcpG + internalFtRd[i].LeffcpG;

                // Strip resistance is the smaller summed length times the thickness, with unit
                // conversions, times strength over γM0.
                double result = (Min(leffncG, leffcpG) * flangeT).ValueToMilli()
                                * profileR.ValueToMega() / ym0;
                // As in mode 1, the value recorded is the capacity left for row j after the
                // earlier rows' shares.
                AddGroupCapacityRow(list, result - ftG,
                    ResourcesLocale.All_leftBreket + (j + 1) + ResourcesLocale.All_minus + (i + 1) + ResourcesLocale.All_rightBreket);
                ftRd = Min(ftRd, result - ftG);


                i--;
            }

            // Returns 1e11 when no earlier internal row forms a group.
            return ftRd;
        }

        /// <summary>
        ///     Добавление строки результата для группы рядов
        /// </summary>
        private void AddGroupCapacityRow(List<GroupCapacityRow> list, double value, string num)
        {
            // Appends one labelled group result to the row's list for display.
            GroupCapacityRow row = new GroupCapacityRow();
            // Rounded to two decimals before it is stored.
            row.Value = (ResultDouble)Round(value, 2);
            row.Num = num;
            list.Add(row);
        }
        #endregion
        #endregion
    }


}
