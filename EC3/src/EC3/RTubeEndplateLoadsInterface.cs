using EC3.Data;


namespace EC3 
{
	namespace FormApp
	{
		namespace Interface
		{
			/// <summary>Interface of the page EC3.App.RTubeEndplateLoadsPage</summary>
			public interface RTubeEndplateLoadsInterface
			{
			}
		}
	}
}
