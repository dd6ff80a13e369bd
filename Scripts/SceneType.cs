/// <summary>
/// SceneMap.sceneType values (SceneMap.SceneType_*) as the scripts name them.
/// </summary>
public enum SceneType
{
	/// <summary>护送场景</summary>
	ESCORT = 8,
}
