using System.Windows;
using System.Windows.Controls;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;

namespace EC3.Reports
{
	public partial class BBClipReport
	{
	}
}
