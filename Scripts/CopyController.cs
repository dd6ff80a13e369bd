/*
 * Drives the copy detail panel. SetCopyId fills the labels from a PlayerCopyDto and the cached
 * Copy data, shows the easy-mode showcase items and wires the two difficulty buttons. Those
 * buttons swap the showcase list and challengeType, and clicking an item opens a shared tip panel
 * beside it. ClickChallengeBtn uses the kept-copy id, the remaining tries and the VIP purchase
 * allowance to decide what happens next: challenge at once, resume a kept run, abandon another
 * kept run first, or offer a paid extra try. A successful challenge closes this module, stores the
 * choice in CopyModel and spawns the CopyLeaveEvent overlay before entering the returned scene.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;


public class CopyController : MonoBehaviour {

    public UILabel CopyNameLbl;
    public UILabel RemainSumLbl;
    public UILabel CopyDescriptionLbl;
    public GameObject DropOutPanel;
    public GameObject CommonBtn;
    public GameObject HardBtn;
    public GameObject hardLock;
    public GameObject ChallengeBtn;
    public GameObject roundPanelBg;
    public UILabel vipTipLbl;
    public ShowItemTipController showItemTipController;
    /// <summary>
    /// Stays null until SetCopyId runs, and ClickChallengeBtn returns early while it is null. After
    /// a try is bought or a kept run is quit, this object is changed in place and not fetched
    /// again.
    /// </summary>
    private com.obrevel.xy.modules.copy.dto.PlayerCopyDto playerCopyDto = null;
    /// <summary>
    /// Copy definition resolved from DataCache for the id passed to SetCopyId. It supplies maxCount
    /// for the label and copy.id for challenge requests.
    /// </summary>
    com.obrevel.xy.modules.copy.data.Copy copy;

    //掉落物品
    private GameObject DropOutObjPrefab;
    /// <summary>
    /// This flag is the only thing that stops a click on the button that is already selected from
    /// rebuilding the showcase.
    /// </summary>
    private bool isClick = false; //false开启简单模式 true开启困难模式
    /// <summary>
    /// Sent with every new challenge request and stored in CopyModel on success. SetCopyId resets
    /// it to SIMPLE.
    /// </summary>
    private int challengeType = 1;

    private Transform roundPanelTransf;
    private List<int> commonShowItemList;
    private List<int> hardShowItemList;

    /// <summary>
    /// 副本右边页面预设
    /// </summary>
    private string copyRightStr = "Prefabs/Module/PlayerCopyPrefab/TopRightCopy";

    void Awake()
    {
        
        // Loaded once per controller and reused as the template for every showcase item. If it is
        // missing, the log line is the only effect.
        DropOutObjPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ShowItemPanel/ShowItemPrefab") as GameObject;
        if (DropOutObjPrefab == null)
        {
            GameDebuger.Log("Can't Find DropOutSprite"); return;
        }
    }

    void Start()
    {
        if (roundPanelBg != null)
        {
            // Cached once here, so Update does no rotation when roundPanelBg is not assigned.
            roundPanelTransf = roundPanelBg.transform;
        }
    }

    void Update()
    {
        // Turns by a fixed 0.2 degrees per frame around z, so the spin speed follows the frame
        // rate.
        if (roundPanelTransf != null) roundPanelTransf.Rotate(0, 0, -0.2f);
    }

    /// <summary>
    /// Must run before the difficulty and challenge buttons are used, because their handlers read
    /// playerCopyDto and copy.
    /// </summary>
    public void SetCopyId(int copyId, com.obrevel.xy.modules.copy.dto.PlayerCopyDto _playerCopyDto)
    {
        playerCopyDto = _playerCopyDto;
        copy = DataCache.getDtoByCls<com.obrevel.xy.modules.copy.data.Copy>(copyId);

        // Shows remaining tries over the maximum. For example, lastTimes 2 and maxCount 5 give
        // "2/5".
        RemainSumLbl.text = "" + _playerCopyDto.lastTimes + "/" + copy.maxCount;

        if (PlayerModel.Instance.isVip())
        {
            // Shows the VIP name, then purchases already used over the VIP allowance, such as
            // "1/3". Both purchase callbacks in ClickChallengeBtn rebuild the same text.
            vipTipLbl.text = AppUtils.toText(I18nMessagesManager.gettext("【{}】当前购买次数 "),PlayerModel.Instance.GetVip().vip.name )
                + _playerCopyDto.buyVipChannengeTime + "/" + PlayerModel.Instance.GetVip().vip.buyCopyChallengeTime;
        }
        else
        {
            vipTipLbl.text = string.Empty;
        }

        // The bracketed hex prefix is an NGUI colour tag for the name.
        CopyNameLbl.text = "[ffa943]" + copy.name;

        CopyDescriptionLbl.text = copy.description;

        commonShowItemList = copy.easyItemIdShowcase;
        hardShowItemList = copy.hardItemIdShowcase;

        // The showcase always starts on the easy list, which matches the reset of challengeType
        // and isClick at the end of this method.
        InitItemByList(commonShowItemList);

        // UIButtonMessage finds its handler by the name string, so renaming ClickCommonBtn or
        // ClickHardBtn silently breaks these buttons. Only CommonBtn's target is set here.
        CommonBtn.GetComponent<UIButtonMessage>().target = this.gameObject;
        CommonBtn.GetComponent<UIButtonMessage>().functionName = "ClickCommonBtn";
        // The hard button stays clickable even when locked, so ClickHardBtn can explain the lock
        // with a red tip.
        HardBtn.GetComponent<BoxCollider>().enabled = true;
        HardBtn.GetComponent<UIButtonMessage>().functionName = "ClickHardBtn";

        // The lock shows if either condition holds. For example, a player at grade 30 with
        // minHardGrade 40 sees it even after passing the base difficulty.
        hardLock.SetActive(!_playerCopyDto.hasPassedBase || PlayerModel.Instance.GetPlayerGrade() < copy.minHardGrade);

        challengeType = (int)CopyDifficult.SIMPLE;
        isClick = false;
    }

    /// <summary>
    /// 根据物品列表描绘物品栏
    /// </summary>
    /// <param name="showItemList_"></param>
    private void InitItemByList(List<int> showItemList_)
    {
        int count = 0;
        // Caps the showcase at six items: a list of 9 ids shows the first 6, and an empty list
        // shows nothing.
        if (showItemList_.Count <= 6)
        {
            count = showItemList_.Count;
        }
        else
        {
            count = 6;
        }

        for (int i = 0; i < count; i++)
        {
            var generalItem = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(showItemList_[i]);
            InitItemPrefab(generalItem);
        }

    }


    //删除掉落物
    private void DestroyDropOutItem()
    {
        // Destroy is deferred to the end of the frame, so this loop over the children is not
        // disturbed. Items added in the same frame sit beside the old ones until those are
        // removed.
        if (DropOutPanel.transform.childCount != 0)
        {
            foreach (Transform child in DropOutPanel.transform)
            {
                GameObject.Destroy(child.gameObject);

            }
        }

    }

    //切换按钮
    private void ClickCommonBtn()
    {
        SetTipPanelActive(false);
        // Does nothing when easy mode is already selected.
        if (isClick)
        {
            DestroyDropOutItem();

            InitItemByList(commonShowItemList);
            challengeType = (int)CopyDifficult.SIMPLE;
            // The highlight child is found by its exact name in the button prefab, so renaming it
            // there breaks the lookup.
            HardBtn.transform.FindChild("Sprite (xuanding)").gameObject.SetActive(false);
            CommonBtn.transform.FindChild("Sprite (xuanding)").gameObject.SetActive(true);
            isClick = false;
        }

    }

    private void ClickHardBtn()
    {
        // Looks the Copy up again by playerCopyDto.copyId instead of using the copy field.
        com.obrevel.xy.modules.copy.data.Copy copy = DataCache.getDtoByCls<com.obrevel.xy.modules.copy.data.Copy>(playerCopyDto.copyId);
        // The grade is checked before the base pass, so a player who fails both checks sees only
        // the grade tip.
        if (PlayerModel.Instance.GetPlayerGrade() < copy.minHardGrade)
        {
            TipManager.AddRedTip(string.Format("需要{0}级开启困难副本", copy.minHardGrade));
            return;
        }
        if (!playerCopyDto.hasPassedBase)
        {
            TipManager.AddRedTip("您还未通关普通难度副本");
            return;
        }

        // The tip panel is hidden only once both checks pass. A refused click leaves any open tip
        // in place.
        SetTipPanelActive(false);
        if (!isClick)
        {
            DestroyDropOutItem();
            InitItemByList(hardShowItemList);
            challengeType = (int)CopyDifficult.HARD;
            HardBtn.transform.FindChild("Sprite (xuanding)").gameObject.SetActive(true);
            CommonBtn.transform.FindChild("Sprite (xuanding)").gameObject.SetActive(false);
            isClick = true;
        }
    }


    //生成提示物品
    private void InitItemPrefab(cn.gecko.player.data.GeneralItem generalItem_)
    {
        GameObject DropOutItemObj = NGUITools.AddChild(DropOutPanel, DropOutObjPrefab);
        Transform DropOutObj = DropOutItemObj.transform;
        // Registers CallBackSelectItem so that clicking this item opens the tip panel for it.
        DropOutItemObj.GetComponent<ShowItemPrefabController>().SetData(generalItem_.id,0, CallBackSelectItem, CallBackHideTipPanel);
        // Asks the UITable to lay its children out again after each item is added.
        DropOutPanel.GetComponent<UITable>().repositionNow = true;
    }

    private void CallBackSelectItem(ShowItemPrefabController showItem_ )
    {
        SetTipPanelActive(true);
        showItemTipController.SetData(showItem_.generalItem);

        // Places the tip 350 units left of and 50 units below the clicked item's local position,
        // with z at -10.
        showItemTipController.transform.localPosition = new Vector3(
            showItem_.transform.localPosition.x - 350, showItem_.transform.localPosition.y - 50, -10);
    }

    private void SetTipPanelActive(bool b)
    {
        // The tip panel is optional; without one, these calls do nothing.
        if (showItemTipController == null)
        {
            return;
        }
        showItemTipController.gameObject.SetActive(b);
    }

    private void CallBackHideTipPanel()
    {
    }


    //挑战按钮
    void ClickChallengeBtn()
    {
        SetTipPanelActive(false);

        if (playerCopyDto == null)
        {
            return;
        }
        
        // The collider is disabled to block repeated clicks while a choice or request is pending.
        // Each path that keeps this view open enables it again, and a successful challenge closes
        // the module instead.
        ChallengeBtn.GetComponent<BoxCollider>().enabled = false;
        
        // There are three paths: no kept run, a kept run of this same copy, or a kept run of a
        // different copy.
        if (playerCopyDto.keepCopyId <= 0)//木有已进入结算未离开的副本的记录
        {
            if (playerCopyDto.lastTimes > 0)
            {
                ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.challenge(copy.id, challengeType), I18nMessagesManager.gettext("请求进入副本中"),
                    new ServiceRequestAction.CallbackDelegate(ChalengeSuccessed),
                    new ServiceRequestAction.CallbackOnError(ChalengeFailed));
            }
            else if (PlayerModel.Instance.isVip())
            {
                // With the purchase allowance used up, this only offers the VIP page and buys
                // nothing.
                if (playerCopyDto.buyVipChannengeTime >= PlayerModel.Instance.GetVip().vip.buyCopyChallengeTime)
                {
                    string buyTime = AppUtils.toText("今日已购买副本次数{}次,购买次数不足,提升VIP等级可获得更多次数",playerCopyDto.buyVipChannengeTime.ToString());

                    WindowManager.openConfirmWindowUserDefault(buyTime, I18nMessagesManager.gettext("查看特权"), delegate()
                    {
                        ProxyVipModule.Open(-40);
                    }, null, null);

                    ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
                    return;
                }

                // Cost is a base config value plus a step value times the number of the next
                // purchase. For example, with 2 purchases already made, the cost is base + step ×
                // 3.
                int yuanbao = AppUtils.GetStaticConfigValue(1235, 0)
                    + AppUtils.GetStaticConfigValue(1236, 0) * (playerCopyDto.buyVipChannengeTime + 1);

                string formatedStr = AppUtils.toText(I18nMessagesManager.gettext("可花费{}元宝增加1次挑战机会"),yuanbao.ToString());

                WindowManager.openConfirmWindowUserDefault(formatedStr, I18nMessagesManager.gettext("确定"),
                    delegate()
                    {
                        // On success the counters are raised locally instead of being fetched
                        // again. Buying only adds a try, so the player must click challenge again
                        // to enter.
                        ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.vipBuy(playerCopyDto.copyId), I18nMessagesManager.gettext("购买挑战次数中"), delegate(GeneralResponse e)
                    {
                        playerCopyDto.lastTimes++;
                        playerCopyDto.buyVipChannengeTime++;

                        RemainSumLbl.text = "" + playerCopyDto.lastTimes + "/" + copy.maxCount;
                        if (PlayerModel.Instance.isVip())
                        {
                            vipTipLbl.text = AppUtils.toText(I18nMessagesManager.gettext("【{}】当前购买次数 "), PlayerModel.Instance.GetVip().vip.name)
                                + playerCopyDto.buyVipChannengeTime + "/" + PlayerModel.Instance.GetVip().vip.buyCopyChallengeTime;
                        }
                        else
                        {
                            vipTipLbl.text = string.Empty;
                        }

                        ChallengeBtn.GetComponent<BoxCollider>().enabled = true;

                        DailyCopyUIInfoModel.Instance.UpdateCopyContentWhenCopyIsPass(playerCopyDto.copyId, true);

                    }, new ServiceRequestAction.CallbackOnError(ChalengeFailed), null, delegate() { ChallengeBtn.GetComponent<BoxCollider>().enabled = true; });
                    }, I18nMessagesManager.gettext("取消"),
                    delegate()
                    {
                        // Cancelling the purchase prompt makes the button usable again.
                        ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
                    });
            }
            else//需要去购买vip并且充值
            {
                // A non-VIP player gets the buy-VIP prompt, and its callback closes this view.
                AppUtils.CheckPlayerIsVipAndTipBuyVip(delegate(){this.CloseCopyView();});
                ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
            }
        }
        else if (playerCopyDto.keepCopyId == playerCopyDto.copyId)//已经设置为可以继续挑战
        {
            // Resuming sends the challengeType stored on the dto, not the difficulty selected in
            // this panel.
            ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.challenge(playerCopyDto.keepCopyId, playerCopyDto.challengeType),
                string.Empty,
                new ServiceRequestAction.CallbackDelegate(ChalengeSuccessed),
                new ServiceRequestAction.CallbackOnError(ChalengeFailed));
        }
        else//设置为离开副本没有残留的记录
        {
            // Another copy's run is kept. Abandoning it is offered only while tries remain; with
            // no tries, the flow moves to the purchase branches.
            if (playerCopyDto.lastTimes > 0)
            {

                com.obrevel.xy.modules.copy.data.Copy keepCopy = DataCache.getDtoByCls<com.obrevel.xy.modules.copy.data.Copy>(playerCopyDto.keepCopyId);

                WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("是否放弃") + keepCopy.name + I18nMessagesManager.gettext("副本的进度，进入新的副本"), I18nMessagesManager.gettext("放弃"),
                    delegate()
                    {
                        //离开残留的副本
                        ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.quitCopySchedule(), string.Empty,
                            new ServiceRequestAction.CallbackDelegate(QuitCopySuccess),
                            new ServiceRequestAction.CallbackOnError(QuitCopyFail));
                    }, I18nMessagesManager.gettext("不放弃"), delegate()
                    {
                        // Declining to abandon returns the player to the main UI.
                        UIManager.Instance.ShowMainUI();
                        ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
                    });
            }
            else if (PlayerModel.Instance.isVip())
            {
                if (playerCopyDto.buyVipChannengeTime >= PlayerModel.Instance.GetVip().vip.buyCopyChallengeTime)
                {
                    string buyTime = AppUtils.toText("今日已购买副本次数{}次,购买次数不足,提升VIP等级可获得更多次数", playerCopyDto.buyVipChannengeTime.ToString());

                    WindowManager.openConfirmWindowUserDefault(buyTime, I18nMessagesManager.gettext("查看特权"), delegate()
                    {
                        ProxyVipModule.Open(-40);
                    }, null, null);

                    ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
                    return;
                }

                // Same cost formula as the first purchase branch.
                int yuanbao = AppUtils.GetStaticConfigValue(1235, 0)
                    + AppUtils.GetStaticConfigValue(1236, 0) * (playerCopyDto.buyVipChannengeTime + 1);

                string formatedStr = AppUtils.toText(I18nMessagesManager.gettext("可花费{}元宝增加1次挑战机会"), yuanbao.ToString());

                WindowManager.openConfirmWindowUserDefault(formatedStr, I18nMessagesManager.gettext("确定"),
                    delegate()
                    {
                        // Same purchase as in the no-kept-run branch, but with no wait text and no
                        // DailyCopyUIInfoModel update.
                        ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.vipBuy(playerCopyDto.copyId), string.Empty, delegate(GeneralResponse e)
                        {
                            playerCopyDto.lastTimes++;
                            playerCopyDto.buyVipChannengeTime++;
                            RemainSumLbl.text = "" + playerCopyDto.lastTimes + "/" + copy.maxCount;
                            if (PlayerModel.Instance.isVip())
                            {
                                vipTipLbl.text = AppUtils.toText(I18nMessagesManager.gettext("【{}】当前购买次数 "), PlayerModel.Instance.GetVip().vip.name)
                                    + playerCopyDto.buyVipChannengeTime + "/" + PlayerModel.Instance.GetVip().vip.buyCopyChallengeTime;
                            }
                            else
                            {
                                vipTipLbl.text = string.Empty;
                            }

                            ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
                        }, new ServiceRequestAction.CallbackOnError(ChalengeFailed), null, delegate() { ChallengeBtn.GetComponent<BoxCollider>().enabled = true; });
                    }, I18nMessagesManager.gettext("取消"),
                        delegate()
                        {
                            ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
                        });
            }
            else//需要去购买vip并且充值
            {
                AppUtils.CheckPlayerIsVipAndTipBuyVip(delegate() { this.CloseCopyView();});
                ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }

    private void CloseCopyView()
    {
        ProxyCopyModule.Close();
    }

    private void ChalengeSuccessed(GeneralResponse e)
    {
        // The success response is expected to be a SceneDto, which is passed on to
        // EnterWithSceneDto.
        com.obrevel.xy.modules.scene.dto.SceneDto sceneDto = e as com.obrevel.xy.modules.scene.dto.SceneDto;

        ProxyCopyModule.Close();
        // CopyModel keeps the dto and the chosen difficulty for the run that follows, after this
        // panel has closed.
        CopyModel.Instance.MyCopyDto = playerCopyDto;
        CopyModel.Instance.MyChoseCopyType = challengeType;
        
        // The run's overlay (remaining monsters, leave button) counts the copy's monsters once its scene is in.
        CopyLeaveEvent copyRight = NGUITools.AddChild(UIManager.Instance.GetMainUIObj(), ResourcePoolManager.Instance.SpawnUIPrefab(copyRightStr) as GameObject).GetComponent<CopyLeaveEvent>();
        // Declared as null first so that the anonymous method can refer to itself and unsubscribe.
        WorldManager.SceneChangedDelegate counted = null;
        // Unsubscribes before counting, so only the first scene change after this point reaches
        // SetPetCount.
        counted = delegate(com.obrevel.xy.modules.scene.dto.SceneDto dto) { WorldManager.Instance.OnSceneChanged -= counted; copyRight.SetPetCount(dto); };
        // Must be subscribed before EnterWithSceneDto, or the scene change could happen before
        // anything is listening.
        WorldManager.Instance.OnSceneChanged += counted;
        WorldManager.Instance.EnterWithSceneDto(sceneDto);
    }

    private void ChalengeFailed(ErrorResponse e)
    {
        // Shows the server's error and unlocks the challenge button so the player can try again.
        TipManager.AddRedTip(e.message.ToString());
        ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
    }

    void ClickCloseBtn()
    {
        ProxyCopyModule.Close();
        UIManager.Instance.ShowMainUI();
    }

    private void QuitCopySuccess(cn.gecko.broadcast.GeneralResponse e)
    {
        // Clears the kept id locally to match the quit that just succeeded. It then challenges
        // right away with the copy and difficulty selected in this panel.
        playerCopyDto.keepCopyId = 0;
        CopyModel.Instance.MyCopyDto = playerCopyDto;
        ServiceRequestAction.requestServer(com.obrevel.xy.services.CopyService.challenge(copy.id, challengeType), string.Empty,
            new ServiceRequestAction.CallbackDelegate(ChalengeSuccessed),
            new ServiceRequestAction.CallbackOnError(ChalengeFailed));
    }
    private void QuitCopyFail(cn.gecko.broadcast.GeneralResponse e)
    {
        // Logs the failure and unlocks the challenge button.
        GameDebuger.Log(e);
        ChallengeBtn.GetComponent<BoxCollider>().enabled = true;
    }


    private void UpdateRemainLbl()
    {

    }

    /// <summary>
    /// Hides the item tip when the background is clicked. It does nothing if no tip panel is
    /// assigned.
    /// </summary>
    private void OnClickBgBoxCollider()
    {
        if (showItemTipController == null)
        {
            return;
        }
        showItemTipController.gameObject.SetActive(false);
    }


}
