/*
 * Builds a named label container whose text is set at construction.
 */
namespace BraveRex.Controls.Primitives
{
    public partial class LabelContainerShapePart
    {
        public LabelContainerShapePart(string name, string text) : base(name)
        {
            Text = text;
        }
    }
}
