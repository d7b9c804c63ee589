namespace EC3.Calc.CalcHelper {
	using System.Xml.Serialization;

	//Ec3计算类
	public class CalcHelperBCF : CalcHelperBase<CalcHelperInputBCF> {
		public CalcHelperBCF(CalcHelperInputBCF input) : base(input)
		{
		}

		ResultWelding resultWelding;
		
		/// <summary>
		/// Returns the held object itself, which is null until assigned.
		/// </summary>
		public ResultWelding getResultWelding() {
			return resultWelding;
		}
	}

	public class CalcHelperInputBCF : BaseCalHelperInput {
		public Welding Welding;
		public Shiftting Shiftting;
		public Plate Plate;
		public Forces Forces;
		public Profile Column;
		public Profile Beam;
		public Bolt Bolt;
		public CodeParameters CodeParameters;
		public BeamStiffeners UpStiffeners;
		public BeamStiffeners BotStiffeners;
	}
}
