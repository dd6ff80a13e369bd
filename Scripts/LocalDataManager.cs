/*
 * Singleton that loads cached static data files from persistent storage into DataCache. LoadData
 * stores the callback, reads the version file, and when that yields an object, reads every other
 * registered data type's file as raw bytes. SetupDataCache then hands both dictionaries to
 * DataCache, clears the working fields and runs the callback once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using com.obrevel.xy.modules;
using com.obrevel.xy.proto;
using DataList = com.obrevel.xy.modules.DataList;
using DataListVersion = com.obrevel.xy.modules.DataListVersion;

public class LocalDataManager
{
	public delegate void CallbackDelegate();

	/// <summary>
	/// Copied from DataManager once, when the type is first initialized.
	/// </summary>
	private static string DataDir = DataManager.DataDir;
	private static string DataVer = DataManager.DataVer;
	private LocalDataManager()
	{
	}

	Dictionary<Type, Func<cn.gecko.broadcast.GeneralRequest>> _dataServices;
	Dictionary<string, DataList> _dataCaches;
	Dictionary<string, byte[]> _dataCaches2;
	CallbackDelegate _callBack;

	public void LoadData(CallbackDelegate finishCallBack)
	{
		this._callBack = finishCallBack;

		_dataServices = DataCacheMap.services();

		_dataCaches = new Dictionary<string, DataList>();
		_dataCaches2 = new Dictionary<string, byte[]>();

		// Path is persistentDataPath, "/", DataDir, the type's full name, DataVer and
		// ".dataInfo.bytes" joined in that order.
		string localVersionPath = GetDataPath(typeof(DataListVersion).ToString());
		object versionObj = LoadObjFromFile(localVersionPath);
		CheckDataVersion(versionObj);

	} 
	/// <summary>
	/// Returns null if the file does not exist or opening it throws FileLoadException; otherwise
	/// reads the whole file and parses it as a typed protobuf message.
	/// </summary>
	public static object LoadObjFromFile(string filePath)
	{
		FileStream fs;
		try
		{
			if (File.Exists(filePath))
			{
				fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			else return null;
		}
		catch (FileLoadException)
		{
			GameDebuger.Log("#Error : Open file which path of : " + filePath, true); 
			return null;
		}

		BinaryReader binReader = new BinaryReader(fs);
		byte[] msgData = binReader.ReadBytes((int)fs.Length);
		fs.Close();

		return ProtobufUtilsNet.parseTypedMessageFrom(msgData);
	 }

	public static string GetDataPath(string dataType)
	{
		return Application.persistentDataPath + "/" + DataDir + dataType + DataVer + ".dataInfo.bytes";
	}

	void CheckDataVersion(object dataObj)
	{
		GameTimeDisplay.BeginTime( GameTimeDisplay.GameTimeType.STATIC_DATA_TIME_TYPE );

		// When the version file yields null, no data files are read and SetupDataCache still runs
		// with empty dictionaries.
		if (dataObj != null)
		{
			foreach (KeyValuePair<Type, Func<cn.gecko.broadcast.GeneralRequest>> pair in _dataServices)
			{
				string type = pair.Key.ToString();
				// The version type is skipped because its file was already read in LoadData.
				if (type == typeof(DataListVersion).ToString())
					continue;
					
				byte[] dataObj2 = ProtobufFileUtils.LoadBytesFromFile(GetDataPath(type));
				if (dataObj2 != null)
				{
					// Only types whose file returns bytes get an entry.
					_dataCaches2.Add(type, dataObj2);
				}
			}
		}
		SetupDataCache();
	}


	void SetupDataCache()
	{
		if (_dataCaches2.Count == 0)
		{
			GameDebuger.Log("DataCount = " + _dataCaches2.Count, true);
		}

		GameDebuger.Log("DataManager finish",true);
		DataCache.setup(_dataCaches);
		DataCache.setup2(_dataCaches2);

		// Working fields are cleared so the next LoadData builds them anew; the callback is
		// cleared after it runs so it fires once per load.
		_dataServices = null;
		_dataCaches = null;
		_dataCaches2 = null;

		if (_callBack != null)
		{
			_callBack();
			_callBack = null;
		}
	}

	private static readonly LocalDataManager instance = new LocalDataManager();
	public static LocalDataManager Instance { get { return instance; } }
}
