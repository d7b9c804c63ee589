namespace EC3
{
	namespace FormApp
	{
		namespace Interface
		{
			/// <summary>Interface of the page EC3.App.RigidSupportPage</summary>
			public interface RigidSupportInterface
			{
				/// <summary>Gets the width of the steel bar</summary>
				/// <value>[mm]</value>
				double BarWidth{get;}

				/// <summary>Sets the design results</summary>
				/// <param name="results">Results of the calculation</param>
				void SetResults(bool results);

				/// <summary>Sets the design results of the welds</summary>
				/// <param name="results">Results of the calculation</param>
				void SetResultsWelds(bool results);

				/// <summary>Gets the design results</summary>
				/// <returns>True if the resistance is ok, otherwise false</returns>
				bool GetResults();

				/// <summary>Sets the checked state of the CheckBox "Flanges"</summary>
				/// <param name="check">True if the checkbox is true and false otherwise</param>
				void SetIsCheckedCheckBoxFlanges(bool check);

				/// <summary>Gets the checked state of the CheckBox "Flanges"</summary>
				/// <returns>True if the checkbox is true and false otherwise</returns>
				bool GetIsCheckedCheckBoxFlanges();
			}
		}
	}
}
