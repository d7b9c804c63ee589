/*
 * Bundles an apex helper's inputs as public fields; CalcHelperApex reads Profile1, Plate, Welding,
 * Forces, CodeParameters and both stiffener sets for its welds.
 */
namespace EC3.Calc.CalcHelper
{
    public class CalcHelperInputApex : BaseCalHelperInput
    {
        public Welding Welding;
        public Shiftting Shiftting;
        public Plate Plate;
        public Forces Forces;
        public Profile Profile1;
        public Profile Profile2;
        public Bolt Bolt;
        public CodeParameters CodeParameters;
        public BeamStiffeners UpStiffeners;
        public BeamStiffeners BotStiffeners;
    }
}
