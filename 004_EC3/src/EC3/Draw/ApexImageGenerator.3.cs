using System.Windows;
using System.Windows.Controls;

using EC3.Data;

using Section = BraveRex.Data.Section;

namespace EC3.Draw
{
    public partial class ApexImageGenerator : ImageGeneratorBase
    {
    }

}
