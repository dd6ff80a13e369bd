/*
 * Keeps a map from reference id to version entry, plus a total count, and writes both to
 * missingAssets.json in the download folder so a later run can read them back. Entries are added
 * with SetMissingResource and only reach the file when SaveMissingMessage is called. Loading
 * always clears first, so a missing or unreadable file leaves an empty map and a zero count.
 */
using System.Collections.Generic;

/// <summary>
/// Which assets of the version list are not on disk (by path reference id), kept as compressed
/// JSON in the download folder so that they can be fetched later.
/// </summary>
public class AssetsExistMsg
{
	public const string MISSING_FILE = "missingAssets.json";

	public class MissingMessage
	{
		public Dictionary<string, AssetPrefab> missingAssets = new Dictionary<string, AssetPrefab>();
	}

	public MissingMessage missingMessage = new MissingMessage();

	/// <summary>Number of assets the version list holds.</summary>
	public int resTotalNumber = 0;

	public void Clear()
	{
		missingMessage.missingAssets.Clear();
		resTotalNumber = 0;
	}

	public void SetMissingResource(string refId, AssetPrefab asset)
	{
		// A repeated refId replaces the earlier entry, so each id is listed once.
		missingMessage.missingAssets[refId] = asset;
	}

	public void SaveMissingMessage(string downLoadPath)
	{
		Dictionary<string, object> assets = new Dictionary<string, object>();
		foreach (KeyValuePair<string, AssetPrefab> entry in missingMessage.missingAssets)
		{
			// Each entry is stored through AssetPrefab.ToJson so that LoadMissingMessage can
			// rebuild it with FromJson.
			assets[entry.Key] = entry.Value.ToJson();
		}
		Dictionary<string, object> json = new Dictionary<string, object>();
		json["resTotalNumber"] = resTotalNumber;
		json["missingAssets"] = assets;
		Utility.SaveJsonFile(json, downLoadPath + MISSING_FILE);
	}

	public void LoadMissingMessage(string downLoadPath)
	{
		// Clearing first stops entries of an earlier load from surviving when the file is gone or
		// unreadable.
		Clear();
		string path = downLoadPath + MISSING_FILE;
		if (!System.IO.File.Exists(path))
		{
			return;
		}
		Dictionary<string, object> json = Utility.GetJsonFile(System.IO.File.ReadAllBytes(path));
		if (json == null)
		{
			return;
		}
		object value;
		if (json.TryGetValue("resTotalNumber", out value))
		{
			resTotalNumber = System.Convert.ToInt32(value);
		}
		Dictionary<string, object> assets = json.TryGetValue("missingAssets", out value) ? value as Dictionary<string, object> : null;
		if (assets != null)
		{
			foreach (KeyValuePair<string, object> entry in assets)
			{
				// Entries whose value is not a JSON object are skipped.
				Dictionary<string, object> a = entry.Value as Dictionary<string, object>;
				if (a != null)
				{
					missingMessage.missingAssets[entry.Key] = AssetPrefab.FromJson(a);
				}
			}
		}
	}
}
