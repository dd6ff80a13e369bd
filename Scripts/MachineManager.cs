/*
 * Collects device details and crash diagnostics on mobile builds and uploads them as compressed,
 * signed payloads. The MachineManager singleton sends a hardware description only when the SDK
 * reports a first launch. It uses a PlayerPrefs flag to find out whether the previous session was
 * left unfinished or ended with an exception, and if so uploads that session's collected detail
 * before starting a new collection. While a session runs, log and exception callbacks feed the
 * GameDebugCollector, and AddDebugLog with SendDebugLog offers a separate manual log upload. Two
 * parser classes convert the Machine and MachineErrorInformation records to and from MiniJSON
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MiniJSON;
using UnityEngine;

public class MachineManager
{
	/// <summary>
	/// Endpoint for the hardware description sent on first launch.
	/// </summary>
	private const string _baseMessageURL = "http://bugreport.example/bugc/device/info";
	/// <summary>
	/// Endpoint shared by the crash report and the manual debug log upload.
	/// </summary>
	private const string _errorMessageURL = "http://bugreport.example/bugc/device/report";

    private static MachineManager _instance = null;
	
	/// <summary>
	/// Stays null until Setup runs. Every use below checks for null, so without Setup no log
	/// collection or detail gathering happens, though uploads still go out.
	/// </summary>
	private GameDebugCollector _gameDebugCollector = null;

	/// <summary>
	/// Taken from the first part of the SDK UUID string. The hardware description is uploaded only
	/// when it is true.
	/// </summary>
	private bool _isFirst = false;
	/// <summary>
	/// Set by DebugExceptionCollect and reset when a new collection starts. EndErrorInformation
	/// reads it to decide whether to leave the crash flag set for the next launch.
	/// </summary>
	private bool _errorOccur = false;
	/// <summary>
	/// Filled by SendMachineBaseInformation. A report built before that carries a null machineId,
	/// which the serializer then leaves out.
	/// </summary>
	private string _uuid = null;

	/// <summary>
	/// Manual log text built by AddDebugLog and sent by SendDebugLog; an empty value means there is
	/// nothing to send.
	/// </summary>
	string gameDebugLog = string.Empty;

	/// <summary>
	/// Private so that Instance is the only way to reach the object.
	/// </summary>
	private MachineManager() {}

    public static MachineManager Instance
    {
        get
        {
            // The instance is created on first access and reused after that.
            if(_instance == null)
            {
                _instance = new MachineManager();
            }

            return _instance;
        }
    }


    /// <summary>
    /// Must run before ReadyMachineBaseMessage for collection to happen. Calling it again keeps the
    /// existing collector.
    /// </summary>
    public void Setup()
    {
    	if(_gameDebugCollector == null)
    	{
    		_gameDebugCollector = new GameDebugCollector();
    	}
    }

    public void ReadyMachineBaseMessage()
    {
    	GameDebuger.Log("ReadyMachineBaseMessage Start",true);
    	// Reporting runs only on a mobile runtime with debug collection enabled and when local
    	// assets are not being loaded.
    	if(AppUtils.IsMobileRuntime() && GameSetting.IsCollectDebugInformation() && !GameSetting.IsLoadLocalAssets())
    	{
        	SendMachineBaseInformation();

        	ReadyErrorInformation();
    	}
    	GameDebuger.Log("ReadyMachineBaseMessage End",true);
    }

    /// <summary>
    /// PlayerPrefs key. A value of 1 means a collection session was started and not closed cleanly;
    /// 0 means the last session ended without an exception.
    /// </summary>
    static string MachineErrorKey = "Machine Error Information";

    private void SendMachineBaseInformation()
    {
        // Expects at least two '|'-separated parts; for example "1|abc" gives first launch true
        // and UUID "abc". Fewer parts throw IndexOutOfRangeException, and nothing in this method
        // catches it.
        string[] machineInfos = ObrevelSdk.getUUID().Split('|');


        _isFirst = machineInfos[0] == "1";
        _uuid = machineInfos[1];
        GameDebuger.Log("Is First : " + _isFirst,true);
        GameDebuger.Log("UUID : " + _uuid,true);

        if(_isFirst)
        {
        	Machine machineInfo = new Machine();

        	machineInfo.id = _uuid;
            machineInfo.name = SystemInfo.deviceModel;
            machineInfo.type = string.Empty;
            machineInfo.osName = SystemInfo.operatingSystem;
            machineInfo.cpuName = SystemInfo.processorType;
            machineInfo.cpuCount = SystemInfo.processorCount;

            machineInfo.memory = SystemInfo.systemMemorySize;
            machineInfo.ram = SystemInfo.graphicsMemorySize;

            machineInfo.graphicsId =  SystemInfo.graphicsDeviceVendorID.ToString();
            machineInfo.graphicsName = SystemInfo.graphicsDeviceName;
            machineInfo.graphicsFirmId =  SystemInfo.graphicsDeviceVendorID.ToString();
            machineInfo.graphicsFirmName = SystemInfo.graphicsDeviceVendor;
            machineInfo.graphicsApiVersion = SystemInfo.graphicsDeviceVersion;

   			// Part 1 becomes the internal size and part 0 the external size, each divided by 1024
   			// with truncation. For example "4096000|2048000" gives externalSize 4000 and
   			// internalSize 2000. Any other part count stores zeros, and a non-numeric part makes
   			// int.Parse throw outside the try in _SendMachineBaseInformation.
   			string[] diskInfos = ObrevelSdk.getStorageInfos().Split('|');

   			if(diskInfos.Length == 2)
   			{
	            machineInfo.internalSize = int.Parse(diskInfos[1]) / 1024;
	            machineInfo.externalSize = int.Parse(diskInfos[0]) / 1024;
   			}
   			else
   			{
   				machineInfo.internalSize = 0;
	            machineInfo.externalSize = 0;
   			}

            JsonMachineParser parser = new JsonMachineParser();
            var jsonData = parser.SerializeJson_Machine(machineInfo);
        	
        	_SendMachineBaseInformation(jsonData);
        }
    }

    private void ReadyErrorInformation()
    {
    	// A flag of 1 left by the previous run means its detail is still waiting. It is read from
    	// file and uploaded, and _StartErrorInformation is passed as the completion, so the new
    	// session begins only after that upload finishes or fails.
    	if(PlayerPrefs.HasKey(MachineErrorKey) && PlayerPrefs.GetInt(MachineErrorKey) == 1)
    	{
    		_ReadSendErrorInfo(_StartErrorInformation,true);
    	}
    	else
    	{
			_StartErrorInformation();
    	}
    	
    }

    private void _ReadSendErrorInfo(Action finishFunc,bool getFromFile = false)
    {
    	if(_gameDebugCollector != null)
    	{
    		// Turns off collection before the detail is read for the report.
    		_gameDebugCollector.collectInformation = false;
    	}
    	GameDebuger.Log(" -------------Start To Send Error Message ------------ ",true);
    	MachineErrorInformation info = new MachineErrorInformation();

    	info.machineId = _uuid;
    	// The cast to int happens before the division, so the SDK value is first made an int and
    	// then divided by 1024; for example 3145728 becomes 3072.
    	info.freeMemory = (int)ObrevelSdk.getFreeMemory() / 1024;
    	info.freeInternalSize = (int)ObrevelSdk.getExternalStorageAvailable() / 1024;
    	info.freeExternalSize = (int)ObrevelSdk.getExternalStorageAvailable() / 1024;
    	info.gameId = 1;
    	info.cooperId = Version.ClientMode;

    	info.version = Version.GameVersion;

    	if(_gameDebugCollector != null)
    	{
    		// getFromFile is true on the start-up path, which reads the stored detail of the
    		// previous session.
    		info.detail = _gameDebugCollector.GetDebugJsonInfo(getFromFile);
    	}

    	JsonMachineErrorInformationParser parser = new JsonMachineErrorInformationParser();
        var jsonData = parser.SerializeJson_MachineErrorInformation(info);

    	// finishFunc is passed on to the upload and is called on success, on upload failure and on
    	// a serialization exception, so the next step is reached on every path.
    	_SendMachineErrorInformation(jsonData,finishFunc);



    	GameDebuger.Log("_ReadSendErrorInfo End ",true);
    }

    private void _StartErrorInformation()
    {
    	GameDebuger.Log(" -----------MachineManager : StartErrorInformation -----------",true);
    	// The flag is saved before collection starts, so a session that never reaches
    	// EndErrorInformation leaves it at 1 for the next launch.
    	PlayerPrefs.SetInt(MachineErrorKey,1);
    	PlayerPrefs.Save();

    	if(_gameDebugCollector != null)
    	{
    		_gameDebugCollector.collectInformation = true;
    		_gameDebugCollector.Start();
    	}

    	_errorOccur = false;

    }

    /// <summary>
    /// Clears the flag only when no exception was reported this session. Otherwise it stays 1 and
    /// the next ReadyMachineBaseMessage sends the report. The collector is disposed in both cases.
    /// </summary>
    public void EndErrorInformation()
    {
    	if(_errorOccur)
    	{
    		
    	}
    	else
    	{
    		PlayerPrefs.SetInt(MachineErrorKey,0);
    		PlayerPrefs.Save();
    	}

    	if(_gameDebugCollector != null)
    	{
    		_gameDebugCollector.Dispose();
    	}
    }

    public void DebugLogCollect(string condition, string stackTrace)
    {
    	if(_gameDebugCollector != null)
    	{
    		_gameDebugCollector.CollectDebugInfo(condition,stackTrace);
    	}
    }

    /// <summary>
    /// Marks the session as failed before passing the data on, so EndErrorInformation keeps the
    /// flag set even when there is no collector.
    /// </summary>
    public void DebugExceptionCollect(string condition, string stackTrace)
    {
    	_errorOccur = true;
    	if(_gameDebugCollector != null)
    	{
    		_gameDebugCollector.CollectExceptionInfo(condition,stackTrace);
    	}
    	
    }

    private void _SendMachineBaseInformation(Dictionary<string, object> jsonObj)
    {
    	try
    	{
    		// Serialization or packing exceptions are logged and swallowed, while an upload
    		// failure reaches SendMachineMessageBaseError instead.
    		var data =_CalculateData(Json.Serialize(jsonObj));
    		HttpController.Instance.UpLoad(_baseMessageURL,data,SendMachineMessageFinish,SendMachineMessageBaseError);
    	}
    	catch(Exception e)
    	{
    		Debug.LogError(e);
    		GameDebuger.Log("--------Send machine base information errer  : " + e.Message,true);
    	}
    }

    //发送了数据
    private void SendMachineMessageFinish()
    {
    	GameDebuger.Log("---------Send Machine Base Information Finish ",true);
    }

    private void SendMachineMessageBaseError(Exception e)
    {
    	Debug.LogError(e);
    	GameDebuger.Log("--------Send machine base information errer  : " + e.Message,true);
    }

    private void _SendMachineErrorInformation(Dictionary<string, object> jsonObj,Action finishFunc)
    {
    	try
    	{
    		var data =_CalculateData(Json.Serialize(jsonObj));
    		// The failure lambda logs the error and still calls finishFunc, so a caller waiting to
    		// start a new session goes on.
    		HttpController.Instance.UpLoad(_errorMessageURL,data,finishFunc,(ex) => { SendMachineMessageErrorInfo(ex); finishFunc(); });
    	}
    	catch(Exception e)
    	{
    		Debug.LogError(e);
    		GameDebuger.Log("--------Send machine debug infomation errer  : " + e.Message,true);
    		finishFunc();
    	}
    }

    private void SendMachineMessageErrorInfo(Exception e)
    {
    	Debug.LogError(e);
    	GameDebuger.Log("--------Send machine error's information errer  : " + e.Message,true);
    }

    public void AddDebugLog(string debugLog)
    {
    	// Each entry begins on a new line with a local-time stamp, for example "\n14-03-22 :
    	// loaded".
    	gameDebugLog += "\n" + System.DateTime.Now.ToString("HH-mm-ss") + " : " + debugLog;
    }

    public void SendDebugLog(Action finishFunc)
    {
    	
    	// Returns without calling finishFunc when nothing has been logged.
    	if(gameDebugLog == string.Empty)
    	{
    		return;
    	}

    	// Refreshes _uuid before it is copied into the report. The hardware description is
    	// uploaded again only if the SDK reports a first launch.
    	SendMachineBaseInformation();
    	GameDebuger.Log(" -------------Start To Send SendDebugLog ------------ ",true);
    	MachineErrorInformation info = new MachineErrorInformation();

    	info.machineId = _uuid;
    	info.freeMemory = (int)ObrevelSdk.getFreeMemory() / 1024;
    	info.freeInternalSize = (int)ObrevelSdk.getExternalStorageAvailable() / 1024;
    	info.freeExternalSize = (int)ObrevelSdk.getExternalStorageAvailable() / 1024;
    	info.gameId = 1;
    	info.cooperId = Version.ClientMode;

    	info.version = Version.GameVersion;

    	if(_gameDebugCollector != null)
    	{
    		// The manual log is used as the detail here, but it is filled in only when a collector
    		// exists.
    		info.detail = gameDebugLog;
    	}

    	JsonMachineErrorInformationParser parser = new JsonMachineErrorInformationParser();
        var jsonData = parser.SerializeJson_MachineErrorInformation(info);

        var data =_CalculateData(Json.Serialize(jsonData));
		// finishFunc is passed only as the success callback, and there is no try around this
		// upload.
		HttpController.Instance.UpLoad(_errorMessageURL,data,finishFunc,SendMachineMessageErrorInfo);
    	

    	GameDebuger.Log("SendDebugLog End ",true);
    }


    /// <summary>
    /// Packs the payload as a 4-byte version, then the MD5.Md5_bytes signature of the uncompressed
    /// JSON string, then the compressed UTF-8 bytes.
    /// </summary>
    private byte[] _CalculateData(string jsonString)
    {
    	byte[] sign = MD5.Md5_bytes(jsonString);

        byte[] toSendData = Encoding.UTF8.GetBytes(jsonString);

        byte[] compressData = ZipLibUtils.Compress(toSendData);

        int version = 1;
        byte[] versionNumber = BitConverter.GetBytes(version);
        // On a little-endian platform GetBytes(1) gives 01 00 00 00, and reversing puts it in
        // big-endian order as 00 00 00 01.
        Array.Reverse(versionNumber);

        List<byte> sendDataList = new List<byte>();
        sendDataList.AddRange(versionNumber);
        sendDataList.AddRange(sign);
        sendDataList.AddRange(compressData);

        return sendDataList.ToArray();
    }

}
	
/// <summary>
/// Converts MachineErrorInformation to and from the dictionary form that MiniJSON reads and writes.
/// </summary>
public class JsonMachineErrorInformationParser
{
    public JsonMachineErrorInformationParser()
    {
    }

	/// <summary>
	/// Returns null for a null input. Missing keys leave fields at their defaults. Numbers are
	/// unboxed as Int64 because MiniJSON parses integers as long, so a value of any other type
	/// throws InvalidCastException.
	/// </summary>
	public MachineErrorInformation DeserializeJson_MachineErrorInformation(Dictionary<string, object> jsonData_)
	{
	if (jsonData_ == null){return null;}

	var obj = new MachineErrorInformation();

	if (jsonData_.ContainsKey ("machineId"))
 	{
 	 	obj.machineId = jsonData_["machineId"] as string;
 	}

	if (jsonData_.ContainsKey ("freeMemory"))
 	{
 	 	obj.freeMemory = (int)(System.Int64)jsonData_["freeMemory"];
 	}

	if (jsonData_.ContainsKey ("freeInternalSize"))
 	{
 	 	obj.freeInternalSize = (int)(System.Int64)jsonData_["freeInternalSize"];
 	}

	if (jsonData_.ContainsKey ("freeExternalSize"))
 	{
 	 	obj.freeExternalSize = (int)(System.Int64)jsonData_["freeExternalSize"];
 	}

	if (jsonData_.ContainsKey ("gameId"))
 	{
 	 	obj.gameId = (int)(System.Int64)jsonData_["gameId"];
 	}

	if (jsonData_.ContainsKey ("cooperId"))
 	{
 	 	obj.cooperId = (int)(System.Int64)jsonData_["cooperId"];
 	}

	if (jsonData_.ContainsKey ("version"))
 	{
 	 	obj.version = jsonData_["version"] as string;
 	}

	if (jsonData_.ContainsKey ("detail"))
 	{
 	 	obj.detail = jsonData_["detail"] as string;
 	}


	return obj;
	}

	public Dictionary<string, object> SerializeJson_MachineErrorInformation(MachineErrorInformation objectData_)
	{
	// Null string fields are left out, while numeric fields are always written, so a round trip
	// through the deserializer restores every number.
	if (objectData_ == null){return null;}

	var jsonData = new Dictionary<string, object>();


	if (objectData_.machineId != null)
 	{
 	 jsonData.Add ("machineId",objectData_.machineId);
 	}

 	 jsonData.Add ("freeMemory",objectData_.freeMemory);
 	 jsonData.Add ("freeInternalSize",objectData_.freeInternalSize);
 	 jsonData.Add ("freeExternalSize",objectData_.freeExternalSize);
 	 jsonData.Add ("gameId",objectData_.gameId);
 	 jsonData.Add ("cooperId",objectData_.cooperId);

	if (objectData_.version != null)
 	{
 	 jsonData.Add ("version",objectData_.version);
 	}

	if (objectData_.detail != null)
 	{
 	 jsonData.Add ("detail",objectData_.detail);
 	}


	return jsonData;
	}
}
	
/// <summary>
/// Converts the Machine hardware record to and from MiniJSON dictionaries, following the same rules
/// as the error parser.
/// </summary>
public class JsonMachineParser
{
    public JsonMachineParser()
    {
    }

	/// <summary>
	/// Returns null for a null input. Absent keys keep default values, and numeric entries must be
	/// boxed long values.
	/// </summary>
	public Machine DeserializeJson_Machine(Dictionary<string, object> jsonData_)
	{
	if (jsonData_ == null){return null;}

	var obj = new Machine();

	if (jsonData_.ContainsKey ("id"))
 	{
 	 	obj.id = jsonData_["id"] as string;
 	}

	if (jsonData_.ContainsKey ("name"))
 	{
 	 	obj.name = jsonData_["name"] as string;
 	}

	if (jsonData_.ContainsKey ("type"))
 	{
 	 	obj.type = jsonData_["type"] as string;
 	}

	if (jsonData_.ContainsKey ("osName"))
 	{
 	 	obj.osName = jsonData_["osName"] as string;
 	}

	if (jsonData_.ContainsKey ("cpuName"))
 	{
 	 	obj.cpuName = jsonData_["cpuName"] as string;
 	}

	if (jsonData_.ContainsKey ("cpuCount"))
 	{
 	 	obj.cpuCount = (int)(System.Int64)jsonData_["cpuCount"];
 	}

	if (jsonData_.ContainsKey ("memory"))
 	{
 	 	obj.memory = (int)(System.Int64)jsonData_["memory"];
 	}

	if (jsonData_.ContainsKey ("ram"))
 	{
 	 	obj.ram = (int)(System.Int64)jsonData_["ram"];
 	}

	if (jsonData_.ContainsKey ("graphicsId"))
 	{
 	 	obj.graphicsId = jsonData_["graphicsId"] as string;
 	}

	if (jsonData_.ContainsKey ("graphicsName"))
 	{
 	 	obj.graphicsName = jsonData_["graphicsName"] as string;
 	}

	if (jsonData_.ContainsKey ("graphicsFirmId"))
 	{
 	 	obj.graphicsFirmId = jsonData_["graphicsFirmId"] as string;
 	}

	if (jsonData_.ContainsKey ("graphicsFirmName"))
 	{
 	 	obj.graphicsFirmName = jsonData_["graphicsFirmName"] as string;
 	}

	if (jsonData_.ContainsKey ("graphicsApiVersion"))
 	{
 	 	obj.graphicsApiVersion = jsonData_["graphicsApiVersion"] as string;
 	}

	if (jsonData_.ContainsKey ("internalSize"))
 	{
 	 	obj.internalSize = (int)(System.Int64)jsonData_["internalSize"];
 	}

	if (jsonData_.ContainsKey ("externalSize"))
 	{
 	 	obj.externalSize = (int)(System.Int64)jsonData_["externalSize"];
 	}


	return obj;
	}

	/// <summary>
	/// String fields are added only when non-null. cpuCount, memory, ram and both sizes are always
	/// present.
	/// </summary>
	public Dictionary<string, object> SerializeJson_Machine(Machine objectData_)
	{
	if (objectData_ == null){return null;}

	var jsonData = new Dictionary<string, object>();


	if (objectData_.id != null)
 	{
 	 jsonData.Add ("id",objectData_.id);
 	}

	if (objectData_.name != null)
 	{
 	 jsonData.Add ("name",objectData_.name);
 	}

	if (objectData_.type != null)
 	{
 	 jsonData.Add ("type",objectData_.type);
 	}

	if (objectData_.osName != null)
 	{
 	 jsonData.Add ("osName",objectData_.osName);
 	}

	if (objectData_.cpuName != null)
 	{
 	 jsonData.Add ("cpuName",objectData_.cpuName);
 	}

 	 jsonData.Add ("cpuCount",objectData_.cpuCount);
 	 jsonData.Add ("memory",objectData_.memory);
 	 jsonData.Add ("ram",objectData_.ram);

	if (objectData_.graphicsId != null)
 	{
 	 jsonData.Add ("graphicsId",objectData_.graphicsId);
 	}

	if (objectData_.graphicsName != null)
 	{
 	 jsonData.Add ("graphicsName",objectData_.graphicsName);
 	}

	if (objectData_.graphicsFirmId != null)
 	{
 	 jsonData.Add ("graphicsFirmId",objectData_.graphicsFirmId);
 	}

	if (objectData_.graphicsFirmName != null)
 	{
 	 jsonData.Add ("graphicsFirmName",objectData_.graphicsFirmName);
 	}

	if (objectData_.graphicsApiVersion != null)
 	{
 	 jsonData.Add ("graphicsApiVersion",objectData_.graphicsApiVersion);
 	}

 	 jsonData.Add ("internalSize",objectData_.internalSize);
 	 jsonData.Add ("externalSize",objectData_.externalSize);


	return jsonData;
	}
}
