/*
 * Builds and draws two bolt patterns on a canvas from the bolt and plate data, scaling every
 * length by unitFactor. One pattern is anchored on leftPlate's second path point and drawn in left
 * view; the other is anchored on extraPlate9's second path point and drawn in front view. Both
 * share the same spacing collections and use RotatePoint as scale origin, so both plates need at
 * least two path points before AddDimensions runs.
 */
using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using BraveRex;

namespace EC3.Draw
{
    /// <summary>
    /// 负责绘制牛腿的类
    /// </summary>
    public partial class ApexImageGenerator : ImageGeneratorBase
    {
        #region 私有属性

        /// <summary>
        /// 螺栓孔图形的旋转中心
        /// </summary>
        private Point RotatePoint
        {
            // Returns a fresh copy of the startPoint field; the local startPoint declared in
            // AddDimensions does not affect it.
            get { return new Point(startPoint.X, startPoint.Y); }
        }

        #endregion

        #region 私有成员函数

        /// <summary>
        /// 生成并绘制螺栓孔图形
        /// </summary>
        /// <param name="canvas">图形添加到的画布</param>
        /// <param name="apexData">牛腿工程数据</param>
        private void AddDimensions(Canvas canvas, ApexData apexData)
        {
            //远离支撑构件一侧的螺栓孔的定位点
            Point startPointOnRib = new Point();
            startPointOnRib.X = leftPlate.PathPoints[1].X;
            startPointOnRib.Y = leftPlate.PathPoints[1].Y + apexData.Bolt.DistanceUpper * unitFactor;

            EC3Collection<double> spaceFromFirstEdge = new EC3Collection<double>();
            EC3Collection<double> spaceFromSecondEdge = new EC3Collection<double>();
            // Each spacing is scaled, e.g. spaces 50 and 60 with unitFactor 2 become 100 and 120.
            for (int i = 0; i < apexData.Bolt.ListSpaces.Count; ++i)
            {
                spaceFromFirstEdge.Add(apexData.Bolt.ListSpaces[i] * unitFactor);
            }
            // The second direction holds the bolt width as its single spacing.
            spaceFromSecondEdge.Add(apexData.Bolt.Width * unitFactor);

            leftBoltmap = new Boltmap(startPointOnRib, Boltmap.BoltmapType.IrregularMap,
                spaceFromFirstEdge, spaceFromSecondEdge, apexData.Bolt.Diameter);
            leftBoltmap.BoltDiam = apexData.Bolt.Diameter;
            leftBoltmap.HoleDiam = apexData.Bolt.Diameter;
            leftBoltmap.HeadDiam = apexData.Bolt.HeadDiameter;
            // Bolt length spans both plate thicknesses, scaled.
            leftBoltmap.Length = apexData.Plate1.Thickness * unitFactor +
                                                               apexData.Plate2.Thickness * unitFactor;
            leftBoltmap.View = Boltmap.ViewType.Left;
            leftBoltmap.ScaleTransOrigin = RotatePoint;
            leftBoltmap.StrockeThickness = strokeThickness;
            leftBoltmap.Draw(canvas);

            //靠近支撑构件一侧的螺栓孔的定位点
            Point startPoint = new Point(extraPlate9.PathPoints[1].X, extraPlate9.PathPoints[1].Y);
            double edgeSpace = apexData.Bolt.Width * unitFactor;

            // Total scaled spacing; with 100 and 120 it is 220, so the anchor moves down by 110.
            double leftSpace = 0;
            for (int i = 0; i < apexData.Bolt.ListSpaces.Count; ++i)
            {
                leftSpace += apexData.Bolt.ListSpaces[i] * unitFactor;
            }
            // Offsets the anchor by half the width and half the total spacing.
            startPoint.X += apexData.Bolt.DistanceSide * unitFactor + edgeSpace / 2;
            startPoint.Y += apexData.Bolt.DistanceUpper * unitFactor + leftSpace / 2;

            rightBoltmap = new Boltmap(startPoint, Boltmap.BoltmapType.IrregularMap,
                spaceFromFirstEdge, spaceFromSecondEdge, apexData.Bolt.Diameter);
            rightBoltmap.BoltDiam = apexData.Bolt.Diameter;
            rightBoltmap.View = Boltmap.ViewType.Front;
            // RotatePoint reads the field, not this local startPoint.
            rightBoltmap.ScaleTransOrigin = RotatePoint;
            rightBoltmap.StrockeThickness = strokeThickness;
            rightBoltmap.Draw(canvas);
        }

        #endregion
    }
}
