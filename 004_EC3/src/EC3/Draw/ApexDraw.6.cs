namespace EC3.Draw
{
    //Apex View
    public partial class ApexDraw
    {
    }
}
