// Stand-in for the game server's handlers of BossActivityService (not the real server): the world-boss activity on its
// days and hours (StaticConfig 1343, 1344), ready for StaticConfig 1347 seconds and then fought until its end or the
// boss's death; its scene, the boss's shared hp, each role's attacks, damage, relive wait and inspiring.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using com.obrevel.xy.modules.activitys.boss.dto;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.scene.model;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>StaticConfig rows of the activity (XYStaticConfigs.BOSS_*).</summary>
		const int CONFIG_BOSS_ROUNDS = 1257, CONFIG_BOSS_WEEK_DAYS = 1343, CONFIG_BOSS_TIME = 1344, CONFIG_BOSS_SCENE = 1345,
			CONFIG_BOSS_GRADE = 1346, CONFIG_BOSS_READY = 1347, CONFIG_BOSS_QUIT_SCENE = 1348, CONFIG_BOSS_RELIVE_CD = 1360,
			CONFIG_BOSS_QUIT_X = 1361, CONFIG_BOSS_QUIT_Y = 1362, CONFIG_BOSS_TOP_SIZE = 1364, CONFIG_BOSS_MAX_BUFF = 1370,
			CONFIG_BOSS_BUFF_ID = 1371, CONFIG_BOSS_BUFF_VALUE = 1375, CONFIG_BOSS_INSPIRE_FEE = 1376, CONFIG_BOSS_RELIVE_FEE = 1377;
		/// <summary>The TraceType row of the activity's gold and rewards.</summary>
		const int TRACE_BOSS = 2404;

		/// <summary>When the activity opens, for a test's own call; otherwise its days and hours decide.</summary>
		public static DateTime? BossOpensAt;

		int _bossStatus;
		DateTime _bossBegin, _bossEnd;
		bool _bossKilled;
		int _bossHp, _bossMaxHp;
		NpcMonster _boss;
		/// <summary>Each role's part in this activity, by role id.</summary>
		readonly Dictionary<string, PlayerBossActivityInfoDto> _bossHeros = new Dictionary<string, PlayerBossActivityInfoDto>();
		System.Threading.Timer _bossClock;

		void RegisterBossActivity()
		{
			_handlers["/bossActivity/hasActivity"] = BossHasActivity;
			_handlers["/bossActivity/quit"] = BossQuit;
			_handlers["/bossActivity/inspire"] = BossInspire;
			_handlers["/bossActivity/relive"] = BossRelive;
			// into the activity's scene: while the activity runs, its scene with the activity's state
			Func<Session, List<object>, GeneralResponse> transmit = _handlers["/scene/transmit"];
			_handlers["/scene/transmit"] = (s, a) => Convert.ToInt32(a[0]) == Config(CONFIG_BOSS_SCENE, 0) ? BossEnter(s, a, transmit) : transmit(s, a);
			_bossClock = new System.Threading.Timer(_ => BossTick(), null, 1000, 1000);
		}

		/// <summary>The activity's window today: open (ready) from its hour, fought from the end of the ready time, closed at
		/// the hour's end ("20:00-20:30"), on its week days (1 Monday .. 7 Sunday).</summary>
		bool BossWindow(DateTime now, out DateTime open, out DateTime end)
		{
			open = end = DateTime.MinValue;
			StaticConfig time = _tables.Row<StaticConfig>(CONFIG_BOSS_TIME);
			string[] span = time != null && time.value != null ? time.value.Split('-') : new string[0];
			if (span.Length != 2) return false;
			TimeSpan from, to;
			if (!TimeSpan.TryParse(span[0], out from) || !TimeSpan.TryParse(span[1], out to)) return false;
			if (BossOpensAt.HasValue)
			{
				open = BossOpensAt.Value;
				end = open + (to - from);
				return true;
			}
			StaticConfig days = _tables.Row<StaticConfig>(CONFIG_BOSS_WEEK_DAYS);
			string day = ((int)now.DayOfWeek == 0 ? 7 : (int)now.DayOfWeek).ToString();
			if (days == null || days.value == null || Array.IndexOf(days.value.Split(','), day) < 0) return false;
			open = now.Date + from;
			end = now.Date + to;
			return true;
		}

		/// <summary>Each second: the activity moves on when its time comes (ready, fought, ended), and the roles are told.</summary>
		void BossTick()
		{
			DateTime now = DateTime.Now, open, end;
			bool inWindow = BossWindow(now, out open, out end) && now >= open && now < end;
			List<KeyValuePair<string, object>> pushes = new List<KeyValuePair<string, object>>();
			lock (_bossHeros)
			{
				foreach (PlayerBossActivityInfoDto hero in _bossHeros.Values) if (hero.reliveCd > 0) hero.reliveCd--;
				if (!inWindow) _bossKilled = false;
				int status = !inWindow || _bossKilled ? (_bossStatus == 0 ? 0 : BossActivityInfoDto.BossActivityState_END)
					: now < open.AddSeconds(Config(CONFIG_BOSS_READY, 60)) ? BossActivityInfoDto.BossActivityState_READY : BossActivityInfoDto.BossActivityState_IN_PROGRESS;
				if (status == _bossStatus) return;
				GameServerStub.Log("boss activity " + _bossStatus + " -> " + status);
				if (status == BossActivityInfoDto.BossActivityState_READY || (_bossStatus == 0 && status == BossActivityInfoDto.BossActivityState_IN_PROGRESS))
				{
					BossBegins(open.AddSeconds(Config(CONFIG_BOSS_READY, 60)), end);
					BossActivityEnterNotify enter = new BossActivityEnterNotify();
					enter.sceneId = Config(CONFIG_BOSS_SCENE, 0);
					enter.remainTime = BossRemain(status == BossActivityInfoDto.BossActivityState_READY ? _bossBegin : _bossEnd);
					foreach (PlayerState p in BossRoles()) pushes.Add(new KeyValuePair<string, object>(p.id, enter));
				}
				if (status == BossActivityInfoDto.BossActivityState_IN_PROGRESS)
				{
					BossActivityBeginNotify begin = new BossActivityBeginNotify();
					begin.remainTime = BossRemain(_bossEnd);
					foreach (PlayerState p in BossRoles()) pushes.Add(new KeyValuePair<string, object>(p.id, begin));
				}
				if (status == BossActivityInfoDto.BossActivityState_END)
				{
					BossActivityEndNotify ended = new BossActivityEndNotify();
					ended.killed = _bossKilled;
					ended.heros = BossTop();
					foreach (PlayerState p in BossRoles()) pushes.Add(new KeyValuePair<string, object>(p.id, ended));
					// those still in the scene go back to the activity's way out
					foreach (PlayerState p in _players.Roles())
					{
						if (p.sceneId == Config(CONFIG_BOSS_SCENE, 0)) pushes.Add(new KeyValuePair<string, object>(p.id, BossOut(p)));
					}
					status = 0;
				}
				_bossStatus = status;
			}
			foreach (KeyValuePair<string, object> push in pushes) GameServerStub.PushTo(push.Key, push.Value);
		}

		/// <summary>A new activity: the boss (the NpcMonster of its scene) at full hp, no one's part yet.</summary>
		void BossBegins(DateTime begin, DateTime end)
		{
			_bossBegin = begin;
			_bossEnd = end;
			_bossHeros.Clear();
			_boss = null;
			foreach (Npc npc in _tables.Rows<Npc>())
			{
				if (npc is NpcMonster && npc.sceneId == Config(CONFIG_BOSS_SCENE, 0)) _boss = (NpcMonster)npc;
			}
			List<SoldierDto> monsters = _boss != null ? StandInBattle.Monsters(_tables, _boss.tollgateId) : new List<SoldierDto>();
			_bossMaxHp = _bossHp = monsters.Count > 0 ? monsters[0].maxHp : 0;
		}

		static int BossRemain(DateTime until)
		{
			return Math.Max(0, (int)(until - DateTime.Now).TotalSeconds);
		}

		/// <summary>The roles of the activity's grade.</summary>
		List<PlayerState> BossRoles()
		{
			return _players.Roles().FindAll(p => !string.IsNullOrEmpty(p.nickname) && p.grade >= Config(CONFIG_BOSS_GRADE, 1));
		}

		PlayerBossActivityInfoDto BossHero(PlayerState p)
		{
			PlayerBossActivityInfoDto hero;
			if (!_bossHeros.TryGetValue(p.id, out hero))
			{
				hero = new PlayerBossActivityInfoDto();
				hero.playerId = long.Parse(p.id);
				hero.nickname = p.nickname;
				hero.buffs = new List<BuffDto>();
				_bossHeros[p.id] = hero;
			}
			return hero;
		}

		/// <summary>The roles by damage done, ranked, as many as the top list holds.</summary>
		List<PlayerBossActivityInfoDto> BossTop()
		{
			List<PlayerBossActivityInfoDto> top = new List<PlayerBossActivityInfoDto>(_bossHeros.Values);
			top.RemoveAll(h => h.attackTimes == 0);
			top.Sort((x, y) => y.totalDamage.CompareTo(x.totalDamage));
			if (top.Count > Config(CONFIG_BOSS_TOP_SIZE, 10)) top.RemoveRange(Config(CONFIG_BOSS_TOP_SIZE, 10), top.Count - Config(CONFIG_BOSS_TOP_SIZE, 10));
			for (int i = 0; i < top.Count; i++) top[i].rank = i + 1;
			return top;
		}

		/// <summary>hasActivity(): the activity's scene while it runs and the role has its grade; else a plain success (none).</summary>
		GeneralResponse BossHasActivity(Session session, List<object> args)
		{
			if (_bossStatus == 0 || session.player.grade < Config(CONFIG_BOSS_GRADE, 1))
			{
				return new SuccessResponse();
			}
			BossActivityEnterNotify notify = new BossActivityEnterNotify();
			notify.sceneId = Config(CONFIG_BOSS_SCENE, 0);
			return notify;
		}

		/// <summary>transmit(boss scene): into the activity's scene while it runs; the scene carries the activity's state.</summary>
		GeneralResponse BossEnter(Session session, List<object> args, Func<Session, List<object>, GeneralResponse> transmit)
		{
			PlayerState p = session.player;
			if (_bossStatus == 0)
			{
				return Error("活动未开启");
			}
			if (p.grade < Config(CONFIG_BOSS_GRADE, 1))
			{
				return Error("等级不足");
			}
			SceneDto scene = transmit(session, args) as SceneDto;
			if (scene == null)
			{
				return Error("场景不存在");
			}
			BossActivitySceneDto dto = new BossActivitySceneDto();
			dto.id = scene.id;
			dto.name = scene.name;
			dto.maxPlayerSize = scene.maxPlayerSize;
			dto.playerDtos = scene.playerDtos;
			dto.personalNpcStates = scene.personalNpcStates;
			dto.commonNpcStates = scene.commonNpcStates;
			lock (_bossHeros)
			{
				dto.activityInfo = BossInfo(p);
			}
			BossActivityPlayerCountUpdateNotify count = new BossActivityPlayerCountUpdateNotify();
			count.playerCount = dto.activityInfo.playerCount;
			GameServerStub.PushToScene(session, count);
			return dto;
		}

		BossActivityInfoDto BossInfo(PlayerState p)
		{
			BossActivityInfoDto info = new BossActivityInfoDto();
			info.status = _bossStatus;
			info.remainTime = BossRemain(_bossStatus == BossActivityInfoDto.BossActivityState_READY ? _bossBegin : _bossEnd);
			info.bossInfo = new BossInfoDto();
			info.bossInfo.bossHp = _bossHp;
			info.bossInfo.bossMaxHp = _bossMaxHp;
			info.bossInfo.bossGrade = _boss != null ? _boss.grade : 0;
			info.bossInfo.bossName = _boss != null ? _boss.name : string.Empty;
			info.bossInfo.npcMonsterId = _boss != null ? _boss.id : 0;
			info.playerInfo = BossHero(p);
			info.topList = BossTop();
			info.playerCount = _players.Roles().FindAll(r => r.sceneId == Config(CONFIG_BOSS_SCENE, 0)).Count;
			return info;
		}

		/// <summary>The role put back at the activity's way out (StaticConfig 1348, 1361, 1362); its scene, as told to it.</summary>
		SceneDto BossOut(PlayerState p)
		{
			SceneMap to = _tables.Row<SceneMap>(Config(CONFIG_BOSS_QUIT_SCENE, 1001));
			p.sceneId = to.id;
			p.x = Config(CONFIG_BOSS_QUIT_X, (int)to.x);
			p.y = Config(CONFIG_BOSS_QUIT_Y, (int)to.y);
			SceneDto dto = new SceneDto();
			dto.id = to.id;
			dto.name = to.name;
			dto.maxPlayerSize = to.maxPlayerSize;
			dto.playerDtos = new List<SimpleXYPlayerDto> { SimpleDto(p) };
			dto.personalNpcStates = new List<NpcStateDto>();
			dto.commonNpcStates = new List<NpcStateDto>();
			return dto;
		}

		/// <summary>quit(): out of the activity's scene, to its way out (the scene follows as a notify).</summary>
		GeneralResponse BossQuit(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.sceneId != Config(CONFIG_BOSS_SCENE, 0))
			{
				return Error("不在活动中");
			}
			session.notifies.Add(BossOut(p));
			return new SuccessResponse();
		}

		/// <summary>inspire(): a stack of the attack buff (StaticConfig 1371, 1375 a stack) for gold (1376), at most 1370 stacks.</summary>
		GeneralResponse BossInspire(Session session, List<object> args)
		{
			PlayerState p = session.player;
			lock (_bossHeros)
			{
				if (_bossStatus == 0 || p.sceneId != Config(CONFIG_BOSS_SCENE, 0))
				{
					return Error("不在活动中");
				}
				PlayerBossActivityInfoDto hero = BossHero(p);
				if (hero.buffs.Count == 0) hero.buffs.Add(new BuffDto { buffId = Config(CONFIG_BOSS_BUFF_ID, 0) });
				if (hero.buffs[0].size >= Config(CONFIG_BOSS_MAX_BUFF, 10))
				{
					return Error("已经叠加了10层");
				}
				int cost = Config(CONFIG_BOSS_INSPIRE_FEE, 0);
				if (p.gold < cost)
				{
					return Error("元宝不足");
				}
				p.gold -= cost;
				hero.buffs[0].size++;
				hero.buffs[0].buffValue = hero.buffs[0].size * Config(CONFIG_BOSS_BUFF_VALUE, 1000);
				session.notifies.Add(Wealth(p, TRACE_BOSS));
				session.notifies.Add(hero);
			}
			return new SuccessResponse();
		}

		/// <summary>relive(): the relive wait cleared for gold (StaticConfig 1377).</summary>
		GeneralResponse BossRelive(Session session, List<object> args)
		{
			PlayerState p = session.player;
			lock (_bossHeros)
			{
				PlayerBossActivityInfoDto hero = BossHero(p);
				if (hero.reliveCd <= 0)
				{
					return Error("无需复活");
				}
				int cost = Config(CONFIG_BOSS_RELIVE_FEE, 5);
				if (p.gold < cost)
				{
					return Error("元宝不足");
				}
				p.gold -= cost;
				hero.reliveCd = 0;
				session.notifies.Add(Wealth(p, TRACE_BOSS));
			}
			return new SuccessResponse();
		}

		/// <summary>ready(boss): while the activity is fought and the role is not waiting to relive, a fight of StaticConfig 1257
		/// rounds against the boss at its shared hp.</summary>
		GeneralResponse BossReady(Session session, NpcMonster npc, Tollgate tollgate, List<SoldierDto> monsters)
		{
			PlayerState p = session.player;
			lock (_bossHeros)
			{
				if (_bossStatus != BossActivityInfoDto.BossActivityState_IN_PROGRESS)
				{
					return Error("活动尚未开始，请耐心等待");
				}
				if (BossHero(p).reliveCd > 0)
				{
					return Error("您的生命垂危，请耐心等待复活");
				}
				if (_bossHp <= 0)
				{
					return Error("Boss已被击败");
				}
				monsters[0].hp = _bossHp;
			}
			BossActivityPveGameVideo video = new BossActivityPveGameVideo();
			MonsterBattle(session, video, npc, tollgate, monsters);
			p.battle.maxRound = Config(CONFIG_BOSS_ROUNDS, 3);
			p.bossFightHp = monsters[0].hp;
			return video;
		}

		/// <summary>A boss fight's end: the damage comes off the boss's hp (all in the scene told), counts for the role (its
		/// attacks, its rank), pays silver (a tenth of it, at least ten), and a fight not won waits StaticConfig 1360 seconds to
		/// relive; the boss's death ends the activity.</summary>
		GameReport BossReport(Session session, StandInBattle battle)
		{
			PlayerState p = session.player;
			BossActivityPlayerGameReport mine = new BossActivityPlayerGameReport();
			mine.playerDto = new ShortXYPlayerDto { id = p.id, nickname = p.nickname, grade = p.grade };
			mine.items = new List<ItemDto>();
			mine.petIds = new List<int>();
			mine.playerPetIds = new List<string>();
			SoldierDto boss = battle.b.first.soldiers[0];
			int damage = Math.Max(0, p.bossFightHp - Math.Max(boss.hp, 0));
			List<object> toScene = new List<object>();
			lock (_bossHeros)
			{
				PlayerBossActivityInfoDto hero = BossHero(p);
				_bossHp = Math.Max(0, _bossHp - damage);
				hero.attackTimes++;
				hero.totalDamage += damage;
				if (battle.winId != p.id) hero.reliveCd = Config(CONFIG_BOSS_RELIVE_CD, 30);
				if (_bossHp == 0) _bossKilled = true;
				mine.damage = damage;
				mine.buffs = hero.buffs;
				int silver = Math.Max(10, damage / 10);
				p.silver += silver;
				mine.items.Add(new ItemDto { itemId = ITEM_SILVER, itemCount = silver });
				session.notifies.Add(Wealth(p, TRACE_BOSS));
				session.notifies.Add(hero);
				toScene.Add(new BossUpdateNotify { bossHp = _bossHp });
				toScene.Add(new BossActivityTopListUpdateNotify { topList = BossTop() });
			}
			foreach (object notify in toScene)
			{
				session.notifies.Add(notify);
				GameServerStub.PushToScene(session, notify);
			}
			p.battle = null;
			GameReport report = new GameReport();
			report.reports = new List<PlayerGameReport> { mine };
			GameServerStub.Log("boss battle " + battle.id + " over, damage " + damage);
			return report;
		}
	}
}
