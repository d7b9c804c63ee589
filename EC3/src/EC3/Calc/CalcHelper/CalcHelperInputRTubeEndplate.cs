/*
 * Carries what CalcHelperRTubeEndplate reads: one plate, bolt set and welding serve both profiles,
 * Profile1 giving the main results and Profile2 the "Low" ones.
 */
namespace EC3.Calc.CalcHelper
{
    public class CalcHelperInputRTubeEndplate : BaseCalHelperInput
    {

        public Welding Welding;
        public Shiftting Shiftting;
        public Plate Plate;
        public Forces Forces;
        public Profile Profile1;
        public Profile Profile2;
        public Bolt Bolt;
        public CodeParameters CodeParameters;
        public ColBaseStiffeners ColBaseStiffeners;
    }
}
