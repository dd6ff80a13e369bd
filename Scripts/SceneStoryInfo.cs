using System.Collections.Generic;

/// <summary>
/// A scene story, read from "ConfigFiles/Story/{id}.story" by GameStoryUtility: its plot id, the
/// scene it plays in, its length in seconds and its instructions.
/// </summary>
public class SceneStoryInfo
{
	public int id;
	public int sceneId;
	public int totalTime;
	/// <summary>Black bars at top and bottom while it plays.</summary>
	public bool movieMode;
	/// <summary>The scene's weather is not shown while it plays.</summary>
	public bool isOverPassWeather;
	public List<BaseStoryInst> insts = new List<BaseStoryInst>();
}
