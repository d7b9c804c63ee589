namespace EC3.Reports
{
    public partial class CTubeEndplateReport
    {
    }
}
