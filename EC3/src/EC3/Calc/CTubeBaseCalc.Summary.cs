namespace EC3.Calc
{
    /// <summary>
    /// Класс для расчета трубчатого базового соединения.
    /// </summary>
    public partial class CTubeBaseCalc : BaseCalc
    {
    }
}
