using System;
using System.IO;
using System.Text;
using Xunit;
using TextSharp = BraveRex.Reporting.rTextSharp;
using MigraDocReport = BraveRex.Reporting.rMigraDoc;

namespace EC3.Tests.Reporting
{
    public class NoteDocumentTests
    {
        [Fact]
        public void RtfNoteCarriesItsPicturesAsHexData()
        {
            // The iTextSharp reporter's RTF (export and preview) is closed through the image
            // patcher: a picture's raw \bin bytes become the hexadecimal data that RTF readers take.
            byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAFklEQVR4nGP8z8DAwMDAxMDAwMDAAAANHQEDasKb6QAAAABJRU5ErkJggg==");
            MemoryStream rtf = new MemoryStream();
            TextSharp.Reporter reporter = new TextSharp.Reporter();
            reporter.CreateRTFDocument(rtf);
            reporter.OpenRTFDocument();
            reporter.RTFDocument.Add(new iTextSharp.text.Paragraph("Note"));
            reporter.RTFDocument.Add(iTextSharp.text.Image.GetInstance(png));
            // The image patching happens on close, so the stream is read only after this call.
            reporter.CloseRTFDocument();

            // ASCII is enough here because all asserted text is 7-bit.
            string text = Encoding.ASCII.GetString(rtf.ToArray());
            Assert.Contains("Note", text);
            Assert.DoesNotContain("\\bin", text);
            // BitConverter gives dash-separated uppercase pairs; removing the dashes and lowering
            // the case matches the hex the RTF holds.
            Assert.Contains(BitConverter.ToString(png, 0, 8).Replace("-", "").ToLowerInvariant(), text);
        }

        [Fact]
        public void MigraDocNoteWithHeaderRendersToPdfAndRtf()
        {
            // The MigraDoc reporter renders a note whose header table holds the personalization
            // texts, to PDF (PdfSharpCore) and to RTF.
            string path = Path.Combine(Path.GetTempPath(), "EC3.Tests.Note." + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                MigraDocReport.Reporter reporter = new MigraDocReport.Reporter();
                reporter.CreateDocument();
                reporter.CreateHeader();
                reporter.Header.CreateColumn();
                reporter.Header.CreateColumn();
                // These two texts are the ones asserted in the RTF below.
                reporter.Header[0].AddText("Company", "ACME Steel");
                reporter.Header[1].AddText("Project", "Hall 7");
                // 480 is the width passed for the header table.
                reporter.mDocument.AddSection().Add(reporter.Header.GetAsTable(480));

                reporter.RenderPDF(path);
                PdfSharpCore.Pdf.PdfDocument pdf = PdfSharpCore.Pdf.IO.PdfReader.Open(path, PdfSharpCore.Pdf.IO.PdfDocumentOpenMode.Import);
                // The header table alone fits on one page.
                Assert.Equal(1, pdf.PageCount);

                MemoryStream rtf = new MemoryStream();
                reporter.RenderRTF(rtf);
                string text = Encoding.ASCII.GetString(rtf.ToArray());
                // Every RTF document must open with this group header.
                Assert.StartsWith("{\\rtf1", text);
                Assert.Contains("ACME Steel", text);
                Assert.Contains("Hall 7", text);
            }
            finally
            {
                // Runs even when an assert fails; File.Delete does not throw when the PDF was
                // never written.
                File.Delete(path);
            }
        }
    }
}
