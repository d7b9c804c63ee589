/*
 * Computes the checks on a bolted splice plate: tension on the gross and net section, combined
 * axial, bending and shear on the net section, and bolt-hole bearing resistance. getNetSection
 * sends a purely axial load to getNetSectionResistance. Otherwise it fills the areas and moduli
 * itself, then the moment and shear results, all written into the result object passed in. Both
 * bearing methods use the same k1 and αb formula. They differ only in which end distance they read
 * and in whether each edge distance is enlarged by half the width difference between member and
 * cover plate. Every method starts with the same guard call: the section methods then return
 * without writing result, and the bearing methods skip their spacing search.
 */
using EC3.Calc.CalcHelper;
using EC3.Data;
using BraveRex;
using BraveRex.Converters;
using System;
using System.Linq;

namespace EC3.Calc
{
    /// <summary>
    /// 拼接计算
    /// </summary>
    public partial class SpliceCalc : BaseCalc
    {
        /// <summary>
        /// 盖板受拉毛截面与净截面计算
        /// </summary>
        /// <param name="axialForce">轴力设计值</param>
        /// <param name="holeDiameter">螺栓孔径</param>
        /// <param name="numBoltRows">螺栓行数</param>
        /// <param name="plate">PlateData 对象，盖板的宽度和厚度</param>
        /// <param name="material">BraveRex.Data.Material 对象，材料的 fy 和 fu</param>
        /// <param name="gammaM0">截面抗力分项系数 γM0</param>
        /// <param name="gammaM2">净截面抗力分项系数 γM2</param>
        /// <param name="result">保存计算结果的 SpliceIF 对象</param>
        private void getNetSectionResistance(double axialForce, double holeDiameter, int numBoltRows, PlateData plate, BraveRex.Data.Material material,
            double gammaM0, double gammaM2, SpliceIF result)
        {
            // When this call returns true the method exits before any property is set, so result
            // keeps whatever values it already held.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(600))
            {
                return;
            }

            double width = ToDesignLength(GetPlateWidth(plate));
            double thickness = ToDesignLength(GetPlateThickness(plate));
            double fy = ConvertStress(GetQuantityValue(GetYieldStrength(material)));
            double fu = ConvertStress(GetQuantityValue(GetUltimateStrength(material)));

            // Worked example: width 200, thickness 10, two rows of 22 holes give GrossArea 2000
            // and NetArea 2000 − 2 × 22 × 10 = 1560. The deduction assumes one hole per row across
            // the plate.
            result.GrossArea = width * thickness;
            result.NetArea = result.GrossArea - numBoltRows * holeDiameter * thickness;
            result.AxialForce = axialForce;
            result.GrossYieldResistance = result.GrossArea * fy / gammaM0;
            result.NetFractureResistance = 0.9 * result.NetArea * fu / gammaM2;
            // Utilizations divide the force magnitude by the resistance, so tension and
            // compression give the same ratio. A zero resistance makes the double division yield
            // infinity or NaN rather than throw.
            result.YieldUtilization = AbsoluteValue(result.AxialForce) / result.GrossYieldResistance;
            result.FractureUtilization = AbsoluteValue(result.AxialForce) / result.NetFractureResistance;
        }

        /// <summary>
        /// 净截面计算（轴力、弯矩和剪力）
        /// </summary>
        /// <param name="axialForce">轴力设计值</param>
        /// <param name="shearForce">剪力设计值</param>
        /// <param name="bendingMoment">弯矩设计值</param>
        /// <param name="boltData">BoltData 对象，螺栓的边距和间距</param>
        /// <param name="holeDiameter">螺栓孔径</param>
        /// <param name="numBoltRows">螺栓行数</param>
        /// <param name="plate">PlateData 对象，盖板的宽度和厚度</param>
        /// <param name="material">BraveRex.Data.Material 对象，材料的 fy 和 fu</param>
        /// <param name="gammaM0">截面抗力分项系数 γM0</param>
        /// <param name="gammaM2">净截面抗力分项系数 γM2</param>
        /// <param name="result">保存计算结果的 SpliceBendingIF 对象</param>
        private void getNetSection(double axialForce, double shearForce, double bendingMoment, BoltData boltData, double holeDiameter, int numBoltRows,
            PlateData plate, BraveRex.Data.Material material, double gammaM0, double gammaM2, SpliceBendingIF result)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(604))
            {
                return;
            }

            double width = ToDesignLength(GetPlateWidth(plate));
            double thickness = ToDesignLength(plate.Thickness);
            double fy = Units.ValueToGiga(GetQuantityValue(GetYieldStrength(material)));
            double fu = ConvertStress(GetQuantityValue(GetUltimateStrength(material)));

            // Only an axial force with a moment below 1e-10 takes the tension-only path, and then
            // the moment, modulus and shear fields of result stay unset. Zero force with zero
            // moment falls through to the general path.
            if (AbsoluteValue(axialForce) > 1e-10 && AbsoluteValue(bendingMoment) < 1e-10)
            {
                getNetSectionResistance(axialForce, holeDiameter, numBoltRows, plate, material, gammaM0, gammaM2, result);
                return;
            }

            double grossArea = width * thickness;
            // Plate modulus b²t/6 for bending across its width, e.g. 300² × 10 / 6 = 150000.
            double elasticModulus = width * width * thickness / 6d;

            // Full net-section properties are rebuilt only where the holes count, that is unless
            // 0.9 Anet fu / γM2 >= A fy / γM0 (EN 1993-1-1, 6.2.5(4)). The test reads GrossArea and
            // NetArea already stored on result, so they must be filled before this call. When the
            // test passes, the holes need not be allowed for and NetModulus is the gross modulus.
            result.NetModulus = elasticModulus;
            // Example: if fy/fu is 0.72 and γM2/γM0 is 1.25, the right side is 0.9. A
            // NetArea/GrossArea of 0.78 gives 0.702 on the left, so the block runs and the holes
            // are deducted.
            if (!(0.9 * result.NetArea / result.GrossArea >= fy * gammaM2 / (fu * gammaM0)))
            {
                // 受拉区宽度
                int holesInTension = 0;
                double tensionWidth = width;
                // These are the linear edge stresses N/A + M/W and N/A − M/W at the two plate
                // edges.
                double stressSum = axialForce / grossArea + bendingMoment / elasticModulus;
                double stressDifference = axialForce / grossArea - bendingMoment / elasticModulus;

                // When the edge stresses differ in sign, the tension width is found by linear
                // interpolation, e.g. stresses 100 and −50 over width 300 give 100 × 300 / 150 =
                // 200. When both have the same sign, tensionWidth stays the full width.
                if (stressSum > 1e-10 && stressDifference < 1e-10)
                {
                    tensionWidth = stressSum * width / (stressSum + AbsoluteValue(stressDifference));
                }
                if (stressSum < 1e-10 && stressDifference > 1e-10)
                {
                    tensionWidth = stressDifference * width / (AbsoluteValue(stressSum) + stressDifference);
                }

                // From here GrossArea holds only the tension-zone area, and NetArea at the end of
                // this block is derived from it.
                result.GrossArea = tensionWidth * thickness;

                CSection section = new CSection();
                AddRectangle(section, width, thickness, 0.5 * width);

                // 扣除受拉区内的螺栓孔
                double position = ToDesignLength(GetFirstEdgeDistance(boltData));
                for (int row = 0; row < numBoltRows; row++)
                {
                    if (row == 0)
                    {
                        position += 0.5 * holeDiameter;
                    }
                    else
                    {
                        position += ToDesignLength(boltData.ListSpaces[row - 1]);
                    }

                    // The loop stops at the first row that lies at or beyond the tension width, so
                    // only the leading rows inside the tension zone are removed and counted.
                    if (!(tensionWidth > position))
                    {
                        break;
                    }

                    holesInTension++;
                    // The hole offset is measured from the opposite edge, e.g. width 300, edge 40,
                    // hole 22 gives position 51 and offset 300 − 51 + 11 = 260.
                    RectangleShape hole = new RectangleShape(holeDiameter, thickness, width - position + 0.5 * holeDiameter);
                    RemoveShape(section, hole);
                }

                result.NetArea = result.GrossArea - holesInTension * holeDiameter * thickness;
                result.NetInertia = GetSecondMoment(section);
                double centroid = section.Getz0();
                // The modulus uses the distance from the net centroid to the farther edge.
                result.NetModulus = result.NetInertia / Math.Max(centroid, width - centroid);
            }

            // 抗弯
            result.ElasticModulus = elasticModulus;
            // MomentResistance uses the full-plate modulus. NetMomentResistance uses NetModulus,
            // which equals it unless the hole test above failed.
            result.MomentResistance = elasticModulus * fy / gammaM0;
            result.MomentUtilization = ToDesignLength(AbsoluteValue(bendingMoment)) / result.MomentResistance;
            result.NetMomentResistance = result.NetModulus * fy / gammaM0;
            result.NetMomentUtilization = Units.ValueToMilli(AbsoluteValue(bendingMoment)) / result.NetMomentResistance;

            // 抗剪
            result.ShearArea = width * thickness;
            // Shear deducts every bolt row over the full depth regardless of the tension zone,
            // e.g. 300 × 10 − 3 × 22 × 10 = 2340, giving 2340 fy / (√3 γM0).
            result.NetShearArea = result.ShearArea - numBoltRows * holeDiameter * thickness;
            result.ShearResistance = result.NetShearArea * fy / (SquareRoot(3d) * gammaM0);
            result.ShearUtilization = AbsoluteValue(shearForce) / result.ShearResistance;
        }

        /// <summary>
        /// 螺栓孔壁承压计算
        /// </summary>
        /// <param name="boltData">螺栓的边距、间距和直径</param>
        /// <param name="plate">PlateData 对象，盖板的厚度</param>
        /// <param name="material">BraveRex.Data.Material 对象，材料的 fu</param>
        /// <param name="gammaM2">抗力分项系数 γM2</param>
        /// <returns>承压承载力</returns>
        private double getBoltDesign(BoltData boltData, PlateData plate, BraveRex.Data.Material material, double gammaM2)
        {
            // Both minima stay 0 when the guard call returns true, because the search below then
            // does not run.
            double minColumnSpacing = 0d;
            double minRowSpacing = 0d;

            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(608))
            {
                // Starting at 10000 lets the first listed spacing replace it. With an empty list
                // the minimum remains 10000.
                minColumnSpacing = 10000d;
                for (int column = 0; column < GetCount(boltData.ListSpacesColumn); column++)
                {
                    minColumnSpacing = Minimum(minColumnSpacing, boltData.ListSpacesColumn[column]);
                }

                minRowSpacing = 10000d;
                for (int row = 0; row < boltData.ListSpaces.Count; row++)
                {
                    minRowSpacing = Minimum(minRowSpacing, boltData.ListSpaces[row]);
                }

                minColumnSpacing = ToDesignLength(minColumnSpacing);
            }

            minRowSpacing = ToDesignLength(minRowSpacing);

            double endDistance = ToDesignLength(GetEndDistance(boltData));
            // Takes the smaller of the two edge distances as the governing edge distance for k1.
            double edgeDistance = Units.ValueToMilli(Math.Min(GetFirstEdgeDistance(boltData), GetSecondEdgeDistance(boltData)));
            double holeDiameter = GetHoleDiameter(GetBoltSelector(boltData).Selected);

            // k1 = min(2.5, 1.4 p/d0 − 1.7, 2.8 e/d0 − 1.7). For example, row spacing 70, edge 40
            // and hole 22 give 2.755 and 3.39, so k1 is capped at 2.5.
            double k1 = Minimum(2.5, 1.4 * (minRowSpacing / holeDiameter) - 1.7);
            k1 = Minimum(k1, 2.8 * (edgeDistance / holeDiameter) - 1.7);

            double fu = GetQuantityValue(GetUltimateStrength(material));
            // αb = min(1, bolt fu / plate fu, p/(3d0) − 0.25, e/(3d0)). Column spacing 70, end 50
            // and hole 22 give 0.81 and 0.758, so αb is 0.758 when the strength ratio exceeds it.
            double alphaB = Minimum(1d, GetBoltUltimateStrength(GetBoltClassSelector(boltData).Selected) / ConvertStrength(fu));
            alphaB = Minimum(alphaB, minColumnSpacing / (3d * holeDiameter) - 0.25);
            alphaB = Minimum(alphaB, endDistance / (3d * holeDiameter));

            // Bearing resistance is k1 αb fu d t / γM2, where d is the bolt diameter. The product
            // is converted to force units before division by γM2.
            return ToForceUnit(k1 * alphaB * ConvertStrength(fu) * ToDesignLength(GetPlateThickness(plate)) * boltData.Diameter) / gammaM2;
        }

        /// <summary>
        /// 盖板螺栓孔壁承压计算（考虑盖板与构件的宽度差）
        /// </summary>
        /// <param name="boltData">螺栓的边距、间距和直径</param>
        /// <param name="plate">PlateData 对象，盖板的宽度和厚度</param>
        /// <param name="material">BraveRex.Data.Material 对象，材料的 fu</param>
        /// <param name="gammaM2">抗力分项系数 γM2</param>
        /// <param name="sectionWidth">构件宽度</param>
        /// <returns>承压承载力</returns>
        private double getCoverPlateBoltDesign(BoltData boltData, PlateData plate, BraveRex.Data.Material material, double gammaM2, double sectionWidth)
        {
            double minColumnSpacing = 0d;
            double minRowSpacing = 0d;

            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(612))
            {
                minColumnSpacing = 10000d;
                for (int column = 0; column < GetCount(boltData.ListSpacesColumn); column++)
                {
                    minColumnSpacing = Math.Min(minColumnSpacing, boltData.ListSpacesColumn[column]);
                }

                minRowSpacing = 10000d;
                for (int row = 0; row < GetCount(boltData.ListSpaces); row++)
                {
                    minRowSpacing = Minimum(minRowSpacing, boltData.ListSpaces[row]);
                }

                minColumnSpacing = ToDesignLength(minColumnSpacing);
            }

            minRowSpacing = ToDesignLength(minRowSpacing);

            // Unlike getBoltDesign, this method reads the other end distance of the bolt group.
            double endDistance = ToDesignLength(GetOtherEndDistance(boltData));
            // Half the width excess of the member over the cover plate is added to each edge
            // distance, e.g. member 300 and plate 260 give 20. Edges 40 and 45 then become 60 and
            // 65, and 60 governs.
            double overhang = (sectionWidth - GetPlateWidth(plate)) / 2d;
            double edgeDistance = ToDesignLength(Minimum(GetFirstEdgeDistance(boltData) + overhang, GetSecondEdgeDistance(boltData) + overhang));
            double holeDiameter = GetHoleDiameter(GetBoltSelector(boltData).Selected);

            double k1 = Minimum(2.5, 1.4 * (minRowSpacing / holeDiameter) - 1.7);
            k1 = Minimum(k1, 2.8 * (edgeDistance / holeDiameter) - 1.7);

            double fu = GetQuantityValue(GetUltimateStrength(material));
            double alphaB = Minimum(1d, GetBoltUltimateStrength(GetBoltClassSelector(boltData).Selected) / ConvertStrength(fu));
            alphaB = Math.Min(alphaB, minColumnSpacing / (3d * holeDiameter) - 0.25);
            alphaB = Minimum(alphaB, endDistance / (3d * holeDiameter));

            // Same bearing formula as getBoltDesign, using the cover plate thickness and the
            // enlarged edge distance.
            return ToForceUnit(k1 * alphaB * Units.ValueToMega(fu) * ToDesignLength(plate.Thickness) * GetDiameter(boltData)) / gammaM2;
        }
    }
}
