// Stand-in for the game server's handlers of CrossService (not the real server): the cross-server PvP lobby (score,
// stair from the Stair rows, rank among the roles that fought), the match queue, which pairs two roles waiting in it and
// sends each a battle against the other's lineup (the other side fought by the stand-in, as a role of another server
// would be), and the score ranking; a win adds score, a loss takes some.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.cross.data;
using com.obrevel.xy.modules.cross.dto;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The score a win gives and a loss takes; the error code the client reads as "already in the queue".</summary>
		const int CROSS_WIN = 20, CROSS_LOSS = 10, CROSS_QUEUED = 19;

		void RegisterCross()
		{
			_handlers["/cross/enter"] = (s, a) => CrossLobbyOf(s.player);
			_handlers["/cross/signup"] = CrossSignup;
			_handlers["/cross/cancel"] = CrossCancel;
			_handlers["/cross/scoreRank"] = CrossScoreRank;
		}

		/// <summary>The highest stair the score reaches; 0 below the first.</summary>
		int StairOf(int score)
		{
			Stair best = null;
			foreach (Stair s in _tables.Rows<Stair>())
			{
				if (s.minScore <= score && (best == null || s.minScore > best.minScore)) best = s;
			}
			return best != null ? best.id : 0;
		}

		/// <summary>The roles that fought, best score first.</summary>
		List<PlayerState> CrossRanking()
		{
			List<PlayerState> ranked = _players.Roles().FindAll(r => r.crossJoinCount > 0);
			ranked.Sort((x, y) => y.crossScore.CompareTo(x.crossScore));
			return ranked;
		}

		CrossLobby CrossLobbyOf(PlayerState p)
		{
			CrossLobby lobby = new CrossLobby();
			lobby.score = p.crossScore;
			lobby.stairId = StairOf(p.crossScore);
			lobby.joinCount = p.crossJoinCount;
			lobby.localRank = CrossRanking().IndexOf(p) + 1;
			lobby.crossStatus = p.crossQueued;
			return lobby;
		}

		/// <summary>signup(): into the queue; with another role waiting, both are matched and each is sent its battle.</summary>
		GeneralResponse CrossSignup(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.crossQueued)
			{
				ErrorResponse queued = Error("正在匹配中");
				queued.errorCode = CROSS_QUEUED;
				return queued;
			}
			if (p.battle != null && !p.battle.over)
			{
				return Error("正在战斗中");
			}
			PlayerState other = _players.Roles().Find(r => r != p && r.crossQueued);
			if (other == null)
			{
				p.crossQueued = true;
				return new SuccessResponse();
			}
			other.crossQueued = false;
			session.notifies.Add(CrossBattle(p, other));
			GameServerStub.PushTo(other.id, CrossBattle(other, p));
			return new SuccessResponse();
		}

		/// <summary>The role's battle against the other's lineup, both sides showing their score and stair.</summary>
		CrossPvpGameVideo CrossBattle(PlayerState p, PlayerState other)
		{
			CrossPvpGameVideo video = new CrossPvpGameVideo();
			p.battle = new StandInBattle(_tables, video,
				StandInBattle.Side(p),
				StandInBattle.Side(other));
			foreach (KeyValuePair<ContingentDto, PlayerState> side in new[] { new KeyValuePair<ContingentDto, PlayerState>(video.AContingent, p), new KeyValuePair<ContingentDto, PlayerState>(video.BContingent, other) })
			{
				side.Key.gender = side.Value.gender;
				side.Key.score = side.Value.crossScore;
				side.Key.stairId = StairOf(side.Value.crossScore);
			}
			GameServerStub.Log("cross " + p.battle.id + " " + p.id + " vs " + other.id);
			return video;
		}

		/// <summary>cancel(): out of the queue.</summary>
		GeneralResponse CrossCancel(Session session, List<object> args)
		{
			if (!session.player.crossQueued)
			{
				return Error("您没有报名");
			}
			session.player.crossQueued = false;
			return new SuccessResponse();
		}

		/// <summary>The end of a cross-server fight: the score and the count of matches.</summary>
		void CrossOver(PlayerState p, StandInBattle battle)
		{
			p.crossJoinCount++;
			p.crossScore = battle.winId == p.id ? p.crossScore + CROSS_WIN : Math.Max(p.crossScore - CROSS_LOSS, 0);
		}

		/// <summary>scoreRank(): the roles that fought, best score first.</summary>
		GeneralResponse CrossScoreRank(Session session, List<object> args)
		{
			CrossPlayerScoreRankList list = new CrossPlayerScoreRankList();
			list.rankList = new List<CrossPlayerScoreRankDto>();
			foreach (PlayerState r in CrossRanking())
			{
				CrossPlayerScoreRankDto dto = new CrossPlayerScoreRankDto();
				dto.rank = list.rankList.Count + 1;
				dto.playerDto = new ShortXYPlayerDto { id = r.id, nickname = r.nickname, grade = r.grade, gender = r.gender };
				dto.score = r.crossScore;
				dto.stairId = StairOf(r.crossScore);
				list.rankList.Add(dto);
			}
			return list;
		}
	}
}
