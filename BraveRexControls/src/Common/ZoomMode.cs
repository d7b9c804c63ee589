namespace BraveRex.Common
{
    /// <summary>
    /// How a zoom control resets its zoom: to the content's own size (zoom 1) or to fill the view.
    /// </summary>
    public enum ZoomMode
    {
        ActualSize,
        FillSize
    }
}
