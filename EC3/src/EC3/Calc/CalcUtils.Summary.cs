namespace EC3.Calc {
    
    
    /// <summary>
    /// CalcUtils class.
    /// </summary>
    public partial class CalcUtils {
    }
}
