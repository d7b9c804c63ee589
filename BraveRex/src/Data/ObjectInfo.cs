using System;
using System.Linq.Expressions;

namespace BraveRex.Data
{
	/// <summary>
	/// Names of members of T, taken from expressions, so a rename reaches the names too.
	/// </summary>
	public static class ObjectInfo<T>
	{
		public static string GetPropertyName<TProperty>(Expression<Func<T, TProperty>> property)
		{
			return ((MemberExpression)property.Body).Member.Name;
		}
	}
}
