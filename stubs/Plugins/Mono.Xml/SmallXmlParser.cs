// Stand-in for Mono's Mono.Xml.SmallXmlParser: a small SAX-style XML parser that reads a
// document from a TextReader and reports its elements, attributes and text to an IContentHandler.
// Handles the XML declaration and processing instructions, comments, CDATA, a skipped DOCTYPE,
// attributes in single or double quotes, and the five named and the numeric character references.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mono.Xml
{
	public class SmallXmlParser
	{
		public interface IContentHandler
		{
			void OnStartParsing(SmallXmlParser parser);
			void OnEndParsing(SmallXmlParser parser);
			void OnStartElement(string name, IAttrList attrs);
			void OnEndElement(string name);
			void OnProcessingInstruction(string name, string text);
			void OnChars(string text);
			void OnIgnorableWhitespace(string text);
		}

		public interface IAttrList
		{
			/// <summary>The value of the named attribute, or null when the element has none.</summary>
			string GetValue(string name);
		}

		internal sealed class AttrList : IAttrList
		{
			internal readonly List<string> Names = new List<string>();
			internal readonly List<string> Values = new List<string>();

			public string GetValue(string name)
			{
				int i = Names.IndexOf(name);
				return i < 0 ? null : Values[i];
			}
		}

		private TextReader _reader;
		private IContentHandler _handler;
		private int _line = 1;
		private readonly Stack<string> _open = new Stack<string>();
		private readonly StringBuilder _text = new StringBuilder();

		/// <summary>Reads the whole document, calling the handler as each part is met.</summary>
		public void Parse(TextReader input, IContentHandler handler)
		{
			_reader = input;
			_handler = handler;
			_line = 1;
			_open.Clear();
			_text.Length = 0;
			handler.OnStartParsing(this);
			while (Peek() >= 0)
			{
				if (Peek() == '<')
				{
					FlushText();
					Read();
					ReadMarkup();
				}
				else
				{
					ReadText();
				}
			}
			FlushText();
			if (_open.Count > 0)
			{
				throw Error("element '" + _open.Peek() + "' is not closed");
			}
			handler.OnEndParsing(this);
		}

		private int Peek()
		{
			return _reader.Peek();
		}

		private int Read()
		{
			int c = _reader.Read();
			if (c == '\n')
			{
				_line++;
			}
			return c;
		}

		private char ReadChar()
		{
			int c = Read();
			if (c < 0)
			{
				throw Error("unexpected end of document");
			}
			return (char)c;
		}

		private Exception Error(string message)
		{
			return new FormatException("XML error at line " + _line + ": " + message);
		}

		private static bool IsSpace(int c)
		{
			return c == ' ' || c == '\t' || c == '\r' || c == '\n';
		}

		private void SkipSpace()
		{
			while (IsSpace(Peek()))
			{
				Read();
			}
		}

		private void Expect(char c)
		{
			if (ReadChar() != c)
			{
				throw Error("expected '" + c + "'");
			}
		}

		private void ExpectWord(string word)
		{
			foreach (char c in word)
			{
				Expect(c);
			}
		}

		private string ReadName()
		{
			StringBuilder sb = new StringBuilder();
			while (true)
			{
				int c = Peek();
				if (c < 0 || IsSpace(c) || c == '=' || c == '>' || c == '/' || c == '?' || c == '<' || c == '"' || c == '\'')
				{
					break;
				}
				sb.Append((char)Read());
			}
			if (sb.Length == 0)
			{
				throw Error("expected a name");
			}
			return sb.ToString();
		}

		private void ReadText()
		{
			while (Peek() >= 0 && Peek() != '<')
			{
				char c = ReadChar();
				if (c == '&')
				{
					_text.Append(ReadReference());
				}
				else
				{
					_text.Append(c);
				}
			}
		}

		private void FlushText()
		{
			if (_text.Length == 0)
			{
				return;
			}
			string s = _text.ToString();
			_text.Length = 0;
			bool blank = true;
			foreach (char c in s)
			{
				if (!IsSpace(c))
				{
					blank = false;
					break;
				}
			}
			if (blank)
			{
				_handler.OnIgnorableWhitespace(s);
			}
			else
			{
				_handler.OnChars(s);
			}
		}

		private string ReadReference()
		{
			StringBuilder sb = new StringBuilder();
			while (true)
			{
				char c = ReadChar();
				if (c == ';')
				{
					break;
				}
				sb.Append(c);
			}
			string name = sb.ToString();
			switch (name)
			{
			case "lt": return "<";
			case "gt": return ">";
			case "amp": return "&";
			case "quot": return "\"";
			case "apos": return "'";
			}
			if (name.Length > 1 && name[0] == '#')
			{
				try
				{
					int code = name[1] == 'x' || name[1] == 'X'
						? Convert.ToInt32(name.Substring(2), 16)
						: int.Parse(name.Substring(1));
					return char.ConvertFromUtf32(code);
				}
				catch (Exception)
				{
				}
			}
			throw Error("unknown reference '&" + name + ";'");
		}

		private void ReadMarkup()
		{
			int c = Peek();
			if (c == '?')
			{
				Read();
				string name = ReadName();
				SkipSpace();
				StringBuilder sb = new StringBuilder();
				while (true)
				{
					char ch = ReadChar();
					if (ch == '?' && Peek() == '>')
					{
						Read();
						break;
					}
					sb.Append(ch);
				}
				_handler.OnProcessingInstruction(name, sb.ToString());
			}
			else if (c == '!')
			{
				Read();
				if (Peek() == '-')
				{
					ExpectWord("--");
					ReadUntil("-->");
				}
				else if (Peek() == '[')
				{
					ExpectWord("[CDATA[");
					_text.Append(ReadUntil("]]>"));
					FlushCData();
				}
				else
				{
					// DOCTYPE and other declarations: skipped, nesting brackets included.
					int depth = 0;
					while (true)
					{
						char ch = ReadChar();
						if (ch == '[')
						{
							depth++;
						}
						else if (ch == ']')
						{
							depth--;
						}
						else if (ch == '>' && depth <= 0)
						{
							break;
						}
					}
				}
			}
			else if (c == '/')
			{
				Read();
				string name = ReadName();
				SkipSpace();
				Expect('>');
				if (_open.Count == 0 || _open.Peek() != name)
				{
					throw Error("end tag '" + name + "' does not match");
				}
				_open.Pop();
				_handler.OnEndElement(name);
			}
			else
			{
				string name = ReadName();
				AttrList attrs = new AttrList();
				while (true)
				{
					SkipSpace();
					int p = Peek();
					if (p == '/')
					{
						Read();
						Expect('>');
						_handler.OnStartElement(name, attrs);
						_handler.OnEndElement(name);
						return;
					}
					if (p == '>')
					{
						Read();
						_open.Push(name);
						_handler.OnStartElement(name, attrs);
						return;
					}
					string attrName = ReadName();
					SkipSpace();
					Expect('=');
					SkipSpace();
					char quote = ReadChar();
					if (quote != '"' && quote != '\'')
					{
						throw Error("attribute value must be quoted");
					}
					StringBuilder value = new StringBuilder();
					while (true)
					{
						char ch = ReadChar();
						if (ch == quote)
						{
							break;
						}
						value.Append(ch == '&' ? ReadReference() : ch.ToString());
					}
					attrs.Names.Add(attrName);
					attrs.Values.Add(value.ToString());
				}
			}
		}

		private void FlushCData()
		{
			// CDATA content is character data even when blank.
			string s = _text.ToString();
			_text.Length = 0;
			_handler.OnChars(s);
		}

		private string ReadUntil(string end)
		{
			StringBuilder sb = new StringBuilder();
			while (true)
			{
				sb.Append(ReadChar());
				if (sb.Length >= end.Length && sb.ToString(sb.Length - end.Length, end.Length) == end)
				{
					sb.Length -= end.Length;
					return sb.ToString();
				}
			}
		}
	}
}
