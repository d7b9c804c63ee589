using System.IO;
using System.Text;

namespace BraveRex.Reporting.rTextSharp
{
    /// <summary>
    /// iTextSharp's RTF writer stores a picture's bytes raw after a \binN control word, which RTF
    /// readers such as the preview's rich text box do not take; the bytes are written again as the
    /// hexadecimal picture data that they do read.
    /// </summary>
    public static class RtfImagePatcher
    {
        public static void PatchImages(Stream source, Stream output)
        {
            byte[] rtf;
            using (MemoryStream copy = new MemoryStream())
            {
                source.CopyTo(copy);
                rtf = copy.ToArray();
            }
            byte[] bin = Encoding.ASCII.GetBytes("\\bin");
            int i = 0;
            while (i < rtf.Length)
            {
                int digits = i + bin.Length;
                if (rtf[i] == '\\' && Matches(rtf, i, bin) && digits < rtf.Length && char.IsDigit((char)rtf[digits]))
                {
                    int count = 0;
                    while (digits < rtf.Length && char.IsDigit((char)rtf[digits]))
                        count = count * 10 + (rtf[digits++] - '0');
                    // A space after the control word only ends it.
                    if (digits < rtf.Length && rtf[digits] == ' ')
                        digits++;
                    StringBuilder hex = new StringBuilder(count * 2 + 1).Append(' ');
                    for (int b = digits; b < digits + count && b < rtf.Length; b++)
                        hex.Append(rtf[b].ToString("x2"));
                    byte[] text = Encoding.ASCII.GetBytes(hex.ToString());
                    output.Write(text, 0, text.Length);
                    i = digits + count;
                }
                else
                    output.WriteByte(rtf[i++]);
            }
        }

        private static bool Matches(byte[] data, int at, byte[] word)
        {
            for (int k = 0; k < word.Length; k++)
                if (at + k >= data.Length || data[at + k] != word[k])
                    return false;
            return true;
        }
    }
}
