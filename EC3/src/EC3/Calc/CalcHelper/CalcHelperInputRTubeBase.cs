/*
 * Bundles the inputs that CalcHelperRTubeBase reads in its constructor to lay out anchor bolt
 * rows, their tension groups and welds.
 */
namespace EC3.Calc.CalcHelper
{
    public class CalcHelperInputRTubeBase : BaseCalHelperInput
    {
        public Welding Welding;
        public Plate Plate;
        public Forces Forces;
        public Bolt AnchorBolt;
        public Profile Profile;
        public CodeParameters CodeParameters;

        public Shiftting Shiftting;
        public ColBaseStiffeners ColBaseStiffeners;
    }
}
