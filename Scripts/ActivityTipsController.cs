/*
 * Lists activity tips from ActivityTipsModel as cells in a grid, keeping only those enabled for
 * the current server. Open relies on Awake having fetched the cell prefab, and OnClose closes the
 * tips view through the activities module.
 */
using UnityEngine;


public class ActivityTipsController : MonoBehaviour
{

    public UIGrid activityCellsGruop;

    private GameObject itemPrefab;

    private void Awake()
    {
        itemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ActivityTipsPrefab/ActivityTipsItem") as GameObject;
    }


    public void Open() {
        ActivityTipsMessageList activityList = ActivityTipsModel.Instance.GetActivityTipsList();

        // Nothing is added for a missing or empty list; a missing prefab logs a message and
        // returns before any cell is created.
        if (activityList !=null && activityList.list != null && activityList.list.Count > 0)
        {
            if (itemPrefab == null)
            {
                GameDebuger.Log("can't find ActivityTipsItem",true);
                return;
            }

            foreach (ActivityTipsVO item in activityList.list)
            {
                if (IsConfigServer(item))
                {
                    GameObject obj = NGUITools.AddChild(activityCellsGruop.gameObject, itemPrefab);
                    ActivityTipsItem itemCell = obj.GetComponent<ActivityTipsItem>();
                    itemCell.InitItem(item);
                }

            }

            activityCellsGruop.Reposition();
        }

        
    }

    /// <summary>
    /// 判断活动平台活动是否开启
    /// </summary>
    private bool IsConfigServer(ActivityTipsVO itemVO) {
        // An empty or null servers value, or exactly ALL, enables the tip everywhere. Otherwise
        // the value is a comma-separated id list compared as plain strings with no trimming: "3,7"
        // matches server 7, while "3, 7" does not.
        if (string.IsNullOrEmpty(itemVO.servers)) {
            return true;
        }

        if (itemVO.servers == "ALL")
        {
            return true;
        }

        int serverId = ServerManager.Instance.GetServerInfo().serviceId;
        string[] serverArr = itemVO.servers.Split(',');
        foreach (string item in serverArr)
        {
            if (item == serverId.ToString()) {
                return true;
            }
        }

        return false;
    }



    private void OnClose() {
        ProxyOperatingActivitiesModule.CloseActivityTips();
    }

}
