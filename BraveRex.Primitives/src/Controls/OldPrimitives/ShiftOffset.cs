namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// The side a dimension's label moves to when the line gives it no room (Auto: the label's
    /// own choice).
    /// </summary>
    public enum ShiftOffset
    {
        Auto,
        Left,
        Right
    }
}
