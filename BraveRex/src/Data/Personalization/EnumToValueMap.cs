using System;
using System.Collections.Generic;

namespace BraveRex.Data.Personalization
{
	/// <summary>
	/// Pairs each value of an enumeration with its name, in the order the enumeration declares
	/// them, for the lists that offer the values.
	/// </summary>
	public class EnumToValueMap<T> : List<KeyValuePair<T, string>> where T : struct
	{
		public EnumToValueMap()
		{
			foreach (T value in Enum.GetValues(typeof(T)))
				Add(new KeyValuePair<T, string>(value, value.ToString()));
		}
	}
}
