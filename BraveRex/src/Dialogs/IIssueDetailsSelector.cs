using System;
using BraveRex.Data;

namespace BraveRex.Dialogs
{
    /// <summary>
    /// Chooses the type of the page that shows the details of an issue in the issue list
    /// (IssueSelector); the list creates and shows the page.
    /// </summary>
    public interface IIssueDetailsSelector
    {
        Type SelectPage(UnitBase item);
    }
}
