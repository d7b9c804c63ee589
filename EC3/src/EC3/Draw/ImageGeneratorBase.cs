/*
 * Provides the base for generators that turn a BaseData into raster image bytes. Subclasses
 * implement GetImageByData, and can use the helpers here to wrap a drawing canvas in a fixed 1296
 * by 480 viewbox with restyled strokes and text, then render a canvas or viewbox into a bitmap and
 * encode it to a byte array. Styling is keyed on the ShapeNames value stored in each child's Tag.
 */
using System;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using BraveRex.Converters;
using System.Windows.Media;
using System.Windows.Shapes;
using EC3.Data;
using BraveRex.Data;
using System.Windows;
using BraveRex.OldControls;

namespace EC3.Draw
{
  public abstract class ImageGeneratorBase
  {
    #region Abstract methods

    /// <summary>
    /// Get image using data
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public abstract byte[] GetImageByData(BaseData data);

    #endregion Abstract methods

    #region Protected methods
    /// <summary>
    /// Saves Canvas into a byte array
    /// </summary>
    /// <param name="cvs"></param>
    /// <returns></returns>
    protected static byte[] SaveCanvasToByteArray(Canvas cvs)
    {
      /////////create bitmap
      RenderTargetBitmap bmp;
      // Only the bitmap construction is guarded; a failure is shown in a message box and null is
      // returned, so callers must handle a null result.
      try
      {
       // Width and Height are cast to int, so fractional sizes are truncated (for example 1296.7
       // becomes 1296 pixels).
       bmp = new RenderTargetBitmap((int)cvs.Width, (int)cvs.Height, 0, 0, PixelFormats.Default);
      }
      catch (Exception Err1)
      {
        MessageBox.Show(Err1.Message, "EC-S : Convert canvas to raster image", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return null;
      }
      // Rendering and encoding sit outside the try, so their exceptions reach the caller instead
      // of producing null.
      bmp.Render(cvs);

      //////////////// Saves to byte array
      return (byte[])new BitmapImageToByteArrayConverter().ConvertBack(bmp, typeof(byte[]), null, null);
    }
    /// <summary>
    /// Save viewbox into raster image byte array
    /// </summary>
    /// <param name="box"></param>
    /// <returns>Reurns raster image from viewbox, returns null if failed</returns>
    protected static byte[] SaveCanvasToByteArray(Viewbox box)
    {
      /////////create bitmap
      RenderTargetBitmap bmp;
      // Mirrors the Canvas overload, but sizes the bitmap from the viewbox, which
      // GetViewboxFromCanvas fixes at 1296 by 480.
      try
      {
        bmp =new RenderTargetBitmap((int)box.Width, (int)box.Height, 0, 0, PixelFormats.Default);
      }
      catch (Exception Err1)
      {
        MessageBox.Show(Err1.Message, "EC-S : Convert canvas to raster image", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return null;
      }
      bmp.Render(box);

      //////////////// Saves to byte array. See this thing: https://social.msdn.microsoft.com/Forums/vstudio/en-US/d56fa355-4ec3-46a1-ac61-600015aa300f/memory-problems-with-pngbitmapencoder?forum=wpf
      return (byte[])new BitmapImageToByteArrayConverter().ConvertBack(bmp, typeof(byte[]), null, null);
    }
    /// <summary>
    /// Creates viewbox from a canvas. The canvas is placed in a grid inside the 'viewbox', and line thicknesses and fonts are scaled so they stay readable
    /// </summary>
    /// <param name="ContentCanvas">Canvas to transform</param>
    /// <returns></returns>
    protected Viewbox GetViewboxFromCanvas(Canvas ContentCanvas)
    {
      Viewbox viewBox = new Viewbox(); //Viewbox
      Grid grid = new Grid();
      viewBox.Width = 1296d;
      viewBox.Height = 480d;
      // ContentCanvas must not already have a parent, because WPF throws when an element that is
      // already a child elsewhere is added to another panel.
      grid.Children.Add(ContentCanvas);
      viewBox.Child = grid;

      // These are the sizes wanted in the final 1296 by 480 image; they are multiplied by the
      // scale below so they survive the viewbox shrinking or enlarging the canvas.
      double lineThickness = 2d;
      double hiddenThickness = 1d;
      double sectionLineThickness = 4d;
      double fontSize = 20d;
      double largeFontSize = 24d;
      double textPadding = 4d;

      double viewSize = viewBox.Width;
      double canvasSize = ContentCanvas.Width;
      // Picks the axis with the smaller view-to-canvas ratio, the one a uniform stretch fits to.
      // For a 2592 by 480 canvas the ratios are 0.5 and 1, so the width is used and scale is 2592
      // / 1296 = 2, giving 4 unit lines that show as 2 pixels after the 0.5 shrink. For a 648 by
      // 480 canvas the ratios are 2 and 1, so the height is used and scale is 1.
      if (viewBox.Width / ContentCanvas.Width > viewBox.Height / ContentCanvas.Height)
      {
        canvasSize = ContentCanvas.Height;
        viewSize = viewBox.Height;
      }
      double scale = canvasSize / viewSize;

      // Rounding gives whole-unit sizes; a scale of 0.4 turns the 1 unit hidden thickness into 0.
      lineThickness = Math.Round(lineThickness * scale);
      hiddenThickness = Math.Round(hiddenThickness * scale);
      sectionLineThickness = Math.Round(sectionLineThickness * scale);
      fontSize = Math.Round(fontSize * scale);
      largeFontSize = Math.Round(largeFontSize * scale);
      textPadding = Math.Round(textPadding * scale);

      foreach (UIElement element in ContentCanvas.Children)
      {
        if (element is Path)
        {
          
          Path path = element as Path;
          // Every Path child must carry a ShapeNames value in its Tag; unboxing a null Tag or a
          // value of another type throws.
          switch ((ShapeNames)path.Tag)
          {
            case ShapeNames.Profile:
              path.StrokeThickness = lineThickness; 
              path.Stroke = Brushes.Black;
              break;
            case ShapeNames.Dimmension:
              path.StrokeThickness = lineThickness; 
              path.Stroke = Brushes.Gray;
              break;
            case ShapeNames.Plate:
              path.StrokeThickness = lineThickness; 
              path.Stroke = Brushes.Black;
              break;

            case ShapeNames.BoltMap:
              path.StrokeThickness = lineThickness;
              path.Stroke = Brushes.Black;
              break;
            case ShapeNames.Weld:
              path.StrokeThickness = lineThickness;
              path.Stroke = Brushes.Black;
              break;
            case ShapeNames.WeldMark:
              path.StrokeThickness = lineThickness;
              path.Stroke = Brushes.Gray;
              break;
            // Section lines get double the normal thickness so cut planes stand out.
            case ShapeNames.SecLine:
              path.StrokeThickness = sectionLineThickness;
                path.Stroke = Brushes.Black;
              break;
            case ShapeNames.DesLine:
              path.StrokeThickness = lineThickness;
              path.Stroke = Brushes.Black;
              break;
            case ShapeNames.Forces:
              path.StrokeThickness = lineThickness;
              path.Stroke = Brushes.Black;
              break;
            case ShapeNames.ForcesText:
              path.StrokeThickness = lineThickness;
              path.Stroke = Brushes.Black;
              break;
            case ShapeNames.Stiffeners:
              path.StrokeThickness = lineThickness;
              path.Stroke = Brushes.Black;
              break;
            // Hidden geometry is drawn thinner and in light gray to keep it behind the visible
            // outline.
            case ShapeNames.HiddenShape:
              path.StrokeThickness = hiddenThickness;
              path.Stroke = Brushes.LightGray;
              break;
            default:
              path.StrokeThickness = lineThickness;
              path.Stroke = Brushes.Black;
              break;
          }
        }
        // Text blocks get both a font size and padding scaled from the same factor, so labels keep
        // their size relative to the lines.
        if (element is TextBlock)
        {
          TextBlock txb = element as TextBlock;
          switch ((ShapeNames)txb.Tag)
          {
            case ShapeNames.WeldText:
              txb.Foreground = Brushes.Black;
              txb.FontSize = fontSize;
              txb.Padding = new Thickness(textPadding);
              break;
            case ShapeNames.DimText:
              txb.Padding = new Thickness(textPadding);
              txb.Foreground = Brushes.Black;
              txb.FontSize = fontSize;
              break;
            
            case ShapeNames.ForcesText:
              txb.Foreground = Brushes.Black;
              txb.FontSize = largeFontSize;
              txb.Padding = new Thickness(textPadding);
              break;
            case ShapeNames.DescText:
              txb.Foreground = Brushes.Black;
              txb.FontSize = fontSize;
              txb.Padding = new Thickness(textPadding);
              break;
            case ShapeNames.SecText:
              txb.Foreground = Brushes.Black;
              txb.FontSize = largeFontSize;
              txb.Padding = new Thickness(textPadding);
              break;
            default:
              txb.Foreground = Brushes.Black;
              txb.FontSize = fontSize;
              break;
          }
          // Skips the remaining line type checks, which a TextBlock never needs.
          continue;
        }

        // Line-like children need no Tag; they all get the normal scaled thickness, with GapLine
        // and Line in black.
        if (element is GapLine)
        {
          GapLine gapLin = element as GapLine;
          gapLin.Stroke = Brushes.Black;
          gapLin.StrokeThickness = lineThickness;
        }

        if (element is Line)
        {
          Line lin = element as Line;
          lin.StrokeThickness = lineThickness;
          lin.Stroke = Brushes.Black;
        }

        if (element is DashedLine)
        {
          DashedLine dashLin = element as DashedLine;
          // A z-index of 1000 draws dashed lines above siblings that keep the default z-index of
          // 0.
          Panel.SetZIndex(dashLin, 1000);
          dashLin.StrokeThickness = lineThickness;
          dashLin.Stroke = Brushes.Gray;
        }

      }

      // The returned viewbox now owns ContentCanvas through the grid, and the styling changes were
      // made on the caller's own elements.
      return viewBox;
    }
    #endregion
  }
}
