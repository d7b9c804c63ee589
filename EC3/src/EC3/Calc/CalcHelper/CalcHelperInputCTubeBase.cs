/*
 * Plain data holder that carries one tube's profile, base plate, weld sizes, forces, code
 * parameters and stiffeners into the weld calculation.
 */
namespace EC3.Calc.CalcHelper
{
    public class CalcHelperInputCTubeBase : BaseCalHelperInput
    {
        public Welding Welding;
        public Plate Plate;
        public Forces Forces;
        public Profile Profile;
        public CodeParameters CodeParameters;
        public ColBaseStiffeners ColBaseStiffeners;
    }
}
