/*
 * Helpers for weld checks: DistAxeZ derives a distance from a connection's section sizes and span,
 * and SumI sums second moments of area over weld lines. The WeldBox routines clip weld rectangles
 * against a reference box: checkAABB classifies each rectangle, then CheckWeldCollection drops
 * those outside and clips overlapping ones in place through CleanWeld. ComputeMin floors a sum of
 * the negative offsets at zero, and ComputMidPoint merges box centres using their heights.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EC3.Data;
using BaseData = BraveRex.Data.BaseData;

namespace EC3.Calc
{
    public partial class CalcUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DistAxeZ(BaseData app)
        {
            // Stays 0 for any input that is not an ApexData, BCFData or ColBaseParentData, so
            // callers get 0 rather than an error.
            double dist = 0;
            #region colonnes massive profiles
            if (app is ApexData)
            {
                ApexData apex_data = app as ApexData;
                // Uses the taller of the two profiles: half its diagonal plus 0.8 × SpanR. E.g.
                // height 300 and width 200 give √(150²+100²) ≈ 180.28.
                if ((apex_data.P1.GeneralProfile as ProfileData).Height < (apex_data.P2.GeneralProfile as ProfileData).Height)
                {
                    dist = Math.Sqrt(Math.Pow((apex_data.P2.GeneralProfile as ProfileData).Height / 2, 2) + Math.Pow((apex_data.P2.GeneralProfile as ProfileData).Width / 2, 2)) + 0.8 * apex_data.SpanR;
                }
                else
                {
                    dist = Math.Sqrt(Math.Pow((apex_data.P1.GeneralProfile as ProfileData).Height / 2, 2) + Math.Pow((apex_data.P1.GeneralProfile as ProfileData).Width / 2, 2)) + 0.8 * apex_data.SpanR;
                }
            }
            #endregion
            #region BCF + plate + tube + colonnes bases
            else if (app is BCFData)
            {
                BCFData bcf = app as BCFData;
                dist = Math.Sqrt(Math.Pow(bcf.BeamWidth / 2, 2) + Math.Pow(bcf.BeamHeight / 2, 2)) + 0.8 * bcf.SpanR;
            }
            else if (app is ColBaseParentData)
            {
                ColBaseParentData col = app as ColBaseParentData;

                double SpanR;
                // A ColBaseData takes the largest of its spans rather than its own SpanR field.
                if (col is ColBaseData)
                    SpanR = (col as ColBaseData).GetMaxSpan();
                else
                    SpanR = col.SpanR;

                dist = Math.Sqrt(Math.Pow(col.Column.Height / 2, 2) + Math.Pow(col.GetBeamHeight() / 2, 2)) + 0.8 * SpanR;
            }
            #endregion
            // The result is scaled by 100 on every branch, including the zero default.
            return dist * 100;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static double SumI(List<WeldLine> col_data)
        {
            double sum = 0;
            foreach (WeldLine data in col_data)
            {
                // A Distance of -1 marks a line that uses the second formula instead of the
                // offset-axis one.
                if (data.Distance != -1)
                {
                    // Own-axis term plus offset term (parallel axis). E.g. Epaisseur 5, Longueur
                    // 100, Distance 50 give 416,667 + 1,250,000 ≈ 1,666,667.
                    sum += data.Epaisseur * Math.Pow(data.Longueur, 3) / 12 + data.Epaisseur * data.Longueur * Math.Pow(data.Distance, 2);
                }
                else
                {
                    sum += 0.05 * Math.Pow(data.Longueur, 4) * (1 - Math.Pow((data.Longueur - 2 * data.Epaisseur) / data.Longueur, 4));
                }
            }
            return sum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void testCheckWeldCollection()
        {
            List<WeldBox> weldList = new List<WeldBox>();
            // The reference box spans -100..100 on both axes. The others cover contained,
            // straddling, crossing and distant cases.
            WeldBox b = new WeldBox(new GeometryEC3Point(-100, -100), new GeometryEC3Point(100, 100));
            WeldBox other1 = new WeldBox(new GeometryEC3Point(-150, 150), new GeometryEC3Point(-165, 165));
            WeldBox other2 = new WeldBox(new GeometryEC3Point(-125, 75), new GeometryEC3Point(-75, 125));
            WeldBox other3 = new WeldBox(new GeometryEC3Point(-250, 250), new GeometryEC3Point(-365, 365));
            WeldBox other4 = new WeldBox(new GeometryEC3Point(0,0), new GeometryEC3Point(50,50));
            WeldBox other5 = new WeldBox(new GeometryEC3Point(-200, -50), new GeometryEC3Point(200, 50));
            weldList.Add(other2);
            weldList.Add(other1);
            weldList.Add(other4);
            weldList.Add(other5);
            weldList.Add(other3);
            CheckWeldCollection(weldList, b);
        }

        #region Fonctions computes d'intersections
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CheckWeldCollection(List<WeldBox> weldList, WeldBox b)
        {
            // Walks backwards so that removing index i does not shift the entries still to be
            // visited.
            for (int i = weldList.Count - 1; i >= 0; i--)
            {
                var checkWeld = checkAABB(weldList[i], b);
                // ContainedWeld boxes are kept unchanged. Only outside boxes are dropped and only
                // overlapping boxes are clipped.
                if (checkWeld == WeldBoxPosition.OutsideBox)
                {
                    weldList.Remove(weldList[i]);
                }
                else if (checkWeld == WeldBoxPosition.OverlapingBox)
                {
                    CleanWeld(weldList[i], b);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CleanWeld(WeldBox b, WeldBox other)
        {
            // Each side of b is pulled in to other's matching side, mutating b, so the clip shows
            // through the caller's list.
            if (b.Min.X < other.Min.X)
            {
                b.Min.X = other.Min.X;
            }
            if (b.Max.X > other.GetMax().X)
            {
                b.Max.X = other.Max.X;
            }
            if (b.Min.Y < other.Min.Y)
            {
                b.Min.Y = other.Min.Y;
            }
            if (b.Max.Y > other.Max.Y)
            {
                b.GetMax().Y = other.Max.Y;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static WeldBoxPosition checkAABB(WeldBox b, WeldBox other)
        {
            // Samples the four corners of b plus its center and counts how many fall inside other:
            // 5 means contained, 1 to 4 means overlapping, 0 means outside unless the boxes cross.
            List<GeometryEC3Point> p = new List<GeometryEC3Point>();
            WeldBoxPosition result = WeldBoxPosition.OutsideBox;
            int dist = 0;

            p.Add(b.Max.getPoint);
            p.Add(b.Min.getPoint);
            p.Add(new GeometryEC3Point(b.Min.X, b.Max.Y));
            p.Add(new GeometryEC3Point(b.Max.X, b.Min.Y));
            p.Add(b.Center.getPoint);
            for (int i = 0; i < p.Count; i++)
            {
                // Strict comparisons, so a corner lying exactly on an edge of other is not counted
                // as inside.
                if (p[i].X > other.Min.X && p[i].X < other.Max.X && p[i].Y > other.Min.Y && p[i].Y < other.Max.Y)
                {
                    dist++;
                }
            }

            if (dist == 5)
            {
                result = WeldBoxPosition.ContainedWeld;
            }
            else if (dist > 0 || (b.Min.X < other.Max.X && b.Max.X > other.Min.X && b.Min.Y < other.Max.Y && b.Max.Y > other.Min.Y))
            {
                result = WeldBoxPosition.OverlapingBox;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static double ComputeSmaller(double x, double y)
        {
            // On equal values y is returned, which is the same number.
            return (x < y) ? x : y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static double ComputeMin(double x, double y, double z, out bool validity)
        {
            double min = 0d;

            // Only negative y and z are added, so they can only lower x. E.g. x = 10, y = -4, z =
            // 3 gives 6 with validity false.
            if ((y < 0) & (z < 0))
            {
                min = x + y + z;
            }
            else if ((y < 0) & (z >= 0))
            {
                min = x + y;
            }
            else if ((y >= 0) & (z < 0))
            {
                min = x + z;
            }
            else
            {
                min = x;
            }

            // A negative total is floored to 0 and flagged through validity. E.g. x = 2, y = -5
            // gives -3, so the method returns 0 with validity true.
            if (min < 0)
            {
                validity = true;
                return 0;
            }

            validity = false;
            return min;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GeometryEC3Point ComputMidPoint(List<WeldBox> colRecBox)
        {
            if (colRecBox.Count == 0)
            {
                return new GeometryEC3Point(0, 0);
            }

            GeometryEC3Point midpoint = colRecBox[0].GetCenter().getPoint;
            double Htot = colRecBox[0].GetHeight();

            // Each step combines the running midpoint, weighted by the summed height so far, with
            // the next centre and its height.
            for (int i = 1; i < colRecBox.Count; i++)
            {
                midpoint = GeometryEC3Point.MidPoint(midpoint.getPoint, Htot, colRecBox[i].GetCenter().getPoint, colRecBox[i].GetHeight());
                Htot += colRecBox[i].GetHeight();
            }
            // Returns a new point built from the accumulated one.
            return new GeometryEC3Point(midpoint);
        }

#endregion
    }

}
