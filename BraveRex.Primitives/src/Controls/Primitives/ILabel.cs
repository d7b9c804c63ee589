using System;
using System.Windows;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// The label of a dimension: its text laid along the line from StartPoint to EndPoint within
    /// AreaHeight; when the text needs more room it moves the way ShiftDirection says and reports
    /// the shift.
    /// </summary>
    public interface ILabel
    {
        string Text { get; set; }

        event EventHandler<LabelShiftedEventArgs> Shifted;

        Point StartPoint { get; set; }

        Point EndPoint { get; set; }

        double AreaHeight { get; set; }

        ShiftDirection ShiftDirection { get; set; }
    }

    public enum ShiftDirection
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
