/*
 * Builds and removes camera trigger objects under a scene root, keeping one MapCameraTriggerSet
 * per camera config id. Additions and removals are mirrored in the config's cameraTriggerList.
 * setScene must run first, because it stores the root and creates the dictionary that both other
 * methods use.
 */
using UnityEngine;
using System.Collections.Generic;


public class MapCameraTriggerController
{

    private GameObject _scene;
    Dictionary<int, MapCameraTriggerSet> triggerDic;

    public void setScene(GameObject scene)
    {
        _scene = scene;
        triggerDic = new Dictionary<int, MapCameraTriggerSet>();
    }

    public GameObject addCameraTrigger(CameraConfigInfo conInfo, CameraTriggerInfo paramTriggerInfo = null)
    {
        if (_scene == null)
            return null;

        CameraTriggerInfo triggerInfo = paramTriggerInfo;
        // Without trigger data, a new entry is created and appended to the config, so the config's
        // list stays the record of its triggers.
        if (triggerInfo == null)
        {
            triggerInfo = new CameraTriggerInfo(conInfo.id);
            conInfo.cameraTriggerList.Add(triggerInfo);
        }

        if (!triggerDic.ContainsKey(conInfo.id))
        {
            triggerDic[conInfo.id] = new MapCameraTriggerSet(conInfo.id);
        }
        MapCameraTriggerSet triggerSet = triggerDic[conInfo.id];

        return triggerSet.AddTriggerToScene(_scene, conInfo, triggerInfo);
    }

    public void delCameraTrigger(CameraConfigInfo conInfo, int delTriggerId)
    {
        if (!triggerDic.ContainsKey(conInfo.id))
            return;

        MapCameraTriggerSet triggerSet = triggerDic[conInfo.id];
        CameraTriggerInfo delConInfo = triggerSet.RemoveTriggerToScene(delTriggerId);
        // Only a trigger actually found in the set is dropped from the config's list.
        if (delConInfo != null)
        {
            conInfo.cameraTriggerList.Remove(delConInfo);
        }
    }
}
