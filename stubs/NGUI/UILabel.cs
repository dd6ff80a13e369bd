// Stand-in for NGUI's UILabel: a text widget that keeps its text, font, wrapping and effect settings and
// measures its printed size through its font (nothing is drawn). As in NGUI 2, the local scale is the pixel
// size of the font, so lineWidth (pixels) wraps at lineWidth / scale font units.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Outline }

	public UIFont font;
	// Maximum width in pixels before the text wraps; 0 means no wrapping.
	public int lineWidth;
	// Maximum number of lines shown; 0 means any.
	public int maxLineCount;
	// Whether [RRGGBB] ... [-] colour tags in the text are read as colours rather than printed.
	public bool supportEncoding = true;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = Vector2.one;

	[SerializeField] string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}

	public bool multiLine
	{
		get { return maxLineCount != 1; }
		set { maxLineCount = value ? 0 : 1; }
	}

	// The text as printed: tags removed, wrapped to lineWidth and cut to maxLineCount.
	internal string processedText
	{
		get
		{
			float scale = Mathf.Abs(transform.localScale.x);
			float maxWidth = (lineWidth > 0 && scale > 0f) ? lineWidth / scale : 0f;
			return UIFont.Wrap(font, supportEncoding ? UIFont.StripTags(mText) : mText, maxWidth, maxLineCount);
		}
	}

	// Printed size in font units (multiply by the local scale for pixels); at least one unit each way.
	public override Vector2 relativeSize
	{
		get
		{
			Vector2 s = UIFont.Measure(font, processedText, false);
			return new Vector2(Mathf.Max(s.x, 1f), Mathf.Max(s.y, 1f));
		}
	}
}
