namespace EC3.Validations
{
	public class StiffenersRule : CustomRuleBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StiffenersRule(string pageKey, string controlKey) : base(pageKey, controlKey)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Validation(double value)
		{
			// Accepts multiples of 2 or of 3: for example, 4, 9 and 0 pass, while 5 and the
			// fractional value 2.5 fail.
			if (value % 2.0 != 0.0 && value % 3.0 != 0.0)
			{
				return false;
			}
			return true;
		}
	}
}
