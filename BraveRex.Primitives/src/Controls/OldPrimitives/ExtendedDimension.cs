using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>Provides a basis for dimension extension objects that require mathematical calculations.</summary>
    public abstract class ExtendedDimension : DimensionBase
    {
        /// <summary>
        /// Holds a region that geometry added after this dimension keeps clear of; it may be null,
        /// and nothing is derived from it here.
        /// </summary>
        private Geometry avoidableGeometry;
        /// <summary>Gets an object which is used to remove a region where it doesn't conflict with the object added after this instance.</summary>
        public Geometry AvoidableGeometry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return avoidableGeometry;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                avoidableGeometry = value;
            }
        }
        /// <summary>
        /// Adds no state of its own; the base constructor sets the X axis and runs the shared
        /// initialisation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>Initializes a base and unique attributes of this instance.</summary>
        protected ExtendedDimension()
        {
        }
    }
}
