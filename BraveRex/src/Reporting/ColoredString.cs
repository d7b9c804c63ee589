/*
 * Pairs a piece of text with an integer color value. Formatting an instance as a string yields
 * only the text, so the color is lost whenever the object is used as a string.
 */
using System.Runtime.CompilerServices;

namespace BraveRex.Reporting;

public class ColoredString
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ColoredString() { this.Color = 0; this.Text = null; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ColoredString(string text) { this.Color = 0; this.Text = text; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ColoredString(string text, int color) { this.Color = color; this.Text = text; }

    public int Color { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
    public string Text { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString() { return Text; }
}
