#if PLATFORM_WPF || PLATFORM_SILVERLIGHT_WP
using System.Text;
using System.IO;
using System;
using System.Runtime.CompilerServices;

    namespace BraveRex
    {
        /// <summary>
        /// Used to write a log file with errors and processing times
        /// <para>Can be used to write other information as well</para>
        /// </summary>
        public class LogWriter
    {
            private static string filePath = null;
            private static readonly string fileName = @"Logfile.txt";
            static UnicodeEncoding uniEncoding = new UnicodeEncoding();
        /// <summary>
        /// Write an entry to the logfile
        /// </summary>
        /// <param name="text">Text to be written</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void WriteLine(string text)
            {
                if (filePath == null)
                {
                    filePath = Path.Combine(Workspace.GetDataFolder(Workspace.SubFolderType.AppDataRoot), fileName);
                }

                if (filePath == null)
                    return;

                try
                {
                FileStream stream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write);
                    StreamWriter streamWriter = null;
                    stream.Seek(0, SeekOrigin.End);
                    streamWriter = new StreamWriter(stream);
                    streamWriter.WriteLine(text);
                    streamWriter.Close();
                }
                catch
                {
                    //Do nothing
                }
            }

        /// <summary>
        /// Write an entry to the logfile, optionally preceded by the current date and time
        /// </summary>
        /// <param name="text">Text to be written</param>
        /// <param name="withDateTime">if set to <c>true</c> [with date time].</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLine(string text, bool withDateTime)
            {
                string msg;

                if (withDateTime)
                msg = DateTime.Now.ToString() + " - " + text;
                else
                    msg = text;

                WriteLine(msg);
            }

		///<summary>
		/// Write an entry to the logfile with no newline
		///</summary>
		///<param name="text">Text to be written</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Write(string text)
		{
			if (filePath == null)
			{
				filePath = Path.Combine(Workspace.GetDataFolder(Workspace.SubFolderType.AppDataRoot), fileName);
			}

			if (filePath == null)
				return;

			try
			{
				FileStream stream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write);
				StreamWriter streamWriter = null;
				stream.Seek(0, SeekOrigin.End);
				streamWriter = new StreamWriter(stream);
				streamWriter.Write(text);
				streamWriter.Close();
			}
			catch
			{
				//Do nothing
			}
		}

        /// <summary>
        /// Writes the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="withDateTime">if set to <c>true</c> [with date time].</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(string text, bool withDateTime)
            {
            string msg;
            if (withDateTime)
                msg = DateTime.Now.ToString() + " - " + text;
            else
                msg = text;

            Write(msg);
        }
        }
    }
#endif
