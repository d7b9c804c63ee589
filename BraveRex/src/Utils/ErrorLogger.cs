/*
 * Logs unhandled WPF dispatcher and AppDomain exceptions to text files in a per-application folder
 * under the temp directory. The static constructor works out that folder once, both handlers
 * append to it, and any failure is silently ignored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Threading;

namespace BraveRex.Utils
{
    public static class ErrorLogger
    {
        static readonly string aplicacion;
        static readonly string logFile;

        static ErrorLogger()
        {
            try
            {
                // Removing ".vshost" makes the Visual Studio hosting process log into the same
                // folder as the plain executable.
                aplicacion = Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName).Replace(".vshost", "");
                logFile = Path.GetTempPath() + @"BraveRex8.0\Log\" + aplicacion + @"\";

                Directory.CreateDirectory(logFile);
            }
            catch { }
        }

        public static void CurrentDispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                string writeError = e.Exception + System.Environment.NewLine;
                // The file is named from the process start time, not the current time, so every
                // exception in one run goes to the same file.
                File.AppendAllText(logFile + Process.GetCurrentProcess().StartTime.ToString("HH-mm-ss dd-MM-yyyy") + ".txt", writeError);

            }
            catch { }

        }

        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject is typed as object, so concatenation uses its ToString, which
                // for an Exception includes type, message and stack trace.
                string writeError = e.ExceptionObject + System.Environment.NewLine;
                File.AppendAllText(logFile + Process.GetCurrentProcess().StartTime.ToString("HH-mm-ss dd-MM-yyyy") + ".txt", writeError);
            }
            catch { }
        }
    }
}
