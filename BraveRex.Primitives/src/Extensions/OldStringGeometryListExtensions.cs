namespace BraveRex.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using System.Windows;
    using System.Windows.Threading;
    using BraveRex.Controls.OldPrimitives;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Extension methods for lists of named label descriptions
    /// </summary>
    public static class OldStringGeometryListExtensions
    {
        /// <summary>
        /// Transforms KeyValuePair collection to ILookup to be able to retrieve drawing by its name
        /// </summary>
        /// <param name="labels">Geometry key-value pair with layer name and optional geometry within</param>
        /// <returns>ILookup with layer elements</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILookup<string, LabelDescription> GetLabelsLookup(this IEnumerable<KeyValuePair<string, LabelDescription>> labels)
        {
            // Names can repeat, so each name maps to all its labels in input order. Looking up a
            // name that is not present gives an empty sequence rather than throwing.
            return labels.ToLookup(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Adds an element to a collection
        /// </summary>
        /// <param name="geometryList">The collection</param>
        /// <param name="name">Geometry name to be added</param>
        /// <param name="label">Geometry to be added</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(this IList<KeyValuePair<string, LabelDescription>> geometryList, string name, LabelDescription label)
        {
            Application.Current.Dispatcher.BeginInvoke(
                DispatcherPriority.Normal,
                new Action(
                    () =>
                        {
                            Contract.Requires<ArgumentNullException>(geometryList != null);
                        }));
            // The pair is always appended and never replaces an entry with the same name.
            // GetLabelsLookup later groups those duplicates under one key.
            geometryList.Add(new KeyValuePair<string, LabelDescription>(name, label));
        }
    }
}
