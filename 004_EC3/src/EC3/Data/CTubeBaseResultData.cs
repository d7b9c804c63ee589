namespace EC3.Data
{
    /// <summary>
    /// Result data of the circular tube column base; its figures are the ones the CTubeBase
    /// calculation fills.
    /// </summary>
    public class CTubeBaseResultData : BraveRex.Data.BaseData
    {
    }
}
