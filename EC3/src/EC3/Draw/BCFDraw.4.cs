namespace EC3.Draw
{
    public partial class BCFDraw
    {
    }
}
