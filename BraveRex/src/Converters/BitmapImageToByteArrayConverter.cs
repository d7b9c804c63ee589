/*
 * Decodes a PNG byte array into an ImageSource holding its first frame, and encodes a BitmapSource
 * back into single-frame PNG bytes. Convert returns null and ConvertBack returns an empty array
 * when the target type, the value or the decoding doesn't fit. Each method owns its MemoryStream
 * and disposes it before returning.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BraveRex.Converters {
    public class BitmapImageToByteArrayConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            byte[] buffer;
            ImageSource retval;
            MemoryStream mStream;

            // The target type must be exactly ImageSource, so a property typed BitmapSource also
            // gets null.
            if (targetType != typeof(ImageSource)) return null;
            if (value == null) return null;
            if (value.GetType() != typeof(byte[])) return null;

            buffer = value as byte[];
            if (buffer.Length == 0) return null;

            retval = null;
            mStream = new MemoryStream(buffer);
            try {
                // OnLoad decodes the pixels right away, so the returned frame still works after
                // the stream is disposed in finally.
                PngBitmapDecoder decoder = new PngBitmapDecoder(mStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                if (decoder.Frames.Count > 0)
                    retval = decoder.Frames[0];
                else
                    retval = null;
                return retval;
            } catch (Exception e) {
                e.GetBaseException();
                // retval is only set after decoding succeeds, so any decoding error, such as bytes
                // that are not PNG, yields null.
                return retval;
            } finally {
                if (mStream != null)
                    mStream.Dispose();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            byte[] buffer;
            BitmapSource image;
            MemoryStream mStream;

            // Every case that can't be converted returns this empty array rather than null.
            buffer = new byte[0];
            if (targetType != typeof(byte[])) return buffer;

            if (value == null) return buffer;
            image = value as BitmapSource;
            if (image != null) {
                PngBitmapEncoder enc = new PngBitmapEncoder();
                mStream = new MemoryStream();
                try {
                    // Wrapping the source as one frame gives a PNG that Convert can decode again.
                    enc.Frames.Add(BitmapFrame.Create(image));
                    enc.Save(mStream);
                    mStream.Flush();
                    buffer = mStream.ToArray();
                } finally {
                    if (mStream != null)
                        mStream.Dispose();
                }
            }
            return buffer;
        }
    }
}
