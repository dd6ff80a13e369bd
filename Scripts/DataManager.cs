/*
 * Loads the game's static data tables at startup, either from files cached under the persistent
 * data path or from the server, and hands them to DataCache. With caching on, PreLoadDataCache
 * starts a background read of the cached version list while Initialize asks the server for the
 * current one. Whichever finishes second calls CheckDataVersion, so both calls are needed.
 * CheckDataVersion reuses each cached table whose version still matches and queues the rest in
 * keyList. loadNextData then sends one request at a time, each reply or error moving on to the
 * next. After the last one, the tables are saved and passed to DataCache, and the callback runs
 * once.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.services;

/**
 * 游戏静态数据加载器
 * 游戏启动时初始化
 */
public class DataManager
{
	public delegate void CallbackDelegate();
	public delegate void DataLoadingMessge(string msg,int percent);//加载资源的上报消息
	
	/// <summary>
	/// Maps each table type to a factory that builds its server request; these keys decide which
	/// tables are loaded.
	/// </summary>
	private Dictionary<Type,Func<GeneralRequest>> _dataServices;
	private Dictionary<string, DataList> _dataCaches;
	/// <summary>
	/// Raw table bytes keyed by full type name, filled from cache files or byte replies and passed
	/// to DataCache.setup2.
	/// </summary>
	private Dictionary<string, byte[]> _dataCaches2;
	/**
	 * 新的数据缓存是否需要保存
	 */
	private Dictionary<string, byte[]> _dataCachesNew;
	
	/// <summary>
	/// Queue of table types still to request; keyListIdx points at the next one.
	/// </summary>
	private List<Type> keyList;
	private int keyListIdx = 0;
	
	private CallbackDelegate _callBack;

	public static string DataDir = "data/";
	public static string DataVer = "V2.12.1";
	public static bool UseCache = true;

	public DataLoadingMessge dataLoadingMessge = null;//加载静态数据的日志显示
	/// <summary>
	/// Type whose request is in flight; it is null between requests, which lets onError recognise a
	/// failed version-list request.
	/// </summary>
	private Type _currentLoadData;
	private int count = 0;

	private DataManager(){}
	
	private void ShowDataLoadingMessage(string message,int percent)
	{
		if(dataLoadingMessge != null)
		{
			dataLoadingMessge(message,percent);
		}
	}

	private void loadNextData() {
		// Integer percentage of queued tables done, e.g. 3 of 8 gives 300/8 = 37.
		int percent = Mathf.FloorToInt(keyListIdx*100/keyList.Count);
		ShowDataLoadingMessage(percent + I18nMessagesManager.gettext("％"),percent);
		Debug.Log("loadNextData "+ _dataCaches.Count + ":" + _dataCaches2.Count + ":" + _dataCachesNew.Count);
		if (keyListIdx < keyList.Count) {
			Type cls = keyList[keyListIdx];
			Func<GeneralRequest> request = _dataServices[cls];
			// The index advances before the request, so the success or error callback's
			// loadNextData call moves to the next table.
			keyListIdx ++;
			loadData(cls, request);
		} else {
			// The queue is exhausted: save the fetched data, then publish everything.
			new ProtobufFileListThread().SaveFileList(_dataCaches, _dataCachesNew);
			SetupDataCache();
		}
	}
	
	private void loadData(Type cls, Func<GeneralRequest> request) {
		_currentLoadData = cls;
		GeneralRequest r = request();

		// Only the first loadData call registers no bytes callback; every later request also
		// passes onDataRequestSuccessWithBytes.
		if (count > 0)
		{
			ServiceRequestAction.requestServer(r, string.Empty, onDataRequestSuccess, onError,null,null,null,onDataRequestSuccessWithBytes);
		}
		else
		{
			ServiceRequestAction.requestServer(r, string.Empty, onDataRequestSuccess, onError,null,null,null,null);
		}
		count ++;
	}

	private void onDataRequestSuccessWithBytes(ProtoByteArray protoByteArray)
	{
		Debug.Log("onDataRequestSuccessWithBytes " + _currentLoadData.ToString());
		// Rewinds the buffer so the whole payload is copied from the start.
		protoByteArray.Position = 0;
		
		byte[] bytes = new byte[protoByteArray.Length];
		protoByteArray.ReadBytes(bytes, 0, protoByteArray.Length);
		_dataCaches2[_currentLoadData.ToString()] = bytes;
		// Also recorded as new data, so SaveFileList can write it to the cache.
		_dataCachesNew[_currentLoadData.ToString()] = bytes;
		_currentLoadData = null;
		loadNextData();
	}

	private void onDataRequestSuccess(GeneralResponse e) {
		Debug.Log("GeneralResponse serial=" + e.serial);
		DataList list = (DataList)e;
		_dataCaches[_currentLoadData.ToString()] = list;
		_currentLoadData = null;
		loadNextData();
	}
	
	private void onError(ErrorResponse e) {
		Debug.Log("ErrorResponse serial=" + e.serial);
		if (_currentLoadData == null) {
			// The version list request failed, so every table is downloaded.
			CheckDataVersion(null);
			return;
		}
		string dataType = _currentLoadData.ToString();
		
		//数据加载失败，也把新的数据的版本号设置为1.0.1，强制重新加载
		if (_newDataVersionList != null) {
			string[] arr = dataType.Split('.');
			// Version entries use the short type name, e.g. "a.b.ItemData" becomes "ItemData".
			string type = arr[arr.Length-1];
			foreach (DataListVersion v in _newDataVersionList.items) {
				if (v.type == type) {
					v.ver = "1.0.1";
					break;
				}
			}
		}
		
		GameDebuger.Log(dataType + " " + e.message, true);
		_currentLoadData = null;
		// Continues with the next table, so one failure does not stall loading.
		loadNextData();
	}

	private bool _preLoadingFinish = false;
	private object _dataObj = null;
	
	public void PreLoadDataCache() {
		_preLoadingFinish = false;
		_newDataVersionList = null;
		_oldDataVersionList = null;
		// Release builds force caching on, but tool mode is checked afterwards and turns it off.
		if (Version.Release) {
			UseCache = true;
		}
		if (XSocket.IsToolMode) {
			UseCache = false;
		}
		if (UseCache) {
			// Reuses an existing object with this name, so repeated preloads share one reader
			// component.
			GameObject gameObj = GameObject.Find("DataManagerThread");
			if (gameObj == null) {
				gameObj = new GameObject();
				gameObj.name = "DataManagerThread";
			}
			DataManagerThread dmt = AppUtils.GetComponent<DataManagerThread>(gameObj);
			dmt.loadDataFinish = OnLoadDataFinish;
			string dataPath = GetDataPath(typeof(DataListVersion).ToString());
			dmt.ReadDataCache(dataPath);
		} else {
			// With caching off there is nothing to read, so preloading counts as already finished.
			_preLoadingFinish = true;
		}
	}
	
	public static string GetDataPath(string dataType) {
	    // For example, persistentDataPath + "/data/" + full type name + "V2.12.1.dataInfo.bytes".
	    return GetDataDir() + dataType + DataVer + ".dataInfo.bytes";
	}
	
	private static string GetDataDir() {
	    return Application.persistentDataPath + "/" + DataDir;
	}
	
	public void OnLoadDataFinish(object dataObj) {
		_preLoadingFinish = true;
		_dataObj = dataObj;
		// If the server's version list has not arrived yet, onDataVersionListSuccess runs the
		// check later.
		if (_newDataVersionList != null) {
			CheckDataVersion(_dataObj);
		}
	}

	/** 			 * 初始化数据加载器 * @param callBack			 */
	public void Initialize(CallbackDelegate callBack) {
		_callBack = callBack;
		// Every working collection and the queue are rebuilt here, so state from an earlier run is
		// discarded.
		_dataServices = DataCacheMap.services();
		
		_dataCaches = new Dictionary<string, DataList>();
		_dataCaches2 = new Dictionary<string, byte[]>();
		_dataCachesNew = new Dictionary<string, byte[]>();
		keyList = new List<Type>();
		keyListIdx = 0;
		
		if (_dataServices == null) {
			GameDebuger.Log("_dataServices == null", true);
		}
		ShowDataLoadingMessage(I18nMessagesManager.gettext("数据初始化，请稍后。。。"),-1);
		
		if (Version.Release) {
			UseCache = true;
		}
		if (XSocket.IsToolMode) {
			UseCache = false;
		}
		
		GameDebuger.Log("DataManager start", true);
		ServiceRequestAction.requestServer(StaticDataService.dataTableVersions(),
				"GetDataVersion", onDataVersionListSuccess, onError, null, null, null,null);
	}
	
	private DataList _newDataVersionList;
	private DataList _oldDataVersionList;

	private void onDataVersionListSuccess(GeneralResponse e) {
		_newDataVersionList = e as DataList;
		// The version list itself is kept as a table, so it reaches DataCache and SaveFileList.
		_dataCaches.Add(typeof(DataListVersion).ToString(), _newDataVersionList);
		
		if (UseCache) {
			//数据版本文件是后台线程读取，可能没有读取完成
			if (_preLoadingFinish) {
				CheckDataVersion(_dataObj);
			}
		} else {
			// Without caching, every table except the version list is queued for download.
			foreach (KeyValuePair<Type,Func<GeneralRequest>> entry in _dataServices) {
				if (entry.Key.ToString() != typeof(DataListVersion).ToString()) {
					keyList.Add(entry.Key);
				}
			}
			loadNextData();
		}
	}
	
	/** 统一所有静态数据版本号 */
 	private void CheckDataVersion(object dataObj) {
		GameTimeDisplay.BeginTime(GameTimeDisplay.GameTimeType.STATIC_DATA_TIME_TYPE);
		// A null dataObj means no cached version list is available, so every table is downloaded.
		if (dataObj != null) {
			_oldDataVersionList = dataObj as DataList;
			foreach (KeyValuePair<Type,Func<GeneralRequest>> entry in _dataServices) {
				string dataType = entry.Key.ToString();
				if (dataType == typeof(DataListVersion).ToString()) {
					continue;
				}
				
				string[] arr = dataType.Split('.');
				string shot = arr[arr.Length-1];
				
				DataListVersion oldDataListVersion = GetOldDataListVersion(shot);
				DataListVersion newDataListVersion = GetNewDataListVersion(shot);
				
				// A table is reused only if both lists know it, the versions match, and the
				// version is not "1.0.1", which onError uses to mark failed loads.
				if (oldDataListVersion != null && newDataListVersion != null 
						&& oldDataListVersion.ver == newDataListVersion.ver
						&& newDataListVersion.ver != "1.0.1") {
					byte[] obj = ProtobufFileUtils.LoadBytesFromFile(GetDataPath(dataType));
					if (obj != null) {
						_dataCaches2.Add(dataType, obj);
					} else {
						// The versions match but the cache file could not be read, so the table is
						// downloaded.
						keyList.Add(entry.Key);
					}
				} else {
					keyList.Add(entry.Key);
				}
			}
			GameDebuger.Log("CheckDataVersion needLoadDataCount=" + keyList.Count, true);
			if (keyList.Count > 0) {
				loadNextData();
			} else {
				// Every table came from cache, so no request is sent.
				SetupDataCache();
			}
		} else {
			foreach (KeyValuePair<Type,Func<GeneralRequest>> entry in _dataServices) {
				keyList.Add(entry.Key);
			}
			GameDebuger.Log("CheckDataVersion needLoadDataCount=" + keyList.Count, true);
			loadNextData();
		}
	}
	
	private DataListVersion GetOldDataListVersion(string type) {
		if (_oldDataVersionList == null) {
			return null;
		}
		foreach (DataListVersion v in _oldDataVersionList.items) {
			if (v.type == type) {
				return v;
			}
		}
		return null;
	}
	
	private DataListVersion GetNewDataListVersion(string type) {
		if (_newDataVersionList == null) {
			return null;
		}
		foreach (DataListVersion v in _newDataVersionList.items) {
			if (v.type == type) {
				return v;
			}
		}
		return null;
	}
	
	private void SetupDataCache() {
		GameDebuger.Log("DataManager finish", true);
		GameTimeDisplay.EndTime(GameTimeDisplay.GameTimeType.STATIC_DATA_TIME_TYPE);
		
		DataCache.setup(_dataCaches);
		DataCache.setup2(_dataCaches2);
		
		// The working data is dropped after being handed off; Initialize creates it again.
		_dataServices = null;
		_dataCaches = null;
		_dataCaches2 = null;
		_dataCachesNew = null;

		if (_callBack != null) {
			_callBack();
			// Cleared so the callback runs only once per Initialize.
			_callBack = null;
		}
	}
	
	public static void CleanData() {
		// Recursively deletes the whole cache directory; Directory.Delete throws if it does not
		// exist.
		Directory.Delete(GetDataDir(), true);
	}
	
	private static DataManager instance = null;
	
	public static DataManager getInstance() {
		if (instance == null) {
			instance = new DataManager();
		}
		return instance;
	}
}
