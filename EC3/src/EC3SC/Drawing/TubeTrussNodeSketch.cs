namespace EC3SC.Drawing
{
namespace Node
{
internal partial class TubeTrussNodeSketch
{
}
}
}
