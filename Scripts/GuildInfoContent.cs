/*
 * Shows the player's own guild on a tab, reading everything from GuildModel: name, grade, assets,
 * member count, members grouped by position, the notice and the player's total contribution.
 * InitView subscribes setGuildInfo to OnGuildInfoUpDate and draws once, so later model updates
 * redraw the tab. Destroy removes that handler and the input validator before destroying the
 * object. The action handlers open confirm windows and call GuildModel to upgrade, dismiss, leave
 * or update the notice. Notice length is weighted: 2 for each character IsHasChZN matches and 1
 * for any other, against a limit of 100.
 */
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.services;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.scene.dto;

public class GuildInfoContent : BaseTabContentView
{
    public UILabel namelbl;
    public UILabel lvlbl;
    public UILabel assetslbl;
    public UILabel numlbl;
    public UILabel playerLv1lbl;
    public UILabel playerLv2lbl;
    public UILabel playerLv3lbl;
    public UILabel playerLv4lbl;
    public UILabel contributionlbl;

    public UILabel noticelbl;

    public UIPanel modifyNoticePanel;
    public UIInput newNoticeInput;
    public UILabel newNoticelbl;

    public UIButton upGradeBtn;
    public UIButton updateNoticeBtn;
    public UIButton leaveBtn;
    public UILabel leaveBtnlbl;

    public UILabel countlbl;


    /// <summary>
    /// Starts with the notice editor hidden and attaches cnValidator to the notice input. Destroy
    /// detaches it with a new delegate for the same method, which C# delegate equality matches.
    /// </summary>
    void Start()
    {
        NGUITools.SetActive(modifyNoticePanel.gameObject, false);
        newNoticeInput.validator += new UIInput.Validator(cnValidator);
    }

    /// <summary>
    /// The handler added here is removed in Destroy. Drawing straight away fills the labels without
    /// waiting for the first update event.
    /// </summary>
    public override void InitView(string tabType)
    {
        GuildModel.Instance.OnGuildInfoUpDate += setGuildInfo;
        setGuildInfo();
    }

    /// <summary>
    /// Rebuilds every label from the current model. It runs again on each OnGuildInfoUpDate, so
    /// each call overwrites the previous values.
    /// </summary>
    private void setGuildInfo()
    {
        GuildDto myGuild = GuildModel.Instance.getMyGuildInfo();
        namelbl.text = myGuild.guildName;
        lvlbl.text = AppUtils.toText(I18nMessagesManager.gettext("帮会等级： {} 级"), AppUtils.createColorText(myGuild.grade.ToString(), "FFFFFF"));
        assetslbl.text = AppUtils.toText(I18nMessagesManager.gettext("帮会资金： {}"), AppUtils.createColorText(myGuild.assets.ToString(), "FFFFFF"));

        // With no player list, the member count shows 0 and the four position labels keep whatever
        // text they had.
        if (myGuild.players != null)
        {
            numlbl.text = AppUtils.toText(I18nMessagesManager.gettext("成员数量： {}"), AppUtils.createColorText(myGuild.players.Count.ToString() + " / " + myGuild.capacity.ToString(), "FFFFFF"));

            string player1 = string.Empty;
            string player2 = string.Empty;
            string player3 = string.Empty;
            string player4 = string.Empty;

            // Groups nicknames by position 1 to 4, each followed by a comma. Members with any
            // other position appear in no label.
            for (int i = 0; i < myGuild.players.Count; ++i)
            {
                GuildPlayerDto player = myGuild.players[i];
                if (player.position == 1)
                {
                    player1 += player.nickName + ",";
                }
                else if (player.position == 2)
                {
                    player2 += player.nickName + ",";
                }
                else if (player.position == 3)
                {
                    player3 += player.nickName + ",";
                }
                else if (player.position == 4)
                {
                    player4 += player.nickName + ",";
                }
            }

            // Drops the trailing comma: two position-2 members "A" and "B" build "A,B,", which
            // becomes "A,B". An empty group stays empty.
            if (!string.IsNullOrEmpty(player1))
                player1 = player1.Substring(0, player1.Length - 1);

            if (!string.IsNullOrEmpty(player2))
                player2 = player2.Substring(0, player2.Length - 1);

            if (!string.IsNullOrEmpty(player3))
                player3 = player3.Substring(0, player3.Length - 1);

            if (!string.IsNullOrEmpty(player4))
                player4 = player4.Substring(0, player4.Length - 1);

            playerLv1lbl.text = player1;
            playerLv2lbl.text = player2;
            playerLv3lbl.text = player3;
            playerLv4lbl.text = player4;
        }
        else
        {
            numlbl.text = AppUtils.toText(I18nMessagesManager.gettext("成员数量： {}"), AppUtils.createColorText("0" + " / " + myGuild.capacity.ToString(), "FFFFFF"));
        }

        // self and its playerPosition are dereferenced below without a null check.
        GuildPlayerDto self = GuildModel.Instance.getSelf();

        // The upgrade button shows only when the position allows upgrading (isUpGrade == 1) and a
        // GuildUpGrade entry exists for grade + 1. At the top grade there is no such entry, so the
        // button is hidden.
        GuildUpGrade nextLevel = DataCache.getDtoByCls<GuildUpGrade>(myGuild.grade + 1);
        NGUITools.SetActive(upGradeBtn.gameObject, self.playerPosition.isUpGrade == 1 && nextLevel != null);
        NGUITools.SetActive(updateNoticeBtn.gameObject, self.playerPosition.isUpNotice == 1);

        // When isOnlyOne holds, the same button dismisses the guild instead of leaving it. OnLeave
        // makes the same check.
        if (GuildModel.Instance.isOnlyOne())
        {
            leaveBtnlbl.text = I18nMessagesManager.gettext("解散帮会");
        }
        else
        {
            leaveBtnlbl.text = I18nMessagesManager.gettext("退出帮会");
        }

        noticelbl.text = myGuild.notice;

        contributionlbl.text = AppUtils.toText(I18nMessagesManager.gettext("个人总贡献： {}"), AppUtils.createColorText(self.contributionTotal.ToString(), "FFFFFF"));
    }

    /// <summary>
    /// Looks up the entry for grade + 1 and stops with a tip when none exists. Otherwise it asks
    /// for confirmation, showing the cost in green if current assets cover it and red if not.
    /// </summary>
    private void OnGuildUpGrade()
    {
        string des;
        int level = GuildModel.Instance.getMyGuildInfo().grade + 1;
        GuildUpGrade nextLevel = DataCache.getDtoByCls<GuildUpGrade>(level);
        if (nextLevel == null)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("帮会等级已经满级"));
            return;
        }

        if (nextLevel.consumeGuildAssets <= GuildModel.Instance.getMyGuildInfo().assets)
            des = AppUtils.toText(I18nMessagesManager.gettext("升级{}级需要{}帮会资金,您确认要升级帮会吗?"), AppUtils.createColorText(level.ToString(), "C6A300"), AppUtils.createColorText(nextLevel.consumeGuildAssets.ToString(), "00FF00"));
        else
            des = AppUtils.toText(I18nMessagesManager.gettext("升级{}级需要{}帮会资金,您确认要升级帮会吗?"), AppUtils.createColorText(level.ToString(), "C6A300"), AppUtils.createColorText(nextLevel.consumeGuildAssets.ToString(), "FF0000"));

        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("升级帮会"), des, I18nMessagesManager.gettext("升级"), delegate {
            // Assets are read again when the player confirms, so the check uses the value at that
            // moment rather than when the window opened.
            if (nextLevel.consumeGuildAssets <= GuildModel.Instance.getMyGuildInfo().assets)
                GuildModel.Instance.guildUpGrade();
            else
                TipManager.AddRedTip(I18nMessagesManager.gettext("帮会资金不足"));
        });
    }

    /// <summary>
    /// Handles three cases: the only member is asked to confirm dismissal, the boss (isBoss) only
    /// gets a tip, and anyone else is asked to confirm leaving.
    /// </summary>
    private void OnLeave()
    {
        if (GuildModel.Instance.isOnlyOne())
        {
            WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("解散帮会"), AppUtils.toText(I18nMessagesManager.gettext("您确定要解散帮会【{}】吗？"), GuildModel.Instance.getMyGuildInfo().guildName), I18nMessagesManager.gettext("解散"), delegate {
                GuildModel.Instance.dismissGuild();
            });
        }
        else if (GuildModel.Instance.isBoss())
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("帮主需移交职位才可离开"));
        }
        else
        {
            WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("离开帮会"), I18nMessagesManager.gettext("离开帮会将放弃当前帮会任务，损失20%贡献值，24小时后才可再次加入帮会。是否确定离开？"), I18nMessagesManager.gettext("确定"), delegate {
                GuildModel.Instance.leaveGuild();
            });
        }
    }

    /// <summary>
    /// Fills the editor with the current notice, or with a prompt text when the notice is null or
    /// empty, then shows the weighted length. The prompt text is counted as well.
    /// </summary>
    private void OnShowUpdateNotice()
    {
        if( string.IsNullOrEmpty(GuildModel.Instance.getMyGuildInfo().notice) )
        {
            newNoticelbl.text = I18nMessagesManager.gettext("请输入公告");
        }
        else
        {
            newNoticelbl.text = GuildModel.Instance.getMyGuildInfo().notice;
        }
        
        NGUITools.SetActive(modifyNoticePanel.gameObject, true);
        // Weighted count: "ab" plus one IsHasChZN character totals 1 + 1 + 2 = 4, shown as 4/100.
        char[] chars = newNoticelbl.text.ToCharArray();
        int count = 0;
        for (int i = 0; i < chars.Length; i++)
        {
            if (AppUtils.IsHasChZN(chars[i].ToString()))
            {
                count = count + 2;
            }
            else if (AppUtils.IsHasEngAndFigure(chars[i].ToString()))
            {
                count = count + 1;
            }
            else
            {
                count = count + 1;
            }
        }
        countlbl.text = AppUtils.toText("{}/100", count.ToString());
    }

    /// <summary>
    /// Recounts the edited text with the same weights and refuses to send it when the total is
    /// above 100.
    /// </summary>
    private void OnUpdateNotice()
    {
        
        char[] chars = newNoticelbl.text.ToCharArray();
        int count = 0;
        for (int i = 0; i < chars.Length; i++)
        {
            if (AppUtils.IsHasChZN(chars[i].ToString()))
            {
                count = count + 2;
            }
            else if (AppUtils.IsHasEngAndFigure(chars[i].ToString()))
            {
                count = count + 1;
            }
            else
            {
                count = count + 1;
            }
        }
        if (count > 100)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("公告需要更简短一点"));
            return;
        }
        // The editor closes before the request is sent, and updateNotice runs as the request's
        // callback.
        NGUITools.SetActive(modifyNoticePanel.gameObject, false);
        GuildModel.Instance.updateNotice(newNoticelbl.text, updateNotice);
    }

    private void OnCloseUpdateNotice()
    {
        NGUITools.SetActive(modifyNoticePanel.gameObject, false);
    }

    /// <summary>
    /// Ignores its argument and shows the notice held in GuildModel.
    /// </summary>
    private void updateNotice(string notice)
    {
        noticelbl.text = GuildModel.Instance.getMyGuildInfo().notice;
    }

    /// <summary>
    /// NGUI input validator: returning (char)0 discards the typed character, and returning nextChar
    /// accepts it.
    /// </summary>
    private char cnValidator(string curText, char nextChar)
    {
        {
            // A character with no glyph in the input label's bitmap font is rejected with a tip,
            // so only characters the font can draw are entered.
            BMGlyph bMGlyph = newNoticeInput.label.font.bmFont.GetGlyph(nextChar);

            if (bMGlyph == null)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("请输入简体中文,字母,数字"));
                return (char)0;
            }
        }

        {
            // Keeps the count label current while typing, counting the text currently shown in
            // newNoticelbl.
            char[] chars = newNoticelbl.text.ToCharArray();
            int count = 0;
            for (int i = 0; i < chars.Length; i++)
            {
                if (AppUtils.IsHasChZN(chars[i].ToString()))
                {
                    count = count + 2;
                }
                else if (AppUtils.IsHasEngAndFigure(chars[i].ToString()))
                {
                    count = count + 1;
                }
                else
                {
                    count = count + 1;
                }
            }
            countlbl.text = AppUtils.toText("{}/100", count.ToString());
        }
        return nextChar;
    }

    private void OnGuildShopBtn()
    {
        ProxyShopModule.Open(100011,-23);
    }

    /// <summary>
    /// Enters the guild scene after three checks, in order: the current scene id is not
    /// guildSceneId, escort mode is off, and the player has a guild with info available.
    /// </summary>
    private void OnGoGuildSceneBtn()
    {
        if( WorldManager.Instance.getWorldModel().GetSceneDto().id == GuildModel.Instance.getMyGuildInfo().guildSceneId )
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("您已经在帮会领地"));
            return;
        }

        if (MissionGuidePathFinder.Instance.InEscortMark == true)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("您正在问途，无法传送"));
            return;
        }

        if( PlayerModel.Instance.hasGuild() && GuildModel.Instance.getMyGuildInfo() != null)
        {
            // The main module is closed before the request is sent. The response is cast to
            // SceneDto and passed to EnterWithSceneDto.
            ProxyMainModule.Close();
            ServiceRequestAction.requestServer(
                GuildService.corpsEnter(),
                I18nMessagesManager.gettext("离开帮会领地"),
                (e) =>
                {
                    SceneDto dto = e as SceneDto;
                    WorldManager.Instance.EnterWithSceneDto(dto, -1);
                }
            );
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("您当前没有加入帮会"));
        }
    }
    /// <summary>
    /// Undoes what Start and InitView attached, then destroys this game object.
    /// </summary>
    public override void Destroy()
    {

        newNoticeInput.validator -= new UIInput.Validator(cnValidator);
        GuildModel.Instance.OnGuildInfoUpDate -= setGuildInfo;
        NGUITools.Destroy(gameObject);
    }

    private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(16);
    }
}
