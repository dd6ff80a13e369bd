/*
 * Starts a question session on the server and opens the question window from the success callback.
 * It also spawns mission tips and coloured tips on the UI layer. Mission tips use two slots, tips1
 * and tips2, while green and red tips are tracked in tipsList, stacked 30 units apart with at most
 * five kept. A tip counts as live while it still has a parent, and that test is how finished tips
 * leave the slots and the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.services;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto.question;

public class ProxyQuestionModule
{
    private const string NAME = "Prefabs/Module/Question/QuestionPrefab";

    public static void Open(int typeId)
    {
        // The window opens only after a successful response; OnQuestionSuccess casts the response
        // to PlayerQuestionDto.
        ServiceRequestAction.requestServer(QuestionService.start(typeId), "", OnQuestionSuccess, null, null, null, null, null);
    }

    private static void OnQuestionSuccess(GeneralResponse e) 
    {
        GameObject mainModule = ModuleManager.Instance.OpenModule(NAME, -10);
        mainModule.GetComponentInChildren<QuestionController>().Open(e as PlayerQuestionDto);
    }

    public static void Close()
    {
        // Hides rather than closes the module.
        ModuleManager.Instance.HideModule(NAME);
    }

    #region 任务提示

    private const string MissionTipsName = "Prefabs/Module/Question/MissionTips";

    /// <summary>
    /// Mission tip slots: tips1 stays at the spawn position, and tips2 is moved to y -30.
    /// </summary>
    private static GameObject tips1;
    private static GameObject tips2;

    private static GameObject tips3;
    private static List<GameObject> tipsList = new List<GameObject>();

    public static void MissionAcceptTips(string tips, bool isSkill = false)
    {
        // Type 0 for accepted missions and 3 for completed ones is passed to SetTips as it is.
        MissionTips(tips, 0,isSkill);
    }

    public static void MissionCompletesTips(string tips, bool isSkill = false)
    {
        MissionTips(tips, 3, isSkill);
    }

    /// <summary>
    /// Fills the first free slot. It uses tips1 if that has no live tip, otherwise tips2 placed 30
    /// units lower. If both are live, the old tips1 is deactivated and a new tip takes its place,
    /// while tips2 stays where it is.
    /// </summary>
    private static void MissionTips(string tips, int type, bool isSkill = false)
    {
        if (!CheckTipsParent(tips1))
        {
            tips1 = OpenTips(MissionTipsName, -68);
            tips1.GetComponent<MissonTips>().SetTips(tips, type,isSkill);
        }
        else if (!CheckTipsParent(tips2))
        {
            tips2 = OpenTips(MissionTipsName, -68);
            tips2.GetComponent<MissonTips>().SetTips(tips, type, isSkill);
            tips2.transform.localPosition = new Vector3(0, -30, -68);
        }
        else
        {
            tips1.SetActive(false);
            tips1 = OpenTips(MissionTipsName, -68);
            tips1.GetComponent<MissonTips>().SetTips(tips, type, isSkill);
        }
    }

    public static void ShowGreenTips(string tips)
    {
        ShowTips(tips, true);
    }

    public static void ShowRedTips(string tips)
    {
        ShowTips(tips, false);
    }

    public static void ShowTips(string tips,bool isGreenBy = true)
    {
        GameObject go = OpenTips(MissionTipsName, -68);

        if (isGreenBy)
        {
            go.GetComponent<MissonTips>().SetGreenBgTips(tips);
        }
        else
        {
            go.GetComponent<MissonTips>().SetRedBgTips(tips);
        }

        tipsList.Add(go);
        //删除无效提示
        int i = 0;
        // Drops tips whose parent is gone. i advances only when nothing was removed, so the
        // element that shifts into place i is checked too.
        while (i < tipsList.Count)
        {
            if (!CheckTipsParent(tipsList[i]))
            {
                tipsList.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
        // Keeps the five newest entries; older ones leave the list, but their objects aren't
        // touched here.
        while (tipsList.Count > 5)
        {
            tipsList.RemoveAt(0);
        }
        //排位置
        for (int j = 0; j < tipsList.Count; j++)
        {
            // The newest tip sits at y 0 and older ones above it. Example: three tips get y 60, 30
            // and 0 for indices 0, 1 and 2.
            float y = 30f * (tipsList.Count - j - 1);
            tipsList[j].transform.localPosition = new Vector3(0, y, -68);
        }
    }

    private static bool CheckTipsParent(GameObject tips)
    {
        // Unity's overloaded equality makes a destroyed object compare equal to null, so a
        // destroyed tip fails the first test.
        if(tips != null && tips.transform.parent!= null)
        {
            return true;
        }
        return false;
    }
    #endregion

    private static GameObject OpenTips(string moduleName, int depth = 0)
    {
        // Spawns the prefab from the resource pool and adds the clone under the UI layer at x 0, y
        // 0 with the given depth. The camera lookup only logs when the camera is missing and
        // doesn't change the result.
        GameObject uiLayer = LayerManager.Instance.getUILayer();
        GameObject module = (GameObject)ResourcePoolManager.Instance.SpawnUIPrefab(moduleName);
        GameObject clone = Utility.AddChild(uiLayer, module, 0, 0, depth);

        Camera uiCamera = LayerManager.Instance.getUICamera();
        if (uiCamera == null)
        {
            GameDebuger.Log("Can't fetch UICamera", true);
        }

        return clone;
    }
}
