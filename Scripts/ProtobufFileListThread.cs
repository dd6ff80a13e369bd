using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using com.obrevel.xy.modules;

/// <summary>
/// Saves the downloaded tables to the data cache folder on a background thread: each DataList is
/// packed into a typed message first, raw table bytes are written as they came.
/// </summary>
public class ProtobufFileListThread
{
	private List<DataListInfo> _list = new List<DataListInfo>();
	private Dictionary<string, DataList> _objs;

	public void SaveFileList(Dictionary<string, DataList> objs, Dictionary<string, byte[]> bytes)
	{
		// The dictionaries are handed to DataCache right after this call, so they are copied here.
		_objs = new Dictionary<string, DataList>(objs);
		foreach (KeyValuePair<string, byte[]> entry in bytes)
		{
			DataListInfo info = new DataListInfo();
			info.filePath = DataManager.GetDataPath(entry.Key);
			info.bytes = entry.Value;
			_list.Add(info);
		}
		Thread thread = new Thread(DoSaveFileList);
		thread.Start();
	}

	private void DoSaveFileList()
	{
		foreach (KeyValuePair<string, DataList> entry in _objs)
		{
			DataListInfo info = new DataListInfo();
			info.filePath = DataManager.GetDataPath(entry.Key);
			info.bytes = com.obrevel.xy.proto.ProtobufUtilsNet.packIntoData(entry.Value);
			if (info.bytes != null)
			{
				_list.Add(info);
			}
		}
		foreach (DataListInfo info in _list)
		{
			try
			{
				string directory = Path.GetDirectoryName(info.filePath);
				if (!Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}
				File.WriteAllBytes(info.filePath, info.bytes);
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogException(e);
			}
		}
		_list.Clear();
		_objs = null;
	}
}
