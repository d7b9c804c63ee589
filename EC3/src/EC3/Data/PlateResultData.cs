/*
 * Builds a report-ready snapshot of a plate, with its height, width, diameter and thickness in
 * millimetres, its yield strength converted to mega units, and its material name. Each number is
 * rounded to two decimals and wrapped in a ResultDouble. Both constructors first set every value
 * to zero and the name to empty, so a result always exists. The second constructor then overwrites
 * those defaults from the plate and its material.
 */
using BraveRex.Data;
using BraveRex.Converters;
using EC3.Reports;

namespace EC3.Data
{
    public class PlateResultData
    {
        public string MaterialName { get; set; }
        public ResultDouble Hp { get; set; }
        public ResultDouble Bp { get; set; }
        public ResultDouble Dp { get; set; }
        public ResultDouble Tp { get; set; }
        public ResultDouble Fyp { get; set; }

        public PlateResultData()
        {
            //Create empty result
            MaterialName = string.Empty;
            Hp = new ResultDouble(0);
            Bp = new ResultDouble(0);
            Dp = new ResultDouble(0);
            Tp = new ResultDouble(0);
            Fyp = new ResultDouble(0);
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            ReflectiveProtectionAgainstNull.ExchangeNullPropertiesToDefaultResultDouble(this);
        }

        public PlateResultData(PlateData plate, Material plateMaterial)
        {
            //Create empty result
            MaterialName = string.Empty;
            Hp = new ResultDouble(0);
            Bp = new ResultDouble(0);
            Dp = new ResultDouble(0);
            Tp = new ResultDouble(0);
            Fyp = new ResultDouble(0);
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();

            // If either argument is null, the zeroed defaults stay, so the result shows zeros
            // instead of throwing.
            if (plate != null && plateMaterial != null)
            {
                Hp = new ResultDouble(System.Math.Round(plate.Height.ValueToMilli(), 2));
                Bp = new ResultDouble(System.Math.Round(plate.Width.ValueToMilli(), 2));
                Dp = new ResultDouble(System.Math.Round(plate.Diameter.ValueToMilli(), 2));
                Tp = new ResultDouble(System.Math.Round(plate.Thickness.ValueToMilli(), 2));

                MaterialName = plateMaterial.Name;
                // Resistance is looked up for this plate's thickness, then converted and rounded,
                // so a converted value of 235.004 is stored as 235.
                Fyp = new ResultDouble(System.Math.Round(plateMaterial.GetResistance(plate.Thickness).ValueToMega(), 2));
            }
        }
    }
}
