/*
 * Renders one guild member row and the actions a viewer can take on that member. setData fills the
 * labels, all tinted by the member's online state, and decides whether the management button
 * appears. The first time the cell is used, setData also builds a four-button popup whose NGUI
 * UIButtonMessage components call handlers on this cell by name. The handlers read the member
 * stored by the latest setData, so the popup built once serves every member later shown in the
 * cell. They open a chat, send a friend invite, start a mail, or request the member's info from
 * the server. The management button opens GuildOptPanel for the stored member.
 */
using com.obrevel.xy.modules.guild.dto;
using UnityEngine;

public class GuildMemberCell : MonoBehaviour
{

	public UISprite genderSprite;
    public UILabel namelbl;
    public UILabel lvlbl;
    public UILabel positionlbl;
    public UILabel weekContributionlbl;
    public UILabel lastLoginTimelbl;
    public UIPanel playerControlPanel;
    public UITable itemTable;
    public UISprite selectBg;
    public UIButton optBtn;
    public GuildOptPanel guildOptPane;

    /// <summary>
    /// Loaded once in Awake. AddItemInTable does nothing while it is null, so a failed load leaves
    /// the popup empty.
    /// </summary>
    private GameObject itemPrefab;
    private System.Collections.Generic.List<GameObject> _itemObjs;
    /// <summary>
    /// Localised once when the class is first used. AddItemInTable compares its argument against
    /// these values to pick each button's name and handler.
    /// </summary>
    private static readonly string talk = I18nMessagesManager.gettext("私聊");
    private static readonly string addFirend = I18nMessagesManager.gettext("添加好友");
    private static readonly string mail = I18nMessagesManager.gettext("发邮件");
    private static readonly string info = I18nMessagesManager.gettext("查看资料");

    private GuildPlayerDto _playerDto;

    private void Awake()
    {
        if (itemPrefab == null)
        {
            itemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/GuildMemberItemBtn") as GameObject;
        }
    }

    public void setData(GuildPlayerDto playerDto)
    {
        if (_itemObjs == null)
        {
            _itemObjs = new System.Collections.Generic.List<GameObject>();
        }
        // Any operation panel left open for the previous member is closed before the cell is
        // reused.
        guildOptPane.Close();
        _playerDto = playerDto;
        if (playerDto.gender == 0)
        {
            genderSprite.spriteName = "nv";
        }
        else
        {
            genderSprite.spriteName = "nan";
        }
        // The button appears only when the viewer holds at least one of the transfer, appoint or
        // expel rights, the member is someone else, and the member's position number is strictly
        // greater than the viewer's. Example: a viewer at position 2 with the appoint right sees
        // the button for a member at 3 but not for another member at 2.
        bool optBtnEnabled = GuildModel.Instance.getSelf().playerPosition.isTransferBoss == 1;
        optBtnEnabled = optBtnEnabled || (GuildModel.Instance.getSelf().playerPosition.isAppointPosition == 1);
        optBtnEnabled = optBtnEnabled || (GuildModel.Instance.getSelf().playerPosition.isExpel == 1);
        optBtnEnabled = optBtnEnabled && (_playerDto.playerId != PlayerModel.Instance.GetPlayerId());
        optBtnEnabled = optBtnEnabled && (_playerDto.position > GuildModel.Instance.getSelf().position);

        NGUITools.SetActiveSelf(optBtn.gameObject, optBtnEnabled);
        NGUITools.SetActiveSelf(playerControlPanel.gameObject, false);
        NGUITools.SetActiveSelf(selectBg.gameObject, false);
        NGUITools.SetActiveSelf(gameObject, true);
        namelbl.text = creatTxt(playerDto.nickName);
        lvlbl.text = creatTxt(playerDto.grade.ToString());
        // Positions 1 to 4 each get their own label. Any other value, including 0 or 5, falls to
        // the last one.
        if (playerDto.position == 1)
        {
            positionlbl.text = creatTxt(I18nMessagesManager.gettext("帮主"));
        }
        else if (playerDto.position == 2)
        {
            positionlbl.text = creatTxt(I18nMessagesManager.gettext("长老"));
        }
        else if (playerDto.position == 3)
        {
            positionlbl.text = creatTxt(I18nMessagesManager.gettext("堂主"));
        }
        else if (playerDto.position == 4)
        {
            positionlbl.text = creatTxt(I18nMessagesManager.gettext("香主"));
        }
        else
        {
            positionlbl.text = creatTxt(I18nMessagesManager.gettext("帮众"));
        }
        weekContributionlbl.text = creatTxt(playerDto.weekContribution.ToString());
        handleLastLoginTime();
        // The popup buttons don't depend on the member, so they are built only on the cell's first
        // setData and kept by later calls.
        if (_itemObjs.Count == 0)
        {
            System.Collections.Generic.List<string> strlist = new System.Collections.Generic.List<string>();
            strlist.Add(talk);
            strlist.Add(addFirend);
            strlist.Add(mail);
            strlist.Add(info);

            // With four entries, the first gets the up background, the last gets the down one, and
            // the middle two keep the default centre.
            for (int i = 0, count = strlist.Count; i < count; i++)
            {
                // 按钮背景设置
                if (i == 0)
                {
                    AddItemInTable(strlist[i], "up");
                }
                else if (i == (count - 1))
                {
                    AddItemInTable(strlist[i], "down");
                }
                else
                {
                    AddItemInTable(strlist[i]);
                }
            }
            // Asks the table to lay the newly added buttons out again.
            itemTable.repositionNow = true;
        }

    }

    /// <summary>
    /// Only an online or offline label is shown; no time value is read from the member.
    /// </summary>
    private void handleLastLoginTime()
    {
        if (_playerDto.hasOnline)
        {
            lastLoginTimelbl.text = creatTxt(I18nMessagesManager.gettext("在线"));
        }
        else
        {
            lastLoginTimelbl.text = creatTxt(I18nMessagesManager.gettext("离线"));
        }
    }

    /// <summary>
    /// Every label in the row uses the same tint: FFFFFF for an online member and 808080 otherwise,
    /// so a whole offline row shares one colour.
    /// </summary>
    private string creatTxt(string str)
    {
        if (_playerDto.hasOnline)
        {
            return AppUtils.createColorText(str, "FFFFFF");
        }
        return AppUtils.createColorText(str, "808080");
    }

    /// <summary>
    /// Adds one popup button and wires it up. Its UIButtonMessage target is this cell and its
    /// functionName is the handler matching str, so a click calls, for example, OnTalkBtn on this
    /// cell. A str matching none of the four values gets a button whose label and handler are left
    /// as in the prefab.
    /// </summary>
    private void AddItemInTable(string str, string bgSpriteName = "centre")
    {
        if (itemPrefab == null)
        {
            return;
        }
        GameObject item = NGUITools.AddChild(itemTable.gameObject, itemPrefab);
        _itemObjs.Add(item);
        UIButtonMessage msg = item.GetComponent<UIButtonMessage>();
        UISprite bgSprite = item.transform.Find("BgSprite").GetComponent<UISprite>();
        UILabel itemLbl = item.transform.Find("Label").GetComponent<UILabel>();
        bgSprite.spriteName = bgSpriteName;

        if (itemLbl == null)
        {
            return;
        }
        msg.target = gameObject;
        if (msg == null)
        {
            return;
        }
        if (item == null)
        {
            return;
        }
        if (str == addFirend)
        {
            itemLbl.text = addFirend;
            item.name = "1_AddFriendButton";
            msg.functionName = "OnAddFriendBtn";
        }
        else if (str == talk)
        {
            itemLbl.text = talk;
            item.name = "2_TalkBtn";
            msg.functionName = "OnTalkBtn";
        }
        else if (str == mail)
        {
            itemLbl.text = mail;
            item.name = "3_Mail";
            msg.functionName = "OnMailBtn";
        }
        else if (str == info)
        {
            itemLbl.text = info;
            item.name = "3_Info";
            msg.functionName = "OnInfoBtn";
        }
    }

    public void setSelect(bool b)
    {
    }

	static ServiceRequestAction.CallbackDelegate og;

    /// <summary>
    /// Each popup handler first hides the popup and its highlight, then acts on the stored member.
    /// </summary>
    public void OnAddFriendBtn()
    {
        NGUITools.SetActiveSelf(selectBg.gameObject, false);
        NGUITools.SetActiveSelf(playerControlPanel.gameObject, false);
        FriendModel.Instance.inviteByNickname(_playerDto.nickName);
    }

    public void OnTalkBtn()
    {
        NGUITools.SetActiveSelf(selectBg.gameObject, false);
        NGUITools.SetActiveSelf(playerControlPanel.gameObject, false);
        ProxyChatPanelModule.Open(_playerDto.nickName, _playerDto.playerId);
    }

    public void OnMailBtn()
    {
        NGUITools.SetActiveSelf(selectBg.gameObject, false);
        NGUITools.SetActiveSelf(playerControlPanel.gameObject, false);
        ProxyFriendInfoModuel.OpenSendMail(_playerDto.nickName);
    }

    public void OnInfoBtn()
    {
        NGUITools.SetActiveSelf(selectBg.gameObject, false);
        NGUITools.SetActiveSelf(playerControlPanel.gameObject, false);
        // Asks the server for the viewer's relation to this member. The reply is cast with as, so
        // a response of any other type reaches OpenInfo as null.
        ServiceRequestAction.requestServer(com.obrevel.xy.services.GuildService.getFriendRelation(_playerDto.playerId), I18nMessagesManager.gettext("帮众信息"),
        delegate(cn.gecko.broadcast.GeneralResponse e)
        {
            com.obrevel.xy.modules.friend.dto.FriendRelationDto data = e as com.obrevel.xy.modules.friend.dto.FriendRelationDto;
            ProxyFriendInfoModuel.OpenInfo(data);
        });
    }

    public void Hide()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    public void OnClosePlayerControlPanel()
    {
        NGUITools.SetActiveSelf(selectBg.gameObject, false);
        NGUITools.SetActiveSelf(playerControlPanel.gameObject, false);
    }

    /// <summary>
    /// The popup never opens on the viewer's own row.
    /// </summary>
    void OnNameClick()
    {
        if (_playerDto.playerId != PlayerModel.Instance.GetPlayerId())
        {
            NGUITools.SetActiveSelf(selectBg.gameObject, true);
            NGUITools.SetActiveSelf(playerControlPanel.gameObject, true);
        }
    }

    void OnOperatingBtn()
    {
        // Opens for any other member, or on the viewer's own row when the viewer is the guild
        // boss. The option cells then decide which actions are clickable.
        if (_playerDto.playerId != PlayerModel.Instance.GetPlayerId() || GuildModel.Instance.isBoss())
        {
            guildOptPane.Open(_playerDto);
        }
    }
}
