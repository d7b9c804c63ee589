namespace BraveRex.OldControls
{
    using System.Windows;
    using BraveRex.Settings;
    using BraveRex.Tagging.Controls;
    using MigraDoc.DocumentObjectModel;
    using MigraDoc.DocumentObjectModel.Shapes;

    public partial class Profile : IDraw
    {
    }
}
