using System;
using System.Collections.Generic;
using System.IO;
using MiniJSON;
using UnityEngine;

/// <summary>
/// Collects the log lines and exceptions of a run while collectInformation is on, also writing
/// them to a file so that the lines of a run that crashed can be sent on the next start.
/// </summary>
public class GameDebugCollector
{
	private const int MAX_ENTRIES = 200;

	public bool collectInformation = false;

	private readonly List<Dictionary<string, object>> _entries = new List<Dictionary<string, object>>();

	private static string FilePath
	{
		get { return Path.Combine(Application.persistentDataPath, "GameDebugInfo.txt"); }
	}

	/// <summary>Starts a new collection (the file of the last run is replaced).</summary>
	public void Start()
	{
		_entries.Clear();
		try
		{
			File.WriteAllText(FilePath, string.Empty);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
	}

	public void Dispose()
	{
		collectInformation = false;
		_entries.Clear();
	}

	public void CollectDebugInfo(string condition, string stackTrace)
	{
		Collect("log", condition, stackTrace);
	}

	public void CollectExceptionInfo(string condition, string stackTrace)
	{
		Collect("exception", condition, stackTrace);
	}

	private void Collect(string type, string condition, string stackTrace)
	{
		if (!collectInformation)
		{
			return;
		}
		Dictionary<string, object> entry = new Dictionary<string, object>();
		entry["type"] = type;
		entry["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		entry["condition"] = condition;
		entry["stackTrace"] = stackTrace;
		_entries.Add(entry);
		if (_entries.Count > MAX_ENTRIES)
		{
			_entries.RemoveAt(0);
		}
		try
		{
			File.AppendAllText(FilePath, Json.Serialize(entry) + "\n");
		}
		catch (Exception)
		{
		}
	}

	/// <summary>The collected entries as a JSON array; from the file of the last run when getFromFile.</summary>
	public string GetDebugJsonInfo(bool getFromFile)
	{
		List<object> list = new List<object>();
		if (getFromFile)
		{
			if (File.Exists(FilePath))
			{
				foreach (string line in File.ReadAllLines(FilePath))
				{
					object entry = Json.Deserialize(line);
					if (entry != null)
					{
						list.Add(entry);
					}
				}
			}
		}
		else
		{
			list.AddRange(_entries.ToArray());
		}
		return Json.Serialize(list);
	}
}
