/*
 * Empty abstract base that CalcHelperBase<T> requires of its input type T.
 */
#pragma warning disable 219
#pragma warning disable 168


namespace EC3.Calc.CalcHelper
{
    public abstract class BaseCalHelperInput
    {
        
    }
}
