/*
 * Keeps a client-side cache of the local player's guild in a singleton. Server requests made
 * through ServiceRequestAction load or change the cached GuildDto, and notification handlers patch
 * its member, applicant and alliance lists in place. After most changes the matching public
 * delegate field is invoked so listeners can refresh. The paged guild directory is cached
 * separately in _guildList. Leaving, dismissing or being removed sets _myGuildDto to null and
 * clears the guild id and name in PlayerModel. Readers such as getPlayers, isBoss, isOnlyOne,
 * getApprovalPlayers and getPositionPlayerCount dereference _myGuildDto directly, so they need a
 * loaded guild.
 */
using System.Collections.Generic;

using cn.gecko.broadcast;

using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.services;

using System;

/// <summary>
/// Singleton with a private constructor, reached only through Instance; every caller shares the
/// same cache and event fields.
/// </summary>
class GuildModel
{
    /// <summary>
    /// Sort keys for getPlayers; Null (0) returns the member list in its current order without
    /// sorting.
    /// </summary>
    public const int GuildMember_Sort_Null = 0;
    public const int GuildMember_Sort_Lv = 1;
    public const int GuildMember_Sort_Position = 2;
    public const int GuildMember_Sort_WeekContribution = 3;
    public const int GuildMember_Sort_LastLoginTime = 4;

	/// <summary>
	/// Public multicast delegate fields: subscribers attach with +=, while a plain = replaces every
	/// other listener. Each raise site checks for null first.
	/// </summary>
	public GuildModel.OnGuildInfoUpDateDelegate OnGuildInfoUpDate;
    public GuildModel.OnGuildPlayerChangeDelegate OnGuildPlayerChange;
    public GuildModel.OnGuildApprovalPlayerChangeDelegate OnGuildApprovalPlayerChange;
    public GuildModel.OnAddAllianceDelegate OnAddAlliance;
    public GuildModel.OnRemoveAllianceDelegate OnRemoveAlliance;
    public GuildModel.OnAddApprovalAllianceDelegate OnAddApprovalAlliance;
    public GuildModel.OnRemvoeApprovalAllianceDelegate OnRemvoeApprovalAlliance;

    /// <summary>
    /// Page size sent with every getAllGuild request.
    /// </summary>
    private int _pageSize;
    /// <summary>
    /// Cached directory pages, at most one entry per pageIndex, kept in the order the responses
    /// arrived.
    /// </summary>
    private List<GuildListDto> _guildList;
    /// <summary>
    /// Total page count taken from the most recent directory response.
    /// </summary>
    private int _pageCount;
    /// <summary>
    /// Lazily found entry for the local player in _myGuildDto.players; reset whenever the whole
    /// guild object is replaced.
    /// </summary>
    private GuildPlayerDto _self;
    private GuildDto _myGuildDto;
    /// <summary>
    /// Set by leaveGuild so removePlayer can tell a voluntary departure from a removal when it
    /// picks the tip text; removePlayer resets it after handling the local player.
    /// </summary>
    private bool _isLeave;
    
    private GuildModel()
    {
        _pageSize = 20;
        _pageCount = 0;
        _guildList = new List<GuildListDto>();
    }
    /// <summary>
    /// Created eagerly during static initialization, before Instance is first read.
    /// </summary>
    private static readonly GuildModel instance = new GuildModel();
    public static GuildModel Instance
    {
        get { return instance; }
    }  
	
	 /// <summary>
	 /// Requests one directory page and merges it into _guildList by pageIndex. Example: pages 1
	 /// and 2 are cached and page 1 is fetched again; entry 0 is overwritten and the count stays 2.
	 /// The callback receives the fresh page on both paths.
	 /// </summary>
	 public void GetAllGuild(int pageIndex, Action<GuildListDto> getGuildListCallBack)
    {
        ServiceRequestAction.requestServer(GuildService.getAllGuild(pageIndex, _pageSize), I18nMessagesManager.gettext("帮会列表"), delegate(GeneralResponse e)
        {
            GuildListDto gs = e as GuildListDto;
            // Updated on every response, so GetPageCount reflects the last page fetched.
            _pageCount = gs.pageCount;
            for (int i = 0; i < _guildList.Count; i++)
            {
                if (_guildList[i].pageIndex == gs.pageIndex)
                {
                    _guildList[i] = gs;
                    if (getGuildListCallBack != null)
                    {
                        getGuildListCallBack(gs);
                    }
                    // Returning here keeps a refetched page from also being appended below.
                    return;
                }
            }
            _guildList.Add(gs);
            if (getGuildListCallBack != null)
            {
                getGuildListCallBack(gs);
            }
        });
    }

    public int GetPageCount()
    {
        return _pageCount;
    }
	
	 /// <summary>
	 /// Reloads the full guild from the server, but only when PlayerModel reports that the player
	 /// has a guild; otherwise nothing is sent and the callback never runs.
	 /// </summary>
	 public void upDateGuildInfo(Action<GuildDto> callBackFun = null)
    {
        if (PlayerModel.Instance.hasGuild())
        {
            // The request label is filled in only when a caller supplies a callback.
            string message = string.Empty;
            if (callBackFun != null)
            {
                message = I18nMessagesManager.gettext("帮会信息");
            }

            ServiceRequestAction.requestServer(GuildService.getGuildById(PlayerModel.Instance.GetPlayer().guildId), message, delegate(GeneralResponse e)
            {
                GuildDto gDto = e as GuildDto;
                _myGuildDto = gDto;
                // The old _self points into the previous member list, so it is dropped and getSelf
                // searches the new list.
                _self = null;
                // Keeps PlayerModel's guild id and name in step with the server copy.
                PlayerModel.Instance.setGuildIdAndName(_myGuildDto.guildId, _myGuildDto.guildName);

                if (callBackFun != null)
                {
                    callBackFun(gDto);
                }

                // Any pending alliance requests activate the alliance guide.
                if (_myGuildDto.approvalAlliances != null && _myGuildDto.approvalAlliances.Count > 0)
                {
                    GuideManager.Instance.ActiveGuideGuildAlly(true);
                }
            });
        }
    }


    public GuildDto getMyGuildInfo()
    {
        return _myGuildDto;
    }
	
	
	 /// <summary>
	 /// Copies the base fields onto the cached guild while keeping its member, applicant and
	 /// alliance lists. Does nothing when no guild is loaded.
	 /// </summary>
	 public void upDateMyGuildInfo(GuildBaseDto dto)
    {
        if (_myGuildDto != null)
        {
            _myGuildDto.guildName = dto.guildName;
            _myGuildDto.grade = dto.grade;
            _myGuildDto.rank = dto.rank;
            _myGuildDto.bossId = dto.bossId;
            _myGuildDto.bossNickName = dto.bossNickName;
            _myGuildDto.capacity = dto.capacity;
            _myGuildDto.assets = dto.assets;
            _myGuildDto.notice = dto.notice;

            if (OnGuildInfoUpDate != null)
            {
                OnGuildInfoUpDate();
            }
        }
    }
    /// <summary>
    /// Applies a level-up notification: the grade becomes notify.id, capacity is replaced, and the
    /// cost is taken from assets.
    /// </summary>
    public void handleGuildUpGrade(GuildUpGrade notify)
    {
        if (_myGuildDto != null)
        {
            _myGuildDto.grade = notify.id;
            _myGuildDto.capacity = notify.capacity;
            _myGuildDto.assets -= notify.consumeGuildAssets;
            // Assets are clamped at zero. Example: 500 assets with a cost of 800 gives -300, which
            // is stored as 0.
            if (_myGuildDto.assets < 0)
            {
                _myGuildDto.assets = 0;
            }

            if (OnGuildInfoUpDate != null)
            {
                OnGuildInfoUpDate();
            }
        }
    }

    /// <summary>
    /// This overload replaces the whole cached guild and raises no event. It also clears _self.
    /// </summary>
    public void upDateMyGuildInfo(GuildDto dto)
    {
        _myGuildDto = dto;
        _self = null;
    }
	
    /// <summary>
    /// The lookup result is cached in _self until the guild is cleared. It is cleared by calling
    /// this method while no guild is loaded, and when guild info is reloaded or replaced. If the player is missing from the member list,
    /// null is returned and the search runs again on the next call.
    /// </summary>
    public GuildPlayerDto getSelf()
    {
        if (_myGuildDto == null)
        {
            _self = null;
            return null;
        }
        if (_self == null)
        {
            for (int i = 0; i < _myGuildDto.players.Count; i++)
            {
                if (_myGuildDto.players[i].playerId == PlayerModel.Instance.GetPlayerId())
                {
                    _self = _myGuildDto.players[i];
                    break;
                }
            }
        }

        return _self;
    }
	
	/// <summary>
	/// Updates the level of the first member with this id whose stored grade differs.
	/// OnGuildPlayerChange fires whenever a non-empty member list is loaded, even if no member
	/// changed.
	/// </summary>
	public void UpDatePlayerGrade(PlayerExpNotify notify)
    {
        if (_myGuildDto != null && _myGuildDto.players.Count > 0)
        {
            for (int i = 0; i < _myGuildDto.players.Count; i++)
            {
                if (_myGuildDto.players[i].playerId == notify.playerId && _myGuildDto.players[i].grade != notify.grade)
                {
                    _myGuildDto.players[i].grade = notify.grade;
                    break;
                }
            }
            if (OnGuildPlayerChange != null)
            {
                OnGuildPlayerChange();
            }
        }
    }
    /// <summary>
    /// Copies the day, week and total contribution onto the matching member and raises
    /// OnGuildPlayerChange.
    /// </summary>
    public void upDateContribution(GuildPlayerContributionNotify notify)
    {
        if (_myGuildDto != null && _myGuildDto.players.Count > 0)
        {
            for (int i = 0; i < _myGuildDto.players.Count; i++)
            {
                if (_myGuildDto.players[i].playerId == notify.playerId)
                {
                    _myGuildDto.players[i].dayContribution = notify.dayContribution;
                    _myGuildDto.players[i].weekContribution = notify.weekContribution;
                    _myGuildDto.players[i].contributionTotal = notify.contributionTotal;
                    break;
                }
            }
            if (OnGuildPlayerChange != null)
            {
                OnGuildPlayerChange();
            }
        }

        // Uses the cached _self, so the wealth refresh runs only if getSelf has found the player
        // since the last reload. PlayerModel's current wealth is passed back to UpDateWealth.
        if (_self != null && _self.playerId == notify.playerId)
        {
            PlayerModel.Instance.UpDateWealth(PlayerModel.Instance.GetWealth());
        }
    }
	
	/// <summary>
	/// Sorts the cached member list in place and returns that same list, so the chosen order stays
	/// for later callers. Lists with zero or one member, and sort type Null, come back unsorted.
	/// </summary>
	public List<GuildPlayerDto> getPlayers(int SortType)
    {
        if (_myGuildDto.players.Count > 1 && SortType != GuildMember_Sort_Null)
        {
            switch (SortType)
            {
                case GuildMember_Sort_Lv:
                    _myGuildDto.players.Sort(PetCompareLv);
                    break;
                case GuildMember_Sort_Position:
                    _myGuildDto.players.Sort(PetComparePosition);
                    break;
                case GuildMember_Sort_WeekContribution:
                    _myGuildDto.players.Sort(PetCompareWeekContribution);
                    break;
                case GuildMember_Sort_LastLoginTime:
                    _myGuildDto.players.Sort(PetCompareLastLoginTime);
                    break;
                // An unknown sort type falls back to position order.
                default:
                    _myGuildDto.players.Sort(PetComparePosition);
                    break;
            }
   
        }
        
        return _myGuildDto.players;
    }
	
	/// <summary>
	/// Order: grade descending, then position ascending, then week contribution descending, then
	/// last login descending. Example: two grade-50 members at positions 3 and 1 put the position-1
	/// member first.
	/// </summary>
	public static int PetCompareLv(GuildPlayerDto lhs, GuildPlayerDto rhs)
    {
        int iret = rhs.grade.CompareTo(lhs.grade);

        if (iret == 0)
        {
            iret = lhs.position.CompareTo(rhs.position);
        }
        if (iret == 0)
        {
            iret = rhs.weekContribution.CompareTo(lhs.weekContribution);
        }
        if (iret == 0)
        {
            iret = rhs.lastLoginTime.CompareTo(lhs.lastLoginTime);
        }
        return iret;
    }
    /// <summary>
    /// Position ascending first, so position 1, which upDatePlayerPosition treats as the boss,
    /// comes first. Ties fall to grade, week contribution and last login, all descending.
    /// </summary>
    public static int PetComparePosition(GuildPlayerDto lhs, GuildPlayerDto rhs)
    {
        int iret = lhs.position.CompareTo(rhs.position);
        if (iret == 0)
        {
            iret = rhs.grade.CompareTo(lhs.grade);
        }
        if (iret == 0)
        {
            iret = rhs.weekContribution.CompareTo(lhs.weekContribution);
        }
        if (iret == 0)
        {
            iret = rhs.lastLoginTime.CompareTo(lhs.lastLoginTime);
        }
        return iret;
    }
    /// <summary>
    /// Week contribution descending, then position ascending, then grade and last login descending.
    /// </summary>
    public static int PetCompareWeekContribution(GuildPlayerDto lhs, GuildPlayerDto rhs)
    {
        int iret = rhs.weekContribution.CompareTo(lhs.weekContribution);

        if (iret == 0)
        {
            iret = lhs.position.CompareTo(rhs.position);
        }
        if (iret == 0)
        {
            iret = rhs.grade.CompareTo(lhs.grade);
        }
        if (iret == 0)
        {
            iret = rhs.lastLoginTime.CompareTo(lhs.lastLoginTime);
        }
        return iret;
    }
    /// <summary>
    /// Most recent login first, then position ascending, then grade and week contribution
    /// descending.
    /// </summary>
    public static int PetCompareLastLoginTime(GuildPlayerDto lhs, GuildPlayerDto rhs)
    {
        int iret = rhs.lastLoginTime.CompareTo(lhs.lastLoginTime);

        if (iret == 0)
        {
            iret = lhs.position.CompareTo(rhs.position);
        }
        if (iret == 0)
        {
            iret = rhs.grade.CompareTo(lhs.grade);
        }
        if (iret == 0)
        {
            iret = rhs.weekContribution.CompareTo(lhs.weekContribution);
        }
        return iret;
    }
	
	/// <summary>
	/// Returns the live list, so caller edits change the cache; it can be null until
	/// addApprovalPlayer creates it.
	/// </summary>
	public List<GuildApprovalPlayerDto> getApprovalPlayers()
    {
        return _myGuildDto.approvalPlayers;
    }

    /// <summary>
    /// Applies a join notification only for the cached guild id. The member is appended and
    /// OnGuildPlayerChange fires before the matching applicant is removed.
    /// </summary>
    public void addPlayer(GuildAddPlayerNotify dto)
    {
        if (_myGuildDto != null && dto.guildId == _myGuildDto.guildId)
        {
            _myGuildDto.players.Add(dto.newPlayerDto);
            if (OnGuildPlayerChange != null)
            {
                OnGuildPlayerChange();
            }
            for (int i = 0; i < _myGuildDto.approvalPlayers.Count; i++)
            {
                if (_myGuildDto.approvalPlayers[i].playerId == dto.newPlayerDto.playerId)
                {
                    _myGuildDto.approvalPlayers.RemoveAt(i);
                    // OnGuildApprovalPlayerChange fires only when an applicant with the new
                    // member's id was found and removed.
                    if (OnGuildApprovalPlayerChange != null)
                    {
                        OnGuildApprovalPlayerChange();
                    }
                    break;
                }
            }
        }
    }
        
	  /// <summary>
	  /// Applies a removal notification for the cached guild. If the removed member is the local
	  /// player, the whole local guild state is torn down; in all cases OnGuildPlayerChange fires
	  /// afterwards, possibly with _myGuildDto now null.
	  /// </summary>
	  public void removePlayer(GuildRemovePlayerNotify dto)
    {
        if (_myGuildDto != null && dto.guildId == _myGuildDto.guildId)
        {
            for (int i = 0; i < _myGuildDto.players.Count; i++)
            {
                if (_myGuildDto.players[i].playerId == dto.removePlayerId)
                {
                    _myGuildDto.players.RemoveAt(i);
                    if (dto.removePlayerId == PlayerModel.Instance.GetPlayerId())
                    {
                        // _isLeave picks the voluntary-leave tip; otherwise the removal tip is
                        // shown.
                        if (_isLeave)
                        {
                            if (_myGuildDto != null)
                            {
                                TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("您退出了【{}】，从此天高海阔任君遨游"), new object[] { _myGuildDto.guildName }));
                            }
                            _isLeave = false;
                        }
                        else
                        {
                            if (_myGuildDto != null)
                            {
                                TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("被请离【{}】，帮会任务自动放弃，个人贡献值保留80%"), new object[] { _myGuildDto.guildName }));
                            }
                            else
                            {
                                TipManager.AddRedTip(I18nMessagesManager.gettext("您被踢出帮会"));
                            }
                            _isLeave = false;
                        }
                       // Clears the guild in PlayerModel, closes the main module and resets its
                       // function and tab so it reopens on the Dongfu main tab.
                       PlayerModel.Instance.setGuildIdAndName(string.Empty, string.Empty);
                       ProxyMainModule.Close();
                       ProxyMainModule.CurrFunType = "Fun_DongFu";
                       ProxyMainModule.CurrTabType = "Tab_Dongfu_Main";
                       // Reads guildSceneId before _myGuildDto is cleared below. Only if the
                       // current scene is the guild scene is a leave request sent, and the scene
                       // it returns is entered.
                       if (WorldManager.Instance.getWorldModel().GetSceneDto().id == _myGuildDto.guildSceneId)
                        {
                            ServiceRequestAction.requestServer(GuildService.leaveGuildScene(), I18nMessagesManager.gettext("离开帮会领地"), delegate(GeneralResponse e)
                            {
                                SceneDto sceneDto = e as SceneDto;
                                WorldManager.Instance.EnterWithSceneDto(sceneDto, -1);
                            });
                        }
                       MissionManager.Instance.GetMinssionModel().RemoveGuildMission();
                       // Cleared only after the scene check and mission removal, both of which
                       // need the guild data.
                       _myGuildDto = null;
                       PlayerModel.Instance.DelteGuildTitle();
                    }
                    // Stops at the first match; member ids are treated as unique.
                    break;
                }
            }
            if (OnGuildPlayerChange != null)
            {
                OnGuildPlayerChange();
            }
        }
    }

    /// <summary>
    /// Appends a new applicant, creating the list on first use, shows a tip and raises
    /// OnGuildApprovalPlayerChange. No duplicate check is made.
    /// </summary>
    public void addApprovalPlayer(GuildApprovalPlayerDto dto)
    {
        if (_myGuildDto != null)
        {
            if (_myGuildDto.approvalPlayers == null)
            {
                _myGuildDto.approvalPlayers = new List<GuildApprovalPlayerDto>();
            }
            _myGuildDto.approvalPlayers.Add(dto);

            TipManager.AddGreenTip(I18nMessagesManager.gettext("有新的入帮申请"));

            if (OnGuildApprovalPlayerChange != null)
            {
                OnGuildApprovalPlayerChange();
            }
        }
    }
            
     /// <summary>
     /// Marks the member online; the event fires whenever a guild is loaded, even if no member
     /// matched.
     /// </summary>
     public void playerLogon(PlayerLogonNotify dto)
    {
        if (_myGuildDto != null)
        {
            for (int i = 0; i < _myGuildDto.players.Count; i++)
            {
                if (_myGuildDto.players[i].playerId == dto.logonPlayerId)
                {
                    _myGuildDto.players[i].hasOnline = true;
                    break;
                }
            }

            if (OnGuildPlayerChange != null)
            {
                OnGuildPlayerChange();
            }
        }
    }

    /// <summary>
    /// Marks the member offline; raises the event under the same rule as playerLogon.
    /// </summary>
    public void playerLogout(PlayerLogoutNotify dto)
    {
        if (_myGuildDto != null)
        {
            for (int i = 0; i < _myGuildDto.players.Count; i++)
            {
                if (_myGuildDto.players[i].playerId == dto.logoutPlayerId)
                {
                    _myGuildDto.players[i].hasOnline = false;
                    break;
                }
            }

            if (OnGuildPlayerChange != null)
            {
                OnGuildPlayerChange();
            }
        }
    }
	
	
	 /// <summary>
	 /// For each entry, sets the matching member's position and playerPosition. An entry with
	 /// position 1 also makes that member the boss. Example: entries (p2, 1) and (p1, 3) set bossId
	 /// to p2 and give p1 position 3.
	 /// </summary>
	 public void upDatePlayerPosition(GuildPlayerPositionUpNotify dto)
    {
        if (_myGuildDto != null && dto.guildId == _myGuildDto.guildId)
        {
            if (dto.list.Count > 0)
            {
                for (int j = 0; j < dto.list.Count; j++)
                {
                    for (int i = 0; i < _myGuildDto.players.Count; i++)
                    {
                        if (_myGuildDto.players[i].playerId == dto.list[j].playerId)
                        {
                            _myGuildDto.players[i].position = dto.list[j].position;
                            _myGuildDto.players[i].playerPosition = dto.list[j].playerPosition;
                            if (dto.list[j].position == 1)
                            {
                                _myGuildDto.bossId = _myGuildDto.players[i].playerId;
                                _myGuildDto.bossNickName = _myGuildDto.players[i].nickName;
                            }
                            break;
                        }
                    }
                }             
                // Raised only for a non-empty list from the same guild.
                if (OnGuildPlayerChange != null)
                {
                    OnGuildPlayerChange();
                }
            }
        }
    }
	
	 /// <summary>
	 /// Sends an accept or reject for one applicant; nothing is sent unless applicants are pending.
	 /// On success the applicant is removed locally and the callback gets the live list.
	 /// </summary>
	 public void approval(bool isPass, string byPlayerId, Action<List<GuildApprovalPlayerDto>> callBackFun)
    {
        if (_myGuildDto != null && _myGuildDto.approvalPlayers != null && _myGuildDto.approvalPlayers.Count > 0)
        {
            ServiceRequestAction.requestServer(GuildService.approval(isPass, byPlayerId), I18nMessagesManager.gettext("审批成员"), delegate(GeneralResponse e)
            {
                for (int i = 0; i < _myGuildDto.approvalPlayers.Count; i++)
                {
                    if (_myGuildDto.approvalPlayers[i].playerId == byPlayerId)
                    {
                        _myGuildDto.approvalPlayers.RemoveAt(i);
                        break;
                    }
                }
                if (callBackFun != null)
                {
                    callBackFun(_myGuildDto.approvalPlayers);
                }
            }, delegate(ErrorResponse e)
            {
                TipManager.AddRedTip(e.message);
                if (e.errorCode == 1113)
                {
                    for (int i = 0; i < _myGuildDto.approvalPlayers.Count; i++)
                    {
                        if (_myGuildDto.approvalPlayers[i].playerId == byPlayerId)
                        {
                            _myGuildDto.approvalPlayers.RemoveAt(i);
                            break;
                        }
                    }
                    if (callBackFun != null)
                    {
                        callBackFun(_myGuildDto.approvalPlayers);
                    }
                }
            });
        }
    }
	
	
	/// <summary>
	/// Clears the applicant list only after the server confirms; the callback then receives the
	/// same, now empty, list.
	/// </summary>
	public void refuseAll(Action<List<GuildApprovalPlayerDto>> callBackFun)
    {
        if (_myGuildDto.approvalPlayers.Count > 0)
        {
            ServiceRequestAction.requestServer(GuildService.clearApproval(), I18nMessagesManager.gettext("清空审批列表"),
                delegate(GeneralResponse e)
                {
                    _myGuildDto.approvalPlayers.Clear();
                    if (callBackFun != null)
                    {
                        callBackFun(_myGuildDto.approvalPlayers);
                    }
                });
        }
    }
	 /// <summary>
	 /// True only when the local player is the boss and is the sole member.
	 /// </summary>
	 public bool isOnlyOne()
    {
		return _myGuildDto.bossId == PlayerModel.Instance.GetPlayerId() && _myGuildDto.players.Count == 1;
    }
	 /// <summary>
	 /// After the server confirms, resets the main module, shows a tip and clears the guild in
	 /// PlayerModel and the cache.
	 /// </summary>
	 public void dismissGuild()
    {
        ServiceRequestAction.requestServer(GuildService.dismiss(), I18nMessagesManager.gettext("解散帮会"), delegate(GeneralResponse e)
        {
            ProxyMainModule.Close();
            ProxyMainModule.CurrFunType = "Fun_DongFu";
            ProxyMainModule.CurrTabType = "Tab_Dongfu_Main";

            TipManager.AddGreenTip(I18nMessagesManager.gettext("您解散帮会"));
            PlayerModel.Instance.setGuildIdAndName(string.Empty, string.Empty);
			_myGuildDto = null;
        });
    }

    /// <summary>
    /// _isLeave is set before the request so that a removePlayer notification for the local player
    /// shows the leave tip. If that notification clears the cache first, this callback skips its
    /// own tip and mission removal.
    /// </summary>
    public void leaveGuild()
    {
        _isLeave = true;
        ServiceRequestAction.requestServer(GuildService.leave(), I18nMessagesManager.gettext("离开帮会"),delegate(GeneralResponse e)
        {
            
           ProxyMainModule.Close();
           ProxyMainModule.CurrFunType = "Fun_DongFu";
           ProxyMainModule.CurrTabType = "Tab_Dongfu_Main";

            if (_myGuildDto != null)
            {
                TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("您离开了{}帮会"), new object[] { _myGuildDto.guildName }));
                MissionManager.Instance.GetMinssionModel().RemoveGuildMission();
            }
            PlayerModel.Instance.setGuildIdAndName(string.Empty, string.Empty);
            _myGuildDto = null;
        });
    }
	

    /// <summary>
    /// Only shows a tip on success; the cached grade, capacity and assets are changed by
    /// handleGuildUpGrade, not here.
    /// </summary>
    public void guildUpGrade()
    {
        ServiceRequestAction.requestServer(GuildService.guildUpGrade(), I18nMessagesManager.gettext("升级帮会"), delegate(GeneralResponse e)
        {
            TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("{}升级了"), new object[] { _myGuildDto.guildName }));
        });
    }

    /// <summary>
    /// Writes the notice into the cache only after the server accepts it; the callback receives the
    /// submitted text.
    /// </summary>
    public void updateNotice(string notice, Action<string> callBackFun)
    {
        ServiceRequestAction.requestServer(GuildService.updateNotice(notice), I18nMessagesManager.gettext("修改公告"), delegate(GeneralResponse e)
        {
            Instance.getMyGuildInfo().notice = notice;
            if (callBackFun != null)
            {
                callBackFun(notice);
            }
        });
    }
	
	 /// <summary>
	 /// Compares against the cached bossId, which upDatePlayerPosition and upDateMyGuildInfo keep
	 /// current.
	 /// </summary>
	 public bool isBoss()
    {
        return _myGuildDto.bossId == PlayerModel.Instance.GetPlayerId();
    }
	 /// <summary>
	 /// Counts members holding the given position; returns 0 when none do.
	 /// </summary>
	 public int getPositionPlayerCount(int position)
    {
        int result = 0;
        for (int i = 0; i < _myGuildDto.players.Count; i++)
        {
            if (_myGuildDto.players[i].position == position)
            {
                result++;
            }
        }
        return result;
    }
	
	 /// <summary>
	 /// Opens a confirm window first, and the transfer request is sent only if the user confirms.
	 /// The cache is not touched here.
	 /// </summary>
	 public  void transferBoss(GuildPlayerDto player)
    {
        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("转让帮主"), AppUtils.toText(I18nMessagesManager.gettext("您确认要转让帮主给{}吗?"), new object[] { player.nickName }), I18nMessagesManager.gettext("转让"), delegate()
        {
            ServiceRequestAction.requestServer(GuildService.transferBoss(player.playerId), I18nMessagesManager.gettext("转让帮主"), delegate(GeneralResponse e)
            {
                TipManager.AddGreenTip(player.nickName + I18nMessagesManager.gettext("成为帮主"));
            });
        });
    }

    /// <summary>
    /// Sends the appointment and shows a tip on success; cached positions change only through
    /// upDatePlayerPosition.
    /// </summary>
    public  void appointPosition(GuildPlayerDto player, int position)
    {
        ServiceRequestAction.requestServer(GuildService.appointPosition(player.playerId, position), I18nMessagesManager.gettext("职位任免"), delegate(GeneralResponse e)
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("职位任免成功"));
        });
    }

    /// <summary>
    /// Same confirm-then-request flow as transferBoss; the member list is changed by removePlayer,
    /// not here.
    /// </summary>
    public  void expel(GuildPlayerDto player)
    {
        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("踢出帮会"), AppUtils.toText(I18nMessagesManager.gettext("您确认要踢{}出帮会吗?"), new object[] { player.nickName }), I18nMessagesManager.gettext("踢出"), delegate()
        {
            ServiceRequestAction.requestServer(GuildService.expel(player.playerId), I18nMessagesManager.gettext("踢出帮会"), delegate(GeneralResponse e)
            {
                TipManager.AddGreenTip(player.nickName + I18nMessagesManager.gettext("已经踢出帮会"));
            });
        });

    }
	 /// <summary>
	 /// Renames the first member with this id; OnGuildPlayerChange fires only when a member
	 /// matched.
	 /// </summary>
	 public void UpdatePlayerName(string playerId, string newNickName)
    {
        if (_myGuildDto != null && _myGuildDto.players != null && _myGuildDto.players.Count > 0)
        {
            for (int i = 0; i < _myGuildDto.players.Count; i++)
            {
                if (_myGuildDto.players[i].playerId == playerId)
                {
                    _myGuildDto.players[i].nickName = newNickName;
                    if (OnGuildPlayerChange != null)
                    {
                        OnGuildPlayerChange();
                    }
                    break;
                }
            }
        }
    }
	
	 /// <summary>
	 /// Reads the local member's position rights through getSelf; a value of 1 in isInvita allows
	 /// inviting.
	 /// </summary>
	 public bool CanInvite()
    {
        if (_myGuildDto != null)
        {
            return this.getSelf().playerPosition.isInvita == 1;
        }

        return false;
    }
    public void Invite(string playerId)
    {
        ServiceRequestAction.requestServer(GuildService.invite(playerId), I18nMessagesManager.gettext("邀请入帮"), delegate(GeneralResponse e)
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("邀请成功"));
        });
    }
	
		
	/// <summary>
	/// Queues an incoming alliance request, creating the list on first use, then raises
	/// OnAddApprovalAlliance with no argument.
	/// </summary>
	public void addApprovalAlliance(SimpleGuildDto dto)
    {
        if (_myGuildDto != null)
        {
            if (_myGuildDto.approvalAlliances == null)
            {
                _myGuildDto.approvalAlliances = new List<SimpleGuildDto>();
            }

            _myGuildDto.approvalAlliances.Add(dto);

            if (OnAddApprovalAlliance != null)
            {
                OnAddApprovalAlliance();
            }
        }
    }


    /// <summary>
    /// List.Remove matches by Equals, so unless SimpleGuildDto overrides equality only this same
    /// instance is removed. No event is raised.
    /// </summary>
    public void remvoeApprovalAlliance(SimpleGuildDto dto)
    {
        if (_myGuildDto != null && _myGuildDto.approvalAlliances != null)
        {
            _myGuildDto.approvalAlliances.Remove(dto);

        }
    }

    /// <summary>
    /// Removes the first request with this guild id and raises OnRemvoeApprovalAlliance with that
    /// id; returns quietly when none match.
    /// </summary>
    public void remvoeApprovalAlliance(string guildId)
    {
        if (_myGuildDto != null && _myGuildDto.approvalAlliances != null)
        {
            for (int i = 0; i < _myGuildDto.approvalAlliances.Count; i++)
            {
                if (_myGuildDto.approvalAlliances[i].guildId == guildId)
                {
                    _myGuildDto.approvalAlliances.RemoveAt(i);

                    if (OnRemvoeApprovalAlliance != null)
                    {
                        OnRemvoeApprovalAlliance(guildId);
                    }
                    return;
                }
            }
        }
    }
	
		
	/// <summary>
	/// Linear search of the alliance list; false when no guild is loaded, the list is null or
	/// empty, or no id matches.
	/// </summary>
	public bool isAlliance(string guildId)
    {
        if (_myGuildDto != null)
        {
            if (_myGuildDto.alliances != null && _myGuildDto.alliances.Count > 0)
            {
                for (int i = 0; i < _myGuildDto.alliances.Count; i++)
                {
                    if (_myGuildDto.alliances[i].guildId == guildId)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// The alliance count is promoted to float and compared with the value from
    /// AppUtils.getBaseFactor(1435, 0f). False when no guild or list is loaded.
    /// </summary>
    public bool isAllianceFull()
    {
        if (_myGuildDto != null && _myGuildDto.alliances != null)
        {
            return _myGuildDto.alliances.Count >= AppUtils.getBaseFactor(1435, 0f);
        }

        return false;
    }

    /// <summary>
    /// Appends an alliance, creating the list on first use, and passes the new dto to
    /// OnAddAlliance.
    /// </summary>
    public void addAlliance(SimpleGuildDto dto)
    {
        if (_myGuildDto != null)
        {
            if (_myGuildDto.alliances == null)
            {
                _myGuildDto.alliances = new List<SimpleGuildDto>();
            }

            _myGuildDto.alliances.Add(dto);

            if (OnAddAlliance != null)
            {
                OnAddAlliance(dto);
            }
        }
    }

    /// <summary>
    /// Removes the first alliance with this id and raises OnRemoveAlliance; nothing happens when no
    /// alliance matches.
    /// </summary>
    public void dismissAlliance(string guildId)
    {
        if (_myGuildDto != null && _myGuildDto.alliances != null)
        {
            for (int i = 0; i < _myGuildDto.alliances.Count; i++)
            {
                if (_myGuildDto.alliances[i].guildId == guildId)
                {
                    _myGuildDto.alliances.RemoveAt(i);

                    if (OnRemoveAlliance != null)
                    {
                        OnRemoveAlliance(guildId);
                    }
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Only the alliance add and the two removal events carry data; listeners of the argument-free
    /// events must read the model again.
    /// </summary>
    public delegate void OnAddAllianceDelegate(SimpleGuildDto dto);
    public delegate void OnAddApprovalAllianceDelegate();
    public delegate void OnGuildApprovalPlayerChangeDelegate();
    public delegate void OnGuildInfoUpDateDelegate();
    public delegate void OnGuildPlayerChangeDelegate();
    public delegate void OnRemoveAllianceDelegate(string guildId);
    public delegate void OnRemvoeApprovalAllianceDelegate(string guildId);
}
