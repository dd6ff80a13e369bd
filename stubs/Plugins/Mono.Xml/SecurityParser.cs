// Stand-in for Mono's Mono.Xml.SecurityParser: parses an XML document with SmallXmlParser
// into a tree of System.Security.SecurityElement (tag, attributes, text, children).
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;

namespace Mono.Xml
{
	public class SecurityParser : SmallXmlParser, SmallXmlParser.IContentHandler
	{
		private SecurityElement _root;
		private readonly Stack<SecurityElement> _stack = new Stack<SecurityElement>();
		private readonly Stack<StringBuilder> _texts = new Stack<StringBuilder>();

		public void LoadXml(string xml)
		{
			_root = null;
			_stack.Clear();
			_texts.Clear();
			Parse(new StringReader(xml), this);
		}

		/// <summary>The document's root element, or null before a document is loaded.</summary>
		public SecurityElement ToXml()
		{
			return _root;
		}

		public void OnStartParsing(SmallXmlParser parser)
		{
		}

		public void OnEndParsing(SmallXmlParser parser)
		{
		}

		public void OnStartElement(string name, SmallXmlParser.IAttrList attrs)
		{
			SecurityElement element = new SecurityElement(name);
			AttrList list = (AttrList)attrs;
			for (int i = 0; i < list.Names.Count; i++)
			{
				element.AddAttribute(list.Names[i], SecurityElement.Escape(list.Values[i]));
			}
			if (_root == null)
			{
				_root = element;
			}
			else
			{
				_stack.Peek().AddChild(element);
			}
			_stack.Push(element);
			_texts.Push(new StringBuilder());
		}

		public void OnEndElement(string name)
		{
			_stack.Pop();
			_texts.Pop();
		}

		public void OnProcessingInstruction(string name, string text)
		{
		}

		public void OnChars(string text)
		{
			if (_stack.Count > 0)
			{
				StringBuilder sb = _texts.Peek().Append(text);
				_stack.Peek().Text = SecurityElement.Escape(sb.ToString());
			}
		}

		public void OnIgnorableWhitespace(string text)
		{
		}
	}
}
