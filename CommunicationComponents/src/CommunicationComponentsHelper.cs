using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace CommunicationComponents
{
    /// <summary>
    /// Helpers for the addresses and values exchanged with the program's server.
    /// </summary>
    public static class CommunicationComponentsHelper
    {
        public static CultureInfo GetCurrentCultureUI()
        {
            return Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// The culture as a query string value pair, e.g. "culture=en-US".
        /// </summary>
        public static string GetCultureInfoQueryString()
        {
            return "culture=" + GetCurrentCultureUI().ToString();
        }

        /// <summary>
        /// A value that differs on every call, so that no cached page is shown for a request.
        /// </summary>
        public static string QueryStringRandomizer()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static bool IsBase64String(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length % 4 != 0)
                return false;
            try
            {
                Convert.FromBase64String(text);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public static string base64Decode(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }
    }
}
