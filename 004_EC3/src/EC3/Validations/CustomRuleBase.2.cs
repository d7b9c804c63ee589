namespace EC3.Validations
{
	public partial class CustomRuleBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		partial void UpdateControl()
		{
			App.UpdateControl(this.controlKey, this.pageKey);
		}
	}
}
