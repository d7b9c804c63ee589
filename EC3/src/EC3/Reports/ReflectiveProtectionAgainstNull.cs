/*
 * Uses reflection to replace each null public ResultDouble property on the given object with a
 * default ResultDouble.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using EC3.Data;

namespace EC3.Reports
{
	public class ReflectiveProtectionAgainstNull
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ExchangeNullPropertiesToDefaultResultDouble(object _object)
		{
			Type type = _object.GetType();
			PropertyInfo[] properties = type.GetProperties();
			// Created once, so every null property that gets replaced ends up sharing this same
			// instance.
			ResultDouble resultDouble = new ResultDouble();
			PropertyInfo[] array = properties;
			for (int i = 0; i < array.Length; i++)
			{
				PropertyInfo propertyInfo = array[i];
				// Only an exact ResultDouble type matches, so derived types are skipped, and
				// properties that already hold a value are left alone.
				if (propertyInfo.PropertyType == resultDouble.GetType() && Nullable.GetUnderlyingType(propertyInfo.PropertyType) == null && propertyInfo.GetValue(_object, null) == null)
				{
					propertyInfo.SetValue(_object, resultDouble, null);
				}
			}
		}
	}
}
