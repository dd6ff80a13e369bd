// Stand-in for the game server's handlers of GuildBattleService (not the real server): one guild battle a run of the
// server, from its start: ready for a while, then running until its time is up or its resource points are all collected,
// then ended (ranks stand) and cleaned away. Members of guilds enter its field (the SceneMap row of the guild-battle
// type), sit at a resource point's seat to collect (the first at a seat collects, members of its guild after it guard),
// and their guilds gain the collected resource; the guilds and roles are ranked.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The field's scene and StaticConfig rows of the battle's times: seconds ready, seconds running at most,
		/// seconds from its end until it is cleaned away.</summary>
		const int GUILD_BATTLE_SCENE = 2651, CONFIG_BATTLE_READY = 2651, CONFIG_BATTLE_TIME = 2652, CONFIG_BATTLE_CLEAN = 2653;

		/// <summary>A resource point of the field: what is left, and the roles at each seat (the first collects).</summary>
		class ResourcePoint
		{
			public NpcResourceCollect npc;
			public int remain;
			public List<List<string>> seats = new List<List<string>>();
			public int elapsed;
		}

		/// <summary>A guild's and a role's part in the battle.</summary>
		class BattleGuild { public string id; public string name; public int res; public int money; }
		class BattleRole { public string id; public string guildId; public int winTimes; public int res; }

		DateTime _battleStart;
		int _battleState = GuildBattleSceneDto.GuildBattleStateEnum_READY;
		DateTime _battleEnded;
		bool _battleCleaned;
		readonly List<ResourcePoint> _points = new List<ResourcePoint>();
		readonly List<BattleGuild> _battleGuilds = new List<BattleGuild>();
		readonly List<BattleRole> _battleRoles = new List<BattleRole>();
		System.Threading.Timer _battleTimer;

		void RegisterGuildBattle()
		{
			_battleStart = DateTime.Now;
			foreach (Npc npc in _tables.Rows<Npc>())
			{
				NpcResourceCollect point = npc as NpcResourceCollect;
				GuildBattleResourceConfig config = point != null ? _tables.Row<GuildBattleResourceConfig>(point.resourceId) : null;
				if (point == null || config == null || npc.sceneId != GUILD_BATTLE_SCENE) continue;
				ResourcePoint p = new ResourcePoint { npc = point, remain = config.max };
				for (int i = 0; i < config.slot; i++) p.seats.Add(new List<string>());
				_points.Add(p);
			}
			_handlers["/guildBattle/hasActivity"] = GuildBattleHasActivity;
			_handlers["/guildBattle/guildRankList"] = GuildBattleGuildRankList;
			_handlers["/guildBattle/playerRankList"] = GuildBattlePlayerRankList;
			_handlers["/guildBattle/collect"] = GuildBattleCollect;
			_handlers["/guildBattle/leaveQueue"] = GuildBattleLeaveQueue;
			_handlers["/guildBattle/quit"] = GuildBattleQuit;
			Func<Session, List<object>, GeneralResponse> transmit = _handlers["/scene/transmit"];
			_handlers["/scene/transmit"] = (s, a) => Convert.ToInt32(a[0]) == GUILD_BATTLE_SCENE ? GuildBattleEnter(s, transmit) : transmit(s, a);
			if (_points.Count > 0) _battleTimer = new System.Threading.Timer(o => GuildBattleTick(), null, 1000, 1000);
		}

		int BattleSeconds(int config, int otherwise)
		{
			return ConfigValue(config, otherwise);
		}

		/// <summary>Seconds left of the state the battle is in (until it begins, or until its time is up).</summary>
		int GuildBattleRemain()
		{
			double passed = (DateTime.Now - _battleStart).TotalSeconds;
			int ready = BattleSeconds(CONFIG_BATTLE_READY, 10);
			if (_battleState == GuildBattleSceneDto.GuildBattleStateEnum_READY) return Math.Max(0, (int)Math.Ceiling(ready - passed));
			if (_battleState == GuildBattleSceneDto.GuildBattleStateEnum_IN_PROGRESS) return Math.Max(0, (int)Math.Ceiling(ready + BattleSeconds(CONFIG_BATTLE_TIME, 600) - passed));
			return 0;
		}

		/// <summary>The roles on line standing in the field.</summary>
		List<PlayerState> InBattleField()
		{
			return _players.Roles().FindAll(r => r.sceneId == GUILD_BATTLE_SCENE && GameServerStub.PlayerOnline(r.nickname) != null);
		}

		void TellField(object notify)
		{
			foreach (PlayerState r in InBattleField()) GameServerStub.PushTo(r.id, notify);
		}

		void TellEveryone(object notify)
		{
			foreach (PlayerState r in _players.Roles()) GameServerStub.PushTo(r.id, notify);
		}

		/// <summary>Each second: the battle begins when ready is over; the first role at each seat collects its point's profit
		/// every interval (the guards of its guild gain their part); the battle ends when its time is up or nothing is left,
		/// and is cleaned away a while later.</summary>
		void GuildBattleTick()
		{
			lock (_points)
			{
				if (_battleState == GuildBattleSceneDto.GuildBattleStateEnum_READY && GuildBattleRemain() == 0)
				{
					_battleState = GuildBattleSceneDto.GuildBattleStateEnum_IN_PROGRESS;
					TellEveryone(new GuildBattleBeginNotify { remainTime = GuildBattleRemain() });
				}
				else if (_battleState == GuildBattleSceneDto.GuildBattleStateEnum_IN_PROGRESS)
				{
					foreach (ResourcePoint p in _points) Collect(p);
					if (GuildBattleRemain() == 0 || _points.TrueForAll(x => x.remain == 0)) GuildBattleEnd();
				}
				else if (_battleState == GuildBattleSceneDto.GuildBattleStateEnum_END && !_battleCleaned && (DateTime.Now - _battleEnded).TotalSeconds >= BattleSeconds(CONFIG_BATTLE_CLEAN, 30))
				{
					_battleCleaned = true;
					TellEveryone(new GuildBattleCleanNotify());
					_battleTimer.Dispose();
				}
			}
		}

		void Collect(ResourcePoint p)
		{
			GuildBattleResourceConfig config = _tables.Row<GuildBattleResourceConfig>(p.npc.resourceId);
			if (p.remain == 0 || !p.seats.Exists(s => s.Count > 0) || ++p.elapsed < config.interval) return;
			p.elapsed = 0;
			foreach (List<string> seat in p.seats)
			{
				if (seat.Count == 0 || p.remain == 0) continue;
				int amount = Math.Min(config.profit, p.remain);
				p.remain -= amount;
				for (int i = 0; i < seat.Count; i++)
				{
					BattleRole role = _battleRoles.Find(r => r.id == seat[i]);
					int contribution = i == 0 ? config.contribution : config.defenseContribution;
					if (i == 0)
					{
						role.res += amount;
						_battleGuilds.Find(g => g.id == role.guildId).res += amount;
					}
					BattleContribution(role, contribution);
					GameServerStub.PushTo(role.id, new PlayerCollectResultNotify { resource = i == 0 ? amount : 0, contribution = contribution });
				}
			}
			TellField(new ResourcePointUpdateNotify { npcId = p.npc.id, remainResource = p.remain });
			if (p.remain == 0) foreach (List<string> seat in p.seats) seat.Clear();
		}

		/// <summary>The role's guild contribution grows; its guild hears it.</summary>
		void BattleContribution(BattleRole role, int amount)
		{
			GuildState g = GuildById(role.guildId);
			GuildPlayerDto self = g != null ? Member(g, role.id) : null;
			if (self == null || amount <= 0) return;
			self.dayContribution += amount;
			self.weekContribution += amount;
			self.contributionTotal += amount;
			GuildPlayerContributionNotify notify = new GuildPlayerContributionNotify { playerId = role.id, dayContribution = self.dayContribution, weekContribution = self.weekContribution, contributionTotal = (int)self.contributionTotal };
			foreach (GuildPlayerDto m in g.members) GameServerStub.PushTo(m.playerId, notify);
		}

		/// <summary>The battle ends: each guild's collected resource goes into its assets; everyone hears the end.</summary>
		void GuildBattleEnd()
		{
			_battleState = GuildBattleSceneDto.GuildBattleStateEnum_END;
			_battleEnded = DateTime.Now;
			foreach (ResourcePoint p in _points) foreach (List<string> seat in p.seats) seat.Clear();
			foreach (BattleGuild bg in _battleGuilds)
			{
				GuildState g = GuildById(bg.id);
				bg.money = bg.res;
				if (g == null || bg.money == 0) continue;
				g.assets += bg.money;
				GuildBaseDto dto = new GuildBaseDto();
				FillBase(g, dto);
				foreach (GuildPlayerDto m in g.members) GameServerStub.PushTo(m.playerId, dto);
			}
			TellEveryone(new GuildBattleEndNotify());
		}

		/// <summary>hasActivity(): the battle's forecast (its field and the seconds until it begins) until it has ended; then a
		/// plain success.</summary>
		GeneralResponse GuildBattleHasActivity(Session session, List<object> args)
		{
			lock (_points)
			{
				if (_points.Count == 0 || _battleState == GuildBattleSceneDto.GuildBattleStateEnum_END) return new SuccessResponse();
				return new GuildBattleForecast { sceneId = GUILD_BATTLE_SCENE, remainTime = _battleState == GuildBattleSceneDto.GuildBattleStateEnum_READY ? GuildBattleRemain() : 0 };
			}
		}

		PlayerGuildBattleInfoDto BattleInfo(BattleRole role, int rank)
		{
			PlayerState p = _players.ById(role.id);
			GuildState g = GuildById(role.guildId);
			long guildId;
			long.TryParse(role.guildId, out guildId);
			return new PlayerGuildBattleInfoDto { playerId = role.id, nickname = p != null ? p.nickname : string.Empty, winTimes = role.winTimes, guildId = guildId, guildName = g != null ? g.name : string.Empty, rank = rank };
		}

		/// <summary>Entering the field: a member of a guild, while the battle is not over; the field's scene with the battle's
		/// state and time, the role's part and the resource points with their seats.</summary>
		GeneralResponse GuildBattleEnter(Session session, Func<Session, List<object>, GeneralResponse> transmit)
		{
			PlayerState p = session.player;
			GuildState g = GuildOf(p);
			if (g == null) return Error("您还没有加入帮会");
			lock (_points)
			{
				if (_battleState == GuildBattleSceneDto.GuildBattleStateEnum_END) return Error("帮会战已经结束");
				SceneDto scene = transmit(session, new List<object> { GUILD_BATTLE_SCENE }) as SceneDto;
				if (scene == null) return Error("场景不存在");
				BattleRole role = _battleRoles.Find(r => r.id == p.id);
				if (role == null) _battleRoles.Add(role = new BattleRole { id = p.id });
				role.guildId = g.id;
				if (!_battleGuilds.Exists(x => x.id == g.id)) _battleGuilds.Add(new BattleGuild { id = g.id, name = g.name });
				GuildBattleSceneDto dto = new GuildBattleSceneDto
				{
					id = scene.id, name = scene.name, maxPlayerSize = scene.maxPlayerSize, playerDtos = scene.playerDtos,
					personalNpcStates = scene.personalNpcStates, commonNpcStates = new List<NpcStateDto>(),
					state = _battleState, remainTime = GuildBattleRemain(), playerInfo = BattleInfo(role, 0)
				};
				foreach (ResourcePoint point in _points) dto.commonNpcStates.Add(PointState(point));
				return dto;
			}
		}

		SeatPlayerInfoDto SeatPlayer(string playerId)
		{
			BattleRole role = _battleRoles.Find(r => r.id == playerId);
			GuildState g = GuildById(role.guildId);
			return new SeatPlayerInfoDto { playerId = playerId, guildId = role.guildId, allianceGuildIds = g != null ? new List<string>(g.alliances) : new List<string>() };
		}

		ResourceNpcStateDto PointState(ResourcePoint point)
		{
			ResourceNpcStateDto state = new ResourceNpcStateDto { npcId = point.npc.id, x = point.npc.x, y = point.npc.z, remainResources = point.remain, seats = new List<ResourceSeatDto>() };
			for (int i = 0; i < point.seats.Count; i++)
			{
				ResourceSeatDto seat = new ResourceSeatDto { npcId = point.npc.id, pos = i, playerInfos = new List<SeatPlayerInfoDto>() };
				foreach (string id in point.seats[i]) seat.playerInfos.Add(SeatPlayer(id));
				state.seats.Add(seat);
			}
			return state;
		}

		/// <summary>Takes the role off any seat it holds; the field hears it.</summary>
		bool LeaveSeat(PlayerState p)
		{
			foreach (ResourcePoint point in _points)
			{
				for (int i = 0; i < point.seats.Count; i++)
				{
					if (!point.seats[i].Remove(p.id)) continue;
					TellField(new QueueOutNotify { npcId = point.npc.id, pos = i, playerInfo = SeatPlayer(p.id) });
					return true;
				}
			}
			return false;
		}

		/// <summary>collect(npcId, pos): in the running battle, a role in the field sits at a seat of a point with resource
		/// left: an empty seat to collect, or behind a member of its guild (or an ally) to guard; a seat held by another guild
		/// is refused. The field hears it.</summary>
		GeneralResponse GuildBattleCollect(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int npcId = Convert.ToInt32(args[0]), pos = Convert.ToInt32(args[1]);
			lock (_points)
			{
				ResourcePoint point = _points.Find(x => x.npc.id == npcId);
				BattleRole role = _battleRoles.Find(r => r.id == p.id);
				if (point == null || role == null || p.sceneId != GUILD_BATTLE_SCENE) return Error("您不在帮会战场中");
				if (_battleState != GuildBattleSceneDto.GuildBattleStateEnum_IN_PROGRESS) return Error("帮战开始后才可以行动");
				if (point.remain == 0) return Error("当前采集点的秋明石已经枯竭！");
				if (pos < 0 || pos >= point.seats.Count) return Error("没有这个位置");
				List<string> seat = point.seats[pos];
				if (seat.Contains(p.id)) return Error("您已经在这个位置上");
				if (seat.Count > 0)
				{
					SeatPlayerInfoDto holder = SeatPlayer(seat[0]);
					if (holder.guildId != role.guildId && !holder.allianceGuildIds.Contains(role.guildId)) return Error("这个位置已被其他帮会占领");
				}
				LeaveSeat(p);
				seat.Add(p.id);
				TellField(new QueueInNotify { npcId = npcId, pos = pos, playerInfo = SeatPlayer(p.id) });
				return new SuccessResponse();
			}
		}

		/// <summary>leaveQueue(): the role leaves the seat it holds.</summary>
		GeneralResponse GuildBattleLeaveQueue(Session session, List<object> args)
		{
			lock (_points)
			{
				return LeaveSeat(session.player) ? (GeneralResponse)new SuccessResponse() : Error("您不在采集或防守队列中");
			}
		}

		/// <summary>quit(): the role leaves its seat and the field, back to the city (the scene comes as a notify).</summary>
		GeneralResponse GuildBattleQuit(Session session, List<object> args)
		{
			if (session.player.sceneId != GUILD_BATTLE_SCENE) return Error("您不在帮会战场中");
			lock (_points) LeaveSeat(session.player);
			session.notifies.Add(Transmit(session, new List<object> { CITY_SCENE }));
			return new SuccessResponse();
		}

		/// <summary>guildRankList(): the guilds of the battle by resource collected, once it has begun (empty before).</summary>
		GeneralResponse GuildBattleGuildRankList(Session session, List<object> args)
		{
			DataList list = new DataList();
			lock (_points)
			{
				if (_battleState == GuildBattleSceneDto.GuildBattleStateEnum_READY || _battleCleaned) return list;
				List<BattleGuild> ranked = new List<BattleGuild>(_battleGuilds);
				ranked.Sort((a, b) => b.res.CompareTo(a.res));
				foreach (BattleGuild g in ranked) list.items.Add(new GuildBattleInfoDto { guildId = g.id, guildName = g.name, totalRes = g.res, totalMoney = g.money });
			}
			return list;
		}

		/// <summary>playerRankList(): the roles of the battle by wins, then resource collected, the asking role's own entry
		/// last (the client shows it apart).</summary>
		GeneralResponse GuildBattlePlayerRankList(Session session, List<object> args)
		{
			DataList list = new DataList();
			lock (_points)
			{
				List<BattleRole> ranked = new List<BattleRole>(_battleRoles);
				ranked.Sort((a, b) => a.winTimes != b.winTimes ? b.winTimes.CompareTo(a.winTimes) : b.res.CompareTo(a.res));
				BattleRole self = null;
				for (int i = 0; i < ranked.Count; i++)
				{
					if (ranked[i].id == session.player.id) self = ranked[i];
					else list.items.Add(BattleInfo(ranked[i], i + 1));
				}
				if (self != null) list.items.Add(BattleInfo(self, ranked.IndexOf(self) + 1));
			}
			return list;
		}
	}
}
