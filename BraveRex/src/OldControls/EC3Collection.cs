using System.Collections.Generic;

namespace BraveRex.OldControls
{
    /// <summary>
    /// The list the drawing elements keep their points, distances and paths in.
    /// </summary>
    public class EC3Collection<T> : List<T>
    {
    }
}
