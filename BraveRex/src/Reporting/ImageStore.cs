using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using BraveRex.Converters;
using BraveRex.Properties;

namespace BraveRex.Reporting
{
  /// <summary>
  /// Create and fetch graphic images on the fly.
  /// </summary>
  public class ImageStore: IEnumerable<Pair<string, byte[]>>
  {
    static Dictionary<string, byte[]> images;

    static int nextImage;
    static string nextName;

    public IEnumerator<Pair<string, byte[]>> GetEnumerator()
    {
      foreach (string name in images.Keys)
        yield return new Pair<string, byte[]>(name, images[name]);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Get an image out of the image store by its name.
    /// </summary>
    /// <param name="name">The identifying name for the image</param>
    /// <returns>The image as a byte array.</returns>
    public byte[] this[string name]
    {
      // An unknown name gives null instead of throwing.
      get { return Contains(name) ? images[name] : null; }
    }

    public static bool Contains(string name)
    {
      return images.ContainsKey(name);
    }

    /// <summary>
    /// Store an image in the image store.
    /// </summary>
    /// <param name="byteArray">An image as a byte array.</param>
    /// <returns>A (phoney) image name.</returns>
    public static string PutImage(byte[] byteArray)
    {
      // A number is used up even when storing fails, and then null is returned.
      string name = NextName;
      return PutImage(name, byteArray) ? name : null;
    }

    /// <summary>
    /// Store an image in the image store.
    /// </summary>
    /// <param name="name">The identifying name for the image</param>
    /// <param name="byteArray">An image as a byte array.</param>
    /// <returns>True iff store update was successful</returns>
    public static bool PutImage(string name, byte[] byteArray)
    {
      bool done = false;

      try {
        BitmapImageToByteArrayConverter converter = new BitmapImageToByteArrayConverter();
        BitmapSource bmp = (BitmapSource)converter.Convert(byteArray, typeof(BitmapSource), null, null);
        if (bmp != null) {
          double resol = 96.0;
          int width = bmp.PixelWidth;
          int height = bmp.PixelHeight;
          // Images more than half a dot per inch away from 96 in either direction are redrawn at
          // 96 dpi with the same pixels, so they come out at their pixel size.
          if (Math.Abs(bmp.DpiX - 96.0) > 0.5 || Math.Abs(bmp.DpiY - 96.0) > 0.5)
          {
            PixelFormat fmt = bmp.Format;
            // Row stride in bytes, rounded up to a whole byte; for a 100-pixel-wide 32
            // bpp image this is 100 * 4 = 400.
            int sy = (width * fmt.BitsPerPixel + 7) / 8;
            byteArray = new byte[sy * height];
            bmp.CopyPixels(byteArray, sy, 0);
            bmp = BitmapSource.Create(width, height, resol, resol, fmt, bmp.Palette, byteArray, sy);
            // The stored bytes are re-encoded from the 96 dpi bitmap rather than kept as the
            // caller passed them.
            byteArray = (byte[])converter.ConvertBack(bmp, typeof(byte[]), null, null);
          }
          // An existing name is overwritten, so the last image stored under a name wins.
          if (!Contains(name))
            images.Add(name, byteArray);
          else
            images[name] = byteArray;
          done = true;
        }
      }
      catch (Exception e) {
        // Errors are shown to the user and the method returns false instead of throwing.
        MessageBox.Show(string.Format(string.Concat(Resources.Error, ": {0}"), e.Message), Resources.ImageStoreError, MessageBoxButton.OK);
      }
      return done;
    }

    /// <summary>
    /// Store an image in the image store.
    /// </summary>
    /// <param name="path">Full path to the image file.</param>
    /// <returns>A (phoney) image name.</returns>
    public static string PutImage(string path)
    {
      string name = NextName;
      return PutImage(name, path) ? name : null;
    }

    /// <summary>
    /// Store an image in the image store.
    /// </summary>
    /// <param name="name">The identifying name for the image</param>
    /// <param name="path">Full path to the PNG file.</param>
    /// <returns>True iff store update was successful.</returns>
    public static bool PutImage(string name, string path)
    {
      bool done = false;

      try {
        // A null, empty or missing path gives false without any message.
        bool exists = !string.IsNullOrEmpty(path) && File.Exists(path);
        if (exists) {
          using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read)) {
            long size = fs.Length;
            byte[] data = new byte[size];
            fs.Read(data, 0, (int)size);
            fs.Close();
            // The result of the byte-array store is ignored, so this reports true whenever the
            // file was read, even if the bytes could not be decoded.
            PutImage(name, data);
            done = true;
          }
        }
      }
      catch (Exception e) {
        MessageBox.Show(string.Format(string.Concat(Resources.Error, ": {0}"), e.Message), Resources.ImageStoreError, MessageBoxButton.OK);
      }
      return done;
    }

    public static string NextName
    {
      get {
        string name = null;
        // The resource string is a format pattern whose {0} takes the running counter; each read
        // of this property uses up one number.
        name = string.Format(nextName, nextImage);
        nextImage++;
        return name;
      }
    }

    /// <summary>
    /// The store and counter are static, so all instances share one set of images for the life of
    /// the process.
    /// </summary>
    static ImageStore()
    {
      images = new Dictionary<string, byte[]>();
      nextName = Resources.ImageStoreName;
      nextImage = 0;
    }
  }
}
