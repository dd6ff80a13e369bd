/*
 * Shows a PvP battle report with the current player on the left and the opponent on the right.
 * setData stores the report, the video and the result in fields before calling setSelf and
 * setEnemy, because both read this._battleResult, curGameVideo and _dto rather than only their
 * arguments. The result is mirrored across the two sides: a win on one side means "final" and a
 * grey portrait on the other. The title and share options depend on the concrete GameVideo
 * subtype, and reward text comes from the PlayerGameReport entries. SetLbl runs last and rewrites
 * the reward labels for escort videos.
 */
using UnityEngine;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.dto;

public class PvPGameReportController : MonoBehaviour
{
	public UISprite titleSprite;

	public UILabel lhsNamelbl;
	public UILabel lhsLvlbl;
	public UITexture lhsPicture;
	public UISprite lhsResult;

	public UILabel rhsNamelbl;
	public UILabel rhsLvlbl;
	public UITexture rhsPicture;
	public UISprite rhsResult;

	public UILabel selfSliverLbl;
	public UILabel otheSliverrLbl;

    public GameObject button_petCapture;
    public GameObject button_upgrade;

    public SNSShareController SNSShare;

	private GameReport _dto;
	private BattleCommand.Command _battleResult;

    /// <summary>
    /// The chosen left and right contingents, kept for JudgeRobEscortByPlayerGrade.
    /// </summary>
    private ContingentDto _self;
    private ContingentDto _enemy;

    private GameVideo curGameVideo;

	public void setData(GameReport dto, BattleCommand.Command battleResult,GameVideo gameVideo)
	{
        this._dto = dto;
        this.curGameVideo = gameVideo;
        this._battleResult = battleResult;

        this.setTitle(gameVideo);

        ContingentDto contingent1;
        ContingentDto contingent2;

        

        //我放前面
        if (gameVideo.AContingent.playerId == PlayerModel.Instance.GetPlayerId())
        {
            // The contingent whose playerId matches the current player goes on the left. When
            // neither matches, A stays left and B right.
            contingent1 = gameVideo.AContingent;
            contingent2 = gameVideo.BContingent;
        }//放前面
        else if (gameVideo.BContingent.playerId == PlayerModel.Instance.GetPlayerId())
        {
            contingent1 = gameVideo.BContingent;
            contingent2 = gameVideo.AContingent;
        }//不知谁是我  那就放前面了
        else
        {
            contingent1 = gameVideo.AContingent;
            contingent2 = gameVideo.BContingent;
        }

        _self = contingent1;
        _enemy = contingent2;

        // This runs after the three fields above are set. setSelf may also make the share control
        // visible and the upgrade and capture buttons active.
        setSelf(contingent1.nickname, contingent1.grade, contingent1.gender, battleResult);


        setEnemy(contingent2.nickname, contingent2.grade, contingent2.gender, battleResult);


        // Called after setSelf and setEnemy so that its escort text replaces theirs.
        SetLbl(gameVideo);


        //设置社交相机
        Camera camera = null;
        // In tool mode the camera is looked up by the name PreviewCamera; otherwise the UI camera
        // is used. The share control's UIAnchor positions itself against whichever camera is
        // found.
        if (WindowManager.isToolUse == true)
        {
            camera = GameObject.Find ("PreviewCamera").camera;
        }
        else
        {
            camera = LayerManager.Instance.getUICamera();
        }

        UIAnchor uia = SNSShare.GetComponent<UIAnchor>();
        if (uia != null)
        {
            uia.uiCamera = camera;
        }

    }

    private void setTitle(GameVideo gameVideo)
    {
        //战斗结果
        if (gameVideo is com.obrevel.xy.modules.challenge.model.ChallengeGameVideo)
        {
            // A video of none of these types leaves the title sprite unchanged.
            titleSprite.spriteName = "challengeTitle";
        }
        else if (gameVideo is com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo)
        {
            titleSprite.spriteName = "escortTitle";
        }
        else if (gameVideo is com.obrevel.xy.modules.challenge.dto.PvpInviteGameVideo) 
        {
            titleSprite.spriteName = "PvpInviteGameTitle";
        }
        else if (gameVideo is com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo)
        {
            titleSprite.spriteName = "CrossPvpGameTitle";
        }
        else if (gameVideo is com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo)
        {
            titleSprite.spriteName = "GuildBattlePvpGameTitle";
        }
        
    }

	/// <summary>
	/// Fills the left side. The portrait follows gender: 0 loads nvzhu and any other value loads
	/// nanzhu, and a loss swaps in the gray variant of the same portrait.
	/// </summary>
	private void setSelf(string name, int lv, int gender, BattleCommand.Command battleResult)
	{
        this.lhsNamelbl.text = name;
        this.lhsLvlbl.text = "Lv" + lv;
        if (gender == 0)
        {
            this.lhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nvzhu", "png") as Texture2D;
        }
        else
        {
            this.lhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nanzhu", "png") as Texture2D;
        }

        if (this._battleResult == BattleCommand.Command.BATTLE_WIN)
        {
            this.lhsResult.spriteName = "win";

            // Share control on a win: a challenge win shows it only when the report holds the
            // current player, passing their challengeRank. An escort win shows it with no rank, an
            // invite win hides it, and other types leave it as it was.
            if (curGameVideo is com.obrevel.xy.modules.challenge.model.ChallengeGameVideo)
            {
                if (_dto != null)
                {
                    foreach (PlayerGameReport report in _dto.reports)
                    {
                        if (report.playerDto.id == PlayerModel.Instance.GetPlayer().id)
                        {
                            SNSShare.SetVisible(true);

                            SNSShare.SetClientIden("PVP", report.challengeRank.ToString());
                            break;
                        }
                    }
                }
            }
            else if (curGameVideo is com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo)
            {
                SNSShare.SetVisible(true);

                SNSShare.SetClientIden("INTERCEPT", null);
            }
            else if (curGameVideo is com.obrevel.xy.modules.challenge.dto.PvpInviteGameVideo)
            {
                SNSShare.SetVisible(false);
            }
        }
        else if (this._battleResult == BattleCommand.Command.BATTLE_LOST)
        {
            //失败  不分享
            NGUITools.SetActiveSelf(SNSShare.gameObject, false);


            // A loss hides the share object outright. Each shortcut button is activated only if
            // its function permission passes. Neither button is deactivated here, so otherwise
            // they keep their current state.
            this.lhsResult.spriteName = "final";
            if (gender == 0)
            {
                this.lhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nvzhugray", "png") as Texture2D;
            }
            else
            {
                this.lhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nanzhugray", "png") as Texture2D;
            }


            //需要加到强化的面板中
            if (FunctionPermissionConst.intensify(false))
            {
                NGUITools.SetActiveSelf(button_upgrade, true);
            }

            if (FunctionPermissionConst.liangYiMen(false))
            {
                NGUITools.SetActiveSelf(button_petCapture, true);
            }
        }
        else
        {
            this.lhsResult.spriteName = "drow";
        }


        // Reward text is only built for challenge, cross and guild battle videos, and only from
        // the report whose player id matches. With no match, selfSliverLbl is left untouched.
        if (curGameVideo is com.obrevel.xy.modules.challenge.model.ChallengeGameVideo
            || curGameVideo is com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo
            || curGameVideo is com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo)
        {
            if (_dto != null)
            {
                foreach (PlayerGameReport report in _dto.reports)
                {
                    //奖励
                    if (report.playerDto.id == PlayerModel.Instance.GetPlayer().id)
                    {
                        string tempStr = string.Empty;


                        bool existPlayerGrade = false; //人物属性
                        bool existPetGrade = false;  //宠物属性

                        foreach (ItemDto item in report.items)
                        {
                            // Positive counts get a plus sign and others are shown as they are: 30
                            // becomes "+30", -5 stays "-5" and 0 shows "0", all in green.
                            if (item.itemCount > 0)
                            {
                                tempStr += AppUtils.toText("{} {} \n", item.item.name, ("+" + item.itemCount).createColorText("22ff00"));
                            }
                            else
                            {
                                tempStr += AppUtils.toText("{} {} \n", item.item.name, item.itemCount.ToString().createColorText("22ff00"));
                            }
                        

                            // Item ids 4 and 6 are tracked only to know which of the two
                            // experience lines below to add.
                            if (item.itemId == 4)
                            {
                                existPlayerGrade = true; //人物属性
                            }
                            if (item.itemId == 6)
                            {
                                existPetGrade = true;  //宠物属性
                            }
                        }

                        #region 补充人物经验    和    宠物经验

                        // On a challenge win, each missing id adds a green zero-experience line,
                        // so a report with neither item 4 nor item 6 ends with both lines.
                        if (battleResult == BattleCommand.Command.BATTLE_WIN 
                            && curGameVideo is com.obrevel.xy.modules.challenge.model.ChallengeGameVideo)
                        {
                            if (!existPlayerGrade)
                            {
                                tempStr += "人物经验：0（满级）\n".gettext().createColorText("22ff00");
                            }

                            if (!existPetGrade)
                            {
                                tempStr += "宠物经验：0（满级）\n".gettext().createColorText("22ff00");
                            }
                        }

                        #endregion

                        this.selfSliverLbl.text = tempStr;
                    }
                }
            }
        }
	}

	/// <summary>
	/// Mirrors setSelf for the right side: the opponent's result is the reverse of
	/// this._battleResult, and a win for the player greys the opponent's portrait. A draw shows
	/// "drow" on both sides.
	/// </summary>
	private void setEnemy(string name, int lv, int gender, BattleCommand.Command battleResult)
	{
        this.rhsNamelbl.text = name;
        this.rhsLvlbl.text = "Lv" + lv;
        if (gender == 0)
        {
            this.rhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nvzhu", "png") as Texture2D;
        }
        else
        {
            this.rhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nanzhu", "png") as Texture2D;
        }

        if (this._battleResult == BattleCommand.Command.BATTLE_WIN)
        {
            this.rhsResult.spriteName = "final";

            if (gender == 0)
            {
                this.rhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nvzhugray", "png") as Texture2D;
            }
            else
            {
                this.rhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nanzhugray", "png") as Texture2D;
            }
        }
        else if (this._battleResult == BattleCommand.Command.BATTLE_LOST)
        {
            this.rhsResult.spriteName = "win";
        }
        else
        {
            this.rhsResult.spriteName = "drow";
        }


        if (curGameVideo is com.obrevel.xy.modules.challenge.model.ChallengeGameVideo
            || curGameVideo is com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo
            || curGameVideo is com.obrevel.xy.modules.guild.GuildBattlePvpGameVideo)
        {
            if (_dto != null)
            {
                //奖励
                foreach (PlayerGameReport report in _dto.reports)
                {
                    // Every report not belonging to the current player overwrites otheSliverrLbl,
                    // so with several such reports the last one in the list is shown.
                    if (report.playerDto.id != PlayerModel.Instance.GetPlayer().id)
                    {
                        string tempStr = string.Empty;
                        foreach (ItemDto item in report.items)
                        {
                            if (item.itemCount > 0)
                            {
                                tempStr += AppUtils.toText("{} {} \n", item.item.name, ("+" + item.itemCount).createColorText("22ff00"));
                            }
                            else
                            {
                                tempStr += AppUtils.toText("{} {} \n", item.item.name, item.itemCount.ToString().createColorText("22ff00"));
                            }

                            
                        }
                        otheSliverrLbl.text = tempStr;
                    }
                }
            }
        }
	}

	public void OnClose()
	{
        // Unlike the boss report, no scene dto is passed to BattleDestroy.
        ProxyBattleReportModule.ClosePvP();

        //关闭 战报界面 
        BattleManager.Instance.BattleDestroy(this._battleResult);

	}

    //宠物捕获点击
    public void OnPetCaptureClick()
    {

        //关闭 战报界面 
        OnClose();

        //要开启打开宠物合成界面，所以这里不用初始取物命令
        ProxyBattleReportModule.prepareSkipScene(true);

        // The report is closed and the skip-scene flag is set before the draw module opens,
        // passing recoveryView to it.
        ProxyPetDrawModule.Open(ProxyBattleReportModule.recoveryView);
    }

    //强化装备点击
    public void OnUpgradeClick()
    {
        //关闭 战报界面 
        OnClose();

        // Uses the same close-then-prepare order as pet capture, with false instead of true,
        // before opening the equipment intensify window.
        ProxyBattleReportModule.prepareSkipScene(false);

        //打开强化
        ProxyMainModule.OpenIntensifyEquip();

    }


    /// <summary>
    /// Only escort videos are handled; any other type keeps the labels set by setSelf and setEnemy.
    /// Unlike those methods, this one reads _dto without a null check, so escort videos need a
    /// report.
    /// </summary>
    private void SetLbl(GameVideo gameVideo)
    {
        if (gameVideo is com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo)
        {
            // When the current player created the video, a loss clears both labels and a win lists
            // the player's own items on the left and clears the right. When someone else created
            // it, a win clears both labels and a loss lists the other side's items on the right.
            if (PlayerModel.Instance.GetPlayerId () == gameVideo.createId)
            {
                if (_battleResult == BattleCommand.Command.BATTLE_LOST)
                {
                    selfSliverLbl.text = string.Empty;
                    otheSliverrLbl.text = string.Empty;
                }
                else if (_battleResult == BattleCommand.Command.BATTLE_WIN)
                {
                    foreach (PlayerGameReport report in _dto.reports)
                    {
                        if (report.playerDto.id == PlayerModel.Instance.GetPlayerId())
                        {
                            otheSliverrLbl.text = string.Empty;

                            string tempStr = string.Empty;
                            foreach (ItemDto item in report.items)
                            {
                                // Items use NGUI colour tags, so 12 of an item reads as its name
                                // followed by a green "+ 12". Every count gets the plus sign,
                                // whatever its value.
                                tempStr += AppUtils.toText("{} [2aff00]+ {}[-]\n", item.item.name, item.itemCount.ToString());
                            }
                            selfSliverLbl.text = tempStr;
                        }
                    }
                }
            }
            else
            {
                if (_battleResult == BattleCommand.Command.BATTLE_WIN)
                {
                    selfSliverLbl.text = string.Empty;
                    otheSliverrLbl.text = string.Empty;
                }
                else if (_battleResult == BattleCommand.Command.BATTLE_LOST)
                {
                    foreach (PlayerGameReport report in _dto.reports)
                    {
                        if (report.playerDto.id != PlayerModel.Instance.GetPlayerId())
                        {
                            selfSliverLbl.text = string.Empty;

                            string tempStr = string.Empty;
                            foreach (ItemDto item in report.items)
                            {
                                tempStr += AppUtils.toText("{} [2aff00]+ {}[-]\n", item.item.name, item.itemCount.ToString());
                            }
                            otheSliverrLbl.text = tempStr;
                        }
                    }
                }
            }
        }
    }

    //抢在前面的评判依据是玩家2的等级大于等于玩家1的等级
    //是否能抢   第一个条件是玩家人物等级 第二个条件是玩家状态
    private bool JudgeRobEscortByPlayerGrade()
    {
        // With either side unset, the answer is false. During an escort it is true only when the
        // player's grade is at least the enemy's; otherwise it is true only when the player's
        // grade is at most the enemy's. Example: grades 40 and 38 give true while escorting and
        // false otherwise.
        if (_self != null && _enemy != null)
        {
            if (MissionGuidePathFinder.Instance.InEscortMark) //在押镖途中
            {
                if (_self.grade >= _enemy.grade)
                {
                    return true;
                }
                return false;
            }
            if (_self.grade > _enemy.grade)
            {
                return false;
            }
            return true;
        }
        return false;
    }
}
