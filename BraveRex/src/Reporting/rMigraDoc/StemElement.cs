using System;
using System.Drawing;
using System.IO;

namespace BraveRex.Reporting.rMigraDoc
{
	/// <summary>
	/// A text or image element inside a header or footer column.
	/// </summary>
	public partial class StemElement
	{
		/// <summary>
		/// Kind of content held by the element.
		/// </summary>
		public enum ElementType : int
		{
			etUncertain = 0,
			etText = 1,
			etImage = 2,
		}

		private StemElement.ElementType FType;
		private string FControlMark;
		private float FLeading;
		private System.Drawing.PointF FSnapPoint;
		private MigraDocCore.DocumentObjectModel.Font FFont;
		private string FText;
		private MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment FVAlign;
		private MigraDocCore.DocumentObjectModel.ParagraphAlignment FHAlign;
		private ColumnElement FOwner;

		/// <summary>
		/// Gets the owner.
		/// </summary>
		/// <value>The owner.</value>
		public ColumnElement Owner
		{
			get { return FOwner; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StemElement"/> class.
		/// </summary>
		/// <param name="Owner">Owner.</param>
		/// <param name="ControlMark">Control mark.</param>
		public StemElement(ColumnElement Owner, string ControlMark)
		{
			// Set before anything else because the Font getter reads through FOwner.Owner, which
			// must be a FooterOrHeader or the cast fails.
			FOwner = Owner;

			FControlMark = ControlMark;
			FType = ElementType.etUncertain;

			// The type is still etUncertain here, so Font resolves to the owner's header or footer
			// font. That is why FOwner must be assigned first. A 10 pt owner font gives a leading
			// of 15.
			FLeading = (float)Font.Size * 1.5F;

			VAlign = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
			HAlign = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
		}

		public StemElement(ColumnElement Owner, ElementType Type, string ControlMark)
			: this(Owner, ControlMark)
		{
			FType = Type;
		}

		/// <summary>
		/// Creates the text element.
		/// </summary>
		/// <param name="Owner">Owner.</param>
		/// <param name="ControlMark">Control mark.</param>
		/// <param name="Text">Text.</param>
		public static StemElement CreateTextElement(ColumnElement Owner, string ControlMark, string Text)
		{
			// The type is fixed at construction, before Text is assigned, because the Text setter
			// ignores values unless the type is etText.
			StemElement Result = new StemElement(Owner, ElementType.etText, ControlMark);

			Result.Text = Text;
			return Result;
		}

		/// <summary>
		/// Creates the text element.
		/// </summary>
		/// <param name="Owner">Owner.</param>
		/// <param name="ControlMark">Control mark.</param>
		/// <param name="Text">Text.</param>
		/// <param name="Font">Font.</param>
		public static StemElement CreateTextElement(ColumnElement Owner, string ControlMark, string Text, MigraDocCore.DocumentObjectModel.Font Font)
		{
			StemElement Result = CreateTextElement(Owner, ControlMark, Text);

			Result.Font = Font;
			return Result;
		}

		/// <summary>
		/// Creates the image element.
		/// </summary>
		/// <param name="Owner">Owner.</param>
		/// <param name="ControlMark">Control mark.</param>
		/// <param name="Path">Path.</param>
		public static StemElement CreateImageElement(ColumnElement Owner, string ControlMark, string Path)
		{
			// The type must be etImage before Path is assigned, or the Path setter drops the
			// value.
			StemElement Result = new StemElement(Owner, ElementType.etImage, ControlMark);
			Result.Path = Path;
			return Result;
		}

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		/// <value>The text.</value>
		public string Text
		{
			// Text and Path share FText. Each accessor exposes it only for its own type and
			// returns an empty string otherwise.
			get
			{
				if ((Type == ElementType.etText))
					return FText;

				return string.Empty;
			}

			// A value assigned while the type is not etText is discarded without any error.
			set
			{
				if ((Type != ElementType.etText))
					return;

				FText = value;
			}
		}

		/// <summary>
		/// Gets or sets the path.
		/// </summary>
		/// <value>The path.</value>
		public string Path
		{
			get
			{
				if ((Type != ElementType.etImage))
					return string.Empty;

				return FText;
			}

			// A value assigned while the type is not etImage is discarded without any error.
			set
			{
				if ((Type != ElementType.etImage))
					return;

				FText = value;
			}
		}

		/// <summary>
		/// Gets or sets the font.
		/// </summary>
		/// <value>The font.</value>
		public MigraDocCore.DocumentObjectModel.Font Font
		{
			// Only text elements use their own font. Image and uncertain elements always take the
			// surrounding header or footer font, even if a font was assigned.
			get
			{
				if ((Type == ElementType.etText))
					return FFont;

				return GetOwnerFont();
			}

			set
			{
				FFont = value;
			}
		}

		private MigraDocCore.DocumentObjectModel.Font GetOwnerFont()
		{
			return FOwner.Owner.Font;
		}

		/// <summary>
		/// Gets or sets the control mark.
		/// </summary>
		/// <value>The control mark.</value>
		public string ControlMark
		{
			get { return FControlMark; }
			set { FControlMark = value; }
		}

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		public StemElement.ElementType Type
		{
			get { return FType; }
			// Changing the type afterwards reinterprets the stored FText, so text can reappear as
			// a path or the reverse.
			set { FType = value; }
		}

		/// <summary>
		/// Gets the index of this element within its owner.
		/// </summary>
		/// <returns>The index, or -1 if not found.</returns>
		public int MyNumberIs()
		{
			int idx = -1;

			for (int i = 0; i < Owner.Count; i++)
            {
				// This is a reference comparison, so only this exact instance matches. The result
				// is -1 when the owner does not hold it.
				if ((Owner[i] == this))
				{
					idx = i;
					break;
				}
			}

			return idx;
		}

		/// <summary>
		/// Gets or sets the leading.
		/// </summary>
		/// <value>The leading.</value>
		public float Leading
		{
			get { return FLeading; }
			set { FLeading = value; }
		}

		/// <summary>
		/// Gets or sets the vertical alignment.
		/// </summary>
		public MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment VAlign
		{
			get { return FVAlign; }
			set { FVAlign = value; }
		}

		/// <summary>
		/// Gets or sets the horizontal alignment.
		/// </summary>
		public MigraDocCore.DocumentObjectModel.ParagraphAlignment HAlign
		{
			get { return FHAlign; }
			set { FHAlign = value; }
		}

		/// <summary>
		/// Gets or sets the snap point.
		/// </summary>
		/// <value>The snap point.</value>
		public System.Drawing.PointF SnapPoint
		{
			get { return FSnapPoint; }
			set { FSnapPoint = value; }
		}
	}
}
