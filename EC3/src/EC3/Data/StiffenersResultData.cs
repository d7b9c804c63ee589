/*
 * Captures a stiffener's geometry for reporting: height, length and web thickness in millimetres
 * rounded to two decimals, an angle passed in by the caller, and flange thickness and width. Every
 * value starts at zero. The parameterless constructor keeps those zeros, while the second fills
 * them from a StiffenerData.
 */
using BraveRex.Data;
using BraveRex.Converters;
using EC3.Reports;

namespace EC3.Data
{
    public class StiffenersResultData
    {
        public ResultDouble Hsl { get; set; }
        public ResultDouble Lsl { get; set; }
        public ResultDouble Twsl { get; set; }
        public ResultDouble Angle { get; set; }
        public ResultDouble Tfsl { get; set; }
        public ResultDouble Bfsl { get; set; }

        public StiffenersResultData()
        {
            //Create empty result
            Hsl = new ResultDouble(0);
            Lsl = new ResultDouble(0);
            Twsl = new ResultDouble(0);
            Angle = new ResultDouble(0);
            Tfsl = new ResultDouble(0);
            Bfsl = new ResultDouble(0);
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            ReflectiveProtectionAgainstNull.ExchangeNullPropertiesToDefaultResultDouble(this);
        }

        public StiffenersResultData(StiffenerData stiffener, ResultDouble angle)
        {
            //Create empty result
            Hsl = new ResultDouble(0);
            Lsl = new ResultDouble(0);
            Twsl = new ResultDouble(0);
            Angle = new ResultDouble(0);
            Tfsl = new ResultDouble(0);
            Bfsl = new ResultDouble(0);
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();

            // The stiffener argument must not be null, because its properties are read here
            // without a check, unlike the plate result's guarded path.
            Hsl = new ResultDouble((System.Math.Round(stiffener.Height.ValueToMilli(), 2)));
            Lsl = new ResultDouble((System.Math.Round(stiffener.Length.ValueToMilli(), 2)));
            Twsl = new ResultDouble((System.Math.Round(stiffener.Thickness.ValueToMilli(), 2)));
            // The caller's angle is stored as given, without millimetre conversion or rounding.
            Angle = angle;
            // Flange sizes are only read for flanged stiffeners. A stiffener without a flange
            // reports Tfsl and Bfsl as 0.
            if (stiffener.IsFalnge)
            {
                Tfsl = new ResultDouble(System.Math.Round(stiffener.FlangeThickness.ValueToMilli(), 2));
                Bfsl = new ResultDouble(System.Math.Round(stiffener.FlangeWidth.ValueToMilli(), 2));
            }
            else
            {
                Tfsl = new ResultDouble(0);
                Bfsl = new ResultDouble(0);
            }
        }
    }
}
