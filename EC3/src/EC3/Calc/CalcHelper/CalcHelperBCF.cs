namespace EC3.Calc.CalcHelper {
	using System.Xml.Serialization;

	//Ec3计算类
	public class CalcHelperBCF : CalcHelperBase<CalcHelperInputBCF> {
		public CalcHelperBCF(CalcHelperInputBCF input) : base(input)
		{
		}

		ResultWelding resultWelding;
		
		/// <summary>
		/// The welds of the beam to the end plate, with the beam's stiffeners, worked out when
		/// first asked for, then kept.
		/// </summary>
		public ResultWelding getResultWelding() {
			if (resultWelding == null)
				resultWelding = WeldingCalc(input.Beam, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.UpStiffeners, input.BotStiffeners);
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
