// Stand-in for the game server's PvpService handlers (not the real server): sparring between two roles on line, invited,
// answered, fought by StandInBattle with both roles' lineups, a round played once both sides have started it; and the next
// round of an arena or cross-server fight, the round that ends it carrying both roles' report.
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
		/// <summary>Seconds an invitation waits for its answer.</summary>
		const int PVP_INVITE_SECONDS = 30;

		void RegisterPvp()
		{
			_handlers["/pvp/invite"] = PvpInvite;
			_handlers["/pvp/cancelInvite"] = PvpCancelInvite;
			_handlers["/pvp/echoInvite"] = PvpEchoInvite;
			_handlers["/pvp/pvp"] = PvpFight;
			_handlers["/pvp/start"] = PvpStart;
		}

		/// <summary>The other role of a sparring request, or why not: on line, not the role itself, neither in a battle.</summary>
		PlayerState Opponent(PlayerState p, string id, out string refused)
		{
			PlayerState other = id != null && id != p.id ? _players.ById(id) : null;
			refused = other == null || string.IsNullOrEmpty(other.nickname) ? "没有这个玩家"
				: GameServerStub.PlayerOnline(other.nickname) == null ? "对方不在线"
				: (p.battle != null && !p.battle.over) || (other.battle != null && !other.battle.over) ? "正在战斗中" : null;
			return refused == null ? other : null;
		}

		/// <summary>invite(opponentId): the opponent is asked (PvpInviteNotify) and has PVP_INVITE_SECONDS to answer.</summary>
		GeneralResponse PvpInvite(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string refused;
			PlayerState other = Opponent(p, args[0] as string, out refused);
			if (other == null)
			{
				return Error(refused);
			}
			other.pvpInvitedBy[p.id] = DateTime.UtcNow.AddSeconds(PVP_INVITE_SECONDS);
			PvpInviteNotify notify = new PvpInviteNotify();
			notify.inviter = ShortDto(p);
			notify.remainTime = PVP_INVITE_SECONDS;
			GameServerStub.PushTo(other.id, notify);
			PvpInviteResultDto dto = new PvpInviteResultDto();
			dto.remainTime = PVP_INVITE_SECONDS;
			dto.targetId = other.id;
			return dto;
		}

		/// <summary>cancelInvite(opponentId): the invitation is withdrawn.</summary>
		GeneralResponse PvpCancelInvite(Session session, List<object> args)
		{
			PlayerState other = _players.ById(args[0] as string);
			if (other != null) other.pvpInvitedBy.Remove(session.player.id);
			return new SuccessResponse();
		}

		/// <summary>echoInvite(inviterId, accept): the answer to an invitation still open, told to the inviter
		/// (PvpInviteResultDto, code 1 accepted, 2 refused).</summary>
		GeneralResponse PvpEchoInvite(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string inviterId = args[0] as string;
			DateTime until;
			PlayerState inviter = _players.ById(inviterId);
			if (inviter == null || !p.pvpInvitedBy.TryGetValue(inviterId, out until) || until < DateTime.UtcNow)
			{
				p.pvpInvitedBy.Remove(inviterId ?? string.Empty);
				return Error("邀请已失效");
			}
			p.pvpInvitedBy.Remove(inviterId);
			bool accept = Convert.ToBoolean(args[1]);
			if (accept) inviter.pvpAcceptedBy.Add(p.id);
			PvpInviteResultDto dto = new PvpInviteResultDto();
			dto.code = accept ? PvpInviteResultDto.CODE_ACCEPT : PvpInviteResultDto.CODE_REFUSE;
			dto.targetId = p.id;
			GameServerStub.PushTo(inviter.id, dto);
			return new SuccessResponse();
		}

		/// <summary>The pets of another role (made on its first ask, as its own session would), their notifies pushed to it.</summary>
		void PetsOf(PlayerState other)
		{
			Session s = new Session();
			s.player = other;
			Pets(s);
			foreach (object notify in s.notifies) GameServerStub.PushTo(other.id, notify);
		}

		/// <summary>pvp(opponentId): the fight with a role that accepted the invitation: the inviter's side first; its video
		/// is the answer, and the opponent's (PvpInviteGameVideo) is pushed to it.</summary>
		GeneralResponse PvpFight(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string refused;
			PlayerState other = Opponent(p, args[0] as string, out refused);
			if (other == null)
			{
				return Error(refused);
			}
			if (!p.pvpAcceptedBy.Remove(other.id))
			{
				return Error("对方未接受切磋");
			}
			Pets(session);
			PetsOf(other);
			PvpInviteGameVideo video = new PvpInviteGameVideo();
			StandInBattle battle = new StandInBattle(_tables, video, StandInBattle.Side(p), StandInBattle.Side(other));
			p.battle = other.battle = battle;
			GameServerStub.PushTo(other.id, video);
			GameServerStub.Log("pvp " + battle.id + " " + p.id + " vs " + other.id);
			return video;
		}

		/// <summary>start(gameId): this side is ready; once both are, the round is played and sent to both (a notify), the
		/// last with the report.</summary>
		GeneralResponse SparStart(Session session, List<object> args)
		{
			PlayerState p = session.player;
			StandInBattle battle = Battle(p, args);
			if (battle == null || !(battle.video is PvpInviteGameVideo || battle.video is com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo))
			{
				return Error("战斗已结束");
			}
			battle.ready.Add(p.id);
			if (battle.ready.Count < 2)
			{
				return new SuccessResponse();
			}
			battle.ready.Clear();
			GameVideoRound round = battle.NextRound();
			if (battle.over)
			{
				round.actions.Add(SparReport(battle));
			}
			foreach (ContingentDto side in new[] { battle.a, battle.b })
			{
				if (battle.over) _players.ById(side.playerId).battle = null;
				if (side.playerId == p.id) session.notifies.Add(round);
				else GameServerStub.PushTo(side.playerId, round);
			}
			return new SuccessResponse();
		}

		/// <summary>A sparring report: each side's role, nothing won or lost.</summary>
		GameReport SparReport(StandInBattle battle)
		{
			if (battle.video is com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo) RobOver(battle);
			GameReport report = new GameReport();
			report.reports = new List<PlayerGameReport>();
			foreach (ContingentDto side in new[] { battle.a, battle.b })
			{
				PlayerGameReport r = new PlayerGameReport();
				r.playerDto = ShortDto(_players.ById(side.playerId));
				r.items = new List<ItemDto>();
				r.petIds = new List<int>();
				r.playerPetIds = new List<string>();
				report.reports.Add(r);
			}
			GameServerStub.Log("pvp " + battle.id + " over, winner " + battle.winId);
			return report;
		}

		/// <summary>start(gameId): the next round of an arena or cross-server fight, pushed after the answer; a sparring round
		/// waits for both sides (SparStart).</summary>
		GeneralResponse PvpStart(Session session, List<object> args)
		{
			PlayerState p = session.player;
			StandInBattle battle = Battle(p, args);
			if (battle != null && (battle.video is PvpInviteGameVideo || battle.video is com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo))
			{
				return SparStart(session, args);
			}
			if (battle == null || !(battle.video is com.obrevel.xy.modules.scene.model.PvpGameVideo))
			{
				return Error("战斗已结束");
			}
			GameVideoRound round = battle.NextRound();
			if (battle.over)
			{
				round.actions.Add(PvpReport(p, battle));
			}
			session.notifies.Add(round);
			return new SuccessResponse();
		}

		/// <summary>Both sides' reports; an arena fight carries the rank the role holds after it.</summary>
		GameReport PvpReport(PlayerState p, StandInBattle battle)
		{
			int rank = battle.video is ChallengeGameVideo ? ChallengeOver(p, battle) : 0;
			if (battle.video is com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo) CrossOver(p, battle);
			GameReport report = new GameReport();
			report.reports = new List<PlayerGameReport>();
			foreach (ContingentDto side in new[] { battle.a, battle.b })
			{
				PlayerGameReport one = new PlayerGameReport();
				one.playerDto = new ShortXYPlayerDto { id = side.playerId, nickname = side.nickname, grade = side.grade, gender = side.gender };
				one.items = new List<ItemDto>();
				one.petIds = new List<int>();
				one.playerPetIds = new List<string>();
				if (side == battle.a) one.challengeRank = rank;
				report.reports.Add(one);
			}
			p.battle = null;
			GameServerStub.Log("battle " + battle.id + " over, winner " + battle.winId);
			return report;
		}
	}
}
