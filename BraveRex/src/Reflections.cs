/*
 * Walks a dot-separated property path through an object by reflection and returns the last value
 * reached, or null. The static constructor sets the separator to '.' before any lookup runs. Each
 * path segment reads a public property from the value the previous segment produced.
 */
using System;
using System.Reflection;

namespace BraveRex
{

    /// <summary>
    /// Доступ к значениям свойств объектов по их именам
    /// </summary>
    public static class Reflections
    {

        static char[] nameSeparator;

        static Reflections()
        {
            if (nameSeparator == null)
            {
                nameSeparator = new char[1];
            }

            nameSeparator[0] = '.';
        }


        /// <summary> 
        /// Извлечь данные по цепочке вложенных имен свойств 
        /// </summary> 
        /// <param name="data">входные данные</param> 
        /// <param name="propertyName">имя свойства</param> 
        /// <returns>значение свойства или <c>null</c> если свойства нет</returns> 
        public static object GetPropertyData(object data, string propertyName)
        {
            object result = null;
            bool result_ = data != null && propertyName != null;

            if (result_)
            {

                // Empty entries are dropped, so "A..B" is read as "A.B", and "" or "." gives no
                // names and null.
                var names = propertyName.Split(nameSeparator, StringSplitOptions.RemoveEmptyEntries); result_ = names.Length > 0;

                if (result_)
                {
                    for (int i = 0; i < names.Length && result_; i++)
                    {
                        // The runtime type of the current value is used at each step, so
                        // properties declared only on a derived type are found.
                        Type type = data.GetType();

                        result_ = type != null;

                        if (result_)
                        {
                            PropertyInfo propInfo = type.GetProperty(names[i]);

                            result_ = propInfo != null;

                            if (result_)
                            {
                                data = propInfo.GetValue(data, null);
                                // A null value at any step ends the walk with null. For
                                // "Owner.Name" with Owner null, the result is null, the same as
                                // for a missing property.
                                result_ = data != null;
                            }
                        }
                    }

                    if (result_) result = data;
                }

            }

            return result;
        }

    }

}
