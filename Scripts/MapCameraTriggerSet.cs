/*
 * Owns the trigger GameObjects for one camera config. Each added entry becomes a child object with
 * a trigger BoxCollider and a MapCameraTrigger carrying the config, the trigger data and a per-set
 * id. Ids come from a counter that only increases, so removed ids are not reused. Removal finds an
 * object by that id, destroys it and returns its trigger data.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapCameraTriggerSet
{

    /// <summary>
    /// Holds the next id to hand out, starting at 0 for each set.
    /// </summary>
    int triggerID;

    //没有使用	
    private int _cameraId=-1;
    public int cameraId
    {
        get
        {
            return _cameraId;
        }
    }

    public MapCameraTriggerSet(int cameraid)
    {
        _cameraId = cameraid;
        _triggerList = new List<GameObject>();
    }

    //镜头此类_所属的所有的镜头触发器列表
    private List<GameObject> _triggerList;//已经添加到场景中的真正的镜头触发器

    public void AddAllTriggerToScene(GameObject scene, CameraConfigInfo configInfo, List<CameraTriggerInfo> list)
    {
        foreach (CameraTriggerInfo triggerInfo in list)
        {
            AddTriggerToScene(scene, configInfo, triggerInfo);
        }
    }

    public GameObject AddTriggerToScene(GameObject scene, CameraConfigInfo configInfo, CameraTriggerInfo info)
    {
        GameObject gameobject = new GameObject();
        gameobject.name = "trigget_" + configInfo.id.ToString() + "_" + triggerID.ToString();
        gameobject.AddComponent<BoxCollider>();
        gameobject.AddComponent<MapCameraTrigger>();

        BoxCollider collider = gameobject.GetComponent<BoxCollider>();
        collider.isTrigger = true;

        MapCameraTrigger cameraTrigger = gameobject.GetComponent<MapCameraTrigger>();
        cameraTrigger.camConfigInfo = configInfo;
        cameraTrigger.camTriggerInfo = info;
        cameraTrigger.id = triggerID;
        triggerID++;
        Transform thisTrans = gameobject.transform;
        // The parent is set first. eulerAngles and position are world-space values, so the trigger
        // keeps the stored pose whatever the scene root's transform.
        thisTrans.parent = scene.transform;

        thisTrans.eulerAngles = info.rotation;
        thisTrans.position = info.position;

        // Width and depth are raised to at least 0.3 while height is used as given; for example, a
        // size of (0.1, 2, 5) gives a collider of (0.3, 2, 5).
        float sizeX = info.size.x;
        if (sizeX < 0.3f)
            sizeX = 0.3f;

        float sizeZ = info.size.z;
        if (sizeZ < 0.3f)
            sizeZ = 0.3f;

        collider.size = new Vector3(sizeX, info.size.y, sizeZ);

        if (_triggerList != null)
        {
            _triggerList.Add(gameobject);
        }

        return gameobject;
    }

    public CameraTriggerInfo RemoveTriggerToScene(int delTriggerID)
    {
        foreach (GameObject go in _triggerList)
        {
            MapCameraTrigger cameraTrigger = go.GetComponent<MapCameraTrigger>();
            if (cameraTrigger.id == delTriggerID)
            {
                CameraTriggerInfo info = cameraTrigger.camTriggerInfo;
                // Returning right after Remove keeps the foreach from advancing over the modified
                // list. Destroy takes effect at the end of the frame.
                _triggerList.Remove(go);
                GameObject.Destroy(go);

                return info;
            }
        }
        return null;
    }
}
