/*
 * Drives the post-battle report panel. setData shows either the win view, which fills reward
 * labels, trophy cells and one pet cell per lineup pet, or the fail/draw view, which offers revive
 * buttons when the player died and shortcut buttons otherwise. A countdown from 3 calls OnClose,
 * which chains new-pet popups, then the premium view, then battle teardown through
 * DetroyBattleScene. The revive and equip buttons instead go through CloseReport, which tears the
 * battle down directly and can pass a scene dto.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.game.dto;
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.scene.model;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.guild;
using com.obrevel.xy.modules.tower.dto;

public class BattleReportController : MonoBehaviour
{
    public GameObject winView;
    public GameObject failAndDrawView;

    public UISprite resultSprite;
    public UILabel failAndDrawLabel;
    //===================================胜利

    public UIGrid petFirstView;//listView
    public UIGrid petBenchView;//listView

    //===================

    public UILabel playerExpLabel;
    public UILabel silverLabel;
    public UILabel tipsLabel;
    public UIGrid trophyView;

    //=================================失败
    public UILabel resurrectionLabel;
    public UIButton exitBtn;
    public UILabel exitBtnlbl;
    public UIButton chungeButton;
    public UIButton resurrectionButton;

    public UIButton equipBtn;

    public UISprite levelUpSprite;

    public UIButton exitBtn_failed;
    public UILabel exitBtnlbl_failed;
    public UnityEngine.GameObject button_petCapture;
    public UnityEngine.GameObject button_upgrade;

    public SNSShareController SNSShare;

    private GameObject mPetCellPrefab;
    private GameObject mTrophyItemCellPrefab;
    /// <summary>
    /// Every pet cell added since the last setData call; OnClose and CloseReport stop each one.
    /// </summary>
    private List<BattleReportPetCell> _petCells;

    /// <summary>
    /// Kept as passed in, possibly null; ShowNewPet consumes its petIds list.
    /// </summary>
    private PlayerGameReport _dto;

    private MonoTimer _timer;

    /// <summary>
    /// Remaining countdown count, shown on both exit button labels.
    /// </summary>
    private int _closeTimer;
    private DrawAction drawAction;
    private GameVideo gameVideo;
    private string _gameVideoTips;

    private BattleCommand.Command _battleResult;

    void Awake()
    {

        mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/BattleReport/BattleReportPetCellPrefab") as GameObject;

        mTrophyItemCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/BattleReport/TrophyItemCellPrefab") as GameObject;

     }

    //dto为陪务端决定  isDeath 自己是否死亡  failTip
    public void setData(PlayerGameReport dto, BattleCommand.Command battleResult, bool isDeath, string failTip, int reliveSceneId, DrawAction _drawAction = null, GameVideo _gameVideo = null, string gameVidenTips = null)
    {
        // The share control starts hidden on every call.
        this.SNSShare.SetVisible(false);
        _dto = dto;
        // A fresh list, so only cells created after this call are stopped on close.
        _petCells = new List<BattleReportPetCell>();
        _battleResult = battleResult;
        drawAction = _drawAction;
        gameVideo = _gameVideo;
        _gameVideoTips = gameVidenTips;

        if (_battleResult == BattleCommand.Command.BATTLE_WIN)
        {
            // A missing report is replaced by an empty one so the win view still builds, but _dto
            // stays null, so ShowNewPet goes straight to the premium view.
            if (dto == null)
                dto = getNullPlayerGameReport();
            handleWin(dto);
        }
        else
        {
            // Every non-win result, both lost and draw, goes here.
            handleFailAndDraw(_battleResult, isDeath, failTip);
        }
        Camera shareCamera = null;
        // In tool mode the share anchor uses the camera on the object named "PreviewCamera";
        // otherwise it uses the UI camera.
        if (WindowManager.isToolUse)
        {
            shareCamera = GameObject.Find("PreviewCamera").camera;
        }
        else
        {
            shareCamera = LayerManager.Instance.getUICamera();
        }
        UIAnchor shareAnchor = SNSShare.GetComponent<UIAnchor>();
        if(shareAnchor != null)
        {
            shareAnchor.uiCamera = shareCamera;
        }
    }

  
    /// <summary>
    /// Runs only while no timer exists, so repeated calls do not restart the countdown. Starting
    /// from 3, onTimer shows 2, then 1, and on the third tick reaches 0 and calls OnClose.
    /// </summary>
    void startTimer()
    {
        if (_timer == null)
        {
            _closeTimer = 3;
            exitBtnlbl.text = AppUtils.toText(I18nMessagesManager.gettext("确定({})"), _closeTimer.ToString());
            exitBtnlbl_failed.text= AppUtils.toText(I18nMessagesManager.gettext("确定({})"), _closeTimer.ToString());
            _timer = TimerManager.GetTimer("BattleReportController");
            _timer.Setup2Time(1, onTimer);
            _timer.Play();
        }
    }

    public void onTimer()
    {

        // When the count reaches 0, OnClose stops the timer; the labels are still updated
        // afterwards and end at 0.
        _closeTimer--;
        if (_closeTimer <= 0)
        {
            _closeTimer = 0;
            OnClose();
        }

       exitBtnlbl.text = AppUtils.toText(I18nMessagesManager.gettext("确定({})"), _closeTimer.ToString());
       exitBtnlbl_failed.text = AppUtils.toText(I18nMessagesManager.gettext("确定({})"), _closeTimer.ToString());
    }

    /// <summary>
    /// Does nothing when no timer is running. Clearing _timer lets a later startTimer create a new
    /// one.
    /// </summary>
    public void StopTimer()
    {
        if (_timer != null)
        {
            _timer.Stop();
            _timer.RemoveHandler(onTimer);
            TimerManager.RemoveTimer(_timer);
            _timer = null;
        }
    }

    /// <summary>
    /// Empty lists and false flags let handleWin loop and index without null checks.
    /// </summary>
    PlayerGameReport getNullPlayerGameReport()
    {
        PlayerGameReport report = new PlayerGameReport();

        report.items = new List<com.obrevel.xy.modules.player.dto.ItemDto>();

        report.petIds = new List<int>();
        report.backupFull = false;
        report.petcageFull = false;
        report.playerUpgrade = false;
        report.playerPetIds = new List<string>();

        return report;
    }

    private void handleWin(PlayerGameReport dto)
    {
        winView.SetActive(true);
        failAndDrawView.SetActive(false);
        resultSprite.spriteName = "BattleSuccess";

        if (dto == null)
            return;

        // Pet experience from the item with id 5; it stays 0 when no such item arrives.
        int petGetExp = 0;
        
        levelUpSprite.gameObject.SetActive(dto.playerUpgrade);

        if (dto.items != null)
        {
            foreach (com.obrevel.xy.modules.player.dto.ItemDto item in dto.items)
            {
                // Item id 4 fills the player exp label, id 2 the silver label, id 5 sets pet
                // experience, and any other id becomes a trophy cell.
                if (item.itemId == 4)
                {
                    com.obrevel.xy.modules.player.data.Vip vipInfo = PlayerModel.Instance.GetPlayer().vip.vip;
                    // At or above the configured grade cap, the label shows the cap message and
                    // not the amount.
                    if (PlayerModel.Instance.GetPlayer().grade >= AppUtils.getBaseFactor(1243, 45) )
                        playerExpLabel.text = I18nMessagesManager.gettext("等级已达上限");
                    else if (PlayerModel.Instance.isVip())
                    {
                        // Recovers the VIP share already inside itemCount using integer math:
                        // count 120 with rate 20 gives 120*20/120 = 20.
                        int extraExp = item.itemCount * vipInfo.pvePlayerExpRate / (100 + vipInfo.pvePlayerExpRate);
                        playerExpLabel.text = "+" + item.itemCount + AppUtils.toText(I18nMessagesManager.gettext(" {}加成{}"), vipInfo.name, extraExp.ToString());
                    }
                    else playerExpLabel.text = "+" + item.itemCount + I18nMessagesManager.gettext(" VIP可获得加成");
                }
                else if (item.itemId == 2)
                {
                    silverLabel.text = "+" + item.itemCount;
                }
                else if (item.itemId == 5)
                {
                    petGetExp = item.itemCount;
                }
                else
                {
                    addTrophyCell(item);
                }
            }

            // The countdown starts only when the report has an item list; without one the win view
            // stays open until closed some other way.
            startTimer();
        }

        bool isFull = false;
        // The call is written before "|| isFull" so short-circuiting never skips adding a cell.
        // The flag ends true if any cell reports full.
        foreach (com.obrevel.xy.modules.pet.dto.LineupPetDto LineupPetDto in PlayerModel.Instance.getLineupDto().first)
        {
            // A pet counts as upgraded when its id appears in playerPetIds.
            isFull = addPetFirstCell(LineupPetDto.petDto, petGetExp, dto.playerPetIds.IndexOf(LineupPetDto.petDto.id) != -1) || isFull;
        }

        // Scaling happens after the first lineup loop, so first-lineup pets get the full amount
        // and bench pets get the scaled share. The config value is in ten-thousandths: 500 * 5000
        // / 10000 = 250, with integer division after the multiply.
        petGetExp = petGetExp * AppUtils.GetStaticConfigValue(1047, 0) / 10000;

        foreach (com.obrevel.xy.modules.pet.dto.LineupPetDto LineupPetDto in PlayerModel.Instance.getLineupDto().bench)
        {
            isFull = addPetBenchCell(LineupPetDto.petDto, petGetExp, dto.playerPetIds.IndexOf(LineupPetDto.petDto.id) != -1) || isFull;
        }

        // Each notice starts with '*', and a newline is added only when an earlier notice exists.
        string tip = string.Empty;
        if (dto.petcageFull)
        {
            tip = I18nMessagesManager.gettext("*妖笼已满无法获得更多妖灵");
        }
        if (dto.backupFull)
        {
            if (!string.IsNullOrEmpty(tip))
            {
                tip += I18nMessagesManager.gettext("\n*背包已满无法获的更多奖励");
            }
            else
            {
                tip = I18nMessagesManager.gettext("*背包已满无法获的更多奖励");
            }
        }

        if (isFull)
        {
            int maxLevel = (int)AppUtils.getBaseFactor(1246, 5);
            if (!string.IsNullOrEmpty(tip))
            {
                tip += AppUtils.toText(I18nMessagesManager.gettext("\n*妖灵等级不能超过人物等级{}级"), maxLevel.ToString());
            }
            else
            {
                tip = AppUtils.toText(I18nMessagesManager.gettext("*妖灵等级不能超过人物等级{}级"), maxLevel.ToString());
            }
        }
        tipsLabel.text = tip;

        // Only PvE videos give the share control an id, taken from the NPC monster id.
        if (gameVideo != null && gameVideo is PveGameVideo)
        {
            SNSShare.SetClientIden("BOSS_BATTLE", ((PveGameVideo)gameVideo).npcMonsterId.ToString());
        }
        
    }

    /// <summary>
    /// Lost and draw differ only in the result sprite; the rest depends on isDeath.
    /// </summary>
    private void handleFailAndDraw(BattleCommand.Command command, bool isDeath, string failTip)
    {
        if (command == BattleCommand.Command.BATTLE_LOST)
        {
            winView.SetActive(false);
            failAndDrawView.SetActive(true);
            resultSprite.spriteName = "BattleFailed";
        }
        else
        {
            winView.SetActive(false);
            failAndDrawView.SetActive(true);
            resultSprite.spriteName = "BattleDraw";
        }
        equipBtn.gameObject.SetActive(false);
        failAndDrawLabel.text = failTip;

        // A dead player gets the revive buttons and no countdown, so the panel stays until one is
        // pressed.
        if (isDeath)
        {
            exitBtn.gameObject.SetActive(false);
            chungeButton.gameObject.SetActive(true);
            resurrectionButton.gameObject.SetActive(true);
            // The revive item id comes from config, with a built-in default.
            int itemId = (int)AppUtils.getBaseFactor(1040, 24011);//:复活石 ID
            cn.gecko.player.data.RealItem item = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(itemId) as cn.gecko.player.data.RealItem;
            if (item != null)
            {
                resurrectionLabel.text = AppUtils.toText(I18nMessagesManager.gettext("原地复活需要消耗{}，若没有{}则扣除{}元宝"), item.name, item.name, item.buyPrice.ToString());
                // The advanced revive button is disabled only when the player has none of the item
                // and too little gold to pay its buy price.
                bool noItem = PacketModel.Instance.getPropNumByID(item.id) == 0;
                
                if (noItem && PlayerModel.Instance.GetWealth().gold < item.buyPrice) 
                {
                    chungeButton.isEnabled = false;
                }
                else
                {
                    chungeButton.isEnabled = true;
                }
            }
            else
            {
                // If the item is missing from DataCache, placeholder text is shown and the button
                // keeps its previous enabled state.
                resurrectionLabel.text = I18nMessagesManager.gettext("原地复活需要消耗[检查数据]，若没有复活石则扣除[检查数据]元宝");
            }
        }
        else
        {
            resurrectionLabel.text = string.Empty;
            exitBtn.gameObject.SetActive(false);
            exitBtn_failed.gameObject.SetActive(true);
            chungeButton.gameObject.SetActive(false);
            resurrectionButton.gameObject.SetActive(false);
            // Guild PvP battles never show the upgrade or pet-capture shortcuts; elsewhere each
            // one appears only if its function permission check passes.
            if (!(gameVideo is GuildBattlePvpGameVideo))
            {
                if (FunctionPermissionConst.intensify(false))
                {
                    NGUITools.SetActiveSelf(button_upgrade, true);
                }


                if (FunctionPermissionConst.liangYiMen(false))
                {
                    NGUITools.SetActiveSelf(button_petCapture, true);
                }
            }
            startTimer();


        }
    }

    /// <summary>
    /// Order: stop the countdown and the pet cells, close the report module, then start the new-pet
    /// chain, which ends in the premium view and battle teardown, and finally show the video tip.
    /// </summary>
    public void OnClose()
    {
        StopTimer();

        for (int i = 0; i < _petCells.Count; i++)
        {
            _petCells[i].Stop();
        }

        ProxyBattleReportModule.ClosePvE();
        ShowNewPet();
        ShowGameVideoTip();
    }

    /// <summary>
    /// Closes first, then prepares the scene skip with true before opening the pet draw module with
    /// recoveryView.
    /// </summary>
    public void OnPetCaptureClick()
    {
        OnClose();
        ProxyBattleReportModule.prepareSkipScene(true);
        ProxyPetDrawModule.Open(ProxyBattleReportModule.recoveryView);
    }

    /// <summary>
    /// Same as OnPetCaptureClick, but prepares the skip with false and opens the equip intensify
    /// view.
    /// </summary>
    public void OnUpgradeClick()
    {
        OnClose();
        ProxyBattleReportModule.prepareSkipScene(false);        
        ProxyMainModule.OpenIntensifyEquip();
    }

    /// <summary>
    /// Takes ids from the front of petIds and skips any that DataCache does not know. It opens one
    /// popup and passes itself as the close callback, so popups appear one after another. Example:
    /// [7, 9] with 7 unknown drops 7, shows 9, and when that popup closes the list is empty, so the
    /// premium view opens.
    /// </summary>
    public void ShowNewPet()
    {
        if (_dto != null && _dto.petIds != null && _dto.petIds.Count > 0)
        {
            while (_dto.petIds.Count > 0)
            {
                int id = _dto.petIds[0];

                com.obrevel.xy.modules.pet.data.Pet pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(id);
                _dto.petIds.RemoveAt(0);
                if (pet != null)
                {
                    ProxyPetGetModule.OpenPetCatch(gameVideo.id, pet, ShowNewPet);
                    break;
                }
            }
        }
        else
        {
            ShowPremiumView();
        }
    }

    /// <summary>
    /// Shows a green tip only when setData received tip text.
    /// </summary>
    private void ShowGameVideoTip()
    {
        if (_gameVideoTips == null)
            return;

        TipManager.AddGreenTip(_gameVideoTips);

    }

    /// <summary>
    /// With a draw action, the premium view opens and calls DetroyBattleScene when it closes;
    /// otherwise teardown happens at once.
    /// </summary>
    public void ShowPremiumView()
    {
        if (drawAction != null)
            ProxyMainPremiusView.Open(drawAction, DetroyBattleScene, gameVideo.id);//*************抽到宝箱弹出界面，关闭界面回调关闭战报详细界面
        else DetroyBattleScene();
    }

    /// <summary>
    /// For tower PvE battles, a win opens the appointed tower view and anything else reopens the
    /// challenge view for the stored tower. The battle is then always destroyed with no scene dto.
    /// </summary>
    private void DetroyBattleScene()
    {
        if (BattleManager.Instance.GetCurrentGameVideo() is TowerPveGameVideo)
        {
            if (_battleResult == BattleCommand.Command.BATTLE_WIN)
            {
                ProxyTowerModule.OpenAppointTowerView();
            }
            else
            {
                ProxyTowerModule.OpenChallengeViewName(ProxyTowerModule.challengeTowerDto, ProxyTowerModule.challengeTowerDto.towerId);
            }
        }

        BattleManager.Instance.BattleDestroy(_battleResult, null);
    }

    /// <summary>
    /// Used by the revive and equip paths: it skips the new-pet and premium chain and forwards an
    /// optional scene dto to BattleDestroy.
    /// </summary>
    void CloseReport(SceneDto dto = null)
    {
        ProxyBattleReportModule.ClosePvE();

        for (int i = 0; i < _petCells.Count; i++)
        {
            _petCells[i].Stop();
        }
        BattleManager.Instance.BattleDestroy(_battleResult, dto);
    }

    /// <summary>
    /// Returns the cell's full flag from its setData, or false without adding a cell when the
    /// prefab failed to load. The grid is repositioned after each add.
    /// </summary>
    private bool addPetFirstCell(com.obrevel.xy.modules.pet.dto.PetDto dto, int exp, bool isUpGrade)
    {
        GameObject prefab = mPetCellPrefab;

        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return false;
        }
        GameObject m_cell = NGUITools.AddChild(petFirstView.gameObject, prefab);
        BattleReportPetCell item = m_cell.GetComponent<BattleReportPetCell>();

        bool isFull = item.setData(dto, exp, isUpGrade);
        _petCells.Add(item);
        petFirstView.Reposition();
        return isFull;
    }

    /// <summary>
    /// Same as addPetFirstCell, but the cell goes into the bench grid.
    /// </summary>
    private bool addPetBenchCell(com.obrevel.xy.modules.pet.dto.PetDto dto, int exp, bool isUpGrade)
    {
        GameObject prefab = mPetCellPrefab;

        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return false;
        }
        GameObject m_cell = NGUITools.AddChild(petBenchView.gameObject, prefab);
        BattleReportPetCell item = m_cell.GetComponent<BattleReportPetCell>();

        bool isFull = item.setData(dto, exp, isUpGrade);
        _petCells.Add(item);
        petBenchView.Reposition();
        return isFull;
    }

    /// <summary>
    /// Builds a trophy cell from a pet id instead of an item.
    /// </summary>
    private void addTrophyPetCell(string petId)
    {
        GameObject prefab = mTrophyItemCellPrefab;

        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject m_cell = NGUITools.AddChild(trophyView.gameObject, prefab);
        TrophyItemCell item = m_cell.GetComponent<TrophyItemCell>();
        item.setPetData(petId);
        trophyView.Reposition();
    }

    private void addTrophyCell(com.obrevel.xy.modules.player.dto.ItemDto item)
    {
        GameObject prefab = mTrophyItemCellPrefab;

        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject m_cell = NGUITools.AddChild(trophyView.gameObject, prefab);
        TrophyItemCell itemCell = m_cell.GetComponent<TrophyItemCell>();
        itemCell.setItemData(item);
        trophyView.Reposition();
    }

    /// <summary>
    /// 原地复活
    /// </summary>
    public void OnChungeButton()
    {
        // On failure it falls back to the normal revive request.
        ServiceRequestAction.requestServer(SceneService.advancedRelive(), I18nMessagesManager.gettext("请求原地复活"), delegate(GeneralResponse e)
        {
            TipManager.AddGreenTip( I18nMessagesManager.gettext("成功原地复活"));
            CloseReport();
        }, delegate(ErrorResponse e)
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("原地复活失败 ") + e.message);
            OnResurrectionButton();
        });
    }

    /// <summary>
    /// 普通复活
    /// </summary>
    public void OnResurrectionButton()
    {
        // On success the response is passed on as a SceneDto, which is null if it is another type.
        // On failure the report still closes, without a scene.
        ServiceRequestAction.requestServer(SceneService.relive(), I18nMessagesManager.gettext("请求普通复活"), delegate(GeneralResponse e)
        {
            SceneDto dto = e as SceneDto;
            TipManager.AddGreenTip( I18nMessagesManager.gettext("普通复活"));
            CloseReport(dto);
        }, delegate(ErrorResponse e)
        {
            CloseReport();
            TipManager.AddRedTip(I18nMessagesManager.gettext("普通复活失败 ") + e.message);
        });
    }

    public void OnEquip()
    {
        // Sets the battle manager flag before closing, so teardown can see it.
        BattleManager.Instance.NeedShowEquip(true);
        CloseReport();
    }
}
