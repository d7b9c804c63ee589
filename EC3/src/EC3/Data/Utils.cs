/*
 * Keeps a BoltData's gap lists, row and column counts and edge distances consistent with a plate
 * dimension, alongside independent geometry, drawing and limit-check helpers. The
 * BoltsSpacingChanged overloads are the entry points: most paths resize or redistribute a gap list
 * through the private UpDateSpace overloads, rebuild the Spaces or SpacesColumn string by
 * prefixing each gap with Resources.All_space, and then set the edge distances to whatever the
 * plate leaves over. Two static fields, one for rows and one for columns, remember the last gap
 * value across calls so that a regrown list can reuse it, and every caller shares them. The other
 * methods keep no state: rounding and angle conversion, a point-near-line test, point scaling,
 * canvas capture to bytes, text measuring, line and circle-point builders, and spacing, weld and
 * plate-thickness checks that return pass or fail and report their limit through a ref parameter.
 */
using BraveRex.Converters;
using BraveRex.Data;
using BraveRex.OldControls;
using EC3.Properties;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
namespace EC3.Data
{
    /// <summary>
    /// Holds only static members, and the two static fields below are process-wide, so interleaved
    /// edits of different BoltData objects read and overwrite the same remembered gaps.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Last row gap remembered by the row paths of UpDateSpace; it starts at 0, so a row list
        /// regrown before any gap has been seen is filled with zeros.
        /// </summary>
        static Double collectionCtoB = 0;
        /// <summary>
        /// Column counterpart of collectionCtoB, set only by the column paths (flag false) of the
        /// UpDateSpace overloads.
        /// </summary>
        static Double collectionBtoC = 0;
        /// <summary>
        /// Builds a new array on every get, as do the two filters below, so a caller that changes
        /// the returned array affects no later caller.
        /// </summary>
        public static int[] SectionCircleTubeFilter
        {
            get { return new int[2] { -1, 36 }; }
        }
        /// <summary>The section types of the tubes (rectangular 31, 35, 47 and circular 36).</summary>
        public static int[] SectionTubeFilter
        {
            get { return new int[] { 31, 35, 36, 47 }; }
        }
        /// <summary>The section types of the angles.</summary>
        public static int[] SectionLFilter
        {
            get { return new int[] { 1, 2, 3, 4 }; }
        }
        /// <summary>
        /// Change bolts dist property
        /// </summary>
        /// <param name="num"></param>
        /// <param name="plateDimension"></param>
        /// <param name="m_blts"></param>
        /// <param name="_bolt"></param>
        /// <param name="m_changedFlagsBlts"></param>
        public static void BoltsSpacingChanged(Int32 num, Double plateDimension, int m_blts, BoltData _bolt, ref Boolean m_changedFlagsBlts)
        {
            // num follows the bolts_Data numbering at the end of the class: 0–3 are the row side
            // (Spaces, DistanceLower, DistanceUpper, RowsCount) and 4–7 the column side. sumSpace
            // totals the gaps of that side only, and dist is what the plate leaves for that side's
            // two edges.
            Double sumSpace = 0, dist = 0;
            String calcString = string.Empty;
            if (num < 4)
            {
                // A RowsCount edit resizes ListSpaces to RowsCount - 1 gaps, copying the current
                // last gap into any new ones, then rewrites Spaces from the list. ListSpaces must
                // hold at least one gap here, because its last element is read before the resize.
                if (num == 3 && !string.IsNullOrEmpty(_bolt.Spaces.Trim()))
                {
                    m_changedFlagsBlts = true;
                    calcString = string.Empty;
                    UpDateSpace(_bolt.RowsCount, _bolt.ListSpaces, _bolt.ListSpaces[_bolt.ListSpaces.Count - 1]);
                    // Each gap is prefixed with Resources.All_space, so the string starts with
                    // that separator; an empty list yields an empty string.
                    for (int i = 0; i < _bolt.ListSpaces.Count; i++)
                        calcString = calcString + Resources.All_space + _bolt.ListSpaces[i];

                    if (string.IsNullOrEmpty(calcString))
                    {
                        _bolt.Spaces = string.Empty;
                    }
                    else
                    {
                        _bolt.Spaces = calcString;
                    }

                    m_changedFlagsBlts = false;
                }
                else if (num == 0)
                {
                    // A Spaces edit derives the row count from ListSpaces: n gaps mean n + 1 rows,
                    // and a blank Spaces string means one row. For example, gaps 60 and 60 give
                    // RowsCount 3.
                    m_changedFlagsBlts = true;
                    if (string.IsNullOrEmpty(_bolt.Spaces.Trim()))
                    {
                        _bolt.RowsCount = 1;
                    }
                    else
                    {
                        _bolt.RowsCount = _bolt.ListSpaces.Count + 1;
                    }

                    m_changedFlagsBlts = false;
                }

                // The sum reads the list after any resize above, so after a RowsCount edit the new
                // gaps already count towards dist.
                for (int i = 0; i < _bolt.ListSpaces.Count; i++)
                    sumSpace += _bolt.ListSpaces[i];
            }
            else
            {
                // Column-side mirror of the row branch: 7 resizes ListSpacesColumn to ColumnCount
                // - 1 gaps and 4 recounts columns from it; ListSpacesColumn must be non-empty when
                // num is 7.
                if (num == 7 && !string.IsNullOrEmpty(_bolt.SpacesColumn.Trim()))
                {
                    m_changedFlagsBlts = true;
                    calcString = string.Empty;
                    UpDateSpace(_bolt.ColumnCount, _bolt.ListSpacesColumn, _bolt.ListSpacesColumn[_bolt.ListSpacesColumn.Count - 1]);
                    for (int i = 0; i < _bolt.ListSpacesColumn.Count; i++)
                        calcString = calcString + Resources.All_space + _bolt.ListSpacesColumn[i];

                    if (string.IsNullOrEmpty(calcString))
                    {
                        _bolt.SpacesColumn = string.Empty;
                    }
                    else
                    {
                        _bolt.SpacesColumn = calcString;
                    }

                    m_changedFlagsBlts = false;
                }
                else if (num == 4)
                {
                    m_changedFlagsBlts = true;
                    if (string.IsNullOrEmpty(_bolt.SpacesColumn.Trim()))
                    {
                        _bolt.ColumnCount = 1;
                    }
                    else
                    {
                        _bolt.ColumnCount = _bolt.ListSpacesColumn.Count + 1;
                    }

                    m_changedFlagsBlts = false;
                }

                for (int i = 0; i < _bolt.ListSpacesColumn.Count; i++)
                    sumSpace += _bolt.ListSpacesColumn[i];
            }

            // Example: a plate of 200 with gaps 60 and 60 leaves dist 80 for the two edges.
            dist = plateDimension - sumSpace;
            // Each branch above resets the flag to false, so this return fires only when the
            // caller passed true and num took none of those branches (1, 2, 5 or 6); the edges are
            // then left unchanged.
            if (m_changedFlagsBlts)
                return;

            m_changedFlagsBlts = true;
            switch (num)
            {
                // m_blts picks which edge is kept: 0 splits dist evenly, 1 keeps DistanceLower and
                // gives the rest to DistanceUpper, and 2 does the reverse. With dist 80 and
                // DistanceLower 30, m_blts 1 gives DistanceUpper 50; any other m_blts leaves both
                // edges alone.
                case 0:
                    if (m_blts == 0)
                    {
                        _bolt.DistanceLower = dist / 2;
                        _bolt.DistanceUpper = dist / 2;
                    }
                    else if (m_blts == 1)
                    {
                        _bolt.DistanceUpper = dist - _bolt.DistanceLower;
                    }
                    else if (m_blts == 2)
                    {
                        _bolt.DistanceLower = dist - _bolt.DistanceUpper;
                    }

                    break;
                // A direct DistanceLower edit always moves DistanceUpper, so the two edges plus
                // the gaps still add up to plateDimension.
                case 1:
                    _bolt.DistanceUpper = dist - _bolt.DistanceLower;
                    break;
                case 2:
                    _bolt.DistanceLower = dist - _bolt.DistanceUpper;
                    break;
                // Column-side split with the same rule: 4 splits evenly, 5 keeps DistanceSide and
                // 6 keeps DistanceSideRight.
                case 4:
                    if (m_blts == 4)
                    {
                        _bolt.DistanceSide = dist / 2;
                        _bolt.DistanceSideRight = dist / 2;
                    }
                    else if (m_blts == 5)
                    {
                        _bolt.DistanceSideRight = dist - _bolt.DistanceSide;
                    }
                    else if (m_blts == 6)
                    {
                        _bolt.DistanceSide = dist - _bolt.DistanceSideRight;
                    }

                    break;
                case 5:
                    _bolt.DistanceSideRight = dist - _bolt.DistanceSide;
                    break;
                case 6:
                    _bolt.DistanceSide = dist - _bolt.DistanceSideRight;
                    break;
                // Reached for num 3 and 7 (the count edits) and for any value outside 0–7; here
                // m_blts alone decides which pair of edges is set from dist.
                default:
                    if (m_blts == 0)
                    {
                        _bolt.DistanceLower = dist / 2;
                        _bolt.DistanceUpper = dist / 2;
                    }
                    else if (m_blts == 1)
                    {
                        _bolt.DistanceUpper = dist - _bolt.DistanceLower;
                    }
                    else if (m_blts == 2)
                    {
                        _bolt.DistanceLower = dist - _bolt.DistanceUpper;
                    }
                    else if (m_blts == 4)
                    {
                        _bolt.DistanceSide = dist / 2;
                        _bolt.DistanceSideRight = dist / 2;
                    }
                    else if (m_blts == 5)
                    {
                        _bolt.DistanceSideRight = dist - _bolt.DistanceSide;
                    }
                    else if (m_blts == 6)
                    {
                        _bolt.DistanceSide = dist - _bolt.DistanceSideRight;
                    }

                    break;
            }

            m_changedFlagsBlts = false;
        }
        /// <summary>
        /// Change bolts dist property
        /// </summary>
        /// <param name="num"></param>
        /// <param name="plateDimm"></param>
        /// <param name="bolt"></param>
        public static void BoltsSpacingChanged(Int32 num, Double plateDimm, BoltData bolt)
        {
            // This overload has its own num numbering: 0–2 act on rows and 3–5 on columns. Both
            // gap totals are taken up front, and the cases that change a list recompute their
            // total afterwards.
            Double totFastW = 0, totFastH = 0;
            string calcString;
            totFastW = SummSpaces(bolt.ListSpaces);
            totFastH = SummSpaces(bolt.ListSpacesColumn);
            calcString = string.Empty;
            switch (num)
            {
                // Both edges become half of what the gaps leave, and the row count follows the gap
                // count. A plate of 200 with gaps 50 and 50 gives edges of 50 and RowsCount 3.
                case 0:
                    bolt.DistanceUpper = (plateDimm - totFastW) / 2;
                    bolt.DistanceLower = bolt.DistanceUpper;
                    bolt.RowsCount = bolt.ListSpaces.Count + 1;
                    break;
                case 1:
                    // Keeps DistanceUpper and spreads the rest of the plate evenly over the
                    // existing gaps. DistanceLower is then computed from the new gap total.
                    UpDateSpace(true, plateDimm, bolt.DistanceUpper, bolt);
                    for (int i = 0; i < bolt.ListSpaces.Count; i++)
                    {
                        calcString = calcString + Resources.All_space + bolt.ListSpaces[i];
                    }

                    if (string.IsNullOrEmpty(calcString))
                    {
                        bolt.Spaces = string.Empty;
                    }
                    else
                    {
                        bolt.Spaces = calcString;
                    }

                    bolt.RowsCount = bolt.ListSpaces.Count + 1;
                    totFastW = SummSpaces(bolt.ListSpaces);
                    // Example: plate 100, DistanceUpper 10 and four rows give three gaps of
                    // 26.6667; their total of 80.0001 leaves DistanceLower at 9.9999, so the lower
                    // edge absorbs the rounding of the gaps.
                    bolt.DistanceLower = plateDimm - totFastW - bolt.DistanceUpper;
                    break;
                case 2:
                    // The list is resized to RowsCount - 1 gaps; new ones take the last gap, or
                    // the remembered row gap if the list is empty, and the edges are then centred
                    // again.
                    UpDateSpace(bolt.RowsCount, bolt.ListSpaces, true);
                    for (int i = 0; i < bolt.ListSpaces.Count; i++)
                    {
                        calcString = calcString + Resources.All_space + bolt.ListSpaces[i];
                    }

                    if (string.IsNullOrEmpty(calcString))
                    {
                        bolt.Spaces = string.Empty;
                    }
                    else
                    {
                        bolt.Spaces = calcString;
                    }

                    totFastW = SummSpaces(bolt.ListSpaces);
                    bolt.DistanceUpper = (plateDimm - totFastW) / 2;
                    bolt.DistanceLower = bolt.DistanceUpper;
                    break;
                case 3:
                    // Cases 3–5 repeat cases 0–2 for columns, using ListSpacesColumn,
                    // DistanceSide, DistanceSideRight and ColumnCount.
                    bolt.DistanceSide = (plateDimm - totFastH) / 2;
                    bolt.DistanceSideRight = bolt.DistanceSide;
                    bolt.ColumnCount = bolt.ListSpacesColumn.Count + 1;
                    break;
                case 4:
                    // Keeps DistanceSide and spreads the rest evenly over ColumnCount - 1 gaps;
                    // DistanceSideRight then takes what is left.
                    UpDateSpace(false, plateDimm, bolt.DistanceSide, bolt);
                    for (int i = 0; i < bolt.ListSpacesColumn.Count; i++)
                    {
                        calcString = calcString + Resources.All_space + bolt.ListSpacesColumn[i];
                    }

                    if (string.IsNullOrEmpty(calcString))
                    {
                        bolt.SpacesColumn = string.Empty;
                    }
                    else
                    {
                        bolt.SpacesColumn = calcString;
                    }

                    bolt.ColumnCount = bolt.ListSpacesColumn.Count + 1;
                    totFastH = SummSpaces(bolt.ListSpacesColumn);
                    bolt.DistanceSideRight = plateDimm - totFastH - bolt.DistanceSide;
                    break;
                case 5:
                    UpDateSpace(bolt.ColumnCount, bolt.ListSpacesColumn, false);
                    for (int i = 0; i < bolt.ListSpacesColumn.Count; i++)
                    {
                        calcString = calcString + Resources.All_space + bolt.ListSpacesColumn[i];
                    }

                    if (string.IsNullOrEmpty(calcString))
                    {
                        bolt.SpacesColumn = string.Empty;
                    }
                    else
                    {
                        bolt.SpacesColumn = calcString;
                    }

                    totFastH = SummSpaces(bolt.ListSpacesColumn);
                    bolt.DistanceSide = (plateDimm - totFastH) / 2;
                    bolt.DistanceSideRight = bolt.DistanceSide;
                    break;
            }
        }

        /// <summary>
        /// Change bolts dist property
        /// </summary>
        /// <param name="num"></param>
        /// <param name="m_idxBoltDistChanged"></param>
        /// <param name="diamPlate"></param>
        /// <param name="hieghtColumn"></param>
        /// <param name="bolt"></param>
        public static void BoltsSpacingChanged(Int32 num, Byte m_idxBoltDistChanged, Double diamPlate, Double hieghtColumn, BoltData bolt)
        {
            Double dist;
            // dist is half the margin between diamPlate and hieghtColumn, which is then shared by
            // the two edge distances. For diamPlate 300 and hieghtColumn 200, dist is 50.
            dist = (diamPlate - hieghtColumn) / 2;
            switch (num)
            {
                case 0:
                    // m_idxBoltDistChanged 0 halves dist (25 and 25 in the example), 1 keeps
                    // DistanceUpper and 2 keeps DistanceLower, the reverse of the m_blts meaning
                    // in the first overload. Any other value changes nothing.
                    switch (m_idxBoltDistChanged)
                    {
                        case 0:
                            bolt.DistanceUpper = dist / 2;
                            bolt.DistanceLower = dist / 2;
                            break;
                        case 1:
                            bolt.DistanceLower = dist - bolt.DistanceUpper;
                            break;
                        case 2:
                            bolt.DistanceUpper = dist - bolt.DistanceLower;
                            break;
                    }

                    break;
                // num 1 and 2 ignore m_idxBoltDistChanged and recompute the opposite edge; num
                // outside 0–2 leaves the bolt untouched.
                case 1:
                    bolt.DistanceLower = dist - bolt.DistanceUpper;
                    break;
                case 2:
                    bolt.DistanceUpper = dist - bolt.DistanceLower;
                    break;
            }
        }

        #region OLD Functions

        /// <summary>
        /// Округление value
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static Double Round(double d)
        {
            // Math.Round with a digit count uses banker's rounding, so an exact midpoint goes to
            // the even last digit.
            return Math.Round(d, 2);
        }

        /// <summary>
        /// Из градусов в радианы
        /// </summary>
        /// <param name="ang"></param>
        /// <param name="flg"></param>
        /// <returns></returns>
        public static double ConvertAngle(double ang, bool flg)
        {
            // true converts radians to degrees and false converts degrees to radians; π with true
            // gives 180, and 90 with false gives about 1.5708.
            if (flg == true)
            {
                return ang * 180 / Math.PI;
            }
            else
            {
                return ang * Math.PI / 180;
            }
        }

        /// <summary>
        /// Расстояние от прямой до точки
        /// </summary>
        /// <param name="Xs"></param>
        /// <param name="Xe"></param>
        /// <param name="Ys"></param>
        /// <param name="Ye"></param>
        /// <param name="Xc"></param>
        /// <param name="Yc"></param>
        /// <param name="R"></param>
        /// <param name="tp"></param>
        /// <returns></returns>
        public static bool FindDist(double Xs, double Xe, double Ys, double Ye, double Xc, double Yc, double R, int tp)
        {
            double A;
            double B;
            double dist;
            double C;
            // A hit needs the perpendicular distance to fall strictly below half of R.
            double rad = R / 2;
            // The ends are ordered by X, and by Y for a vertical line, keeping each end's
            // coordinates together.
            if (Xs > Xe)
            {
                double del = Xe;
                Xe = Xs;
                Xs = del;
                del = Ye;
                Ye = Ys;
                Ys = del;
            }
            if (Xs == Xe && Ys > Ye)
            {
                double del = Ye;
                Ye = Ys;
                Ys = del;
            }

            // A, B and C define the line A·x + B·y + C = 0 through both ends, and dist is the
            // perpendicular distance of (Xc, Yc) from it. Ends (0,0) and (10,0), centre (5,3) and
            // R 8 give A 0, B 10, C 0 and dist 3, below 4. If both ends coincide, dist is 0/0 =
            // NaN, the comparison fails and the method returns false.
            A = Ys - Ye;
            B = Xe - Xs;
            C = Xs * Ye - Xe * Ys;
            dist = Math.Abs(A * Xc + B * Yc + C) / Math.Sqrt(Math.Pow(A, 2) + Math.Pow(B, 2));
            if (dist < rad)
            {
                // A vertical segment counts only when Yc lies between its ends, inclusive.
                if (Xs == Xe)
                {
                    if (Ye >= Yc && Ys <= Yc)
                    {
                        return true;
                    }

                    return false;
                }

                // A sloped line passes on distance alone, with no test of whether the point lies
                // within the ends.
                if (Ys != Ye)
                {
                    return true;
                }

                // A horizontal segment needs Xc between its ends; the example above passes because
                // 5 lies within 0–10.
                if (Xs <= Xc && Xe >= Xc)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion OLD Methods

        /// <summary>
        /// Суммируем все элементы коллекции
        /// </summary>
        /// <param name="itemsList"></param>
        /// <returns></returns>
        public static double SummSpaces(List<double> itemsList)
        {
            // An empty list sums to 0.
            double result = 0;
            for (int i = 0; i < itemsList.Count; i++)
            {
                result += itemsList[i];
            }

            return result;
        }
        /// <summary>
        /// Расчет round и т.д. для диалога со строками в боулз-грид
        /// </summary>
        /// <param name="b"></param>
        /// <param name="collectLists"></param>
        /// <param name="c"></param>
        static void UpDateSpace(int b, List<double> collectLists, double c)
        {
            // b is a row or column count, so the list should hold b - 1 gaps; Del is how many are
            // missing (positive) or extra (negative).
            int Del = b - (collectLists.Count + 1);
            if (Del < 0)
            {
                // Extra gaps are removed from the end down to index b - 1, and the i >= 0 check
                // lets a b of 1 or less empty the list. For b 2 and four gaps, indices 3, 2 and 1
                // are removed, leaving one.
                for (int i = collectLists.Count - 1; i > (b - 2); i--)
                {
                    if (i >= 0)
                    {
                        collectLists.RemoveAt(i);
                    }
                }
            }
            else
            {
                if (Del > 0)
                {
                    // Missing gaps are appended as copies of c: b 5 with two gaps adds two more,
                    // giving four.
                    for (int i = 0; i < Del; i++)
                    {
                        collectLists.Add(c);
                    }
                }
            }
        }

        /// <summary>
        /// Расчет round и т.д. для диалога со строками в боулз-грид о поиске  спейсов
        /// </summary>
        /// <param name="b"></param>
        /// <param name="collectLists"></param>
        /// <param name="c"></param>
        static void UpDateSpace(int b, List<double> collectLists, Boolean c)
        {
            // Same resize as the overload above, but the fill value comes from the static memory:
            // c true uses and updates collectionCtoB (rows), and false uses collectionBtoC
            // (columns).
            int Del = b - (collectLists.Count + 1);
            Double spaceToDo;
            if (c)
            {
                // The memory is refreshed from the current last gap before any removal, so a list
                // emptied now still regrows with that gap later; on an empty list the older value,
                // 0 at start, is used.
                if (collectLists.Count != 0)
                {
                    collectionCtoB = collectLists[collectLists.Count - 1];
                }

                spaceToDo = collectionCtoB;
            }
            else
            {
                if (collectLists.Count != 0)
                {
                    collectionBtoC = collectLists[collectLists.Count - 1];
                }

                spaceToDo = collectionBtoC;
            }

            if (Del < 0)
            {
                for (int i = collectLists.Count - 1; i > (b - 2); i--)
                {
                    if (i >= 0)
                    {
                        collectLists.RemoveAt(i);
                    }
                }
            }
            else
            {
                if (Del > 0)
                {
                    for (int i = 0; i < Del; i++)
                    {
                        collectLists.Add(spaceToDo);
                    }
                }
            }
        }

        /// <summary>
        /// Проверка и оперирование со значениями коллекции  -и формирование строки для ввода на диалоге в биволз грид
        /// </summary>
        /// <param name="plateDimension"></param>
        /// <param name="spaceCtoB"></param>
        /// <param name="boltList"></param>
        /// <param name="idxSpaceBtoC"></param>
        static void UpDateSpace(double plateDimension, Double spaceCtoB, List<double> boltList, bool idxSpaceBtoC)
        {
            // Fits the gap list to del, the length the plate leaves between two equal edges,
            // rounded to 5 decimals.
            double del = Math.Round((plateDimension - spaceCtoB * 2), 5);
            double summSpace = SummSpaces(boltList);
            Double spaceToDo;
            if (idxSpaceBtoC)
            {
                if (boltList.Count != 0)
                {
                    collectionCtoB = boltList[boltList.Count - 1];
                }

                spaceToDo = collectionCtoB;
            }
            else
            {
                if (boltList.Count != 0)
                {
                    collectionBtoC = boltList[boltList.Count - 1];
                }

                spaceToDo = collectionBtoC;
            }

            // Whole copies of the fill gap are added until the total reaches del, copies that
            // overshoot are removed, and the remainder is appended as a final shorter gap. Plate
            // 200, edge 40 and list [50] give del 120; the list grows to 50, 50, 50, drops back to
            // 50, 50, and 20 is added.
            while (summSpace < del)
            {
                boltList.Add(spaceToDo);
                summSpace = SummSpaces(boltList);
            }

            while (summSpace > del)
            {
                boltList.RemoveAt(boltList.Count - 1);
                summSpace = SummSpaces(boltList);
            }

            // An exact fit adds nothing, so the list then ends on whole gaps; a remainder is
            // rounded to 5 decimals.
            if (del - summSpace != 0)
            {
                boltList.Add(Math.Round(del - summSpace, 5));
            }
        }

        /// <summary>
        /// Проверка и оперирование со значениями коллекции  -и формирование строки для ввода на диалоге в биволз грид (осн даметр пластины)
        /// </summary>
        /// <param name="adType"></param>
        /// <param name="plateDimension"></param>
        /// <param name="_heigtOrWidthColomn"></param>
        /// <param name="_bolt"></param>
        static void UpDateSpace(bool adType, double plateDimension, double _heigtOrWidthColomn, BoltData _bolt)
        {
            double del;
            // del is the plate length less two equal edges of _heigtOrWidthColomn, rounded to 5
            // decimals.
            del = Math.Round((plateDimension - _heigtOrWidthColomn * 2), 5);
            if (adType)
            {
                // An empty gap list returns without change, whatever RowsCount holds.
                if (_bolt.ListSpaces.Count == 0)
                {
                    return;
                }

                // Each gap is del / (RowsCount - 1) rounded to 4 decimals and stored in the row
                // memory, and the list is rebuilt with RowsCount - 1 equal entries. Plate 200,
                // edge 40 and RowsCount 4 give three gaps of 40.
                collectionCtoB = Math.Round(del / (_bolt.RowsCount - 1), 4);
                _bolt.ListSpaces.Clear();
                for (int i = 0; i <= _bolt.RowsCount - 2; i++)
                {
                    _bolt.ListSpaces.Add(collectionCtoB);
                }
            }
            else
            {
                if (_bolt.ListSpacesColumn.Count == 0)
                {
                    return;
                }

                // Same for columns, with ColumnCount and the column memory.
                collectionBtoC = Math.Round(del / (_bolt.ColumnCount - 1), 4);
                _bolt.ListSpacesColumn.Clear();
                for (int i = 0; i <= _bolt.ColumnCount - 2; i++)
                {
                    _bolt.ListSpacesColumn.Add(collectionBtoC);
                }
            }
        }

        /// <summary>
        /// Трансформация точек в координаты заданные пользователем
        /// </summary>
        /// <param name="insP"></param>
        /// <param name="transPoint"></param>
        /// <param name="scaleFack"></param>
        public static void ModifyTransPoint(Point insP, ref Point transPoint, double scaleFack)
        {
            // Scales transPoint about insP by scaleFack, so each coordinate becomes insP - (insP -
            // p) · scaleFack. For insP (10,10), point (20,10) and factor 2, X becomes 30 and Y
            // stays 10. Point is a struct, so the result is written back through the ref.
            Point point;
            double deltaX = 0;
            double deltaY = 0;
            point = transPoint;
            deltaX = (insP.X - point.X) * scaleFack;
            deltaY = (insP.Y - point.Y) * scaleFack;
            point.X = insP.X - deltaX;
            point.Y = insP.Y - deltaY;
            transPoint = point;
        }

        #region PROG

        // Save scheme to byteArray
        /// <summary>
        /// Store scheme in Byte Array Canvas
        /// </summary>
        /// <param name="cvs"></param>
        /// <returns></returns>
        public static byte[] SaveCanvasToByteArray(Canvas cvs)
        {
            RenderTargetBitmap btm;
            BitmapImageToByteArrayConverter converter;

            // clear
            btm = null;
            // Any exception while creating the bitmap is shown as a warning box and null is
            // returned, so callers must accept null. ActualWidth and ActualHeight are truncated to
            // whole pixels.
            try
            {
                btm = new RenderTargetBitmap((int)cvs.ActualWidth, (int)cvs.ActualHeight, 0, 0, PixelFormats.Default);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
                return null;
            }

            // plot in mem
            btm.Render(cvs);
            // The rendered bitmap is turned into bytes by the BraveRex converter's ConvertBack, so
            // the byte layout is whatever that converter produces.
            converter = new BitmapImageToByteArrayConverter();
            return (byte[])converter.ConvertBack(btm, typeof(byte[]), null, null);
        }

        // Calculate TextBlock sizes in logical units
        /// <summary>
        /// Calculate TextBlock sizes in logical units
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="textLength"></param>
        /// <param name="textHeight"></param>
        public static void GetTextBlockSize(TextBlock tb, ref double textLength, ref double textHeight)
        {
            TextBlock liveTb;
            Size textSize;

            // creation live box
            liveTb = tb;
            // liveTb is the same object as tb, so this measures the caller's TextBlock itself and
            // updates its DesiredSize; infinite room leaves the text no width to wrap against.
            liveTb.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
            textSize = liveTb.DesiredSize;

            // assignment size
            textLength = textSize.Width;
            textHeight = textSize.Height;
        }

        // Add line
        /// <summary>
        /// Добавить линию
        /// </summary>
        /// <param name="ps"></param>
        /// <param name="pe"></param>
        /// <param name="th"></param>
        /// <param name="drawColor"></param>
        /// <returns></returns>
        public static Line AddLine(Point ps, Point pe, double th, SolidColorBrush drawColor)
        {
            Line l = new Line();
            l.X1 = ps.X;
            l.Y1 = ps.Y;
            l.X2 = pe.X;
            l.Y2 = pe.Y;
            // Every line built here carries ShapeNames.Weld as its Tag, whatever it is drawn for.
            l.Tag = ShapeNames.Weld;
            l.Stroke = drawColor;
            l.StrokeThickness = th;

            return l;
        }

        #endregion PROG

        #region CALC

        // Calc clear points at circle
        /// <summary>
        /// Calc clear points at circle
        /// </summary>
        /// <param name="radius"></param>
        /// <param name="rotAng"></param>
        /// <param name="center"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static List<Point> GetCirclePoints(double radius, double rotAng, Point center, int count)
        {
            List<Point> points = new List<Point>();
            points.Clear();
            // Points are spaced 2π / count apart, starting at rotAng degrees and going the way of
            // increasing angle. count 4, rotAng 0 and radius 10 at (0,0) give (10,0), (0,10),
            // (-10,0) and (0,-10) up to rounding; a count of 0 or less returns an empty list.
            double dA = 2 * Math.PI / count;
            double angle = rotAng / 180 * Math.PI;
            Point pt = new Point(0.0, 0.0);
            for (int i = 0; i < count; i++)
            {
                pt.X = center.X + radius * Math.Cos(angle);
                pt.Y = center.Y + radius * Math.Sin(angle);
                points.Add(new Point(pt.X, pt.Y));
                angle += dA;
            }

            return points;
        }
        #endregion CALC

        #region ECCS EN 1993-1-8:2005

        /// <summary>
        /// Сравнение классов BraveRex to EC3
        /// </summary>
        /// <param name="l"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public static int CompareTOMaterialCollection(MaterialList l, Material m)
        {
            // Returns the index of the first item whose Name.CompareTo(m.Name) is not -1, meaning
            // an equal name or the first name that sorts after it; an empty list, or one where
            // every name compares as -1, gives -1.
            int result = 0;
            for (int i = 0; i < l.Items.Count; i++)
            {
                if (l.Items[i].Name.CompareTo(m.Name) == -1)
                {
                    continue;
                }

                result = i;
                return result;
            }

            return -1;
        }

        /// <summary>
        /// Minimum edge distance
        /// </summary>
        /// <param name="eDist"></param>
        /// <param name="d"></param>
        /// <param name="distMin"></param>
        /// <returns></returns>
        public static Boolean CheckMinEDistance(Double eDist, Double d, ref Double distMin)
        {
            // The limit is 1.2 · d rounded to 2 decimals and is returned through distMin even when
            // the check passes; d 18 gives 21.6, and an eDist equal to the limit passes.
            distMin = Math.Round(1.2 * d, 2);
            if (eDist < distMin)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maximum edge distance
        /// </summary>
        /// <param name="eDist"></param>
        /// <param name="t"></param>
        /// <param name="distMax"></param>
        /// <returns></returns>
        public static Boolean CheckMaxEDistance(Double eDist, Double t, ref Double distMax)
        {
            // The limit is 4 · t + 40 rounded to a whole number with banker's rounding: t 10 gives
            // 80, and t 10.125 gives 80.5, which rounds to 80.
            distMax = Math.Round((4 * t + 40));
            if (eDist > distMax)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Minimum pitch
        /// </summary>
        /// <param name="eDist"></param>
        /// <param name="d"></param>
        /// <param name="distMin"></param>
        /// <returns></returns>
        public static Boolean CheckMinPDistance(Double eDist, Double d, ref Double distMin)
        {
            // The limit is 2.4 · d to 2 decimals; d 18 gives 43.2, and an equal eDist passes.
            distMin = Math.Round((2.4 * d), 2);
            if (eDist < distMin)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Minimum pitch
        /// </summary>
        /// <param name="eDist"></param>
        /// <param name="d"></param>
        /// <param name="distMin"></param>
        /// <returns></returns>
        public static Boolean CheckMinP1Distance(Double eDist, Double d, ref Double distMin)
        {
            // The limit is 2.2 · d to 2 decimals; d 18 gives 39.6.
            distMin = Math.Round((2.2 * d), 2);
            if (eDist < distMin)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Minimum pitch
        /// </summary>
        /// <param name="eDist"></param>
        /// <param name="d"></param>
        /// <param name="distMin"></param>
        /// <returns></returns>
        public static Boolean CheckMinP2Distance(Double eDist, Double d, ref Double distMin)
        {
            // Same limit as CheckMinPDistance, 2.4 · d to 2 decimals.
            distMin = Math.Round((2.4 * d), 2);
            if (eDist < distMin)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maximum pitch
        /// </summary>
        /// <param name="eDist"></param>
        /// <param name="t"></param>
        /// <param name="distMax"></param>
        /// <returns></returns>
        public static Boolean CheckMaxPDistance(Double eDist, Double t, ref Double distMax)
        {
            // The limit is the smaller of 14 · t and 200: t 10 gives 140, while t 20 is capped at
            // 200.
            distMax = Math.Round(Math.Min((14 * t), 200), 2);
            if (eDist > distMax)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Minimum weld thickness
        /// </summary>
        /// <param name="tw"></param>
        /// <param name="t"></param>
        /// <param name="fywb"></param>
        /// <param name="fuwb"></param>
        /// <param name="Ym0"></param>
        /// <param name="Ym2"></param>
        /// <param name="weldMin"></param>
        /// <returns></returns>
        public static Boolean CheckMinWeldThick(Double tw, Double t, Double fywb, Double fuwb, Double Ym0, Double Ym2, ref Double weldMin)
        {
            // The limit is the fixed value 3, compared with tw; a tw of exactly 3 passes.
            weldMin = 3;
            if (tw < weldMin)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Minimum weld thickness of plate
        /// </summary>
        /// <param name="tp"></param>
        /// <param name="tf"></param>
        /// <param name="thickMin"></param>
        /// <returns></returns>
        public static Boolean CheckMinPlateThick(Double tp, Double tf, ref Double thickMin)
        {
            thickMin = 0.5 * Math.Pow(tf, 2);
            // Passes when tp is at least half of tf; tf 20 needs a tp of 10 or more.
            if (tp < (0.5 * tf))
            {
                return false;
            }

            return true;
        }
        #endregion ECCS EN 1993-1-8:2005

        /// <summary>
        /// Numbers the BoltData values; its members 0–7 carry the same values that num takes in the
        /// first BoltsSpacingChanged overload, with rows in 0–3 and columns in 4–7.
        /// </summary>
        public enum bolts_Data : int
        {
            e_Spaces = 0,
            e_DistanceLower = 1,
            e_DistanceUpper = 2,
            e_RowsCount = 3,
            e_SpacesColumn = 4,
            e_DistanceSide = 5,
            e_DistanceSideRight = 6,
            e_ColumnCount = 7,
        }
    }
}
