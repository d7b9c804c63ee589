/*
 * Abstract dimension that adds to DimensionBase only a settable AvoidableGeometry, held in a
 * private field with a plain get and set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace BraveRex.OldControls.Primitives
{
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Inherited class")]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Somewhat logical structure")]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "Not a static holder type")]
  public abstract class ExtendedDimension : DimensionBase
  {
    private Geometry avoidableGeometry;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected ExtendedDimension()
    {
    }

    /// <summary>
    /// Get and set pass the value straight through without validation, so null is stored as given
    /// and no change notification is raised.
    /// </summary>
    public Geometry AvoidableGeometry
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return this.avoidableGeometry; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { this.avoidableGeometry = value; }
    }
  }
}
