/*
 * Loads a map-area description from a JSON tree and turns each area into a runtime GameArea,
 * indexed by section and by scene, while tracking which referenced assets are still missing.
 * JsonMapAreasDataParser converts in both directions between generic Dictionary/List trees and
 * MapAreasData. The singleton controller's Setup fills the indexes and three assign-asset lists
 * from that data. Check runs CheckTotal on a thread-pool worker that prunes each list of assets no
 * longer missing; isChecking stays true until that pass ends, and callers that must wait queue
 * callbacks on MapAreasCom.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Threading;

/// <summary>
/// Root of the parsed data: the areas plus three asset groups, each left null when its key is
/// absent from the JSON.
/// </summary>
public class MapAreasData
{
    public List<Area> areas;
    public ModelAssets assets;
    public ModelAssets effs;
    public ModelAssets audios;
}

/// <summary>
/// One area: its id, section number, the scene ids it covers, and its asset lists keyed by group.
/// The parameterless constructor leaves scenes and assets null, while the int constructor gives
/// empty ones.
/// </summary>
public class Area
{
    public int id;
    public int section;
    public List<string> scenes;
    /// <summary>
    /// Each key is joined to each of its strings with ":" to form an asset ref id (see
    /// GameArea.SetupUnFinishAsset).
    /// </summary>
    public Dictionary<string, List<string>> assets;
    public Area() { }

    public Area(int areaId)
    {
        id = areaId;
        scenes = new List<string>();
        assets = new Dictionary<string, List<string>>();
    }
}

/// <summary>
/// Wraps one group-to-names dictionary; in the JSON it sits under a nested "assets" key, e.g.
/// {"assets": {"fx": ["a"]}}.
/// </summary>
public class ModelAssets
{
    public Dictionary<string, List<string>> assets;
    public ModelAssets() { }
}

#region parser

/// <summary>
/// Works on the generic tree a JSON reader yields: objects as Dictionary&lt;string, object&gt;,
/// arrays as List&lt;object&gt; and integers as boxed long.
/// </summary>
public class JsonMapAreasDataParser
{

    public JsonMapAreasDataParser()
    {
    }

	/// <summary>
	/// Every top-level key is optional, and an absent key leaves its field null. Array entries that
	/// are not objects become null through the as cast and are skipped.
	/// </summary>
	public MapAreasData DeserializeJson_MapAreasData(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null)
			return null;
	
		MapAreasData inst_ = new MapAreasData();
		
		if (jsonData_.ContainsKey("areas"))
		{
			List<object> tempArray = jsonData_["areas"] as List<object>;
			
			inst_.areas = new List<Area>();
	
			for(int i=0, imax= tempArray.Count; i<imax; i++)
			{
				Area v = DeserializeJson_Area(tempArray[i] as Dictionary<string, object>);
				if (v != null)
					inst_.areas.Add(v);
			}
		}	
	
		
		if (jsonData_.ContainsKey("assets"))
		{
			inst_.assets = DeserializeJson_ModelAssets(jsonData_["assets"] as Dictionary<string, object>);
		}	
	
	
		
		if (jsonData_.ContainsKey("effs"))
		{
			inst_.effs = DeserializeJson_ModelAssets(jsonData_["effs"] as Dictionary<string, object>);
		}	
	
	
		
		if (jsonData_.ContainsKey("audios"))
		{
			inst_.audios = DeserializeJson_ModelAssets(jsonData_["audios"] as Dictionary<string, object>);
		}	
	
	
		
		return inst_;
	}

	private Area DeserializeJson_Area(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null)
			return null;
	
		Area inst_ = new Area();
		
		if (jsonData_.ContainsKey("id"))
		{
			// Unboxing must name the exact boxed type, so the tree's long is unboxed first and
			// only then narrowed to int; a direct (int) unbox of a boxed long throws
			// InvalidCastException.
			inst_.id = (int)(long)jsonData_["id"];
		}	
	
		
		if (jsonData_.ContainsKey("section"))
		{
			inst_.section = (int)(long)jsonData_["section"];
		}	
	
		
		if (jsonData_.ContainsKey("scenes"))
		{
			List<object> tempArray = jsonData_["scenes"] as List<object>;
			inst_.scenes = new List<string>();
	
			for(int i=0, imax= tempArray.Count; i<imax; i++)
			{
				string v = tempArray[i] as string;
				if (v != null)
					inst_.scenes.Add(v);
			}
		}	
	
		
		if (jsonData_.ContainsKey("assets"))
		{
			// A value that is not an array makes DeserializeJson_List return null, and that key is
			// dropped.
			Dictionary<string, object> tempRowTable = jsonData_["assets"] as Dictionary<string, object>;
			if (tempRowTable != null)
			{
				inst_.assets = new Dictionary<string, List<string>>();
				foreach (KeyValuePair<string, object> tempRow in tempRowTable)
				{
					List<string> v = DeserializeJson_List(tempRow.Value as List<object>);
					if (v != null)
						inst_.assets.Add(tempRow.Key, v);
				}
			}
		}	
	
		return inst_;
	}

	/// <summary>
	/// Keeps only string elements, so ["a", 1, "b"] gives ["a", "b"]; an empty list gives an empty
	/// list and null gives null.
	/// </summary>
	private List<string> DeserializeJson_List(List<object> jsonData_)
	{
		if (jsonData_ == null)
			return null;
	
		List<string> result_ = new List<string>();

		for(int i=0, imax= jsonData_.Count; i<imax; i++)
		{
			string v = jsonData_[i] as string;
			if (v != null)
				result_.Add(v);
		}
	
		return result_;
	}

	/// <summary>
	/// The group map is read from a nested "assets" key inside the given object, not from the
	/// object itself.
	/// </summary>
	private ModelAssets DeserializeJson_ModelAssets(Dictionary<string, object> jsonData_)
	{
		if (jsonData_ == null)
			return null;
	
		ModelAssets inst_ = new ModelAssets();
		
		if (jsonData_.ContainsKey("assets"))
		{
			Dictionary<string, object> tempRowTable = jsonData_["assets"] as Dictionary<string, object>;
			if (tempRowTable != null)
			{
				inst_.assets = new Dictionary<string, List<string>>();
				foreach (KeyValuePair<string, object> tempRow in tempRowTable)
				{
					List<string> v = DeserializeJson_List(tempRow.Value as List<object>);
					if (v != null)
						inst_.assets.Add(tempRow.Key, v);
				}
			}
		}	
	
		return inst_;
	}

    //------------------   序列化
    public Dictionary<string, object> SerializeJson_MapAreasData(MapAreasData objectData_)
    {
        if (objectData_ == null)
            return null;

        Dictionary<string, object> inst_ = new Dictionary<string, object>();

        object tempList = SerializeJson_List_Area(objectData_.areas);
        if (tempList != null)
            inst_.Add("areas", tempList);

        object tempObject = SerializeJson_ModelAssets(objectData_.assets);
        if (tempObject != null)
            inst_.Add("assets", tempObject);

        object tempObject2 = SerializeJson_ModelAssets(objectData_.effs);
        if (tempObject2 != null)
            inst_.Add("effs", tempObject2);

        object tempObject3 = SerializeJson_ModelAssets(objectData_.audios);
        if (tempObject3 != null)
            inst_.Add("audios", tempObject3);


        return inst_;
    }


    /// <summary>
    /// Null area entries are skipped rather than written as nulls.
    /// </summary>
    private List<object> SerializeJson_List_Area(List<Area> list_)
    {
        List<object> result_ = new List<object>();

        for(int i = 0, imax = list_.Count;i < imax; i++)
        {
            object tempObject = SerializeJson_Area(list_[i]);
            if(tempObject != null)
                result_.Add(tempObject);
        }


        return result_;
    }

    private Dictionary<string, object> SerializeJson_Area(Area objectData_)
    {
        if (objectData_ == null)
            return null;

        Dictionary<string, object> inst_ = new Dictionary<string, object>();

        // id and section are always written, even when zero.
        inst_.Add("id", objectData_.id);
        inst_.Add("section", objectData_.section);
        object tempList = SerializeJson_List(objectData_.scenes);
        if (tempList != null)
            inst_.Add("scenes", tempList);

        object tempObject = SerializeJson_Dict_List(objectData_.assets);
        if (tempObject != null)
            inst_.Add("assets", tempObject);


        return inst_;
    }

    /// <summary>
    /// Null strings are dropped; an empty input gives an empty array.
    /// </summary>
    private List<object> SerializeJson_List(List<string> list_)
    {
        List<object> result_ = new List<object>();

        for(int i = 0, imax = list_.Count;i < imax; i++)
        {
            object tempObject = list_[i];
            if(tempObject != null)
                result_.Add(tempObject);
        }


        return result_;
    }

    /// <summary>
    /// A null dictionary gives null, so the caller leaves the key out; keys keep the source
    /// dictionary's enumeration order.
    /// </summary>
    private Dictionary<string, object> SerializeJson_Dict_List(Dictionary<string, List<string>> dict_)
    {
        if (dict_ == null)
            return null;

        Dictionary<string, object> inst_ = new Dictionary<string, object>();

        foreach (KeyValuePair<string, List<string> > p in dict_)
        {
            object tempList = SerializeJson_List(p.Value);
            if (tempList != null)
                inst_.Add(p.Key, tempList);
        }
        

        return inst_;
    }

    private Dictionary<string, object> SerializeJson_ModelAssets(ModelAssets objectData_)
    {
        if (objectData_ == null)
            return null;

        Dictionary<string, object> inst_ = new Dictionary<string, object>();

        object tempRowTable = SerializeJson_Dict_List(objectData_.assets);
        if (tempRowTable != null)
            inst_.Add("assets", tempRowTable);

        return inst_;
    }



}
#endregion

/// <summary>
/// Singleton that is created on first Instance access. Its constructor also builds a persistent
/// MapAreasCom object, which holds callbacks while a check runs.
/// </summary>
public class MapAreasDataController
{
    /// <summary>
    /// Relative to persistentDataPath; Setup reads this path and UpdataMapAreasData writes it.
    /// </summary>
    private const string mapdataFileName = "Set" + "/" + "areas.bytes"; //"Set/areas.bytes";
    /// <summary>
    /// Section to areas. Each GameArea object is shared with _sceneDict and _totalGameAreas, so
    /// marking isFinish through one index is seen through the others.
    /// </summary>
    private Dictionary<int, List<GameArea> > _sectionDict = new Dictionary<int, List<GameArea>>();
    /// <summary>
    /// Scene id to the areas that list it; one area can appear under several scenes, and one scene
    /// under several areas.
    /// </summary>
    private Dictionary<string, List<GameArea> > _sceneDict = new Dictionary<string,List<GameArea>>();
    private List<GameArea> _totalGameAreas = new List<GameArea>();
    /// <summary>
    /// Indexed by ASSIGN_ASSET_TYPE cast to int: slot 0 holds assets, 1 holds effs and 2 holds
    /// audios. The number is the count at Setup, and it stays fixed while the matching list shrinks
    /// as checks drop assets that have been found.
    /// </summary>
    private List<int> _totalAssignAssetNum;
    private List<List<GameRefIdCom> > _totalAssignAssetList;
    /// <summary>
    /// Filled from AssetbundleManager's missing map by UpdataTotalMissingAssets and pruned by
    /// CheckAllAssets.
    /// </summary>
    private List<GameRefIdCom> _allMissingAssets;
    private MapAreasCom _com;

    private MapAreasDataController()
    {
        _allMissingAssets = new List<GameRefIdCom>();
        _totalAssignAssetNum = new List<int>();
        _totalAssignAssetList = new List<List<GameRefIdCom>>();
        // Three slots, one per asset group; any type index outside 0 to 2 is out of range.
        for (int i = 0; i < 3; i++)
        {
            _totalAssignAssetNum.Add(0);
            _totalAssignAssetList.Add(new List<GameRefIdCom>());
        }
       

        GameObject coGo = new GameObject("MapAreasCom");
        _com = coGo.AddComponent<MapAreasCom>();
        // Kept across scene loads so that queued wait callbacks survive scene changes.
        GameObject.DontDestroyOnLoad(coGo);

    }
    static private MapAreasDataController _inst = null;
    /// <summary>
    /// Nothing is written when data is null; isCompress is passed straight to Utility.SaveJsonFile.
    /// </summary>
    static public void SaveMapAreasData(string path, MapAreasData data,bool isCompress = true)
    {
        if (data == null)
        {
            return;
        }

        //---------write--------
        JsonMapAreasDataParser parser = new JsonMapAreasDataParser();
        Dictionary<string, object> dic = parser.SerializeJson_MapAreasData(data);

        Utility.SaveJsonFile(dic, path, isCompress);
    }

    static public MapAreasData LoadMapAreasData(byte[] buff)
    {
        Dictionary<string, object> map = Utility.GetJsonFile(buff, true);

        JsonMapAreasDataParser parser = new JsonMapAreasDataParser();

        MapAreasData newData = parser.DeserializeJson_MapAreasData(map);

        //解析包
        return newData;
    }
    //--------Interface
    static public MapAreasDataController Instance
    {
        get
        {
            // Lazy creation with no lock. The constructor creates a GameObject, which Unity allows
            // only on the main thread, so the first access must come from that thread.
            if (_inst == null)
                _inst = new MapAreasDataController();
            return _inst;
        }
    }
    /// <summary>
    /// Once this is true, the parameterless Setup returns early, but the byte[] and MapAreasData
    /// overloads still rebuild everything.
    /// </summary>
    public bool isSetup { get; private set; }
    // Volatile: the check's worker thread clears it last, and the main-thread readers wait for it
    // to fall before they read the lists the worker wrote.
    private volatile bool _isChecking;
    public bool isChecking { get { return _isChecking; } private set { _isChecking = value; } }
    //--------

    public bool Setup()
    {
        if (isSetup)
            return true;
        // Returns false when no file bytes are found at this path.
        string path = UnityEngine.Application.persistentDataPath + "/"+ mapdataFileName;
        byte[] buff = Utility.GetFileBytes(path);
        if (buff != null)
            return Setup(buff);
        return false;
    }

    public bool Setup(byte[] buff)
    {
        if (buff == null)
           return false;

        return Setup(MapAreasDataController.LoadMapAreasData(buff));
    }
    /// <summary>
    /// Clears the three indexes first, so a repeated call rebuilds them rather than appending;
    /// SetupAssignAssets clears the assign lists itself. Each GameArea starts unfinished with all
    /// of its assets listed, and later checks remove the assets that are found.
    /// </summary>
    public bool Setup(MapAreasData mapAreasData)
    {
        if (mapAreasData == null)
            return false;

        _sectionDict.Clear();
        _sceneDict.Clear();
        _totalGameAreas.Clear();
        

        for (int i = 0; i < mapAreasData.areas.Count; i++)
        {
            Area area = mapAreasData.areas[i];
            // Null entries are skipped.
            if (area == null)
                continue;
            int section = area.section;
            GameArea gameArea = new GameArea();
            gameArea.areaId = area.id;
            gameArea.isFinish = false;
            gameArea.section = area.section;
            gameArea.SetupUnFinishAsset(area.assets);


            // Example: area 1 (section 2, scenes "100" and "101") and area 2 (section 2, scene
            // "101") give _sectionDict[2] = [A1, A2], _sceneDict["100"] = [A1] and
            // _sceneDict["101"] = [A1, A2].
            if (!_sectionDict.ContainsKey(section))
               _sectionDict.Add(section, new List<GameArea>());
            _sectionDict[section].Add(gameArea);


            //scenes
            foreach (string sceneId in area.scenes)
            {
                if(!_sceneDict.ContainsKey(sceneId))
                    _sceneDict.Add(sceneId, new List<GameArea>());
                _sceneDict[sceneId].Add(gameArea);
            }
            _totalGameAreas.Add(gameArea);
        }
         
        //--------
        _totalAssignAssetNum[0] = SetupAssignAssets(mapAreasData.assets.assets, _totalAssignAssetList[0]);
        _totalAssignAssetNum[1] = SetupAssignAssets(mapAreasData.effs.assets, _totalAssignAssetList[1]);
        _totalAssignAssetNum[2] = SetupAssignAssets(mapAreasData.audios.assets, _totalAssignAssetList[2]);

        //----Final
        isSetup = true;
        return true;
    }

    /// <summary>
    /// Flattens the group map into "group:name" ids and returns how many were added. For example,
    /// {"fx": ["a", "b"], "ui": ["c"]} adds "fx:a", "fx:b" and "ui:c" and returns 3.
    /// </summary>
    private int SetupAssignAssets(Dictionary<string, List<string> > asstes, List<GameRefIdCom> totalAssetsList)
    {
        int indexNum = 0;
        totalAssetsList.Clear();
        foreach (KeyValuePair<string, List<string> > p in asstes)
        {
            foreach (string s in p.Value)
            {
                string id = p.Key + ":" + s;
                indexNum++;
                totalAssetsList.Add(new GameRefIdCom(id));
            }
        }
        return indexNum;
    }


    //------



    public bool UpdataMapAreasData(byte[] buff)
    {
        if (buff == null)
        {
            GameDebuger.Log("MapAreasDataController < UpdataMapAreasData Error, Buff is NULL >", true);
            return false;
        }
        string path = UnityEngine.Application.persistentDataPath + "/" + mapdataFileName;
        Utility.SaveFile(path, buff);
        return true;
    }
    /// <summary>
    /// Replaces the global list with a fresh snapshot of the manager's missing keys; CheckAllAssets
    /// fills in their sizes later.
    /// </summary>
    public bool UpdataTotalMissingAssets()
    {
        _allMissingAssets.Clear();
        Dictionary<string, AssetPrefab> missingAssets = AssetbundleManager.Instance.GetMissingAssets();
        foreach (KeyValuePair<string, AssetPrefab> p in missingAssets)
        {
            _allMissingAssets.Add(new GameRefIdCom(p.Key));
        }
        return true;
    }

    /// <summary>
    /// Sums the sizes as a uint; C# arithmetic is unchecked by default, so a total above
    /// uint.MaxValue wraps.
    /// </summary>
    private uint GameRefIdComListSize(List<GameRefIdCom> list)
    {
        uint totalSize = 0;
        for (int i = 0; i < list.Count; i++)
        {
            totalSize += list[i].size;
        }
        return totalSize;
    }


    /// <summary>
    /// Adds up each area's setup-time areaTotalNum, so the total does not shrink as assets load; an
    /// unknown section gives 0.
    /// </summary>
    public int GetTotalAssetsNunmberFromSection(int section)
    {
        List<GameArea> list = _GetSectionAreas(section);
        int totalNum = 0;

        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                totalNum += list[i].areaTotalNum;
            }
        }
        return totalNum;
    }

    public void GetUnFinishAssetsNunmberFromSection(int section, ref int count, ref uint size)
    {
        List<GameRefIdCom> list = GetUnFinishAssetsRefIdFromSection(section);
        count = list.Count;
        size = GameRefIdComListSize(list);
    }
     
    /// <summary>
    /// Builds a new list that concatenates the remaining assets of each unfinished area in the
    /// section; an unknown section gives an empty list, not null.
    /// </summary>
    public List<GameRefIdCom> GetUnFinishAssetsRefIdFromSection(int section)
    {
        List<GameArea> list = _GetSectionAreas(section);
        List<GameRefIdCom> totalAssets = new List<GameRefIdCom> ();
        if (list == null)
            return totalAssets;


        for(int i = 0 ;i< list.Count; i++)
        { 
            GameArea gameArea = list[i];
            if (gameArea.isFinish) //本区域资源都加载成功
                continue;

            totalAssets.AddRange(gameArea.unFinishAssets);
        }

        return totalAssets;
    }

    private List<GameArea> _GetSectionAreas(int section)
    {
        if (_sectionDict.ContainsKey(section))
            return _sectionDict[section];
        return null;
    }

    /// <summary>
    /// Only the first area registered for the scene is consulted. The area's own live list is
    /// returned, not a copy, and null is returned when that area is finished or the scene is
    /// unknown.
    /// </summary>
    public List<GameRefIdCom> GetUnFinishAssetsRefIdFormScene(string sceneId)
    {
        if (_sceneDict.ContainsKey(sceneId))
        {
            //资源没加载完
            List<GameArea> list = _sceneDict[sceneId];
            if (list.Count >=1)
            {
                if (list[0].isFinish)
                    return null;
                return list[0].unFinishAssets;
            }
        }
        return null;
    }
    /// <summary>
    /// A null list means nothing is left or the scene is unknown; both cases report zero count and
    /// zero size.
    /// </summary>
    public void GetUnFinishAssetsNumFormScene(string sceneId, ref int count, ref uint size)
    {
        List<GameRefIdCom> list = GetUnFinishAssetsRefIdFormScene(sceneId);
        if (list == null)
        {
            count = 0;
            size = 0;
            return;
        }
         
        count = list.Count;
        size = GameRefIdComListSize(list);
    }

    /// <summary>
    /// The scene id is parsed with int.Parse, so only numeric scene ids resolve to a name; any
    /// scene not in _sceneDict gives an empty string.
    /// </summary>
    public string GetAreaName(string sceneId)
    {
        if (_sceneDict.ContainsKey(sceneId))
        {
            com.obrevel.xy.modules.scene.data.SceneMap map= DataCache.getDtoByCls<com.obrevel.xy.modules.scene.data.SceneMap>(int.Parse(sceneId));
            if (map != null)
                return map.name;
        }
        return string.Empty;
    }
    /// <summary>
    /// Local-asset mode always reports complete. Otherwise the result is the first matching area's
    /// isFinish, and an unknown scene raises a red tip, logs an error and returns false.
    /// </summary>
    public bool IsAreaComplete(string sceneId)
    {
        if (GameSetting.IsLoadLocalAssets())
            return true;

        if (_sceneDict.ContainsKey(sceneId))
        {
            //资源没加载完
            List<GameArea> list = _sceneDict[sceneId];
            if (list.Count >= 1)
                return list[0].isFinish;
        }
        else
        {
            TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext(" 无法找到场景<{0}>， 所对应的区域信息 >"), sceneId));
            Debug.LogError(string.Format("MapAreasDataController < Can not find any GameArea contain scene : {0} >", sceneId));
        }
        return false;
    }

    #region ASSIGN_ASSET

    /// <summary>
    /// Returns the live list that CheckAssignAssets prunes on the worker thread.
    /// </summary>
    public List<GameRefIdCom> GetUnFinishAssignAssets(ASSIGN_ASSET_TYPE type)
    {
        return _totalAssignAssetList[(int)type];
    }
    public void UnFinishAssignAssetsNumber(ASSIGN_ASSET_TYPE type, ref int cout, ref uint size)
    {
        cout = _totalAssignAssetList[(int)type].Count;
        size = GameRefIdComListSize(_totalAssignAssetList[(int)type]);
    }
    public int TotalAssignAssetsNumber(ASSIGN_ASSET_TYPE type)
    {
        return _totalAssignAssetNum[(int)type];
    }
    #endregion

    #region 缺失的资源总数
    /// <summary>
    /// While a check runs, this reports count 1 and size 0, so callers see "still missing" instead
    /// of reading a list the worker is changing.
    /// </summary>
    public void TotalMissingResourceNumber(ref int cout, ref uint size)
    {
        if (isChecking)
        {
            cout = 1;
            size = 0;
            return;
        }
        cout = _allMissingAssets.Count;
        size = GameRefIdComListSize(_allMissingAssets);
    }
    public int TotalGameResourcesNumber()
    {
        return AssetbundleManager.Instance.GetTotalResourceNumber();
    }
    public List<GameRefIdCom> TotalMissingResource()
    {
        return _allMissingAssets;
    }
    #endregion

    #region 检查
    /// <summary>
    /// Calls the callback immediately when no check is running, and otherwise queues it on
    /// MapAreasCom; nothing happens when _com or the callback is null.
    /// </summary>
    public void WaitChecking(Action finishCallBack)
    {
        if (_com == null || finishCallBack == null)
            return;
        if (!isChecking) //已经没有在check;
        {
            finishCallBack();
            return;
        }
        _com.AddWaitHandle(finishCallBack);            
    }
    public bool Check(bool fristCheck = false, Action finishCallBack = null)
    {
        // Local-asset mode skips checking entirely, and finishCallBack is invoked at once on this
        // path.
        if (GameSetting.IsLoadLocalAssets())
        {
            if (finishCallBack != null)
                finishCallBack();
            return true;
        }

        // A running check is joined rather than restarted: the callback is attached to it and no
        // second worker is queued.
        if (isChecking) // 已经在check
        {
            if (finishCallBack != null && _com != null)
            {
                _com.AddWaitHandle(finishCallBack);
                _com.Wait();
            }
            return true;
        }


        // Set before the worker is queued, so later Check calls and readers see the check as
        // running from this point on.
        isChecking = true;
        // On a first check, the global list is refreshed from the manager before the worker prunes
        // it.
        if (fristCheck)
        {
            UpdataTotalMissingAssets();
        }

        ThreadPool.QueueUserWorkItem(CheckTotal);
		if(finishCallBack != null && _com != null)
        {
            _com.AddWaitHandle(finishCallBack);
            _com.Wait();
        }
        return true;
    }
    /// <summary>
    /// Runs on a pool thread. It first drops entries from the manager's missing map whose resource
    /// file now exists, then rechecks each area, each of the three assign lists, and finally the
    /// global list.
    /// </summary>
    private void CheckTotal(object obj)
    {
        List<string> removeAssetIDList = new List<string>();
        Dictionary<string, AssetPrefab> missingAssets = AssetbundleManager.Instance.GetMissingAssets();
        foreach (KeyValuePair<string, AssetPrefab> p in missingAssets)
        {
            string assetPath = AssetPathReferenceManager.Instance.GetAssetPath(p.Key);
            bool isCached = ResourceLoader.IsGameResAssetExist(assetPath, string.Empty, true, false);
            if (isCached)
            {
                removeAssetIDList.Add(p.Key);
            }
        }
        // Removals are collected first because a Dictionary cannot be modified while it is being
        // enumerated.
        foreach (string removeAssetID in removeAssetIDList)
        {
            AssetbundleManager.Instance.GetMissingAssets().Remove(removeAssetID);
        }

        for (int i = 0; i < _totalGameAreas.Count; i++)
        {
            GameArea gameArea = _totalGameAreas[i];
            CheckGameArea(gameArea);
        }

        for(int i = 0 ;i < 3; i++) // 3类档
        {
            CheckAssignAssets(i);
        }

        CheckAllAssets();

        // Cleared last, so anyone waiting on isChecking sees every list fully updated.
        isChecking = false;
    }

    /// <summary>
    /// Rechecks only the areas of one section; an unknown section does nothing.
    /// </summary>
    private void CheckSection(int section)
    {
        List<GameArea> list = _GetSectionAreas(section);
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                GameArea gameArea = list[i];
                CheckGameArea(gameArea);
            }
        }
    }
    /// <summary>
    /// Scans all areas and rechecks every one whose id matches, including duplicates.
    /// </summary>
    private void CheckArea(int areaId)
    {
        for (int i = 0; i < _totalGameAreas.Count; i++)
        {
            GameArea gameArea = _totalGameAreas[i];
            if (gameArea.areaId == areaId)
            {
                CheckGameArea(gameArea);
            }
        }
    }
    /// <summary>
    /// A finished area is never checked again. The flag holds IsAssetMissing's result, so true
    /// means the asset is still missing. i advances only when an entry is kept, because RemoveAt
    /// shifts the next entry into slot i. Example: [a missing, b present, c missing] keeps a at
    /// i=0, removes b at i=1, then keeps c now at i=1, leaving [a, c].
    /// </summary>
    private void CheckGameArea(GameArea gameArea)
    {
        if (gameArea == null)
            return;

        //已经检查过 , pass掉 , 如果 之后取消内存本地缓存的话, 之前(_sectionDict)检查的数据会刷掉
        //现在只需初始化时检查一次
        if (gameArea.isFinish)
            return;


        for (int i = 0; i < gameArea.unFinishAssets.Count && gameArea.unFinishAssets.Count != 0; )  //没有Assets 则为检查通过
        {
            bool isFinishLoading = AssetbundleManager.Instance.IsAssetMissing(gameArea.unFinishAssets[i].refId);
            if (isFinishLoading)// 仍在Missing~
            {
                //修改Size
                gameArea.unFinishAssets[i].size = AssetbundleManager.Instance.GetMissingAssets()[gameArea.unFinishAssets[i].refId].size;
                i++;
            }
            else{
                gameArea.unFinishAssets.RemoveAt(i);
            }
        }

        // An area with no assets at all is marked finished on its first check.
        if (gameArea.unFinishAssets.Count == 0)
        {
            gameArea.isFinish = true;
        }
    }

    /// <summary>
    /// Uses the same keep-or-remove pass as CheckGameArea, but with no finished flag, so each run
    /// rechecks whatever is left.
    /// </summary>
    private void CheckAssignAssets(int type)  // 3种type  
    {
        List<GameRefIdCom> typeList =  _totalAssignAssetList[type];
        for (int i = 0; i < typeList.Count && typeList.Count != 0; )  //没有Assets 则为检查通过
        {
            bool isFinishLoading = AssetbundleManager.Instance.IsAssetMissing(typeList[i].refId);
            if (isFinishLoading) // 仍在Missing~
            {
                //修改Size
                typeList[i].size = AssetbundleManager.Instance.GetMissingAssets()[typeList[i].refId].size;
                i++;
            }
            else
            {
                typeList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Uses the same keep-or-remove pass on the global list, updating the size of each asset that
    /// is still missing.
    /// </summary>
    private void CheckAllAssets()
    {
        for (int i = 0; i < _allMissingAssets.Count && _allMissingAssets.Count != 0; )  //没有Assets 则为检查通过
        {
            bool isFinishLoading = AssetbundleManager.Instance.IsAssetMissing(_allMissingAssets[i].refId);
            if (isFinishLoading)// 仍在Missing~
            {
                //修改Size
                _allMissingAssets[i].size = AssetbundleManager.Instance.GetMissingAssets()[_allMissingAssets[i].refId].size;
                i++;
            }
            else
            {
                _allMissingAssets.RemoveAt(i);

            }


 
        }
    }
    #endregion

    #region --area
    /// <summary>
    /// Runtime state for one area: areaTotalNum is fixed at setup, while areaCurUnFinishAssetNum
    /// follows the shrinking unFinishAssets list.
    /// </summary>
    private class GameArea { 
		private const string symbol = ":";

        public int areaId;
        public List<GameRefIdCom> unFinishAssets {get;private set;}
        public bool isFinish;
        public int  section;
        public int  areaTotalNum{get;private set;}
        public int  areaCurUnFinishAssetNum{get{return unFinishAssets.Count;} }
        /// <summary>
        /// Builds one "key:value" ref id per entry; e.g. {"M": ["x", "y"]} gives "M:x" and "M:y"
        /// with areaTotalNum 2. Calling it again replaces the list and resets the count.
        /// </summary>
        public void SetupUnFinishAsset(Dictionary<string, List<string>> dict)
        {
            areaTotalNum = 0;
            unFinishAssets = new List<GameRefIdCom>();
            foreach (KeyValuePair<string, List<string>> p in dict)
            {
                areaTotalNum += p.Value.Count;
                for (int i = 0; i < p.Value.Count; i++)
                {   //ModelGame,models/uniquepet/10087538:pve_UnQiBing
                    string id = p.Key + symbol+p.Value[i];
                    unFinishAssets.Add(new GameRefIdCom(id));
                }
            }
        }



    }
    #endregion
}
