using System.Linq;
using System.Windows;
using System.Windows.Media;
using BraveRex.Controls.OldPrimitives;

namespace BraveRex.OldControls.Primitives
{
    public partial class VisualLayer
    {
        /// <summary>
        /// The glyphs of a label's text in the layer's font, starting at the origin; Position moves
        /// and turns them onto the label's line. An empty text is drawn as one space, so every
        /// label has a width.
        /// </summary>
        protected virtual GlyphRun CreateGlyphRun(LabelDescription label, FontFamily fontFamily, FontStyle fontStyle, FontStretch fontStretch, FontWeight fontWeight, double fontSize)
        {
            GlyphTypeface glyphTypeface;
            if (!new Typeface(fontFamily, fontStyle, fontWeight, fontStretch).TryGetGlyphTypeface(out glyphTypeface))
                return null;
            var text = string.IsNullOrEmpty(label.Text) ? " " : label.Text;
            var glyphIndices = new ushort[text.Length];
            var advanceWidths = new double[text.Length];
            for (var i = 0; i < text.Length; i++)
            {
                ushort glyphIndex;
                glyphTypeface.CharacterToGlyphMap.TryGetValue(text[i], out glyphIndex);
                glyphIndices[i] = glyphIndex;
                advanceWidths[i] = glyphTypeface.AdvanceWidths[glyphIndex] * fontSize;
            }
            return new GlyphRun(glyphTypeface, 0, false, fontSize, glyphIndices, new Point(0, 0), advanceWidths, null, null, null, null, null, null);
        }
    }
}
