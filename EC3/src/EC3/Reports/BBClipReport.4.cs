namespace EC3.Reports
{
    using BraveRex;
    using BraveRex.Reporting;
    using System.Windows.Controls;

    public partial class BBClipReport
    {
        
    }
}
