using System.Windows;
using EC3.Draw;
using EC3.Data;
using EC3.Parametric.BasicShapes;

namespace EC3.Parametric.BasicShapes
{
    /// <summary>
    /// 圆钢管基础
    /// </summary>
    internal partial class CTubeBaseFoundation : CBaseFoundation
    {
    }
}
