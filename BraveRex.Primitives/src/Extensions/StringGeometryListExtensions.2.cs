/*
 * Builds lookups keyed by name from lists of name/value pairs, and adds name-plus-value entries to
 * such lists for geometries, pens and labels. ToLookup groups entries instead of rejecting
 * repeated names, so duplicates added through Add stay in both the list and the lookup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace BraveRex.Extensions
{
    using ILabel = Controls.Primitives.ILabel;

    public static class StringGeometryListExtensions
    {
        /// <summary>
        /// Entries that share a key are grouped in their list order. Looking up a name that was
        /// never added gives an empty sequence, not an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILookup<string, Geometry> GetGeometriesLookup(
            this IEnumerable<KeyValuePair<string, Geometry>> geometries) =>
                geometries.ToLookup(kvp => kvp.Key, kvp => kvp.Value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILookup<string, ILabel> GetLabelsLookup(
            this IEnumerable<KeyValuePair<string, ILabel>> labels) =>
            labels.ToLookup(kvp => kvp.Key, kvp => kvp.Value);
        /// <summary>
        /// The name is not checked against existing entries, so adding the same name twice keeps
        /// both pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(this IList<KeyValuePair<string, Geometry>> geometryList, string name, Geometry geometry)
        => geometryList.Add(new KeyValuePair<string, Geometry>(name, geometry));
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(this IList<KeyValuePair<string, Pen>> geometryList, string name, Pen pen)
            => geometryList.Add(new KeyValuePair<string, Pen>(name, pen));
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(this IList<KeyValuePair<string, ILabel>> geometryList, string name, ILabel label)
            => geometryList.Add(new KeyValuePair<string, ILabel>(name, label));
    }
}
