using System;
using System.Collections.Generic;

/// <summary>
/// One asset of the remote version list: its version, size, the merged package it travels in
/// (package + packageNum, at packagePos inside it), whether it is stored compressed, and whether
/// the experience package holds it (isEp 1).
/// </summary>
public class AssetPrefab
{
	public long version;
	public uint size;
	public string package = string.Empty;
	public int packageNum;
	public int packagePos;
	public bool needDecompress;
	public int isEp = 1;

	public static AssetPrefab FromJson(Dictionary<string, object> json)
	{
		AssetPrefab asset = new AssetPrefab();
		object value;
		if (json.TryGetValue("version", out value)) asset.version = Convert.ToInt64(value);
		if (json.TryGetValue("size", out value)) asset.size = Convert.ToUInt32(value);
		if (json.TryGetValue("package", out value) && value != null) asset.package = value.ToString();
		if (json.TryGetValue("packageNum", out value)) asset.packageNum = Convert.ToInt32(value);
		if (json.TryGetValue("packagePos", out value)) asset.packagePos = Convert.ToInt32(value);
		if (json.TryGetValue("needDecompress", out value)) asset.needDecompress = Convert.ToBoolean(value);
		if (json.TryGetValue("isEp", out value)) asset.isEp = Convert.ToInt32(value);
		return asset;
	}

	public Dictionary<string, object> ToJson()
	{
		Dictionary<string, object> json = new Dictionary<string, object>();
		json["version"] = version;
		json["size"] = (long)size;
		json["package"] = package;
		json["packageNum"] = packageNum;
		json["packagePos"] = packagePos;
		json["needDecompress"] = needDecompress;
		json["isEp"] = isEp;
		return json;
	}
}
