using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Build settings read at start from the settings file (Resources "Setting/GameSetting", a JSON
/// object): whether assets are loaded from the local folders instead of downloaded bundles,
/// whether this is the experience package, whether debug information is collected, and where the
/// operator's web services are ("serviceRoot", "channelRoot": they replace GameInfo's roots in all
/// of its addresses). The flag that the local package must be updated is kept in PlayerPrefs.
/// </summary>
public class GameSetting
{
	private const string SETTING_PATH = "Setting/GameSetting";
	private const string UPDATE_LOCAL_PACKAGE_KEY = "UpdateLocalPackage";

	private static bool _loadLocalAssets = true;
	private static bool _experiencePack = false;
	private static bool _collectDebugInformation = false;

	public static void Setup()
	{
		TextAsset text = ResourceLoader.Load(SETTING_PATH, "txt", false) as TextAsset;
		if (text == null)
		{
			return;
		}
		Dictionary<string, object> setting = MiniJSON.Json.Deserialize(text.text) as Dictionary<string, object>;
		if (setting == null)
		{
			return;
		}
		_loadLocalAssets = ReadBool(setting, "loadLocalAssets", _loadLocalAssets);
		_experiencePack = ReadBool(setting, "experiencePack", _experiencePack);
		_collectDebugInformation = ReadBool(setting, "collectDebugInformation", _collectDebugInformation);
		object root;
		if (setting.TryGetValue("serviceRoot", out root) && root is string)
		{
			ReplaceRoot(GameInfo.SERVICE_ROOT, (string)root);
		}
		if (setting.TryGetValue("channelRoot", out root) && root is string)
		{
			ReplaceRoot(GameInfo.CHANNEL_ROOT, (string)root);
		}
	}

	/// <summary>Every address of GameInfo that starts with oldRoot starts with newRoot instead.</summary>
	private static void ReplaceRoot(string oldRoot, string newRoot)
	{
		foreach (FieldInfo field in typeof(GameInfo).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			string url = field.GetValue(null) as string;
			if (url != null && url.StartsWith(oldRoot))
			{
				field.SetValue(null, newRoot + url.Substring(oldRoot.Length));
			}
		}
	}

	private static bool ReadBool(Dictionary<string, object> setting, string key, bool defaultValue)
	{
		object value;
		if (setting.TryGetValue(key, out value) && value is bool)
		{
			return (bool)value;
		}
		return defaultValue;
	}

	public static bool IsLoadLocalAssets()
	{
		return _loadLocalAssets;
	}

	public static bool IsExperiencePack()
	{
		return _experiencePack;
	}

	public static bool IsCollectDebugInformation()
	{
		return _collectDebugInformation;
	}

	public static bool IsUpdateLocalPackage()
	{
		return PlayerPrefs.GetInt(UPDATE_LOCAL_PACKAGE_KEY, 0) == 1;
	}

	/// <summary>Marks that the local package has to be updated on the next start.</summary>
	public static void SetUpdateLocalPackageFlag()
	{
		PlayerPrefs.SetInt(UPDATE_LOCAL_PACKAGE_KEY, 1);
		PlayerPrefs.Save();
	}
}
