// Stands in for NGUI's UILabel: a text widget that keeps its text, font, wrapping and effect settings and
// measures its printed size through its font (nothing is drawn). As in NGUI 2, the local scale is the pixel
// size of the font, so lineWidth (pixels) wraps at lineWidth / scale font units.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";
	[SerializeField] int mLineWidth;
	[SerializeField] int mMaxLineCount;
	[SerializeField] bool mEncoding = true;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] Vector2 mEffectDistance = Vector2.one;

	public UIFont font
	{
		get { return mFont; }
		set { if (mFont != value) { mFont = value; MarkAsChanged(); } }
	}

	public string text
	{
		get { return mText; }
		set { string v = value ?? ""; if (mText != v) { mText = v; MarkAsChanged(); } }
	}

	// Maximum width in pixels before the text wraps; 0 means no wrapping.
	public int lineWidth
	{
		get { return mLineWidth; }
		set { if (mLineWidth != value) { mLineWidth = value; MarkAsChanged(); } }
	}

	// Maximum number of lines shown; 0 means any.
	public int maxLineCount
	{
		get { return mMaxLineCount; }
		set { if (mMaxLineCount != value) { mMaxLineCount = value; MarkAsChanged(); } }
	}

	public bool multiLine
	{
		get { return mMaxLineCount != 1; }
		set { maxLineCount = value ? 0 : 1; }
	}

	// Whether [RRGGBB] ... [-] colour tags in the text are read as colours rather than printed.
	public bool supportEncoding
	{
		get { return mEncoding; }
		set { if (mEncoding != value) { mEncoding = value; MarkAsChanged(); } }
	}

	public Effect effectStyle
	{
		get { return mEffectStyle; }
		set { if (mEffectStyle != value) { mEffectStyle = value; MarkAsChanged(); } }
	}

	public Color effectColor
	{
		get { return mEffectColor; }
		set { if (mEffectColor != value) { mEffectColor = value; MarkAsChanged(); } }
	}

	public Vector2 effectDistance
	{
		get { return mEffectDistance; }
		set { if (mEffectDistance != value) { mEffectDistance = value; MarkAsChanged(); } }
	}

	// The text as printed: tags removed, wrapped to lineWidth and cut to maxLineCount.
	internal string processedText
	{
		get
		{
			float scale = Mathf.Abs(transform.localScale.x);
			float maxWidth = (mLineWidth > 0 && scale > 0f) ? mLineWidth / scale : 0f;
			return UIFont.Wrap(mFont, mEncoding ? UIFont.StripTags(mText) : mText, maxWidth, mMaxLineCount);
		}
	}

	// Printed size in font units (multiply by the local scale for pixels); at least one unit each way.
	public override Vector2 relativeSize
	{
		get
		{
			Vector2 s = UIFont.Measure(mFont, processedText, false);
			return new Vector2(Mathf.Max(s.x, 1f), Mathf.Max(s.y, 1f));
		}
	}
}
