// Stand-in for NGUI's font and atlas data (UIFont, BMFont, BMGlyph, UIAtlas): holders of glyph and sprite
// tables, with text measuring. Sizes are in units of the font's size, as NGUI 2 measures them.
// A font with no glyph table of its own (the art is not here) serves Latin, digits and Chinese: a half-width
// glyph for ASCII and a full-width glyph for CJK ideographs and full-width forms.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[System.Serializable]
public class BMGlyph
{
	public int index;
	public int advance;
}

[System.Serializable]
public class BMFont
{
	public int charSize = 20;
	public List<BMGlyph> glyphs = new List<BMGlyph>();
	[System.NonSerialized] Dictionary<int, BMGlyph> mDict;

	public BMGlyph GetGlyph(int index)
	{
		if (mDict == null)
		{
			mDict = new Dictionary<int, BMGlyph>();
			foreach (BMGlyph g in glyphs) mDict[g.index] = g;
		}
		BMGlyph glyph;
		if (mDict.TryGetValue(index, out glyph)) return glyph;
		if (glyphs.Count > 0) return null;
		int advance = PlaceholderAdvance(index);
		if (advance == 0) return null;
		glyph = new BMGlyph { index = index, advance = advance };
		mDict[index] = glyph;
		return glyph;
	}

	int PlaceholderAdvance(int c)
	{
		if (c >= 0x20 && c < 0x7F) return charSize / 2;
		if ((c >= 0x4E00 && c <= 0x9FFF) || (c >= 0x3000 && c <= 0x303F) || (c >= 0xFF00 && c <= 0xFFEF)) return charSize;
		return 0;
	}
}

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle { None }

	[SerializeField] BMFont mFont = new BMFont();

	public BMFont bmFont { get { return mFont; } }

	// Printed size of text in units of the font size: x the widest line, y the number of lines. Colour tags
	// are left out when encoding is on; lineWidth (pixels, 0 = none) wraps, maxLines (0 = any) cuts.
	// Emoticon symbols are not modelled, so symbolStyle changes nothing.
	public Vector2 CalculatePrintedSize(string text, bool encoding, int lineWidth, int maxLines, SymbolStyle symbolStyle, bool countTrailingSpaces)
	{
		float maxWidth = lineWidth > 0 ? lineWidth / (float)mFont.charSize : 0f;
		return Measure(this, Wrap(this, encoding ? StripTags(text) : text, maxWidth, maxLines), countTrailingSpaces);
	}

	// Advance of c in units of the font size; a character the font lacks takes no room.
	internal static float Advance(UIFont font, char c)
	{
		BMFont bm = font != null ? font.mFont : sDefault;
		BMGlyph g = bm.GetGlyph(c);
		return g != null ? g.advance / (float)bm.charSize : 0f;
	}

	static readonly BMFont sDefault = new BMFont();

	// Text without [RRGGBB] and [-] colour tags.
	internal static string StripTags(string text)
	{
		if (string.IsNullOrEmpty(text)) return "";
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; ++i)
		{
			if (text[i] == '[')
			{
				if (i + 2 < text.Length && text[i + 1] == '-' && text[i + 2] == ']') { i += 2; continue; }
				if (i + 7 < text.Length && text[i + 7] == ']' && IsHex(text, i + 1, 6)) { i += 7; continue; }
			}
			sb.Append(text[i]);
		}
		return sb.ToString();
	}

	static bool IsHex(string s, int from, int count)
	{
		for (int i = from; i < from + count; ++i)
			if (!System.Uri.IsHexDigit(s[i])) return false;
		return true;
	}

	// Breaks lines wider than maxWidth (0 = no limit) and keeps at most maxLines lines (0 = all).
	internal static string Wrap(UIFont font, string text, float maxWidth, int maxLines)
	{
		if (text == null) return "";
		List<string> lines = new List<string>();
		foreach (string line in text.Split('\n'))
		{
			if (maxWidth <= 0f) { lines.Add(line); continue; }
			StringBuilder cur = new StringBuilder();
			float w = 0f;
			foreach (char c in line)
			{
				float a = Advance(font, c);
				if (w + a > maxWidth && cur.Length > 0)
				{
					lines.Add(cur.ToString());
					cur.Length = 0;
					w = 0f;
					if (c == ' ') continue;
				}
				cur.Append(c);
				w += a;
			}
			lines.Add(cur.ToString());
		}
		if (maxLines > 0 && lines.Count > maxLines) lines.RemoveRange(maxLines, lines.Count - maxLines);
		return string.Join("\n", lines);
	}

	internal static Vector2 Measure(UIFont font, string text, bool countTrailingSpaces)
	{
		string[] lines = (text ?? "").Split('\n');
		float widest = 0f;
		foreach (string line in lines)
		{
			string l = countTrailingSpaces ? line : line.TrimEnd(' ');
			float w = 0f;
			foreach (char c in l) w += Advance(font, c);
			if (w > widest) widest = w;
		}
		return new Vector2(widest, lines.Length);
	}
}

public class UIAtlas : MonoBehaviour
{
	[System.Serializable]
	public class Sprite
	{
		public string name;
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
	}

	public List<Sprite> spriteList = new List<Sprite>();

	// The sprite of that name, or null when the atlas has none.
	public Sprite GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (Sprite s in spriteList)
			if (s.name == name) return s;
		return null;
	}
}
