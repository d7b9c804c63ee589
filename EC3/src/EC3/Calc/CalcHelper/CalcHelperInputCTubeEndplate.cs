/*
 * Input for a joint of two tubes sharing one plate, weld sizes, forces and bolts: Profile1 is
 * paired with the Up stiffeners, Profile2 with the Low ones.
 */
namespace EC3.Calc.CalcHelper
{
    public class CalcHelperInputCTubeEndplate : BaseCalHelperInput
    {
        public Welding Welding;
        public Shiftting Shiftting;
        public Plate Plate;
        public Forces Forces;
        public Profile Profile1;
        public Profile Profile2;
        public Bolt Bolt;
        public CodeParameters CodeParameters;
        public ColBaseStiffeners ColBaseStiffenersUp;
        public ColBaseStiffeners ColBaseStiffenersLow;
    }
}
