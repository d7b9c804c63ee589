/*
 * Builds an XDocument from an XmlReader, or from HTML text read through an SgmlReader, and turns
 * text, whitespace, CDATA and comment nodes into elements of their own that hold their content.
 * AsXDocumentFromHtml sets up an SgmlReader and passes it to AsXDocument. AsXDocument sets the
 * declaration from resource strings and hands the reader to the recursive ReadFromXmlReader, which
 * makes one call per open element. Text and whitespace values also go to ReadKeys, which stores
 * each bracketed substring under the value's hash code in HTMLParser.ReplacementCash. All calls
 * share the static fields: _isWrapping during a wrap, and _keysStack on each ReadKeys call.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Windows;

using Sgml;


namespace BraveRex.Reporting
{
    public static class XExtensions
    {
        /// <summary>
        /// True only while the children of a wrapped element are being read. While it is set, the
        /// first name test in the collapse check fails, so only the second name can enter that
        /// branch.
        /// </summary>
        private static bool _isWrapping;
        /// <summary>
        /// Bracket characters that ReadKeys pairs up, set in the static constructor.
        /// </summary>
        private static char _keyCharOpen;
        private static char _keyCharClose;
        /// <summary>
        /// Holds the positions of open brackets that have not been matched yet. It is cleared at
        /// the start of each ReadKeys call, so leftovers from one string never pair with another.
        /// </summary>
        private static Stack<int> _keysStack;

        public static XDocument AsXDocument(this XmlReader reader)
        {
            return reader.AsXDocument(true, true);
        }

        /// <summary>
        /// The reader is read to its end, or up to the first end tag at top level, so it cannot be
        /// reused afterwards.
        /// </summary>
        public static XDocument AsXDocument(this XmlReader reader, bool includeText, bool includeCDATA)
        {
            XDocument wDoc = new XDocument();
            wDoc.Declaration = new XDeclaration(Properties.Resources.BraveRex_Reporting_XML_Version,
                                                Properties.Resources.BraveRex_Reporting_XML_Encoding,
                                                Properties.Resources.BraveRex_Reporting_XML_Standalone);
            // A null parent makes the top-level nodes children of the document itself.
            wDoc.ReadFromXmlReader(null, reader, includeText, includeCDATA);
            return wDoc;
        }

        /// <summary>
        /// Element and attribute names are folded to lower case, so the name comparisons in
        /// ReadFromXmlReader see lower-case HTML names. The using block is safe because AsXDocument
        /// reads the whole input before it returns.
        /// </summary>
        public static XDocument AsXDocumentFromHtml(this TextReader reader)
        {
            using (SgmlReader sgmlReader = new SgmlReader())
            {
                sgmlReader.DocType = Properties.Resources.XDocumentFromHTMLDocTypeTableHTML;
                sgmlReader.CaseFolding = Sgml.CaseFolding.ToLower;
                sgmlReader.InputStream = reader;
                return sgmlReader.AsXDocument(true, true);
            }
        }

        /// <summary>
        /// Each call reads the sibling nodes under one parent and returns at the parent's end tag,
        /// so when a call returns, the caller's reader sits on that end tag and the caller's next
        /// Read moves past it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadFromXmlReader(this XDocument xDoc, XContainer parent, XmlReader reader, bool includeText, bool includeCDATA)
        {
            XContainer wParent = parent ?? xDoc;
            XElement wElem, wAttrUp;
            string wValue;
            while (reader.Read())
            {
                try
                {
                    switch (reader.NodeType)
                    {
                        // This is the end tag of the element whose children this call reads.
                        // Returning hands control back to the caller's loop.
                        case XmlNodeType.EndElement:
                            return;
                        case XmlNodeType.Whitespace:
                            XElement wSaveElem = wParent as XElement;
                            // Whitespace is kept only under a parent of one particular name and
                            // only when includeText is set. The new element stores a fixed
                            // looked-up value, not the actual whitespace.
                            if ((wSaveElem != null) && (wSaveElem.Name == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16096)) && includeText)
                            {
                                XElement wWSElem = new XElement(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16102));
                                wParent.Add(wWSElem);
                                string wWSValue = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16114);
                                wWSElem.Add(new XAttribute(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16120), wWSValue));
                                ReadKeys(wWSValue);
                            }
                            break;
                        case XmlNodeType.Element:
                            // Create element from node
                            wElem = new XElement(reader.Name.Replace(':', '_'));
                            // Elements can have attibutes
                            if (reader.HasAttributes)
                            {
                                while (reader.MoveToNextAttribute())
                                {
                                    // A null value becomes empty, and each Environment.NewLine
                                    // sequence is removed. On Windows, "a\r\nb" becomes "ab",
                                    // while a lone "\n" is kept.
                                    wValue = (string.IsNullOrEmpty(reader.Value) ? string.Empty : reader.Value);
                                    if (wValue != string.Empty)
                                    {
                                        wValue = wValue.Replace(Environment.NewLine, string.Empty);
                                    }
                                    // XName rejects a colon without a namespace, so prefixes are
                                    // flattened, for example "xml:lang" becomes "xml_lang".
                                    wElem.Add(new XAttribute(reader.Name.Replace(':', '_'), wValue));
                                }
                                // Moves back from the last attribute so that IsEmptyElement and
                                // Depth below refer to the element.
                                reader.MoveToElement();
                            }
                            if ((!_isWrapping && (wElem.Name == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16138))) || (wElem.Name == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16146)))
                            {
                                bool wIsHandleWhitespaceAtCollapse = false;
                                string wWSValue = string.Empty;
                                if (wElem.HasAttributes)
                                {
                                    foreach (XAttribute wAttr in wElem.Attributes())
                                    {
                                        // Only the first attribute with this name counts. Without
                                        // it, the element is added unchanged by the common path
                                        // below.
                                        if (wAttr.Name.ToString() == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16156))
                                        {
                                            wWSValue = wAttr.Value;
                                            wIsHandleWhitespaceAtCollapse = true;
                                            break;
                                        }
                                    }
                                }
                                if (wIsHandleWhitespaceAtCollapse)
                                {
                                    bool wIsReplace = false;
                                    bool wIsWrap = false;
                                    wAttrUp = new XElement(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16164));
                                    wAttrUp.Add(new XAttribute(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16182), wWSValue));
                                    // One element name causes wrapping, where the original goes
                                    // inside the new element. Another causes replacing, where the
                                    // new element takes its place. Any other name that passed the
                                    // check falls through unchanged.
                                    if (wElem.Name == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16194))
                                    {
                                        wAttrUp.Add(new XAttribute(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16202), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16214)));
                                        wIsWrap = true;
                                    }
                                    else
                                    {
                                        if (wElem.Name == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16226))
                                        {
                                            wAttrUp.Add(new XAttribute(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16236), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16248)));
                                            wIsReplace = true;
                                        }
                                    }
                                    if (wIsReplace)
                                    {
                                        // The original element and its attributes are dropped. Its
                                        // children are then read into the new element, because
                                        // wElem now refers to it.
                                        wElem = wAttrUp;
                                    }
                                    else
                                    {
                                        if (wIsWrap)
                                        {
                                            // The wrapper goes into the parent, the original goes
                                            // inside the wrapper, and the children are read into
                                            // the original.
                                            wParent.Add(wAttrUp);
                                            wAttrUp.Add(wElem);
                                            _isWrapping = true;
                                            if (!reader.IsEmptyElement)
                                            {
                                                xDoc.ReadFromXmlReader(wElem, reader, includeText, includeCDATA);
                                            }
                                            // Set back to false, not to any earlier value, once
                                            // the wrapped subtree is read.
                                            _isWrapping = false;
                                            // Leaves the switch so that the common add below does
                                            // not add the element a second time.
                                            break;
                                        }
                                    }
                                }
                            }
                            // Add
                            wParent.Add(wElem);
                            // Read subnodes
                            if (!reader.IsEmptyElement)
                            {
                                // Empty elements such as <a/> produce no end tag, so recursing
                                // into one would consume the siblings that follow.
                                xDoc.ReadFromXmlReader(wElem, reader, includeText, includeCDATA);
                            }
                            break;
                        case XmlNodeType.Text:
                            if (includeText)
                            {
                                XElement wWSElem = new XElement(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16260));
                                wParent.Add(wWSElem);
                                // A null or empty value becomes empty. Newline sequences are
                                // replaced with a looked-up string before the value is stored and
                                // scanned for keys.
                                string wWSValue = (string.IsNullOrEmpty(reader.Value) ? string.Empty : reader.Value);
                                wWSValue = wWSValue.Replace(Environment.NewLine, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16272));
                                wWSElem.Add(new XAttribute(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16278), wWSValue));
                                ReadKeys(wWSValue);
                            }
                            break;
                        case XmlNodeType.CDATA:
                            if (includeCDATA)
                            {
                                XElement wCDATAElem = new XElement(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16296));
                                wParent.Add(wCDATAElem);
                                // The CDATA content is kept as an XCData child, not as an
                                // attribute.
                                wCDATAElem.Add(new XCData(reader.Value));
                            }
                            break;
                        case XmlNodeType.Comment:
                            // Comments are kept whatever the include flags say.
                            XElement wCommentElem = new XElement(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16310));
                            wParent.Add(wCommentElem);
                            wCommentElem.Add(new XAttribute(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16328), string.IsNullOrEmpty(reader.Value) ? string.Empty : reader.Value));
                            break;
                        // Attribute nodes, significant whitespace and any other node types are
                        // dropped.
                        case XmlNodeType.Attribute:
                            break;
                        case XmlNodeType.SignificantWhitespace:
                            break;                        
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    string wMessage = string.Format(BraveRex.Properties.Resources.Error + OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(16346), ex.Message);
                    // After the message, reading continues with the next node, so one bad node
                    // does not stop the document.
                    MessageBox.Show(wMessage, BraveRex.Properties.Resources.Error, MessageBoxButton.OK);
                    // The element's subtree is passed over up to its end tag, so its children and
                    // end tag do not act on this level.
                    if (reader.NodeType == XmlNodeType.Attribute)
                    {
                        reader.MoveToElement();
                    }
                    if ((reader.NodeType == XmlNodeType.Element) && !reader.IsEmptyElement)
                    {
                        // Children sit deeper than the element, so the loop stops on the element's
                        // own end tag. The outer Read then moves past it. For example, an element
                        // at depth 2 is skipped through its depth-3 nodes until the depth-2 end
                        // tag.
                        int wDepth = reader.Depth;
                        while (reader.Read() && (reader.Depth > wDepth))
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the hash code is compared, so two strings with equal hash codes count as already
        /// scanned. A string with no bracket pair adds nothing, so it is scanned again every time
        /// it appears.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReadKeys(string s)
        {
            var wHash = s.GetHashCode();
            if (HTMLParser.ReplacementCash.HasKey(wHash))
            {
                return;
            }
            _keysStack.Clear();
            var wLength = s.Length;
            var i = 0;
            while (i < wLength)
            {
                // Open brackets are matched last-in first-out, so nested keys come out innermost
                // first. For "x[a]y[b[c]]" the code pushes 1 and pops it at 3, adding "a". It
                // pushes 5 and 7, pops 7 at 9, adding "c", then pops 5 at 10, adding Substring(6,
                // 4) = "b[c]".
                if (s[i] == _keyCharOpen)
                {
                    _keysStack.Push(i);
                }
                else
                {
                    // A close bracket with no open bracket is ignored. Open brackets that are
                    // never closed stay on the stack until the next Clear.
                    if ((s[i] == _keyCharClose) && (_keysStack.Count > 0))
                    {
                        var wStart = _keysStack.Pop();
                        HTMLParser.ReplacementCash.Add(wHash, s.Substring(wStart + 1, i - wStart - 1));
                    }
                }
                i ++;
            }
        }

        /// <summary>
        /// Runs once before any member is used, so _keysStack exists before the first ReadKeys
        /// call.
        /// </summary>
        static XExtensions()
        {
            _isWrapping = false;
            _keyCharOpen = '[';
            _keyCharClose = ']';
            _keysStack = new Stack<int>();
        }
    }
}
