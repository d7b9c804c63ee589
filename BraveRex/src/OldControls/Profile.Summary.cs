namespace BraveRex.OldControls
{
  using System.Windows;

  /// <summary>
  /// Represents the contour profile of a prismatic shapein a plane perpendicular to the prism
  /// </summary>
  public partial class Profile : IDraw
  {
  }
}
