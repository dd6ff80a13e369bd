// Stand-in for the game server's handlers of GuildService (not the real server): the guilds of the server (two stand-in
// guilds with their stand-in members from the start, and those the roles create), applications and approval, positions,
// alliances, notice, upgrade, leaving; the members on line hear each change by the guild notifies.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>A guild as the server keeps it.</summary>
		public class GuildState
		{
			public string id;
			public string name;
			public int grade = 1;
			public int assets;
			public string notice = string.Empty;
			public long created;
			public int treeGrade = 1;
			public int treeMaturity;
			public readonly List<GuildPlayerDto> members = new List<GuildPlayerDto>();
			public readonly List<GuildApprovalPlayerDto> applicants = new List<GuildApprovalPlayerDto>();
			public readonly List<string> alliances = new List<string>();
			/// <summary>Guilds that asked this one for an alliance.</summary>
			public readonly List<string> allyAsks = new List<string>();
		}

		/// <summary>The guild territory (a SceneMap row of the guild type; one for every guild here) and the city it leads
		/// back to.</summary>
		const int GUILD_SCENE = 2601, CITY_SCENE = 1001;

		/// <summary>The TraceType rows of the silver spent on creating a guild and of the money spent on the holy tree.</summary>
		const int TRACE_CREATE_GUILD = 2601;
		const int TRACE_HOLY_TREE = 2602;

		readonly List<GuildState> _guilds = StandInGuilds();
		int _nextGuildId = 100;

		static List<GuildState> StandInGuilds()
		{
			List<GuildState> list = new List<GuildState>();
			list.Add(StandInGuild("1", "青云帮", 2, 6000, "青云直上", new[] { "云中鹤", "白无常", "柳如烟" }));
			list.Add(StandInGuild("2", "逍遥阁", 1, 1200, "逍遥自在", new[] { "沈浪", "花满楼" }));
			return list;
		}

		static GuildState StandInGuild(string id, string name, int grade, int assets, string notice, string[] names)
		{
			GuildState g = new GuildState { id = id, name = name, grade = grade, assets = assets, notice = notice, created = int.Parse(id) };
			for (int i = 0; i < names.Length; i++)
			{
				g.members.Add(new GuildPlayerDto { playerId = "g" + id + "m" + i, nickName = names[i], grade = 30 - i * 3, position = i == 0 ? GuildPosition.GuildPositionEnum_Boss : GuildPosition.GuildPositionEnum_Masses, weekContribution = 300 - i * 50, contributionTotal = 1000 - i * 100, gender = i % 2 });
			}
			return g;
		}

		void RegisterGuild()
		{
			_handlers["/guild/getAllGuild"] = GuildList;
			_handlers["/guild/getGuildById"] = (s, a) => { GuildState g = GuildById(a[0] as string); return g == null ? (GeneralResponse)Error("帮会不存在") : GuildDto(g); };
			_handlers["/guild/createNewGuild"] = CreateGuild;
			_handlers["/guild/applyJoin"] = ApplyJoin;
			_handlers["/guild/approval"] = Approval;
			_handlers["/guild/clearApproval"] = (s, a) => Officer(s, x => x.isApproval, g => { g.applicants.Clear(); return new SuccessResponse(); });
			_handlers["/guild/updateNotice"] = (s, a) => Officer(s, x => x.isUpNotice, g => { g.notice = a[0] as string ?? string.Empty; return new SuccessResponse(); });
			_handlers["/guild/guildUpGrade"] = UpGrade;
			_handlers["/guild/appointPosition"] = Appoint;
			_handlers["/guild/transferBoss"] = TransferBoss;
			_handlers["/guild/expel"] = Expel;
			_handlers["/guild/leave"] = Leave;
			_handlers["/guild/dismiss"] = Dismiss;
			_handlers["/guild/invite"] = Invite;
			_handlers["/guild/inviteCallBack"] = InviteCallBack;
			_handlers["/guild/ally"] = Ally;
			_handlers["/guild/approvalAlliance"] = ApprovalAlliance;
			_handlers["/guild/dismissAlliance"] = DismissAlliance;
			_handlers["/guild/holyTreeDto"] = HolyTree;
			_handlers["/guild/holyTreeGrowth"] = HolyTreeGrowth;
			_handlers["/guild/holyTreeUpGrade"] = HolyTreeUpGrade;
			_handlers["/guild/pickFruit"] = PickFruit;
			_handlers["/guild/getFriendRelation"] = (s, a) => { PlayerState role = _players.ById(a[0] as string); return role == null ? (GeneralResponse)Error("没有这个玩家") : Relation(role, s.player.friends.ContainsKey(role.id) ? s.player.friends[role.id] : 0); };
			_handlers["/guild/corpsEnter"] = CorpsEnter;
			_handlers["/guild/leaveGuildScene"] = (s, a) => Transmit(s, new List<object> { CITY_SCENE });
			Func<Session, List<object>, GeneralResponse> transmit = _handlers["/scene/transmit"];
			_handlers["/scene/transmit"] = (s, a) => GuildSceneOf(s.player) != Convert.ToInt32(a[0]) && IsGuildScene(Convert.ToInt32(a[0])) ? Error("您当前没有加入帮会") : transmit(s, a);
		}

		GuildState GuildById(string id)
		{
			return _guilds.Find(g => g.id == id);
		}

		GuildState GuildOf(PlayerState p)
		{
			return string.IsNullOrEmpty(p.guildId) ? null : GuildById(p.guildId);
		}

		static GuildPlayerDto Member(GuildState g, string playerId)
		{
			return g.members.Find(m => m.playerId == playerId);
		}

		int Capacity(GuildState g)
		{
			GuildUpGrade row = _tables.Row<GuildUpGrade>(g.grade);
			return row != null ? row.capacity : 0;
		}

		/// <summary>Rank by grade, then assets, then age.</summary>
		List<GuildState> Ranked()
		{
			List<GuildState> list = new List<GuildState>(_guilds);
			list.Sort((a, b) => a.grade != b.grade ? b.grade.CompareTo(a.grade) : a.assets != b.assets ? b.assets.CompareTo(a.assets) : a.created.CompareTo(b.created));
			return list;
		}

		void FillBase(GuildState g, GuildBaseDto dto)
		{
			dto.guildId = g.id;
			dto.guildName = g.name;
			dto.grade = g.grade;
			dto.rank = Ranked().IndexOf(g) + 1;
			GuildPlayerDto boss = g.members.Find(m => m.position == GuildPosition.GuildPositionEnum_Boss);
			dto.bossId = boss != null ? boss.playerId : string.Empty;
			dto.bossNickName = boss != null ? boss.nickName : string.Empty;
			dto.capacity = Capacity(g);
			dto.assets = g.assets;
			dto.notice = g.notice;
			dto.guildSceneId = GUILD_SCENE;
		}

		SimpleGuildDto SimpleGuild(GuildState g)
		{
			return new SimpleGuildDto { guildId = g.id, guildName = g.name, grade = g.grade };
		}

		GuildDto GuildDto(GuildState g)
		{
			GuildDto dto = new GuildDto();
			FillBase(g, dto);
			dto.players = new List<GuildPlayerDto>();
			foreach (GuildPlayerDto m in g.members)
			{
				PlayerState role = _players.ById(m.playerId);
				if (role != null)
				{
					m.nickName = role.nickname;
					m.grade = role.grade;
					m.gender = role.gender;
				}
				m.hasOnline = role != null && GameServerStub.PlayerOnline(role.nickname) != null;
				dto.players.Add(m);
			}
			dto.approvalPlayers = new List<GuildApprovalPlayerDto>(g.applicants);
			dto.alliances = new List<SimpleGuildDto>();
			foreach (string id in g.alliances) dto.alliances.Add(SimpleGuild(GuildById(id)));
			dto.approvalAlliances = new List<SimpleGuildDto>();
			foreach (string id in g.allyAsks) dto.approvalAlliances.Add(SimpleGuild(GuildById(id)));
			dto.applyAllianceIds = new List<long>();
			foreach (GuildState other in _guilds)
				if (other.allyAsks.Contains(g.id)) dto.applyAllianceIds.Add(long.Parse(other.id));
			return dto;
		}

		/// <summary>Sends a notify to a role: on the answer when it is the asking session's, else now if it is on line.</summary>
		static void Tell(Session session, string playerId, object notify)
		{
			if (session.player.id == playerId) session.notifies.Add(notify);
			else GameServerStub.PushTo(playerId, notify);
		}

		static void TellGuild(Session session, GuildState g, object notify)
		{
			foreach (GuildPlayerDto m in g.members) Tell(session, m.playerId, notify);
		}

		/// <summary>Runs act for a role whose position in its guild has the permission; refuses otherwise.</summary>
		GeneralResponse Officer(Session session, Func<GuildPosition, int> permission, Func<GuildState, GeneralResponse> act)
		{
			GuildState g = GuildOf(session.player);
			if (g == null) return Error("您当前没有加入帮会");
			GuildPosition position = _tables.Row<GuildPosition>(Member(g, session.player.id).position);
			if (position == null || permission(position) != 1) return Error("您没有这个权限");
			return act(g);
		}

		/// <summary>getAllGuild(pageIndex, pageSize): a page of the ranking (pages from 1).</summary>
		GeneralResponse GuildList(Session session, List<object> args)
		{
			int pageIndex = Math.Max(1, Convert.ToInt32(args[0]));
			int pageSize = Math.Max(1, Convert.ToInt32(args[1]));
			List<GuildState> ranked = Ranked();
			GuildListDto dto = new GuildListDto { pageIndex = pageIndex, pageSize = pageSize, total = ranked.Count, offset = (pageIndex - 1) * pageSize };
			dto.pageCount = (ranked.Count + pageSize - 1) / pageSize;
			dto.list = new List<GuildDto>();
			for (int i = dto.offset; i < ranked.Count && i < dto.offset + pageSize; i++) dto.list.Add(GuildDto(ranked[i]));
			return dto;
		}

		GuildPlayerDto NewMember(PlayerState p, int position)
		{
			return new GuildPlayerDto { playerId = p.id, nickName = p.nickname, grade = p.grade, gender = p.gender, position = position, hasOnline = true, lastLoginTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
		}

		/// <summary>createNewGuild(name): the role's grade and silver (StaticConfig 1025, 1026) and a name of 4 to 8 widths that no
		/// guild holds; the role leads the new guild.</summary>
		GeneralResponse CreateGuild(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string name = (args[0] as string ?? string.Empty).Trim();
			if (!string.IsNullOrEmpty(p.guildId)) return Error("您已经加入了帮会");
			if (p.grade < ConfigValue(1025, 35)) return Error(ConfigValue(1025, 35) + "级才可以创建帮会");
			int width = 0;
			foreach (char c in name) width += c >= 0x4E00 && c <= 0x9FFF ? 2 : char.IsLetterOrDigit(c) && c < 0x80 ? 1 : 100;
			if (width < 4 || width > 8) return Error("只能是4-8个字符");
			if (_guilds.Exists(g => g.name == name)) return Error("帮会名已存在");
			int cost = ConfigValue(1026, 0);
			if (p.silver < cost) return Error("银币不足");
			p.silver -= cost;
			session.notifies.Add(Wealth(p, TRACE_CREATE_GUILD));
			GuildState guild = new GuildState { id = (++_nextGuildId).ToString(), name = name, created = _nextGuildId };
			guild.members.Add(NewMember(p, GuildPosition.GuildPositionEnum_Boss));
			_guilds.Add(guild);
			p.guildId = guild.id;
			foreach (GuildState other in _guilds) other.applicants.RemoveAll(x => x.playerId == p.id);
			return GuildDto(guild);
		}

		int ConfigValue(int id, int fallback)
		{
			cn.gecko.commons.data.StaticConfig row = _tables.Row<cn.gecko.commons.data.StaticConfig>(id);
			int value;
			return row != null && int.TryParse(row.value, out value) ? value : fallback;
		}

		/// <summary>applyJoin(guildId): a role without a guild asks once; the guild's officers who approve hear it.</summary>
		GeneralResponse ApplyJoin(Session session, List<object> args)
		{
			PlayerState p = session.player;
			GuildState g = GuildById(args[0] as string);
			if (g == null) return Error("帮会不存在");
			if (!string.IsNullOrEmpty(p.guildId)) return Error("您已经加入了帮会");
			if (g.applicants.Exists(x => x.playerId == p.id)) return Error("您已经申请过了");
			if (g.members.Count >= Capacity(g)) return Error("帮会人数已满");
			GuildApprovalPlayerDto apply = new GuildApprovalPlayerDto { playerId = p.id, nickName = p.nickname, grade = p.grade, approvalTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
			g.applicants.Add(apply);
			foreach (GuildPlayerDto m in g.members)
			{
				GuildPosition position = _tables.Row<GuildPosition>(m.position);
				if (position != null && position.isApproval == 1) Tell(session, m.playerId, apply);
			}
			return new SuccessResponse();
		}

		/// <summary>Puts a role into the guild and tells the members and the role.</summary>
		void Join(Session session, GuildState g, PlayerState role)
		{
			GuildPlayerDto member = NewMember(role, GuildPosition.GuildPositionEnum_Masses);
			member.hasOnline = GameServerStub.PlayerOnline(role.nickname) != null;
			g.members.Add(member);
			role.guildId = g.id;
			foreach (GuildState other in _guilds) other.applicants.RemoveAll(x => x.playerId == role.id);
			TellGuild(session, g, new GuildAddPlayerNotify { guildId = g.id, newPlayerDto = member });
		}

		/// <summary>approval(isPass, playerId): an officer lets an applicant in (while there is room) or turns it away.</summary>
		GeneralResponse Approval(Session session, List<object> args)
		{
			bool pass = Convert.ToBoolean(args[0]);
			string playerId = args[1] as string;
			return Officer(session, x => x.isApproval, g =>
			{
				GuildApprovalPlayerDto apply = g.applicants.Find(x => x.playerId == playerId);
				if (apply == null) return Error("没有这个申请");
				PlayerState role = _players.ById(playerId);
				if (pass && (role == null || !string.IsNullOrEmpty(role.guildId)))
				{
					g.applicants.Remove(apply);
					return Error("对方已经加入了帮会");
				}
				if (pass && g.members.Count >= Capacity(g)) return Error("帮会人数已满");
				g.applicants.Remove(apply);
				if (pass) Join(session, g, role);
				return new SuccessResponse();
			});
		}

		/// <summary>guildUpGrade(): the next GuildUpGrade row, paid from the guild's assets; the members hear the row.</summary>
		GeneralResponse UpGrade(Session session, List<object> args)
		{
			return Officer(session, x => x.isUpGrade, g =>
			{
				GuildUpGrade next = _tables.Row<GuildUpGrade>(g.grade + 1);
				if (next == null) return Error("帮会等级已经满级");
				if (g.assets < next.consumeGuildAssets) return Error("帮会资金不足");
				g.assets -= next.consumeGuildAssets;
				g.grade = next.id;
				TellGuild(session, g, next);
				return new SuccessResponse();
			});
		}

		void TellPositions(Session session, GuildState g, params GuildPlayerDto[] changed)
		{
			GuildPlayerPositionUpNotify notify = new GuildPlayerPositionUpNotify { guildId = g.id, list = new List<GuildPlayerPositionDto>() };
			foreach (GuildPlayerDto m in changed) notify.list.Add(new GuildPlayerPositionDto { playerId = m.playerId, position = m.position });
			TellGuild(session, g, notify);
		}

		/// <summary>appointPosition(playerId, position): an officer who may appoint moves a member ranked below it to a position
		/// below its own (2 only by the leader), while that position has a free seat.</summary>
		GeneralResponse Appoint(Session session, List<object> args)
		{
			string playerId = args[0] as string;
			int to = Convert.ToInt32(args[1]);
			return Officer(session, x => x.isAppointPosition, g =>
			{
				GuildPlayerDto self = Member(g, session.player.id);
				GuildPlayerDto target = Member(g, playerId);
				GuildPosition row = _tables.Row<GuildPosition>(to);
				if (target == null) return Error("对方不是本帮成员");
				if (row == null || to <= self.position || target.position <= self.position) return Error("您没有这个权限");
				if (target.position == to) return Error("对方已经是" + row.name);
				if (to != GuildPosition.GuildPositionEnum_Masses && g.members.FindAll(m => m.position == to).Count >= row.playersLimit) return Error(row.name + "人数已满");
				target.position = to;
				TellPositions(session, g, target);
				return new SuccessResponse();
			});
		}

		/// <summary>transferBoss(playerId): the leader hands over to an elder and becomes an elder.</summary>
		GeneralResponse TransferBoss(Session session, List<object> args)
		{
			string playerId = args[0] as string;
			return Officer(session, x => x.isTransferBoss, g =>
			{
				GuildPlayerDto self = Member(g, session.player.id);
				GuildPlayerDto target = Member(g, playerId);
				if (target == null || target.position != GuildPosition.GuildPositionEnum_Elder) return Error("只能转让给长老");
				target.position = GuildPosition.GuildPositionEnum_Boss;
				self.position = GuildPosition.GuildPositionEnum_Elder;
				TellPositions(session, g, target, self);
				return new SuccessResponse();
			});
		}

		/// <summary>Takes a member out and tells the members (the removed one too).</summary>
		void Remove(Session session, GuildState g, GuildPlayerDto member)
		{
			GuildRemovePlayerNotify notify = new GuildRemovePlayerNotify { guildId = g.id, removePlayerId = member.playerId };
			TellGuild(session, g, notify);
			g.members.Remove(member);
			PlayerState role = _players.ById(member.playerId);
			if (role != null) role.guildId = null;
		}

		/// <summary>expel(playerId): an officer who may expel removes a member ranked below it.</summary>
		GeneralResponse Expel(Session session, List<object> args)
		{
			string playerId = args[0] as string;
			return Officer(session, x => x.isExpel, g =>
			{
				GuildPlayerDto target = Member(g, playerId);
				if (target == null) return Error("对方不是本帮成员");
				if (target.position <= Member(g, session.player.id).position) return Error("您没有这个权限");
				Remove(session, g, target);
				return new SuccessResponse();
			});
		}

		/// <summary>leave(): a member other than the leader leaves.</summary>
		GeneralResponse Leave(Session session, List<object> args)
		{
			GuildState g = GuildOf(session.player);
			if (g == null) return Error("您当前没有加入帮会");
			GuildPlayerDto self = Member(g, session.player.id);
			if (self.position == GuildPosition.GuildPositionEnum_Boss) return Error("帮主需移交职位才可离开");
			Remove(session, g, self);
			return new SuccessResponse();
		}

		/// <summary>dismiss(): the leader, alone in the guild, ends it; its alliances and asks go with it.</summary>
		GeneralResponse Dismiss(Session session, List<object> args)
		{
			GuildState g = GuildOf(session.player);
			if (g == null) return Error("您当前没有加入帮会");
			if (Member(g, session.player.id).position != GuildPosition.GuildPositionEnum_Boss || g.members.Count > 1) return Error("帮会还有其他成员");
			_guilds.Remove(g);
			foreach (GuildState other in _guilds)
			{
				if (other.alliances.Remove(g.id)) TellGuild(session, other, new DismissAllianceNotify { guildId = g.id });
				other.allyAsks.Remove(g.id);
			}
			session.player.guildId = null;
			return new SuccessResponse();
		}

		/// <summary>invite(playerId): a member who may invite asks a role without a guild, who hears it if on line.</summary>
		GeneralResponse Invite(Session session, List<object> args)
		{
			PlayerState role = _players.ById(args[0] as string);
			return Officer(session, x => x.isInvita, g =>
			{
				if (role == null) return Error("没有这个玩家");
				if (!string.IsNullOrEmpty(role.guildId)) return Error("对方已经加入了帮会");
				if (g.members.Count >= Capacity(g)) return Error("帮会人数已满");
				GuildInvitaDto invite = new GuildInvitaDto { invitaPlayerId = session.player.id, invitaNickName = session.player.nickname, beInvitaPlayerId = role.id, invitaGuildId = g.id, guildName = g.name };
				if (!GameServerStub.PushTo(role.id, invite)) return Error("对方不在线");
				return new SuccessResponse();
			});
		}

		/// <summary>inviteCallBack(invitePlayerId, receive): the invited role answers; accepting joins the inviter's guild. The
		/// inviter hears the answer.</summary>
		GeneralResponse InviteCallBack(Session session, List<object> args)
		{
			PlayerState inviter = _players.ById(args[0] as string);
			bool receive = Convert.ToBoolean(args[1]);
			GuildState g = inviter != null ? GuildOf(inviter) : null;
			if (g == null) return Error("帮会不存在");
			if (receive)
			{
				if (!string.IsNullOrEmpty(session.player.guildId)) return Error("您已经加入了帮会");
				if (g.members.Count >= Capacity(g)) return Error("帮会人数已满");
				Join(session, g, session.player);
			}
			GameServerStub.PushTo(inviter.id, new GuildInvitaResultDto { invitaPlayerId = inviter.id, beInvitaPlayerId = session.player.id, beInvitaNickName = session.player.nickname, receive = receive, guildId = g.id, guildName = g.name });
			return new SuccessResponse();
		}

		/// <summary>ally(guildId): asks another guild for an alliance; its members hear the ask.</summary>
		GeneralResponse Ally(Session session, List<object> args)
		{
			GuildState other = GuildById(args[0] as string);
			return Officer(session, x => x.ally, g =>
			{
				if (other == null || other == g) return Error("帮会不存在");
				if (g.alliances.Contains(other.id)) return Error("已经是同盟帮会");
				if (g.alliances.Count >= ConfigValue(1435, 0)) return Error("同盟数量已满");
				if (other.allyAsks.Contains(g.id)) return Error("已经发出过邀请");
				other.allyAsks.Add(g.id);
				TellGuild(session, other, new AllyNotify { guild = SimpleGuild(g) });
				return new SuccessResponse();
			});
		}

		/// <summary>approvalAlliance(accept, guildId): answers an ask; accepting allies both guilds (while each has room) and tells
		/// both.</summary>
		GeneralResponse ApprovalAlliance(Session session, List<object> args)
		{
			bool accept = Convert.ToBoolean(args[0]);
			GuildState other = GuildById(args[1] as string);
			return Officer(session, x => x.ally, g =>
			{
				if (other == null || !g.allyAsks.Contains(other.id))
				{
					g.allyAsks.Remove(args[1] as string);
					return Error("对方已取消邀请");
				}
				if (accept && (g.alliances.Count >= ConfigValue(1435, 0) || other.alliances.Count >= ConfigValue(1435, 0))) return Error("同盟数量已满");
				g.allyAsks.Remove(other.id);
				TellGuild(session, g, new AllyRemoveNotify { guildId = other.id });
				if (accept)
				{
					g.alliances.Add(other.id);
					other.alliances.Add(g.id);
					TellGuild(session, g, new AddAllianceNotify { guild = SimpleGuild(other) });
					TellGuild(session, other, new AddAllianceNotify { guild = SimpleGuild(g) });
				}
				return new SuccessResponse();
			});
		}

		/// <summary>dismissAlliance(guildId): ends an alliance; both guilds hear it.</summary>
		GeneralResponse DismissAlliance(Session session, List<object> args)
		{
			GuildState other = GuildById(args[0] as string);
			return Officer(session, x => x.ally, g =>
			{
				if (other == null || !g.alliances.Contains(other.id)) return Error("不是同盟帮会");
				g.alliances.Remove(other.id);
				other.alliances.Remove(g.id);
				TellGuild(session, g, new DismissAllianceNotify { guildId = other.id });
				TellGuild(session, other, new DismissAllianceNotify { guildId = g.id });
				return new SuccessResponse();
			});
		}
	
		/// <summary>The test window's "#add_guild_assets amount" (the guild's assets; the members hear the guild's base) and
		/// "#add_guild_cont amount" (the role's contribution of the day, week and in all; the members hear it).</summary>
		GeneralResponse GuildGm(Session session, string command, int count)
		{
			GuildState g = GuildOf(session.player);
			if (g == null) return Error("您当前没有加入帮会");
			if (command == "#add_guild_assets")
			{
				g.assets += count;
				GuildBaseDto dto = new GuildBaseDto();
				FillBase(g, dto);
				TellGuild(session, g, dto);
			}
			else
			{
				GuildPlayerDto self = Member(g, session.player.id);
				self.dayContribution += count;
				self.weekContribution += count;
				self.contributionTotal += count;
				TellGuild(session, g, new GuildPlayerContributionNotify { playerId = self.playerId, dayContribution = self.dayContribution, weekContribution = self.weekContribution, contributionTotal = (int)self.contributionTotal });
			}
			return new SuccessResponse();
		}
	
		/// <summary>holyTreeDto(): the guild's holy tree and the role's waterings left today (StaticConfig 1307).</summary>
		GeneralResponse HolyTree(Session session, List<object> args)
		{
			GuildState g = GuildOf(session.player);
			if (g == null) return Error("您当前没有加入帮会");
			return new GuildHolyTreeDto { guildId = g.id, playerId = session.player.id, treeGrade = g.treeGrade, currMaturity = g.treeMaturity, waterCount = Math.Max(0, ConfigValue(1307, 0) - session.player.treeWatered), fruitCount = session.player.treeFruit };
		}

		/// <summary>holyTreeGrowth(type): a watering paid in gold (GuildHolyTreeGrowth 1) or silver (2) while the role has some
		/// left today; the tree matures, the role gains its exp and contribution, the members hear both.</summary>
		GeneralResponse HolyTreeGrowth(Session session, List<object> args)
		{
			PlayerState p = session.player;
			GuildState g = GuildOf(p);
			if (g == null) return Error("您当前没有加入帮会");
			GuildHolyTreeGrowth row = _tables.Row<GuildHolyTreeGrowth>(Convert.ToInt32(args[0]));
			if (row == null) return Error("没有这种浇灌");
			if (p.treeWatered >= ConfigValue(1307, 0)) return Error("您今天已经浇灌过了!");
			if (row.id == 1 && p.gold < row.consume) return Error("元宝不足");
			if (row.id == 2 && p.silver < row.consume) return Error("银币不足");
			if (row.id == 1) p.gold -= row.consume;
			else p.silver -= row.consume;
			p.treeWatered++;
			session.notifies.Add(Wealth(p, TRACE_HOLY_TREE));
			GuildHolyTree tree = _tables.Row<GuildHolyTree>(g.treeGrade);
			g.treeMaturity += row.treeMaturity;
			if (tree != null && g.treeMaturity >= tree.maturity)
			{
				// the tree bears its fruit: each member gains the row's fruit, up to what the tree stores
				g.treeMaturity -= tree.maturity;
				foreach (GuildPlayerDto m in g.members)
				{
					PlayerState role = _players.ById(m.playerId);
					if (role == null) continue;
					int add = Math.Min(tree.fruitCount, Math.Max(0, tree.storageFruitCount - role.treeFruit));
					role.treeFruit += add;
					if (add > 0) Tell(session, role.id, new GuildHolyTreeMatureNotify { guildId = g.id, addFruitCount = add });
				}
			}
			TellGuild(session, g, new GuildHolytreeNofity { guildId = g.id, treeGrade = g.treeGrade, currMaturity = g.treeMaturity });
			GuildPlayerDto self = Member(g, p.id);
			self.dayContribution += row.contribution;
			self.weekContribution += row.contribution;
			self.contributionTotal += row.contribution;
			TellGuild(session, g, new GuildPlayerContributionNotify { playerId = p.id, dayContribution = self.dayContribution, weekContribution = self.weekContribution, contributionTotal = (int)self.contributionTotal });
			long exp = row.playerExpFactor1 * p.grade + row.playerExpFactor2;
			if (exp > 0) GainExp(session, exp, TRACE_HOLY_TREE);
			return new SuccessResponse();
		}
			/// <summary>holyTreeUpGrade(): an officer who may upgrade the tree pays the tree row's assets from the guild's; the
		/// tree grows to the next row with its maturity from nothing; the members hear the new grade and the guild's base.</summary>
		GeneralResponse HolyTreeUpGrade(Session session, List<object> args)
		{
			return Officer(session, x => x.isHolyTreeUpGrade, g =>
			{
				GuildHolyTree tree = _tables.Row<GuildHolyTree>(g.treeGrade);
				if (tree == null || tree.assets <= 0 || _tables.Row<GuildHolyTree>(g.treeGrade + 1) == null) return Error("圣树已经满级");
				if (g.assets < tree.assets) return Error("帮会资金不足");
				g.assets -= tree.assets;
				g.treeGrade++;
				g.treeMaturity = 0;
				TellGuild(session, g, new GuildHolyTreeUpGradeNotify { guildId = g.id, newGrade = g.treeGrade });
				GuildBaseDto dto = new GuildBaseDto();
				FillBase(g, dto);
				TellGuild(session, g, dto);
				return new SuccessResponse();
			});
		}

		/// <summary>pickFruit(): the role's fruit picked: per fruit the exp (StaticConfig 1309), guild assets (1311) and
		/// contribution (1312) the client shows.</summary>
		GeneralResponse PickFruit(Session session, List<object> args)
		{
			PlayerState p = session.player;
			GuildState g = GuildOf(p);
			if (g == null) return Error("您当前没有加入帮会");
			if (p.treeFruit <= 0) return Error("圣树还没有成熟");
			int fruit = p.treeFruit;
			p.treeFruit = 0;
			int assets = fruit * ConfigValue(1311, 0), contribution = fruit * ConfigValue(1312, 0);
			if (assets > 0)
			{
				g.assets += assets;
				GuildBaseDto dto = new GuildBaseDto();
				FillBase(g, dto);
				TellGuild(session, g, dto);
			}
			if (contribution > 0)
			{
				GuildPlayerDto self = Member(g, p.id);
				self.dayContribution += contribution;
				self.weekContribution += contribution;
				self.contributionTotal += contribution;
				TellGuild(session, g, new GuildPlayerContributionNotify { playerId = p.id, dayContribution = self.dayContribution, weekContribution = self.weekContribution, contributionTotal = (int)self.contributionTotal });
			}
			long exp = (long)fruit * ConfigValue(1309, 0);
			if (exp > 0) GainExp(session, exp, TRACE_HOLY_TREE);
			return new SuccessResponse();
		}

		bool IsGuildScene(int sceneId)
		{
			com.obrevel.xy.modules.scene.data.SceneMap map = _tables.Row<com.obrevel.xy.modules.scene.data.SceneMap>(sceneId);
			return map != null && map.sceneType == com.obrevel.xy.modules.scene.data.SceneMap.SceneType_Guild;
		}

		/// <summary>The territory of the role's guild, 0 without one.</summary>
		int GuildSceneOf(PlayerState p)
		{
			return GuildOf(p) != null ? GUILD_SCENE : 0;
		}

		/// <summary>corpsEnter(): a member is taken to its guild's territory.</summary>
		GeneralResponse CorpsEnter(Session session, List<object> args)
		{
			if (GuildOf(session.player) == null) return Error("您当前没有加入帮会");
			return Transmit(session, new List<object> { GUILD_SCENE });
		}

		/// <summary>The name of the role's guild, empty without one (the login's player record carries it).</summary>
		string GuildName(PlayerState p)
		{
			GuildState g = GuildOf(p);
			return g != null ? g.name : string.Empty;
		}
	}
}
