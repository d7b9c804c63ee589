using System;
using System.Collections.Generic;

namespace EC3.Calc.CalcHelper
{
    public abstract partial class CalcHelperBase<T> where T : BaseCalHelperInput
    {
        #region Bolt rows

        /// <summary>
        /// Fills a bolt row of an I or H section: the row is classed against the flanges as for a
        /// tube, and m is the distance from the bolt to the web weld (EN 1993-1-8, 6.2.4).
        /// </summary>
        private void FillRow(ref BoltRowData b, int r, int c, List<RowDistData> rowList, List<ColDistData> colList, DistForTension dis, Welding wdata, ColBaseStiffeners cbs, bool myDirectionCheck)
        {
            FillCol(ref b, r, c, rowList, colList, dis, wdata, cbs, myDirectionCheck);
            b.M = Math.Abs((dis.wDist - dis.profileTw) / 2.0 - 0.8 * wdata.RealWeb);
        }

        /// <summary>
        /// Non-circular effective length of a bolt row outside the tension flange (EN 1993-1-8,
        /// table 6.6): the smallest of 4mx + 1.25ex, e + 2mx + 0.625ex, bp/2 and w/2 + 2mx +
        /// 0.625ex.
        /// </summary>
        private double GetBoltRowStrengthBp(double e, double mx, double ex, double bpFactor, double plateW, double w, bool isNextToVerStif)
        {
            double bp = plateW * bpFactor;
            double length = Math.Min(4.0 * mx + 1.25 * ex, e + 2.0 * mx + 0.625 * ex);
            length = Math.Min(length, 0.5 * bp);
            if (!isNextToVerStif)
                length = Math.Min(length, 0.5 * w + 2.0 * mx + 0.625 * ex);
            return length;
        }

        /// <summary>
        /// Circular effective length of a bolt row outside the tension flange (EN 1993-1-8, table
        /// 6.6): the smallest of 2πmx, πmx + w and πmx + 2e.
        /// </summary>
        private double GetBoltRowDistanceBp(double e, double mx, double w)
        {
            return Math.Min(2.0 * Math.PI * mx, Math.Min(Math.PI * mx + w, Math.PI * mx + 2.0 * e));
        }

        /// <summary>
        /// The tension resistance of a row: the smallest of the three T-stub modes, and of the
        /// group value when the row is part of a group.
        /// </summary>
        private double GetMinFtRd(double ft1Rd, double ftRdGroup, double ft2Rd, double ft3Rd, bool isGroupRow)
        {
            double ftRd = Math.Min(ft1Rd, Math.Min(ft2Rd, ft3Rd));
            if (isGroupRow)
                ftRd = Math.Min(ftRd, ftRdGroup);
            return ftRd;
        }

        #endregion

        #region Stiffener welds

        /// <summary>
        /// Captures the angle of a radial stiffener for the two functions that turn an offset to
        /// either side of it.
        /// </summary>
        private sealed class StiffenerAngle
        {
            public double gamma;

            public double AddOffset(double offset)
            {
                return gamma + offset;
            }

            public double SubtractOffset(double offset)
            {
                return gamma - offset;
            }
        }

        private static Func<double, double, double, double> cachedStiffenerWeldLength;
        private static Func<double, double, double> cachedOffsetAngle;
        private static Func<double, double, double> cachedHypotenuse;
        private static Func<double, double, double> cachedDistanceZ;
        private static Func<double, double, double> cachedDistanceY;
        private static Func<double, double, double, double> cachedCornerStiffenerLength;
        private static Func<double, double, double> CABKFCIPNKEHCGPICNFCCMPKHBGPDHJHGICG;
        private static Func<double, double, double> IAMOOOBJBGPHAIIDDFDFKBJJKEINLFIAFGDG;
        private static Func<double, double, double> DGLAEKFFBIHNLCNOODEGJGBHLMNFJJGCGHAF;
        private static Func<double, double, double> MLMBDMBEAOLLFOLLDFBENOODIMMDFPPEHBIC;

        /// <summary>
        /// Length of a stiffener weld from the column face to the plate edge, less the cut Es.
        /// </summary>
        private static double StiffenerWeldLength(double columnSize, double plateSize, double es)
        {
            return StiffenerLength(columnSize, plateSize, es);
        }

        /// <summary>Angle under which the weld offset is seen from the stiffener's mid length.</summary>
        private static double OffsetAngle(double offset, double length)
        {
            return Math.Atan2(offset, length);
        }

        /// <summary>Distance of a point given by its two offsets.</summary>
        private static double Hypotenuse(double a, double b)
        {
            return Math.Sqrt(a * a + b * b);
        }

        /// <summary>Component along z of a distance under the given angle.</summary>
        private static double DistanceZ(double distance, double angle)
        {
            return CircleDistZ(distance, angle);
        }

        /// <summary>Component along y of a distance under the given angle.</summary>
        private static double DistanceY(double distance, double angle)
        {
            return CircleDistY(distance, angle);
        }

        /// <summary>Length of a diagonal corner stiffener of a tube, less the cut Es.</summary>
        private static double CornerStiffenerLength(double dW, double dH, double es)
        {
            return MetaL(dW, dH, es);
        }

        private static double KIJNJJBINNCMPKIINGFEJDMIONDALJKOHKPJ(double distance, double angle)
        {
            return MetaU(distance, angle);
        }

        private static double MFFMGCFGJJELCBCHCPGJIFPBOPKJFELBONGA(double distance, double angle)
        {
            return MetaK(distance, angle);
        }

        private static double HLAIBDFBGGEFAAOGBKKPIIAKHJLCBBLHNMFD(double distance, double angle)
        {
            return MetaM(distance, angle);
        }

        private static double LCDKEGAOKAAMHKLFNDAADPPGJFDOLPIOIPAG(double distance, double angle)
        {
            return MetaKU(distance, angle);
        }

        /// <summary>
        /// Brings a stiffener angle into the first quarter, where the weld sizes and distances are
        /// the same for every quarter of the tube.
        /// </summary>
        private static double AngleTruncate(double angle)
        {
            return angle % (Math.PI / 2.0);
        }

        private static double CircleDistY(double distance, double angle)
        {
            return distance * Math.Cos(angle);
        }

        private static double CircleDistZ(double distance, double angle)
        {
            return distance * Math.Sin(angle);
        }

        /// <summary>Weld length of a stiffener from the column face to the plate edge, less Es.</summary>
        private static double StiffenerLength(double columnSize, double plateSize, double es)
        {
            return (plateSize - columnSize) / 2.0 - es;
        }

        /// <summary>Weld length of a trapezoid stiffener over half the plate, less Es.</summary>
        private static double TrapezLength(double plateLength, double es)
        {
            return plateLength / 2.0 - es;
        }

        /// <summary>Length of a diagonal stiffener of a tube corner, less Es.</summary>
        private static double MetaL(double dW, double dL, double es)
        {
            return Math.Sqrt(dW * dW + dL * dL) - es;
        }

        private static double MetaK(double distance, double angle)
        {
            return distance * Math.Sin(angle);
        }

        private static double MetaM(double distance, double angle)
        {
            return distance * Math.Cos(angle);
        }

        private static double MetaU(double distance, double angle)
        {
            return distance * Math.Sin(angle);
        }

        private static double MetaKU(double distance, double angle)
        {
            return distance * Math.Sin(angle);
        }

        /// <summary>Position of the centre of a weld between two faces.</summary>
        private static double WeldDis(double a, double b)
        {
            return (a + b) / 2.0;
        }

        /// <summary>Length of a weld between two faces.</summary>
        private static double WeldLen(double a, double b)
        {
            return (a - b) / 2.0;
        }

        /// <summary>
        /// Offsets of the centre of an inclined weld (angle in degrees) from its end, across y and
        /// across z.
        /// </summary>
        private static double DeltaMy(WeldSegment w)
        {
            return w.SizeZ / 2.0 * Math.Sin(Math.PI * (w.Angle / 180.0));
        }

        private static double DeltaMz(WeldSegment w)
        {
            return w.SizeY / 2.0 * Math.Cos(Math.PI * (w.Angle / 180.0));
        }

        /// <summary>Area of a ring weld of diameter H and throat tf.</summary>
        private static double prWeldIdentif(double h, double tf)
        {
            return Math.PI * h * tf;
        }

        /// <summary>Shear area of a ring weld in one direction: half of its area.</summary>
        private static double prWeldIdentif2(double h, double tf)
        {
            return prWeldIdentif(h, tf) / 2.0;
        }

        /// <summary>Second moment of area of a thin ring weld.</summary>
        private static double prWeldIdentif3(double h, double tf)
        {
            return Math.PI * Math.Pow(h, 3.0) * tf / 8.0;
        }

        #endregion
    }
}

namespace EC3.Calc.CalcHelper
{
    public partial class RectangleShape
    {
        /// <summary>A rectangle of height h and width b whose centre lies z0 from the reference edge.</summary>
        public RectangleShape(double h, double b, double z0)
        {
            this.h = h;
            this.b = b;
            this.z0 = z0;
        }
    }
}
