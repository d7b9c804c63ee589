/*
 * Serializes one object or an array of objects to XML in a MemoryStream, optionally removes each
 * line that declares a given namespace, then hashes the whole stream with the chosen HashAlgorithm
 * type and renders the digest as hex. The object entry points run the sequence: serialize, then
 * CutExcludedNamespace, then the stream overload of CalculateHash. CutExcludedNamespace wraps the
 * stream's internal array in a Buffer, finds the token with FindString and widens each hit to its
 * line with ExtendCutToElementBounds. The static dump flags are shared by every call and make
 * WriteStream copy the stream to a numbered file at up to three stages.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using BraveRex.Common;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace BraveRex.Serialize
{
    /// <summary>
    /// Turns objects into an uppercase hex digest of their XML form. The stream entry point returns
    /// an exception's message in place of a digest when anything fails, so callers cannot tell the
    /// two apart by type. The array and single-object entry points return the message only for a
    /// SerializationException and let any other exception propagate.
    /// </summary>
    public static class HashCalculators
    {
        /// <summary>
        /// These are public mutable statics, so setting one affects every later call in the
        /// process. The before- and after-exclusion dumps happen only when a namespace to exclude
        /// is given.
        /// </summary>
        public static bool dumpBeforeExclusion = false;
        public static bool dumpAfterExclusion = false;
        public static bool dumpAfterComputing = false;

        private static string nameToken;

        /// <summary>
        /// True when any dump flag is set; the hashing methods test each flag on its own.
        /// </summary>
        public static bool dumpNeeded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dumpBeforeExclusion || dumpAfterExclusion || dumpAfterComputing; }
        }

       [MethodImpl(MethodImplOptions.NoInlining)]
        static HashCalculators()
       {
            // Prefixing this to the excluded namespace gives the exact text searched for. There is
            // no closing quote, so "urn:x" also matches xmlns="urn:xyz".
            nameToken = "xmlns=\"";
       }
	
        // this is memory buffer, which presents a MemoryStream
        // as a single byte array. It also ensures the fast
        // direct read/write access to the byte array.
        public class Buffer			
        {
            private byte[] buffer;		// array exposed with GetBuffer()
            private long start;			// start of buffer position in the stream
            private long end;			// end of buffer position in the stream

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Buffer(MemoryStream stream, long startPos)
            {
                buffer = null;
                start = 0;
                end = 0;

                // With a null stream the fields stay zero, so IsValid is false and the indexer
                // must not be used.
                if (stream != null)
                {
                    end = stream.Length;
                    start = startPos;
                    // Only a nonempty range gets the array. For example, start 10 with length 10
                    // leaves it null. GetBuffer returns the stream's own array, so indexer writes
                    // change the stream directly, and the array may be longer than End.
                    if (IsValid)
                        buffer = stream.GetBuffer();
                }
            }
            public long Start
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return start; }
            }
            public long End
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return end; }
            }
            /// <summary>
            /// The index is an absolute stream position, not an offset from Start.
            /// </summary>
            public byte this[long index]
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return buffer[index]; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { buffer[index] = value; }
            }
            public bool IsValid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return start >= 0 && start < end; }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CalculateHash<T>(object[] objs, string exludeNamespace, string action) where T : HashAlgorithm, new()
        {
            // A null or empty array yields an empty string, not the digest of an empty stream.
            if (objs == null || objs.Length == 0)
                return string.Empty;

            bool bNeedToExcludeNamespace = exludeNamespace != null && exludeNamespace.Length > 0;
            string result;

            try
            {
                int i;
                // Every serializer is built before anything is written, so an unsupported type
                // fails early. Null entries leave a null slot that the loop below skips.
                XmlSerializer[] serializers = new XmlSerializer[objs.Length];
                for (i = 0; i < objs.Length; i++)
                {
                    object obj = objs[i];
                    if (obj != null)
                        serializers[i] = new XmlSerializer(obj.GetType());
                }

                using (MemoryStream stream = new MemoryStream())
                {
                    for (i = 0; i < objs.Length; i++)
                    {
                        Object obj = objs[i];
                        if (obj != null)
                        {
                            // initialLength marks where this object's XML begins, so the cut scans
                            // only the new text. Seeking to the length appends each object after
                            // the previous one, even after a cut has shortened the stream.
                            long initialLength = stream.Length;
                            stream.Seek(initialLength, SeekOrigin.Begin);

                            serializers[i].Serialize(stream, objs[i]);

                            if (bNeedToExcludeNamespace)
                            {
                                if (dumpBeforeExclusion)
                                    WriteStream(stream, action);

                                CutExcludedNamespace(stream, exludeNamespace, initialLength);

                                if (dumpAfterExclusion)
                                    WriteStream(stream, action);
                            }
                        }
                    }

                    // All objects' XML is hashed as one concatenated stream.
                    result = CalculateHash<T>(stream);

                    // This dump shows exactly the bytes that were hashed.
                    if (dumpAfterComputing)
                        WriteStream(stream, action);
                }
            }
            catch (SerializationException se)
            {
                // The message stands in place of a digest.
                return se.Message;
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CalculateHash<T>(object obj, string exludeNamespace, string action) where T : HashAlgorithm, new()
        {
            // A null or empty namespace skips the cut step entirely.
            bool bNeedToExcludeNamespace = exludeNamespace != null && exludeNamespace.Length > 0;
            string result;

            try
            {
                // A null obj throws here, and the exception reaches the caller.
                XmlSerializer ser = new XmlSerializer(obj.GetType());

                using (MemoryStream stream = new MemoryStream())
                {
                    ser.Serialize(stream, obj);

                    if (bNeedToExcludeNamespace)
                    {
                        if (dumpBeforeExclusion)
                            WriteStream(stream, action);

                        // Start 0, because the stream holds only this object.
                        CutExcludedNamespace(stream, exludeNamespace, 0);

                        if (dumpAfterExclusion)
                            WriteStream(stream, action);
                    }

                    result = CalculateHash<T>(stream);

                    if (dumpAfterComputing)
                        WriteStream(stream, action);
                }
            }
            catch (SerializationException se)
            {
                return se.Message;
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CalculateHash<T>(Stream stream) where T : HashAlgorithm, new()
        {
            try
            {
                byte[] hashData;
                // The position is saved and restored so the caller's stream is left where it was.
                // The seek to 0 makes ComputeHash read the whole stream.
                long pos = stream.Position;
                stream.Seek(0, SeekOrigin.Begin);

                using (T hashAlgorithm = new T())
                {
                    hashData = hashAlgorithm.ComputeHash(stream);
                }

                stream.Seek(pos, SeekOrigin.Begin);

                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < hashData.Length; i++)
                {
                    // X2 writes two uppercase hex digits per byte, for example 10 becomes "0A", so
                    // a 32-byte digest becomes 64 characters.
                    builder.Append(hashData[i].ToString("X2"));
                }

                return builder.ToString();
            }

            catch (SerializationException se)
            {
                return se.Message;
            }
            catch (Exception e)
            {
                // Any other failure, such as a non-seekable stream, also comes back as a string,
                // indistinguishable from a digest by type.
                return e.Message;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CutExcludedNamespace(
            MemoryStream stream,
            string exludeNamespace,
            long startPos)

        {
            // False means nothing was scanned. True is returned even when no occurrence is found.
            if (string.IsNullOrEmpty(exludeNamespace))
                return false;

            Buffer buf = new Buffer(stream, startPos);
            if (!buf.IsValid)
                return false;

            string searchToken = nameToken + exludeNamespace;
            // There must be room for at least one full token after Start.
            if (buf.End - searchToken.Length <= buf.Start)
                return false;

            // Collect the bounds of all the lines which declare the excluded namespace.
            List<long> cuts = new List<long>();
            // Each search resumes past the removed line, or past the token, so the collected
            // ranges are ascending and do not overlap.
            long idx = FindString(buf, searchToken, buf.Start);
            while (idx >= 0)
            {
                long cutStart = idx;
                long cutEnd = idx + searchToken.Length;

                if (ExtendCutToElementBounds(buf, ref cutStart, ref cutEnd))
                {
                    idx = cutEnd;
                    cuts.Add(cutStart);
                    cuts.Add(cutEnd);
                }
                else
                {
                    // A hit whose line cannot be bounded stays in the stream.
                    idx += searchToken.Length;
                }

                idx = FindString(buf, searchToken, idx);
            }

            // Remove the collected ranges, starting from the last one, and
            // move the remaining data to the front.
            long length = buf.End;
            // Ranges are removed last-first, so earlier positions stay valid. Example: with length
            // 100 and cuts [20,30) and [50,60), the first pass moves bytes 60..99 to 50 (length
            // 90). The second pass moves bytes 30..89 to 20 (length 80).
            for (int p = cuts.Count - 2; p >= 0; p -= 2)
            {
                long src = cuts[p + 1];
                long dst = cuts[p];
                while (src < length)
                {
                    buf[dst] = buf[src];
                    src++;
                    dst++;
                }
                length = dst;
            }

            // The data was compacted in place, so SetLength trims the stale tail.
            stream.SetLength(length);

            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExtendCutToElementBounds(Buffer buffer, ref long cutStart, ref long cutEnd)
        {
            // Bounds outside the buffer's valid range are rejected.
            if (!buffer.IsValid || cutStart < buffer.Start || cutEnd > buffer.End)
                return false;

            // Move the start back to the beginning of the line.
            while (cutStart > buffer.Start
                && buffer[cutStart] != '\r'
                && buffer[cutStart] != '\n')
            {
                cutStart--;
            }

            // Reaching Start means no line break precedes the hit within the range, so a hit on
            // the range's first line is never cut.
            if (cutStart == buffer.Start)
                return false;

            // Step past the break so the cut begins at the line's first character.
            cutStart++;

            // Move the end forward to the line break.
            while (cutEnd < buffer.End && buffer[cutEnd] != '\n')
            {
                // A CRLF pair is taken whole; a lone CR also ends the line.
                if (buffer[cutEnd] == '\r')
                {
                    if (buffer[cutEnd + 1] == '\n')
                        cutEnd++;
                    break;
                }
                cutEnd++;
            }

            // A line with no break after it, such as the last line, is not cut.
            if (cutEnd == buffer.End)
                return false;

            // cutEnd becomes exclusive. Example: a line at 40..59 ending "\r\n" at 58 and 59 gives
            // the cut [40,60).
            cutEnd++;

            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long FindString(Buffer buffer, string str, long startPos)
        {
            // Bytes are compared directly with chars, so matching assumes single-byte characters.
            // Candidate starts run from startPos up to, but not including, End minus the token
            // length.
            long bufEnd = buffer.End - str.Length,
                pos = startPos;

            int n;

            for (; pos < bufEnd; pos++)
            {
                if (buffer[pos] != str[0])
                    continue;

                // The first character has already matched; the rest are checked backward, and n
                // reaches 0 only if all of them match.
                for (n = str.Length - 1; n > 0; n--)
                {
                    if (buffer[pos + n] != str[n])
                        break;
                }

                if (n == 0)
                    return pos;
            }

            // -1 means no match, which ends the caller's search loop.
            return -1;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteStream(MemoryStream stream, string fileMask)
        {
            // Default base name for dump files.
            fileMask = fileMask == null ? "HashCalc" : fileMask;

            // Dumps go under a TestChecksums subfolder of the folder Workspace returns.
            string fileName = Workspace.GetDataFolder(Workspace.SubFolderType.AppDataRoot) +
                @"\TestChecksums\" + fileMask;

            string name = fileName + ".xmlsrc";
            int i = 1;
            // Existing files are kept; names go HashCalc.xmlsrc, HashCalc1.xmlsrc,
            // HashCalc2.xmlsrc and so on.
            while (File.Exists(name))
            {
                name = fileName + i.ToString() + ".xmlsrc";
                i++;
            }

            using (FileStream s1 = new FileStream(name, FileMode.Create))
            {
                // ToArray copies the whole stream regardless of position. The seek leaves the
                // position at 0, and the array overload seeks to the end before each append.
                stream.Seek(0, SeekOrigin.Begin);

                byte[] srcBuf = stream.ToArray();
                s1.Write(srcBuf, 0, srcBuf.Length);
            }
        }
    }
}
