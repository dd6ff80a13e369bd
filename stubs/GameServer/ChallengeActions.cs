// Stand-in for the game server's handlers of ChallengeService (not the real server): the arena's ranking of the roles the
// stand-in holds, the role's count of challenges a day and its cool-down (StaticConfig rows), and a challenge fought as a
// PvP battle by StandInBattle against the other role's lineup; a win over a better-ranked role takes its rank.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.modules.challenge.model;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>StaticConfig rows: challenges a day, and the cool-down in seconds after a challenge.</summary>
		const int CONFIG_CHALLENGE_COUNT = 25001, CONFIG_CHALLENGE_CD = 25002;
		/// <summary>How many roles the list of opponents shows, and the hero ranking.</summary>
		const int CHALLENGE_LIST = 5, CHALLENGE_HEROES = 10;

		void RegisterChallenge()
		{
			_handlers["/challenge/enter"] = ChallengeEnter;
			_handlers["/challenge/quit"] = (s, a) => new SuccessResponse();
			_handlers["/challenge/refreshMineChallenge"] = (s, a) => ChallengeInfoOf(s.player);
			_handlers["/challenge/refreshChallengeList"] = (s, a) => ChallengeListOf(s.player);
			_handlers["/challenge/refreshHeroRank"] = (s, a) => ChallengeHeroRankList();
			_handlers["/challenge/start"] = ChallengeStart;
		}

		int ConfigInt(int id, int otherwise)
		{
			cn.gecko.commons.data.StaticConfig row = _tables.Row<cn.gecko.commons.data.StaticConfig>(id);
			int value;
			return row != null && int.TryParse(row.value, out value) ? value : otherwise;
		}

		/// <summary>The roles in the arena, best first; a named role not yet ranked takes the place after the last.</summary>
		List<PlayerState> ChallengeRanking()
		{
			List<PlayerState> ranked = _players.Roles().FindAll(r => !string.IsNullOrEmpty(r.nickname));
			int last = 0;
			foreach (PlayerState r in ranked) last = Math.Max(last, r.challengeRank);
			foreach (PlayerState r in ranked)
			{
				if (r.challengeRank == 0) r.challengeRank = ++last;
			}
			ranked.Sort((x, y) => x.challengeRank.CompareTo(y.challengeRank));
			return ranked;
		}

		/// <summary>A lineup's strength: its soldiers' attack, defence and a tenth of their hp.</summary>
		int Fighting(PlayerState p)
		{
			int fighting = 0;
			foreach (SoldierDto s in StandInBattle.Side(p).first.soldiers)
			{
				fighting += s.phyAttack + s.magicAttack + s.phyDefense + s.magicDefense + s.maxHp / 10;
			}
			return fighting;
		}

		int ChallengeRemain(PlayerState p)
		{
			if (p.challengeDay != DateTime.Today)
			{
				p.challengeDay = DateTime.Today;
				p.challengeUsed = 0;
			}
			return Math.Max(ConfigInt(CONFIG_CHALLENGE_COUNT, 0) - p.challengeUsed, 0);
		}

		ChallengePlayerDto ChallengePlayer(PlayerState r)
		{
			ChallengePlayerDto dto = new ChallengePlayerDto();
			dto.player = new ShortXYPlayerDto { id = r.id, nickname = r.nickname, grade = r.grade, gender = r.gender };
			dto.rank = r.challengeRank;
			dto.fighting = Fighting(r);
			return dto;
		}

		ChallengeInfo ChallengeInfoOf(PlayerState p)
		{
			ChallengeRanking();
			ChallengeInfo info = new ChallengeInfo();
			info.maxCount = ConfigInt(CONFIG_CHALLENGE_COUNT, 0);
			info.remainCount = ChallengeRemain(p);
			info.coolTime = Math.Max((int)Math.Ceiling((p.challengeCoolUntil - DateTime.Now).TotalSeconds), 0);
			info.recordDtos = new List<ChallengeRecordDto>(p.challengeRecords);
			info.rank = p.challengeRank;
			info.winStreak = p.challengeWinStreak;
			info.fighting = Fighting(p);
			ArenaRankReward(info, p);
			return info;
		}

		/// <summary>The opponents: the roles just above the role (below it when it leads), the role itself among them.</summary>
		ChallengeList ChallengeListOf(PlayerState p)
		{
			List<PlayerState> ranking = ChallengeRanking();
			int at = ranking.IndexOf(p);
			int from = Math.Max(0, Math.Min(at - (CHALLENGE_LIST - 1), ranking.Count - CHALLENGE_LIST));
			ChallengeList list = new ChallengeList();
			list.playerDtos = new List<ChallengePlayerDto>();
			for (int i = from; i < ranking.Count && list.playerDtos.Count < CHALLENGE_LIST; i++)
			{
				list.playerDtos.Add(ChallengePlayer(ranking[i]));
			}
			return list;
		}

		ChallengeHeroRank ChallengeHeroRankList()
		{
			ChallengeHeroRank heroes = new ChallengeHeroRank();
			heroes.heroRanks = new List<ChallengePlayerDto>();
			foreach (PlayerState r in ChallengeRanking())
			{
				if (heroes.heroRanks.Count == CHALLENGE_HEROES) break;
				heroes.heroRanks.Add(ChallengePlayer(r));
			}
			return heroes;
		}

		/// <summary>enter(): the role's arena standing, its opponents and the hero ranking.</summary>
		GeneralResponse ChallengeEnter(Session session, List<object> args)
		{
			ChallengeLobby lobby = new ChallengeLobby();
			lobby.challengeInfo = ChallengeInfoOf(session.player);
			lobby.challengeList = ChallengeListOf(session.player);
			lobby.heroRank = ChallengeHeroRankList();
			foreach (PlayerState r in _players.Roles())
			{
				if (r.challengeWinStreak > lobby.topWinStreak)
				{
					lobby.topWinStreak = r.challengeWinStreak;
					lobby.topWinStreakPlayerNickName = r.nickname;
				}
			}
			return lobby;
		}

		/// <summary>start(playerId): a challenge of a ranked role (not oneself), with a challenge left today and no cool-down;
		/// answered with the battle's video; the rounds follow /pvp/start.</summary>
		GeneralResponse ChallengeStart(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerState target = _players.ById(args.Count > 0 ? args[0] as string : null);
			ChallengeRanking();
			if (target == null || string.IsNullOrEmpty(target.nickname))
			{
				return Error("没有这个对手");
			}
			if (target == p)
			{
				return Error("不可以挑战自己");
			}
			if (ChallengeRemain(p) <= 0)
			{
				return Error("您的挑战次数已用尽");
			}
			if (p.challengeCoolUntil > DateTime.Now)
			{
				return Error("挑战冷却中");
			}
			if (p.battle != null && !p.battle.over)
			{
				return Error("正在战斗中");
			}
			p.challengeUsed++;
			p.challengeCoolUntil = DateTime.Now.AddSeconds(ConfigInt(CONFIG_CHALLENGE_CD, 0));
			ChallengeGameVideo video = new ChallengeGameVideo();
			p.battle = new StandInBattle(_tables, video,
				StandInBattle.Side(p),
				StandInBattle.Side(target));
			video.AContingent.gender = p.gender;
			video.BContingent.gender = target.gender;
			GameServerStub.Log("challenge " + p.battle.id + " " + p.id + " vs " + target.id);
			return video;
		}

		/// <summary>The end of an arena fight: a win over a better-ranked role swaps the ranks; both roles keep a record
		/// (the one challenged is told of it when on line).</summary>
		int ChallengeOver(PlayerState p, StandInBattle battle)
		{
			PlayerState target = _players.ById(battle.b.playerId);
			bool won = battle.winId == p.id;
			if (target != null && won && target.challengeRank < p.challengeRank)
			{
				int rank = target.challengeRank;
				target.challengeRank = p.challengeRank;
				p.challengeRank = rank;
			}
			p.challengeWinStreak = won ? p.challengeWinStreak + 1 : 0;
			ChallengeRecord(p, target, ChallengeRecordDto.ChallengeType_Initiative, won ? ChallengeRecordDto.ChallengeResult_Win : ChallengeRecordDto.ChallengeResult_Fail);
			if (target != null)
			{
				ChallengeRecordDto theirs = ChallengeRecord(target, p, ChallengeRecordDto.ChallengeType_Passive, won ? ChallengeRecordDto.ChallengeResult_Fail : ChallengeRecordDto.ChallengeResult_Win);
				GameServerStub.PushTo(target.id, theirs);
			}
			return p.challengeRank;
		}

		static ChallengeRecordDto ChallengeRecord(PlayerState p, PlayerState other, int type, int result)
		{
			ChallengeRecordDto record = new ChallengeRecordDto();
			record.time = DateTimeOffset.Now.ToUnixTimeMilliseconds();
			record.type = type;
			record.result = result;
			record.playerId = other != null ? other.id : null;
			record.nickname = other != null ? other.nickname : null;
			record.bonusList = new List<ItemDto>();
			p.challengeRecords.Add(record);
			if (p.challengeRecords.Count > 3) p.challengeRecords.RemoveAt(0);
			return record;
		}
	}
}
