/*
 * Turns an HTML report template into a stream of element events. The markup is loaded into an
 * XDocument, either from a file or from the content a ReportLocalizator builds, and is then walked
 * depth first. Each element raises the callback twice: first with its name and attributes, then,
 * after all its children, with a closing HTMLElement built with false. Elements named dynamic are
 * repeated once per block that the StringReplacer on top of the stack reports. For non-plain
 * types, the matching child replacer is pushed for the children and popped afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using BraveRex.Properties;
using System.Xml.Linq;

namespace BraveRex.Reporting
{
	public class HTMLParser
	{
		string m_pathToHTML;
		Action<HTMLElement> m_callbackFunction;
		/// <summary>
		/// The top entry is the replacer for the block being walked. The constructors seed it with
		/// the root replacer, and each dynamic iteration pushes and pops one in pairs.
		/// </summary>
		Stack<StringReplacer> m_strReplacerStack = new Stack<StringReplacer>();
		ReportLocalizator m_localizator;

		/// <summary>
		/// Static, so every parser shares it; the static constructor creates it before any instance
		/// constructor clears it.
		/// </summary>
		public static MultiMap<int, string> ReplacementCash;

		public string PathToHTML
		{
			get { return m_pathToHTML; }
		}
		
		public HTMLParser(string pathToHTML, Action<HTMLElement> callbackFunction, StringReplacer strRepl)
		{
			m_localizator = new ReportLocalizator();
			ReplacementCash.Clear();
			m_pathToHTML = pathToHTML;
			ElementCame += callbackFunction;
			m_strReplacerStack.Clear();
			m_strReplacerStack.Push(strRepl);
		}

		/// <summary>
		/// The passed localizator replaces the one created first, and Parse loads from its built
		/// report when UseLocalizationFiles is true.
		/// </summary>
		public HTMLParser(Action<HTMLElement> callbackFunction, StringReplacer strRepl,ReportLocalizator localizator)
		{
			m_localizator = new ReportLocalizator();
			ReplacementCash.Clear();
			ElementCame += callbackFunction;
			m_strReplacerStack.Clear();
			m_strReplacerStack.Push(strRepl);
			m_localizator = localizator;
		}

		public void Parse()
		{
			XDocument xDocument;

			// load from file or from string
			if (m_localizator.UseLocalizationFiles == false)
			{
				xDocument = HTMLToXDocument(m_pathToHTML);
			}
			else
			{
				xDocument = HTMLToXDocument(m_localizator);
			}

			ParseXDocument(xDocument);
		}

		/// <summary>
		/// Custom accessors forward to a multicast delegate, so several handlers can subscribe and
		/// each receives every event.
		/// </summary>
		public event Action<HTMLElement> ElementCame
		{
			add { m_callbackFunction += value; }
			remove { m_callbackFunction -= value; }
		}

		public static XDocument HTMLToXDocument(string pathFromFile)
		{
			try
			{
				using (TextReader reader = new StreamReader(pathFromFile))
				{
					XDocument xDocument = XExtensions.AsXDocumentFromHtml(reader);
					reader.Close();
					return xDocument;
				}
			}
			catch (Exception exc)
			{
				// The failure is shown to the user and logged, and null is returned instead of
				// rethrowing.
				MessageBox.Show(String.Format(Resources.Error + "Exception on loading HTML file: \n{0}", exc.Message), Resources.Error, MessageBoxButton.OK);
				LogWriter.WriteLine(exc.Message, true);
			}

			return null;
		}

		public static XDocument HTMLToXDocument(ReportLocalizator localizator)
		{
			// BuildReport runs first because ReportContent is read right after it.
			localizator.BuildReport();

			try
			{
				using (StringReader reader = new StringReader(localizator.ReportContent))
				{
					return XExtensions.AsXDocumentFromHtml(reader);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format(Resources.Error + "Exception on loading localized report: \n{0}", exc.Message), Resources.Error, MessageBoxButton.OK);
				LogWriter.WriteLine(exc.Message, true);
			}

			return null;
		}

		// throws elements in hub
		public void ParseXDocument(XDocument xDoc)
		{
			try
			{
				foreach (var el in xDoc.Elements())
				{
					// The constructors push one replacer, so dynamic handling applies; GoStack
					// walks the tree without it.
					if (m_strReplacerStack.Count != 0)
					{
						ParseXElement(el);
					}
					else
					{
						GoStack(el);
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(Resources.Error + String.Format("Exception on parsing XDocument: \n{0}", exc.Message), Resources.Error, MessageBoxButton.OK);
			}
		}

		private void ParseXElement(XElement xEl)
		{
			if (xEl == null)
			{
				return;
			}

			string textNameTag = xEl.Name.ToString();

			if (textNameTag == "dynamic")
			{
				string dynamicName = string.Empty;
				string dynamicType = string.Empty;

				if (xEl.HasAttributes == true)
				{
					foreach (var attr in xEl.Attributes())
					{
						string attrName = attr.Name.ToString();

						if (attrName == "name")
						{
							dynamicName = attr.Value;
						}
						else if (attrName == "type")
						{
							dynamicType = attr.Value;
						}
					}
				}

				var strRepl = m_strReplacerStack.Peek().GetDynamicBlockByName(dynamicName);

				if (strRepl == null)
				{
					return;
				}

				int blockCount = strRepl.GetDynamicBlockCount();

				// Adds index 0 when the replacer has blocks (count above -1) and the element has
				// no index, so the loop can set it. A count of -1 or less runs the loop zero
				// times.
				if (!(blockCount <= -1 || xEl.Attribute("index") != null))
				{
					xEl.Add(new XAttribute("index", string.Format("{0}", 0)));
				}

				// A header adds one iteration whose index starts at -1. With 3 blocks, indexes -1,
				// 0, 1, 2 are written, while the pushed replacers come from block numbers 0 to 3.
				if (dynamicType == "header")
				{
					blockCount++;
				}

				for (int i = 0; i < blockCount; i++)
				{
					// The attribute is set on the element before its open event, so each
					// iteration's callback sees its own index.
					xEl.Attribute("index").SetValue(string.Format("{0}", dynamicType == "header" ? i - 1 : i));
					textNameTag = HTMLElementDataParser(xEl);

					// Plain blocks keep the current replacer and walk children with GoStack, so
					// nested dynamic tags are reported as ordinary elements.
					if (dynamicType == "plain")
					{
						if (xEl.HasElements == true)
						{
							foreach (var child in xEl.Elements())
							{
								GoStack(child);
							}
						}
					}
					else
					{
						m_strReplacerStack.Push(strRepl.GetDynamicBlockByNum(i));

						if (xEl.HasElements == true)
						{
							foreach (var child in xEl.Elements())
							{
								ParseXElement(child);
							}
						}

						m_strReplacerStack.Pop();
					}

					var desc = new HTMLElement(textNameTag, false);

					if (m_callbackFunction != null)
					{
						m_callbackFunction(desc);
					}
				}

				return;
			}

			textNameTag = HTMLElementDataParser(xEl);

			if (xEl.HasElements == true)
			{
				foreach (var child in xEl.Elements())
				{
					ParseXElement(child);
				}
			}

			HTMLElement parsedEl = new HTMLElement(textNameTag, false);

			if (m_callbackFunction != null)
			{
				m_callbackFunction(parsedEl);
			}
		}

		/// <summary>
		/// Raises the opening event with the element name and all its attributes, and returns the
		/// name for the matching closing event.
		/// </summary>
		private string HTMLElementDataParser(XElement xEl)
		{
			string elementData = xEl.Name.ToString();

			HTMLElement desc = new HTMLElement(elementData);

			if (xEl.HasAttributes == true)
			{
				foreach (var attr in xEl.Attributes())
				{
					desc.AddAttribute(attr.Name.ToString(), attr.Value);
				}
			}

			if (m_callbackFunction != null)
			{
				m_callbackFunction(desc);
			}

			return elementData;
		}

		/// <summary>
		/// Same open, children, close walk as ParseXElement, but with no dynamic handling and no
		/// use of the replacer stack.
		/// </summary>
		private void GoStack(XElement xEl)
		{
			if (xEl == null)
			{
				return;
			}

			string elementData = HTMLElementDataParser(xEl);

			if (xEl.HasElements == true)
			{
				foreach (var xEl1 in xEl.Elements())
				{
					GoStack(xEl1);
				}
			}

			HTMLElement parsedEl = new HTMLElement(elementData, false);

			if (m_callbackFunction != null)
			{
				m_callbackFunction(parsedEl);
			}
		}

		static HTMLParser()
		{
			ReplacementCash = new MultiMap<int, string>();
		}
	}
}
