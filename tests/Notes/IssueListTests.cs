using EC3.Data;
using EC3.Pages.IssueDetails;
using Xunit;

namespace EC3.Tests.Notes
{
    /// <summary>
    /// The issue list of a calculated project, as the preview page's commands and the issue list
    /// page run it: the description dialog proposes the default description numbered past those
    /// that exist and refuses a name that another issue has; Add to note stores the working copies
    /// as a new issue (AddIssue), Update note renames the one being edited (UpdateIssue), and
    /// choosing an issue in the list makes its copies the working ones (SelectedIssue, EditIssue)
    /// and shows its details page (IssueDetailsSelector). The project has no report factory here:
    /// with one, storing an issue also builds its note's block, whose picture is drawn (WPF).
    /// </summary>
    [Collection("App")]
    public class IssueListTests
    {
        [Fact]
        public void IssuesAreAddedSelectedAndDescribed()
        {
            ProjectData data = CalculationNoteTests.CalculatedColumnBase();
            double resistance = data.Issue.ResultData.ColBaseResultData.MRd;
            string first = data.GetDefaultIssueDescription() + 1;
            string second = data.GetDefaultIssueDescription() + 2;

            Assert.False(data.IsIssueExist(first));
            Assert.True(data.AddIssue(first));
            Assert.True(data.IsIssueExist(first));
            data.Issue.ColBaseForces.Forces.NBarForce = 250e3;
            Assert.True(data.AddIssue(second));

            data.SelectedIssue = data.Issues[0];

            Assert.Equal(new[] { first, second }, new[] { data.Issues[0].Name, data.Issues[1].Name });
            Assert.Equal(0, data.IssueIndex);
            Assert.Equal(first, data.Issue.Name);
            Assert.Equal(100e3, data.Issue.ColBaseForces.Forces.NBarForce);
            Assert.Equal(resistance, (double)data.Issue.ResultData.ColBaseResultData.MRd);
            Assert.Equal(typeof(ColBaseDetails), new IssueDetailsSelector().SelectPage(data.SelectedIssue));

            Assert.True(data.IsIssueExistExceptCurrent(second));
            Assert.False(data.IsIssueExistExceptCurrent(first));
            Assert.True(data.UpdateIssue("Base A"));

            Assert.Equal(new[] { "Base A", second }, new[] { data.Issues[0].Name, data.Issues[1].Name });
            Assert.Equal(new[] { 100e3, 250e3 }, new[] { data.Issues[0].ColBaseForces.Forces.NBarForce, data.Issues[1].ColBaseForces.Forces.NBarForce });
        }
    }
}
