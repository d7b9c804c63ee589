using System;
using System.Text;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.rtf;
using iTextSharp.text.pdf;
using System.Windows;
using System.Windows.Media;
using System.Runtime.CompilerServices;


namespace BraveRex.Reporting.rTextSharp
{
	/// <summary>
	/// Reporter class represents a single report file.
	/// </summary>
	public class Reporter : IDisposable
	{
		#region Demo version string
		private const float DemoTextScale = 0.6912f;
		#endregion

		#region Public static properties
		/// <summary>
		/// Additional leading added to PDF top and bottom margins when a header or footer is present.
		/// </summary>
		public static float AdditionLeadingPDF = 0;
		#endregion

		#region Attributes

		private bool disposed;
		private bool rtfBuffered;
		private string pdfPath;
		private string rtfPath;
		private float headerHeight;
		private float footerHeight;
		private MemoryStream rtfBuffer;	// RTF output buffer
		private MemoryStream rtfOutputStream;	// RTF target stream
		private MemoryStream pdfBuffer;	// PDF output buffer
		private HeaderFooterHelper pdfPageEvents;
		private iTextSharp.text.Font font;
		private string demoVersionString;
		private bool isRTFInitialised;
		private bool isPDFInitialised;
		private float topMargin;
		private float bottomMargin;
		private float leftMargin;
		private float rightMargin;

		private Rectangle pageSize;
		private iTextSharp.text.Document pdfDocument;	// PDF
		private iTextSharp.text.Document rtfDocument;	// RTF
		private iTextSharp.text.rtf.RtfWriter2 rtfWriter;
		private iTextSharp.text.pdf.PdfWriter pdfWriter;
		private FooterOrHeader footer;
		private FooterOrHeader header;
		private bool isHeaderOnEachPage;
		private bool isFooterOnEachPage;
		private string tempDir;
		private string ownerPassword;
		private string userPassword;
		#endregion

		#region Public properties
		/// <value>
		/// A property that shows RTF document creation status.
		/// </value>
		public bool IsRTFInitialised {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isRTFInitialised; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { isRTFInitialised = value; }
		}
		
		/// <value>
		/// A property that shows PDF document creation status.
		/// </value>
		public bool IsPDFInitialised {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isPDFInitialised; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { isPDFInitialised = value; }
		}

		/// <value>
		/// A property that represents current document (both RTF and PDF) top margin value.
		/// </value>
		public float TopMargin {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return topMargin; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { topMargin = value; }
		}

		/// <value>
		/// A property that represents current document (both RTF and PDF) bottom margin value.
		/// </value>
		public float BottomMargin {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return bottomMargin; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { bottomMargin = value; }
		}
		
		/// <value>
		/// A property that represents current document (both RTF and PDF) left margin value.
		/// </value>
		public float LeftMargin {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return leftMargin; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { leftMargin = value; }
		}

		/// <value>
		/// A property that represents current document (both RTF and PDF) right margin value.
		/// </value>
		public float RightMargin {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return rightMargin; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { rightMargin = value; }
		}
		
		/// <value>
		/// A property that represents current document (both RTF and PDF) size.
		/// </value>
		public Rectangle PageSize {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pageSize; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { pageSize = value; }
		}
		
		/// <value>
		/// A property that returns RTF document.
		/// </value>
		public iTextSharp.text.Document RTFDocument {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return rtfDocument; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { rtfDocument = value; }
		}
		
		/// <value>
		/// A property that returns PDF document.
		/// </value>
		public iTextSharp.text.Document PDFDocument {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pdfDocument; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { pdfDocument = value; }
		}
		
		/// <value>
		/// A property that returns iTextSharp RTF writer.
		/// </value>
		public iTextSharp.text.rtf.RtfWriter2 RTFWriter {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return rtfWriter; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { rtfWriter = value; }
		}
		
		/// <value>
		/// A property that returns iTextSharp PDF writer.
		/// </value>
		public iTextSharp.text.pdf.PdfWriter PDFWriter {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pdfWriter; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { pdfWriter = value; }
		}
		
		/// <value>
		/// A property that returns current document footer.
		/// </value>
		public FooterOrHeader Footer {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return footer; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { footer = value; }
		}
		
		/// <value>
		/// A property that returns current document header.
		/// </value>
		public FooterOrHeader Header {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return header; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { header = value; }
		}

		/// <value>
		/// Always show header on each page.
		/// </value>
		public bool IsHeaderOnEachPage {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isHeaderOnEachPage; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { isHeaderOnEachPage = value; }
		}
		
		/// <value>
		/// Always show footer on each page.
		/// </value>
		public bool IsFooterOnEachPage {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isFooterOnEachPage; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { isFooterOnEachPage = value; }
		}

		/// <value>
		/// Indicates directory to use for temporary files
		/// </value>
		public string TempDir {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return tempDir; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { tempDir = value; }
		}

		/// <value>
		/// PDF owner password
		/// </value>
		public string OwnerPassword {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ownerPassword; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { ownerPassword = value; }
		}
		
		/// <value>
		/// PDF user password
		/// </value>
		public string UserPassword {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return userPassword; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { userPassword = value; }
		}

		/// <value>
		/// A string to display in document if application runs in demo mode.
		/// </value>
		public string DemoVersionString {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (!string.IsNullOrEmpty(demoVersionString)) ? demoVersionString : Properties.Resources.TrialVersion; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { demoVersionString = value; }
		}

		/// <value>
		/// iTextSharp.text.Font for RTF and PDF strings and title, etc.
		/// </value>
		public iTextSharp.text.Font Font {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return font; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { font = value; }
		}
		#endregion

		#region Constructors and destructor

		/// <summary>
		/// Constructs new Reporter object with default margins, page size and font.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Reporter()
		{
			disposed = false;
			rtfBuffered = false;
			rtfBuffer = null;
			rtfOutputStream = null;
			pdfBuffer = null;
			PageSize = iTextSharp.text.PageSize.A4;	// default page size
			LeftMargin = 72;
			RightMargin = 36;
			TopMargin = 36;
			BottomMargin = 36;
			headerHeight = 0;
			footerHeight = 0;
			IsPDFInitialised = false;
			IsRTFInitialised = false;
			TempDir = Path.GetTempPath();
			Font = FontFactory.GetFont(Properties.Resources.DefaultFontName, 7, iTextSharp.text.Font.NORMAL);
		}
		
		/// <summary>
		/// Creates a new RTF document that is buffered in memory and written to the given path when closed.
		/// </summary>
		/// <param name="path">RTF output path</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CreateRTFDocument(string path)
		{
			bool creationResult;

			CloseRTFDocument();
			rtfBuffered = true;
			rtfBuffer = new System.IO.MemoryStream();
			creationResult = CreateRTFWriter(rtfBuffer);
			rtfPath = path;

			return creationResult;
		}

		/// <summary>
		/// Creates a new RTF document that is buffered in memory and written to the given stream when closed.
		/// </summary>
		/// <param name="stream">RTF output stream</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CreateRTFDocument(MemoryStream stream)
		{
			bool creationResult;

			CloseRTFDocument();
			rtfBuffered = true;
			rtfBuffer = new System.IO.MemoryStream();
			creationResult = CreateRTFWriter(rtfBuffer);
			rtfPath = null;
			rtfOutputStream = stream;

			return creationResult;
		}

		/// <summary>
		/// Creates a new RTF document for the given path.
		/// </summary>
		/// <param name="path">RTF output path</param>
		/// <param name="patchImages">whether the output is buffered and its images patched when the document is closed</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CreateRTFDocument(string path, bool patchImages)
		{
			bool creationResult;
			if (!patchImages) {
				// The unbuffered path writes straight to the file, so CloseRTFDocument skips
				// patching here because rtfBuffered stays unchanged.
				FileStream stream = new FileStream(path, FileMode.Create);
				creationResult = CreateRTFWriter(stream);
				rtfPath = path;
			} else {
				creationResult = CreateRTFDocument(path);
			}
			return creationResult;
		}

		/// <summary>
		/// Creates a new RTF document for the given stream.
		/// </summary>
		/// <param name="stream">RTF output stream</param>
		/// <param name="patchImages">whether the output is buffered and its images patched when the document is closed</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CreateRTFDocument(MemoryStream stream, bool patchImages)
		{
			bool creationResult;
			if (!patchImages) {
				creationResult = CreateRTFWriter(stream);
			} else {
				creationResult = CreateRTFDocument(stream);
			}
			return creationResult;

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CreateRTFWriter(Stream b)
		{
			bool result;

			// Any open previous RTF document is closed and flushed first. This happens before the
			// new document replaces the fields it relies on.
			CloseRTFDocument();
			RTFDocument = new Document(PageSize, LeftMargin, RightMargin, TopMargin, BottomMargin);
			result = true;

			try {
				RTFWriter = RtfWriter2.GetInstance(RTFDocument, b);
				IsRTFInitialised = true;
			}
			catch (DocumentException dex)
			{
				MessageBox.Show(dex.Message, Properties.Resources.RTFDocumentCreationError, MessageBoxButton.OK);
				result = false;
			}
			catch (IOException ioex)
			{
				MessageBox.Show(ioex.Message, Properties.Resources.IOError, MessageBoxButton.OK);
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Creates a new PDF document that is buffered in memory and written to the given path when closed.
		/// </summary>
		/// <param name="path">PDF output path</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CreatePDFDocument(string path)
		{
			float top;
			float bottom;
			bool result;

			// Closing first flushes any open previous PDF to its own pdfPath before pdfPath and
			// pdfBuffer are overwritten.
			ClosePDFDocument();
			// Header height grows the PDF top margin so body text starts below the header that the
			// page events draw; the extra leading is added only when a header exists. Example:
			// TopMargin 36, headerHeight 20, AdditionLeadingPDF 4 gives a top margin of 60.
			// PrepareHeadFootPDF must run before this method, otherwise both heights are still 0
			// and no page events are attached.
			top = TopMargin + headerHeight + (headerHeight != 0f ? AdditionLeadingPDF : 0f);
			// Same rule for the bottom margin and footer height. With no footer, footerHeight is 0
			// and the margin stays at BottomMargin.
			bottom = BottomMargin + footerHeight + (footerHeight != 0f ? AdditionLeadingPDF : 0f);
			PDFDocument = new Document(PageSize, LeftMargin, RightMargin, top, bottom);
			result = true;

			try {
				pdfBuffer = new MemoryStream();
				PDFWriter = PdfWriter.GetInstance(PDFDocument, pdfBuffer);
				// Page events are attached only if PrepareHeadFootPDF has already built them.
				if (pdfPageEvents != null) PDFWriter.PageEvent = pdfPageEvents;
				pdfPath = path;
				IsPDFInitialised = true;
			}
			catch (DocumentException docex)
			{
				MessageBox.Show(docex.Message, Properties.Resources.PDFDocumentCreationError, MessageBoxButton.OK);
				result = false;
			}
			catch (IOException ioex)
			{
				System.Windows.MessageBox.Show(ioex.Message, Properties.Resources.IOError, MessageBoxButton.OK);
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Opens a RTF writter - if it is currently closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OpenRTFDocument()
		{
			bool status = RTFDocument == null || RTFDocument.IsOpen();
			
			if (!status)
				RTFDocument.Open();
		}
		
		/// <summary>
		/// Opens a PDF writter - if it is currently closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OpenPDFDocument()
		{
			bool status = PDFDocument == null || PDFDocument.IsOpen();
			
			if (!status)
				PDFDocument.Open();

		}

		/// <summary>
		/// Closes RTF document, if opened, and writes the buffered output to the target file or stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseRTFDocument()
		{
			// Nothing is flushed unless the document was opened. A document that was created but
			// never opened produces no output.
			if (RTFDocument == null || !RTFDocument.IsOpen())
				return;
			RTFDocument.Close();
			if (!rtfBuffered || rtfBuffer == null)
				return;

			// The writer has already flushed into rtfBuffer on Close. A copy is read back so the
			// image patcher can rewrite the stream into the real target.
			MemoryStream source = new MemoryStream(rtfBuffer.ToArray());
			try {
				Stream outputStream = null;
				// A file path takes priority over a supplied stream. If opening the file fails,
				// the error is shown and nothing is written, and no stream is used in its place.
				bool checkRes = (rtfPath != null);
				if (checkRes)
				{
					try {
						outputStream = new FileStream(rtfPath, FileMode.Create);
					} catch (Exception ex) {
						MessageBox.Show(ex.Message, Properties.Resources.FileAccessError, MessageBoxButton.OK);
					}
				} else {
					checkRes = (rtfOutputStream != null);
					if (checkRes)
						outputStream = rtfOutputStream;
				}
				if (outputStream != null) {
					RtfImagePatcher.PatchImages(source, outputStream);
					// The target is always closed here, and that includes a caller-supplied
					// MemoryStream. Once closed, the caller can still call ToArray on it but
					// cannot read from it further.
					outputStream.Close();
				}
			} finally {
				if (source != null)
					source.Close();
			}
			rtfBuffer = null;
		}

		/// <summary>
		/// Closes PDF document, if opened, and writes it to the output file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClosePDFDocument()
		{
			try {
				if (PDFDocument != null && PDFDocument.IsOpen()) {
					PDFDocument.Close();
					if (pdfBuffer != null) {
						AppType appType = Workspace.GetApplicationType();
						// Only registered EC2RC or EC3SC applications write the PDF bytes
						// unchanged. Any other application type, or either one in demo mode, takes
						// the stamping branch.
						if (((appType == AppType.EC2RC) && (!Workspace.IsEC2DemoMode)) ||
							((appType == AppType.EC3SC) && (!Workspace.IsEC3DemoMode))) {
							FileStream fs = new FileStream(pdfPath, FileMode.Create);
							try {
								byte[] buf = pdfBuffer.ToArray();
								fs.Write(buf, 0, buf.Length);
							} finally { fs.Close(); }
						} else {
							// In the stamping branch a file is written only when at least one
							// password is set. With both passwords null, no PDF file is created at
							// all, although the buffer is still dropped below.
							if ((OwnerPassword != null) || (UserPassword != null)) {
								MemoryStream ms = new MemoryStream(pdfBuffer.ToArray());
								try {
									PdfReader pr = new PdfReader(ms);
									PdfStamper stamper = new PdfStamper(pr, new FileStream(pdfPath, FileMode.Create));
									// Encryption allows printing only. A null user password is
									// passed through to iTextSharp as it is.
									stamper.SetEncryption(true, UserPassword, OwnerPassword, PdfWriter.ALLOW_PRINTING);
									for (int pagenum = 1; pagenum <= pr.NumberOfPages; ++pagenum) {
										Rectangle pagerect = pr.GetPageSizeWithRotation(pagenum);
										// The watermark goes on the under-content layer, so it is
										// painted beneath the page text rather than over it.
										PdfContentByte canvas = stamper.GetUnderContent(pagenum);
										String s = DemoVersionString;
										// The font height of 60 is fixed, and the watermark uses
										// the same size on every page regardless of the page
										// dimensions.
										DrawDemoWatermark(canvas, s, pagerect.Height, pagerect.Width, 60);
									}
									stamper.Close();
								}
								finally {
									ms.Close();
								}
							}
						}
						// The buffer is released whether or not a file was written, so a second
						// close cannot write the document again.
						pdfBuffer = null;
					}
				}
			} catch (DocumentException dex) {
				MessageBox.Show(dex.Message, Properties.Resources.PDFDocumentCreationError, MessageBoxButton.OK);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Properties.Resources.Error, MessageBoxButton.OK);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawDemoWatermark(PdfContentByte cb, string Text, float ScreenHeight, float ScreenWidth, float fontHeight)
		{
			BaseFont bf = font.BaseFont;
			float textWidth = bf.GetWidthPoint(Text, fontHeight);
			double angle, angleDegrees, gapAngle, halfDiagonal;
			double lineHeight, scaledWidth, spacing, lineSpacing;
			double offset, x, y;
			int columns, rows;
			int row, column;
			RotateTransform rotate;
			Point point;

			// The angle of the page diagonal, so the lines of text run corner to corner. For A4
			// (595 x 842) this is about 54.8 degrees.
			angle = Math.Atan2(ScreenHeight, ScreenWidth);
			angleDegrees = angle * 57.29577951308232;
			// This is the angle between the two diagonals. Dividing the line pitch by its sine
			// below gives the rows enough reach along the rotated axis.
			gapAngle = Math.PI - angle * 2d;
			halfDiagonal = Math.Sqrt(ScreenHeight * ScreenHeight + ScreenWidth * ScreenWidth) / 2d;

			lineHeight = fontHeight * DemoTextScale;
			scaledWidth = textWidth * DemoTextScale;
			spacing = 1.7;
			// This simplifies to spacing / 2 * tan(60°) + 1, about 2.47 with spacing 1.7. The
			// width terms cancel, so the row pitch depends only on line height.
			lineSpacing = scaledWidth * spacing / 2d * Math.Tan(Math.PI / 3d) / scaledWidth + 1d;

			// Columns needed to span the full diagonal at the scaled text pitch. The count is
			// rounded up to even and then halved, because the loop runs from -columns to +columns
			// around the page centre.
			columns = (int) (halfDiagonal * 2d / (scaledWidth * spacing) + 1d);
			if (columns % 2 != 0) columns = columns + 1;
			columns = columns / 2;

			// Rows are counted the same way, against the pitch projected by sin(gapAngle), then
			// made even and halved for the symmetric loop.
			rows = (int) (halfDiagonal * 2d / (lineHeight * lineSpacing / Math.Sin(gapAngle)) + 1d);
			if (rows % 2 != 0) rows = rows + 1;
			rows = rows / 2;

			cb.BeginText();
			cb.SetFontAndSize(bf, fontHeight);
			// The light grey fill keeps the watermark faint behind the page content.
			cb.SetRgbColorFill(230, 230, 230);
			rotate = new RotateTransform(angleDegrees);

			for (row = -rows; row < rows + 1; row++) {
				for (column = -columns; column < columns + 1; column++) {
					// Odd rows are shifted by half a column pitch, which staggers the text into a
					// brick pattern.
					offset = (row % 2 == 0) ? 0d : scaledWidth * spacing / 2d;
					x = offset + scaledWidth * spacing * column;
					y = -lineHeight / 2d + lineHeight * lineSpacing * row;
					// The grid is laid out in unrotated coordinates centred on the origin, rotated
					// by the diagonal angle, and then moved to the page centre.
					point = rotate.Transform(new Point(x, y));
					x = point.X + ScreenWidth / 2f;
					y = point.Y + ScreenHeight / 2f;
					// Each string is also drawn at the diagonal angle, so the text follows the
					// direction of the grid.
					cb.ShowTextAligned(Element.ALIGN_CENTER, Text, (float) x, (float) y, (float) angleDegrees);
				}
			}
			cb.EndText();
		}
		#endregion

		#region Header/footer manipulation functions
		/// <summary>
		/// Creates a new report header.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateHeader()
		{
			Header = new FooterOrHeader(this);
		}

		/// <summary>
		/// Creates a new report footer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateFooter()
		{
			Footer = new FooterOrHeader(this);
		}

		/// <summary>
		/// Builds the RTF header from the report header table, adding the demo version string when not registered.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private HeaderFooter CreateRTFHeader()
		{
			Table RTFHeaderTable;
			Font Font;
			Paragraph HeaderParagraph;
			Phrase Phrase;

			HeaderFooter HeaderFooter;
			bool isRegistered;
			AppType appType;

			if (Header == null)
				return null;
			Header.BorderColor = new iTextSharp.text.BaseColor(100, 100, 100);
			RTFHeaderTable = Header.GetAsRTFTable();
			// A 1-point font keeps the trailing paragraph after the table as small as possible in
			// the RTF header.
			Font = FontFactory.GetFont(Properties.Resources.DefaultBulletFontName, 1, iTextSharp.text.Font.NORMAL);
			HeaderParagraph = new Paragraph("", Font);
			Phrase = new Phrase();
			appType = Workspace.GetApplicationType();
			switch (appType) {
				case AppType.EC2RC:
					isRegistered = !Workspace.IsEC2DemoMode;
					break;
				case AppType.EC3SC:
					isRegistered = !Workspace.IsEC3DemoMode;
					break;
				default:
					isRegistered = false;
					break;
			}
			// Application types other than EC2RC and EC3SC are always treated as unregistered and
			// get the trial notice.
			if (!isRegistered)
				Phrase.Add(GenerateDemoParagraph());	//we are in demo, add trial version string
			if (RTFHeaderTable != null) {
				Phrase.Add(RTFHeaderTable);
				Phrase.Add(HeaderParagraph);
			}
			HeaderFooter = new HeaderFooter(Phrase, false);

			return HeaderFooter;
		}

		/// <summary>
		/// Generate paragraph with demo version string.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public iTextSharp.text.Paragraph GenerateDemoParagraph()
		{
			// Leading spaces approximate centring, because the notice is a plain paragraph. When
			// no RTF document exists, the prefix is empty.
			String DemoMessage = GetRTFWhitespaceStringForCentering(DemoVersionString) + DemoVersionString;
			return new Paragraph(DemoMessage + " ", Font);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AppendRTFHeader()
		{
			if(RTFDocument != null) {
				RTFDocument.Header = CreateRTFHeader();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private HeaderFooter CreateRTFFooter()
		{
			Table RTFFooterTable;
			Font Font;
			Paragraph FooterParagraph;
			Phrase Phrase;
			HeaderFooter HeaderFooter;

			if (Footer == null)
				return null;
			Footer.BorderColor = new iTextSharp.text.BaseColor(100, 100, 100);
			RTFFooterTable = Footer.GetAsRTFTable();
			Font = FontFactory.GetFont(Properties.Resources.DefaultBulletFontName, 1, iTextSharp.text.Font.NORMAL);
			// The footer paragraph carries the page number field, and it is added only when a
			// footer table exists.
			FooterParagraph = new Paragraph(Properties.Resources.PageNumberMagicField, Font);
			Phrase = new Phrase();
			if (RTFFooterTable != null) {
				// A zero offset removes the table's default spacing above the footer.
				RTFFooterTable.Offset = 0f;
				Phrase.Add(RTFFooterTable);
				Phrase.Add(FooterParagraph);
			}
			HeaderFooter = new HeaderFooter(Phrase, false);
			return HeaderFooter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AppendRTFFooter()
		{
			if (RTFDocument != null) {
				RTFDocument.Footer = CreateRTFFooter();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Rectangle GetWorkspaceRect()
		{
			Rectangle WorkspaceRect;
			WorkspaceRect = new Rectangle(PageSize);
			// PDF coordinates grow upward, so top and right move inward by subtraction, while left
			// and bottom move inward by addition.
			WorkspaceRect.Left = WorkspaceRect.Left + LeftMargin;
			WorkspaceRect.Top = WorkspaceRect.Top - TopMargin;
			WorkspaceRect.Bottom += BottomMargin;
			WorkspaceRect.Right = WorkspaceRect.Right - RightMargin;
			return WorkspaceRect;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			 if (Footer != null) Footer.Clear();
			 if (Header != null) Header.Clear();
		}
		#endregion

		#region Headers and footers PDF manipulation functions
		/// <summary>
		/// Prepares footers and headers for PDF.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PrepareHeadFootPDF()
		{
			iTextSharp.text.pdf.PdfPTable PDFheadTable = null, PDFheadTableNA = null;
			iTextSharp.text.pdf.PdfPTable PDFfootTable = null, PDFfootTableNA = null;
			
			// Tables are built only when the matching flag is set. Otherwise the heights are 0 and
			// the page events receive null tables.
			if (Header != null && IsHeaderOnEachPage) {
				PDFheadTable = Header.GetAsPDFTable(false);
				PDFheadTableNA = Header.GetAsPDFTable2(false);
			}
			
			if (Footer != null && IsFooterOnEachPage) {
				PDFfootTable = Footer.GetAsPDFTable(false);
				PDFfootTableNA = Footer.GetAsPDFTable2(false);
			}

			headerHeight = GetPDFTableHeight(PDFheadTable);
			footerHeight = GetPDFTableHeight(PDFfootTable);
			pdfPageEvents = new HeaderFooterHelper(PDFheadTable, PDFheadTableNA,
					headerHeight, PDFfootTable, PDFfootTableNA, footerHeight);
			if (Header != null)
				pdfPageEvents.borderColor = Header.BorderColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public float GetPDFTableHeight(iTextSharp.text.pdf.PdfPTable PDFtable)
		{
			float result = 0f;
			Document document;
			MemoryStream stream = null;
			
			// A throwaway document with the current page size lays the table out, so TotalHeight
			// reflects the real column widths.
			document = new Document(PageSize, LeftMargin, RightMargin, TopMargin, BottomMargin);
			stream = new MemoryStream();
			try {
				PdfWriter writer = PdfWriter.GetInstance(document, stream);
				document.Open();
				if (PDFtable != null) {
					// A copy is laid out so the original table is not consumed by this
					// measurement.
					iTextSharp.text.pdf.PdfPTable testTable = new iTextSharp.text.pdf.PdfPTable(PDFtable);
					document.Add(testTable);
					result = testTable.TotalHeight;
				}
			}
			catch (DocumentException docex)
			{
				MessageBox.Show(docex.Message, Properties.Resources.PDFDocumentCreationError, MessageBoxButton.OK);
			}
			catch (IOException ioex)
			{
				MessageBox.Show(ioex.Message, Properties.Resources.IOError, MessageBoxButton.OK);
			}
			finally {
				if (stream != null)	stream.Close();
			}

			return result;
		}
		#endregion

		#region Whitespace losting (hack) calculation for RTF
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetRTFWhitespaceStringForCentering(string text) {
			return GetRTFWhitespaceStringForCentering(text, Font);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetRTFWhitespaceStringForCentering(string text, iTextSharp.text.Font font)
		{
			string space = " ";
			Document document;
			StringBuilder sb = null;
			float rectWidth;
			BaseFont bf;
			float textWidth, spaceWidth;
			int spaceCount, i;
			
			document = RTFDocument;
			if (document != null) {
				rectWidth = document.Right - document.Left;
				bf = font.BaseFont;
				textWidth = bf.GetWidthPoint(text, font.Size);
				// The 1.7 factor widens the space estimate, which gives fewer padding spaces than
				// exact centring would. Example: a usable width of 451, text 100 and space 2 × 1.7
				// = 3.4 gives (451 - 100) / 2 / 3.4 = 51 spaces.
				spaceWidth = bf.GetWidthPoint(space, font.Size) * 1.7f;
				spaceCount = (int) (((rectWidth - textWidth) / 2f) / spaceWidth);
				// Text wider than the page gives a negative count. The capacity is clamped to 0
				// and the loop adds nothing.
				sb = new StringBuilder(Math.Max(spaceCount, 0));
				for (i = 0; i < spaceCount; i++)
					sb.Append(space);
			}
			
			return (sb != null) ? sb.ToString() : "";
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose(bool isDisposing)
		{
			if (disposed)
				return;	/* already disposed - nothing to do... */
			if (isDisposing) {
				// RTF is flushed before PDF, and each close is skipped when its document is not
				// open.
				CloseRTFDocument();
				ClosePDFDocument();
			}
			disposed = true;
		}
		#endregion
	}
}
