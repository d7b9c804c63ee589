/*
 * Bundles the column-base inputs that CalcHelperColBase reads for its anchor-bolt rows, T-stub
 * groups and welds.
 */
namespace EC3.Calc.CalcHelper {
	public class CalcHelperInputColBase : BaseCalHelperInput {
		public Welding Welding;
		public Plate Plate;
		public Forces Forces;
		public Profile Profile;
		public CodeParameters CodeParameters;
		public Bolt AnchorBolt;
		public Shiftting Shiftting;
		public ColBaseStiffeners ColBaseStiffeners;
	}
}
