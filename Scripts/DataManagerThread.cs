/*
 * Loads a cached object from a file on a worker thread and delivers it on Unity's main thread.
 * Update polls the _dataReady flag each frame, calls loadDataFinish once, then clears the object
 * and the flag.
 */
using UnityEngine;
using System.Threading;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;

public class DataManagerThread : MonoBehaviour
{
	private object _cacheObject = null;
	private string _dataInfoPath = null;
	private bool _dataReady = false;
	
	public delegate void LoadDataFinish(object dataObj);
	public LoadDataFinish loadDataFinish;
	
    public DataManagerThread ()
    {
    }
	
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	public void ReadDataCache(string dataInfoPath) {
		_dataInfoPath = dataInfoPath;
		_dataReady = false;
		Thread thread = new Thread(ReadObject);
		thread.Start();
	}
	
	private void ReadObject() {
		_cacheObject = ProtobufFileUtils.LoadObjFromFile(_dataInfoPath);
		_dataReady = true;
	}
	
	void Update() {
		if (_dataReady) {
			if (loadDataFinish != null) {
				loadDataFinish(_cacheObject);
				loadDataFinish = null;
			}
			_cacheObject = null;
			_dataReady = false;
		}
	}
}
