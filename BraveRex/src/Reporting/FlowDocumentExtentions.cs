/*
 * Extension methods for WPF flow documents that filter blocks by type, gather embedded images
 * through nested sections, tables and paragraphs, and manage the Section blocks of a
 * BlockCollection by their Tag. Sections are matched by comparing Tag hash codes, and every
 * position these methods take or return counts only direct Section children, not other blocks. The
 * sub/superscript converter walks the same nesting and turns Typography variants into baseline
 * alignment, optionally shrinking the font.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
namespace BraveRex.Reporting
{
    public static class FlowDocumentExtentions
    {
        /// <summary>
        /// Only direct children are returned, not sections nested inside other blocks; the result
        /// is an array copy, so callers may change the collection while working through it.
        /// </summary>
        public static Section[] Sections(this IEnumerable<Block> blocks)
        {
            return blocks.OfType<Section>().ToArray();
        }

        /// <summary>
        /// OfType drops null entries, so this yields a snapshot array of the non-null blocks.
        /// </summary>
        public static Block[] Blocks(this IEnumerable<Block> blocks)
        {
            return blocks.OfType<Block>().ToArray();
        }

        public static Paragraph[] Paragraphs(this IEnumerable<Block> blocks)
        {
            return blocks.OfType<Paragraph>().ToArray();
        }

        public static Table[] Tables(this IEnumerable<Block> blocks)
        {
            return blocks.OfType<Table>().ToArray();
        }

        /// <summary>
        /// Sections and table cells are searched recursively, paragraphs through the inline
        /// overload, and a BlockUIContainer counts only when its child is an Image; other block
        /// kinds, such as List, add nothing.
        /// </summary>
        public static Image[] Images(this IEnumerable<Block> blocks)
        {
            List<Image> images = new List<Image>();

            foreach (Block block in blocks)
            {
                if (block is Section)
                {
                    Section section = block as Section;
                    foreach (Image theImage in section.Blocks.Images())
                    {
                        images.Add(theImage);
                    }
                }
                else if (block is Table)
                {
                    var table = block as Table;
                    foreach (var rowGroup in table.RowGroups)
                    {
                        foreach (var row in rowGroup.Rows)
                        {
                            foreach (var cell in row.Cells)
                            {
                                foreach (Image theImage in cell.Blocks.Images())
                                {
                                    images.Add(theImage);
                                }
                            }
                        }
                    }
                }
                else if (block is Paragraph)
                {
                    Paragraph par = block as Paragraph;
                    foreach (Image theImage in par.Inlines.Images())
                    {
                        images.Add(theImage);
                    }
                }
                else if (block is BlockUIContainer)
                {
                    BlockUIContainer buic = block as BlockUIContainer;
                    Image at = buic.Child as Image;
                    if (at != null)
                    {
                        images.Add(at);
                    }
                }
            }

            return images.ToArray();
        }

        /// <summary>
        /// Only the top-level inlines are checked, so an InlineUIContainer nested inside a Span is
        /// not found.
        /// </summary>
        public static Image[] Images(this IEnumerable<Inline> inlines)
        {
            List<Image> images = new List<Image>();

            foreach (Inline element in inlines)
            {
                if (element is InlineUIContainer)
                {
                    InlineUIContainer iuc = element as InlineUIContainer;
                    Image img = iuc.Child as Image;
                    if (img != null)
                    {
                        images.Add(img);
                    }
                }
            }

            return images.ToArray();
        }

        /// <summary>
        /// b2 is removed first because a flow element can belong to only one collection; inserting
        /// it while still present would fail. b2 ends up directly after b1.
        /// </summary>
        public static void MoveAfter(this BlockCollection blocks, Block b1, Block b2)
        {
            blocks.Remove(b2);
            blocks.InsertAfter(b1, b2);
        }

        public static void MoveBefore(this BlockCollection blocks, Block b1, Block b2)
        {
            blocks.Remove(b2);
            blocks.InsertBefore(b1, b2);
        }

        /// <summary>
        /// Any section with the same tag is removed first, so pos is read against the remaining
        /// sections. With sections A, B, C and pos 1, sect goes before B; with pos 3 or more, or no
        /// sections, it is appended after every block, including non-section blocks.
        /// </summary>
        public static void InsertSection(this BlockCollection blocks, Section sect, int pos)
        {
            int oldPos;
            // If sect itself sits at index 0 and pos is 2, removing it leaves B and C, so pos
            // equals count and it is appended.
            if (blocks.ContainSection(sect.Tag, out oldPos))
            {
                blocks.RemoveSection(oldPos);
            }

            Section[] sects = blocks.Sections();
            int count = sects.GetLength(0);
            if (count != 0 && pos < count)
            {
                blocks.InsertBefore(sects[pos], sect);
            }
            else
            {
                blocks.Add(sect);
            }
        }

        /// <summary>
        /// Finds the first section whose tag hash matches and places it directly before the
        /// previous section; if a paragraph lies between the two, that paragraph ends up after
        /// both. The first section, or an unknown tag, leaves the collection unchanged.
        /// </summary>
        public static void MoveSectionUp(this BlockCollection blocks, object sectTag)
        {
            Section[] sects = blocks.Sections();
            int count = sects.GetLength(0);
            bool findst = false;
            int i;
            for (i = 0; i < count; i++)
            {
                object tag = sects[i].Tag;
                // Matching uses GetHashCode only, not Equals, so two different tags with equal
                // hashes count as the same section.
                if (tag != null && tag.GetHashCode() == sectTag.GetHashCode())
                {
                    findst = true;
                    break;
                }
            }

            if (!findst)
            {
                return;
            }

            if (i > 0)
            {
                blocks.MoveBefore(sects[i - 1], sects[i]);
            }
        }

        /// <summary>
        /// Mirror of MoveSectionUp: the section is placed directly after the next section, and the
        /// last section stays where it is.
        /// </summary>
        public static void MoveSectionDown(this BlockCollection blocks, object sectTag)
        {
            Section[] sects = blocks.Sections();
            int count = sects.GetLength(0);
            bool findst = false;
            int i;
            for (i = 0; i < count; i++)
            {
                object tag = sects[i].Tag;
                if (tag != null && tag.GetHashCode() == sectTag.GetHashCode())
                {
                    findst = true;
                    break;
                }
            }

            if (!findst)
            {
                return;
            }

            if (i < count - 1)
            {
                blocks.MoveAfter(sects[i + 1], sects[i]);
            }
        }

        /// <summary>
        /// Returns true with the first matching section in sect; sect stays null when nothing
        /// matches.
        /// </summary>
        public static Boolean ContainSection(this BlockCollection blocks, object sectTag, out Section sect)
        {
            sect = null;
            bool contain = false;
            Section[] sects = blocks.Sections();
            int count = sects.GetLength(0);
            for (int i = 0; i < count; i++)
            {
                object tag = sects[i].Tag;
                if (tag == null || tag.GetHashCode() != sectTag.GetHashCode())
                {
                    continue;
                }
                sect = sects[i];
                contain = true;
                break;
            }
            return contain;
        }

        /// <summary>
        /// pos is the match's index among sections only (it skips other blocks), or -1 when absent;
        /// a null sectTag never matches.
        /// </summary>
        public static Boolean ContainSection(this BlockCollection blocks, object sectTag, out int pos)
        {
            bool contain = false;
            Section[] sects = blocks.Sections();
            int count = sects.GetLength(0);
            // pos is set before the loop because an out parameter must be assigned on every path.
            pos = -1;
            for (int i = 0; i < count; i++)
            {
                object tag = sects[i].Tag;
                if (tag == null || sectTag == null || tag.GetHashCode() != sectTag.GetHashCode())
                {
                    continue;
                }
                pos = i;
                contain = true;
                break;
            }
            return contain;
        }

        /// <summary>
        /// Removes only the first section whose tag hash matches and returns it, or null with no
        /// change when none matches.
        /// </summary>
        public static Section RemoveSection(this BlockCollection blocks, object sectTag)
        {
            Section sect = null;

            Section[] sects = blocks.Sections();
            int count = sects.GetLength(0);
            Boolean contain = false;
            for (int i = 0; i < count; i++)
            {
                object tag = sects[i].Tag;
                if (tag == null || tag.GetHashCode() != sectTag.GetHashCode())
                {
                    continue;
                }
                sect = sects[i];
                contain = true;
                break;
            }

            if (contain)
            {
                blocks.Remove(sect);
            }

            return sect;
        }

        /// <summary>
        /// pos indexes sections only; negative or too-large values return null and change nothing.
        /// </summary>
        public static Section RemoveSection(this BlockCollection blocks, int pos)
        {
            Section sect = null;

            if (pos < 0)
            {
                return sect;
            }

            Section[] sects = blocks.Sections();
            int count = sects.GetLength(0);
            if (pos >= count)
            {
                return sect;
            }

            sect = sects[pos];
            blocks.Remove(sect);

            return sect;
        }

        public static int SectionCount(this BlockCollection blocks)
        {
            return blocks.Sections().GetLength(0);
        }

        /// <summary>
        /// Removes every section whose tag is not in withoutNames; tags are compared as strings
        /// with ==, so matching is by value.
        /// </summary>
        public static void RemoveAllSections(this BlockCollection blocks, List<string> withoutNames)
        {
            Section[] sects = blocks.Sections();
            int count = sects.GetLength(0);
            List<string> removeNames = new List<string>();
            // Names are gathered first and removed in a second pass so the snapshot is not used
            // against a changing collection.
            for (int i = 0; i < count; i++)
            {
                string name = (string)sects[i].Tag;
                Boolean contained = false;
                foreach (string withoutName in withoutNames)
                {
                    if (name == withoutName)
                    {
                        contained = true;
                        break;
                    }
                }
                if (contained)
                {
                    continue;
                }
                removeNames.Add(name);
            }
            // Each name removes the first section with that tag, so two sections named "x" yield
            // two entries and both go.
            foreach (string n in removeNames)
            {
                blocks.RemoveSection(n);
            }
        }

        public static int ConvertSubSupToRTBFormat(this IEnumerable<Block> blocks)
        {
            return blocks.ConvertSubSupToRTBFormat(false);
        }
        /// <summary>
        /// Counts from sections and paragraphs are summed into the result; table cells are
        /// converted recursively the same way.
        /// </summary>
        public static int ConvertSubSupToRTBFormat(this IEnumerable<Block> blocks, bool decreaseFont)
        {
            int subsupcount = 0;

            foreach (Block block in blocks)
            {
                // Separate if statements are safe here because a block is only one of these types.
                if (block is Section)
                {
                    Section sect = block as Section;
                    subsupcount += sect.Blocks.ConvertSubSupToRTBFormat(decreaseFont);
                }

                if (block is Paragraph)
                {
                    Paragraph par = block as Paragraph;
                    subsupcount += par.Inlines.ConvertSubSupToRTBFormat(decreaseFont);
                }

                if (block is Table)
                {
                    Table table = block as Table;
                    foreach (var rowGroup in table.RowGroups)
                    {
                        foreach (var row in rowGroup.Rows)
                        {
                            foreach (TableCell cell in row.Cells)
                            {
                                cell.Blocks.ConvertSubSupToRTBFormat(decreaseFont);
                            }
                        }
                    }
                }
            }
            return subsupcount;
        }

        public static int ConvertSubSupToRTBFormat(this InlineCollection inlines)
        {
            return inlines.ConvertSubSupToRTBFormat(false);
        }
        /// <summary>
        /// Only direct inlines are visited, so runs wrapped in a Span or Bold keep their variants.
        /// </summary>
        public static int ConvertSubSupToRTBFormat(this InlineCollection inlines, bool decreaseFont)
        {
            int subsupcount = 0;

            // With decreaseFont the size shrinks by 1.2, so 12 becomes 10; otherwise dividing by 1
            // keeps it.
            double divisor = 1;
            if (decreaseFont)
                divisor = 1.2;

            foreach (Inline inline in inlines)
            {
                // The variant is reset to Normal after moving the effect into BaselineAlignment,
                // so a second pass finds nothing to convert and does not shrink the font again.
                if (inline.Typography.Variants == FontVariants.Superscript)
                {
                    subsupcount++;
                    inline.BaselineAlignment = System.Windows.BaselineAlignment.Superscript;
                    inline.Typography.Variants = FontVariants.Normal;
                    inline.FontSize = inline.FontSize/divisor;
                }

                else if (inline.Typography.Variants == FontVariants.Subscript)
                {
                    subsupcount++;
                    inline.BaselineAlignment = System.Windows.BaselineAlignment.Subscript;
                    inline.Typography.Variants = FontVariants.Normal;
                    inline.FontSize = inline.FontSize/divisor;
                }
            }
            return subsupcount;
        }
    }
}
