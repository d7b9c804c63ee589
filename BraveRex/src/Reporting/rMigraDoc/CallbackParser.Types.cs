/*
 * Declares two nested members of CallbackParser: a private holder for one tag's text with optional
 * font, style, size and dimension settings, and a public choice of output: RTF preview, RTF or
 * PDF.
 */
using System.IO.Packaging;
using System.Windows;
using BraveRex.Converters;
using BraveRex.Properties;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using PdfSharpCore.Drawing;
using MigraDocCore.Rendering;
using MigraDoc.RtfRendering;
using PdfSharpCore.Pdf;

namespace BraveRex.Reporting.rMigraDoc
{
    public partial class CallbackParser
    {
        /// <summary>
        /// Tag is fixed by the constructor; all other properties start unset and stay writable.
        /// </summary>
        private class ParsedTag
        {
            private string tag;
            private string fontName;
            /// <summary>
            /// Nullable values stay null until assigned, so an unset value can be told apart from
            /// an explicit zero.
            /// </summary>
            private int? fontStyle;
            private float? fontSize;
            private float? width;
            private float? height;
            private MigraDocCore.DocumentObjectModel.Font font;

            public ParsedTag(string tag)
            {
                this.tag = tag;
            }

            public string Tag
            {
                get { return tag; }
            }

            public string FontName
            {
                get { return fontName; }
                set { fontName = value; }
            }

            public int? FontStyle
            {
                get { return fontStyle; }
                set { fontStyle = value; }
            }

            public float? FontSize
            {
                get { return fontSize; }
                set { fontSize = value; }
            }

            public float? Width
            {
                get { return width; }
                set { width = value; }
            }

            public float? Height
            {
                get { return height; }
                set { height = value; }
            }

            /// <summary>
            /// This Font object is kept apart from FontName, FontStyle and FontSize; assigning one
            /// never changes the others.
            /// </summary>
            public MigraDocCore.DocumentObjectModel.Font Font
            {
                get { return font; }
                set { font = value; }
            }
        }

        /// <summary>
        /// Explicit numbers keep each member's integer value stable if the members are reordered.
        /// </summary>
        public enum eGenerate
        {
            egRTFPreview = 0,
            egRTF = 1,
            egPDF = 2
        };
    }
}
