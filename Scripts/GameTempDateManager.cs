/// <summary>
/// Choices the player made for this session only ("use gold without asking again").
/// </summary>
public class GameTempDateManager
{
	private static readonly GameTempDateManager instance = new GameTempDateManager();

	public static GameTempDateManager Instance
	{
		get { return instance; }
	}

	/// <summary>Finish a bounty mission at once with gold without asking.</summary>
	public bool _IsUseGoldForImmedFinishMission = false;

	/// <summary>Refresh the bounty missions with gold without asking.</summary>
	public bool _IsUseGoldForRefreshMission = false;

	/// <summary>Go on to the next maze scene with gold without asking.</summary>
	public bool _IsUseGoldToNextMazeScene = false;

	private GameTempDateManager()
	{
	}
}
