using System;

namespace BraveRex.OldControls.Primitives
{
    /// <summary>
    /// Which of a layer's brushes and pens follow its zoom.
    /// </summary>
    [Flags]
    public enum ScaleMode
    {
        None = 0,
        Stroke = 1,
        Fill = 2,
        Foreground = 4,
        StrokeThikness = 8
    }

    /// <summary>
    /// Whether a layer's stroke thickness is in drawing units or in device pixels.
    /// </summary>
    public enum ThiknessType
    {
        StrokedThickness,
        DevicePixel
    }
}
