using System;
using System.Linq;
using EC3.Converters;
using EC3.Data;
using Xunit;

namespace EC3.Tests.Pages
{
    public class ConvertersTests
    {
        /// <summary>
        /// The start page's list of connection types shows the project's type through
        /// ProjectTypeToIndexConverter, and a pick in it sets the type back through the same
        /// converter: each type has its own row and comes back from it.
        /// </summary>
        [Fact]
        public void StartPageRowsAndConnectionTypesMapBothWays()
        {
            var converter = new ProjectTypeToIndexConverter();
            var types = new System.Collections.Generic.List<ConnectionType>();
            foreach (ConnectionType type in Enum.GetValues(typeof(ConnectionType)))
                types.Add(type);

            int[] rows = types.Select(type => (int)converter.Convert(type, typeof(int), null, null)).ToArray();

            Assert.Equal(Enumerable.Range(0, types.Count), rows.OrderBy(row => row));
            Assert.Equal(types, rows.Select(row => (ConnectionType)converter.ConvertBack(row, typeof(ConnectionType), null, null)));
        }
    }
}
