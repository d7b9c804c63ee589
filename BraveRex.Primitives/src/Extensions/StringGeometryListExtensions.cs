/*
 * Builds grouped lookups from ordered name/value pair lists of geometries and labels, and lets
 * callers append geometry, pen or label pairs by name. Because the pairs live in lists rather than
 * dictionaries, one name may map to several values.
 */
namespace BraveRex.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    using BraveRex.Controls.Primitives;

    public static class StringGeometryListExtensions
    {
        public static ILookup<string, Geometry> GetGeometriesLookup(
            this IEnumerable<KeyValuePair<string, Geometry>> geometries )
        {
            // ToLookup groups every geometry sharing a name under one key in list order; an absent
            // name gives an empty sequence instead of throwing.
            return geometries.ToLookup( kvp => kvp.Key, kvp => kvp.Value );
        }

        public static ILookup<string, ILabel> GetLabelsLookup(
            this IEnumerable<KeyValuePair<string, ILabel>> labels )
        {
            return labels.ToLookup( kvp => kvp.Key, kvp => kvp.Value );
        }

        /// <summary>
        /// An existing name is not replaced; the new pair is appended after it.
        /// </summary>
        public static void Add(
            this IList<KeyValuePair<string, Geometry>> geometryList,
            string name, Geometry geometry )
        {
            geometryList.Add( new KeyValuePair<string, Geometry>( name, geometry ) );
        }

        public static void Add(
            this IList<KeyValuePair<string, Pen>> geometryList,
            string name, Pen pen )
        {
            geometryList.Add( new KeyValuePair<string, Pen>( name, pen ) );
        }

        public static void Add(
            this IList<KeyValuePair<string, ILabel>> geometryList,
            string name, ILabel label )
        {
            geometryList.Add( new KeyValuePair<string, ILabel>( name, label ) );
        }
    }
}
