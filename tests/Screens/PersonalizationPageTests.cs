using System.Linq;
using BraveRex.Data.Personalization;
using Xunit;

namespace EC3.Tests.Screens
{
    /// <summary>
    /// The personalisation page as its XAML joins it to the project's data: each row's fields are
    /// bound to the item of that name (Personalization[name]), its lists set Placement and Align,
    /// its Up button runs IncrementPosition on the item; the note prints the placed items in the
    /// order GetData gives them, and the page shows each corner's text (RefreshTexts).
    /// </summary>
    public class PersonalizationPageTests
    {
        [Fact]
        public void UpMovesAnItemBeforeTheOthersOfItsCorner()
        {
            PersonalizationData personalization = new PersonalizationData();
            personalization["Company"].Text = "Steel Ltd";
            personalization["Company"].Placement = Location.Header;
            personalization["Project"].Text = "Hall";
            personalization["Project"].Placement = Location.Header;
            personalization["Customer"].Placement = Location.Footer;
            // A row that is shown but not placed is not printed.
            Assert.Equal(typeof(System.DateTime), personalization["Date"].ItemType);

            Assert.Equal(new[] { "Company", "Project", "Customer" }, personalization.GetData().Values.Select(pair => pair.Key));

            personalization.IsChanged = false;
            personalization["Project"].IncrementPosition();

            Assert.Equal(new[] { "Project", "Company", "Customer" }, personalization.GetData().Values.Select(pair => pair.Key));
            Assert.Equal(new[] { 1, 0 }, new[] { personalization["Project"].LocalPosition, personalization["Company"].LocalPosition });
            Assert.True(personalization.IsChanged);

            personalization.RefreshTexts();
            Assert.True(personalization.HLText.IndexOf("Project") < personalization.HLText.IndexOf("Company"));
            Assert.Contains("Customer", personalization.FLText);
            Assert.Equal(string.Empty, personalization.HRText);
        }
    }
}
