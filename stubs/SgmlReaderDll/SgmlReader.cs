// Stand-in for SgmlReader (namespace Sgml), the reader that turns HTML into an XML node stream,
// which no registry serves here. Only the members that BraveRex's XExtensions calls: DocType,
// CaseFolding, InputStream and the XmlReader it is read through. The HTML is parsed leniently by
// HtmlAgilityPack (unclosed tags, unquoted attributes, HTML entities), written out as XML and read
// back through a plain XmlReader.
using System;
using System.IO;
using System.Xml;
using HtmlAgilityPack;

namespace Sgml
{
    public enum CaseFolding
    {
        None,
        ToLower
    }

    public class SgmlReader : XmlReader
    {
        private XmlReader _xml;

        /// <summary>The document type of the input; only HTML is read.</summary>
        public string DocType { get; set; }

        public CaseFolding CaseFolding { get; set; }

        public TextReader InputStream { get; set; }

        private XmlReader Xml
        {
            get
            {
                if (_xml == null)
                {
                    HtmlDocument html = new HtmlDocument();
                    html.OptionOutputAsXml = true;
                    html.OptionOutputOriginalCase = CaseFolding == CaseFolding.None;
                    html.Load(InputStream ?? TextReader.Null);
                    StringWriter xml = new StringWriter();
                    html.Save(xml);
                    _xml = XmlReader.Create(new StringReader(xml.ToString()),
                        new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore });
                }
                return _xml;
            }
        }

        public override XmlNodeType NodeType => Xml.NodeType;
        public override string LocalName => Xml.LocalName;
        public override string Name => Xml.Name;
        public override string NamespaceURI => Xml.NamespaceURI;
        public override string Prefix => Xml.Prefix;
        public override string Value => Xml.Value;
        public override int Depth => Xml.Depth;
        public override string BaseURI => Xml.BaseURI;
        public override bool IsEmptyElement => Xml.IsEmptyElement;
        public override int AttributeCount => Xml.AttributeCount;
        public override bool EOF => Xml.EOF;
        public override ReadState ReadState => Xml.ReadState;
        public override XmlNameTable NameTable => Xml.NameTable;
        public override string GetAttribute(string name) => Xml.GetAttribute(name);
        public override string GetAttribute(string name, string namespaceURI) => Xml.GetAttribute(name, namespaceURI);
        public override string GetAttribute(int i) => Xml.GetAttribute(i);
        public override string LookupNamespace(string prefix) => Xml.LookupNamespace(prefix);
        public override bool MoveToAttribute(string name) => Xml.MoveToAttribute(name);
        public override bool MoveToAttribute(string name, string ns) => Xml.MoveToAttribute(name, ns);
        public override bool MoveToFirstAttribute() => Xml.MoveToFirstAttribute();
        public override bool MoveToNextAttribute() => Xml.MoveToNextAttribute();
        public override bool MoveToElement() => Xml.MoveToElement();
        public override bool ReadAttributeValue() => Xml.ReadAttributeValue();
        public override void ResolveEntity() => Xml.ResolveEntity();

        public override bool Read()
        {
            // The declaration that the XML output starts with is no part of the HTML.
            bool read = Xml.Read();
            if (read && Xml.NodeType == XmlNodeType.XmlDeclaration)
                read = Xml.Read();
            return read;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _xml != null)
                _xml.Dispose();
            base.Dispose(disposing);
        }
    }
}
