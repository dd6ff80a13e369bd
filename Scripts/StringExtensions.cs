/// <summary>
/// The text helpers of AppUtils and I18nMessagesManager called on the string itself:
/// "abc".createColorText("FF0000") is AppUtils.createColorText("abc", "FF0000").
/// </summary>
public static class StringExtensions
{
	public static string createColorText(this string text, string color)
	{
		return AppUtils.createColorText(text, color);
	}

	public static string gettext(this string text)
	{
		return I18nMessagesManager.gettext(text);
	}

	public static string toText(this string text, params object[] args)
	{
		return AppUtils.toText(text, args);
	}
}
