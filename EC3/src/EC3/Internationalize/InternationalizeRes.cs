namespace EC3.Internationalize
{
    /// <summary>
    /// The program's pictures that a converter hands to an image by path (BoolToRatioImageConverter:
    /// the icons of a check ratio that passes, that fails, and none); blank placeholders.
    /// </summary>
    public static class InternationalizeRes
    {
        public static string Pixmap_RatioQualified
        {
            get { return "pack://application:,,,/EC3;component/Images/RatioQualified.png"; }
        }

        public static string Pixmap_RatioNotQualified
        {
            get { return "pack://application:,,,/EC3;component/Images/RatioNotQualified.png"; }
        }

        public static string Pixmap_Blank
        {
            get { return "pack://application:,,,/EC3;component/Images/Blank.png"; }
        }
    }
}
