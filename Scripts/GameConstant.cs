/// <summary>
/// Constant values of the game data read by the scripts.
/// </summary>
public class GameConstant
{
	/// <summary>SceneMap.sceneType values.</summary>
	public enum SceneType
	{
		/// <summary>帮会场景</summary>
		Broder = 5,
	}
}
