using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Extensions
{
    /// <summary>
    /// Defines some convenience extension methods for the <see cref="Transform"/> class.
    /// </summary>
    public static class TransformExtensions
    {
        #region Transform

        /// <summary>
        /// Transforms this given vector according to the current transformation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Transform(this Transform transform, Vector vector)
        {
            // Matrix.Transform on a Vector applies only the linear part and ignores the
            // translation offset. A translation by (5, 0) leaves (1, 2) unchanged, while rotation
            // and scaling still apply.
            return transform.Value.Transform(vector);
        }

        #endregion
    }
}
