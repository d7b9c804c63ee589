using System;

namespace BraveRex.Data.Personalization
{
	/// <summary>
	/// The items that the personalization page offers, by name: the date, the logo, and texts.
	/// </summary>
	public static class PersonalizationRegistry
	{
		public static readonly string DateName = "Date";
		public static readonly string LogoName = "Logo";

		public class TypeResolver
		{
			/// <summary>
			/// The type of value an item of this name holds: a date, the logo's image bytes, or
			/// else text.
			/// </summary>
			public Type ResolveType(string name)
			{
				if (name == DateName)
					return typeof(DateTime);
				if (name == LogoName)
					return typeof(byte[]);
				return typeof(string);
			}

			/// <summary>
			/// The caption printed for an item is its name.
			/// </summary>
			public static string GetCaption(string name)
			{
				return name;
			}
		}
	}
}
