/*
 * Maps a bool binding value to an image path string from InternationalizeRes. True gives the
 * qualified-ratio image, false gives the not-qualified image, and null, non-bool values or a
 * non-string target type give the blank image. Only one-way binding is supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using EC3.Internationalize;

namespace EC3.Converters
{
    // 布尔值到比值合格图标的转换器
    public class BoolToRatioImageConverter : IValueConverter
    {
        public string GoodRatioImgPath { get; private set; }
        public string BadRatioImgPath { get; private set; }
        public string DefaultRatioImgPath { get; private set; }

        /// <summary>
        /// All three paths are read from the resource class once, when the converter is
        /// constructed.
        /// </summary>
        public BoolToRatioImageConverter()
        {
            GoodRatioImgPath = InternationalizeRes.Pixmap_RatioQualified;
            BadRatioImgPath = InternationalizeRes.Pixmap_RatioNotQualified;
            DefaultRatioImgPath = InternationalizeRes.Pixmap_Blank;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This check comes first, so even a true value yields the blank path unless a string
            // is requested.
            if (targetType != typeof(string))
            {
                return DefaultRatioImgPath;
            }
            if (value == null)
            {
                return DefaultRatioImgPath;
            }
            else if (value is bool)
            {
                if ((bool)value)
                {
                    return GoodRatioImgPath;
                }
                else
                {
                    return BadRatioImgPath;
                }
            }
            return DefaultRatioImgPath;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
