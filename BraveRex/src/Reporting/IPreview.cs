using System.Windows;
using System.Windows.Documents;

namespace BraveRex.Reporting
{
    /// <summary>
    /// A screen that shows a calculation-note preview (PreviewPage, PreviewControl): the factory
    /// loads the rendered sections into its full and simple documents.
    /// </summary>
    public interface IPreview
    {
        FlowDocument FullDoc { get; set; }

        FlowDocument SimpleDoc { get; set; }

        void CheckFullSimpleMode();

        void ParseSubSupElements(FlowDocument fDoc);

        ResourceDictionary Resources { get; }
    }
}
