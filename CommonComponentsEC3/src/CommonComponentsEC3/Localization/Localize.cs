using System.Globalization;

namespace CommonComponentsEC3.Localization
{
    /// <summary>
    /// The culture of this part's texts; the start sets it to the program's culture.
    /// </summary>
    public static class Localize
    {
        /// <summary>
        /// Null until the start sets it; the texts then follow the thread's UI culture.
        /// </summary>
        public static CultureInfo CurrentCulture { get; set; }
    }
}
