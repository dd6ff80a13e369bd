/*
 * Builds one row of a nearby-player list from a SimpleXYPlayerDto. setData fills in the gender,
 * name, badge and escort icons, then builds a pop-up action menu by cloning one button prefab per
 * action. Each button's UIButtonMessage targets this row's GameObject and names one of the On
 * handlers here, so clicking a menu item calls that method. setData must run before setSelect or
 * any handler, because they read _dto and addFriendBtn. Clicking the row itself hands the row to
 * the owner's callback, and each handler closes the menu before calling the friend, chat, escort,
 * pvp, guild or watch services.
 */
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;

/// <summary>
/// One row in the nearby-player list; clicking it reports to the owner, and the row holds that
/// player's action menu.
/// </summary>
public class ScenesPlayerCell : MonoBehaviour
{
    /// <summary>
    /// Callback type passed to setData; it receives the clicked row so the owner can tell which
    /// player was chosen.
    /// </summary>
    public delegate void OnScenesPlayerClick(ScenesPlayerCell clickCell);

    public UISprite genderSprite;

    public UISprite vipSprite;

    public UILabel nameLabel;

    public UISprite selectBg;

    public UISprite escortSprite;

    public GameObject nameTable;

    public UIPanel playerControlPanel;

    public UIButton addFriendBtn;

    public GameObject itemTable;

    /// <summary>
    /// Replaced on every setData call; OnClick does nothing while it is null.
    /// </summary>
    private ScenesPlayerCell.OnScenesPlayerClick _ScenesPlayerCallBack;

    /// <summary>
    /// Player shown by this row, replaced on every setData; the handlers read its id and nickname.
    /// </summary>
    private SimpleXYPlayerDto _dto;

    /// <summary>
    /// Action buttons created by the latest setData, kept so the next call can destroy them.
    /// </summary>
    private List<GameObject> _itemInTable;

    /// <summary>
    /// Loaded on the first setData and reused for every button of this row; while it is null,
    /// AddItemInTable adds nothing.
    /// </summary>
    private GameObject itemPrefab;

    /// <summary>
    /// Localised labels built once for the class; they also serve as the keys AddItemInTable
    /// compares to choose each button's handler.
    /// </summary>
    private static readonly string addFirend = I18nMessagesManager.gettext("添加好友");

    private static readonly string talk = I18nMessagesManager.gettext("聊天");

    private static readonly string guildInvite = I18nMessagesManager.gettext("邀请入帮");

    private static readonly string rob = I18nMessagesManager.gettext("盗途");

    private static readonly string pvp = I18nMessagesManager.gettext("切磋");
    private static readonly string watch = I18nMessagesManager.gettext("观战");

    private void Start()
    {
        // The highlight and the menu both start hidden; setSelect shows or hides them together.
        this.selectBg.gameObject.SetActive(false);
        this.playerControlPanel.gameObject.SetActive(false);
    }

    private void Update()
    {
    }

    public void setData(SimpleXYPlayerDto dto, ScenesPlayerCell.OnScenesPlayerClick scenesPlayerCallBack)
    {
        // Re-activates a row that Hide switched off.
        NGUITools.SetActive(base.gameObject, true);
        // Rows are reused, so the previous player's action buttons are destroyed before new ones
        // are added.
        if (this._itemInTable == null)
        {
            this._itemInTable = new List<GameObject>();
        }
        else if (this._itemInTable.Count > 0)
        {
            foreach (GameObject current in this._itemInTable)
            {
                NGUITools.Destroy(current);
            }
        }
        if (this.itemPrefab == null)
        {
            this.itemPrefab = (ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ScenesNpc/ScenePlayerItemBtn") as GameObject);
        }
        this._ScenesPlayerCallBack = scenesPlayerCallBack;
        this._dto = dto;
        // Gender 0 shows "nv"; every other value shows "nan".
        if (dto.gender == 0)
        {
            this.genderSprite.spriteName = "nv";
        }
        else
        {
            this.genderSprite.spriteName = "nan";
        }
        // Example: nickname "A" with grade 30 gives "A Lv30".
        this.nameLabel.text = dto.nickname + " Lv" + dto.grade;
        bool flag = this.isVip(dto);
        this.vipSprite.gameObject.SetActive(flag);
        if (flag)
        {
            // Example: vipId 3 gives the sprite name "vip3".
            this.vipSprite.spriteName = "vip" + dto.vip.vipId.ToString();
            this.vipSprite.transform.localPosition = new Vector3(5f, -13f, -1f);
        }
        // GM and instructor badges share vipSprite and take precedence over the VIP badge set just
        // above.
        if (dto.gm)
        {
            this.vipSprite.spriteName = "gm";
            this.vipSprite.transform.localPosition = new Vector3(0f, -12.5f, -1f);
            this.vipSprite.gameObject.SetActive(true);
        }
        else if (dto.instructor)
        {
            this.vipSprite.spriteName = "instructor";
            // The instructor case sets scale but not position, so the badge keeps any position set
            // above.
            this.vipSprite.transform.localScale = new Vector3(56f, 18f, 0f);
            this.vipSprite.gameObject.SetActive(true);
        }
        this.vipSprite.MakePixelPerfect();
        // Asks the name table to lay out again, since the badge may have changed size or
        // visibility.
        this.nameTable.GetComponent<UITable>().repositionNow = true;
        // The action list's order is the menu order: add friend, chat, optional guild invite,
        // optional rob, duel, watch.
        List<string> list = new List<string>();
        list.Add(ScenesPlayerCell.addFirend);
        list.Add(ScenesPlayerCell.talk);
        if (GuildModel.Instance.CanInvite())
        {
            list.Add(guildInvite);
        }
        // The escort icon and rob action appear only in scenes of sceneType 8, and only for
        // players with an escortId above 0.
        this.escortSprite.gameObject.SetActive(false);
        // The scene type is read from the current world scene when setData runs, so the menu
        // reflects the scene at that moment.
        if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 8)
        {
            // IsInEscort and the rob check below both test escortId above 0, so the icon and the
            // rob action appear together.
            if (this.IsInEscort())
            {
                this.escortSprite.gameObject.SetActive(true);
                this.SelectEscortType(dto.escortId);
            }
            if (dto.escortId > 0)
            {
                list.Add(ScenesPlayerCell.rob);
            }
        }
        list.Add(ScenesPlayerCell.pvp);
        list.Add(watch);
        // The first item gets the "up" background, the last "down" and the rest "centre", so the
        // menu draws as one block.
        for (int i = 0; i < list.Count; i++)
        {
            if (i == 0)
            {
                this.AddItemInTable(list[i], "up");
            }
            else if (i == list.Count - 1)
            {
                this.AddItemInTable(list[i], "down");
            }
            else
            {
                this.AddItemInTable(list[i], "centre");
            }
        }
        // Flags the menu table for re-layout because its buttons have just changed.
        this.itemTable.GetComponent<UITable>().repositionNow = true;
        // New data always starts with the row deselected and its menu closed.
        this.setSelect(false);
    }

    private bool IsInEscort()
    {
        return this._dto.escortId > 0;
    }

    /// <summary>
    /// Escort ids 1 to 5 pick an icon; any other id keeps the sprite the cell already had.
    /// </summary>
    private void SelectEscortType(int type)
    {
        switch (type)
        {
            case 1:
                this.escortSprite.spriteName = "forage";
                break;
            case 2:
                this.escortSprite.spriteName = "wood";
                break;
            case 3:
                this.escortSprite.spriteName = "stone";
                break;
            case 4:
                this.escortSprite.spriteName = "cloth";
                break;
            case 5:
                this.escortSprite.spriteName = "pearl";
                break;
        }
    }

    /// <summary>
    /// Clones one menu button under itemTable and records it for later removal. It sets the
    /// button's background and, when str matches a known label, its name and handler.
    /// </summary>
    private void AddItemInTable(string str, string bgSpriteName = "centre")
    {
        if (this.itemPrefab == null)
        {
            return;
        }
        GameObject gameObject = NGUITools.AddChild(this.itemTable, this.itemPrefab);
        this._itemInTable.Add(gameObject);
        UIButtonMessage component = gameObject.GetComponent<UIButtonMessage>();
        UISprite component2 = gameObject.transform.Find("BgSprite").GetComponent<UISprite>();
        UILabel component3 = gameObject.transform.Find("Label").GetComponent<UILabel>();
        component2.spriteName = bgSpriteName;
        if (component3 == null)
        {
            return;
        }
        // Clicks are sent to this row's GameObject, where functionName picks the method to call.
        component.target = base.gameObject;
        if (component == null)
        {
            return;
        }
        if (gameObject == null)
        {
            return;
        }
        // Actions are matched by their translated label text, so each label must stay distinct
        // from the others.
        if (str == ScenesPlayerCell.addFirend)
        {
            // Kept so setSelect can hide add friend for players who are already friends.
            this.addFriendBtn = gameObject.GetComponent<UIButton>();
            component3.text = ScenesPlayerCell.addFirend;
            // Each matched button gets a numbered name and a handler; a label that matches no
            // branch keeps the clone's name and whatever functionName the prefab had.
            gameObject.name = "1_AddFriendButton";
            component.functionName = "OnAddFriendBtn";
        }
        else if (str == ScenesPlayerCell.talk)
        {
            component3.text = ScenesPlayerCell.talk;
            gameObject.name = "2_TalkBtn";
            component.functionName = "OnTalkBtn";
        }
        else if (str == ScenesPlayerCell.rob)
        {
            component3.text = ScenesPlayerCell.rob;
            gameObject.name = "3_Rob";
            component.functionName = "OnRobBtn";
        }
        else if (str == ScenesPlayerCell.pvp)
        {
            component3.text = ScenesPlayerCell.pvp;
            gameObject.name = "4_Pvp";
            component.functionName = "OnPvpBtn";
        }
        else if (str == ScenesPlayerCell.guildInvite)
        {
            component3.text = ScenesPlayerCell.guildInvite;
            gameObject.name = "5_guildInvite";
            component.functionName = "OnGuildInvite";
        }
        else if (str == ScenesPlayerCell.watch)
        {
            component3.text = ScenesPlayerCell.watch;
            gameObject.name = "6_watch";
            component.functionName = "OnWatch";
        }
    }

    private bool isVip(SimpleXYPlayerDto dto)
    {
        // A null vip block or a vipId of 0 or less means no VIP badge.
        return dto.vip != null && dto.vip.vipId > 0;
    }

    public void setSelect(bool b)
    {
        // The highlight and the action menu are always switched together.
        this.selectBg.gameObject.SetActive(b);
        this.playerControlPanel.gameObject.SetActive(b);
        // When the menu opens, the add-friend button is hidden if this player is already a friend.
        if (NGUITools.GetActive(this.playerControlPanel.gameObject))
        {
            // Friendship is checked when the menu opens, so a friend added while it is open only
            // shows the next time it opens.
            this.addFriendBtn.gameObject.SetActive(!FriendModel.Instance.isFriend(this._dto.id));
        }
    }

    public void OnClick()
    {
        if (this._ScenesPlayerCallBack != null)
        {
            // Passes the row itself rather than the dto; the owner reads what it needs from the
            // row.
            this._ScenesPlayerCallBack(this);
        }
    }

    public void OnAddFriendBtn()
    {
        this.playerControlPanel.gameObject.SetActive(false);
        // The friend invite is sent by nickname, not by id.
        FriendModel.Instance.inviteByNickname(this._dto.nickname);
    }

    public void OnTalkBtn()
    {
        this.playerControlPanel.gameObject.SetActive(false);
        // The map-and-scenes module is closed before the chat panel opens for this player's
        // nickname and id.
        ProxyMapAndScenesModule.Close();
        ProxyChatPanelModule.Open(this._dto.nickname, this._dto.id);
    }

    public void OnClosePlayerControlPanel()
    {
        // Toggles the menu and rechecks friendship whenever it becomes visible.
        this.playerControlPanel.gameObject.SetActive(!NGUITools.GetActive(this.playerControlPanel.gameObject));
        // The check uses the state just set, so it runs only on the hidden-to-shown transition.
        if (NGUITools.GetActive(this.playerControlPanel.gameObject))
        {
            this.addFriendBtn.gameObject.SetActive(!FriendModel.Instance.isFriend(this._dto.id));
        }
    }

    public void OnRobBtn()
    {
        this.playerControlPanel.gameObject.SetActive(false);
        // Hands the whole dto to the escort module.
        ProxyEscortModule.RoleEscort(this._dto);
    }

    public void OnPvpBtn()
    {
        this.playerControlPanel.gameObject.SetActive(false);
        // Both duel and watch are refused while the local player is escorting.
        if (MissionGuidePathFinder.Instance.InEscortMark)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("问途中无法切磋"));
            return;
        }
        // The reply is cast to PvpInviteResultDto, and its remainTime sets how long the waiting
        // window counts down.
        ServiceRequestAction.requestServer(PvpService.invite(this._dto.id), I18nMessagesManager.gettext("切磋邀请"), delegate(cn.gecko.broadcast.GeneralResponse e)
        {
            PvpInviteResultDto pvpInviteResultDto = e as PvpInviteResultDto;
            // The window id is stored in PvpInviteResultDtoListener.TipsWinID, a static field
            // shared with that listener class.
            PvpInviteResultDtoListener.TipsWinID =
                WindowManager.openTimerWindowUserDefault(pvpInviteResultDto.remainTime, AppUtils.toText(I18nMessagesManager.gettext("正在对{}发起切磋请求"), new object[] { this._dto.nickname }), I18nMessagesManager.gettext("对方拒绝了你的切磋请求"), null, null, I18nMessagesManager.gettext("取消"), delegate(int time)
                {
                    // The cancel request is sent only when time is above 0, and TipsWinID is then
                    // cleared.
                    if (time > 0)
                    {
                        // The cancel request is sent with an empty message and no callbacks.
                        ServiceRequestAction.requestServer(PvpService.cancelInvite(this._dto.id), string.Empty, null, null, null, null, null, null);
                        PvpInviteResultDtoListener.TipsWinID = 0;
                    }
                }, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
        }, null, null, null, null, null);
    }

    public void OnGuildInvite()
    {
        this.playerControlPanel.gameObject.SetActive(false);
        // The invite is sent by player id; the menu offers this action only if CanInvite held when
        // setData ran.
        GuildModel.Instance.Invite(this._dto.id);
    }

    public void OnWatch()
    {
        this.playerControlPanel.gameObject.SetActive(false);
        if (MissionGuidePathFinder.Instance.InEscortMark)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("问途中无法切磋"));
            return;
        }
        // The reply is cast to GameVideo and played through BattleManager together with this
        // player's id.
        ServiceRequestAction.requestServer(WatchGameService.watchGame(this._dto.id), I18nMessagesManager.gettext("观看游戏"), delegate(cn.gecko.broadcast.GeneralResponse e)
        {
            GameVideo gameVideo = e as GameVideo;
            BattleManager.Instance.PlayBattle(gameVideo, false, true, this._dto.id);
        }, null, null, null, null, null);
    }

    public void Hide()
    {
        // Hides the whole row; the next setData call shows it again.
        NGUITools.SetActive(base.gameObject, false);
    }
}
