/*
 * Entries are ordered by integer key, and each pairs a name with a PersonalizationItem.
 */
using System.Collections.Generic;

namespace BraveRex.Data.Personalization
{
    public class PersonalizationList : SortedList<int, KeyValuePair<string, PersonalizationItem>> 
    {
    }
}
