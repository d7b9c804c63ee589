/*
 * Range rule that limits a numeric control value to optional Min and Max bounds. The base
 * constructor registers it under its page and control keys. Setting either limit asks the
 * application, through the base Update, to refresh the bound control.
 */
namespace EC3.Validations
{
	public partial class CustomRule : CustomRuleBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CustomRule(string pageKey, string controlKey) : base(pageKey, controlKey)
		{
		}

		public double Min
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.min;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.min = value;
				base.Update();
			}
		}

		public double Max
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.max;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.max = value;
				base.Update();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Validation(double value)
		{
			// Both bounds are inclusive, and a bound set to NaN is skipped. For example, with min
			// 0 and max 10, the value 10 passes and 12 fails.
			if (!double.IsNaN(this.max) && value > this.max)
			{
				return false;
			}
			if (!double.IsNaN(this.min) && value < this.min)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Both limits start at 0.0, as the default for double fields, so both bounds apply until
		/// they are set; assign double.NaN to switch one off.
		/// </summary>
		private double min;

		private double max;
	}
}
