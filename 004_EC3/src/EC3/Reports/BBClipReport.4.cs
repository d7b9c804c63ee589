namespace EC3.Reports
{
    using BraveRex;
    using BraveRex.Reporting;
    using WelvidexToPDFEC3;
    using System.Windows.Controls;

    public partial class BBClipReport
    {
        
    }
}
