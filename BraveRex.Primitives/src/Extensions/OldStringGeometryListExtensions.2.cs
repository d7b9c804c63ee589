/*
 * Helpers for lists of name and label pairs: one groups the pairs by name into a lookup, keeping
 * every label under a repeated name in list order; the other appends one pair.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using BraveRex.Controls.OldPrimitives;

namespace BraveRex.Extensions
{
    public static class OldStringGeometryListExtensions
    {
        public static ILookup<string, LabelDescription> GetLabelsLookup(this IEnumerable<KeyValuePair<string, LabelDescription>> labels)
        {
            return labels.ToLookup(kvp => kvp.Key, kvp => kvp.Value);
        }

        public static void Add(this IList<KeyValuePair<string, LabelDescription>> geometryList, string name, LabelDescription label)
        {
            // BeginInvoke only queues this check on the application's dispatcher, so the append
            // below runs before the check does.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                Contract.Requires<ArgumentNullException>(geometryList != null);
            }));

            // This calls the list's own Add for a single pair, not this extension, and a repeated
            // name is appended again.
            geometryList.Add(new KeyValuePair<string, LabelDescription>(name, label));
        }
    }
}
