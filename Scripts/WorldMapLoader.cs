/*
 * Loads a world map scene asynchronously by id after removing the previous SceneLayer and map fog,
 * and reports load progress every frame through loadLevelProgress. On completion, the active mesh
 * colliders under the new SceneLayer are put on the Terrain layer. loadMapFinish listeners are
 * then notified, or IsReady is set when there are none.
 */
using UnityEngine;


public class WorldMapLoader : MonoBehaviour
{
	private GUIStyle style;
	/// <summary>
	/// Set by the progress callback and cleared when loading ends, so Update reports progress only
	/// during a load.
	/// </summary>
	private AsyncOperation _operation ;
    
    public delegate void LoadMapFinish(bool finishAll);
    public LoadMapFinish loadMapFinish;

    public delegate void LoadLevelProgressDelegate(float percent);
    public LoadLevelProgressDelegate loadLevelProgress;

    /// <summary>
    /// Set false when a load starts. At completion it becomes true only when no loadMapFinish
    /// listener exists; otherwise the caller sets it through SetReady.
    /// </summary>
    public bool IsReady = false;

	void Start()
    {
        if (style == null)
		{			
			style = new GUIStyle();
			style.fontSize = 20;
			style.normal.textColor = Color.white;
			style.alignment = TextAnchor.MiddleCenter;
		}
	}

    void Update()
    {
        if (loadLevelProgress != null && _operation != null)
        {
            loadLevelProgress(_operation.progress);
        }
    }
    

    /// <summary>
    /// 加载一个地图
    /// </summary>
    /// <param name="mapId"></param>
    public void LoadMap(int mapId)
    {
        IsReady = false;
        GameObject sceneLayerObject = GameObject.Find("SceneLayer");
        if (sceneLayerObject!=null)
        {
            // Removing the old SceneLayer first keeps CheckTerrain's GameObject.Find from picking
            // up the previous map.
            Destroy(sceneLayerObject);
            sceneLayerObject = null;
            AppUtils.CleanMapFog();
        }
        ResourceLoader.LoadLevelAsync(mapId.ToString(),LoadLevelProgress,OnAllSceneLoaded, AssetbundeMsgSyn.AfterLoadLevelFinishBehavior.Immediately_Init_SceneObj,null);
    }

    public void SetReady(bool ready)
    {
        IsReady = ready;
    }

    /// <summary>
    /// 当所有scene加载结束 检查地形寻路权限
    /// </summary>
    private void OnAllSceneLoaded()
    {
        CheckTerrain();
        if (loadMapFinish!=null)
        {
            // Listeners are told first with false and then with true, and IsReady stays false for
            // them to set.
            IsReady = false;
            //false表示加载base场景和子场景都结束了，true表示发回调给调用方
            loadMapFinish.Invoke(false);
            loadMapFinish.Invoke(true);//只需要通知外面scene配置加载已经结束了，此时由外面控制子场景打开
        }
        else
        {
            IsReady = true;
        }
        // Clearing the operation stops Update's progress reports.
        _operation = null;
    }

    /// <summary>
    /// 所有场景加载结束(目前据悉服务器主动屏蔽Assetbundle加载场景的方式，看来没用了，备用先)
    /// </summary>
    private void LoadLevelAllFinish()
    {
        CheckTerrain();
        if (loadMapFinish!=null)
        {
            IsReady = false;
            loadMapFinish.Invoke(true);//只需要通知外面scene配置加载已经结束了，此时由外面控制子场景打开
        }
        else
        {
            IsReady = true;
        }
        _operation = null;
    }

    /// <summary>
    /// 加载base场景结束 创建场景基础配置的回调
    /// </summary>
    /// <param name="handler"></param>
    /// <param name="data">加载场景base.assetbundle之后返回的数据</param>
    private void OnBaseSceneLoaded( AssetbundeMsgSyn.AssetsHandlerFunc handler, AssetbundeMsgSyn.BuildSceneData data )
    {
        CheckTerrain();
        if (loadMapFinish != null)
        {
            loadMapFinish.Invoke(false);//只需要通知外面scene以及base.assetbundle场景配置加载已经结束了，此时由外面控制子场景打开
        }

        // Listeners hear about the base scene before the handler receives the loaded data.
        handler( data );
    }

    /// <summary>
    /// 加载子场景进度回调
    /// </summary>
    /// <param name="operation"></param>
    private void LoadLevelProgress(AsyncOperation operation)
    {
        _operation = operation;
    }

    void CheckTerrain()
    {
        GameObject sceneLayerObject = GameObject.Find("SceneLayer");
        if (sceneLayerObject == null)
            return;
        // Passing false skips colliders on inactive objects, so only active ones move to the
        // Terrain layer.
        MeshCollider[] meshColliders = sceneLayerObject.GetComponentsInChildren<MeshCollider>(false);
        int layer = LayerMask.NameToLayer("Terrain");
        foreach (MeshCollider meshCollider in meshColliders)
        {
            meshCollider.gameObject.layer = layer;
        }
    }
}
