using System.Windows.Media.Media3D;

namespace BraveRex.Media.Animation
{
    /// <summary>
    /// Moves a set of points to their deformed places at the given animation progress (0 to 1).
    /// </summary>
    public interface IDeformer
    {
        Point3DCollection Deform(Point3DCollection pointsSrc, double progress);
    }
}
