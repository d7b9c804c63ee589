using System.Collections.Generic;
using System.Linq;
using BraveRex.Controls.OldPrimitives;

namespace BraveRex.Extensions
{
    /// <summary>
    /// Provides extension methods that support List of StringGeometry pairs
    /// </summary>
    public static class StringGeometryListExtensions
    {
        /// <summary>
        /// Creates a text2geometry lookup from the StringGeometry List
        /// </summary>
        /// <param name="labelList">The geometry list.</param>
        public static ILookup<string, LabelDescription> GetLabelsLookup(this List<KeyValuePair<string, LabelDescription>> labelList)
        {
            // Duplicate names stay as separate entries under one key, in list order; a name not in
            // the list gives an empty sequence, not an error.
            return labelList.ToLookup(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Add a StringGeometry pair to the List
        /// </summary>
        /// <param name="name">Name of the element</param>
        /// <param name="labelDescription">The label description.</param>
        public static void Add(this List<KeyValuePair<string, LabelDescription>> geometryList, string name, LabelDescription labelDescription)
        {
            // Appends without checking for an existing name, so repeated names are allowed and
            // kept.
            geometryList.Add(new KeyValuePair<string, LabelDescription>(name, labelDescription));
        }
    }
}
