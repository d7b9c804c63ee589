using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BraveRex.Common;
using BraveRex.Controls.Viewers;

namespace BraveRex.Reporting.rMigraDoc
{
  public partial class ReportFactory : BraveRex.Reporting.ReportFactory, IEnumerable<StringReplacer>
  {
  }
}
