using System.Collections.Generic;

namespace BraveRex.Reporting
{
    /// <summary>
    /// A dictionary that keeps a list of values under each key; HTMLParser.ReplacementCash keeps
    /// the replacement keys found in each template text under the text's hash.
    /// </summary>
    public class MultiMap<TKey, TValue>
    {
        private readonly Dictionary<TKey, List<TValue>> _lists = new Dictionary<TKey, List<TValue>>();

        public List<TValue> this[TKey key]
        {
            get { return _lists[key]; }
        }

        public bool HasKey(TKey key)
        {
            return _lists.ContainsKey(key);
        }

        public void Add(TKey key, TValue value)
        {
            List<TValue> list;
            if (!_lists.TryGetValue(key, out list))
            {
                list = new List<TValue>();
                _lists.Add(key, list);
            }
            list.Add(value);
        }

        public void Clear()
        {
            _lists.Clear();
        }
    }
}
