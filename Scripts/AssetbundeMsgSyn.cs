/// <summary>
/// Callback shapes of the asset bundle loader: scene builds hand their data on through
/// AssetsHandlerFunc, downloads report their end through DataLoadFinish.
/// </summary>
public class AssetbundeMsgSyn
{
	/// <summary>What to do with the scene objects once a level finished loading.</summary>
	public enum AfterLoadLevelFinishBehavior
	{
		Immediately_Init_SceneObj,
		Delay_Init_SceneObj,
	}

	/// <summary>Data of a loaded base scene: its name and its root objects.</summary>
	public class BuildSceneData
	{
		public string sceneName;
	}

	public delegate void AssetsHandlerFunc(BuildSceneData data);

	public delegate void DataLoadFinish();
}
