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

        /// <summary>
        /// The radio buttons of a group edit one enum choice through EnumBooleanConverter (the clip's
        /// kind on the clip page): each shows whether the choice is its member, the one the user
        /// checks sets its member, and the one that the group clears leaves the choice as it is.
        /// </summary>
        [Fact]
        public void RadioButtonsOfAGroupEditTheirEnumChoice()
        {
            var converter = new EnumBooleanConverter();

            Assert.Equal(true, converter.Convert(ClipAngelPlateType.ToPlate, typeof(bool?), "ToPlate", null));
            Assert.Equal(false, converter.Convert(ClipAngelPlateType.ToPlate, typeof(bool?), "ToStiffener", null));
            Assert.Equal(ClipAngelPlateType.ToStiffener, converter.ConvertBack(true, typeof(ClipAngelPlateType), "ToStiffener", null));
            Assert.Same(System.Windows.Data.Binding.DoNothing, converter.ConvertBack(false, typeof(ClipAngelPlateType), "ToPlate", null));
        }
    }
}
