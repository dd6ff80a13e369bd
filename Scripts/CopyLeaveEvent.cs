/*
 * Runs the in-copy overlay that CopyController spawns after a successful challenge. Awake anchors
 * its panel to the UI camera. SetPetCount then hooks CopyModel's pass and remaining-monster events
 * and hands its label to CopyModel, which updates it. The leave button pauses the run directly
 * once the copy is passed, or otherwise asks whether to abandon or pause it; both requests end in
 * LeaveCopyDo, which enters the returned scene and destroys the overlay. OnDestroy unhooks the
 * events and resets CopyModel's copy state and auto hang-up.
 */
using ProtoBuf;
using UnityEngine;
using cn.gecko.broadcast;

public class CopyLeaveEvent : MonoBehaviour
{
    public UILabel remainPetLbl;
    public UIButton leaveBtn;
    public GameObject panelPrefab;
    private GameObject mainUIObject;
    private com.obrevel.xy.modules.copy.dto.CopyPassNotify notify;

    private GameObject copyPassInfo = null;
    private GameObject windowPrefab = null;

    public void Awake()
    {
        mainUIObject = UIManager.Instance.GetMainUIObj(); 
        if(mainUIObject == null)
        {
            GameDebuger.Log("mainUIObject is null");
        }

        // The child named "Panel" replaces any value set in the inspector.
        panelPrefab = gameObject.transform.FindChild("Panel").gameObject;
        if (panelPrefab == null)
        {
            GameDebuger.Log("panelPrefab is null");
        }
        // Adds an anchor bound to the UI camera so the panel keeps its place on screen.
        UIAnchor anchor = panelPrefab.AddComponent<UIAnchor>();
        anchor.uiCamera = LayerManager.Instance.getUICamera();
    }

    /// <summary>
    /// Called once by the one-shot scene-change handler in CopyController. The labels are looked up
    /// lazily if they were not assigned.
    /// </summary>
    public void SetPetCount(com.obrevel.xy.modules.scene.dto.SceneDto sceneDto)
    {
        if (remainPetLbl == null)
        {
            remainPetLbl = transform.Find("Remainder").Find("RemainPetCountLbl").GetComponent<UILabel>() as UILabel;
        }

        if (leaveBtn == null)
        {
            leaveBtn = transform.Find("LeaveBtn").GetComponent<UIButton>() as UIButton;
        }

        // Subscriptions are made here and removed in OnDestroy, so each overlay adds one handler
        // per event.
        CopyModel.Instance.UpdateCopyContent += this.UpdateCopyIsPass;

        CopyModel.Instance.CallCopyPetRemain += this.UpdatePetCount;

        // CopyModel writes the remaining count into this label itself, and OnDestroy clears the
        // reference.
        CopyModel.Instance.remainPetLbl = remainPetLbl;
        CopyModel.Instance.SetPetCount(sceneDto);
    }

    private void GuideFindMonster()
    {
        if (this.gameObject.activeInHierarchy)
        {
            GuideManager.Instance.ActiveGuideFindMonsterInCopy();
            CancelInvoke("GuideFindMonster");
        }
    }

    public void UpdatePetCount()
    {
        CopyModel.Instance.UpdatePetCount();
    }


    /// <summary>
    /// Keeps the notify and replaces the counter text with the passed marker.
    /// </summary>
    private void UpdateCopyIsPass(com.obrevel.xy.modules.copy.dto.CopyPassNotify _notify)
    {
        notify = _notify;
        if (remainPetLbl != null)
        {
            remainPetLbl.text = I18nMessagesManager.gettext("[f8c460]已通关[-]");
        }
    }


    private void ClickLeaveBtn()
    {
        // Clicks are ignored while auto hang-up is active.
        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return;
        }

        // NPC triggers are disabled and the hero is stopped so nothing reacts while the leave
        // choice is open. On this path, only the cancel callback turns the triggers back on.
        NpcView.EnableTrigger = false;
        StopPlayerWalk();

        leaveBtn.GetComponent<BoxCollider>().enabled = false;
        // A passed copy is paused without asking, since there is no progress left to lose.
        if (CopyModel.Instance.isCopyPassed == true)
        {
            ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.pauseCopy(), I18nMessagesManager.gettext("离开副本"),
                new ServiceRequestAction.CallbackDelegate(PauseCopySuccess),
                new ServiceRequestAction.CallbackOnError(PauseCopyFail));
            return;
        }
        else
        {
            // Abandon sends quitCopySchedule and pause sends pauseCopy; both lead to LeaveCopyDo
            // on success.
            WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("选择放弃副本本次的挑战进度将会消失，选择暂离副本系统将为你保存本次的挑战进度"), I18nMessagesManager.gettext("放弃副本"),
        delegate()
        {
            ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.quitCopySchedule(), I18nMessagesManager.gettext("放弃副本"),
                new ServiceRequestAction.CallbackDelegate(QuitCopySuccess),
                new ServiceRequestAction.CallbackOnError(QuitCopyFail));
        }, I18nMessagesManager.gettext("暂时离开"), delegate()
        {
            ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.pauseCopy(), I18nMessagesManager.gettext("暂时离开副本"),
               new ServiceRequestAction.CallbackDelegate(PauseCopySuccess),
               new ServiceRequestAction.CallbackOnError(PauseCopyFail));
        }, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, true,
        delegate()
        {
            NpcView.EnableTrigger = true;
        });
        }
        // In the confirm path, the button is enabled again as soon as the window opens, not after
        // the player answers.
        leaveBtn.GetComponent<BoxCollider>().enabled = true;

    }


    private void StopPlayerWalk()
    {
        MissionGuidePathFinder.Instance.ClearNpcPath();
        GameObject heroObj = WorldManager.Instance.GetHeroView();
        if (heroObj != null)
        {
            (heroObj.GetComponent(typeof(PlayerView)) as PlayerView).StopAndIdle();
        }
    }

    private void QuitCopySuccess(cn.gecko.broadcast.GeneralResponse e)
    {
        com.obrevel.xy.modules.scene.dto.SceneDto sceneDto = e as com.obrevel.xy.modules.scene.dto.SceneDto;

        LeaveCopyDo(sceneDto);
    }

    private void QuitCopyFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message.ToString());
    }

    private void PauseCopySuccess(cn.gecko.broadcast.GeneralResponse e)
    {
        // Records this copy as kept before leaving. It reads MyCopyDto while it is still set,
        // since OnDestroy clears it.
        DailyCopyUIInfoModel.Instance.UpdateKeepCopyId(CopyModel.Instance.MyCopyDto.copyId);
        com.obrevel.xy.modules.scene.dto.SceneDto sceneDto = e as com.obrevel.xy.modules.scene.dto.SceneDto;

        LeaveCopyDo(sceneDto);
        // Destroy takes effect at the end of the frame, so leaveBtn can still be reached here.
        leaveBtn.GetComponent<BoxCollider>().enabled = true;
    }

    private void PauseCopyFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
        leaveBtn.GetComponent<BoxCollider>().enabled = true;
    }


    private void LeaveCopyDo(com.obrevel.xy.modules.scene.dto.SceneDto dto)
    {
        //离开副本状态置为false
        DailyCopyUIInfoModel.Instance.UpdateCopyContentWhenCopyIsPass(CopyModel.Instance.MyCopyDto.copyId, false);
        WorldManager.Instance.EnterWithSceneDto(dto);
        // Destroying the overlay triggers OnDestroy, which performs the cleanup.
        Destroy(gameObject);
    }

    //停止自动挂机
    void OnDestroy()
    {
        // These match the subscriptions made in SetPetCount.
        CopyModel.Instance.UpdateCopyContent -= this.UpdateCopyIsPass;
        CopyModel.Instance.CallCopyPetRemain -= this.UpdatePetCount;

        // Turns off auto hang-up and clears the pass flag, the dto and the label, so the next run
        // starts from a clean CopyModel.
        PlayerModel.Instance.SetAutoHangUpActive(false);
        CopyModel.Instance.isCopyPassed = false;
        CopyModel.Instance.SetCopyDto(null);
        CopyModel.Instance.remainPetLbl = null;
    }
}
