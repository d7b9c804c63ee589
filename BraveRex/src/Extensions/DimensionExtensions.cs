using System.Runtime.CompilerServices;
using System.Windows;
using BraveRex.OldControls.Primitives;
using BraveRex.OldControls.Markers;

namespace BraveRex.Extensions
{
    /// <summary>
    /// Provides extension methods for dimensions
    /// </summary>
    internal static class DimensionExtensions
    {
        /// <summary>
        /// Moves the dimension along its extension lines by the given distance
        /// </summary>
        /// <param name="dimension">The dimension.</param>
        /// <param name="distance">The distance.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Offset(this GBCFPJKCEJLAPAMKJIAFOKEDMNCDKIIHKDKK dimension, double distance)
        {
            // The direction depends only on the orientation, so every point below moves by the
            // same offset and the dimension keeps its shape; a negative distance moves it the
            // opposite way.
            Vector direction = DimensionBase.GetExtensionLineVector(dimension.Orientation);
            Vector offset = direction * distance;

            var connectionPoint1 = dimension.ConnectionPoint1;
            // Each connection point is read, shifted and written back through its own accessors.
            connectionPoint1.EMIHKDJNKPDPACHHAFJFDPBHBJIIJCJOGELF(connectionPoint1.PLADBBFPGIFPDDDONDINMLPAKCNDACGODMLH() + offset);

            var connectionPoint2 = dimension.ConnectionPoint2;
            connectionPoint2.EMIHKDJNKPDPACHHAFJFDPBHBJIIJCJOGELF(connectionPoint2.PLADBBFPGIFPDDDONDINMLPAKCNDACGODMLH() + offset);

            // The geometry ends move with the connection points so the drawn line stays attached
            // to them.
            dimension.Geometry.StartPoint += offset;
            dimension.Geometry.EndPoint += offset;
        }
    }
}
