/// <summary>
/// Switches of the running client: new-player guide mode and the developer modes toggled from the
/// GM panel.
/// </summary>
public class AppManager
{
	/// <summary>The player is still in the new-player guide.</summary>
	public static bool NewPlayerMode = false;

	/// <summary>Shows debug information (grade changes, all tricks) while playing.</summary>
	public static bool DebugMode = false;

	/// <summary>Stops the automatic behaviour of scene units while testing.</summary>
	public static bool TestMode = false;

	/// <summary>Opens the skill configuration tools in battle.</summary>
	public static bool SkillConfigMode = false;

	/// <summary>Back to the state of a fresh start.</summary>
	public static void InitAppManager()
	{
		NewPlayerMode = false;
		DebugMode = false;
		TestMode = false;
		SkillConfigMode = false;
	}
}
