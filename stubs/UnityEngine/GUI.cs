// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUIStyle, GUIUtility): nothing is drawn, so no button is ever
// clicked and fields return the value they were given; the copy buffer is a plain string kept in the process.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
	}

	public sealed class GUILayoutOption
	{
		internal readonly float m_Value;
		internal GUILayoutOption(float value) { m_Value = value; }
	}

	public static class GUI
	{
		public static Color color = Color.white;
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return value; }
		public static string TextArea(string text, params GUILayoutOption[] options) { return text; }
		public static void Space(float pixels) { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(width); }
	}

	public static class GUIUtility
	{
		public static string systemCopyBuffer { get; set; } = "";
	}
}
