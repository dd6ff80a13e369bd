/// <summary>
/// Player-side settings of the client. The display switches are kept by the settings pane (as
/// "True"/"False" local strings) and read back here on first use.
/// </summary>
public class SystemSetting
{
	/// <summary>Below this much free memory (MB) the client runs in low-memory mode.</summary>
	private const long LOW_MEMORY_MB = 200;

	public static bool ShowEffect = LoadBool("ShowEffect", true);
	public static bool ShowFollowPet = LoadBool("ShowFollowPet", true);
	public static bool ShowPlayer = LoadBool("ShowPlayer", true);
	public static bool UsePool = LoadBool("UsePool", true);
	public static bool AutoBattle = false;
	public static bool LowMemory = false;
	/// <summary>Battle play speed.</summary>
	public static float TimeScale = 1f;

	private static bool LoadBool(string key, bool defaultValue)
	{
		string value = AppUtils.LoadLocalString(key);
		bool result;
		return bool.TryParse(value, out result) ? result : defaultValue;
	}

	/// <summary>Low-memory mode when the device has little free memory; it also stops pooling.</summary>
	public static void CheckMemoryMode()
	{
		LowMemory = ObrevelSdk.getFreeMemory() / 1024 < LOW_MEMORY_MB;
		if (LowMemory)
		{
			UsePool = false;
		}
	}
}
