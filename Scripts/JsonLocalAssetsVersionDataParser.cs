/*
 * Converts LocalAssetsVersionData to and from a loose JSON tree of string-keyed dictionaries,
 * lists and boxed values, with one method per nested type. Reading copies only the keys that are
 * present, so absent ones keep the class defaults, and it skips entries of the wrong type. Writing
 * always emits version and firstDownLoadFinish but omits null collections, so a null collection
 * reads back as null.
 */
using System.Collections.Generic;

/////------------------------------------------------------------------
///LocalAssetsVersionData Parser
///------------------------------------------------------------------
public class JsonLocalAssetsVersionDataParser
{
	public LocalAssetsVersionData DeserializeJson_LocalAssetsVersionData(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null) 
		{			
			return null;		
		}
		
		LocalAssetsVersionData objectData_ = new LocalAssetsVersionData();
		if (jsonData_.ContainsKey("version"))
		{
			// Unboxing needs exactly a boxed long; a number arriving as int or double throws
			// InvalidCastException, so the JSON reader must produce longs.
			objectData_.version = (long)jsonData_["version"];
		}
		if (jsonData_.ContainsKey("localAssetDic"))
		{
			Dictionary<string, object> jsonDictValue = jsonData_["localAssetDic"] as Dictionary<string, object>;
			if (jsonDictValue != null)
			{
				objectData_.localAssetDic = new Dictionary<string, LocalAssetPrefab>();
				foreach (KeyValuePair<string, object> pair in jsonDictValue)
				{
					// An entry whose value is not an object becomes null and is skipped, so its
					// key is dropped rather than stored with a null prefab.
					LocalAssetPrefab prefab = this.DeserializeJson_LocalAssetPrefab(pair.Value as Dictionary<string, object>);
					if (prefab != null)
					{
						objectData_.localAssetDic.Add(pair.Key, prefab);
					}
				}
			}
		}
		if (jsonData_.ContainsKey("scenes"))
		{
			Dictionary<string, object> jsonDictValue = jsonData_["scenes"] as Dictionary<string, object>;
			if (jsonDictValue != null)
			{
				objectData_.scenes = new Dictionary<string, string>();
				foreach (KeyValuePair<string, object> pair in jsonDictValue)
				{
					string prefabName = pair.Value as string;
					if (prefabName != null)
					{
						objectData_.scenes.Add(pair.Key, prefabName);
					}
				}
			}
		}
		if (jsonData_.ContainsKey("commonObjs"))
		{
			// When present, commonObjs must hold a list, because Count is read on the cast result.
			List<object> jsonListValue = jsonData_["commonObjs"] as List<object>;
			objectData_.commonObjs = new List<string>();
			for (int iCounter = 0, count = jsonListValue.Count; iCounter < count; iCounter++)
			{
				string prefabName = jsonListValue[iCounter] as string;
				if (prefabName != null)
				{
					objectData_.commonObjs.Add(prefabName);
				}
			}
		}
		if (jsonData_.ContainsKey("firstDownLoadFinish"))
		{
			// When this key is absent, the field keeps its initializer value of true.
			objectData_.firstDownLoadFinish = (bool)jsonData_["firstDownLoadFinish"];
		}
		return objectData_;
	}
	
	private LocalAssetPrefab DeserializeJson_LocalAssetPrefab(Dictionary<string, object> jsonData_)
	{
		if(jsonData_ == null)
		{
			return null;
		}
		
		LocalAssetPrefab temp = new LocalAssetPrefab();
		if(jsonData_.ContainsKey("version"))
		{
			// Absent keys leave version at 0 and both flags false.
			temp.version = (long)jsonData_["version"];
		}
		if(jsonData_.ContainsKey("needDecompress"))
		{
			temp.needDecompress = (bool)jsonData_["needDecompress"];
		}
		if(jsonData_.ContainsKey("isLocalPack"))
		{
			temp.isLocalPack = (bool)jsonData_["isLocalPack"];
		}
		return temp;
	}
	
	/// <summary>
	/// Null input yields null; an empty object still yields version and firstDownLoadFinish.
	/// </summary>
	public Dictionary<string, object> SerializeJson_LocalAssetsVersionData(LocalAssetsVersionData objectData_)
	{
		if (objectData_ == null) 		
		{
			return null;		
		}
		
		Dictionary<string, object> jsonData = new Dictionary<string, object>();
		// version is boxed as long, which matches the (long) cast the reader uses.
		jsonData.Add("version", objectData_.version);
		object temp = this.SerializeJson_Dict_LocalAssetPrefab(objectData_.localAssetDic);
		if(temp != null)
		{
		jsonData.Add("localAssetDic", temp);	
		}
		// Empty collections are written as empty containers and read back as empty, while null
		// ones are omitted and read back as null.
		temp = this.SerializeJson_Dict(objectData_.scenes);
		if(temp != null)
		{
		jsonData.Add("scenes", temp);	
		}
		temp = this.SerializeJson_List(objectData_.commonObjs);
		if(temp != null)
		{
		jsonData.Add("commonObjs", temp);	
		}
		jsonData.Add("firstDownLoadFinish", objectData_.firstDownLoadFinish);
		return jsonData;
	}
	
	private Dictionary<string, object> SerializeJson_Dict_LocalAssetPrefab(Dictionary<string, LocalAssetPrefab> dict_)
	{
		if(dict_ == null)
		{
			return null;
		}
		// The keys come from a dictionary and are therefore unique, so Add cannot throw here.
		Dictionary<string, object> dict = new Dictionary<string, object>();
		foreach (KeyValuePair<string, LocalAssetPrefab> pair in dict_)
		{
			object temp = this.SerializeJson_LocalAssetPrefab(pair.Value);
			if (temp != null)
			{
				dict.Add(pair.Key, temp);
			}
		}
		return dict;
	}
	
	private Dictionary<string, object> SerializeJson_LocalAssetPrefab(LocalAssetPrefab objectData_)
	{
		if(objectData_ == null)
		{
			return null;
		}
		
		Dictionary<string, object> a = new Dictionary<string, object>();
		
		a.Add("version", objectData_.version);
		a.Add("needDecompress", objectData_.needDecompress);
		a.Add("isLocalPack", objectData_.isLocalPack);
		return a;
	}
	
	private Dictionary<string, object> SerializeJson_Dict(Dictionary<string, string> dict_)
	{
		if(dict_ == null)
		{
			return null;
		}
		Dictionary<string, object> dict = new Dictionary<string, object>();
		foreach (KeyValuePair<string, string> pair in dict_)
		{
			// Entries with null values are dropped, matching the reader, which skips non-string
			// values.
			object temp = pair.Value;
			if (temp != null)
			{
				dict.Add(pair.Key, pair.Value);
			}
		}
		return dict;
	}
	
	private List<object> SerializeJson_List(List<string> list_)
	{
		if(list_ == null)
		{
			return null;
		}
		List<object> list = new List<object>();
		for (int iCounter = 0, count = list_.Count; iCounter < count; iCounter++)
		{
			// Null names are dropped, so the list can come back shorter than the original.
			string prefabName = list_[iCounter];
			if (prefabName != null)
			{
				list.Add(prefabName);
			}
		}
		return list;
	}
}
