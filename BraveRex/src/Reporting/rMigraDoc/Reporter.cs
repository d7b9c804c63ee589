/*
 * Builds a MigraDoc document with a fixed page setup and writes it out as PDF or RTF, to a file
 * path or to a stream. A caller constructs a Reporter, calls CreateDocument to create mDocument
 * from the stored page setup, fills LastSection and the optional Header and Footer, and then calls
 * one of the Render methods. Only the PDF path overload can add a tiled, diagonal text watermark
 * and security settings, and it does so only when Workspace reports a demo mode. The static
 * constructor sets a process-wide image source that every document uses.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using MigraDoc.RtfRendering;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Security;
using System.Runtime.CompilerServices;

namespace BraveRex.Reporting.rMigraDoc
{
    /// <summary>
    /// Report creation class
    /// based on MigraDoc Architecture
    /// </summary>
    public class Reporter : IDisposable
    {
        #region fields
        /// <summary>
        /// Applied to both the font size and the measured text width in DrawTextWatermark to get
        /// the height and width used for watermark tile spacing.
        /// </summary>
        private const float cFontRatio = 0.6912f; // this is heuristic value
        // this value is used to compensate font height.
        public static float AdditionLeadingPDF;
        /// <summary>
        /// Set to false by the static constructor and never changed here, so the debug marks in
        /// DrawTextWatermark are not drawn.
        /// </summary>
        private static bool IsDebugWatermark;
        #endregion

        #region Init
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Reporter()
        {
            // The static constructor runs once per process, before any Reporter is created, so the
            // image source set below is shared by all instances.
            AdditionLeadingPDF = 0f;
            IsDebugWatermark = false;
            // PdfSharpCore reads the pictures of a document through ImageSharp.
            MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.ImageSourceImpl =
                new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();
        }

        public bool IsInitialised { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Reporter()
        {
            IsDisposed = false;

            Unicode = true;

            // RenderPDF clones this font for the watermark, so the watermark uses the same face
            // and style as this font but at size 60.
            Font = new Font("Calibri", 7);

            TempDir = System.IO.Path.GetTempPath();

            // Create a new MigraDoc document
            mPageSetup = new PageSetup();
            // Margins are given in points (72 points per inch), so the left margin is 1 inch and
            // the other margins are half an inch. These values only reach a document when
            // CreateDocument copies them.
            mPageFormat = PageFormat.A4;
            mPageSetup.PageFormat = mPageFormat;
            mPageSetup.TopMargin = 36;
            mPageSetup.BottomMargin = 36;
            mPageSetup.LeftMargin = 72;
            mPageSetup.RightMargin = 36;


            IsInitialised = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreateDocument()
        {
            // Each call replaces any earlier document and its content. Edits to mPageSetup made
            // after this call do not affect the new document.
            mDocument = new Document();
            mDocument.DefaultPageSetup.PageFormat = mPageSetup.PageFormat;
            mDocument.DefaultPageSetup.TopMargin = mPageSetup.TopMargin;
            mDocument.DefaultPageSetup.BottomMargin = mPageSetup.BottomMargin;
            mDocument.DefaultPageSetup.LeftMargin = mPageSetup.LeftMargin;
            mDocument.DefaultPageSetup.RightMargin = mPageSetup.RightMargin;
            IsInitialised = true;

            return true;
        }
        #endregion

        #region Properties
        public float TopMargin { get; set; }

        public float BottomMargin { get; set; }

        public float LeftMargin { get; set; }

        public float RightMargin { get; set; }

        public PageFormat mPageFormat { get; set; }

        public PageSetup mPageSetup { get; set; }

        public Document mDocument { get; private set; }

        /// <summary>
        /// Header or Footer Information
        /// </summary>
        public FooterOrHeader Footer { get; private set; }

        public FooterOrHeader Header { get; private set; }

        public bool IsHeaderOnEachPage { get; set; }

        public bool IsFooterOnEachPage { get; set; }

        public string TempDir { get; set; }

        //==============================
        // PDF Rendring
        //==============================
        public string OwnerPassword { get; set; }
        public string UserPassword { get; set; }

        //==============================
        // PDF Font
        //==============================
        public bool Unicode { get; set; }

        private bool IsDisposed;

        //==============================
        // Demo Version
        //==============================
        private string _DemoVersionString;
        public string DemoVersionString
        {
            // A null or empty value falls back to the resource text, so assigning "" restores the
            // default watermark text.
            get { return string.IsNullOrEmpty(_DemoVersionString) ? Properties.Resources.TrialVersion : _DemoVersionString; }
            set { _DemoVersionString = value; }
        }

        public Font Font { get; set; }
        #endregion

        #region Rendering as PDF file
        /// <summary>
        /// Rendering for PDF
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RenderPDF(string path)
        {
            // mDocument must already exist from CreateDocument, because the renderer lays out
            // whatever document it is given.
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer(Unicode);
            pdfRenderer.Document = mDocument;
            pdfRenderer.RenderDocument();

            AppType appType = Workspace.GetApplicationType();

            //================================
            // Add Watermark only in DEMO mode
            //================================
            bool createDemo = (appType == AppType.EC2RC && Workspace.IsEC2DemoMode) || (appType == AppType.EC3SC && Workspace.IsEC3DemoMode);
            if (createDemo)
            {
                // The clone keeps the size change from reaching the shared Font property.
                Font font = Font.Clone();
                font.Size = 60;
                PdfDocument pdfDoc = pdfRenderer.PdfDocument;
                DrawTextWatermark(pdfDoc, DemoVersionString, font);

                PdfSecuritySettings pdfSecSettings = pdfDoc.SecuritySettings;
                if (OwnerPassword != null)
                    pdfSecSettings.OwnerPassword = OwnerPassword;
                if (UserPassword != null)
                    pdfSecSettings.UserPassword = UserPassword;

                if (pdfSecSettings != null)
                {
                    pdfSecSettings.PermitModifyDocument = false;
                    pdfSecSettings.PermitAssembleDocument = false;
                    pdfSecSettings.PermitAnnotations = false;
                    pdfSecSettings.PermitExtractContent = false;
                    pdfSecSettings.PermitFormsFill = false;
                    pdfSecSettings.PermitFullQualityPrint = true;
                    pdfSecSettings.PermitPrint = true;
                }
            }
            // Saving comes after the watermark and security settings, so they are included in the
            // file.
            pdfRenderer.PdfDocument.Save(path);
            return true;
        }

        /// <summary>
        /// Rendering for PDF Stream
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RenderPDF(Stream stream)
        {
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer(Unicode);
            pdfRenderer.Document = mDocument;
            pdfRenderer.RenderDocument();
            // The second argument tells PdfSharpCore to close the stream after writing. This
            // overload adds no watermark or security settings.
            pdfRenderer.PdfDocument.Save(stream, true);
            return true;
        }
        #endregion

        #region DemoVersion
        /// <summary>
        /// Draw Text Watermark 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DrawTextWatermark(PdfDocument doc, string text, Font font)
        {
            // Regular is the zero flag, so each OR adds a style only when the matching font
            // property is set. For example, bold and italic with no underline gives Bold | Italic.
            XFontStyle style = (font.Bold ? XFontStyle.Bold : XFontStyle.Regular) | (font.Italic ? XFontStyle.Italic : XFontStyle.Regular) | (font.Underline == Underline.Single ? XFontStyle.Underline : XFontStyle.Regular);
            XFont xFont = new XFont(font.Name, (double)font.Size, style);
            // Only used for the row-col labels in debug mode.
            XFont font1 = new XFont(font.Name, 10.0, style);
            XStringFormat format = new XStringFormat();
            format.Alignment = XStringAlignment.Near;
            format.LineAlignment = XLineAlignment.Near;

            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 230, 230, 230));
            XBrush brush1 = new XSolidBrush(XColor.FromArgb(255, 0, 128, 255));
            XPen pen = new XPen(XColor.FromArgb(255, 128, 0, 0));
            PdfPages pdfPages = doc.Pages;

            foreach (PdfPage page in pdfPages)
            {
                // Prepend places the drawing before the page's existing content, so the watermark
                // lies underneath it.
                XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Prepend);
                double width = gfx.MeasureString(text, xFont).Width;
                double pageWidth = page.Width;
                double pageHeight = page.Height;

                // Rotating by this angle lines the text up with the page diagonal. For a 595 x 842
                // point A4 page, alpha is about 0.956 rad, which is about 54.8 degrees.
                double alpha = Math.Atan2(pageHeight, pageWidth);
                double angle = alpha * 180.0 / Math.PI;
                // This is the angle between the two diagonals. On A4 it is about 1.23 rad, with a
                // sine of about 0.943. It converts the row step into the distance measured along
                // the rotated axis.
                double beta = Math.PI - alpha * 2.0;
                double halfDiagonal = Math.Sqrt(pageHeight * pageHeight + pageWidth * pageWidth) / 2.0;

                double fontsize = (double)font.Size;
                double h = fontsize * cFontRatio;
                double w = width * cFontRatio;
                double spacing = 1.7;
                // The w terms cancel, so cr equals spacing / 2 * tan(60 degrees) + 1, which is
                // about 2.47 for a spacing of 1.7. The row step h * cr therefore depends only on
                // font size.
                double cr = w * spacing / 2.0 * Math.Tan(Math.PI / 3.0) / w + 1.0;

                // The count is rounded up to an even number and then halved to give the reach on
                // each side. For example, a 300 pt text width gives w ≈ 207.4 and a step of ≈
                // 352.5, so 1031.5 / 352.5 + 1 truncates to 3, which becomes 4 and then 2, so
                // columns run from -2 to 2.
                int nCols = (int)(halfDiagonal * 2.0 / (w * spacing) + 1.0);
                nCols = (nCols % 2 == 0 ? nCols : nCols + 1) / 2;
                // Worked example for A4 at size 60: h ≈ 41.5, the step ≈ 102.5 / 0.943 ≈ 108.8,
                // and 1031.5 / 108.8 + 1 truncates to 10, which halves to 5, so rows run from -5
                // to 5 and cover the full diagonal.
                int nRows = (int)(halfDiagonal * 2.0 / (h * cr / Math.Sin(beta)) + 1.0);
                nRows = (nRows % 2 == 0 ? nRows : nRows + 1) / 2;

                // These three transforms rotate about the page centre rather than the origin, so
                // the tile grid stays centred after rotation.
                gfx.TranslateTransform(pageWidth / 2.0, pageHeight / 2.0);
                gfx.RotateTransform(-angle);
                gfx.TranslateTransform(-pageWidth / 2.0, -pageHeight / 2.0);

                for (int row = -nRows; row < nRows + 1; row++)
                {
                    for (int col = -nCols; col < nCols + 1; col++)
                    {
                        // Odd rows shift left by half a column step, which staggers the tiles into
                        // a brick pattern. In C#, -1 % 2 is -1, so negative odd rows are also
                        // shifted.
                        double xStart = (row % 2 == 0 ? 0.0 : -(w * spacing / 2.0)) + w * spacing * col;
                        // Row 0 is centred vertically on its anchor. The two lines that follow
                        // move the whole grid to the page centre.
                        double yStart = -h / 2.0 + h * cr * row;
                        xStart += pageWidth / 2.0;
                        yStart += pageHeight / 2.0;
                        gfx.DrawString(text, xFont, brush, new XPoint(xStart, yStart), format);

                        if (IsDebugWatermark)
                        {
                            // Debug marks: a 10 pt circle at each anchor, a line the length of the
                            // measured text width, and a row-col label.
                            gfx.DrawArc(pen, xStart - 5.0, yStart - 5.0, 10.0, 10.0, 0.0, 360.0);
                            gfx.DrawLine(pen, new XPoint(xStart, yStart), new XPoint(xStart + width, yStart));
                            gfx.DrawString(string.Format("{0}-{1}", row, col), font1, brush1, new XPoint(xStart + 10.0, yStart - 10.0), format);
                        }
                    }
                }
            }
        }
        #endregion

        #region Rendering As RTF file

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RenderRTF(string path)
        {
            RtfDocumentRenderer rtfRenderer = new RtfDocumentRenderer();

            // A null working directory is passed to the RTF renderer.
            rtfRenderer.Render(mDocument, path, null);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RenderRTF(Stream stream)
        {
            RtfDocumentRenderer rtfRenderer = new RtfDocumentRenderer();

            rtfRenderer.Render(mDocument, stream, null);
            return true;
        }
        #endregion

        #region Methods
        public Section LastSection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Section section;
                // Returns null when CreateDocument has not yet been called, instead of throwing.
                if (mDocument == null)
                    section = null;
                else
                    section = mDocument.LastSection;
                return section;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateHeader()
        {
            // A new call replaces the existing header object rather than adding a second one.
            this.Header = new FooterOrHeader(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFooter()
        {
            this.Footer = new FooterOrHeader(this);
        }
        #endregion

        #region Cleaning
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // Header and Footer stay null until CreateHeader or CreateFooter is called, hence the
            // checks. The document itself is left as it is.
            if (Footer != null)
            {
                Footer.Clear();
            }
            if (Header != null)
            {
                Header.Clear();
            }
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Disposing
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// If disposing is true, it was called explicitly and we should dispose managed objects. 
        /// If disposing is false, it was called by the finalizer and managed objects should not be disposed. 
        /// </summary>
        /// <param name="isDisposing"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool isDisposing)
        {
            // The flag is the only state this method changes, so repeated calls have no further
            // effect.
            if(!IsDisposed)
            {
                IsDisposed = true;
            }
        }
        #endregion
    }
}
