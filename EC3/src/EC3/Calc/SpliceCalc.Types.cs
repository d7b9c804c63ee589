using System;
using System.Collections.Generic;
using BraveRex.Converters;
using EC3.Calc.CalcHelper;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class SpliceCalc
    {
        internal partial class GFGGMJFFOHDBONEHALBNIBBHPPJKFBMPKDHH
        {
        }

        internal partial class IFALPECECNJJMNJBHNABBCFOLMCAEBDJBBOE
        {
        }

        internal partial class MHBIGDLEGEFJHMDJNLFIGNHIHAALCCBFKBDE
        {
        }

        internal partial class SpliceBendingIF : SpliceIF
        {
            public double ElasticModulus;
            public double MomentResistance;
            public double MomentUtilization;
            public double NetInertia;
            public double NetModulus;
            public double NetMomentResistance;
            public double NetMomentUtilization;
            public double NetShearArea;
            public double ShearArea;
            public double ShearResistance;
            public double ShearUtilization;
        }

        internal partial class SpliceIF
        {
            public double AxialForce;
            public double FractureUtilization;
            public double GrossArea;
            public double GrossYieldResistance;
            public double NetArea;
            public double NetFractureResistance;
            public double YieldUtilization;
        }

        private static double AbsoluteValue(double value) { return Math.Abs(value); }
        private static double Minimum(double a, double b) { return Math.Min(a, b); }
        private static double SquareRoot(double value) { return Math.Sqrt(value); }
        private static int GetCount(List<double> values) { return values.Count; }

        /// <summary>A length of the data (m) as the checks use it (mm).</summary>
        private static double ToDesignLength(double value) { return Units.ValueToMilli(value); }
        private static double ToMillimeter(double value) { return Units.ValueToMilli(value); }
        private static double ToMilli(double value, int decimals = 2) { return Math.Round(Units.ValueToMilli(value), decimals); }

        /// <summary>A stress of the data (Pa) in kN/mm² (GPa), as the checks take forces in kN.</summary>
        private static double ConvertStress(double value) { return Units.ValueToGiga(value); }
        private static double ConvertStrength(double value) { return Units.ValueToMega(value); }

        /// <summary>A force in N as the results show it (kN).</summary>
        private static double ToForceUnit(double value) { return Units.ValueToKilo(value); }

        private static double GetQuantityValue(DataCell value) { return (double)value; }
        private static DataCell GetYieldStrength(Material material) { return material.Resistance; }
        private static DataCell GetUltimateStrength(Material material) { return material.Maximum; }
        private static double GetBoltUltimateStrength(BoltClass boltClass) { return boltClass.TensRes; }
        private static BoltDiameterSelector GetBoltSelector(BoltData bolt) { return bolt.BoltDiameter; }
        private static BoltClassSelector GetBoltClassSelector(BoltData bolt) { return bolt.BoltClass; }
        private static double GetEndDistance(BoltData bolt) { return bolt.DistanceSideRight; }
        private static double GetOtherEndDistance(BoltData bolt) { return bolt.DistanceSide; }
        private static double GetFirstEdgeDistance(BoltData bolt) { return bolt.DistanceUpper; }
        private static double GetSecondEdgeDistance(BoltData bolt) { return bolt.DistanceLower; }
        private static double GetSecondMoment(CSection section) { return section.GetJy0(); }
        private static void RemoveShape(CSection section, RectangleShape hole) { section.AddHole(hole); }

        /// <summary>
        /// A cover plate as the section and bearing steps read a plate, its Width across the force
        /// along the beam: its Height runs across the beam (the web plate's Eswu + Height + Eswl =
        /// the beam's height, the flange plate's Esf1 + Height + Esf1 = the flange's width, its bolt
        /// rows laid over it), its Width along the beam (A + 2 Eswh or A + 2 Esf2).
        /// </summary>
        private static PlateData PlateAcross(PlateData cover)
        {
            PlateData plate = new PlateData();
            plate.SetDimensions(cover.Width, cover.Height, cover.Thickness);
            return plate;
        }
    }
}
