namespace GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN
{
    using System.Windows.Controls;
    using System.Windows;
    using System.Windows.Media.Media3D;
    using System.Windows.Markup;
    using System.Windows.Ink;


    using EC3;
    using EC3.Data;
    using EC3.Draw;


    internal partial class FAHHFEOMGBFIFAGKNNPAIKGFCBFAPELCAOFJ : ColumnBaseDrawBase
    {
    }
}
