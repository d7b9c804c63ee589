/*
 * Holds a named string value with two independent flags, handled and valid, each read and written
 * through a property that does no checks.
 */
namespace CommunicationComponents
{
	public class ProviderContent
	{
		private string providerName;

		private string providerValue;

		private bool handled;

		private bool valid;

		public string Name
		{
			get
			{
				return providerName;
			}
			set
			{
				providerName = value;
			}
		}

		public string Value
		{
			get
			{
				return providerValue;
			}
			set
			{
				providerValue = value;
			}
		}

		public bool Handled
		{
			get
			{
				return handled;
			}
			set
			{
				handled = value;
			}
		}

		public bool Valid
		{
			get
			{
				return valid;
			}
			set
			{
				valid = value;
			}
		}

		/// <summary>
		/// The constructor sets only the name and value, so both flags start false until a caller
		/// sets them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProviderContent(string name, string value)
		{
			providerName = name;
			providerValue = value;
		}
	}
}
