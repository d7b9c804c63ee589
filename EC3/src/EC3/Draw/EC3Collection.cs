using System.Collections.Generic;

namespace EC3.Draw
{
    /// <summary>
    /// The list of points, distances and shapes that the drawings and the outline checks of the
    /// connection data build up one item at a time.
    /// </summary>
    public class EC3Collection<T> : List<T>
    {
    }
}
