/*
 * Opens and closes the download panel and the download-tip dialogue. The panel closes the main UI
 * when it opens. Both closers re-run AppUtils.JudgeShowOrHideDownBtnInMainUI before closing, so
 * the main UI's download button is re-evaluated whenever either view goes away. OpenDialogue hands
 * the caller's finish and stop callbacks, the scene and camera ids and the flags to
 * DownloadTipDialogue.Setup.
 */
using UnityEngine;
using System;

public class ProxyDownloadPanel {

    private const string NAME = "Prefabs/Module/DownloadPanel/DownloadPanelPrefab";
    private const string DIALOGUENAME = "Prefabs/Module/DownloadPanel/DownloadTipDialogue";

    public static bool _needToDownLoad = false;
    public static bool _needToShowEffect = false;

    public static void Open()
    {
        ProxyMainModule.Close();
        ModuleManager.Instance.OpenFunModule(NAME, ModuleManager.ModuleDepth.Module_10000300);
    }

    public static void Close()
    {
        AppUtils.JudgeShowOrHideDownBtnInMainUI();
        ModuleManager.Instance.CloseFunModule(NAME);
    }

    //传送层级  和 传送房间号  是否暂停
    public static void OpenDialogue(Action<int, int, bool, bool> callBackFinish, Action callBackStop, string sceneId, int toSceneCameraId, bool needPause, bool singleTeleport, bool forceUpdate = false)
    {
        GameObject gameObject = ModuleManager.Instance.OpenFunModule(DIALOGUENAME, ModuleManager.ModuleDepth.Module_10000300);
        if (gameObject != null)
        {
            DownloadTipDialogue downLoadDialogue = gameObject.GetComponent<DownloadTipDialogue>();
            // If the prefab lacks DownloadTipDialogue, callBackStop runs so the caller is not left
            // waiting on a dialogue that will never finish; if the module itself fails to open,
            // neither callback runs.
            if (downLoadDialogue != null)
            {
                downLoadDialogue.Setup(callBackFinish, callBackStop, sceneId, toSceneCameraId, needPause, singleTeleport, forceUpdate);
            }
            else
            {
                GameDebuger.Log("DownLoad Dialogue Open Error ");
                if (callBackStop != null)
                {
                    callBackStop();
                }
            }
        }
    }

    public static void CloseDialogue()
    {
        AppUtils.JudgeShowOrHideDownBtnInMainUI();
        ModuleManager.Instance.CloseFunModule(DIALOGUENAME);
    }
}
