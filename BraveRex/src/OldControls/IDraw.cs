using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraveRex.OldControls
{
    /// <summary>
    /// A drawing element (profile, plate, bolt map, stiffener, dimension, force, mark) that draws
    /// itself on a canvas with the stroke, scale and rotation origin it is given.
    /// </summary>
    public interface IDraw
    {
        bool IsSensitive { get; set; }

        double ScaleFactor { get; set; }

        double StrockeThickness { get; set; }

        Point TransformOrigin { get; set; }

        SolidColorBrush StrokeColor { get; set; }

        void Draw(Canvas canvas);
    }
}
