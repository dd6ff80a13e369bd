/// <summary>A tip window (title, text) that holds the story until it is closed.</summary>
public class TipsInst : BaseStoryInst
{
	public string title;
	public string msg;
}
