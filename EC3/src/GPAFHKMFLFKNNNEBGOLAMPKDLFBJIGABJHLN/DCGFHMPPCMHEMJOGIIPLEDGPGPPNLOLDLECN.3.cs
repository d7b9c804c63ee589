using System.Windows.Controls;

namespace GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN
{
	partial class DCGFHMPPCMHEMJOGIIPLEDGPGPPNLOLDLECN : ColumnBaseDrawBase
	{
	}
}
