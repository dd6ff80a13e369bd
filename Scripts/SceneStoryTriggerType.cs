/// <summary>What starts a plot (the trigger types of SceneStoryManager, Plot.triggerType).</summary>
public class SceneStoryTriggerType
{
	/// <summary>The hero enters the scene (param: scene id).</summary>
	public const int WordView = SceneStoryManager.Trigger_EnterScene;
}
